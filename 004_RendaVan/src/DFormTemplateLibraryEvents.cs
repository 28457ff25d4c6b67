/*
 * Declares an IDispatch-only COM interface whose five members each pass a FormTemplate and its
 * LONG_PTR-aliased identifier. The name, folder and page members each add one more value. Members
 * are bound by DispId 100 to 104 rather than by name, so renumbering any of them breaks callers
 * that dispatch by number.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RendaVan
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("EC74D66F-B456-4676-998A-1C6001A962F7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DFormTemplateLibraryEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        void TemplateAdded([In][MarshalAs(UnmanagedType.Interface)] FormTemplate FormTemplate, [In][ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(101)]
        void TemplateRemoved([In][MarshalAs(UnmanagedType.Interface)] FormTemplate FormTemplate, [In][ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(102)]
        void TemplateNameChanged([In][MarshalAs(UnmanagedType.Interface)] FormTemplate FormTemplate, [In][ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [In][MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Folder crosses as a BSTR and is marshalled to a managed string on each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(103)]
        void TemplateFolderChanged([In][MarshalAs(UnmanagedType.Interface)] FormTemplate FormTemplate, [In][ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [In][MarshalAs(UnmanagedType.BStr)] string Folder);

        /// <summary>
        /// Page is a plain int with no marshalling attribute, unlike the string-carrying members
        /// above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(104)]
        void TemplatePageChanged([In][MarshalAs(UnmanagedType.Interface)] FormTemplate FormTemplate, [In][ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [In] int Page);
    }
}
