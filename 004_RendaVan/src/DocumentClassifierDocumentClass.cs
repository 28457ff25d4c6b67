/*
 * Wraps a COM document object that the classifier's Add methods return. It exposes the same DispId
 * 50/51 attribute pair, a query for the original path, and SetClass, which ties the document to a
 * DocumentClassifierClass.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RendaVan
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A4A4764D-1FB9-4439-B4D1-74E9DABE8AEA")]
    public class DocumentClassifierDocumentClass : IDocumentClassifierDocument, DocumentClassifierDocument
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(51)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAttribute([In][MarshalAs(UnmanagedType.BStr)] string Key);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        public virtual extern void SetAttribute([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.BStr)] string Value);

        /// <summary>
        /// The path comes back through the out BSTR parameter, while the int return carries a
        /// separate value from the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(52)]
        public virtual extern int GetOriginalPath([MarshalAs(UnmanagedType.BStr), Out] out string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(53)]
        public virtual extern void SetClass([In][MarshalAs(UnmanagedType.Interface)] DocumentClassifierClass Class);
    }
}
