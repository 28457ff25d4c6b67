/*
 * Connects managed handlers to a COM document host's event source. IDocumentsEvents_SinkHelper
 * receives the host's callbacks and passes each one to its matching delegate field, if that field
 * is set. DDocumentsEvents_EventProvider exposes nine .NET events. The first subscription looks up
 * the host's connection point through a weakly held container. Every later add creates a new sink,
 * registers it with Advise and keeps it in a list together with its cookie. Removing a handler
 * finds the sink that holds that delegate and unregisters it by cookie; when the last sink of any
 * event goes, the connection point is released and the next add starts over. Every add and remove
 * accessor locks the provider instance because all of them share the list and the connection
 * point.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace RendaVan
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated for COM, so COM callers reach
    /// this object only through the IDocumentsEvents interface it implements. FHidden marks the
    /// type as hidden in type library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IDocumentsEvents_SinkHelper : IDocumentsEvents
    {
        /// <summary>
        /// There is one delegate field per host callback. A null field means nobody listens for
        /// that callback, and the matching method then returns without doing anything. The fields
        /// are public so the code that registers the sink can assign them directly.
        /// </summary>
        public IDocumentsEvents_DocumentAddedEventHandler m_DocumentAddedDelegate;
        public IDocumentsEvents_DocumentRemovedEventHandler m_DocumentRemovedDelegate;
        public IDocumentsEvents_DocumentClosedEventHandler m_DocumentClosedDelegate;
        public IDocumentsEvents_WaitForUIModeEventHandler m_WaitForUIModeDelegate;
        public IDocumentsEvents_EnterUIModeEventHandler m_EnterUIModeDelegate;
        public IDocumentsEvents_LeaveUIModeEventHandler m_LeaveUIModeDelegate;
        public IDocumentsEvents_DocumentActivatedEventHandler m_DocumentActivatedDelegate;
        public IDocumentsEvents_DocumentTitleChangedEventHandler m_DocumentTitleChangedDelegate;
        public IDocumentsEvents_DocumentChangedEventHandler m_DocumentChangedDelegate;
        /// <summary>
        /// Holds the cookie returned when this sink is registered with a connection point;
        /// unregistering needs the same value. The constructor sets it to 0, which stays in place
        /// until a registration stores the real cookie.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the host when a document is added. The document and the integer argument are
        /// passed to the handler unchanged.
        /// </summary>
        public void DocumentAdded(Document A_1, int A_2)
        {
            // The field is read once into a local. If another thread clears the field between the
            // null check and the call, the local still holds the old handler, so the call cannot
            // hit null.
            IDocumentsEvents_DocumentAddedEventHandler documentAddedDelegate = this.m_DocumentAddedDelegate;
            if (documentAddedDelegate == null)
                return;
            documentAddedDelegate(A_1, A_2);
        }

        /// <summary>
        /// Same forwarding pattern as DocumentAdded, driven by the removed-document field.
        /// </summary>
        public void DocumentRemoved(Document A_1, int A_2)
        {
            IDocumentsEvents_DocumentRemovedEventHandler documentRemovedDelegate = this.m_DocumentRemovedDelegate;
            if (documentRemovedDelegate == null)
                return;
            documentRemovedDelegate(A_1, A_2);
        }

        /// <summary>
        /// Same forwarding pattern, for the document-closed callback.
        /// </summary>
        public void DocumentClosed(Document A_1, int A_2)
        {
            IDocumentsEvents_DocumentClosedEventHandler documentClosedDelegate = this.m_DocumentClosedDelegate;
            if (documentClosedDelegate == null)
                return;
            documentClosedDelegate(A_1, A_2);
        }

        /// <summary>
        /// Same forwarding pattern, for the wait-for-UI-mode callback.
        /// </summary>
        public void WaitForUIMode(Document A_1, int A_2)
        {
            IDocumentsEvents_WaitForUIModeEventHandler waitForUiModeDelegate = this.m_WaitForUIModeDelegate;
            if (waitForUiModeDelegate == null)
                return;
            waitForUiModeDelegate(A_1, A_2);
        }

        /// <summary>
        /// The ref flag returns a result to the host. If no handler is set, the method returns
        /// before touching A_3, so the host gets back whatever value it passed in.
        /// </summary>
        public void EnterUIMode(Document A_1, int A_2, ref bool A_3)
        {
            IDocumentsEvents_EnterUIModeEventHandler enterUiModeDelegate = this.m_EnterUIModeDelegate;
            if (enterUiModeDelegate == null)
                return;
            // With a multicast delegate, the handlers run in order. Each one sees the flag value
            // left by the one before it, and the host receives the last value written. For
            // example, if the host passes false, the first handler sets it to true and the second
            // leaves it alone, the host gets true.
            enterUiModeDelegate(A_1, A_2, ref A_3);
        }

        /// <summary>
        /// Same forwarding pattern, for leaving UI mode. Unlike EnterUIMode, there is no value to
        /// return to the host.
        /// </summary>
        public void LeaveUIMode(Document A_1, int A_2)
        {
            IDocumentsEvents_LeaveUIModeEventHandler leaveUiModeDelegate = this.m_LeaveUIModeDelegate;
            if (leaveUiModeDelegate == null)
                return;
            leaveUiModeDelegate(A_1, A_2);
        }

        /// <summary>
        /// Same forwarding pattern, for document activation.
        /// </summary>
        public void DocumentActivated(Document A_1, int A_2)
        {
            IDocumentsEvents_DocumentActivatedEventHandler activatedDelegate = this.m_DocumentActivatedDelegate;
            if (activatedDelegate == null)
                return;
            activatedDelegate(A_1, A_2);
        }

        /// <summary>
        /// A_3 is a string passed straight from the host to the handler without being checked or
        /// copied. A null string from the host reaches the handler as null.
        /// </summary>
        public void DocumentTitleChanged(Document A_1, int A_2, string A_3)
        {
            IDocumentsEvents_DocumentTitleChangedEventHandler titleChangedDelegate = this.m_DocumentTitleChangedDelegate;
            if (titleChangedDelegate == null)
                return;
            titleChangedDelegate(A_1, A_2, A_3);
        }

        /// <summary>
        /// Forwards two strings along with the document and integer, keeping the order the host
        /// used.
        /// </summary>
        public void DocumentChanged(Document A_1, int A_2, string A_3, string A_4)
        {
            IDocumentsEvents_DocumentChangedEventHandler documentChangedDelegate = this.m_DocumentChangedDelegate;
            if (documentChangedDelegate == null)
                return;
            documentChangedDelegate(A_1, A_2, A_3, A_4);
        }

        /// <summary>
        /// Internal, so only code in this assembly can create sinks. Every delegate field starts
        /// null, so a new sink ignores every callback until one field is assigned.
        /// </summary>
        internal IDocumentsEvents_SinkHelper()
        {
            this.m_DocumentAddedDelegate = (IDocumentsEvents_DocumentAddedEventHandler)null;
            this.m_DocumentRemovedDelegate = (IDocumentsEvents_DocumentRemovedEventHandler)null;
            this.m_DocumentClosedDelegate = (IDocumentsEvents_DocumentClosedEventHandler)null;
            this.m_WaitForUIModeDelegate = (IDocumentsEvents_WaitForUIModeEventHandler)null;
            this.m_EnterUIModeDelegate = (IDocumentsEvents_EnterUIModeEventHandler)null;
            this.m_LeaveUIModeDelegate = (IDocumentsEvents_LeaveUIModeEventHandler)null;
            this.m_DocumentActivatedDelegate = (IDocumentsEvents_DocumentActivatedEventHandler)null;
            this.m_DocumentTitleChangedDelegate = (IDocumentsEvents_DocumentTitleChangedEventHandler)null;
            this.m_DocumentChangedDelegate = (IDocumentsEvents_DocumentChangedEventHandler)null;
            // A cookie of 0 means the sink has not been registered yet. The real value is stored
            // once registration returns.
            this.m_dwCookie = 0;
        }
    }

    internal sealed partial class DDocumentsEvents_EventProvider : DDocumentsEvents_Event, IDisposable
    {
        /// <summary>
        /// The container is held weakly, so the provider does not keep the host object alive. The
        /// container must still be alive when the first subscriber arrives, because Init reads
        /// Target at that point.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds every sink registered with the host, across all nine events. It is null before the
        /// first subscription and again after the last one is removed. Remove accessors check for
        /// null before using it.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Stays null until the first add triggers Init, and is set back to null when the last sink
        /// is removed. Add accessors use a null value here as the signal to run Init again.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only while the lock is held, from an add accessor, when no connection point exists
        /// yet. It asks the container for the connection point of the outgoing event interface and
        /// starts an empty sink list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // This interface ID tells the container which event interface to look up. It must
            // match the interface the host fires its document events on, or no connection point
            // will be found.
            Guid riid = new Guid(new byte[16]
            {
        (byte) 146,
        (byte) 70,
        (byte) 179,
        (byte) 219,
        (byte) 27,
        (byte) 242,
        (byte) 125,
        (byte) 76,
        (byte) 146,
        (byte) 137,
        (byte) 46,
        (byte) 40,
        (byte) 63,
        (byte) 54,
        (byte) 198,
        (byte) 139
            });
            ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
            // Saved so that every sink registered later goes through the same connection point
            // until it is released.
            this.m_ConnectionPoint = (IConnectionPoint)ppCP;
            // A new list is created on every Init. Combined with the reset in the remove
            // accessors, this means a resubscription after a full release never sees stale sinks.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each handler added here gets its own sink and its own host registration. For example,
        /// subscribing three handlers makes three Advise calls and adds three list entries.
        /// </summary>
        public event DDocumentsEvents_DocumentAddedEventHandler DocumentAdded
        {
            add
            {
                // Locking the provider itself serialises every add and remove on all nine events.
                // This matters because they all share the connection point and the sink list.
                Monitor.Enter(this);
                try
                {
                    // Lazy setup: the host connection is made only when the first handler arrives,
                    // or when one arrives after a full release.
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    DDocumentsEvents_SinkHelper documentsSinkHelper = new DDocumentsEvents_SinkHelper();
                    int pdwCookie;
                    // Advise runs before the sink is stored. If it throws, the sink never enters
                    // the list, and the finally block still releases the lock.
                    this.m_ConnectionPoint.Advise(documentsSinkHelper, out pdwCookie);
                    // The cookie is kept on the sink because the remove accessor finds the sink by
                    // its delegate and then needs the cookie to call Unadvise.
                    documentsSinkHelper.m_dwCookie = pdwCookie;
                    // Only this event's field is set on the new sink. Callbacks for other kinds of
                    // events that reach this sink find no handler there.
                    documentsSinkHelper.m_DocumentAddedDelegate = (DDocumentsEvents_DocumentAddedEventHandler)Delegate.Combine(documentsSinkHelper.m_DocumentAddedDelegate, value);
                    this.m_aEventSinkHelpers.Add(documentsSinkHelper);
                }
                finally
                {
                    // Exit is in a finally block so the lock is released even if Init or Advise
                    // throws.
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    // If nothing was ever subscribed, or everything has already been released,
                    // there is nothing to remove.
                    if (this.m_aEventSinkHelpers == null)
                        return;
                    // The count covers sinks for all events, not just DocumentAdded. It is read
                    // before any removal, which the last-sink test further down depends on.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                        return;
                    // Linear search from the front. If the same handler was subscribed twice, only
                    // the first matching sink is removed on each call.
                    while (true)
                    {
                        DDocumentsEvents_SinkHelper aEventSinkHelper = (DDocumentsEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // A sink matches only if its DocumentAdded field holds a delegate equal to
                        // value, so a handler subscribed to a different event on another sink is
                        // not touched. Delegate equality compares target and method.
                        if (aEventSinkHelper.m_DocumentAddedDelegate != null && aEventSinkHelper.m_DocumentAddedDelegate.Equals(value))
                        {
                            // The loop exits right after RemoveAt, so the index shift caused by
                            // the removal never affects the search.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise uses the cookie stored when the sink was registered. After
                            // this the host stops calling the sink.
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // The count was taken before removal, so a value of 1 means the list
                            // is now empty. For example, with one DocumentAdded sink and one
                            // DocumentClosed sink, count is 2, so removing the first keeps the
                            // connection open for the second.
                            if (count <= 1)
                            {
                                // Releases the runtime's reference to the connection point once no
                                // sink needs it.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // Clearing both fields puts the provider back in its initial
                                // state, so the next add runs Init again and builds a new list.
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            break;
                        }
                        // If no sink matches, the loop runs out of entries and exits, and the list
                        // and connection stay unchanged.
                        ++index;
                        if (index >= count)
                            break;
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same add and remove pattern as DocumentAdded, but keyed on the removed-document delegate
        /// field. It shares the same list and lock.
        /// </summary>
        public event DDocumentsEvents_DocumentRemovedEventHandler DocumentRemoved
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    DDocumentsEvents_SinkHelper documentsSinkHelper = new DDocumentsEvents_SinkHelper();
                    int pdwCookie;
                    this.m_ConnectionPoint.Advise(documentsSinkHelper, out pdwCookie);
                    documentsSinkHelper.m_dwCookie = pdwCookie;
                    // Only the removed-document field is set, so this sink reacts to that single
                    // callback.
                    documentsSinkHelper.m_DocumentRemovedDelegate = (DDocumentsEvents_DocumentRemovedEventHandler)Delegate.Combine(documentsSinkHelper.m_DocumentRemovedDelegate, value);
                    this.m_aEventSinkHelpers.Add(documentsSinkHelper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers == null)
                        return;
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                        return;
                    while (true)
                    {
                        DDocumentsEvents_SinkHelper aEventSinkHelper = (DDocumentsEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Matching on this field means a DocumentAdded subscription of the same
                        // delegate survives this removal.
                        if (aEventSinkHelper.m_DocumentRemovedDelegate != null && aEventSinkHelper.m_DocumentRemovedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // Release happens only when this was the last sink of any event.
                            // Remaining subscriptions on other events keep the connection alive.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            break;
                        }
                        ++index;
                        if (index >= count)
                            break;
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern for the document-closed event, with one sink and one registration per
        /// handler.
        /// </summary>
        public event DDocumentsEvents_DocumentClosedEventHandler DocumentClosed
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    DDocumentsEvents_SinkHelper documentsSinkHelper = new DDocumentsEvents_SinkHelper();
                    int pdwCookie;
                    this.m_ConnectionPoint.Advise(documentsSinkHelper, out pdwCookie);
                    documentsSinkHelper.m_dwCookie = pdwCookie;
                    documentsSinkHelper.m_DocumentClosedDelegate = (DDocumentsEvents_DocumentClosedEventHandler)Delegate.Combine(documentsSinkHelper.m_DocumentClosedDelegate, value);
                    this.m_aEventSinkHelpers.Add(documentsSinkHelper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers == null)
                        return;
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                        return;
                    while (true)
                    {
                        DDocumentsEvents_SinkHelper aEventSinkHelper = (DDocumentsEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Matches on the closed-document field only.
                        if (aEventSinkHelper.m_DocumentClosedDelegate != null && aEventSinkHelper.m_DocumentClosedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                // Releases the connection point after the final Unadvise, when no
                                // sink remains in the list.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            break;
                        }
                        ++index;
                        if (index >= count)
                            break;
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern for the wait-for-UI-mode notification.
        /// </summary>
        public event DDocumentsEvents_WaitForUIModeEventHandler WaitForUIMode
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    DDocumentsEvents_SinkHelper documentsSinkHelper = new DDocumentsEvents_SinkHelper();
                    int pdwCookie;
                    this.m_ConnectionPoint.Advise(documentsSinkHelper, out pdwCookie);
                    documentsSinkHelper.m_dwCookie = pdwCookie;
                    // Stores the handler on the new sink's wait-for-UI-mode field.
                    documentsSinkHelper.m_WaitForUIModeDelegate = (DDocumentsEvents_WaitForUIModeEventHandler)Delegate.Combine(documentsSinkHelper.m_WaitForUIModeDelegate, value);
                    this.m_aEventSinkHelpers.Add(documentsSinkHelper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers == null)
                        return;
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                        return;
                    while (true)
                    {
                        DDocumentsEvents_SinkHelper aEventSinkHelper = (DDocumentsEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // A handler not found here leaves everything unchanged, so removing a
                        // handler that was never added does nothing.
                        if (aEventSinkHelper.m_WaitForUIModeDelegate != null && aEventSinkHelper.m_WaitForUIModeDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            break;
                        }
                        ++index;
                        if (index >= count)
                            break;
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern for entering UI mode. Handlers added here can change the ref flag that the
        /// sink passes back to the host.
        /// </summary>
        public event DDocumentsEvents_EnterUIModeEventHandler EnterUIMode
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    DDocumentsEvents_SinkHelper documentsSinkHelper = new DDocumentsEvents_SinkHelper();
                    int pdwCookie;
                    this.m_ConnectionPoint.Advise(documentsSinkHelper, out pdwCookie);
                    documentsSinkHelper.m_dwCookie = pdwCookie;
                    // Stores the handler on the new sink's enter-UI-mode field.
                    documentsSinkHelper.m_EnterUIModeDelegate = (DDocumentsEvents_EnterUIModeEventHandler)Delegate.Combine(documentsSinkHelper.m_EnterUIModeDelegate, value);
                    this.m_aEventSinkHelpers.Add(documentsSinkHelper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers == null)
                        return;
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                        return;
                    while (true)
                    {
                        DDocumentsEvents_SinkHelper aEventSinkHelper = (DDocumentsEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (aEventSinkHelper.m_EnterUIModeDelegate != null && aEventSinkHelper.m_EnterUIModeDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Unregisters only this sink. Other enter-mode handlers keep their own
                            // sinks and cookies.
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            break;
                        }
                        ++index;
                        if (index >= count)
                            break;
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern for leaving UI mode.
        /// </summary>
        public event DDocumentsEvents_LeaveUIModeEventHandler LeaveUIMode
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    DDocumentsEvents_SinkHelper documentsSinkHelper = new DDocumentsEvents_SinkHelper();
                    int pdwCookie;
                    this.m_ConnectionPoint.Advise(documentsSinkHelper, out pdwCookie);
                    documentsSinkHelper.m_dwCookie = pdwCookie;
                    // Stores the handler on the new sink's leave-UI-mode field.
                    documentsSinkHelper.m_LeaveUIModeDelegate = (DDocumentsEvents_LeaveUIModeEventHandler)Delegate.Combine(documentsSinkHelper.m_LeaveUIModeDelegate, value);
                    this.m_aEventSinkHelpers.Add(documentsSinkHelper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers == null)
                        return;
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                        return;
                    while (true)
                    {
                        DDocumentsEvents_SinkHelper aEventSinkHelper = (DDocumentsEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (aEventSinkHelper.m_LeaveUIModeDelegate != null && aEventSinkHelper.m_LeaveUIModeDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                // Same last-sink release as the other events, decided by the count
                                // taken before removal.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            break;
                        }
                        ++index;
                        if (index >= count)
                            break;
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern for document activation.
        /// </summary>
        public event DDocumentsEvents_DocumentActivatedEventHandler DocumentActivated
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    DDocumentsEvents_SinkHelper documentsSinkHelper = new DDocumentsEvents_SinkHelper();
                    int pdwCookie;
                    this.m_ConnectionPoint.Advise(documentsSinkHelper, out pdwCookie);
                    documentsSinkHelper.m_dwCookie = pdwCookie;
                    // Stores the handler on the new sink's activation field.
                    documentsSinkHelper.m_DocumentActivatedDelegate = (DDocumentsEvents_DocumentActivatedEventHandler)Delegate.Combine(documentsSinkHelper.m_DocumentActivatedDelegate, value);
                    this.m_aEventSinkHelpers.Add(documentsSinkHelper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers == null)
                        return;
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                        return;
                    while (true)
                    {
                        DDocumentsEvents_SinkHelper aEventSinkHelper = (DDocumentsEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Matches on the activation field only.
                        if (aEventSinkHelper.m_DocumentActivatedDelegate != null && aEventSinkHelper.m_DocumentActivatedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            break;
                        }
                        ++index;
                        if (index >= count)
                            break;
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern for the title-changed event. The new title string reaches handlers through
        /// the sink.
        /// </summary>
        public event DDocumentsEvents_DocumentTitleChangedEventHandler DocumentTitleChanged
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    DDocumentsEvents_SinkHelper documentsSinkHelper = new DDocumentsEvents_SinkHelper();
                    int pdwCookie;
                    this.m_ConnectionPoint.Advise(documentsSinkHelper, out pdwCookie);
                    documentsSinkHelper.m_dwCookie = pdwCookie;
                    // Stores the handler on the new sink's title-changed field.
                    documentsSinkHelper.m_DocumentTitleChangedDelegate = (DDocumentsEvents_DocumentTitleChangedEventHandler)Delegate.Combine(documentsSinkHelper.m_DocumentTitleChangedDelegate, value);
                    this.m_aEventSinkHelpers.Add(documentsSinkHelper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers == null)
                        return;
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                        return;
                    while (true)
                    {
                        DDocumentsEvents_SinkHelper aEventSinkHelper = (DDocumentsEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Matches on the title-changed field only.
                        if (aEventSinkHelper.m_DocumentTitleChangedDelegate != null && aEventSinkHelper.m_DocumentTitleChangedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            break;
                        }
                        ++index;
                        if (index >= count)
                            break;
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern for the document-changed event, whose handlers receive two strings.
        /// </summary>
        public event DDocumentsEvents_DocumentChangedEventHandler DocumentChanged
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    DDocumentsEvents_SinkHelper documentsSinkHelper = new DDocumentsEvents_SinkHelper();
                    int pdwCookie;
                    this.m_ConnectionPoint.Advise(documentsSinkHelper, out pdwCookie);
                    documentsSinkHelper.m_dwCookie = pdwCookie;
                    // Stores the handler on the new sink's document-changed field.
                    documentsSinkHelper.m_DocumentChangedDelegate = (DDocumentsEvents_DocumentChangedEventHandler)Delegate.Combine(documentsSinkHelper.m_DocumentChangedDelegate, value);
                    this.m_aEventSinkHelpers.Add(documentsSinkHelper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers == null)
                        return;
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                        return;
                    while (true)
                    {
                        DDocumentsEvents_SinkHelper aEventSinkHelper = (DDocumentsEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Matches on the document-changed field only.
                        if (aEventSinkHelper.m_DocumentChangedDelegate != null && aEventSinkHelper.m_DocumentChangedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                // If this was the last sink across all nine events, the connection
                                // point is released here and the provider returns to its initial
                                // state.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            break;
                        }
                        ++index;
                        if (index >= count)
                            break;
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Only records the container. No connection is made until the first subscription, so
        /// building a provider costs nothing on the host side.
        /// </summary>
        public DDocumentsEvents_EventProvider(object container)
        {
            // The cast to IConnectionPointContainer happens here, so a container without that
            // interface fails at construction rather than on the first subscribe.
            // trackResurrection is false, so the reference does not follow the object past
            // finalization.
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Runs the type's finalizer directly, then tells the garbage collector not to run it
        /// again.
        /// </summary>
        public void Dispose()
        {
            // Reflection locates the non-public instance method named Finalize on the runtime type
            // and invokes it with no arguments.
            this.GetType().GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
            // Without this call the runtime could finalize the object a second time after Dispose
            // has already done it.
            GC.SuppressFinalize(this);
        }
    }
}
