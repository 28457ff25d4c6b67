/*
 * Declares the managed view of a single classified document: string attributes by key, its
 * original path, and the class assigned to it through SetClass.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RendaVan
{
    [ComImport]
    [Guid("AC65733B-85B1-47FF-AB8D-6ACE2192713B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IDocumentClassifierDocument
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(51)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAttribute([In] [MarshalAs(UnmanagedType.BStr)] string Key);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        void SetAttribute([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.BStr)] string Value);

        /// <summary>
        /// No PreserveSig is set, so a failing HRESULT surfaces as an exception. The int result is
        /// the method's retval, and the path arrives through the out BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(52)]
        int GetOriginalPath([MarshalAs(UnmanagedType.BStr)] out string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(53)]
        void SetClass([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierClass Class);
    }
}
