/*
 * Declares the callback interface the native side calls on an event sink to report workflow begin
 * and end, info messages, entering and leaving interactive mode, new workflow objects and state
 * changes. Each callback receives the WFHandler that raised it as its first argument. Alongside it
 * are seven delegates, one per callback, each with exactly that callback's parameter list, for
 * managed code that handles these events.
 */
namespace RendaVan
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceIsIUnknown makes this a vtable-only interface, so methods are matched by
    /// declaration order rather than by DispId. Reordering these declarations would make native
    /// calls land on the wrong method.
    /// </summary>
    [ComImport, Guid("1EF8D64A-B23B-476C-907A-85761C9B01B9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IWFHandlerEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WorkflowBegin([MarshalAs(UnmanagedType.Interface), In] WFHandler Handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WorkflowEnd([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler);
        /// <summary>
        /// Severity arrives as a WFSEVERITY value, and Info as a WFInfoTag interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WorkflowInfo([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler, [In] WFSEVERITY Severity, [In, MarshalAs(UnmanagedType.Interface)] WFInfoTag Info);
        /// <summary>
        /// EnterInteractiveMode and LeaveInteractiveMode share one signature, and each names the
        /// affected step by index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnterInteractiveMode([MarshalAs(UnmanagedType.Interface), In] WFHandler Handler, [In] int StepIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LeaveInteractiveMode([MarshalAs(UnmanagedType.Interface), In] WFHandler Handler, [In] int StepIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void NewWorkflowObject([MarshalAs(UnmanagedType.Interface), In] WFHandler Handler, [MarshalAs(UnmanagedType.Interface), In] WFObject Object, [In] int StepIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WorkflowStateChanged([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler, [In] WFEXEC_STATE State);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of the COM type library. Their signatures mirror
    /// the interface methods, so a method written for a delegate also matches the callback of the
    /// same name.
    /// </summary>
    [ComVisible(false)]
    public delegate void IWFHandlerEvents_EnterInteractiveModeEventHandler([MarshalAs(UnmanagedType.Interface), In] WFHandler Handler, [In] int StepIndex);

    [ComVisible(false)]
    public delegate void IWFHandlerEvents_LeaveInteractiveModeEventHandler([MarshalAs(UnmanagedType.Interface), In] WFHandler Handler, [In] int StepIndex);

    [ComVisible(false)]
    public delegate void IWFHandlerEvents_NewWorkflowObjectEventHandler([MarshalAs(UnmanagedType.Interface), In] WFHandler Handler, [MarshalAs(UnmanagedType.Interface), In] WFObject Object, [In] int StepIndex);

    [ComVisible(false)]
    public delegate void IWFHandlerEvents_WorkflowBeginEventHandler([MarshalAs(UnmanagedType.Interface), In] WFHandler Handler);

    [ComVisible(false)]
    public delegate void IWFHandlerEvents_WorkflowEndEventHandler([MarshalAs(UnmanagedType.Interface), In] WFHandler Handler);

    [ComVisible(false)]
    public delegate void IWFHandlerEvents_WorkflowInfoEventHandler([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler, [In] WFSEVERITY Severity, [In, MarshalAs(UnmanagedType.Interface)] WFInfoTag Info);

    [ComVisible(false)]
    public delegate void IWFHandlerEvents_WorkflowStateChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler, [In] WFEXEC_STATE State);
}
