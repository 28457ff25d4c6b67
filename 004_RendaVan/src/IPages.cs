/*
 * Connects .NET handlers to page-collection notifications that a COM server raises through the
 * standard connection-point mechanism. IPagesEvents_EventProvider holds a weak reference to the
 * COM object and looks up its connection point on the first subscription. For every handler added,
 * it creates a fresh IPagesEvents_SinkHelper, advises it and stores it together with its cookie.
 * The sink helper implements IPagesEvents and forwards each call to the single delegate assigned
 * to it. Removing a handler finds the first matching sink and unadvises it; once the last sink is
 * gone, the connection point is released, so the next add starts again from Init.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;

#pragma warning disable 1591

namespace RendaVan
{
    /// <summary>
    /// One instance serves one subscription. The provider sets exactly one delegate field after
    /// advising it, so the other nine stay null and this instance ignores their notifications.
    /// Hidden from the type library and exposing only IPagesEvents to COM.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IPagesEvents_SinkHelper : IPagesEvents
    {
        public IPagesEvents_PageStateChangedEventHandler m_PageStateChangedDelegate;
        public IPagesEvents_ActivePageChangedEventHandler m_ActivePageChangedDelegate;
        public IPagesEvents_StatisticsChangedEventHandler m_StatisticsChangedDelegate;
        public IPagesEvents_PageInsertedEventHandler m_PageInsertedDelegate;
        public IPagesEvents_PageRemovedEventHandler m_PageRemovedDelegate;
        public IPagesEvents_PagesRemovedEventHandler m_PagesRemovedDelegate;
        public IPagesEvents_PageMovedEventHandler m_PageMovedDelegate;
        public IPagesEvents_PagesMovedEventHandler m_PagesMovedDelegate;
        public IPagesEvents_ImageChangedEventHandler m_ImageChangedDelegate;
        public IPagesEvents_PagesReorderedEventHandler m_PagesReorderedDelegate;

        /// <summary>
        /// Cookie returned by Advise for this sink; the provider passes it back to Unadvise when
        /// the handler is removed.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// oldState and newState are passed through without being compared, so a handler may
        /// receive equal values.
        /// </summary>
        public void PageStateChanged(Pages pages, int index, int id, PAGESTATE oldState, PAGESTATE newState)
        {
            // A null delegate of this kind means this sink was advised for another event, and the
            // call is ignored.
            if (this.m_PageStateChangedDelegate != null)
            {
                this.m_PageStateChangedDelegate(pages, index, id, oldState, newState);
                return;
            }
        }

        /// <summary>
        /// Both the previous and the new active page are reported as an index plus id pair.
        /// </summary>
        public void ActivePageChanged(Pages pages, int oldIndex, int oldId, int newIndex, int newId)
        {
            if (this.m_ActivePageChangedDelegate != null)
            {
                this.m_ActivePageChangedDelegate(pages, oldIndex, oldId, newIndex, newId);
                return;
            }
        }

        public void StatisticsChanged(Pages pages, int index, int id)
        {
            if (this.m_StatisticsChangedDelegate != null)
            {
                this.m_StatisticsChangedDelegate(pages, index, id);
                return;
            }
        }

        public void PageInserted(Pages pages, int index, int id)
        {
            if (this.m_PageInsertedDelegate != null)
            {
                this.m_PageInsertedDelegate(pages, index, id);
                return;
            }
        }

        public void PageRemoved(Pages pages, int index, int id)
        {
            if (this.m_PageRemovedDelegate != null)
            {
                this.m_PageRemovedDelegate(pages, index, id);
                return;
            }
        }

        /// <summary>
        /// indexes and ids arrive from COM as untyped Array objects; their element types and
        /// lengths are not checked here.
        /// </summary>
        public void PagesRemoved(Pages pages, Array indexes, Array ids)
        {
            if (this.m_PagesRemovedDelegate != null)
            {
                this.m_PagesRemovedDelegate(pages, indexes, ids);
                return;
            }
        }

        /// <summary>
        /// The argument order differs from the other single-page events: id comes before the two
        /// indexes.
        /// </summary>
        public void PageMoved(Pages pages, int id, int oldIndex, int newIndex)
        {
            if (this.m_PageMovedDelegate != null)
            {
                this.m_PageMovedDelegate(pages, id, oldIndex, newIndex);
                return;
            }
        }

        /// <summary>
        /// The three arrays are forwarded as received, with no check that their lengths agree.
        /// </summary>
        public void PagesMoved(Pages pages, Array ids, Array oldIndexes, Array newIndexes)
        {
            if (this.m_PagesMovedDelegate != null)
            {
                this.m_PagesMovedDelegate(pages, ids, oldIndexes, newIndexes);
                return;
            }
        }

        public void ImageChanged(Pages pages, int index, int id)
        {
            if (this.m_ImageChangedDelegate != null)
            {
                this.m_ImageChangedDelegate(pages, index, id);
                return;
            }
        }

        /// <summary>
        /// Carries only the collection, with no index or id, so the handler receives no detail
        /// about which pages changed position.
        /// </summary>
        public void PagesReordered(Pages pages)
        {
            if (this.m_PagesReorderedDelegate != null)
            {
                this.m_PagesReorderedDelegate(pages);
                return;
            }
        }

        /// <summary>
        /// Internal, so sinks are created only inside this assembly, here by the provider's add
        /// methods; the explicit null and 0 assignments repeat the field defaults.
        /// </summary>
        internal IPagesEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PageStateChangedDelegate = null;
            this.m_ActivePageChangedDelegate = null;
            this.m_StatisticsChangedDelegate = null;
            this.m_PageInsertedDelegate = null;
            this.m_PageRemovedDelegate = null;
            this.m_PagesRemovedDelegate = null;
            this.m_PageMovedDelegate = null;
            this.m_PagesMovedDelegate = null;
            this.m_ImageChangedDelegate = null;
            this.m_PagesReorderedDelegate = null;
        }
    }

    /// <summary>
    /// Implements the add and remove accessors of IPagesEvents_Event, and every accessor locks on
    /// this instance. State has two phases. Before the first add and after the last remove,
    /// m_ConnectionPoint and m_aEventSinkHelpers are both null. While any handler is registered,
    /// both are set, and the list holds one advised sink per registration.
    /// </summary>
    internal sealed class IPagesEvents_EventProvider : IPagesEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak, with trackResurrection false, so the provider does not keep the COM object alive;
        /// Target is read only in Init.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Advised sinks in registration order; null whenever no connection point is held.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point found in Init and used for every Advise and Unadvise; a null value also
        /// signals that Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only under the lock while m_ConnectionPoint is null. It asks the container for
        /// the connection point of the event interface and starts a new empty sink list. If the
        /// weak reference's target has been collected, the cast yields null and the
        /// FindConnectionPoint call throws before any field changes.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint iconnectionPoint = null;
            // Interface ID of the outgoing event interface, in byte-array form, passed by
            // reference to FindConnectionPoint.
            Guid uuid = new Guid(new byte[] { 0xdc, 0x99, 0x3d, 0xc4, 0x79, 0x30, 0xa, 0x48, 0x9a, 4, 0xbc, 0x95, 10, 0x42, 0x77, 0xc4 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref uuid, out iconnectionPoint);
            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) iconnectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each call creates a separate sink and connection, even for a handler that is already
        /// registered. Adding the same handler twice therefore makes it run twice per notification,
        /// and it then needs two removes.
        /// </summary>
        public void add_PageStateChanged(IPagesEvents_PageStateChangedEventHandler handler)
        {
            // Locking on this serializes all adds and removes against one another, including the
            // lazy Init and the final release.
            Monitor.Enter(this);
            try
            {
                // This is the first subscription, or the first after everything was removed, so
                // the connection point and list are built again.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IPagesEvents_SinkHelper helper = new IPagesEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the sink to the COM server and returns its cookie. If Advise
                // throws, the sink is never added to the list, and the finally block still
                // releases the lock.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The delegate is set only after Advise returns, so a notification that arrives in
                // between finds it null and is dropped.
                helper.m_PageStateChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only the first sink whose PageStateChanged delegate equals handler. Delegate
        /// equality compares target and method, so a new delegate built from the same method and
        /// object also matches. An unknown handler, or a call with nothing registered, changes
        /// nothing.
        /// </summary>
        public void remove_PageStateChanged(IPagesEvents_PageStateChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is read before any removal, and the loop breaks right after removing,
                    // so index never runs past the shrunk list.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IPagesEvents_SinkHelper helper = (IPagesEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Sinks made for other events hold null here and are skipped.
                            if (helper.m_PageStateChangedDelegate != null && helper.m_PageStateChangedDelegate.Equals(handler))
                            {
                                // The sink leaves the list before Unadvise is called on its
                                // cookie.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count is the size before RemoveAt, so count <= 1 means the list
                                // is now empty. With one sink, count is 1 and the match is at
                                // index 0, so the connection point is released. With two sinks and
                                // the match at index 1, count is 2 and the connection point is
                                // kept for the other sink.
                                if (count <= 1)
                                {
                                    // Releases the runtime wrapper's reference to the connection
                                    // point. Nulling both fields returns the provider to its
                                    // starting state, so the next add calls Init again.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as add_PageStateChanged: a new sink and cookie per call, with only the
        /// ActivePageChanged delegate set.
        /// </summary>
        public void add_ActivePageChanged(IPagesEvents_ActivePageChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IPagesEvents_SinkHelper helper = new IPagesEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ActivePageChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Looks for the first sink whose ActivePageChanged delegate equals handler; sinks
        /// registered for other events hold null in this field and are passed over.
        /// </summary>
        public void remove_ActivePageChanged(IPagesEvents_ActivePageChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IPagesEvents_SinkHelper helper = (IPagesEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if (helper.m_ActivePageChangedDelegate != null && helper.m_ActivePageChangedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The last sink is gone, whatever event it served, so the shared
                                // connection point is released and the list dropped.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// All page events share one connection point; only the sink and its cookie belong to a
        /// single registration.
        /// </summary>
        public void add_StatisticsChanged(IPagesEvents_StatisticsChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IPagesEvents_SinkHelper helper = new IPagesEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_StatisticsChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// When the list is null, as before any add or after the last remove, the method returns
        /// without touching the connection point.
        /// </summary>
        public void remove_StatisticsChanged(IPagesEvents_StatisticsChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IPagesEvents_SinkHelper helper = (IPagesEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if (helper.m_StatisticsChangedDelegate != null && helper.m_StatisticsChangedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// If Init throws, for example because the container has been collected, no sink is created
        /// and the provider stays without a connection point.
        /// </summary>
        public void add_PageInserted(IPagesEvents_PageInsertedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IPagesEvents_SinkHelper helper = new IPagesEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_PageInsertedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removing one of several PageInserted registrations unadvises only that sink; the others
        /// keep their connections and cookies.
        /// </summary>
        public void remove_PageInserted(IPagesEvents_PageInsertedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IPagesEvents_SinkHelper helper = (IPagesEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if (helper.m_PageInsertedDelegate != null && helper.m_PageInsertedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers for removal of a single page; the multi-page PagesRemoved event needs its own
        /// add call and its own sink.
        /// </summary>
        public void add_PageRemoved(IPagesEvents_PageRemovedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IPagesEvents_SinkHelper helper = new IPagesEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_PageRemovedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The lock is held through Unadvise and the release, so a concurrent add cannot advise on
        /// the connection point while it is being released.
        /// </summary>
        public void remove_PageRemoved(IPagesEvents_PageRemovedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IPagesEvents_SinkHelper helper = (IPagesEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if (helper.m_PageRemovedDelegate != null && helper.m_PageRemovedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Handlers added here receive the removed indexes and ids as arrays through the sink's
        /// PagesRemoved method.
        /// </summary>
        public void add_PagesRemoved(IPagesEvents_PagesRemovedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IPagesEvents_SinkHelper helper = new IPagesEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_PagesRemovedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same lookup as the other removes, keyed on m_PagesRemovedDelegate.
        /// </summary>
        public void remove_PagesRemoved(IPagesEvents_PagesRemovedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IPagesEvents_SinkHelper helper = (IPagesEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if (helper.m_PagesRemovedDelegate != null && helper.m_PagesRemovedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// One sink per call, with only the PageMoved delegate assigned after Advise succeeds.
        /// </summary>
        public void add_PageMoved(IPagesEvents_PageMovedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IPagesEvents_SinkHelper helper = new IPagesEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_PageMovedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matching uses Equals on the stored delegate, so the handler must equal the one that was
        /// passed to add_PageMoved.
        /// </summary>
        public void remove_PageMoved(IPagesEvents_PageMovedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IPagesEvents_SinkHelper helper = (IPagesEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if (helper.m_PageMovedDelegate != null && helper.m_PageMovedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A handler for moves of several pages at once gets its own sink, separate from any
        /// PageMoved sink.
        /// </summary>
        public void add_PagesMoved(IPagesEvents_PagesMovedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IPagesEvents_SinkHelper helper = new IPagesEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_PagesMovedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvise uses the cookie saved when this sink was advised; sinks for the other nine
        /// events are untouched unless this was the last one.
        /// </summary>
        public void remove_PagesMoved(IPagesEvents_PagesMovedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IPagesEvents_SinkHelper helper = (IPagesEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if (helper.m_PagesMovedDelegate != null && helper.m_PagesMovedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The new sink joins the end of the list, so when the same handler was added more than
        /// once, the earliest registration is removed first.
        /// </summary>
        public void add_ImageChanged(IPagesEvents_ImageChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IPagesEvents_SinkHelper helper = new IPagesEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ImageChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A handler that was never added, or was already removed, leaves the list and the
        /// connection point unchanged.
        /// </summary>
        public void remove_ImageChanged(IPagesEvents_ImageChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IPagesEvents_SinkHelper helper = (IPagesEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if (helper.m_ImageChangedDelegate != null && helper.m_ImageChangedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// PagesReordered handlers take only the collection, yet each registration still costs one
        /// Advise and one cookie.
        /// </summary>
        public void add_PagesReordered(IPagesEvents_PagesReorderedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IPagesEvents_SinkHelper helper = new IPagesEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_PagesReorderedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Like every remove, this one tears down the shared connection point when it empties the
        /// list, even if sinks for this event were the only kind ever added.
        /// </summary>
        public void remove_PagesReordered(IPagesEvents_PagesReorderedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IPagesEvents_SinkHelper helper = (IPagesEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if (helper.m_PagesReorderedDelegate != null && helper.m_PagesReorderedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores only a weak reference and makes no connection-point call until the first add. The
        /// cast throws InvalidCastException when container does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public IPagesEvents_EventProvider(object container)
        {
            this.m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container, false);
        }

        /// <summary>
        /// Unadvises every registered sink and releases the connection point, returning the
        /// provider to its starting state, then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (IPagesEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
            GC.SuppressFinalize(this);
        }
    }
}
