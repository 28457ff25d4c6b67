/*
 * Lets .NET callers subscribe handlers for project added, removed and renamed notifications raised
 * through a COM connection point on a container object. Each add call wraps the handler in its own
 * sink helper, registers that helper with the connection point and records the returned cookie.
 * Each remove call finds the first helper holding an equal handler, unregisters it by cookie and
 * drops it. The connection point and the helper list are created together on the first add and
 * released together when the last helper goes. Every add and remove runs under a lock on this
 * instance.
 */
namespace RendaVan {
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class DDocumentClassifierProjectsEvents_EventProvider : DDocumentClassifierProjectsEvents_Event, IDisposable {
        
        /// <summary>
        /// Weak, so this provider does not keep the container alive; the container is only read in
        /// Init to look up the connection point.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Sink helpers currently registered, one per successful add call across all three events;
        /// null before the first add and again after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null exactly when no registration is held; the add methods use that to decide whether
        /// Init must run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Builds the interface ID from the sixteen bytes below, asks the container for that
        /// interface's connection point and starts an empty helper list, so earlier helpers are
        /// forgotten each time the link is set up again.
        /// </summary>
        private void Init() {
            IConnectionPoint tmp_ConnectionPoint = null;
            System.Guid tmp_DIID;
            byte[] tmp_blob = new byte[16];
            tmp_blob[0] = 129;
            tmp_blob[1] = 255;
            tmp_blob[2] = 179;
            tmp_blob[3] = 208;
            tmp_blob[4] = 41;
            tmp_blob[5] = 220;
            tmp_blob[6] = 192;
            tmp_blob[7] = 70;
            tmp_blob[8] = 142;
            tmp_blob[9] = 200;
            tmp_blob[10] = 25;
            tmp_blob[11] = 153;
            tmp_blob[12] = 142;
            tmp_blob[13] = 140;
            tmp_blob[14] = 207;
            tmp_blob[15] = 93;
            tmp_DIID = new System.Guid(tmp_blob);
            // The weak reference's target must still be alive here, since the result is cast and
            // used directly.
            IConnectionPointContainer tmp_Container = ((IConnectionPointContainer)(m_wkConnectionPointContainer.Target));
            tmp_Container.FindConnectionPoint(ref tmp_DIID, out tmp_ConnectionPoint);
            m_ConnectionPoint = ((IConnectionPoint)(tmp_ConnectionPoint));
            m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Subscribes one handler; calling it twice with the same handler makes two independent
        /// registrations, each needing its own remove.
        /// </summary>
        public void add_ProjectAdded(DDocumentClassifierProjectsEvents_ProjectAddedEventHandler handler) {
            // Locks this instance so adds and removes cannot interleave over the shared list and
            // connection point.
            lock(this) {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                DDocumentClassifierProjectsEvents_SinkHelper tmp_SinkHelper = new DDocumentClassifierProjectsEvents_SinkHelper();
                int tmp_Cookie = 0;
                // Advise hands the helper to the component and returns the cookie that identifies
                // this registration; if it throws, the list is left unchanged.
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_Cookie);
                // The cookie is kept on the helper because Unadvise needs it in the matching
                // remove.
                tmp_SinkHelper.m_dwCookie = tmp_Cookie;
                tmp_SinkHelper.m_ProjectAddedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes the first registration whose ProjectAdded handler equals the given one; an
        /// unknown handler, or a call when nothing is registered, changes nothing.
        /// </summary>
        public void remove_ProjectAdded(DDocumentClassifierProjectsEvents_ProjectAddedEventHandler handler) {
            lock(this) {
                if ((m_aEventSinkHelpers != null)) {
                    // Count before removal; the loop breaks right after RemoveAt, so this snapshot
                    // is never used to index the shortened list.
                    int tmp_Size = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < tmp_Size)) {
                        do {
                            DDocumentClassifierProjectsEvents_SinkHelper tmp_SinkHelper = ((DDocumentClassifierProjectsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // Helpers made for the other two events leave this field null, so only
                            // ProjectAdded registrations can match; delegate Equals compares
                            // target and method.
                            if (((tmp_SinkHelper.m_ProjectAddedDelegate != null) 
                                        && tmp_SinkHelper.m_ProjectAddedDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                                // A size of one means the removed helper was the last; for
                                // example, with two registrations the first remove keeps the link
                                // and the second, seeing 1, releases it.
                                if ((tmp_Size <= 1)) {
                                    // Releases the connection point and clears both fields so the
                                    // next add runs Init again.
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
        /// Same flow as add_ProjectAdded, but the helper stores the handler in its ProjectRemoved
        /// field, which is what remove_ProjectRemoved later matches on.
        /// </summary>
        public void add_ProjectRemoved(DDocumentClassifierProjectsEvents_ProjectRemovedEventHandler handler) {
            lock(this) {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                DDocumentClassifierProjectsEvents_SinkHelper tmp_SinkHelper = new DDocumentClassifierProjectsEvents_SinkHelper();
                int tmp_Cookie = 0;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_Cookie);
                tmp_SinkHelper.m_dwCookie = tmp_Cookie;
                tmp_SinkHelper.m_ProjectRemovedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
        }
        
        public void remove_ProjectRemoved(DDocumentClassifierProjectsEvents_ProjectRemovedEventHandler handler) {
            lock(this) {
                if ((m_aEventSinkHelpers != null)) {
                    int tmp_Size = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < tmp_Size)) {
                        do {
                            DDocumentClassifierProjectsEvents_SinkHelper tmp_SinkHelper = ((DDocumentClassifierProjectsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // Matching on the ProjectRemoved field means a handler subscribed to
                            // another event is never removed here, even if it is the same
                            // delegate.
                            if (((tmp_SinkHelper.m_ProjectRemovedDelegate != null) 
                                        && tmp_SinkHelper.m_ProjectRemovedDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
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
        /// Registers under the ProjectNameChanged field of a new helper; the link is set up lazily
        /// here too if no other event already holds it.
        /// </summary>
        public void add_ProjectNameChanged(DDocumentClassifierProjectsEvents_ProjectNameChangedEventHandler handler) {
            lock(this) {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                DDocumentClassifierProjectsEvents_SinkHelper tmp_SinkHelper = new DDocumentClassifierProjectsEvents_SinkHelper();
                int tmp_Cookie = 0;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_Cookie);
                tmp_SinkHelper.m_dwCookie = tmp_Cookie;
                tmp_SinkHelper.m_ProjectNameChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
        }
        
        public void remove_ProjectNameChanged(DDocumentClassifierProjectsEvents_ProjectNameChangedEventHandler handler) {
            lock(this) {
                if ((m_aEventSinkHelpers != null)) {
                    int tmp_Size = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < tmp_Size)) {
                        do {
                            DDocumentClassifierProjectsEvents_SinkHelper tmp_SinkHelper = ((DDocumentClassifierProjectsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((tmp_SinkHelper.m_ProjectNameChangedDelegate != null) 
                                        && tmp_SinkHelper.m_ProjectNameChangedDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                                // When this was the only registration across all three events, the
                                // link is released, even though the removed helper was for
                                // renames.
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
        /// The cast runs here, so a container that is not an IConnectionPointContainer fails at
        /// construction rather than at first subscription.
        /// </summary>
        public DDocumentClassifierProjectsEvents_EventProvider(object container) {
            m_wkConnectionPointContainer = new WeakReference(((IConnectionPointContainer)(container)), false);
        }
        
        /// <summary>
        /// Invokes the protected Finalize on this instance by reflection, then asks the runtime not
        /// to call the finalizer again.
        /// </summary>
        public void Dispose() {
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
