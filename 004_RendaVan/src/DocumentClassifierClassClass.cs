/*
 * Wraps a COM classifier object, created through the CLSID in its Guid, whose methods all forward
 * to native code and bind by DispId. Three Add methods and ItemByUniqueID each return a
 * DocumentClassifierDocument, and GetEnumerator lets foreach walk the object. Attributes and
 * per-language n-gram arrays are read and written in matching Get/Set pairs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RendaVan
{
    [ComImport]
    [Guid("917872A6-B90D-4E70-8B15-F8A4BEE8DD25")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("RendaVan.DDocumentClassifierClassEvents\0RendaVan.IDocumentClassifierClassEvents\0\0")]
    public class DocumentClassifierClassClass : IDocumentClassifierClass, DocumentClassifierClass, DDocumentClassifierClassEvents_Event, IDocumentClassifierClassEvents_Event, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard enumerator slot. The custom marshaler turns the returned COM
        /// enumerator into a .NET IEnumerator, and the restricted and hidden flags keep it out of
        /// type browsers.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Returns a SAFEARRAY of DCNGRAM records for one language, in the same shape that
        /// SetNGrams accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(57)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(DCNGRAM))]
        public virtual extern Array GetNGrams([In] LANGUAGES Language);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(58)]
        public virtual extern void SetNGrams([In] LANGUAGES Language, [In][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(DCNGRAM))] Array NGrams);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(51)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAttribute([In][MarshalAs(UnmanagedType.BStr)] string Key);

        /// <summary>
        /// SetAttribute is DispId 50 and GetAttribute is 51, the same numbers the document class
        /// uses for its own pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        public virtual extern void SetAttribute([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.BStr)] string Value);

        /// <summary>
        /// The argument travels as a VARIANT, so one method can accept values of different types.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(55)]
        public virtual extern void Remove([In][MarshalAs(UnmanagedType.Struct)] object IndexOrDocument);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(56)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DocumentClassifierDocument ItemByUniqueID([In][ComAliasName("RendaVan.LONG_PTR")] int ID);

        /// <summary>
        /// AddFile takes a path and a page number, AddImage takes an ImageFile and a page, and
        /// AddPage takes a Page; each returns a DocumentClassifierDocument interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(52)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DocumentClassifierDocument AddFile([In][MarshalAs(UnmanagedType.BStr)] string File, [In] int Page);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(53)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DocumentClassifierDocument AddImage([In][MarshalAs(UnmanagedType.Interface)] ImageFile File, [In] int Page);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(54)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DocumentClassifierDocument AddPage([In][MarshalAs(UnmanagedType.Interface)] Page Page);
    }
}
