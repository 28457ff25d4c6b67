/*
 * Wraps one COM form template. It can be applied to a page, saved by name with an optional
 * embedding document, and written to or loaded back from a page, and it raises no events and
 * cannot be enumerated.
 */
namespace RendaVan {
    using System;
    using System.Runtime.InteropServices;
    
    
    [Guid("4C4266E8-D5D8-4130-B31A-0F27834ADA7E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class FormTemplateClass : IFormTemplate, FormTemplate {
        
        [DispId(51)]
        public virtual extern void Apply([In()] [MarshalAs(UnmanagedType.Interface)] Page Page);
        
        [DispId(52)]
        public virtual extern void Save([In()] [MarshalAs(UnmanagedType.BStr)] string Template, [In()] [Optional()] [MarshalAs(UnmanagedType.Interface)] Document EmbeddingDocument);
        
        [DispId(53)]
        public virtual extern void SaveToPage([In()] [MarshalAs(UnmanagedType.Interface)] Page Page);
        
        [DispId(54)]
        public virtual extern void LoadFromPage([In()] [MarshalAs(UnmanagedType.Interface)] Page Page);
    }
}
