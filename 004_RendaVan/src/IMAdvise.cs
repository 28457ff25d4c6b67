/*
 * Declares a callback interface that is IUnknown-only, with one method that receives a named event
 * from a sender and hands back a result.
 */
#pragma warning disable 108

using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    [Guid("9C2E9DEE-9AC8-45F1-935A-590B5257280A")]
    [ComImport, ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible)]
    public interface IMAdvise
    {
        /// <summary>
        /// Calls bind by vtable slot, not by dispatch id, so the method's signature must not
        /// change. Params and Result travel as VARIANTs whose contents depend on EventName, and an
        /// implementer has to assign Result.
        /// </summary>
        void Event([In, MarshalAs(UnmanagedType.BStr)] string SenderName, [In, MarshalAs(UnmanagedType.BStr)] string SourceName, [In, MarshalAs(UnmanagedType.BStr)] string EventName, [In, MarshalAs(UnmanagedType.Struct)] object Params, [MarshalAs(UnmanagedType.Struct)] out object Result);
    }
}
