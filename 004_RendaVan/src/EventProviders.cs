/*
 * Bridges COM connection-point events to .NET delegates. DDocumentEvents_SinkHelper is a
 * COM-visible sink. Each of its interface methods forwards its arguments to one stored delegate,
 * but only when that delegate is set. IDocumentsEvents_EventProvider manages subscriptions to the
 * document-collection events. The first add looks up a connection point on a weakly referenced
 * container, and every add creates a fresh sink helper, registers it with Advise and keeps it in a
 * list with its cookie. Each remove Unadvises the first sink whose delegate equals the handler,
 * and once the list empties it releases the connection point so the next add starts over, with all
 * adds and removes locking on the provider instance.
 */
namespace RendaVan {
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;
    using System.Collections;
    
    /// <summary>
    /// FHidden marks the type as hidden in a type library. ClassInterfaceType.None stops a class
    /// interface from being generated, so COM callers reach this object only through
    /// DDocumentEvents.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class DDocumentEvents_SinkHelper : DDocumentEvents {
        /// <summary>
        /// There is one delegate slot per DDocumentEvents method, and each is null until assigned.
        /// A null slot turns the matching method into a no-op, so a sink forwards only the events
        /// someone has filled in.
        /// </summary>
        public DDocumentEvents_DocumentLoadedEventHandler m_DocumentLoadedDelegate;
        public DDocumentEvents_DocumentSavedEventHandler m_DocumentSavedDelegate;
        public DDocumentEvents_DocumentClosedEventHandler m_DocumentClosedDelegate;
        public DDocumentEvents_ThumbnailsChangedEventHandler m_ThumbnailsChangedDelegate;
        public DDocumentEvents_StatisticsChangedEventHandler m_StatisticsChangedDelegate;
        public DDocumentEvents_TitleChangedEventHandler m_TitleChangedDelegate;
        public DDocumentEvents_ZoningSettingsChangedEventHandler m_ZoningSettingsChangedDelegate;
        public DDocumentEvents_CanContinueEventHandler m_CanContinueDelegate;
        /// <summary>
        /// Holds the connection cookie for this sink, which the constructor starts at 0. In the
        /// provider below, a field of this kind receives the value from IConnectionPoint.Advise and
        /// is later handed back to Unadvise to end that connection.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The null test keeps an unset slot from raising NullReferenceException back into the COM
        /// event source. With no handler attached, the event is dropped without any effect.
        /// </summary>
        public void DocumentLoaded(Document document, int hint) {
            if ((m_DocumentLoadedDelegate != null)) {
                m_DocumentLoadedDelegate(document, hint);
            }
        }
        
        public void DocumentSaved(Document document, int hint) {
            if ((m_DocumentSavedDelegate != null)) {
                m_DocumentSavedDelegate(document, hint);
            }
        }
        
        public void DocumentClosed(Document document, int hint) {
            if ((m_DocumentClosedDelegate != null)) {
                m_DocumentClosedDelegate(document, hint);
            }
        }
        
        /// <summary>
        /// All five values pass through unchanged, including the unsigned zoomFilter, so the
        /// handler receives exactly what the event source supplied.
        /// </summary>
        public void ThumbnailsChanged(Document document, int firstPage, int lastPage, int zoomShift, uint zoomFilter) {
            if ((m_ThumbnailsChangedDelegate != null)) {
                m_ThumbnailsChangedDelegate(document, firstPage, lastPage, zoomShift, zoomFilter);
            }
        }
        
        public void StatisticsChanged(Document document, int mode) {
            if ((m_StatisticsChangedDelegate != null)) {
                m_StatisticsChangedDelegate(document, mode);
            }
        }
        
        public void TitleChanged(Document document, int hint, string title) {
            if ((m_TitleChangedDelegate != null)) {
                m_TitleChangedDelegate(document, hint, title);
            }
        }
        
        public void ZoningSettingsChanged(Document document, int mask) {
            if ((m_ZoningSettingsChangedDelegate != null)) {
                m_ZoningSettingsChangedDelegate(document, mask);
            }
        }
        
