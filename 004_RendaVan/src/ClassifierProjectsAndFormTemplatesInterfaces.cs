/*
 * Declares the managed view of a COM server's classifier-project and form-template objects so .NET
 * code can call them, with the runtime routing every call through these interfaces. The collection
 * interfaces (projects, template libraries, the templates in one library, and match results) each
 * offer a COM enumerator for foreach and a lookup by unique ID; the projects and libraries
 * collections also add, open and remove items. A library's Match takes a Page and returns
 * MatchingFormTemplates, whose entries can Apply themselves to a page. Three collections have an
 * IUnknown-based event interface that a sink implements to hear of changes, and ComVisible(false)
 * delegates mirror those event signatures for managed handlers. Declaration order, GUIDs, DispIds
 * and marshaling attributes together describe the server's binary contract, so none of them can be
 * changed on the managed side alone.
 */
namespace RendaVan
{
    /// <summary>
    /// Dual interface: callers may bind late through IDispatch using the DispIds, or early through
    /// the vtable in declaration order. FNonExtensible means no members can be added at run time,
    /// so a late-bound name not listed here fails. Inheriting IEnumerable lets foreach walk the
    /// projects.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("12143BF0-C9A6-4A19-B550-D8DC1C312068")]
    public interface IDocumentClassifierProjects : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator slot. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, and "new" hides IEnumerable.GetEnumerator so that this
        /// declaration owns the slot and its marshaling. Each item arrives as object and must be
        /// cast before use. FRestricted and FHidden keep it out of object browsers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Name crosses as a BSTR that the marshaler allocates and frees around the call.
        /// SettingManager is optional, so callers may omit it. The returned interface pointer is
        /// wrapped in a runtime-callable wrapper. A failing HRESULT surfaces as a thrown exception,
        /// not as a null result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(50)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DocumentClassifierProject Add([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SettingManager SettingManager);

        /// <summary>
        /// Item is marshaled as a VARIANT, so any value can be passed, and the server decides which
        /// kinds it accepts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(51)]
        void Remove([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item);

        /// <summary>
        /// Takes no arguments and returns nothing, so the caller sees success only by the absence
        /// of an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(52)]
        void RemoveAll();

        /// <summary>
        /// Only Project is required. If Editable is left out, the compiler writes true into the
        /// caller's code, so changing that default only affects callers once they are rebuilt.
        /// Under COM interop the bool crosses as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(53)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DocumentClassifierProject Open([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Project, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Document EmbeddingDocument, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SettingManager SettingManager, [System.Runtime.InteropServices.In] bool Editable = true);

        /// <summary>
        /// ComAliasName only records the type-library alias name. The parameter is still marshaled
        /// as a 4-byte int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(54)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DocumentClassifierProject ItemByUniqueID([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int ID);
    }

    /// <summary>
    /// Outgoing event interface: the server calls it, and a sink object implements it. Because it
    /// is IUnknown-based, calls arrive through the vtable in declaration order, so reordering these
    /// methods would deliver events to the wrong handler. FOleAutomation limits parameters to
    /// automation-compatible types.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.Guid("0E4502D1-7110-419E-89ED-78A9AC114C71")]
    public interface IDocumentClassifierProjectsEvents
    {
        /// <summary>
        /// Passes the new project together with a UniqueID that has the same type and alias as the
        /// ID taken by ItemByUniqueID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProjectAdded([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] DocumentClassifierProject DocumentClassifierProject, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

        /// <summary>
        /// Same arguments as ProjectAdded, with the project that was removed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProjectRemoved([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] DocumentClassifierProject DocumentClassifierProject, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

        /// <summary>
        /// Adds a Name string, marshaled as a BSTR, to the project and UniqueID pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProjectNameChanged([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] DocumentClassifierProject DocumentClassifierProject, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
    }

    /// <summary>
    /// Because it is ComVisible(false), the delegate is kept out of any exported type library. Its
    /// parameters match ProjectAdded one for one, so a sink can forward the call unchanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDocumentClassifierProjectsEvents_ProjectAddedEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] DocumentClassifierProject DocumentClassifierProject, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

    /// <summary>
    /// Matches ProjectNameChanged, including the trailing Name string.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDocumentClassifierProjectsEvents_ProjectNameChangedEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] DocumentClassifierProject DocumentClassifierProject, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

    /// <summary>
    /// Matches ProjectRemoved parameter for parameter.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDocumentClassifierProjectsEvents_ProjectRemovedEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] DocumentClassifierProject DocumentClassifierProject, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

