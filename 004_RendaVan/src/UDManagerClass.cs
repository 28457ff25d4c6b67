/*
 * Wraps a COM manager class in a managed type whose extern methods create, open, save, save under
 * a name, export, import and close UD data. Each call is forwarded to the COM object by its
 * dispatch ID. DefaultMember names UDSections as the member that late-bound callers reach by
 * default.
 */
namespace RendaVan
{
    using System;
    using System.CodeDom.Compiler;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [DefaultMember("UDSections"), ComImport, Guid("C0E759BC-5D08-4B36-9EF2-01EA6998E33D"), ClassInterface(ClassInterfaceType.None)]
    public class UDManagerClass : IUDManager, UDManager
    {
        [DispId(50)]
        public virtual extern void Save();
        /// <summary>
        /// Document is optional and marshaled as a COM interface pointer, as it is for Open.
        /// </summary>
        [DispId(0x33)]
        public virtual extern void SaveAs([MarshalAs(UnmanagedType.BStr), In] string UDName, [In, Optional, MarshalAs(UnmanagedType.Interface)] Document Document);
        [DispId(0x34)]
        public virtual extern void Close();
        [DispId(0x35)]
        public virtual extern void Create();
        [DispId(0x36)]
        public virtual extern void Open([MarshalAs(UnmanagedType.BStr), In] string UDName, [Optional, MarshalAs(UnmanagedType.Interface), In] Document Document);
        /// <summary>
        /// Style is passed as the integer value of one of the four UDSAVESTYLE members.
        /// </summary>
        [DispId(0x37)]
        public virtual extern void Export([MarshalAs(UnmanagedType.BStr), In] string UDName, [In] UDSAVESTYLE Style);
        /// <summary>
        /// When Section is omitted it defaults to the string "0", while KeepSections must always be
        /// given.
        /// </summary>
        [DispId(0x38)]
        public virtual extern void Import([In, MarshalAs(UnmanagedType.BStr)] string UDName, [In] bool KeepSections, [MarshalAs(UnmanagedType.BStr), In] string Section = "0");
    }
}
