/*
 * Declares an IDispatch-only COM interface with three members. Each member passes a
 * FormTemplateLibrary and an identifier that the type library aliases to LONG_PTR, and
 * LibraryNameChanged also passes a name string. Calls reach the members through IDispatch by
 * DispId 100, 101 and 102, so those numbers, not the method names, must stay matched to the type
 * library.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RendaVan
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("54467CB1-0F88-4885-B99A-544A492768CE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DFormTemplateLibrariesEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        void LibraryAdded([In][MarshalAs(UnmanagedType.Interface)] FormTemplateLibrary FormTemplateLibrary, [In][ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(101)]
        void LibraryRemoved([In][MarshalAs(UnmanagedType.Interface)] FormTemplateLibrary FormTemplateLibrary, [In][ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(102)]
        void LibraryNameChanged([In][MarshalAs(UnmanagedType.Interface)] FormTemplateLibrary FormTemplateLibrary, [In][ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [In][MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
