/*
 * Wraps a COM collection class in a managed type: the runtime creates the COM object from the Guid
 * and forwards each extern method to it by its dispatch ID. Because of ClassInterfaceType.None, no
 * class interface is generated, and the members are reached through the interfaces it implements.
 * Items can be walked with foreach, added by string with an ITEMATTRIBUTE flag, and removed one at
 * a time or all at once.
 */
namespace RendaVan
{
    using System;
    using System.Collections;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [Guid("C41544D0-4594-437C-9056-74545BCA01E9"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class UDItemsClass : IUDItems, UDItems, IEnumerable
    {
        /// <summary>
        /// Dispatch ID -4 is the standard COM new-enum ID, and the custom marshaler turns the
        /// returned COM enumerator into an IEnumerator so foreach works from .NET.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UDItem Add([MarshalAs(UnmanagedType.BStr), In] string Item, [In] ITEMATTRIBUTE Flag);
        /// <summary>
        /// Item is marshaled as a VARIANT, so any object the COM side accepts can be passed, and
        /// Attribute may be left out.
        /// </summary>
        [DispId(5)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Struct), In] object Item, [Optional, In] ITEMATTRIBUTE Attribute);
        [DispId(6)]
        public virtual extern void RemoveAll();
    }
}
