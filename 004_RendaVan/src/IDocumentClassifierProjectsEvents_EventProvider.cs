/*
 * Connects handlers for project added, removed and renamed notifications to the connection point
 * that a COM container exposes for a second interface ID. Subscribing creates a sink helper per
 * handler, advises it on the connection point and keeps it with its cookie in a list.
 * Unsubscribing searches that list by event and handler, unadvises the match and removes it. The
 * first subscription opens the connection point lazily and the removal of the last one releases
 * it. A lock on the provider guards the list and the connection point against concurrent callers.
 */
namespace RendaVan {
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class IDocumentClassifierProjectsEvents_EventProvider : IDocumentClassifierProjectsEvents_Event, IDisposable {
        
        /// <summary>
        /// Held weakly so that subscriptions here never extend the container's lifetime.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Holds the live helpers in subscription order; the remove methods search it front to
        /// back, so the earliest equal handler is the one dropped.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Shared by all three events, so a single registration of any kind keeps it open.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only while no connection point is held; it looks up the connection point for the
        /// interface ID built from the bytes below and gives it a new, empty helper list.
        /// </summary>
        private void Init() {
            IConnectionPoint tmp_ConnectionPoint = null;
            System.Guid tmp_DIID;
            byte[] tmp_blob = new byte[16];
            tmp_blob[0] = 209;
            tmp_blob[1] = 2;
            tmp_blob[2] = 69;
            tmp_blob[3] = 14;
            tmp_blob[4] = 16;
            tmp_blob[5] = 113;
            tmp_blob[6] = 158;
            tmp_blob[7] = 65;
            tmp_blob[8] = 137;
            tmp_blob[9] = 237;
            tmp_blob[10] = 120;
            tmp_blob[11] = 169;
            tmp_blob[12] = 172;
            tmp_blob[13] = 17;
            tmp_blob[14] = 76;
            tmp_blob[15] = 113;
            tmp_DIID = new System.Guid(tmp_blob);
            // Requires the container to still be alive: Target is null once it has been collected.
            IConnectionPointContainer tmp_Container = ((IConnectionPointContainer)(m_wkConnectionPointContainer.Target));
            tmp_Container.FindConnectionPoint(ref tmp_DIID, out tmp_ConnectionPoint);
            m_ConnectionPoint = ((IConnectionPoint)(tmp_ConnectionPoint));
            m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Each call adds one registration, even for a handler already subscribed.
        /// </summary>
        public void add_ProjectAdded(IDocumentClassifierProjectsEvents_ProjectAddedEventHandler handler) {
            lock(this) {
                // Lazy setup: the connection point and list exist only while at least one handler
                // is subscribed.
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDocumentClassifierProjectsEvents_SinkHelper tmp_SinkHelper = new IDocumentClassifierProjectsEvents_SinkHelper();
                int tmp_Cookie = 0;
                // The component calls back into the helper from here on; the returned cookie
                // identifies this registration.
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_Cookie);
                tmp_SinkHelper.m_dwCookie = tmp_Cookie;
                tmp_SinkHelper.m_ProjectAddedDelegate = handler;
                // Added only after Advise succeeds, so the list holds exactly the helpers that are
                // advised.
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
        }
        
        /// <summary>
        /// Removes at most one registration per call; nothing happens if no handler is registered
        /// or none matches.
        /// </summary>
        public void remove_ProjectAdded(IDocumentClassifierProjectsEvents_ProjectAddedEventHandler handler) {
            lock(this) {
                if ((m_aEventSinkHelpers != null)) {
                    // Taken before RemoveAt; comparing it to 1 below tells whether the list is now
                    // empty.
                    int tmp_Size = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < tmp_Size)) {
                        do {
                            IDocumentClassifierProjectsEvents_SinkHelper tmp_SinkHelper = ((IDocumentClassifierProjectsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // A helper sets only the delegate field of the event it was created
                            // for, so this test both filters by event and compares the handler.
                            if (((tmp_SinkHelper.m_ProjectAddedDelegate != null) 
                                        && tmp_SinkHelper.m_ProjectAddedDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                // Unadvise uses the cookie saved at subscription to stop callbacks
                                // to this helper.
                                m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                                // For example, three registrations removed one by one give sizes
                                // 3, 2 and 1, and only the last triggers the release.
                                if ((tmp_Size <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < tmp_Size));
                    }
                }
            }
        }
        
        /// <summary>
        /// Mirrors add_ProjectAdded, except that the handler lands in the helper's ProjectRemoved
        /// field.
        /// </summary>
        public void add_ProjectRemoved(IDocumentClassifierProjectsEvents_ProjectRemovedEventHandler handler) {
            lock(this) {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDocumentClassifierProjectsEvents_SinkHelper tmp_SinkHelper = new IDocumentClassifierProjectsEvents_SinkHelper();
                int tmp_Cookie = 0;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_Cookie);
                tmp_SinkHelper.m_dwCookie = tmp_Cookie;
                tmp_SinkHelper.m_ProjectRemovedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
        }
        
        /// <summary>
        /// Only helpers created by add_ProjectRemoved can match here.
        /// </summary>
        public void remove_ProjectRemoved(IDocumentClassifierProjectsEvents_ProjectRemovedEventHandler handler) {
            lock(this) {
                if ((m_aEventSinkHelpers != null)) {
                    int tmp_Size = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < tmp_Size)) {
                        do {
                            IDocumentClassifierProjectsEvents_SinkHelper tmp_SinkHelper = ((IDocumentClassifierProjectsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((tmp_SinkHelper.m_ProjectRemovedDelegate != null) 
                                        && tmp_SinkHelper.m_ProjectRemovedDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                                // Tears the link down when this was the last registration of any
                                // event.
                                if ((tmp_Size <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < tmp_Size));
                    }
                }
            }
        }
        
        /// <summary>
        /// Third event; the same helper type is reused with only the ProjectNameChanged field set.
        /// </summary>
        public void add_ProjectNameChanged(IDocumentClassifierProjectsEvents_ProjectNameChangedEventHandler handler) {
            lock(this) {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDocumentClassifierProjectsEvents_SinkHelper tmp_SinkHelper = new IDocumentClassifierProjectsEvents_SinkHelper();
                int tmp_Cookie = 0;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_Cookie);
                tmp_SinkHelper.m_dwCookie = tmp_Cookie;
                tmp_SinkHelper.m_ProjectNameChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
        }
        
        public void remove_ProjectNameChanged(IDocumentClassifierProjectsEvents_ProjectNameChangedEventHandler handler) {
            lock(this) {
                if ((m_aEventSinkHelpers != null)) {
                    int tmp_Size = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < tmp_Size)) {
                        do {
                            IDocumentClassifierProjectsEvents_SinkHelper tmp_SinkHelper = ((IDocumentClassifierProjectsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // Equal handlers subscribed to other events are left alone because
                            // their helpers keep this field null.
                            if (((tmp_SinkHelper.m_ProjectNameChangedDelegate != null) 
                                        && tmp_SinkHelper.m_ProjectNameChangedDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                                if ((tmp_Size <= 1)) {
                                    // After this both fields are null, and the next add call for
                                    // any event starts over in Init.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < tmp_Size));
                    }
                }
            }
        }
        
        /// <summary>
        /// Casts at construction, so an object without IConnectionPointContainer throws here.
        /// </summary>
        public IDocumentClassifierProjectsEvents_EventProvider(object container) {
            m_wkConnectionPointContainer = new WeakReference(((IConnectionPointContainer)(container)), false);
        }
        
        /// <summary>
        /// Runs Finalize reflectively on this instance and then suppresses later finalization by
        /// the runtime.
        /// </summary>
        public void Dispose() {
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
