/*
 * Bridges .NET event subscriptions to a COM connection point on the template library object. Each
 * add_ method finds the connection point through Init when none is held, creates a new sink
 * helper, registers it with Advise and keeps the returned cookie on the helper, so the matching
 * remove_ method can later Unadvise exactly that registration. All five event pairs share one
 * connection point and one helper list, and every one of them locks this instance before touching
 * either. When a removal empties the list, the connection point is released and both fields return
 * to null, so the next add starts again with Init.
 */
namespace RendaVan
{
    /// <summary>
    /// This is what Interop generates for this event interface.
    /// </summary>
    using System.Runtime.InteropServices.Expando;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System;
    using System.Runtime.InteropServices.ComTypes;
    internal sealed partial class DFormTemplateLibraryEvents_EventProvider : RendaVan.DFormTemplateLibraryEvents_Event, System.IDisposable
    {
        /// <summary>
        /// The explicit cast makes construction fail at once with InvalidCastException when the
        /// object is not a connection point container, rather than at the first subscription;
        /// passing false means the reference does not follow the object through finalization.
        /// </summary>
        public DFormTemplateLibraryEvents_EventProvider(object container)
        {
            // weak reference to avoid root
            this.m_wkConnectionPointContainer = new System.WeakReference(((IConnectionPointContainer)(container)), false);
        }
        
