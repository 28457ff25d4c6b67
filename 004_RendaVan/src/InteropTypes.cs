/*
 * The interop declarations of the OCR server's type library that the other files of this folder use and
 * no file holds, written from their callers:
 * - the coclass interfaces (Document, Engine, Pages ...): the default interface, with the IID it carries,
 *   and the first event interface of the class that implements them;
 * - the X_Event interfaces, which link each source interface to its event provider. They carry no event
 *   members: the coclasses that list them declare no events, and a ComImport class cannot implement two
 *   same-named events of different handler types (the D and I forms of one source interface), so the
 *   providers' add_/remove_ methods are called on the providers themselves;
 * - the dispatch forms of the three document-classifier source interfaces (IIDs from their event
 *   providers) and their handler delegates;
 * - the records, enums and interfaces that are only passed along. Their IIDs are not known here, so these
 *   interfaces are not ComImport.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RendaVan
{
    /// <summary>
    /// With ComImport and CoClass on an interface, C# lets callers write new BackgroundZone(),
    /// which creates a BackgroundZoneClass object and returns it through this interface. The same
    /// pattern holds for every coclass interface down to WFSteps.
    /// </summary>
    [ComImport, Guid("6D4A325D-839F-4EC6-B2F7-1B050766AA6C"), CoClass(typeof(BackgroundZoneClass))]
    public interface BackgroundZone : IBackgroundZone { }

    /// <summary>
    /// The empty body means every member comes from IBackgroundZones, the only base this interface
    /// lists.
    /// </summary>
    [ComImport, Guid("7ADE538A-D661-4F1F-8C13-EC4B8BA6BCB2"), CoClass(typeof(BackgroundZonesClass))]
    public interface BackgroundZones : IBackgroundZones { }

    [ComImport, Guid("D8D4279B-D426-41E8-8D4D-79D2D0A269E7"), CoClass(typeof(BarcodeTypesClass))]
    public interface BarcodeTypes : IBarcodeTypes { }

    [ComImport, Guid("52A607C5-71DF-4964-8157-26952B651586"), CoClass(typeof(CharacterClass))]
    public interface Character : ICharacter { }

    [ComImport, Guid("91021DF6-79AA-403B-8F89-1DE8E212E50B"), CoClass(typeof(CharactersClass))]
    public interface Characters : ICharacters { }

    /// <summary>
    /// Converter, like most coclass interfaces here, inherits no X_Event interface, so no event
    /// provider is linked to it.
    /// </summary>
    [ComImport, Guid("CB3B2B71-3DBA-4260-B66C-8A310A67F264"), CoClass(typeof(ConverterClass))]
    public interface Converter : IConverter { }

    [ComImport, Guid("F00D84BF-6EF0-408F-8563-C6E0D2011ACF"), CoClass(typeof(ConverterEnumValuesClass))]
    public interface ConverterEnumValues : IConverterEnumValues { }

    [ComImport, Guid("D5AFE63C-040E-4267-9CBE-933F7C402E63"), CoClass(typeof(ConverterPropertyClass))]
    public interface ConverterProperty : IConverterProperty { }

    [ComImport, Guid("29B9B984-A2D9-4EFC-B3A8-06D67E9CB32C"), CoClass(typeof(ConvertersClass))]
    public interface Converters : IConverters, DConvertersEvents_Event { }

    [ComImport, Guid("E9CAA62F-7A33-4717-A5E2-F9A6CC35B426"), CoClass(typeof(DocumentClass))]
    public interface Document : IDocument, DDocumentEvents_Event { }

    /// <summary>
    /// DocumentClassifierClass links to the dispatch form declared further down, whose DispIds 1
    /// and 2 are the two callbacks raised for it.
    /// </summary>
    [ComImport, Guid("83277013-2345-42E9-AEB8-92C920ECD8B7"), CoClass(typeof(DocumentClassifierClassClass))]
    public interface DocumentClassifierClass : IDocumentClassifierClass, DDocumentClassifierClassEvents_Event { }

    [ComImport, Guid("AC65733B-85B1-47FF-AB8D-6ACE2192713B"), CoClass(typeof(DocumentClassifierDocumentClass))]
    public interface DocumentClassifierDocument : IDocumentClassifierDocument { }

    [ComImport, Guid("A980D441-0763-415E-81BE-D5E414A4E41F"), CoClass(typeof(DocumentClassifierProjectClass))]
    public interface DocumentClassifierProject : IDocumentClassifierProject, DDocumentClassifierProjectEvents_Event { }

    [ComImport, Guid("12143BF0-C9A6-4A19-B550-D8DC1C312068"), CoClass(typeof(DocumentClassifierProjectsClass))]
    public interface DocumentClassifierProjects : IDocumentClassifierProjects, DDocumentClassifierProjectsEvents_Event { }

    [ComImport, Guid("347B38A4-2A0C-4A58-B47C-DBB9763AAAD1"), CoClass(typeof(DocumentsClass))]
    public interface Documents : IDocuments, DDocumentsEvents_Event { }

    /// <summary>
    /// new Engine() creates an EngineClass object, and its event form is DEngineEvents_Event.
    /// </summary>
    [ComImport, Guid("49051EE2-FE83-44EA-9B4B-40E1F98BF631"), CoClass(typeof(EngineClass))]
    public interface Engine : IEngine, DEngineEvents_Event { }

    [ComImport, Guid("C85FB4D2-FD50-405C-B5AD-46DA5DC857CD"), CoClass(typeof(FormTemplateClass))]
    public interface FormTemplate : IFormTemplate { }

    [ComImport, Guid("D5CD3D68-E4D8-4D2B-BD7A-7711B497FE7E"), CoClass(typeof(FormTemplateLibrariesClass))]
    public interface FormTemplateLibraries : IFormTemplateLibraries, DFormTemplateLibrariesEvents_Event { }

    [ComImport, Guid("D0097EAF-3902-43CC-9149-83637A6A26D7"), CoClass(typeof(FormTemplateLibraryClass))]
    public interface FormTemplateLibrary : IFormTemplateLibrary, DFormTemplateLibraryEvents_Event { }

    /// <summary>
    /// Image through ImageFile, and the other coclass interfaces that list a single base, expose
    /// only that base's members.
    /// </summary>
    [ComImport, Guid("D55E80BF-0528-4EE3-B917-F7786FCE7288"), CoClass(typeof(ImageClass))]
    public interface Image : IImage { }

    [ComImport, Guid("4218F611-DD86-4CEC-8EC6-A573DCD2139D"), CoClass(typeof(ImageFileClass))]
    public interface ImageFile : IImageFile { }

    [ComImport, Guid("37EBAFD3-CB07-4D3E-82ED-2DBCDD5C7E3F"), CoClass(typeof(LinkClass))]
    public interface Link : ILink { }

    [ComImport, Guid("7C3A3529-7EC0-4CAA-BBC0-B092F97757B5"), CoClass(typeof(LinksClass))]
    public interface Links : ILinks { }

    [ComImport, Guid("84417F25-2411-4B9B-80DF-39BBEEE0DF6D"), CoClass(typeof(MatchingFormTemplateClass))]
    public interface MatchingFormTemplate : IMatchingFormTemplate { }

    [ComImport, Guid("0B1A272D-84DF-4DB1-9CC9-44A612CD73EF"), CoClass(typeof(MatchingFormTemplatesClass))]
    public interface MatchingFormTemplates : IMatchingFormTemplates { }

    [ComImport, Guid("D4C37BAD-6A6A-4DB9-A19D-58E5710AF1DD"), CoClass(typeof(MemoryBitmapClass))]
    public interface MemoryBitmap : IMemoryBitmap { }

    /// <summary>
    /// The GUIDs from MemoryBitmaps through Pages are written in lower case. Guid parsing ignores
    /// case, so each one names the same IID an upper-case spelling would.
    /// </summary>
    [ComImport, Guid("ae2da741-6878-4afa-b149-213b7810788c"), CoClass(typeof(MemoryBitmapsClass))]
    public interface MemoryBitmaps : IMemoryBitmaps { }

    [ComImport, Guid("5542037d-6bd9-4a3a-ab67-459f555ede81"), CoClass(typeof(ModuleInfosClass))]
    public interface ModuleInfos : IModuleInfos { }

    [ComImport, Guid("9f9df34f-5443-4680-9522-7dc28ddbfc7e"), CoClass(typeof(OCRZoneClass))]
    public interface OCRZone : IOCRZone { }

    [ComImport, Guid("cdf37d13-c2c4-4757-9f62-f103187dc15c"), CoClass(typeof(OCRZonesClass))]
    public interface OCRZones : IOCRZones { }

    [ComImport, Guid("227f6edc-5161-4f4c-9bbf-2dbb9b539042"), CoClass(typeof(PageClass))]
    public interface Page : IPage { }

    [ComImport, Guid("93853645-9551-41dd-b65a-4814b5d78515"), CoClass(typeof(PagesClass))]
    public interface Pages : IPages, DPagesEvents_Event { }

    [ComImport, Guid("9DAD422E-04DF-4FAB-BF06-E51AE186156C"), CoClass(typeof(RecognitionLanguagesClass))]
    public interface RecognitionLanguages : IRecognitionLanguages, DRecognitionLanguagesEvents_Event { }

    [ComImport, Guid("57BA5AF3-2487-4367-9CFA-D837EFE2E305"), CoClass(typeof(RemovedLinesClass))]
    public interface RemovedLines : IRemovedLines { }

    /// <summary>
    /// Scanner and Scanners each link to their own D form, so events of the single scanner and of
    /// the collection come through different providers.
    /// </summary>
    [ComImport, Guid("910D66EB-8EAD-42BA-8194-3B08B02C89B4"), CoClass(typeof(ScannerClass))]
    public interface Scanner : IScanner, DScannerEvents_Event { }

    [ComImport, Guid("D5E5C519-C2F3-442E-AE5B-BA77422F68E3"), CoClass(typeof(ScannersClass))]
    public interface Scanners : IScanners, DScannersEvents_Event { }

    [ComImport, Guid("6CE5E81B-D4C3-4ACE-A582-A1B5BF9A62BF"), CoClass(typeof(SearchTextClass))]
    public interface SearchText : ISearchText { }

    [ComImport, Guid("3BBF51DA-83D4-4EF7-AC13-478D72CDCEB9"), CoClass(typeof(SettingNodeClass))]
    public interface SettingNode : ISettingNode { }

    [ComImport, Guid("51B1E20B-CA4E-48BF-B33B-3C964A090F78"), CoClass(typeof(TableCellClass))]
    public interface TableCell : ITableCell { }

    [ComImport, Guid("0E0D8968-B919-4087-BA58-4CE7E14686BB"), CoClass(typeof(TableCellsClass))]
    public interface TableCells : ITableCells { }

    [ComImport, Guid("DD60607B-FF51-407A-8CF5-39F86248F89B"), CoClass(typeof(UDItemsClass))]
    public interface UDItems : IUDItems { }

    [ComImport, Guid("E84D8F5C-5251-40A1-B598-8F21E8DC4659"), CoClass(typeof(UDManagerClass))]
    public interface UDManager : IUDManager { }

    [ComImport, Guid("9909CA75-2BB7-4513-9F38-2EB1FDD15C87"), CoClass(typeof(UDSectionsClass))]
    public interface UDSections : IUDSections { }

    [ComImport, Guid("901F9801-11FB-4F45-851E-C2E8407B3512"), CoClass(typeof(UILanguagesClass))]
    public interface UILanguages : IUILanguages { }

    [ComImport, Guid("67E77F55-70AC-4BEF-8B8F-82A80EFF3C95"), CoClass(typeof(UserZoneClass))]
    public interface UserZone : IUserZone { }

    [ComImport, Guid("7A7984DF-638D-4F29-9E34-1D7551C8262E"), CoClass(typeof(UserZonesClass))]
    public interface UserZones : IUserZones { }

    [ComImport, Guid("F3E91B1C-2E87-48C8-A527-89C83DEF2D47"), CoClass(typeof(VerticalDictionariesClass))]
    public interface VerticalDictionaries : IVerticalDictionaries { }

    [ComImport, Guid("A227426B-98F9-4032-A06A-362EAF1C8CC4"), CoClass(typeof(WFDescInfoClass))]
    public interface WFDescInfo : IWFDescInfo { }

    /// <summary>
    /// WFHandler is the last coclass interface with an event form; WFInfoTags through WFSteps have
    /// none.
    /// </summary>
    [ComImport, Guid("59E81012-01F3-4D65-ABB6-9385374E8287"), CoClass(typeof(WFHandlerClass))]
    public interface WFHandler : IWFHandler, DWFHandlerEvents_Event { }

    [ComImport, Guid("B4B34A26-E866-4711-909E-3C5608647F40"), CoClass(typeof(WFInfoTagsClass))]
    public interface WFInfoTags : IWFInfoTags { }

    [ComImport, Guid("AAC6BCFC-6FD3-4CE4-85ED-55FFFF08563E"), CoClass(typeof(WFObjectsClass))]
    public interface WFObjects : IWFObjects { }

    [ComImport, Guid("C200B3F2-A57E-4A8F-A098-EBC916B823F2"), CoClass(typeof(WFProcInfoClass))]
    public interface WFProcInfo : IWFProcInfo { }

    /// <summary>
    /// WFSteps is the last coclass interface, and new WFSteps() creates a WFStepsClass object.
    /// </summary>
    [ComImport, Guid("49D0265D-4A99-4C1C-831E-713887F174B1"), CoClass(typeof(WFStepsClass))]
    public interface WFSteps : IWFSteps { }

    /// <summary>
    /// ComEventInterface pairs the source interface, its first argument, with the provider class,
    /// its second. ComVisible(false) keeps this interface out of anything exported to COM.
    /// </summary>
    [ComEventInterface(typeof(DConvertersEvents), typeof(DConvertersEvents_EventProvider)), ComVisible(false)]
    public interface DConvertersEvents_Event { }

    [ComEventInterface(typeof(DDocumentCheckEvents), typeof(DDocumentCheckEvents_EventProvider)), ComVisible(false)]
    public interface DDocumentCheckEvents_Event { }

    [ComEventInterface(typeof(DDocumentClassifierClassEvents), typeof(DDocumentClassifierClassEvents_EventProvider)), ComVisible(false)]
    public interface DDocumentClassifierClassEvents_Event { }

    [ComEventInterface(typeof(DDocumentClassifierProjectEvents), typeof(DDocumentClassifierProjectEvents_EventProvider)), ComVisible(false)]
    public interface DDocumentClassifierProjectEvents_Event { }

    [ComEventInterface(typeof(DDocumentClassifierProjectsEvents), typeof(DDocumentClassifierProjectsEvents_EventProvider)), ComVisible(false)]
    public interface DDocumentClassifierProjectsEvents_Event { }

    /// <summary>
    /// Every D-form X_Event interface from here to DWFProgressEvents_Event follows this pairing of
    /// one source interface with the provider of the same stem.
    /// </summary>
    [ComEventInterface(typeof(DDocumentEvents), typeof(DDocumentEvents_EventProvider)), ComVisible(false)]
    public interface DDocumentEvents_Event { }

    [ComEventInterface(typeof(DDocumentsEvents), typeof(DDocumentsEvents_EventProvider)), ComVisible(false)]
    public interface DDocumentsEvents_Event { }

    [ComEventInterface(typeof(DEngineEvents), typeof(DEngineEvents_EventProvider)), ComVisible(false)]
    public interface DEngineEvents_Event { }

    [ComEventInterface(typeof(DFormTemplateLibrariesEvents), typeof(DFormTemplateLibrariesEvents_EventProvider)), ComVisible(false)]
    public interface DFormTemplateLibrariesEvents_Event { }

    [ComEventInterface(typeof(DFormTemplateLibraryEvents), typeof(DFormTemplateLibraryEvents_EventProvider)), ComVisible(false)]
    public interface DFormTemplateLibraryEvents_Event { }

    [ComEventInterface(typeof(DPagesEvents), typeof(DPagesEvents_EventProvider)), ComVisible(false)]
    public interface DPagesEvents_Event { }

    [ComEventInterface(typeof(DRecognitionLanguagesEvents), typeof(DRecognitionLanguagesEvents_EventProvider)), ComVisible(false)]
    public interface DRecognitionLanguagesEvents_Event { }

    [ComEventInterface(typeof(DScannerEvents), typeof(DScannerEvents_EventProvider)), ComVisible(false)]
    public interface DScannerEvents_Event { }

    [ComEventInterface(typeof(DScannersEvents), typeof(DScannersEvents_EventProvider)), ComVisible(false)]
    public interface DScannersEvents_Event { }

    [ComEventInterface(typeof(DWFHandlerEvents), typeof(DWFHandlerEvents_EventProvider)), ComVisible(false)]
    public interface DWFHandlerEvents_Event { }

    [ComEventInterface(typeof(DWFProgressEvents), typeof(DWFProgressEvents_EventProvider)), ComVisible(false)]
    public interface DWFProgressEvents_Event { }

    [ComEventInterface(typeof(IConvertersEvents), typeof(IConvertersEvents_EventProvider)), ComVisible(false)]
    public interface IConvertersEvents_Event { }

    [ComEventInterface(typeof(IDocumentCheckEvents), typeof(IDocumentCheckEvents_EventProvider)), ComVisible(false)]
    public interface IDocumentCheckEvents_Event { }

    [ComEventInterface(typeof(IDocumentClassifierClassEvents), typeof(IDocumentClassifierClassEvents_EventProvider)), ComVisible(false)]
    public interface IDocumentClassifierClassEvents_Event { }

    [ComEventInterface(typeof(IDocumentClassifierProjectEvents), typeof(IDocumentClassifierProjectEvents_EventProvider)), ComVisible(false)]
    public interface IDocumentClassifierProjectEvents_Event { }

    [ComEventInterface(typeof(IDocumentClassifierProjectsEvents), typeof(IDocumentClassifierProjectsEvents_EventProvider)), ComVisible(false)]
    public interface IDocumentClassifierProjectsEvents_Event { }

    [ComEventInterface(typeof(IDocumentEvents), typeof(IDocumentEvents_EventProvider)), ComVisible(false)]
    public interface IDocumentEvents_Event { }

    [ComEventInterface(typeof(IDocumentsEvents), typeof(IDocumentsEvents_EventProvider)), ComVisible(false)]
    public interface IDocumentsEvents_Event { }

    [ComEventInterface(typeof(IEngineEvents), typeof(IEngineEvents_EventProvider)), ComVisible(false)]
    public interface IEngineEvents_Event { }

    [ComEventInterface(typeof(IFormTemplateLibrariesEvents), typeof(IFormTemplateLibrariesEvents_EventProvider)), ComVisible(false)]
    public interface IFormTemplateLibrariesEvents_Event { }

    [ComEventInterface(typeof(IFormTemplateLibraryEvents), typeof(IFormTemplateLibraryEvents_EventProvider)), ComVisible(false)]
    public interface IFormTemplateLibraryEvents_Event { }

    /// <summary>
    /// IPagesEvents_Event is the I-form counterpart of DPagesEvents_Event, which Pages lists.
    /// </summary>
    [ComEventInterface(typeof(IPagesEvents), typeof(IPagesEvents_EventProvider)), ComVisible(false)]
    public interface IPagesEvents_Event { }

    [ComEventInterface(typeof(IRecognitionLanguagesEvents), typeof(IRecognitionLanguagesEvents_EventProvider)), ComVisible(false)]
    public interface IRecognitionLanguagesEvents_Event { }

    [ComEventInterface(typeof(IScannerEvents), typeof(IScannerEvents_EventProvider)), ComVisible(false)]
    public interface IScannerEvents_Event { }

    [ComEventInterface(typeof(IScannersEvents), typeof(IScannersEvents_EventProvider)), ComVisible(false)]
    public interface IScannersEvents_Event { }

    [ComEventInterface(typeof(IWFHandlerEvents), typeof(IWFHandlerEvents_EventProvider)), ComVisible(false)]
    public interface IWFHandlerEvents_Event { }

    [ComEventInterface(typeof(IWFProgressEvents), typeof(IWFProgressEvents_EventProvider)), ComVisible(false)]
    public interface IWFProgressEvents_Event { }

    [ComEventInterface(typeof(IWFStepProgressEvents), typeof(IWFStepProgressEvents_EventProvider)), ComVisible(false)]
    public interface IWFStepProgressEvents_Event { }

    /// <summary>The dispatch form of IDocumentClassifierClassEvents; the engine calls its members by DispId, in IDocumentClassifierClassEvents's order.</summary>
    [ComImport, Guid("698FE7D2-866F-4348-A828-C3A7958484F2"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface DDocumentClassifierClassEvents
    {
        /// <summary>
        /// The engine sends DispId 1 through IDispatch.Invoke, and the call is matched by this
        /// number, not by the method name, so renumbering would route DocumentAdded calls to
        /// another member. InternalCall with MethodCodeType.Runtime marks the body as supplied by
        /// the runtime's COM stub. ComAliasName keeps the type library's LONG_PTR name as metadata,
        /// while UniqueID itself is declared and marshaled as a 32-bit int.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DocumentAdded([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierDocument Document, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID);
        /// <summary>
        /// DocumentRemoved takes the same two arguments as DocumentAdded, and only DispId 2 tells
        /// the two apart in the call.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DocumentRemoved([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierDocument Document, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID);
    }

    /// <summary>
    /// The delegate repeats DocumentAdded's parameters and marshaling attributes exactly, so a
    /// handler can take the arguments the dispatch call delivers unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void DDocumentClassifierClassEvents_DocumentAddedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierDocument Document, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

    /// <summary>
    /// This delegate matches DocumentRemoved in the same way, parameter for parameter.
    /// </summary>
    [ComVisible(false)]
    public delegate void DDocumentClassifierClassEvents_DocumentRemovedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierDocument Document, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

    /// <summary>The dispatch form of IDocumentClassifierProjectEvents; the engine calls its members by DispId, in IDocumentClassifierProjectEvents's order.</summary>
    [ComImport, Guid("7C8CE59B-5375-46CE-AC20-7A7E1787B47B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface DDocumentClassifierProjectEvents
    {
        /// <summary>
        /// ClassAdded and ClassRemoved carry the class object and its UniqueID, with the same
        /// LONG_PTR alias as the class events above.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ClassAdded([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierClass Class, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ClassRemoved([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierClass Class, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID);
        /// <summary>
        /// ClassNameChanged adds the new name as a BSTR, which the marshaler turns into a managed
        /// string for the call.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ClassNameChanged([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierClass Class, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [In] [MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// A bool with no MarshalAs in a COM interface method travels as a VARIANT_BOOL, where true
        /// is -1 (all bits set) and false is 0.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ProjectTrained([In] bool Success);
        /// <summary>
        /// Progress carries two percentages, the file name as a BSTR and a page number, and nothing
        /// in this declaration limits their ranges.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Progress([In] int OverallPercent, [In] int Percent, [In] [MarshalAs(UnmanagedType.BStr)] string File, [In] int Page);
        /// <summary>
        /// ClassificationReady, DispId 6, is the last member, and its Success arrives as a
        /// VARIANT_BOOL like ProjectTrained's.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ClassificationReady([In] bool Success);
    }

    /// <summary>
    /// The six delegates below match the methods of DDocumentClassifierProjectEvents parameter for
    /// parameter, in DispId order 1 through 6.
    /// </summary>
    [ComVisible(false)]
    public delegate void DDocumentClassifierProjectEvents_ClassAddedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierClass Class, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

    [ComVisible(false)]
    public delegate void DDocumentClassifierProjectEvents_ClassRemovedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierClass Class, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

    [ComVisible(false)]
    public delegate void DDocumentClassifierProjectEvents_ClassNameChangedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierClass Class, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [In] [MarshalAs(UnmanagedType.BStr)] string Name);

    /// <summary>
    /// The ProjectTrained handler receives Success already converted from VARIANT_BOOL to a managed
    /// bool.
    /// </summary>
    [ComVisible(false)]
    public delegate void DDocumentClassifierProjectEvents_ProjectTrainedEventHandler([In] bool Success);

    /// <summary>
    /// The Progress handler gets File as a managed string copied from the BSTR, in the same
    /// argument order as the dispatch method.
    /// </summary>
    [ComVisible(false)]
    public delegate void DDocumentClassifierProjectEvents_ProgressEventHandler([In] int OverallPercent, [In] int Percent, [In] [MarshalAs(UnmanagedType.BStr)] string File, [In] int Page);

    [ComVisible(false)]
    public delegate void DDocumentClassifierProjectEvents_ClassificationReadyEventHandler([In] bool Success);

    /// <summary>The dispatch form of IDocumentClassifierProjectsEvents; the engine calls its members by DispId, in IDocumentClassifierProjectsEvents's order.</summary>
    [ComImport, Guid("D0B3FF81-DC29-46C0-8EC8-19998E8CCF5D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface DDocumentClassifierProjectsEvents
    {
        /// <summary>
        /// The parameter has the same name as its type. C# reads the first
        /// DocumentClassifierProject as the type and the second as the parameter, so the two do not
        /// clash.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ProjectAdded([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierProject DocumentClassifierProject, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ProjectRemoved([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierProject DocumentClassifierProject, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID);
        /// <summary>
        /// ProjectNameChanged is the only member of this interface that carries a string, the new
        /// name as a BSTR.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ProjectNameChanged([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierProject DocumentClassifierProject, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [In] [MarshalAs(UnmanagedType.BStr)] string Name);
    }

    /// <summary>
    /// These three delegates carry the dispatch form's arguments. The sink helper in this folder
    /// holds the I-form delegates instead and calls its parameters project, index and name.
    /// </summary>
    [ComVisible(false)]
    public delegate void DDocumentClassifierProjectsEvents_ProjectAddedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierProject DocumentClassifierProject, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

    [ComVisible(false)]
    public delegate void DDocumentClassifierProjectsEvents_ProjectRemovedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierProject DocumentClassifierProject, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

    /// <summary>
    /// The last handler mirrors ProjectNameChanged, ending with the new name as a managed string.
    /// </summary>
    [ComVisible(false)]
    public delegate void DDocumentClassifierProjectsEvents_ProjectNameChangedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierProject DocumentClassifierProject, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [In] [MarshalAs(UnmanagedType.BStr)] string Name);
    /// <summary>A meta word of a classifier project, a SAFEARRAY record.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DCMETAWORD { }

    /// <summary>An n-gram of a classifier class, a SAFEARRAY record.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DCNGRAM { }

    /// <summary>
    /// DCMatchDecision has no members. Its underlying type is int, so any int cast to it is
    /// accepted and prints as the number.
    /// </summary>
    public enum DCMatchDecision { }

    /// <summary>
    /// RECOGNITIONMODULE also has no members, so the same holds for it: any int cast to it is
    /// accepted.
    /// </summary>
    public enum RECOGNITIONMODULE { }

    /// <summary>
    /// ImageInfo through WFStep declare no members, so code that holds one can only store it or
    /// pass it on.
    /// </summary>
    public interface ImageInfo { }

    /// <summary>
    /// SettingManager, like the interfaces around it, has neither ComImport nor a Guid here.
    /// </summary>
    public interface SettingManager { }

    public interface UDItem { }

    public interface UDSection { }

    /// <summary>
    /// WFInfoTag, WFObject and WFStep are the item types the WFInfoTags, WFObjects and WFSteps
    /// names suggest, and like the others they carry no members.
    /// </summary>
    public interface WFInfoTag { }

    public interface WFObject { }

    /// <summary>
    /// WFStep is the last declaration in the namespace.
    /// </summary>
    public interface WFStep { }
}
