/*
 * Declares a dispatch-only COM callback interface that reports overall percent, per-step percent
 * and per-step state changes, each call passing the WFHandler concerned. It also declares three
 * delegates whose signatures match those three methods, so the callbacks can be handled as .NET
 * events.
 */
namespace RendaVan
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;


    /// <summary>
    /// InterfaceIsIDispatch means calls arrive through IDispatch::Invoke, so DispIds 1 to 3 must
    /// match the numbers the COM side uses for these names.
    /// </summary>
    [ComImport, Guid("83DAF5BF-6F43-4376-9F88-46891330AFB7"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface DWFProgressEvents
    {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Progress([MarshalAs(UnmanagedType.Interface), In] WFHandler Handler, [In] int Percent);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void StepProgress([MarshalAs(UnmanagedType.Interface), In] WFHandler Handler, [In] int StepIndex, [In] int Percent);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void StepStateChanged([MarshalAs(UnmanagedType.Interface), In] WFHandler Handler, [In] int StepIndex, [In] WFEXEC_STATE State);
    }

    /// <summary>
    /// Each delegate copies one interface method's parameter list exactly, and ComVisible(false)
    /// keeps the delegates out of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void DWFProgressEvents_ProgressEventHandler([MarshalAs(UnmanagedType.Interface), In] WFHandler Handler, [In] int Percent);

    [ComVisible(false)]
    public delegate void DWFProgressEvents_StepProgressEventHandler([MarshalAs(UnmanagedType.Interface), In] WFHandler Handler, [In] int StepIndex, [In] int Percent);

    [ComVisible(false)]
    public delegate void DWFProgressEvents_StepStateChangedEventHandler([MarshalAs(UnmanagedType.Interface), In] WFHandler Handler, [In] int StepIndex, [In] WFEXEC_STATE State);
}
