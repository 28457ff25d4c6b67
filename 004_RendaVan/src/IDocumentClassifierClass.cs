/*
 * Declares the managed view of a COM class object that holds documents, plus the event interface
 * it raises. Callers can enumerate the documents, add one from a file path and page, an ImageFile
 * and page, or a Page, look one up by unique ID, or remove one. Each language has its own n-gram
 * table, and the object also stores string attributes. Each method is InternalCall under
 * ComImport, so the runtime forwards the call to the COM object and marshals arguments as the
 * attributes specify.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RendaVan
{
    /// <summary>
    /// FDual exposes the members both through the vtable and through IDispatch, and the DispIds fix
    /// each member's late-bound identity.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("83277013-2345-42E9-AEB8-92C920ECD8B7")]
    public interface IDocumentClassifierClass : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enum ID. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, and 'new' hides IEnumerable.GetEnumerator so foreach
        /// uses this COM enumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Returns a SAFEARRAY of VT_RECORD elements typed as DCNGRAM for one language, and
        /// SetNGrams takes the same array shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(57)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(DCNGRAM))]
        Array GetNGrams([In] LANGUAGES Language);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(58)]
        void SetNGrams([In] LANGUAGES Language, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(DCNGRAM))] Array NGrams);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(51)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAttribute([In] [MarshalAs(UnmanagedType.BStr)] string Key);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        void SetAttribute([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.BStr)] string Value);

        /// <summary>
        /// The argument is marshaled as a VARIANT, so the COM side decides which value kinds it
        /// accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(55)]
        void Remove([In] [MarshalAs(UnmanagedType.Struct)] object IndexOrDocument);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(56)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DocumentClassifierDocument ItemByUniqueID([In] [ComAliasName("RendaVan.LONG_PTR")] int ID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(52)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DocumentClassifierDocument AddFile([In] [MarshalAs(UnmanagedType.BStr)] string File, [In] int Page);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(53)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DocumentClassifierDocument AddImage([In] [MarshalAs(UnmanagedType.Interface)] ImageFile File, [In] int Page);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(54)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DocumentClassifierDocument AddPage([In] [MarshalAs(UnmanagedType.Interface)] Page Page);
    }

    /// <summary>
    /// Outgoing interface that sinks implement to receive DocumentAdded and DocumentRemoved. The
    /// two delegates below mirror these signatures for .NET handlers.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("1372AAAF-3D83-415B-B9D2-77373359816F")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IDocumentClassifierClassEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DocumentAdded([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierDocument Document, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void DocumentRemoved([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierDocument Document, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID);
    }

    [ComVisible(false)]
    public delegate void IDocumentClassifierClassEvents_DocumentAddedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierDocument Document, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

    [ComVisible(false)]
    public delegate void IDocumentClassifierClassEvents_DocumentRemovedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierDocument Document, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID);
}