        /// <summary>
        /// Called only from the add_ methods, under the lock, when m_ConnectionPoint is null: on
        /// the first subscription and again after the last removal released the previous connection
        /// point. It reads the container from the weak reference, asks it for the connection point
        /// of one event interface and starts a new, empty helper list.
        /// </summary>
        private void Init()
        {
            // If FindConnectionPoint throws, the exception leaves through the calling add_
            // method's finally, the lock is released and m_ConnectionPoint stays null, so the next
            // add tries Init again.
            IConnectionPoint pPoint = null;
            // These sixteen bytes form the interface identifier of the event interface whose
            // connection point is requested; they must match what the library's container offers,
            // or no connection point is found.
            System.Guid _uuid = new System.Guid(new byte[] { 111, 214, 116, 236, 86, 180, 118, 70, 153, 138, 28, 96, 1, 169, 98, 247 });
            ((IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref _uuid, out pPoint);
            // Stored only after the lookup succeeded; the add_ methods test this field to decide
            // whether Init is needed.
            this.m_ConnectionPoint = ((IConnectionPoint)(pPoint));
            // Each subscription gets one entry here; the length of this list is what the remove_
            // methods use to tell when the connection point is no longer in use.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each call registers a separate sink with the library, so adding the same handler twice
        /// gives two sinks, two cookies and two calls per event; each remove call undoes one of
        /// them.
        /// </summary>
        public void add_TemplateAdded(DFormTemplateLibraryEvents_TemplateAddedEventHandler Handler)
        {
            // Every add_ and remove_ method locks this same instance, so Init, Advise and the list
            // update happen as one step relative to any other subscription change.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null on the very first subscription and after a removal has released the
                // connection point.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // The helper is the sink object handed to the library; it holds one delegate field
                // per event, and only the TemplateAdded field is set here.
                DFormTemplateLibraryEvents_SinkHelper sinkHelper = new DFormTemplateLibraryEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the sink to the library and returns a cookie for this registration;
                // if it throws, nothing is added to the list and the finally releases the lock.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie is kept on the helper because Unadvise needs it to cancel exactly
                // this registration.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TemplateAddedDelegate = Handler;
                // Adding only after Advise succeeded keeps the list matching the live
                // registrations, which the removal count relies on.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Runs in finally so an exception from Init or Advise never leaves the instance
                // locked.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Finds the first helper whose TemplateAdded delegate equals Handler, drops it from the
        /// list and unadvises its cookie. Delegate equality compares target and method, so a
        /// handler that was never added, or was already removed, changes nothing.
        /// </summary>
        public void remove_TemplateAdded(DFormTemplateLibraryEvents_TemplateAddedEventHandler Handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null before the first add and after the last removal, in which case there is
                // nothing to remove.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // count is read before any removal, so after RemoveAt it still holds the old
                    // length; the test below depends on that.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            DFormTemplateLibraryEvents_SinkHelper sinkHelper = ((DFormTemplateLibraryEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Helpers created for other events have null in this field, so the
                            // null test skips them before Equals is called.
                            if (((null != sinkHelper.m_TemplateAddedDelegate) 
                                        && sinkHelper.m_TemplateAddedDelegate.Equals(Handler)))
                            {
                                // The entry leaves the list before Unadvise runs, so it is gone
                                // even if Unadvise throws.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With the old count, 1 < count means other subscriptions remain:
                                // with two helpers count is 2, so after removing one the
                                // connection point stays open for the other. With count 1 the list
                                // is now empty and the code falls through to release it.
                                if ((1 < count))
                                {
                                    break;
                                }
                                // No subscription is left, so the connection point reference is
                                // released; nulling both fields makes the next add_ call run Init
                                // and build a new connection point and list.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                // Only one matching helper is removed per call, even when the same
                                // handler was added several times.
                                break;
                            }
                            // No match at this index; the loop stops once index reaches the count
                            // read earlier.
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                // Releases the lock also when Unadvise or ReleaseComObject throws.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_TemplateAdded, but the handler goes into the TemplateRemoved field;
        /// the sink shares the connection point and helper list with every other event.
        /// </summary>
        public void add_TemplateRemoved(DFormTemplateLibraryEvents_TemplateRemovedEventHandler Handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                DFormTemplateLibraryEvents_SinkHelper sinkHelper = new DFormTemplateLibraryEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TemplateRemovedDelegate = Handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches only helpers whose TemplateRemoved field is set, so a TemplateAdded subscription
        /// of an equal delegate is never removed here.
        /// </summary>
        public void remove_TemplateRemoved(DFormTemplateLibraryEvents_TemplateRemovedEventHandler Handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            DFormTemplateLibraryEvents_SinkHelper sinkHelper = ((DFormTemplateLibraryEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != sinkHelper.m_TemplateRemovedDelegate) 
                                        && sinkHelper.m_TemplateRemovedDelegate.Equals(Handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count covers helpers of every event, so the connection point is
                                // released only when no subscription of any kind remains.
                                if ((1 < count))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_TemplateAdded, storing the handler in the TemplateNameChanged field of
        /// a new sink.
        /// </summary>
        public void add_TemplateNameChanged(DFormTemplateLibraryEvents_TemplateNameChangedEventHandler Handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                DFormTemplateLibraryEvents_SinkHelper sinkHelper = new DFormTemplateLibraryEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TemplateNameChangedDelegate = Handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one helper with a matching TemplateNameChanged delegate; an unknown
        /// handler leaves list and connection point unchanged.
        /// </summary>
        public void remove_TemplateNameChanged(DFormTemplateLibraryEvents_TemplateNameChangedEventHandler Handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            DFormTemplateLibraryEvents_SinkHelper sinkHelper = ((DFormTemplateLibraryEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != sinkHelper.m_TemplateNameChangedDelegate) 
                                        && sinkHelper.m_TemplateNameChangedDelegate.Equals(Handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_TemplateAdded, storing the handler in the TemplateFolderChanged field
        /// of a new sink.
        /// </summary>
        public void add_TemplateFolderChanged(DFormTemplateLibraryEvents_TemplateFolderChangedEventHandler Handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                DFormTemplateLibraryEvents_SinkHelper sinkHelper = new DFormTemplateLibraryEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TemplateFolderChangedDelegate = Handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one helper with a matching TemplateFolderChanged delegate, releasing the
        /// shared connection point only if it was the last helper of any kind.
        /// </summary>
        public void remove_TemplateFolderChanged(DFormTemplateLibraryEvents_TemplateFolderChangedEventHandler Handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            DFormTemplateLibraryEvents_SinkHelper sinkHelper = ((DFormTemplateLibraryEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != sinkHelper.m_TemplateFolderChangedDelegate) 
                                        && sinkHelper.m_TemplateFolderChangedDelegate.Equals(Handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_TemplateAdded, storing the handler in the TemplatePageChanged field of
        /// a new sink.
        /// </summary>
        public void add_TemplatePageChanged(DFormTemplateLibraryEvents_TemplatePageChangedEventHandler Handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                DFormTemplateLibraryEvents_SinkHelper sinkHelper = new DFormTemplateLibraryEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TemplatePageChangedDelegate = Handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one helper with a matching TemplatePageChanged delegate; with nothing
        /// subscribed the list is null and the call does nothing.
        /// </summary>
        public void remove_TemplatePageChanged(DFormTemplateLibraryEvents_TemplatePageChangedEventHandler Handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            DFormTemplateLibraryEvents_SinkHelper sinkHelper = ((DFormTemplateLibraryEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != sinkHelper.m_TemplatePageChangedDelegate) 
                                        && sinkHelper.m_TemplatePageChangedDelegate.Equals(Handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Runs the class's Finalize cleanup at once and then tells the garbage collector not to
        /// finalize this instance again, so the cleanup runs a single time.
        /// </summary>
        public void Dispose()
        {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Read only in Init, through Target, each time a new connection point is needed.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// One helper per subscription, in the order they were added; null whenever no connection
        /// point is held.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Shared by all ten add_ and remove_ methods; set by Init and cleared only when a removal
        /// empties the helper list.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    }
}
