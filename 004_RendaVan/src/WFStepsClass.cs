/*
 * Wraps a COM class as a .NET type so a steps collection can be walked with foreach. Creating the
 * class with new asks COM for the object registered under its GUID. Enumeration is forwarded to
 * that object rather than run in managed code.
 */
using System.Collections;

namespace RendaVan
{
    /// <summary>
    /// With ClassInterfaceType.None, no class interface is generated; callers reach members only
    /// through the listed interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("769B38B8-69F0-4814-9F9C-2924D7A885A5")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class WFStepsClass : IWFSteps, WFSteps, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM id for a new enumerator. The custom marshaler turns the
        /// returned IEnumVARIANT into an IEnumerator, and the hidden and restricted flags keep the
        /// method out of type library browsing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Runtime.InteropServices.TypeLibFuncFlags)((System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted))))]
        public virtual extern IEnumerator GetEnumerator();
    }
}
