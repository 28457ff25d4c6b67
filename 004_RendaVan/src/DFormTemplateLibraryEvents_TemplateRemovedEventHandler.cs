/*
 * Delegate matching TemplateRemoved's template and identifier parameters, hidden from COM by
 * ComVisible(false).
 */
using System.Runtime.InteropServices;

namespace RendaVan
{
    [ComVisible(false)]
    public delegate void DFormTemplateLibraryEvents_TemplateRemovedEventHandler([In][MarshalAs(UnmanagedType.Interface)] FormTemplate FormTemplate, [In][ComAliasName("RendaVan.LONG_PTR")] int UniqueID);
}
