/*
 * Declares the managed view of the IWFHandler COM object. Its members fall into building a
 * workflow (CreateWF, CreateNewWF, the Add methods, FinalizeWF, LoadWF, SaveWF), two separate
 * named parameter stores (temporary and workflow parameters), and execution control
 * (StartWorkflow, StopWorkflow, PauseWorkflow, UIStepIntervention). Every call is InternalCall and
 * dispatched by the runtime to the native object, so behaviour, including what happens on unknown
 * names or out-of-range indexes, is decided there. Results come back as WFDescInfo or WFProcInfo
 * interface pointers.
 */
namespace RendaVan
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The interface is dual and dispatchable, so DispIds must match the native type library.
    /// DefaultMember names Running as the member for late-bound access without a member name.
    /// </summary>
    [ComImport, Guid("59E81012-01F3-4D65-ABB6-9385374E8287"), DefaultMember("Running"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IWFHandler : IEnumerable
    {
        /// <summary>
        /// Temporary parameters are stored through a different set of methods than SetWFParam and
        /// GetWFParam. ClearTempParams empties only this set. Value travels as a VARIANT, and
        /// ForceUse is forwarded unchanged.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void SetTempParam([In, MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.Struct), In] object Value, [In] bool ForceUse);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetTempParam([MarshalAs(UnmanagedType.BStr), In] string Name);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearTempParams();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void SetWFParam([In, MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.Struct), In] object Value);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetWFParam([MarshalAs(UnmanagedType.BStr), In] string Name);
        /// <summary>
        /// WFType is a plain int rather than an enum, and both link types are given as interface ID
        /// strings.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void CreateWF([In] int WFType, [In, MarshalAs(UnmanagedType.BStr)] string InLinkTypeIID, [In, MarshalAs(UnmanagedType.BStr)] string OutLinkTypeIID);
        /// <summary>
        /// ApplyTempParams is forwarded as a bool, and the result arrives as a WFDescInfo interface
        /// pointer.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WFDescInfo FinalizeWF([In] bool ApplyTempParams);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WFDescInfo LoadWF([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void SaveWF([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// SyncMode and procMode are forwarded unchanged. The returned WFProcInfo arrives as an
        /// interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WFProcInfo StartWorkflow([In] bool SyncMode, [In] WFPROCMODE procMode);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void StopWorkflow();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void PauseWorkflow([In] bool SyncMode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        void UIStepIntervention([In] int StepIndex, [In] UISTEP_IVMODE Mode);
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        void AddPagesByState([In] int PageStateFlagSet, [In] int PageStateFlagNotSet);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        void AddPageByIndex([In] int PageIndex);
        /// <summary>
        /// ImgPageList is Optional, so C# callers may omit it. The runtime then passes a VARIANT
        /// that marks the parameter as not supplied.
        /// </summary>
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        void AddWFInput([In, MarshalAs(UnmanagedType.Struct)] object InputObj, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ImgPageList);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        void AddWFOutput([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, MarshalAs(UnmanagedType.BStr)] string ConverterName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        bool QueryStepSupport([In, MarshalAs(UnmanagedType.BStr)] string clsid, [In, MarshalAs(UnmanagedType.BStr)] string IID);
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAllWFObjects();
        /// <summary>
        /// FHidden only hides this member from type-library browsers; it stays callable like the
        /// others.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WFDescInfo CreateNewWF();
        /// <summary>
        /// This is the same new-enum enumerator as on IWFDescInfo, converted from IEnumVARIANT by
        /// the custom marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        IEnumerator GetEnumerator();
    }
}
