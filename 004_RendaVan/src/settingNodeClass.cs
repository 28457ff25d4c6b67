/*
 * Wraps a COM settings node in a managed type. A node holds values that are read, written or reset
 * to their defaults by index, can report flags, can be walked with foreach, and can be saved to a
 * file. It also gains or drops named child settings of basic, array or enumerated kind, and each
 * add returns the new child as a SettingNode. Values cross as VARIANTs (UnmanagedType.Struct), and
 * every extern call goes to the COM object by its dispatch ID.
 */
namespace RendaVan
{
    using System;
    using System.Collections;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("9428BC99-DB5D-4724-A902-882B25828F77")]
    public class SettingNodeClass : ISettingNode, SettingNode, IEnumerable
    {
        /// <summary>
        /// Index defaults to -1 when omitted, as it does for GetValue, and the result comes back as
        /// a VARIANT converted to object.
        /// </summary>
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object DefaultValue([In] int Index = -1);
        /// <summary>
        /// This method has no default for Index, unlike the getters, so callers must always name
        /// one.
        /// </summary>
        [DispId(7)]
        public virtual extern void SetValue([In] int Index, [MarshalAs(UnmanagedType.Struct), In] object Value);
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetValue([In] int Index = -1);
        [DispId(11)]
        public virtual extern bool IsFlagSet([In] STSAPICONSTANTS Flag);
        [TypeLibFunc((short) 0x41), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Full and Append both default to true, so a call that gives only FileName passes true for
        /// both.
        /// </summary>
        [DispId(50)]
        public virtual extern void Save([MarshalAs(UnmanagedType.BStr), In] string FileName, [In] bool Full = true, [In] bool Append = true);
        /// <summary>
        /// Recursive defaults to true when omitted, as it does for DeleteSetting.
        /// </summary>
        [DispId(0x33)]
        public virtual extern void SetToDefault([In] bool Recursive = true);
        [DispId(0x34)]
        public virtual extern void SetToDefaultAt([In] int Index);
        /// <summary>
        /// DefaultValue goes as a VARIANT and Flags defaults to 0, as it does for the array and
        /// enum adders.
        /// </summary>
        [DispId(0x35)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SettingNode AddBasicSetting([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object DefaultValue, [In] int Flags = 0);
        [DispId(0x36)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SettingNode AddArraySetting([In, MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.Struct), In] object DefaultValues, [In] int Flags = 0);
        /// <summary>
        /// The default is a plain int here, while EnumValues and EnumNames cross as VARIANTs.
        /// </summary>
        [DispId(0x37)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SettingNode AddEnumSetting([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] int DefaultValue, [MarshalAs(UnmanagedType.Struct), In] object EnumValues, [MarshalAs(UnmanagedType.Struct), In] object EnumNames, [In] int Flags = 0);
        [DispId(0x38)]
        public virtual extern void DeleteSetting([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] bool Recursive = true);
        /// <summary>
        /// Both out parameters are filled by the COM object and arrive as VARIANTs converted to
        /// object, and the method returns nothing else.
        /// </summary>
        [DispId(0x39)]
        public virtual extern void GetEnumInfo([MarshalAs(UnmanagedType.Struct)] out object EnumValues, [MarshalAs(UnmanagedType.Struct)] out object EnumNames);
    }
}
