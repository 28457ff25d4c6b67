/*
 * Declares the managed side of a COM automation type library: dispatch-only event interfaces, a
 * delegate for each event method and enums for option values passed across the boundary. Each
 * event interface has a fixed GUID and the FDispatchable flag, so a sink implementing it is
 * reached through IDispatch::Invoke using the DispIds listed, not through method order. The
 * delegates repeat each event's parameters and marshalling and are kept out of COM exports. No
 * declaration has a managed body: every event method is InternalCall with runtime-supplied code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

#pragma warning disable 1591

namespace RendaVan
{

    /// <summary>
    /// Engine notifications keyed by DispId 1 and 2. Because the interface is dispatch-only,
    /// changing a DispId breaks the match with the COM caller, while reordering the methods does
    /// not.
    /// </summary>
    [ComImport(), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("216824DB-8A91-4ABB-9C18-AE2500168C48"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface DEngineEvents
    {
        /// <summary>
        /// Path and Module arrive as BSTRs and are converted to managed strings. Status is an enum
        /// carried by its integer value.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ModuleStateChange([In, MarshalAs(UnmanagedType.BStr)] string Path, [In, MarshalAs(UnmanagedType.BStr)] string Module, [In] MODULESTATUS Status);

        /// <summary>
        /// HandleCaller keeps the type library alias name through ComAliasName but is held in a
        /// 64-bit long whatever the process bitness.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Help([In] HELPCALLER HELPCALLER, [In] [ComAliasName("RendaVan.LONG_PTR")] long HandleCaller, [In] HELPTYPE HELPTYPE, [In] int HelpItem);
    }

    /// <summary>
    /// Same parameter list and marshalling as DEngineEvents.Help, so a method that fits one fits
    /// the other. ComVisible(false) keeps the delegate out of COM type export.
    /// </summary>
    [ComVisible(false)]
    public delegate void DEngineEvents_HelpEventHandler([In] HELPCALLER HELPCALLER, [In] [ComAliasName("RendaVan.LONG_PTR")] long HandleCaller, [In] HELPTYPE HELPTYPE, [In] int HelpItem);
    
    /// <summary>
    /// Mirrors DEngineEvents.ModuleStateChange, including the BSTR marshalling of both strings.
    /// </summary>
    [ComVisible(false)]
    public delegate void DEngineEvents_ModuleStateChangeEventHandler([In, MarshalAs(UnmanagedType.BStr)] string Path, [In, MarshalAs(UnmanagedType.BStr)] string Module, [In] MODULESTATUS Status);
    
    /// <summary>
    /// Page notifications with DispIds 100 to 109, each marked PreserveSig unlike the other event
    /// interfaces here. Every method takes the Pages collection as its first argument, followed by
    /// page identifiers and positions.
    /// </summary>
    [ComImport(), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("1F90C0F1-71E1-4DAF-9AAB-0D629587F308"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface DPagesEvents
    {
        /// <summary>
        /// Both the old and new state are passed, so a handler can tell which transition happened
        /// without querying the page.
        /// </summary>
        [DispId(100), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageStateChanged([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int PageIndex, [In] PAGESTATE OldPageState, [In] PAGESTATE NewPageState);

        /// <summary>
        /// Both the unique IDs and the indices of the previously and newly active page are
        /// supplied, in the order old ID, new ID, old index, new index.
        /// </summary>
        [DispId(101), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ActivePageChanged([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int OldPageUniqueID, [In] int NewPageUniqueID, [In] int OldPageIndex, [In] int NewPageIndex);

        [DispId(102), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StatisticsChanged([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int PageIndex);

        [DispId(103), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageInserted([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int PageIndex);

        [DispId(104), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageRemoved([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int PageIndex);

        /// <summary>
        /// The two arrays are marshalled from SAFEARRAYs of 4-byte integers (VT_I4) and typed as
        /// System.Array, so elements are read through Array members such as GetValue.
        /// </summary>
        [DispId(105), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PagesRemoved([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array PageUniqueIDs, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array PageIndices);

        [DispId(106), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageMoved([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int OldPageIndex, [In] int NewPageIndex);

        /// <summary>
        /// Three VT_I4 SAFEARRAYs carry the IDs, the old positions and the new positions of the
        /// moved pages.
        /// </summary>
        [DispId(107), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PagesMoved([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array PageUniqueIDs, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array OldPageIndices, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array NewPageIndices);

        [DispId(108), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ImageChanged([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int PageIndex);

        /// <summary>
        /// Only the collection is passed, with no IDs or indices, so any new order has to be read
        /// back from Pages itself.
        /// </summary>
        [DispId(109), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PagesReordered([In, MarshalAs(UnmanagedType.Interface)] Pages Pages);
    }

    /// <summary>
    /// Parameter order must match ActivePageChanged exactly, because the IDs and indices are all
    /// plain ints and a swap would still compile.
    /// </summary>
    [ComVisible(false)]
    public delegate void DPagesEvents_ActivePageChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int OldPageUniqueID, [In] int NewPageUniqueID, [In] int OldPageIndex, [In] int NewPageIndex);

    [ComVisible(false)]
    public delegate void DPagesEvents_ImageChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int PageIndex);

    [ComVisible(false)]
    public delegate void DPagesEvents_PageInsertedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int PageIndex);

    [ComVisible(false)]
    public delegate void DPagesEvents_PageMovedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int OldPageIndex, [In] int NewPageIndex);

    [ComVisible(false)]
    public delegate void DPagesEvents_PageRemovedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int PageIndex);

    [ComVisible(false)]
    public delegate void DPagesEvents_PageStateChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int PageIndex, [In] PAGESTATE OldPageState, [In] PAGESTATE NewPageState);

    /// <summary>
    /// Mirrors PagesMoved; all three arrays keep the SafeArray VT_I4 marshalling and arrive as
    /// System.Array.
    /// </summary>
    [ComVisible(false)]
    public delegate void DPagesEvents_PagesMovedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array PageUniqueIDs, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array OldPageIndices, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array NewPageIndices);

    /// <summary>
    /// Mirrors PagesRemoved, with the same VT_I4 SafeArray marshalling for both arrays.
    /// </summary>
    [ComVisible(false)]
    public delegate void DPagesEvents_PagesRemovedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array PageUniqueIDs, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array PageIndices);

    /// <summary>
    /// Takes only the Pages collection, matching PagesReordered.
    /// </summary>
    [ComVisible(false)]
    public delegate void DPagesEvents_PagesReorderedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Pages Pages);

    [ComVisible(false)]
    public delegate void DPagesEvents_StatisticsChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int PageIndex);

    /// <summary>
    /// Single-event dispatch interface whose only DispId is 100.
    /// </summary>
    [ComImport(), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("7ACDC17C-F5ED-4253-A1A4-C01292041A94"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface DRecognitionLanguagesEvents
    {
        /// <summary>
        /// Language identifies which entry changed and Enabled gives its new on or off value.
        /// </summary>
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LanguageChanged([In] LANGUAGES Language, [In] bool Enabled);
    }

    /// <summary>
    /// Mirrors LanguageChanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void DRecognitionLanguagesEvents_LanguageChangedEventHandler([In] LANGUAGES Language, [In] bool Enabled);
    
    /// <summary>
    /// Scanner notifications with DispIds 1 to 4. The two Finished events report an integer
    /// ErrorCode, and the other two pass a by-reference flag back to the caller.
    /// </summary>
    [ComImport(), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("D6890525-8A05-49E8-88E4-CC102394199E"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface DScannerEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ScanInitFinished([In, MarshalAs(UnmanagedType.Interface)] Scanner Scanner, [In] int ErrorCode);

        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ScanFinished([In, MarshalAs(UnmanagedType.Interface)] Scanner Scanner, [In] int ErrorCode);

        /// <summary>
        /// Continue is passed in both directions, so the value a handler leaves in it is what the
        /// COM caller reads back after the call returns.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ScanContinue([In, MarshalAs(UnmanagedType.Interface)] Scanner Scanner, [In, Out] ref bool Continue);

        /// <summary>
        /// Percent is a plain int with no range check on this side. Continue behaves as in
        /// ScanContinue.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ScanProgress([In, MarshalAs(UnmanagedType.Interface)] Scanner Scanner, [In] int Percent, [In, Out] ref bool Continue);
    }

    /// <summary>
    /// Handlers must assign to the ref parameter itself; writing to a local copy does not reach the
    /// caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void DScannerEvents_ScanContinueEventHandler([In, MarshalAs(UnmanagedType.Interface)] Scanner Scanner, [In, Out] ref bool Continue);
    
    [ComVisible(false)]
    public delegate void DScannerEvents_ScanFinishedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Scanner Scanner, [In] int ErrorCode);

    [ComVisible(false)]
    public delegate void DScannerEvents_ScanInitFinishedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Scanner Scanner, [In] int ErrorCode);

    /// <summary>
    /// Keeps both Percent and the ref Continue, so handlers can report back on every progress call.
    /// </summary>
    [ComVisible(false)]
    public delegate void DScannerEvents_ScanProgressEventHandler([In, MarshalAs(UnmanagedType.Interface)] Scanner Scanner, [In] int Percent, [In, Out] ref bool Continue);

    /// <summary>
    /// Notifications from the scanner collection with DispIds 100 to 102.
    /// </summary>
    [ComImport(), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("0447F763-AA7D-4922-BF73-74585BF3266A"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface DScannersEvents
    {
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ScanWizardFinished([In, MarshalAs(UnmanagedType.Interface)] Scanners Scanners, [In] int ErrorCode);

        [DispId(101), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SettingsLoaded([In, MarshalAs(UnmanagedType.Interface)] Scanners Scanners);

        /// <summary>
        /// Scanner has no explicit [In]. By-value interface parameters default to in-only, so it
        /// marshals the same way as the first argument.
        /// </summary>
        [DispId(102), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SelectionChanged([In, MarshalAs(UnmanagedType.Interface)] Scanners Scanners, [MarshalAs(UnmanagedType.Interface)] Scanner Scanner);
    }

    [ComVisible(false)]
    public delegate void DScannersEvents_ScanWizardFinishedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Scanners Scanners, [In] int ErrorCode);

    /// <summary>
    /// Like the interface method, leaves the second parameter without [In], with the same in-only
    /// default.
    /// </summary>
    [ComVisible(false)]
    public delegate void DScannersEvents_SelectionChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Scanners Scanners, [MarshalAs(UnmanagedType.Interface)] Scanner Scanner);

    [ComVisible(false)]
    public delegate void DScannersEvents_SettingsLoadedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Scanners Scanners);

    /// <summary>
    /// Workflow notifications with DispIds 1 to 7. Every method receives the WFHandler first, so
    /// one sink can tell which handler raised the event.
    /// </summary>
    [ComImport(), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("8A654D79-7483-4E63-B19B-0DA5DA3C8DC3"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface DWFHandlerEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WorkflowBegin([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler);

        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WorkflowEnd([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler);

        /// <summary>
        /// Severity comes as an enum value and the details come as a separate WFInfoTag interface,
        /// both in-only.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WorkflowInfo([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler, [In] WFSEVERITY Severity, [In, MarshalAs(UnmanagedType.Interface)] WFInfoTag Info);

        /// <summary>
        /// StepIndex appears in both interactive-mode events, so a handler can pair an enter with
        /// its matching leave by index.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EnterInteractiveMode([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler, [In] int StepIndex);

        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LeaveInteractiveMode([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler, [In] int StepIndex);

        /// <summary>
        /// Delivers the new WFObject with the step index it belongs to. The parameter name Object
        /// is legal in C# because only lowercase object is a keyword.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void NewWorkflowObject([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler, [In, MarshalAs(UnmanagedType.Interface)] WFObject Object, [In] int StepIndex);

        /// <summary>
        /// Reports the new state only; no previous state is passed.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WorkflowStateChanged([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler, [In] WFEXEC_STATE State);
    }

    [ComVisible(false)]
    public delegate void DWFHandlerEvents_EnterInteractiveModeEventHandler([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler, [In] int StepIndex);

    [ComVisible(false)]
    public delegate void DWFHandlerEvents_LeaveInteractiveModeEventHandler([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler, [In] int StepIndex);
    
    /// <summary>
    /// Mirrors NewWorkflowObject, keeping interface marshalling for both the handler and the
    /// object.
    /// </summary>
    [ComVisible(false)]
    public delegate void DWFHandlerEvents_NewWorkflowObjectEventHandler([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler, [In, MarshalAs(UnmanagedType.Interface)] WFObject Object, [In] int StepIndex);
    
    [ComVisible(false)]
    public delegate void DWFHandlerEvents_WorkflowBeginEventHandler([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler);

    [ComVisible(false)]
    public delegate void DWFHandlerEvents_WorkflowEndEventHandler([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler);

    /// <summary>
    /// Mirrors WorkflowInfo; Severity travels as the enum's integer value.
    /// </summary>
    [ComVisible(false)]
    public delegate void DWFHandlerEvents_WorkflowInfoEventHandler([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler, [In] WFSEVERITY Severity, [In, MarshalAs(UnmanagedType.Interface)] WFInfoTag Info);

    [ComVisible(false)]
    public delegate void DWFHandlerEvents_WorkflowStateChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] WFHandler Handler, [In] WFEXEC_STATE State);
    
    /// <summary>
    /// Values 0 to 5 are sequential and fit in the low three bits, while PEPPER and SALT use
    /// separate higher bits, so they never overlap the numbered modes. The enum has no Flags
    /// attribute.
    /// </summary>
    public enum DESPECKLE_METHOD
    {
        DESPECKLE_AUTO = 0,
        DESPECKLE_NORMAL = 1,
        DESPECKLE_INVERSE = 2,
        DESPECKLE_HALFTONE = 3,
        DESPECKLE_MEDIAN = 4,
        DESPECKLE_SMOOTHEDGE = 5,
        /// <summary>
        /// PEPPER is bit 3 (8) and SALT is bit 4 (16).
        /// </summary>
        DESPECKLE_PEPPER = 0x8,
        DESPECKLE_SALT = 0x10,
        /// <summary>
        /// 0x18 equals 0x8 | 0x10, so PEPPERANDSALT is exactly the two bits above combined: 8 + 16
        /// = 24.
        /// </summary>
        DESPECKLE_PEPPERANDSALT = 0x18
    }
    
    /// <summary>
    /// Values run without gaps from 0 to 10, and the Guid attribute ties the enum to its type
    /// library identity.
    /// </summary>
    [Guid("B953E27A-9ED7-41DD-B9EB-83CD343E1D18")]
    public enum DIALOG_FOLDER
    {
        DIALOG_FOLDER_DOCOPEN = 0,
        DIALOG_FOLDER_DOCSAVE = 1,
        DIALOG_FOLDER_LOADIMG = 2,
        DIALOG_FOLDER_CONVERT = 3,
        DIALOG_FOLDER_PREPROC = 4,
        DIALOG_FOLDER_ZONETMP = 5,
        DIALOG_FOLDER_USERDIC = 6,
        DIALOG_FOLDER_TRNDATA = 7,
        DIALOG_FOLDER_WORKFLW = 8,
        DIALOG_FOLDER_DOC2DOC_LOAD = 9,
        DIALOG_FOLDER_DOC2DOC_SAVE = 10
    }
    
    /// <summary>
    /// Values are not contiguous: TITLE is 0, SUBJECT is 1 and the rest are powers of two from 2 to
    /// 0x40, with no member for 3. Casting an arbitrary integer, such as 3, yields an undefined
    /// member, and the values cannot be used as array indexes.
    /// </summary>
    [Guid("1E8DDAE5-AD1F-425E-B5CD-487C4C9807AE")]
    public enum DOCUMENT_PROPERTY
    {
        DOCUMENT_PROPERTY_TITLE = 0,
        DOCUMENT_PROPERTY_SUBJECT = 1,
        DOCUMENT_PROPERTY_AUTHOR = 2,
        DOCUMENT_PROPERTY_MANAGER = 4,
        DOCUMENT_PROPERTY_COMPANY = 8,
        DOCUMENT_PROPERTY_CATEGORY = 0x10,
        DOCUMENT_PROPERTY_KEYWORDS = 0x20,
        DOCUMENT_PROPERTY_COMMENTS = 0x40
    }
    
    /// <summary>
    /// Values run without gaps from 0 to 7. Unlike DIALOG_FOLDER and DOCUMENT_PROPERTY, this enum
    /// carries no Guid attribute.
    /// </summary>
    public enum DTXTOUTPUTFORMATS
    {
        DTXT_TXTS = 0,
        DTXT_TXTCSV = 1,
        DTXT_TXTF = 2,
        DTXT_PDFIOT = 3,
        DTXT_XMLCOORD = 4,
        DTXT_BINARY = 5,
        DTXT_IOTPDF = 6,
        DTXT_IOTPDF_MRC = 7
    }    
}