    /// <summary>
    /// Dual, non-extensible interface over one template. Its four DispIds, 51 to 54, must match the
    /// server's type library, because late-bound callers look methods up by them.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("C85FB4D2-FD50-405C-B5AD-46DA5DC857CD")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IFormTemplate
    {
        /// <summary>
        /// Takes the target Page as an interface pointer. No result comes back, so a failure shows
        /// up only as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(51)]
        void Apply([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Page Page);

        /// <summary>
        /// Template is a BSTR and EmbeddingDocument is optional, so callers may pass just the
        /// template string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(52)]
        void Save([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Template, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Document EmbeddingDocument);

        /// <summary>
        /// Takes a Page, like Apply and LoadFromPage, and these three page methods sit in
        /// consecutive vtable slots after Apply.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(53)]
        void SaveToPage([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Page Page);

        /// <summary>
        /// LoadFromPage is the page-to-template counterpart of SaveToPage and has the same single
        /// Page parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(54)]
        void LoadFromPage([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Page Page);
    }

    /// <summary>
    /// Collection of template libraries, laid out like the projects collection: an enumerator at
    /// -4, then Add, Remove, RemoveAll, Open and ItemByUniqueID at DispIds 50 to 54.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("D5CD3D68-E4D8-4D2B-BD7A-7711B497FE7E")]
    public interface IFormTemplateLibraries : System.Collections.IEnumerable
    {
        /// <summary>
        /// Same enumerator pattern as the projects collection. The attribute order differs here,
        /// but attribute order has no effect. Items come back as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Unlike the projects collection's Add, this one takes only a Name, with no
        /// SettingManager.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(50)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FormTemplateLibrary Add([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Item travels as a VARIANT, and the server decides what it identifies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(51)]
        void Remove([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item);

        /// <summary>
        /// Clears the library collection and takes no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(52)]
        void RemoveAll();

        /// <summary>
        /// Same shape as Open on the projects collection. Editable defaults to true at the call
        /// site, and the optional EmbeddingDocument and SettingManager may be omitted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(53)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FormTemplateLibrary Open([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Library, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Document EmbeddingDocument, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SettingManager SettingManager, [System.Runtime.InteropServices.In] bool Editable = true);

        /// <summary>
        /// The int ID crosses as 4 bytes. The LONG_PTR alias is a type-library note only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(54)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FormTemplateLibrary ItemByUniqueID([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int ID);
    }

    /// <summary>
    /// Event sink for the library collection. It is IUnknown-based, so the method order below is
    /// the vtable order the server calls through.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.Guid("1A6C72C9-55A9-45D9-BC86-1764D27AEDE9")]
    public interface IFormTemplateLibrariesEvents
    {
        /// <summary>
        /// Passes the new library together with its UniqueID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LibraryAdded([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FormTemplateLibrary FormTemplateLibrary, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

        /// <summary>
        /// Passes the removed library and its UniqueID, in the same argument order as LibraryAdded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LibraryRemoved([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FormTemplateLibrary FormTemplateLibrary, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

        /// <summary>
        /// The third argument is a BSTR Name that follows the library and its UniqueID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LibraryNameChanged([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FormTemplateLibrary FormTemplateLibrary, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
    }

    /// <summary>
    /// A managed mirror of LibraryAdded that is kept out of COM type-library export.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFormTemplateLibrariesEvents_LibraryAddedEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FormTemplateLibrary FormTemplateLibrary, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

    /// <summary>
    /// Parameters match LibraryNameChanged, so a handler receives the same Name string.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFormTemplateLibrariesEvents_LibraryNameChangedEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FormTemplateLibrary FormTemplateLibrary, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

    /// <summary>
    /// Parameters match LibraryRemoved one for one.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFormTemplateLibrariesEvents_LibraryRemovedEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FormTemplateLibrary FormTemplateLibrary, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

    /// <summary>
    /// One library's templates. It enumerates them, saves the library, adds, removes and looks up
    /// templates, and matches a page against them. The DispIds run from 51 to 55 after the
    /// enumerator.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("D0097EAF-3902-43CC-9149-83637A6A26D7")]
    public interface IFormTemplateLibrary : System.Collections.IEnumerable
    {
        /// <summary>
        /// Same enumerator marshaling as the other collections. Each item arrives as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Library is required. EmbeddingDocument and SettingManager are both optional, so
        /// Save(path) is a valid call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(51)]
        void Save([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Library, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Document EmbeddingDocument, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SettingManager SettingManager);

        /// <summary>
        /// PageOrTemplateFile is a VARIANT, so one method accepts different kinds of source, and
        /// the server chooses how to read it. Leaving out Folder makes the compiler pass the string
        /// "0" at the call site.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(52)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FormTemplate Add([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object PageOrTemplateFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Folder = "0");

        /// <summary>
        /// IndexOrFormTemplate is a VARIANT, so the caller can pass whichever kind of value the
        /// server recognises.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(53)]
        void Remove([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IndexOrFormTemplate);

        /// <summary>
        /// Returns a single template by the 4-byte int ID. A failing HRESULT is raised as an
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(54)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FormTemplate ItemByUniqueID([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int ID);

        /// <summary>
        /// Only Page is required. For example, Match(page) compiles as Match(page, "0", "0", -1,
        /// -1), because the defaults are baked into the caller. The result is a
        /// MatchingFormTemplates collection whose items each offer Apply(Page).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(55)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MatchingFormTemplates Match([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Page Page, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Folder = "0", [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name = "0", [System.Runtime.InteropServices.In] int FirstPage = -1, [System.Runtime.InteropServices.In] int LastPage = -1);
    }

    /// <summary>
    /// Event sink for one library's templates. It has five vtable-ordered callbacks, and each
    /// passes the template and its UniqueID first.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("C730C1F8-8F3D-4D5A-A0EB-2B1A3604C8BF")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface IFormTemplateLibraryEvents
    {
        /// <summary>
        /// Passes the template that was added and its UniqueID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TemplateAdded([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FormTemplate FormTemplate, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

        /// <summary>
        /// Passes the template that was removed and its UniqueID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TemplateRemoved([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FormTemplate FormTemplate, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

        /// <summary>
        /// Adds the template's Name as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TemplateNameChanged([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FormTemplate FormTemplate, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Adds a Folder string, of the same kind as the Folder parameter taken by Add and Match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TemplateFolderChanged([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FormTemplate FormTemplate, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Folder);

        /// <summary>
        /// Here Page is a plain int, not a Page interface as in the other methods, so handlers
        /// receive a number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TemplatePageChanged([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FormTemplate FormTemplate, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [System.Runtime.InteropServices.In] int Page);
    }

    /// <summary>
    /// Mirrors TemplateAdded. ComVisible(false) keeps it managed-only.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFormTemplateLibraryEvents_TemplateAddedEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FormTemplate FormTemplate, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

    /// <summary>
    /// Parameters match TemplateFolderChanged, ending with the Folder string.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFormTemplateLibraryEvents_TemplateFolderChangedEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FormTemplate FormTemplate, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Folder);

    /// <summary>
    /// Parameters match TemplateNameChanged, ending with the Name string.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFormTemplateLibraryEvents_TemplateNameChangedEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FormTemplate FormTemplate, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

    /// <summary>
    /// Parameters match TemplatePageChanged, so its last argument is an int, not a Page.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFormTemplateLibraryEvents_TemplatePageChangedEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FormTemplate FormTemplate, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [System.Runtime.InteropServices.In] int Page);

    /// <summary>
    /// Parameters match TemplateRemoved one for one.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IFormTemplateLibraryEvents_TemplateRemovedEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FormTemplate FormTemplate, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

    /// <summary>
    /// A single entry in a Match result. Its only member is Apply.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("84417F25-2411-4B9B-80DF-39BBEEE0DF6D")]
    public interface IMatchingFormTemplate
    {
        /// <summary>
        /// DispId 51 here is independent of IFormTemplate.Apply's 51, because DispIds are scoped to
        /// each interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(51)]
        void Apply([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Page Page);
    }

    /// <summary>
    /// The result of IFormTemplateLibrary.Match. It can only be enumerated or searched by ID, with
    /// no add or remove.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("0B1A272D-84DF-4DB1-9CC9-44A612CD73EF")]
    public interface IMatchingFormTemplates : System.Collections.IEnumerable
    {
        /// <summary>
        /// Items come back as object and are cast to MatchingFormTemplate before Apply can be
        /// called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Its DispId is 54, and it must stay at the value the server's type library assigns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(54)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MatchingFormTemplate ItemByUniqueID([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("RendaVan.LONG_PTR")] int ID);
    }

    /// <summary>
    /// The underlying values are fixed at 0 and 1, and the integer, not the name, is what gets
    /// passed or stored, so these numbers must not change.
    /// </summary>
    public enum JPG_ORIENTATION
    {
        /// <summary>
        /// The zero value, and so the default for an uninitialised field of this enum.
        /// </summary>
        JPG_ORIENTATION_IGNOREEXIF = 0,
        /// <summary>
        /// The only other defined value. Any other integer cast to this enum is outside the
        /// declared range.
        /// </summary>
        JPG_ORIENTATION_USEEXIF = 1
    }

    /// <summary>
    /// Same two-value layout as JPG_ORIENTATION. Code passing it sends the integer 0 or 1.
    /// </summary>
    public enum JPG_RESOLUTION
    {
        /// <summary>
        /// The zero value, and so what a default-initialised JPG_RESOLUTION holds.
        /// </summary>
        JPG_RES_USEDEFAULTDPI = 0,
        /// <summary>
        /// Set explicitly to 1, so it stays 1 even if the members are reordered.
        /// </summary>
        JPG_RES_USEEXIF = 1
    }
}
