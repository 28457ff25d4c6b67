/*
 * Delegate matching LibraryNameChanged, with the name passed in as a BSTR; ComVisible(false) hides
 * it from COM.
 */
using System.Runtime.InteropServices;

namespace RendaVan
{
    [ComVisible(false)]
    public delegate void DFormTemplateLibrariesEvents_LibraryNameChangedEventHandler([In][MarshalAs(UnmanagedType.Interface)] FormTemplateLibrary FormTemplateLibrary, [In][ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [In][MarshalAs(UnmanagedType.BStr)] string Name);
}
