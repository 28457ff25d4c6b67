/*
 * Lets .NET code attach and detach handlers for a COM document object's outgoing events through
 * one connection point found on the container given to the constructor. The first add_ call runs
 * Init, which looks up the connection point and starts a list of sink helpers. Every add_ creates
 * a fresh helper, registers it with Advise, keeps the returned cookie on it and stores the handler
 * in that event's delegate field. Each remove_ unadvises the first helper whose field for that
 * event equals the handler, and after the last one it releases the connection point so the next
 * add_ starts again with Init.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace RendaVan
{
    internal sealed partial class DDocumentEvents_EventProvider : DDocumentEvents_Event, IDisposable
    {
        /// <summary>
        /// Held weakly so the provider does not keep the COM container alive; Init reads Target, so
        /// the container must still be reachable whenever a handler is added while no connection
        /// point is open.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds the advised sink helpers, one per added handler. It is null before the first add_
        /// and again after the last remove_, and the remove_ methods test that null before
        /// searching.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no connection is open; every add_ uses this test to decide whether Init must
        /// run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface named by the GUID below and starts
        /// an empty helper list. Callers run it under the lock and only while m_ConnectionPoint is
        /// null, so an open connection point is never replaced.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            Guid tmpIID = new Guid(new byte[] { 0xdc, 0x69, 80, 0x43, 0xd4, 0x62, 0xf8, 0x4f, 180, 0xb7, 0x54, 5, 0xb2, 0x48, 0xc3, 14 });
            ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            // Assigned only after FindConnectionPoint returns, so if the lookup throws the field
            // stays null and the next add_ tries Init again.
            this.m_ConnectionPoint = tmpConnectionPoint;
            // A new list is made on every Init, because the last remove_ sets it to null.
            this.m_aEventSinkHelpers = new ArrayList();
        }
      
        /// <summary>
        /// Gives each handler its own helper and its own Advise call. Adding the same handler twice
        /// therefore makes two registrations, and each needs its own remove_DocumentLoaded call.
        /// </summary>
        public void add_DocumentLoaded(DDocumentEvents_DocumentLoadedEventHandler handler)
        {
            // Locking on the provider keeps Init, Advise and the list update together, so two
            // threads adding at once cannot both run Init or interleave with a removal.
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    // First handler, or the first one after all were removed: open the connection
                    // point and a fresh list.
                    this.Init();
                }
                DDocumentEvents_SinkHelper sinkHelper = new DDocumentEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the helper has not been added to the list yet, so no remove_
                // will later try to unadvise it.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // remove_ passes this cookie to Unadvise; without it the registration could not be
                // ended.
                sinkHelper.m_dwCookie = cookie;
                // Only this event's field is set on the helper, so the remove_ methods for other
                // events skip it because their field is null.
                sinkHelper.m_DocumentLoadedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
 
        /// <summary>
        /// Does nothing when no handler was ever added, when all were removed, or when no helper
        /// holds an equal delegate. Delegate Equals compares target and method, so a new delegate
        /// for the same method on the same instance still matches.
        /// </summary>
        public void remove_DocumentLoaded(DDocumentEvents_DocumentLoadedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Count is read before any removal, so the value 1 later means the list has
                    // just become empty. Example: with one Saved and one Loaded helper, count is
                    // 2, removing Loaded leaves one helper and the connection point stays open.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DDocumentEvents_SinkHelper sinkHelper = ((DDocumentEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Helpers registered for other events have a null field here and are
                        // passed over.
                        if (((sinkHelper.m_DocumentLoadedDelegate != null) 
                                    && sinkHelper.m_DocumentLoadedDelegate.Equals(handler)))
                        {
                            // The helper leaves the list before Unadvise runs, so even if Unadvise
                            // throws, the list no longer holds it.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Last helper gone: release the connection point's runtime callable
                            // wrapper and null both fields, which returns the provider to its
                            // state before the first add_.
                            if ((count == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops at the first match, so one call removes only one registration
                            // of a handler that was added twice. Leaving the loop here also keeps
                            // the old count from indexing past the shortened list.
                            break;
                        }
                    }
                }
            }
        }
 
        /// <summary>
        /// Same steps as add_DocumentLoaded, with the handler stored in the saved-event field of a
        /// new helper.
        /// </summary>
        public void add_DocumentSaved(DDocumentEvents_DocumentSavedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DDocumentEvents_SinkHelper sinkHelper = new DDocumentEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DocumentSavedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
 
        /// <summary>
        /// Matches only helpers whose saved-event field equals the handler; the connection point is
        /// released when the removed helper was the last one for any event.
        /// </summary>
        public void remove_DocumentSaved(DDocumentEvents_DocumentSavedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DDocumentEvents_SinkHelper sinkHelper = ((DDocumentEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_DocumentSavedDelegate != null) 
                                    && sinkHelper.m_DocumentSavedDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
 
        /// <summary>
        /// Same steps as the other add_ methods, with the handler kept in the closed-event field.
        /// </summary>
        public void add_DocumentClosed(DDocumentEvents_DocumentClosedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DDocumentEvents_SinkHelper sinkHelper = new DDocumentEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DocumentClosedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
 
        /// <summary>
        /// Removes the first helper holding an equal closed-event delegate; no match leaves
        /// everything unchanged.
        /// </summary>
        public void remove_DocumentClosed(DDocumentEvents_DocumentClosedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DDocumentEvents_SinkHelper sinkHelper = ((DDocumentEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_DocumentClosedDelegate != null) 
                                    && sinkHelper.m_DocumentClosedDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
 
        /// <summary>
        /// Every thumbnails handler gets its own advised helper, even when other events already
        /// have helpers on the same connection point.
        /// </summary>
        public void add_ThumbnailsChanged(DDocumentEvents_ThumbnailsChangedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DDocumentEvents_SinkHelper sinkHelper = new DDocumentEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ThumbnailsChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
 
        /// <summary>
        /// Uses the same count-before-removal rule, so releasing happens only when this was the
        /// last helper of any kind.
        /// </summary>
        public void remove_ThumbnailsChanged(DDocumentEvents_ThumbnailsChangedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DDocumentEvents_SinkHelper sinkHelper = ((DDocumentEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_ThumbnailsChangedDelegate != null) 
                                    && sinkHelper.m_ThumbnailsChangedDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
 
        /// <summary>
        /// Same steps as add_DocumentLoaded, with the handler stored in the statistics field.
        /// </summary>
        public void add_StatisticsChanged(DDocumentEvents_StatisticsChangedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DDocumentEvents_SinkHelper sinkHelper = new DDocumentEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_StatisticsChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
 
        /// <summary>
        /// Searches only the statistics field; helpers for other events are skipped.
        /// </summary>
        public void remove_StatisticsChanged(DDocumentEvents_StatisticsChangedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DDocumentEvents_SinkHelper sinkHelper = ((DDocumentEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_StatisticsChangedDelegate != null) 
                                    && sinkHelper.m_StatisticsChangedDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
 
        /// <summary>
        /// Same steps as the other add_ methods, with the handler kept in the title field.
        /// </summary>
        public void add_TitleChanged(DDocumentEvents_TitleChangedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DDocumentEvents_SinkHelper sinkHelper = new DDocumentEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TitleChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
 
        /// <summary>
        /// Removes one matching title registration per call and leaves the rest advised.
        /// </summary>
        public void remove_TitleChanged(DDocumentEvents_TitleChangedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DDocumentEvents_SinkHelper sinkHelper = ((DDocumentEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_TitleChangedDelegate != null) 
                                    && sinkHelper.m_TitleChangedDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
 
        /// <summary>
        /// Same steps as the other add_ methods, with the handler kept in the zoning-settings
        /// field.
        /// </summary>
        public void add_ZoningSettingsChanged(DDocumentEvents_ZoningSettingsChangedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DDocumentEvents_SinkHelper sinkHelper = new DDocumentEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ZoningSettingsChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
 
        /// <summary>
        /// Removes the first helper with an equal zoning-settings delegate and unadvises it with
        /// that helper's own cookie.
        /// </summary>
        public void remove_ZoningSettingsChanged(DDocumentEvents_ZoningSettingsChangedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DDocumentEvents_SinkHelper sinkHelper = ((DDocumentEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_ZoningSettingsChangedDelegate != null) 
                                    && sinkHelper.m_ZoningSettingsChangedDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
 
        /// <summary>
        /// Registered like the other events, with its own helper and cookie.
        /// </summary>
        public void add_CanContinue(DDocumentEvents_CanContinueEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DDocumentEvents_SinkHelper sinkHelper = new DDocumentEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_CanContinueDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
 
        /// <summary>
        /// Same removal rule: the first equal delegate is unadvised, and the connection point is
        /// released only when the list becomes empty.
        /// </summary>
        public void remove_CanContinue(DDocumentEvents_CanContinueEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DDocumentEvents_SinkHelper sinkHelper = ((DDocumentEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_CanContinueDelegate != null) 
                                    && sinkHelper.m_CanContinueDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The cast happens here, so an object that is not an IConnectionPointContainer fails with
        /// InvalidCastException at construction rather than on the first add_. No connection point
        /// is looked up until a handler is added.
        /// </summary>
        public DDocumentEvents_EventProvider(Object connectionPointContainer)
        {
            // false makes a short weak reference, which is cleared as soon as the container
            // becomes unreachable.
            this.m_wkConnectionPointContainer = new WeakReference(((IConnectionPointContainer)(connectionPointContainer)), false);
        }

        public void Dispose()
        {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

    }

}
