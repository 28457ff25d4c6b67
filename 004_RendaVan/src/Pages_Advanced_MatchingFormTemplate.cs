/*
 * Declares COM-imported classes whose extern methods are runtime calls into the COM object that
 * the attribute GUID identifies. One class applies a matching form template to a page. The
 * collection class enumerates templates and looks one up by ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RendaVan {
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("55043881-B07F-4276-8E5B-C30B5EBCC156")]
    public class MatchingFormTemplateClass : IMatchingFormTemplate, MatchingFormTemplate
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(51)]
        public virtual extern void Apply([In, MarshalAs(UnmanagedType.Interface)] Page Page);
    }

    /// <summary>
    /// GetEnumerator uses DISPID_NEWENUM (-4), and the custom marshaler wraps the COM IEnumVARIANT
    /// as an IEnumerator, which lets foreach iterate the collection.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("C2BB1793-87ED-45F2-ACC2-2C80D9D05D9A")]
    public class MatchingFormTemplatesClass : IMatchingFormTemplates, MatchingFormTemplates, IEnumerable
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The ID is passed to COM unchanged as the lookup key for a single template.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(54)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MatchingFormTemplate ItemByUniqueID([In, ComAliasName("RendaVan.LONG_PTR")] int ID);
    }
}
