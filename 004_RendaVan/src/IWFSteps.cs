/*
 * Declares a dual COM interface whose Guid is its interface id. Its only member lets .NET code
 * walk the COM object's items with foreach.
 */
namespace RendaVan
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, Guid("49D0265D-4A99-4C1C-831E-713887F174B1"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IWFSteps : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enum id. The custom marshaler wraps the IEnumVARIANT
        /// returned by the object as an IEnumerator, and the restricted and hidden flags keep the
        /// member out of normal type-library browsing.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        new IEnumerator GetEnumerator();
    }
}
