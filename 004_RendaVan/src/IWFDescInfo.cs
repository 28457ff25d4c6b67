/*
 * Declares the managed view of the IWFDescInfo COM object so .NET code can ask whether a page is
 * in the workflow, read and write named metadata, query parameters and steps, add steps and
 * objects by class ID, save the object and enumerate its contents. Every member is InternalCall,
 * so the runtime's COM interop layer forwards each call to the native object and no logic runs in
 * managed code. Strings cross as BSTRs, and loosely typed values cross as VARIANTs that surface
 * here as object.
 */
namespace RendaVan
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FDual together with FDispatchable lets callers bind through the vtable or late-bind through
    /// IDispatch by DispId. DefaultMember makes FriendlyName the member a late-bound caller reaches
    /// when it gives no member name.
    /// </summary>
    [ComImport, Guid("A227426B-98F9-4032-A06A-362EAF1C8CC4"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), DefaultMember("FriendlyName")]
    public interface IWFDescInfo : IEnumerable
    {
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        bool PageInWF([In] int PageIndex);
        /// <summary>
        /// Value is marshaled as a VARIANT, so the caller can pass any boxed primitive, string or
        /// COM object that converts to one. GetMetaData hands a VARIANT back as object, which the
        /// caller must cast.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void SetMetaData([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Value);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetMetaData([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object QueryWFParam([MarshalAs(UnmanagedType.BStr), In] string Name);
        /// <summary>
        /// Returns the step type and also fills two out values: the interactive flag and the step's
        /// IID as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        WFSTEP_TYPE QueryStepInfo([In] int StepIndex, out bool UserInteractive, [Out, MarshalAs(UnmanagedType.BStr)] out string StepIID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void PrintBarcode();
        /// <summary>
        /// FileName is passed by reference in both directions, so the native side may replace the
        /// string the caller supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void SaveBarcode([In, MarshalAs(UnmanagedType.BStr), Out] ref string FileName);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void QueryInfoTagsSeverity(out WFSEVERITY WFISeverity);
        /// <summary>
        /// Takes a unique ID where PageInWF takes a page index, and both return a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        bool PageInWFByID([In] int UniqueID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WFStep AddWFStep([In, MarshalAs(UnmanagedType.BStr)] string StepCLSID);
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WFObject AddWFObject([In, MarshalAs(UnmanagedType.BStr)] string ObjectCLSID);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        void Save([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, MarshalAs(UnmanagedType.BStr)] string FriendlyName);
        /// <summary>
        /// DispId -4 is the standard COM new-enum ID. The custom marshaler wraps the native
        /// IEnumVARIANT as an IEnumerator, which lets foreach work through IEnumerable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        IEnumerator GetEnumerator();
    }
}
