/*
 * Exposes the COM collection of form template libraries in the same shape as the classifier
 * projects collection. Callers add a library by name or open a saved one with an optional
 * embedding document and SettingManager, and Editable defaults to true. They can remove one
 * library or all of them, look one up by unique ID, or enumerate them with foreach through the
 * DispId -4 member.
 */
namespace RendaVan {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// The event interface names are null-separated and end in a double null, as
    /// ComSourceInterfaces expects.
    /// </summary>
    [Guid("9B8DE607-1A03-4BAD-A199-FF69669F605E")]
    [ComSourceInterfaces("RendaVan.DFormTemplateLibrariesEvents\0RendaVan.IFormTemplateLibrariesEven" +
        "ts\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class FormTemplateLibrariesClass : IFormTemplateLibraries, FormTemplateLibraries, DFormTemplateLibrariesEvents_Event, IFormTemplateLibrariesEvents_Event, IEnumerable {
        
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [DispId(50)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FormTemplateLibrary Add([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Item is passed as a VARIANT, so its value type is not fixed by this signature.
        /// </summary>
        [DispId(51)]
        public virtual extern void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object Item);
        
        [DispId(52)]
        public virtual extern void RemoveAll();
        
        [DispId(53)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FormTemplateLibrary Open([In()] [MarshalAs(UnmanagedType.BStr)] string Library, [In()] [Optional()] [MarshalAs(UnmanagedType.Interface)] Document EmbeddingDocument, [In()] [Optional()] [MarshalAs(UnmanagedType.Interface)] SettingManager SettingManager, [In()] bool Editable = true);
        
        [DispId(54)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FormTemplateLibrary ItemByUniqueID([In()] [ComAliasName("RendaVan.LONG_PTR")] int ID);
    }
}
