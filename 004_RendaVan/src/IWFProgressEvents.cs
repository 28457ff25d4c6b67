/*
 * Declares a vtable-only callback interface through which the native side reports a percentage for
 * the given WFHandler, plus the matching delegate type for managed handlers.
 */
namespace RendaVan
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("363A5883-FA26-480C-8E03-0D065CC87E6A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IWFProgressEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Progress([MarshalAs(UnmanagedType.Interface), In] WFHandler Handler, [In] int Percent);
    }

    /// <summary>
    /// Percent is a plain int, and nothing here clamps it to a range.
    /// </summary>
    [ComVisible(false)]
    public delegate void IWFProgressEvents_ProgressEventHandler([MarshalAs(UnmanagedType.Interface), In] WFHandler Handler, [In] int Percent);
}
