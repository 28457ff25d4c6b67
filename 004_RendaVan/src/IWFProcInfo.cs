/*
 * Declares the IWFProcInfo COM interface for querying run state: whether a page or step is busy,
 * which step type processes a page, whether a UI step is active, and new document pages. The page
 * queries come in pairs, one taking a page index and one taking a unique ID.
 */
namespace RendaVan
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// PageBusy is both the DefaultMember and DispId 0, the COM default value ID, so late-bound
    /// callers can invoke it without naming it.
    /// </summary>
    [ComImport, DefaultMember("PageBusy"), Guid("C200B3F2-A57E-4A8F-A098-EBC916B823F2"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IWFProcInfo
    {
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        bool PageBusy([In] int PageIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        bool WFStepBusy([In] int StepIndex);
        /// <summary>
        /// Returns an int and also fills StepType through an out VARIANT. PageProcTypeByID does the
        /// same for a unique ID.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        int PageProcType([In] int PageIndex, [MarshalAs(UnmanagedType.Struct)] out object StepType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        bool ActiveUIStep([In] int StepIndex);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        bool IsWFStepBusyEx([In, MarshalAs(UnmanagedType.BStr)] string clsid, [In, MarshalAs(UnmanagedType.BStr)] string IID, [In] WFSTEP_TYPE StepType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        int QueryNewDocPage([In] int Position);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        bool PageBusyByID([In] int UniqueID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        int PageProcTypeByID([In] int UniqueID, [MarshalAs(UnmanagedType.Struct)] out object StepType);
    }
}
