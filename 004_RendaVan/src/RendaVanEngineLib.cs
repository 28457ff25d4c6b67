/*
 * Declares managed views of COM scanner, scanner-collection, removed-line and text-search objects,
 * so .NET code can call them through runtime callable wrappers. IScanner, IScanners, ISearchText
 * and IRemovedLines are dual interfaces, reachable both by vtable and by IDispatch through the
 * listed DispIds. The two collection interfaces expose their contents to foreach through the
 * standard new-enum member. IScannerEvents and IScannersEvents are IUnknown-only callback
 * interfaces that the component calls to report completion, progress, loaded settings and
 * selection changes. The delegates, hidden from COM, repeat those callback signatures for managed
 * handlers.
 */
namespace RendaVan
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Takes a LANGUAGES value and an enabled flag. Marking it ComVisible(false) keeps this
    /// managed-only type out of any type library exported from the assembly.
    /// </summary>
    [ComVisible(false)]
    public delegate void IRecognitionLanguagesEvents_LanguageChangedEventHandler([In] RendaVan.LANGUAGES Language, [In] bool Enabled);

    /// <summary>
    /// Adds no members beyond enumeration. Because the enumerator is untyped, callers receive each
    /// item as object and must cast it.
    /// </summary>
    [Guid("57BA5AF3-2487-4367-9CFA-D837EFE2E305"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    [ComImport]
    public interface IRemovedLines : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the IEnumVARIANT
        /// that the component returns as a managed IEnumerator, which is what lets foreach run over
        /// the wrapper. The hidden and restricted flags keep the member out of object browsers and
        /// scripting clients.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// For a ComImport dual interface, the order in which members are declared fixes their vtable
    /// slots, so members must not be reordered, inserted or removed. The DispIds do not follow
    /// declaration order: LoadSettings (0x34) is declared after SaveSettings (0x35), and early
    /// binding still depends on declaration order.
    /// </summary>
    [ComImport, Guid("910D66EB-8EAD-42BA-8194-3B08B02C89B4"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IScanner
    {
        /// <summary>
        /// Percent defaults to true when a managed caller omits it. The matching setter has no
        /// default, so every write states its scale explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        int GetBrightness([In] bool Percent = true);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x14)]
        void SetBrightness([In] bool Percent, [In] int Brightness);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        int GetContrast([In] bool Percent = true);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        void SetContrast([In] bool Percent, [In] int Contrast);
        /// <summary>
        /// Asynchronously has no default and must always be passed. The string is marshaled as a
        /// COM BSTR for the duration of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        void Init([In] bool Asynchronously, [In, MarshalAs(UnmanagedType.BStr)] string FileName="");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x33)]
        void SetDefaults();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x35)]
        void SaveSettings([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x34)]
        void LoadSettings([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x36)]
        void ResetScanner();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x37)]
        void ReserveScanner();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x38)]
        void ReleaseScanner();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x39)]
        RendaVan.RSDST GetUIMode(out bool Keep);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3a)]
        void SetUIMode([In] RendaVan.RSDST UIMode, [In] bool Keep=true);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3b)]
        void GetScannerSize(out int Width, out int Height);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(60)]
        void GetFlatbedSize(out int Width, out int Height);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3d)]
        void GetADFSize(out int Width, out int Height);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e)]
        void GetTransparencySize(out int Width, out int Height);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f)]
        bool IsPaperSizeSupported([In] RendaVan.RSDPP PaperSize, [In] bool Portrait, [In] RendaVan.RSDPS PaperSource);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40)]
        void SetPaperSize([In] int Width, [In] int Height);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x41)]
        void GetPaperSize(out int Width, out int Height);
        /// <summary>
        /// Arguments run left, top, width, height, the same order in which GetScanArea writes them
        /// back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x42)]
        void SetScanArea([In] int left, [In] int top, [In] int Width, [In] int Height);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x43)]
        void GetScanArea(out int left, out int top, out int Width, out int Height);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x44)]
        void PreloadADF();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x45)]
        void UnloadADF();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(70)]
        void ReloadADF();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x48)]
        void ScanPages([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] RendaVan.IMF_FORMAT Format, [In] bool Asynchronously, [In] bool Append=true);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4c)]
        void GetStandardPaperSize([In] RendaVan.RSDPP PaperSize, out int Width, out int Height);
        /// <summary>
        /// Returns a Scanner interface marshaled from a COM interface pointer and takes a
        /// SettingManager interface as input. CopyTo and CopyFrom accept the same argument type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4f)]
        RendaVan.Scanner CloneAt([In, MarshalAs(UnmanagedType.Interface)] RendaVan.SettingManager SettingManager);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4d)]
        void CopyTo([In, MarshalAs(UnmanagedType.Interface)] RendaVan.SettingManager SettingManager);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4e)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] RendaVan.SettingManager SettingManager);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(80)]
        void Select();
        /// <summary>
        /// The SAFEARRAY of VT_RECORD comes back as a System.Array whose elements are
        /// RSDSUPPORTEDPAPER structs, so callers index it or cast its elements to that type.
        /// </summary>
        [DispId(0x52)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(RendaVan.RSDSUPPORTEDPAPER))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Array SupportedPapers([In] RendaVan.RSDPS PaperSource);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x53)]
        void Unselect();
    }

    /// <summary>
    /// InterfaceIsIUnknown makes this a vtable-only interface with no IDispatch. The component
    /// calls into its slots in declaration order, so the four methods must keep their order and
    /// signatures.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("2B5D2A0C-2900-4459-97E3-77E7A9343BD8")]
    public interface IScannerEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ScanInitFinished([In, MarshalAs(UnmanagedType.Interface)] RendaVan.Scanner Scanner, [In] int ErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ScanFinished([In, MarshalAs(UnmanagedType.Interface)] RendaVan.Scanner Scanner, [In] int ErrorCode);
        /// <summary>
        /// Continue is [In, Out], so a value the handler assigns is marshaled back to the component
        /// when the callback returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ScanContinue([In, MarshalAs(UnmanagedType.Interface)] RendaVan.Scanner Scanner, [In, Out] ref bool Continue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ScanProgress([In, MarshalAs(UnmanagedType.Interface)] RendaVan.Scanner Scanner, [In] int Percent, [In, Out] ref bool Continue);
    }

    /// <summary>
    /// Each of these four delegates mirrors one IScannerEvents method exactly, including the ref on
    /// Continue, so a managed handler receives the same arguments the COM callback carries.
    /// </summary>
    [ComVisible(false)]
    public delegate void IScannerEvents_ScanContinueEventHandler([In, MarshalAs(UnmanagedType.Interface)] RendaVan.Scanner Scanner, [In, Out] ref bool Continue);

    [ComVisible(false)]
    public delegate void IScannerEvents_ScanFinishedEventHandler([In, MarshalAs(UnmanagedType.Interface)] RendaVan.Scanner Scanner, [In] int ErrorCode);

    [ComVisible(false)]
    public delegate void IScannerEvents_ScanInitFinishedEventHandler([In, MarshalAs(UnmanagedType.Interface)] RendaVan.Scanner Scanner, [In] int ErrorCode);

    [ComVisible(false)]
    public delegate void IScannerEvents_ScanProgressEventHandler([In, MarshalAs(UnmanagedType.Interface)] RendaVan.Scanner Scanner, [In] int Percent, [In, Out] ref bool Continue);

    /// <summary>
    /// Combines enumeration of the available scanners with settings persistence, a wizard and
    /// retrieval of the selected Scanner.
    /// </summary>
    [Guid("D5E5C519-C2F3-442E-AE5B-BA77422F68E3"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface IScanners : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// hWnd is a 64-bit long tagged with the LONG_PTR alias. Its default of 0, together with
        /// the other defaults, applies only to managed callers that omit those arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        void ScannerWizard([In, MarshalAs(UnmanagedType.BStr)] string ApplicationName="RendaVan v16.0", [In, ComAliasName("RendaVan.LONG_PTR")] long hWnd = 0L, [In] bool Asynchronously=true);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x33)]
        void LoadSettings([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x34)]
        void SaveSettings([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// The standard width and height for the given paper format come back through out
        /// parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x35)]
        void GetPaperSize([In] RendaVan.RSDPP PaperFormat, out int Width, out int Height);
        /// <summary>
        /// Because the parameter is Optional, callers may omit the SettingManager argument. The
        /// result is marshaled back as a Scanner interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x36)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        RendaVan.Scanner Selected([In, Optional, MarshalAs(UnmanagedType.Interface)] RendaVan.SettingManager Setting);
    }

    /// <summary>
    /// Every callback receives the Scanners collection that raised it. SelectionChanged also passes
    /// a Scanner, whose parameter has no [In] attribute, unlike the others.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("262EDD8D-27CE-43AA-A501-6E2C976BCAB3"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IScannersEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ScanWizardFinished([In, MarshalAs(UnmanagedType.Interface)] RendaVan.Scanners Scanners, [In] int ErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SettingsLoaded([In, MarshalAs(UnmanagedType.Interface)] RendaVan.Scanners Scanners);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SelectionChanged([In, MarshalAs(UnmanagedType.Interface)] RendaVan.Scanners Scanners, [MarshalAs(UnmanagedType.Interface)] RendaVan.Scanner Scanner);
    }

    /// <summary>
    /// Matches ScanWizardFinished: the collection plus an integer error code.
    /// </summary>
    [ComVisible(false)]
    public delegate void IScannersEvents_ScanWizardFinishedEventHandler([In, MarshalAs(UnmanagedType.Interface)] RendaVan.Scanners Scanners, [In] int ErrorCode);

    /// <summary>
    /// Matches SelectionChanged, including its Scanner parameter without [In].
    /// </summary>
    [ComVisible(false)]
    public delegate void IScannersEvents_SelectionChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] RendaVan.Scanners Scanners, [MarshalAs(UnmanagedType.Interface)] RendaVan.Scanner Scanner);

    /// <summary>
    /// Matches SettingsLoaded, which carries only the collection.
    /// </summary>
    [ComVisible(false)]
    public delegate void IScannersEvents_SettingsLoadedEventHandler([In, MarshalAs(UnmanagedType.Interface)] RendaVan.Scanners Scanners);

    /// <summary>
    /// Dual interface with small consecutive DispIds (10 to 13). Here too, declaration order fixes
    /// the vtable layout.
    /// </summary>
    [ComImport, Guid("6CE5E81B-D4C3-4ACE-A582-A1B5BF9A62BF"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ISearchText
    {
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void Next();
        /// <summary>
        /// Takes a FindTextAction value and a bool, and returns nothing.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void Process([In] RendaVan.FindTextAction Action, [In] bool Set);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void Redact();
        /// <summary>
        /// Returns the text as a BSTR converted to a managed string, and fills a FINDTEXTCONTEXT
        /// struct through the out parameter in the same call.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Text(out RendaVan.FINDTEXTCONTEXT Context);
    }
}
