/*
 * Wraps a COM collection of Document objects through four extern runtime calls: enumeration,
 * adding a new document, removing one given as a VARIANT, and lookup by an integer unique ID.
 * Events come through the two source interfaces named on the class.
 */
namespace RendaVan
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("0CD9FD4F-8C36-4DD8-8136-346AE372D0E0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("RendaVan.DDocumentsEvents\0RendaVan.IDocumentsEvents\0\0")]
    [ComImport]
    public class DocumentsClass : IDocuments, Documents, DDocumentsEvents_Event, IDocumentsEvents_Event, IEnumerable
    {

        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler turns the COM enumerator
        /// into an IEnumerator so that foreach works, and the restricted and hidden flags keep the
        /// method out of type browsers.
        /// </summary>
        [TypeLibFunc((TypeLibFuncFlags.FRestricted| TypeLibFuncFlags.FHidden))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Document Add();

        /// <summary>
        /// Item crosses as a VARIANT rather than as a typed Document.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Struct), In] object Item);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Document ItemByUniqueID([In] int UniqueID);
    }
}
