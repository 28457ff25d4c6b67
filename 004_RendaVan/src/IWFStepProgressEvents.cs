/*
 * Declares the per-step progress callbacks, step percentage and step state change, each tagged
 * with the reporting WFHandler and the step index, plus a delegate matching StepProgress.
 */
namespace RendaVan
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// As an IUnknown-only interface, declaration order fixes the vtable slots, so StepProgress
    /// must stay before StepStateChanged.
    /// </summary>
    [Guid("820A1125-9F1E-4563-831C-0FCB19ABDD82"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation), ComImport]
    public interface IWFStepProgressEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StepProgress([MarshalAs(UnmanagedType.Interface), In] WFHandler Handler, [In] int StepIndex, [In] int Percent);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StepStateChanged([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler, [In] int StepIndex, [In] WFEXEC_STATE State);
    }

    /// <summary>
    /// In this file only StepProgress has a matching delegate, and its parameter list is identical
    /// to that callback's.
    /// </summary>
    [ComVisible(false)]
    public delegate void IWFStepProgressEvents_StepProgressEventHandler([MarshalAs(UnmanagedType.Interface), In] WFHandler Handler, [In] int StepIndex, [In] int Percent);
}
