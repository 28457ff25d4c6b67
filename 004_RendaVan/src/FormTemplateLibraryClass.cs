/*
 * Exposes one form template library over COM. Templates are added from a page or a template file
 * into a folder, then removed, found by unique ID or enumerated. The library is saved with an
 * optional embedding document and SettingManager, and Match takes a page and returns a
 * MatchingFormTemplates result.
 */
namespace RendaVan {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    [Guid("4FB1CC0A-7EF3-4214-94D5-D5B8D462B9E6")]
    [ComSourceInterfaces("RendaVan.DFormTemplateLibraryEvents\0RendaVan.IFormTemplateLibraryEvents\0" +
        "\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class FormTemplateLibraryClass : IFormTemplateLibrary, FormTemplateLibrary, DFormTemplateLibraryEvents_Event, IFormTemplateLibraryEvents_Event, IEnumerable {
        
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [DispId(51)]
        public virtual extern void Save([In()] [MarshalAs(UnmanagedType.BStr)] string Library, [In()] [Optional()] [MarshalAs(UnmanagedType.Interface)] Document EmbeddingDocument, [In()] [Optional()] [MarshalAs(UnmanagedType.Interface)] SettingManager SettingManager);
        
        /// <summary>
        /// PageOrTemplateFile is a VARIANT, so either a page object or a file name string can be
        /// passed. When omitted, Folder is the string "0".
        /// </summary>
        [DispId(52)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FormTemplate Add([In()] [MarshalAs(UnmanagedType.Struct)] object PageOrTemplateFile, [In()] [MarshalAs(UnmanagedType.BStr)] string Folder = "0");
        
        /// <summary>
        /// IndexOrFormTemplate is a VARIANT, so one call accepts either an index or a template
        /// object.
        /// </summary>
        [DispId(53)]
        public virtual extern void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object IndexOrFormTemplate);
        
        [DispId(54)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FormTemplate ItemByUniqueID([In()] [ComAliasName("RendaVan.LONG_PTR")] int ID);
        
        /// <summary>
        /// Folder and Name default to the string "0", and FirstPage and LastPage default to -1.
        /// These values reach the engine whenever a caller leaves the arguments out.
        /// </summary>
        [DispId(55)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MatchingFormTemplates Match([In()] [MarshalAs(UnmanagedType.Interface)] Page Page, [In()] [MarshalAs(UnmanagedType.BStr)] string Folder = "0", [In()] [MarshalAs(UnmanagedType.BStr)] string Name = "0", [In()] int FirstPage = -1, [In()] int LastPage = -1);
    }
}
