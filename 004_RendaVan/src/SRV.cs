/*
 * Connects .NET delegates to a COM workflow engine's outgoing event interfaces through the
 * standard connection-point protocol. Each of the three provider classes holds a weak reference to
 * the engine's connection-point container. The first handler added makes the provider look up the
 * connection point. Every add creates its own sink helper, advises it to obtain a cookie, and
 * keeps it in a list. When the engine calls a sink method, the helper forwards the arguments to
 * the one delegate it was given and ignores events it holds no delegate for. Removing a handler
 * unadvises its helper by cookie, removing the last one releases the connection point, and all
 * adds and removes on a provider are serialized by locking the provider itself.
 */
namespace RendaVan
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security.Permissions;
    using System.Threading;

    /// <summary>
    /// COM callback object for the handler event interface. ClassInterfaceType.None stops a class
    /// interface from being generated, so the engine reaches the object only through the event
    /// interface it implements. FHidden marks the type as hidden in the type library. The provider
    /// creates one instance per added handler and sets exactly one delegate field on it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DWFHandlerEvents_SinkHelper : DWFHandlerEvents
    {
        /// <summary>
        /// One slot per event. The provider fills just one of these per helper, and the others stay
        /// null, so their sink methods do nothing on that helper.
        /// </summary>
        public DWFHandlerEvents_WorkflowBeginEventHandler m_WorkflowBeginDelegate;
        public DWFHandlerEvents_WorkflowEndEventHandler m_WorkflowEndDelegate;
        public DWFHandlerEvents_WorkflowInfoEventHandler m_WorkflowInfoDelegate;
        public DWFHandlerEvents_EnterInteractiveModeEventHandler m_EnterInteractiveModeDelegate;
        public DWFHandlerEvents_LeaveInteractiveModeEventHandler m_LeaveInteractiveModeDelegate;
        public DWFHandlerEvents_NewWorkflowObjectEventHandler m_NewWorkflowObjectDelegate;
        public DWFHandlerEvents_WorkflowStateChangedEventHandler m_WorkflowStateChangedDelegate;
        /// <summary>
        /// Cookie returned by Advise for this helper. The provider passes it back to Unadvise when
        /// the handler is removed, so it must not change after it is set.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in this assembly creates helpers. Everything starts empty, and
        /// the provider sets the cookie and one delegate right after Advise.
        /// </summary>
        internal DWFHandlerEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_WorkflowBeginDelegate = null;
            this.m_WorkflowEndDelegate = null;
            this.m_WorkflowInfoDelegate = null;
            this.m_EnterInteractiveModeDelegate = null;
            this.m_LeaveInteractiveModeDelegate = null;
            this.m_NewWorkflowObjectDelegate = null;
            this.m_WorkflowStateChangedDelegate = null;
        }

        /// <summary>
        /// Every helper advised on this interface receives every event, but it carries at most one
        /// handler. The null check therefore skips events this helper was not made for. It also
        /// drops a call that arrives between Advise and the delegate being stored.
        /// </summary>
        public void EnterInteractiveMode(WFHandler Ref_Workflow, int WindowsHandle)
        {
            if (this.m_EnterInteractiveModeDelegate != null)
            {
                this.m_EnterInteractiveModeDelegate.Invoke(Ref_Workflow, WindowsHandle);
            }
        }

        /// <summary>
        /// Forwards the leave notice with the same workflow and window handle the engine supplied.
        /// The handle is passed on as a plain int, untouched.
        /// </summary>
        public void LeaveInteractiveMode(WFHandler Ref_Workflow, int WindowsHandle)
        {
            if (this.m_LeaveInteractiveModeDelegate != null)
            {
                this.m_LeaveInteractiveModeDelegate.Invoke(Ref_Workflow, WindowsHandle);
            }
        }

        /// <summary>
        /// Passes the workflow, the new workflow object and the window handle on in the order the
        /// engine gave them.
        /// </summary>
        public void NewWorkflowObject(WFHandler Ref_Workflow, WFObject WorkflowObject, int WindowsHandle)
        {
            if (this.m_NewWorkflowObjectDelegate != null)
            {
                this.m_NewWorkflowObjectDelegate.Invoke(Ref_Workflow, WorkflowObject, WindowsHandle);
            }
        }

        /// <summary>
        /// Begin and end carry only the workflow reference, which is forwarded as is.
        /// </summary>
        public void WorkflowBegin(WFHandler Ref_Workflow)
        {
            if (this.m_WorkflowBeginDelegate != null)
            {
                this.m_WorkflowBeginDelegate.Invoke(Ref_Workflow);
            }
        }

        public void WorkflowEnd(WFHandler Ref_Workflow)
        {
            if (this.m_WorkflowEndDelegate != null)
            {
                this.m_WorkflowEndDelegate.Invoke(Ref_Workflow);
            }
        }

        /// <summary>
        /// Severity and tag pass straight through. No filtering by severity happens here, so the
        /// handler sees every information message the engine sends.
        /// </summary>
        public void WorkflowInfo(WFHandler Ref_Workflow, WFSEVERITY WFSeverity, WFInfoTag Tag)
        {
            if (this.m_WorkflowInfoDelegate != null)
            {
                this.m_WorkflowInfoDelegate.Invoke(Ref_Workflow, WFSeverity, Tag);
            }
        }

        /// <summary>
        /// Forwards the new execution state exactly as the engine reported it.
        /// </summary>
        public void WorkflowStateChanged(WFHandler Ref_Workflow, WFEXEC_STATE eState)
        {
            if (this.m_WorkflowStateChangedDelegate != null)
            {
                this.m_WorkflowStateChangedDelegate.Invoke(Ref_Workflow, eState);
            }
        }
    }

    internal sealed partial class DWFHandlerEvents_EventProvider : DWFHandlerEvents_Event, IDisposable
    {
        /// <summary>
        /// Every live sink helper of this provider, whatever event it serves. Its count decides
        /// when the connection point is released. The list is null before the first add and again
        /// after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Set only by Init. It is null exactly when the helper list is null, and the add and
        /// remove methods rely on the two changing together.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Weak, so the provider does not keep the engine object alive. It is dereferenced only in
        /// Init.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// Subscribes a handler for entering interactive mode, connecting lazily on first use. Each
        /// call registers a separate helper. Adding the same delegate twice gives two
        /// subscriptions, and the delegate is then called twice per event.
        /// </summary>
        public void add_EnterInteractiveMode(DWFHandlerEvents_EnterInteractiveModeEventHandler value)
        {
            // Locks on the provider instance so concurrent adds and removes cannot race on the
            // list, the connection point or the lazy Init.
            Monitor.Enter(this);
            try
            {
                // Null on the first add and after the last handler was removed. Init then
                // reconnects and creates a fresh list.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DWFHandlerEvents_SinkHelper helper = new DWFHandlerEvents_SinkHelper();
                int pdwCookie = 0;
                // Hands the helper to the engine and gets its cookie back. If Advise throws, the
                // helper is never listed, and the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                // Set after Advise. An event raised in between finds a null delegate and is not
                // delivered.
                helper.m_EnterInteractiveModeDelegate = value;
                // Listing the helper keeps it reachable from managed code and lets the remove
                // methods find its cookie.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                // Exit runs in finally so a failing Init or Advise never leaves the provider
                // locked.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern for leaving interactive mode. The helper shares the single list and
        /// connection point, so it keeps the connection open like any other handler.
        /// </summary>
        public void add_LeaveInteractiveMode(DWFHandlerEvents_LeaveInteractiveModeEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DWFHandlerEvents_SinkHelper helper = new DWFHandlerEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_LeaveInteractiveModeDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern for new workflow objects. One helper and one cookie are added per call.
        /// </summary>
        public void add_NewWorkflowObject(DWFHandlerEvents_NewWorkflowObjectEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DWFHandlerEvents_SinkHelper helper = new DWFHandlerEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_NewWorkflowObjectDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern for workflow begin. The first add of any kind on this provider is the one
        /// that triggers Init.
        /// </summary>
        public void add_WorkflowBegin(DWFHandlerEvents_WorkflowBeginEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DWFHandlerEvents_SinkHelper helper = new DWFHandlerEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_WorkflowBeginDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern for workflow end, with its own helper and cookie.
        /// </summary>
        public void add_WorkflowEnd(DWFHandlerEvents_WorkflowEndEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DWFHandlerEvents_SinkHelper helper = new DWFHandlerEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_WorkflowEndDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern for information messages.
        /// </summary>
        public void add_WorkflowInfo(DWFHandlerEvents_WorkflowInfoEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DWFHandlerEvents_SinkHelper helper = new DWFHandlerEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_WorkflowInfoDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern for state changes. The last of the seven add methods, all sharing one lock,
        /// list and connection point.
        /// </summary>
        public void add_WorkflowStateChanged(DWFHandlerEvents_WorkflowStateChangedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DWFHandlerEvents_SinkHelper helper = new DWFHandlerEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_WorkflowStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Runs the Finalize method now, then tells the garbage collector not to call it again, so
        /// its cleanup runs only once.
        /// </summary>
        public void Dispose()
        {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Looks up the engine's connection point for the event interface and starts an empty
        /// helper list. The container must still be alive. If the weak reference's target has been
        /// collected, Target is null and the lookup throws before any field is changed.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // Raw bytes of the interface ID used to find the connection point.
            byte[] b = new byte[] { 0x79, 0x4d, 0x65, 0x8a, 0x83, 0x74, 0x63, 0x4e, 0xb1, 0x9b, 13, 0xa5, 0xda, 60, 0x8d, 0xc3 };
            Guid riid = new Guid(b);
            ((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
            // Stored together with the new list below, so the invariant that both fields are
            // either null or both set holds once Init returns.
            this.m_ConnectionPoint = (IConnectionPoint) ppCP;
            // A new list on every Init, so helpers from an earlier connection never carry over
            // into a new one.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Finds the first helper whose enter-interactive-mode delegate equals the given one,
        /// unadvises it and drops it. If nothing matches, or nothing was ever added, the call does
        /// nothing. Delegate equality compares target and method, so a separately created delegate
        /// for the same method and object still matches.
        /// </summary>
        public void remove_EnterInteractiveMode(DWFHandlerEvents_EnterInteractiveModeEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                // A null list means the provider is not connected, so there is nothing to remove.
                if (this.m_aEventSinkHelpers != null)
                {
                    // Read before removal, and the last-handler check below relies on this old
                    // value. With one helper, count is 1, removal empties the list and the
                    // connection point is released. With three helpers, count is 3 and the
                    // connection stays.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DWFHandlerEvents_SinkHelper helper = (DWFHandlerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Null check first, because helpers made for other events leave this slot
                        // empty.
                        if ((helper.m_EnterInteractiveModeDelegate != null) && helper.m_EnterInteractiveModeDelegate.Equals(value))
                        {
                            // The loop breaks right after this removal, so the shifted indices of
                            // the shrinking list are never visited.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise uses the cookie the engine handed out for this particular
                            // helper, which ends only this one subscription.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The last helper of any event kind is gone. The connection point is
                            // released and both fields are set to null, so the next add runs Init
                            // again.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Only one matching helper goes per call. A delegate added twice needs
                            // two removes.
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and unadvise for leave-interactive-mode handlers. It matches only helpers
        /// whose leave slot holds an equal delegate.
        /// </summary>
        public void remove_LeaveInteractiveMode(DWFHandlerEvents_LeaveInteractiveModeEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DWFHandlerEvents_SinkHelper helper = (DWFHandlerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_LeaveInteractiveModeDelegate != null) && helper.m_LeaveInteractiveModeDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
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
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search for new-workflow-object handlers. Removing one keeps the connection while
        /// helpers for other events remain.
        /// </summary>
        public void remove_NewWorkflowObject(DWFHandlerEvents_NewWorkflowObjectEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DWFHandlerEvents_SinkHelper helper = (DWFHandlerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_NewWorkflowObjectDelegate != null) && helper.m_NewWorkflowObjectDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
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
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search for workflow-begin handlers.
        /// </summary>
        public void remove_WorkflowBegin(DWFHandlerEvents_WorkflowBeginEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DWFHandlerEvents_SinkHelper helper = (DWFHandlerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_WorkflowBeginDelegate != null) && helper.m_WorkflowBeginDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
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
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search for workflow-end handlers.
        /// </summary>
        public void remove_WorkflowEnd(DWFHandlerEvents_WorkflowEndEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DWFHandlerEvents_SinkHelper helper = (DWFHandlerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_WorkflowEndDelegate != null) && helper.m_WorkflowEndDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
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
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search for information-message handlers.
        /// </summary>
        public void remove_WorkflowInfo(DWFHandlerEvents_WorkflowInfoEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DWFHandlerEvents_SinkHelper helper = (DWFHandlerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_WorkflowInfoDelegate != null) && helper.m_WorkflowInfoDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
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
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search for state-change handlers. As in every remove, the old count of 1 or less
        /// triggers the release.
        /// </summary>
        public void remove_WorkflowStateChanged(DWFHandlerEvents_WorkflowStateChangedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DWFHandlerEvents_SinkHelper helper = (DWFHandlerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_WorkflowStateChangedDelegate != null) && helper.m_WorkflowStateChangedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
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
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast checks at construction that the container supports connection points. A wrong
        /// object throws here rather than on the first add. Only a weak reference to the container
        /// is kept.
        /// </summary>
        public DWFHandlerEvents_EventProvider(object container)
        {
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) container);
        }
    }

    /// <summary>
    /// Sink with the same shape for the second handler event interface. It offers the same seven
    /// events, each forwarded to its single stored delegate, and uses its own delegate types.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IWFHandlerEvents_SinkHelper : IWFHandlerEvents
    {
        /// <summary>
        /// At most one of these is meant to be set per helper. The sink methods below treat a null
        /// slot as no handler.
        /// </summary>
        public IWFHandlerEvents_WorkflowBeginEventHandler m_WorkflowBeginDelegate;
        public IWFHandlerEvents_WorkflowEndEventHandler m_WorkflowEndDelegate;
        public IWFHandlerEvents_WorkflowInfoEventHandler m_WorkflowInfoDelegate;
        public IWFHandlerEvents_EnterInteractiveModeEventHandler m_EnterInteractiveModeDelegate;
        public IWFHandlerEvents_LeaveInteractiveModeEventHandler m_LeaveInteractiveModeDelegate;
        public IWFHandlerEvents_NewWorkflowObjectEventHandler m_NewWorkflowObjectDelegate;
        public IWFHandlerEvents_WorkflowStateChangedEventHandler m_WorkflowStateChangedDelegate;
        /// <summary>
        /// Cookie that must be passed back to Unadvise to end this helper's subscription.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Starts with no cookie and no handlers.
        /// </summary>
        internal IWFHandlerEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_WorkflowBeginDelegate = null;
            this.m_WorkflowEndDelegate = null;
            this.m_WorkflowInfoDelegate = null;
            this.m_EnterInteractiveModeDelegate = null;
            this.m_LeaveInteractiveModeDelegate = null;
            this.m_NewWorkflowObjectDelegate = null;
            this.m_WorkflowStateChangedDelegate = null;
        }

        /// <summary>
        /// Forwards only when a handler is stored, for the same reason as in the first sink. Events
        /// for other slots reach every helper.
        /// </summary>
        public void EnterInteractiveMode(WFHandler Ref_Workflow, int WindowsHandle)
        {
            if (this.m_EnterInteractiveModeDelegate != null)
            {
                this.m_EnterInteractiveModeDelegate.Invoke(Ref_Workflow, WindowsHandle);
            }
        }

        /// <summary>
        /// Forwards the leave notice with the window handle unchanged.
        /// </summary>
        public void LeaveInteractiveMode(WFHandler Ref_Workflow, int WindowsHandle)
        {
            if (this.m_LeaveInteractiveModeDelegate != null)
            {
                this.m_LeaveInteractiveModeDelegate.Invoke(Ref_Workflow, WindowsHandle);
            }
        }

        /// <summary>
        /// Forwards the new workflow object together with the workflow and handle.
        /// </summary>
        public void NewWorkflowObject(WFHandler Ref_Workflow, WFObject WorkflowObject, int WindowsHandle)
        {
            if (this.m_NewWorkflowObjectDelegate != null)
            {
                this.m_NewWorkflowObjectDelegate.Invoke(Ref_Workflow, WorkflowObject, WindowsHandle);
            }
        }

        /// <summary>
        /// Begin forwards only the workflow reference.
        /// </summary>
        public void WorkflowBegin(WFHandler Ref_Workflow)
        {
            if (this.m_WorkflowBeginDelegate != null)
            {
                this.m_WorkflowBeginDelegate.Invoke(Ref_Workflow);
            }
        }

        /// <summary>
        /// End forwards only the workflow reference.
        /// </summary>
        public void WorkflowEnd(WFHandler Ref_Workflow)
        {
            if (this.m_WorkflowEndDelegate != null)
            {
                this.m_WorkflowEndDelegate.Invoke(Ref_Workflow);
            }
        }

        /// <summary>
        /// Severity and tag pass through unfiltered.
        /// </summary>
        public void WorkflowInfo(WFHandler Ref_Workflow, WFSEVERITY WFSeverity, WFInfoTag Tag)
        {
            if (this.m_WorkflowInfoDelegate != null)
            {
                this.m_WorkflowInfoDelegate.Invoke(Ref_Workflow, WFSeverity, Tag);
            }
        }

        /// <summary>
        /// The new execution state is forwarded as given.
        /// </summary>
        public void WorkflowStateChanged(WFHandler Ref_Workflow, WFEXEC_STATE eState)
        {
            if (this.m_WorkflowStateChangedDelegate != null)
            {
                this.m_WorkflowStateChangedDelegate.Invoke(Ref_Workflow, eState);
            }
        }
    }

    /// <summary>
    /// Sink for overall progress. The interface has a single event, so each helper holds just one
    /// delegate and its cookie.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IWFProgressEvents_SinkHelper : IWFProgressEvents
    {
        /// <summary>
        /// Null until the provider stores the handler right after Advise.
        /// </summary>
        public IWFProgressEvents_ProgressEventHandler m_ProgressDelegate;
        public int m_dwCookie;

        internal IWFProgressEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ProgressDelegate = null;
        }

        /// <summary>
        /// The progress value is passed on as received. No range is checked or clamped here.
        /// </summary>
        public void Progress(WFHandler Workflow, int Progress)
        {
            if (this.m_ProgressDelegate != null)
            {
                this.m_ProgressDelegate.Invoke(Workflow, Progress);
            }
        }
    }

    internal sealed partial class IWFProgressEvents_EventProvider : IWFProgressEvents_Event, IDisposable
    {
        /// <summary>
        /// Helpers for progress subscriptions only. They follow the same null-together lifecycle as
        /// the handler-event provider.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        private WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// Each call advises a new helper and lists it. A first call, or one after everything was
        /// removed, runs Init to connect.
        /// </summary>
        public void add_Progress(IWFProgressEvents_ProgressEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IWFProgressEvents_SinkHelper helper = new IWFProgressEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ProgressDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Runs Finalize now and suppresses the later call by the garbage collector.
        /// </summary>
        public void Dispose()
        {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Same lookup as the handler-event provider, but with the interface ID of the progress
        /// event interface. It also requires the container to still be alive.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // Raw bytes of the progress interface ID.
            byte[] b = new byte[] { 0x83, 0x58, 0x3a, 0x36, 0x26, 250, 12, 0x48, 0x8e, 3, 13, 6, 0x5c, 200, 0x7e, 0x6a };
            Guid riid = new Guid(b);
            ((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = (IConnectionPoint) ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Removes the first helper holding an equal progress delegate. It is a no-op when nothing
        /// matches or the provider never connected.
        /// </summary>
        public void remove_Progress(IWFProgressEvents_ProgressEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // Old count, taken before removal. A value of 1 means this was the only
                    // progress handler.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IWFProgressEvents_SinkHelper helper = (IWFProgressEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_ProgressDelegate != null) && helper.m_ProgressDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // With only one event kind here, this runs when the last progress
                            // handler is removed.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // One helper per call. Duplicates stay subscribed until removed again.
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Keeps only a weak reference, after checking the container type.
        /// </summary>
        public IWFProgressEvents_EventProvider(object container)
        {
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) container);
        }
    }

    /// <summary>
    /// Sink for per-step notices. Each helper carries either a step-progress or a step-state
    /// delegate, never both, since each add sets only one.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IWFStepProgressEvents_SinkHelper : IWFStepProgressEvents
    {
        public IWFStepProgressEvents_StepProgressEventHandler m_StepProgressDelegate;
        public IWFStepProgressEvents_StepStateChangedEventHandler m_StepStateChangedDelegate;
        public int m_dwCookie;

        internal IWFStepProgressEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_StepProgressDelegate = null;
            this.m_StepStateChangedDelegate = null;
        }

        /// <summary>
        /// The step position and progress value are forwarded unchanged. This code does not check
        /// either one.
        /// </summary>
        public void StepProgress(WFHandler Ref_Workflow, int StepPosition, int Progress)
        {
            if (this.m_StepProgressDelegate != null)
            {
                this.m_StepProgressDelegate.Invoke(Ref_Workflow, StepPosition, Progress);
            }
        }

        /// <summary>
        /// Forwards the step's new execution state, with the step position.
        /// </summary>
        public void StepStateChanged(WFHandler Ref_Workflow, int StepPosition, WFEXEC_STATE ExecState)
        {
            if (this.m_StepStateChangedDelegate != null)
            {
                this.m_StepStateChangedDelegate.Invoke(Ref_Workflow, StepPosition, ExecState);
            }
        }
    }

    internal sealed partial class IWFStepProgressEvents_EventProvider : IWFStepProgressEvents_Event, IDisposable
    {
        /// <summary>
        /// Shared by both step events, so the connection stays open while any step-progress or
        /// step-state handler remains.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        private WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// Connects lazily and advises one helper carrying only a step-progress delegate.
        /// </summary>
        public void add_StepProgress(IWFStepProgressEvents_StepProgressEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IWFStepProgressEvents_SinkHelper helper = new IWFStepProgressEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_StepProgressDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same as the step-progress add, but it fills the step-state slot. It shares the list and
        /// connection with the step-progress handlers.
        /// </summary>
        public void add_StepStateChanged(IWFStepProgressEvents_StepStateChangedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IWFStepProgressEvents_SinkHelper helper = new IWFStepProgressEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_StepStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Runs Finalize once and then suppresses the garbage collector's call.
        /// </summary>
        public void Dispose()
        {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Looks up the connection point for the step event interface and starts a fresh helper
        /// list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // Raw bytes of the step interface ID.
            byte[] b = new byte[] { 0x25, 0x11, 10, 130, 30, 0x9f, 0x63, 0x45, 0x83, 0x1c, 15, 0xcb, 0x19, 0xab, 0xdd, 130 };
            Guid riid = new Guid(b);
            ((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = (IConnectionPoint) ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Removes the first helper whose step-progress delegate equals the given one. Helpers for
        /// step-state changes are skipped, because that slot is null on them.
        /// </summary>
        public void remove_StepProgress(IWFStepProgressEvents_StepProgressEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IWFStepProgressEvents_SinkHelper helper = (IWFStepProgressEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_StepProgressDelegate != null) && helper.m_StepProgressDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Counted over both step events. With one step-progress and one
                            // step-state helper, removing either leaves the connection open.
                            if (count <= 1)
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
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirror of the step-progress remove for step-state handlers.
        /// </summary>
        public void remove_StepStateChanged(IWFStepProgressEvents_StepStateChangedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IWFStepProgressEvents_SinkHelper helper = (IWFStepProgressEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_StepStateChangedDelegate != null) && helper.m_StepStateChangedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Reached when this was the last helper of either step event. The next
                            // add reconnects through Init.
                            if (count <= 1)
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
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Keeps a weak reference to the container, after checking that it supports connection
        /// points.
        /// </summary>
        public IWFStepProgressEvents_EventProvider(object container)
        {
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) container);
        }
    }
}
