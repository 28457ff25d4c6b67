/*
 * Exposes the COM collection of classifier projects. Callers create a project by name or open a
 * saved one, each optionally tied to a SettingManager, and can remove one project or all of them,
 * look one up by unique ID, or enumerate them.
 */
namespace RendaVan {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    [Guid("2D996560-015D-4754-8EEB-1444BE985726")]
    [ComSourceInterfaces("RendaVan.DDocumentClassifierProjectsEvents\0RendaVan.IDocumentClassifierPro" +
        "jectsEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class DocumentClassifierProjectsClass : IDocumentClassifierProjects, DocumentClassifierProjects, DDocumentClassifierProjectsEvents_Event, IDocumentClassifierProjectsEvents_Event, IEnumerable {
        
        /// <summary>
        /// DispId -4 marks the enumerator, which the custom marshaler turns into an IEnumerator so
        /// that foreach runs over the projects.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [DispId(50)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DocumentClassifierProject Add([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [Optional()] [MarshalAs(UnmanagedType.Interface)] SettingManager SettingManager);
        
        /// <summary>
        /// Item is passed as a VARIANT, so its value type is not fixed by this signature.
        /// </summary>
        [DispId(51)]
        public virtual extern void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object Item);
        
        [DispId(52)]
        public virtual extern void RemoveAll();
        
        /// <summary>
        /// EmbeddingDocument and SettingManager may be omitted, and Editable defaults to true.
        /// </summary>
        [DispId(53)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DocumentClassifierProject Open([In()] [MarshalAs(UnmanagedType.BStr)] string Project, [In()] [Optional()] [MarshalAs(UnmanagedType.Interface)] Document EmbeddingDocument, [In()] [Optional()] [MarshalAs(UnmanagedType.Interface)] SettingManager SettingManager, [In()] bool Editable = true);
        
        [DispId(54)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DocumentClassifierProject ItemByUniqueID([In()] [ComAliasName("RendaVan.LONG_PTR")] int ID);
    }
}
