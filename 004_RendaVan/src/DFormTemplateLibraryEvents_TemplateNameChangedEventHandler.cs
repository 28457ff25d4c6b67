/*
 * Delegate matching TemplateNameChanged, taking the template, its identifier and a BSTR name; it
 * is not visible to COM.
 */
using System.Runtime.InteropServices;

namespace RendaVan
{
    [ComVisible(false)]
    public delegate void DFormTemplateLibraryEvents_TemplateNameChangedEventHandler([In][MarshalAs(UnmanagedType.Interface)] FormTemplate FormTemplate, [In][ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [In][MarshalAs(UnmanagedType.BStr)] string Name);
}
