/*
 * Connects .NET handlers to the template library's event interface through one COM connection
 * point. A subscription creates a sink helper, registers it with Advise, records the cookie on it
 * and appends it to a shared list; an unsubscription finds the first helper holding an equal
 * delegate for that event, unregisters it with Unadvise and drops it. Init supplies the connection
 * point and list the first time they are needed and again after the last helper is gone, when the
 * connection point is released and both fields are reset to null. Every add and remove locks this
 * instance, so these fields change one call at a time.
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
    internal sealed partial class IFormTemplateLibraryEvents_EventProvider : RendaVan.IFormTemplateLibraryEvents_Event, System.IDisposable
    {
        /// <summary>
        /// The cast to IConnectionPointContainer throws InvalidCastException here if the object
        /// lacks that interface; false keeps the weak reference from tracking the object through
        /// finalization.
        /// </summary>
        public IFormTemplateLibraryEvents_EventProvider(object container)
        {
            // weak reference to avoid root
            this.m_wkConnectionPointContainer = new System.WeakReference(((IConnectionPointContainer)(container)), false);
        }
        
        /// <summary>
        /// Runs only inside an add_ method, under its lock, whenever m_ConnectionPoint is null. It
        /// gets the container from the weak reference, requests the connection point for one event
        /// interface and replaces the helper list with a new empty one.
        /// </summary>
        private void Init()
        {
            // Should FindConnectionPoint throw, m_ConnectionPoint is left null and the add_
            // method's finally unlocks, so a later add retries Init.
            IConnectionPoint pPoint = null;
            // The sixteen bytes are the event interface identifier passed to FindConnectionPoint;
            // the container must offer a connection point for exactly this identifier.
            System.Guid _uuid = new System.Guid(new byte[] { 248, 193, 48, 199, 61, 143, 90, 77, 160, 235, 43, 26, 54, 4, 200, 191 });
            ((IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref _uuid, out pPoint);
            // Assigned only once the lookup has succeeded; its null state is what tells the add_
            // methods to call Init.
            this.m_ConnectionPoint = ((IConnectionPoint)(pPoint));
            // A fresh list per connection point; its count decides in the remove_ methods when
            // that connection point can be released.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Every call creates and advises its own sink, so one handler added three times is called
        /// three times per event and needs three remove calls.
        /// </summary>
        public void add_TemplateAdded(IFormTemplateLibraryEvents_TemplateAddedEventHandler Handler)
        {
            // The lock on this instance is shared by all add_ and remove_ methods, so no two of
            // them change the connection point or list at once.
            System.Threading.Monitor.Enter(this);
            try
            {
                // True before any subscription and after the last one was removed.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // Each helper is a separate sink given to the library; here only its TemplateAdded
                // delegate is assigned.
                IFormTemplateLibraryEvents_SinkHelper sinkHelper = new IFormTemplateLibraryEvents_SinkHelper();
                int cookie = 0;
                // On success the library returns a cookie naming this registration; on failure the
                // exception skips the list update below.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // Unadvise later needs this exact cookie to cancel the registration.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TemplateAddedDelegate = Handler;
                // The helper joins the list only after Advise succeeded, so the list holds only
                // registered sinks.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Always unlocks, even when Init or Advise throws.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Searches from the front for the first helper whose TemplateAdded delegate equals
        /// Handler, using delegate equality of target and method; if none matches, nothing changes.
        /// </summary>
        public void remove_TemplateAdded(IFormTemplateLibraryEvents_TemplateAddedEventHandler Handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means nothing is subscribed, so the call has no effect.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // The length before removal; it stays at that value after RemoveAt, and the
                    // release test below uses it.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IFormTemplateLibraryEvents_SinkHelper sinkHelper = ((IFormTemplateLibraryEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Helpers for other events keep this field null, so they are skipped
                            // without calling Equals.
                            if (((null != sinkHelper.m_TemplateAddedDelegate) 
                                        && sinkHelper.m_TemplateAddedDelegate.Equals(Handler)))
                            {
                                // Dropped from the list before Unadvise, so the entry is gone even
                                // if Unadvise fails.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Old count above 1 means helpers remain and the connection point
                                // must stay: with three helpers, count is 3 and the method stops
                                // here. Only when count was 1 is the list now empty.
                                if ((1 < count))
                                {
                                    break;
                                }
                                // The final helper is gone, so the connection point is released
                                // and both fields reset; the next add_ call then runs Init again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                // Stops after one removal, so duplicate subscriptions need one
                                // remove call each.
                                break;
                            }
                            // Moves to the next helper; the loop ends at the count read before the
                            // search.
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                // Unlocks even if Unadvise or ReleaseComObject throws.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Works like add_TemplateAdded, but the new sink carries the handler in its
        /// TemplateRemoved field and uses the shared connection point and list.
        /// </summary>
        public void add_TemplateRemoved(IFormTemplateLibraryEvents_TemplateRemovedEventHandler Handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IFormTemplateLibraryEvents_SinkHelper sinkHelper = new IFormTemplateLibraryEvents_SinkHelper();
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
        /// Only helpers with a TemplateRemoved delegate can match, so an equal delegate subscribed
        /// to another event is left alone.
        /// </summary>
        public void remove_TemplateRemoved(IFormTemplateLibraryEvents_TemplateRemovedEventHandler Handler)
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
                            IFormTemplateLibraryEvents_SinkHelper sinkHelper = ((IFormTemplateLibraryEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != sinkHelper.m_TemplateRemovedDelegate) 
                                        && sinkHelper.m_TemplateRemovedDelegate.Equals(Handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Because count includes helpers of all five events, the
                                // connection point survives as long as any subscription exists.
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
        /// Works like add_TemplateAdded, placing the handler in the new sink's TemplateNameChanged
        /// field.
        /// </summary>
        public void add_TemplateNameChanged(IFormTemplateLibraryEvents_TemplateNameChangedEventHandler Handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IFormTemplateLibraryEvents_SinkHelper sinkHelper = new IFormTemplateLibraryEvents_SinkHelper();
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
        /// Removes one helper with an equal TemplateNameChanged delegate, or nothing if there is
        /// none.
        /// </summary>
        public void remove_TemplateNameChanged(IFormTemplateLibraryEvents_TemplateNameChangedEventHandler Handler)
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
                            IFormTemplateLibraryEvents_SinkHelper sinkHelper = ((IFormTemplateLibraryEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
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
        /// Works like add_TemplateAdded, placing the handler in the new sink's
        /// TemplateFolderChanged field.
        /// </summary>
        public void add_TemplateFolderChanged(IFormTemplateLibraryEvents_TemplateFolderChangedEventHandler Handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IFormTemplateLibraryEvents_SinkHelper sinkHelper = new IFormTemplateLibraryEvents_SinkHelper();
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
        /// Removes one helper with an equal TemplateFolderChanged delegate and releases the
        /// connection point only if that helper was the last of any kind.
        /// </summary>
        public void remove_TemplateFolderChanged(IFormTemplateLibraryEvents_TemplateFolderChangedEventHandler Handler)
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
                            IFormTemplateLibraryEvents_SinkHelper sinkHelper = ((IFormTemplateLibraryEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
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
        /// Works like add_TemplateAdded, placing the handler in the new sink's TemplatePageChanged
        /// field.
        /// </summary>
        public void add_TemplatePageChanged(IFormTemplateLibraryEvents_TemplatePageChangedEventHandler Handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IFormTemplateLibraryEvents_SinkHelper sinkHelper = new IFormTemplateLibraryEvents_SinkHelper();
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
        /// Removes one helper with an equal TemplatePageChanged delegate; with no subscriptions the
        /// list is null and nothing happens.
        /// </summary>
        public void remove_TemplatePageChanged(IFormTemplateLibraryEvents_TemplatePageChangedEventHandler Handler)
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
                            IFormTemplateLibraryEvents_SinkHelper sinkHelper = ((IFormTemplateLibraryEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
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
        /// Runs the Finalize cleanup immediately, then suppresses finalization so the garbage
        /// collector does not run it a second time.
        /// </summary>
        public void Dispose()
        {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Consulted only by Init, through Target, whenever a new connection point has to be found.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Holds one helper for each subscription, oldest first; null whenever no connection point
        /// is held.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Used by every add_ and remove_ method; Init sets it and it is cleared only when a
        /// removal leaves the helper list empty.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    }
}
