/*
 * Declares the callback shape for a change of step state: a WFHandler interface, an integer step
 * index and a WFEXEC_STATE value.
 */
namespace RendaVan
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComVisible(false)]
    public delegate void IWFStepProgressEvents_StepStateChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler, [In] int StepIndex, [In] WFEXEC_STATE State);
}
