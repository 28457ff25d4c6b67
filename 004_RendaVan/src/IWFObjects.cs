/*
 * Declares the IWFObjects COM collection, which can be walked through its enumerator or searched
 * for a single WFObject by unique ID.
 */
namespace RendaVan
{
    using System;
    using System.Collections;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("AAC6BCFC-6FD3-4CE4-85ED-55FFFF08563E"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IWFObjects : IEnumerable
    {
        /// <summary>
        /// This uses the same new-enum enumerator marshaling as the other collections.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// Looks up an object by unique ID rather than by position and returns it as an interface
        /// pointer.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WFObject ItemByUniqueID([In] int ID);
    }
}