        /// <summary>
        /// canContinue goes into the delegate by reference, so a handler can overwrite it and that
        /// value flows back to the caller. With no handler attached, the flag keeps whatever value
        /// the caller passed in.
        /// </summary>
        public void CanContinue(Document document, int lockType, ref bool canContinue) {
            if ((m_CanContinueDelegate != null)) {
                m_CanContinueDelegate(document, lockType, ref canContinue);
            }
        }
        
        /// <summary>
        /// The constructor is internal, so only code in the same assembly can create sinks. It sets
        /// the cookie to 0 and every slot to null, which are also the CLR defaults, so a new sink
        /// forwards nothing until a slot is filled.
        /// </summary>
        internal DDocumentEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_DocumentLoadedDelegate = null;
            this.m_DocumentSavedDelegate = null;
            this.m_DocumentClosedDelegate = null;
            this.m_ThumbnailsChangedDelegate = null;
            this.m_StatisticsChangedDelegate = null;
            this.m_TitleChangedDelegate = null;
            this.m_ZoningSettingsChangedDelegate = null;
            this.m_CanContinueDelegate = null;
        }
    }
    
    // The class IDocumentsEvents_EventProvider implements the ConnectionPoint mechanism used for the. .NET event wrappers used for InterfaceIDocumentsEvents.
    internal sealed partial class IDocumentsEvents_EventProvider : IDocumentsEvents_Event, IDisposable {
        /// <summary>
        /// Weak reference to the connection-point container given to the constructor, so holding
        /// this provider does not keep the container alive. The false argument requests a short
        /// weak reference that does not track resurrection.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Sink helpers that are currently advised, in subscription order. The list is null before
        /// the first add and again after the last remove, and Init creates it together with
        /// m_ConnectionPoint.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point found by Init. A null value is what tells an add method to run Init
        /// first, whether on first use or after a final remove released it.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point whose interface ID is built from the 16 bytes below, then
        /// creates an empty sink list. The container is read through the weak reference, so it must
        /// still be alive: a collected container yields a null Target and the lookup call throws.
        /// </summary>
        private void Init() {
            IConnectionPoint tmp = null;
            System.Guid tmpGuid = default(System.Guid);
            byte[] guidBytes = new byte[16];
            guidBytes[0] = 87;
            guidBytes[1] = 16;
            guidBytes[2] = 121;
            guidBytes[3] = 149;
            guidBytes[4] = 237;
            guidBytes[5] = 4;
            guidBytes[6] = 179;
            guidBytes[7] = 70;
            guidBytes[8] = 189;
            guidBytes[9] = 226;
            guidBytes[10] = 235;
            guidBytes[11] = 152;
            guidBytes[12] = 135;
            guidBytes[13] = 146;
            guidBytes[14] = 202;
            guidBytes[15] = 68;
            // Guid(byte[]) requires exactly 16 bytes and reads the first three fields in
            // little-endian order, so the order of these assignments fixes the resulting
            // identifier.
            tmpGuid = new System.Guid(guidBytes);
            ((IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpGuid, out tmp);
            this.m_ConnectionPoint = ((IConnectionPoint)(tmp));
            // A fresh list is created here, right after the connection point is stored, which
            // keeps the two fields paired.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Gives the handler its own sink helper and its own Advise connection, so N subscriptions
        /// mean N separate connections to the source. Locking on this serializes the call with Init
        /// and every remove, so two concurrent first adds cannot both run Init.
        /// </summary>
        public void add_DocumentAdded(IDocumentsEvents_DocumentAddedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Only the DocumentAdded slot of this sink is set here.
                IDocumentsEvents_SinkHelper sinkHelper = new IDocumentsEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the sink is recorded. If it throws, the exception leaves
                // through the finally block and nothing is added to the list, although an Init
                // performed in this call stays in place.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie must be kept, because remove passes it to Unadvise to end exactly
                // this sink's connection.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DocumentAddedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes only the first sink whose DocumentAdded delegate equals the handler. Delegate
        /// equality compares target and method, so a newly built delegate for the same method on
        /// the same object still matches. If one handler was added twice, each remove call undoes
        /// one add.
        /// </summary>
        public void remove_DocumentAdded(IDocumentsEvents_DocumentAddedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // A null list means no subscriptions exist, either because none were added or
                // because the last one was removed, so the call does nothing. An unmatched handler
                // is also ignored without error.
                if ((this.m_aEventSinkHelpers != null)) {
                    // n is the count before any removal and is never refreshed. This works because
                    // the loop breaks right after its single RemoveAt.
                    int n = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < n)) {
                        do {
                            IDocumentsEvents_SinkHelper sinkHelper = ((IDocumentsEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // Sinks created for other events have this slot null and are skipped.
                            if (((sinkHelper.m_DocumentAddedDelegate != null) 
                                        && (sinkHelper.m_DocumentAddedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                // The sink leaves the list first, then its COM connection is ended
                                // using the cookie stored when it was added.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // n == 1 means the list held only this sink and is now empty.
                                // Example: with sinks [A, B], removing B sees n = 2 at i = 1 and
                                // keeps the connection. Removing A next sees n = 1 at i = 0,
                                // releases the connection point and nulls both fields, so the next
                                // add runs Init again.
                                if ((n == 1)) {
                                    // ReleaseComObject drops the runtime callable wrapper's
                                    // reference to the connection point before the field is
                                    // cleared.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < n));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Follows the same steps as add_DocumentAdded but fills the DocumentRemoved slot. Because
        /// the list and connection point are shared, sinks for different events sit side by side in
        /// one list.
        /// </summary>
        public void add_DocumentRemoved(IDocumentsEvents_DocumentRemovedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDocumentsEvents_SinkHelper sinkHelper = new IDocumentsEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DocumentRemovedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Searches the shared list, so it may walk past sinks of other events, and n counts those
        /// too. The connection point is therefore released only when the list empties overall, not
        /// when the last DocumentRemoved handler goes.
        /// </summary>
        public void remove_DocumentRemoved(IDocumentsEvents_DocumentRemovedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int n = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < n)) {
                        do {
                            IDocumentsEvents_SinkHelper sinkHelper = ((IDocumentsEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_DocumentRemovedDelegate != null) 
                                        && (sinkHelper.m_DocumentRemovedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((n == 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < n));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes to DocumentClosed on the collection interface. The per-document
        /// DocumentClosed slot in DDocumentEvents_SinkHelper belongs to a different sink type and
        /// is not touched here.
        /// </summary>
        public void add_DocumentClosed(IDocumentsEvents_DocumentClosedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDocumentsEvents_SinkHelper sinkHelper = new IDocumentsEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DocumentClosedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example: with one DocumentAdded sink and one DocumentClosed sink, removing the
        /// DocumentClosed handler sees n = 2. The connection point stays alive for the remaining
        /// sink.
        /// </summary>
        public void remove_DocumentClosed(IDocumentsEvents_DocumentClosedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int n = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < n)) {
                        do {
                            IDocumentsEvents_SinkHelper sinkHelper = ((IDocumentsEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_DocumentClosedDelegate != null) 
                                        && (sinkHelper.m_DocumentClosedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((n == 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < n));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Because Init runs lazily, the connection point is looked up only when the first handler
        /// of any collection event is attached, whichever event that is.
        /// </summary>
        public void add_WaitForUIMode(IDocumentsEvents_WaitForUIModeEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDocumentsEvents_SinkHelper sinkHelper = new IDocumentsEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_WaitForUIModeDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// A handler that was never added lets the loop run until i reaches n, with no Unadvise and
        /// no change of state.
        /// </summary>
        public void remove_WaitForUIMode(IDocumentsEvents_WaitForUIModeEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int n = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < n)) {
                        do {
                            IDocumentsEvents_SinkHelper sinkHelper = ((IDocumentsEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_WaitForUIModeDelegate != null) 
                                        && (sinkHelper.m_WaitForUIModeDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((n == 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < n));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The lock is taken with Monitor.Enter(this) and released in finally, so an exception from
        /// Init or Advise cannot leave the provider locked.
        /// </summary>
        public void add_EnterUIMode(IDocumentsEvents_EnterUIModeEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDocumentsEvents_SinkHelper sinkHelper = new IDocumentsEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_EnterUIModeDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unadvise is called while the lock is held, so a remove that blocks in the COM call also
        /// blocks every other add and remove on this provider.
        /// </summary>
        public void remove_EnterUIMode(IDocumentsEvents_EnterUIModeEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int n = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < n)) {
                        do {
                            IDocumentsEvents_SinkHelper sinkHelper = ((IDocumentsEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_EnterUIModeDelegate != null) 
                                        && (sinkHelper.m_EnterUIModeDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((n == 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < n));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Each call adds one list entry even for a handler that is already present; the list never
        /// merges duplicates.
        /// </summary>
        public void add_LeaveUIMode(IDocumentsEvents_LeaveUIModeEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDocumentsEvents_SinkHelper sinkHelper = new IDocumentsEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_LeaveUIModeDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removal shifts later entries down by one, but the loop stops at once, so no entry is
        /// skipped or visited twice.
        /// </summary>
        public void remove_LeaveUIMode(IDocumentsEvents_LeaveUIModeEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int n = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < n)) {
                        do {
                            IDocumentsEvents_SinkHelper sinkHelper = ((IDocumentsEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_LeaveUIModeDelegate != null) 
                                        && (sinkHelper.m_LeaveUIModeDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((n == 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < n));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// After a final remove has released the connection point, this path sees null and runs
        /// Init again, creating a new list and looking up the connection point anew.
        /// </summary>
        public void add_DocumentActivated(IDocumentsEvents_DocumentActivatedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDocumentsEvents_SinkHelper sinkHelper = new IDocumentsEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DocumentActivatedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only the DocumentActivated slot of each sink is compared; a sink's other slots play no
        /// part in the match.
        /// </summary>
        public void remove_DocumentActivated(IDocumentsEvents_DocumentActivatedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int n = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < n)) {
                        do {
                            IDocumentsEvents_SinkHelper sinkHelper = ((IDocumentsEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_DocumentActivatedDelegate != null) 
                                        && (sinkHelper.m_DocumentActivatedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((n == 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < n));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The handler is stored as given. A null handler still gets its own sink and Advise
        /// connection, and no remove call can match it because the loop requires a non-null slot.
        /// </summary>
        public void add_DocumentTitleChanged(IDocumentsEvents_DocumentTitleChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDocumentsEvents_SinkHelper sinkHelper = new IDocumentsEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DocumentTitleChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Equals is called on the stored delegate, not on handler, so passing null does not throw
        /// and simply matches nothing.
        /// </summary>
        public void remove_DocumentTitleChanged(IDocumentsEvents_DocumentTitleChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int n = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < n)) {
                        do {
                            IDocumentsEvents_SinkHelper sinkHelper = ((IDocumentsEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_DocumentTitleChangedDelegate != null) 
                                        && (sinkHelper.m_DocumentTitleChangedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((n == 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < n));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// This is the last of the collection subscriptions. All of them share the same list, the
        /// same cookie handling and the same release rule.
        /// </summary>
        public void add_DocumentChanged(IDocumentsEvents_DocumentChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDocumentsEvents_SinkHelper sinkHelper = new IDocumentsEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DocumentChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Once this remove empties the list, m_ConnectionPoint and m_aEventSinkHelpers are both
        /// null, the same state as a newly constructed provider.
        /// </summary>
        public void remove_DocumentChanged(IDocumentsEvents_DocumentChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int n = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < n)) {
                        do {
                            IDocumentsEvents_SinkHelper sinkHelper = ((IDocumentsEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_DocumentChangedDelegate != null) 
                                        && (sinkHelper.m_DocumentChangedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((n == 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < n));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The cast to IConnectionPointContainer happens at construction, so a container that lacks
        /// the interface fails here rather than at the first add. No connection point is looked up
        /// yet.
        /// </summary>
        public IDocumentsEvents_EventProvider(object container) {
            this.m_wkConnectionPointContainer = new System.WeakReference(((IConnectionPointContainer)(container)), false);
        }
        
        /// <summary>
        /// Calls Finalize directly, then asks the GC not to run the finalizer again for this
        /// object.
        /// </summary>
        public void Dispose() {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
