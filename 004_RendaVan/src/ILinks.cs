/*
 * Declares a COM-imported collection that .NET code can walk with foreach. Warning 108 (a member
 * hides an inherited member) is turned off because GetEnumerator below redeclares the one from
 * IEnumerable.
 */
#pragma warning disable 108

using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Collections.Generic;

namespace RendaVan
{
    [Guid("7C3A3529-7EC0-4CAA-BBC0-B092F97757B5")]
    [ComImport, ComVisible(true)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ILinks : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM enumerator slot. The custom marshaler wraps the returned
        /// COM IEnumVARIANT as a .NET IEnumerator, and the restricted and hidden flags keep it out
        /// of object browsers.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
}
