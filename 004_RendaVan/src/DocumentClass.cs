/*
 * Wraps a COM document object whose methods are all extern runtime calls forwarded through COM
 * interop, so there is no .NET body to change here and every signature, DispId and marshaling
 * attribute must agree with the COM type information. The methods cover opening, saving and
 * closing; loading, scanning or saving page images; preprocessing and zone location; recognition
 * and result conversion; and named data sets keyed by CD_TYPE plus a name. Many settings come in
 * Set/Get pairs, where the getter returns through out parameters what the setter takes in. Events
 * come through the four source interfaces named on the class.
 */
namespace RendaVan
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the CLSID used to create the object, and DefaultMember names Engine as the
    /// default member for InvokeMember. ComSourceInterfaces lists four event interfaces, separated
    /// by \0 and ended by a double \0.
    /// </summary>
    [Guid("017CAEFC-7FA9-4947-AF35-628A322B9A60")]
    [DefaultMember("Engine")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("RendaVan.DDocumentEvents\0RendaVan.DDocumentCheckEvents\0RendaVan.IDocumentEvents\0RendaVan.IDocumentCheckEvents\0\0")]
    [ComImport]
    public class DocumentClass : IDocument, Document, DDocumentEvents_Event, DDocumentCheckEvents_Event, IDocumentEvents_Event, IDocumentCheckEvents_Event
    {
        /// <summary>
        /// DocName is passed as a COM BSTR, and a failure HRESULT from the COM object comes back to
        /// the caller as an exception.
        /// </summary>
        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Open([In, MarshalAs(UnmanagedType.BStr)] string DocName);
        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Close();
        /// <summary>
        /// DocName here is an optional VARIANT (UnmanagedType.Struct) rather than a BSTR, so a
        /// caller may leave it out.
        /// </summary>
        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Save([MarshalAs(UnmanagedType.Struct), Optional, In] object DocName);
        [DispId(57)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetDefaults();
        [DispId(58)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LoadSettings([MarshalAs(UnmanagedType.BStr), In] string SettingFile);
        [DispId(59)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveSettings([In, MarshalAs(UnmanagedType.BStr)] string SettingFile);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(60)]
        public virtual extern void ClearModified();
        /// <summary>
        /// When arguments are omitted, FileName is sent as an empty string and InsertPos and
        /// IMAGEINDEX as -1. The returned Page is a COM interface wrapped in a runtime callable
        /// wrapper.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(61)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Page LoadImage([MarshalAs(UnmanagedType.BStr), In] string FileName = "", [In] int InsertPos = -1, [In] int IMAGEINDEX = -1);
        /// <summary>
        /// Works like LoadImage, except that the page comes from the given Scanner; InsertPos has
        /// the same -1 default.
        /// </summary>
        [DispId(62)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Page ScanImage([MarshalAs(UnmanagedType.Interface), In] Scanner UsedScanner, [In] int InsertPos = -1);
        /// <summary>
        /// Takes an in-memory bitmap interface instead of a file path, with the same InsertPos
        /// default.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(63)]
        public virtual extern Page LoadBitmap([In, MarshalAs(UnmanagedType.Interface)] MemoryBitmap Bitmap, [In] int InsertPos = -1);
        /// <summary>
        /// Only FileName and Format are required. The five trailing VARIANTs are optional and keep
        /// this order, so a caller who supplies a later one must name it or fill the ones before
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(64)]
        public virtual extern void SaveImages([MarshalAs(UnmanagedType.BStr), In] string FileName, [In] IMF_FORMAT Format, [In, MarshalAs(UnmanagedType.Struct), Optional] object MultiPage, [In, MarshalAs(UnmanagedType.Struct), Optional] object Range, [In, Optional, MarshalAs(UnmanagedType.Struct)] object NumberingBase, [Optional, In, MarshalAs(UnmanagedType.Struct)] object NumberingDigits, [Optional, In, MarshalAs(UnmanagedType.Struct)] object IMAGEINDEX);
        /// <summary>
        /// Pages is an optional VARIANT; an argument of the same name appears on LocateZones,
        /// Recognize, ConvertResults, ProcessPages' Images and the Apply...Template methods.
        /// </summary>
        [DispId(65)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ImagePreprocess([In, Optional, MarshalAs(UnmanagedType.Struct)] object Pages);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(66)]
        public virtual extern void SetPreprocessTemplate([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] bool Embedded);
        /// <summary>
        /// The COM call fills both out parameters, and the marshaler turns the returned BSTR into a
        /// managed string.
        /// </summary>
        [DispId(67)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetPreprocessTemplate([MarshalAs(UnmanagedType.BStr)] out string Name, out bool Embedded);
        /// <summary>
        /// Unlike SetPreprocessTemplate, this also takes a Pages selection.
        /// </summary>
        [DispId(68)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ApplyPreprocessTemplate([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] bool Embedded, [MarshalAs(UnmanagedType.Struct), Optional, In] object Pages);
        [DispId(69)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LocateZones([Optional, In, MarshalAs(UnmanagedType.Struct)] object Pages);
        /// <summary>
        /// The CD methods key each data set by CD_TYPE and Name. Import and export also take a
        /// FileName, while CDRemove takes only the key.
        /// </summary>
        [DispId(70)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CDImport([In] CD_TYPE Type, [MarshalAs(UnmanagedType.BStr), In] string Name, [MarshalAs(UnmanagedType.BStr), In] string FileName);
        [DispId(71)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CDExport([In] CD_TYPE Type, [In, MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr), In] string FileName);
        [DispId(72)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CDRemove([In] CD_TYPE Type, [In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Returns an int per CD_TYPE. CDName and CDNameEx take an Index in place of a Name, and
        /// CDNameEx also returns FullPath.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(73)]
        public virtual extern int CDCount([In] CD_TYPE Type);
        [DispId(74)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string CDName([In] CD_TYPE Type, [In] int Index);
        /// <summary>
        /// Data crosses as a VARIANT, and CDGetData hands one back as object, so callers must cast
        /// the result themselves.
        /// </summary>
        [DispId(75)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CDSetData([In] CD_TYPE Type, [In, MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.Struct), In] object Data);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(76)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object CDGetData([In] CD_TYPE Type, [MarshalAs(UnmanagedType.BStr), In] string Name);
        [DispId(77)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ApplyZoneTemplate([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] bool Embedded, [MarshalAs(UnmanagedType.Struct), In, Optional] object Pages);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(78)]
        public virtual extern void ApplyFormTemplate([MarshalAs(UnmanagedType.BStr), In] string Name, [In] bool Embedded, [MarshalAs(UnmanagedType.Struct), In, Optional] object Pages);
        [DispId(79)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTrainingData([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] bool Embedded);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(80)]
        public virtual extern void GetTrainingData([MarshalAs(UnmanagedType.BStr)] out string Name, out bool Embedded);
        /// <summary>
        /// Unlike the other getters, this also returns an optional SectionName VARIANT, matching
        /// the extra argument that SetUserDictionary takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(81)]
        public virtual extern void GetUserDictionary([MarshalAs(UnmanagedType.BStr)] out string Name, out bool Embedded, [Optional, MarshalAs(UnmanagedType.Struct)] out object SectionName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(82)]
        public virtual extern void SetUserDictionary([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] bool Embedded, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SectionName);
        [DispId(83)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Recognize([In, Optional, MarshalAs(UnmanagedType.Struct)] object Pages);
        /// <summary>
        /// All three arguments are optional; an omitted FileName is sent as an empty string through
        /// DefaultParameterValue.
        /// </summary>
        [DispId(84)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ConvertResults([In, Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string FileName, [MarshalAs(UnmanagedType.Interface), In, Optional] Converter Converter, [In, MarshalAs(UnmanagedType.Struct), Optional] object Pages);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(85)]
        public virtual extern void ExecuteWorkflow([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// Red, Green and Blue are plain ints, and no range check happens on the .NET side.
        /// </summary>
        [DispId(86)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetDropoutColorWeights([In] int Red, [In] int Green, [In] int Blue);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(87)]
        public virtual extern void GetDropoutColorWeights(out int Red, out int Green, out int Blue);
        /// <summary>
        /// Color carries the stdole OLE_COLOR alias as a uint, so a color must be packed into that
        /// 32-bit form (red in the low byte) before the call.
        /// </summary>
        [DispId(88)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetThumbnailImgInfo([MarshalAs(UnmanagedType.Interface), In] ImageInfo Info, [In, ComAliasName("stdole.OLE_COLOR")] uint Color);
        [DispId(89)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetThumbnailImgInfo([MarshalAs(UnmanagedType.Interface)] out ImageInfo Info, [ComAliasName("stdole.OLE_COLOR")] out uint Color);
        /// <summary>
        /// Images, OutputFileName and Converter are all optional, and an omitted OutputFileName is
        /// sent as an empty string.
        /// </summary>
        [DispId(90)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ProcessPages([MarshalAs(UnmanagedType.Struct), Optional, In] object Images, [In, Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string OutputFileName, [In, MarshalAs(UnmanagedType.Interface), Optional] Converter Converter);
        [DispId(93)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetZoneTemplate([MarshalAs(UnmanagedType.BStr), In] string Name, [In] bool Embedded);
        [DispId(94)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetZoneTemplate([MarshalAs(UnmanagedType.BStr)] out string Name, out bool Embedded);
        /// <summary>
        /// Returns both the name and the full path at one index through BSTR out parameters.
        /// </summary>
        [DispId(97)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CDNameEx([In] CD_TYPE Type, [In] int Index, [MarshalAs(UnmanagedType.BStr)] out string Name, [MarshalAs(UnmanagedType.BStr)] out string FullPath);
        [DispId(99)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EnableUIMode([In] bool Enable);
        /// <summary>
        /// Page, Position and WordEnvLen are ints, while WordList is a required VARIANT; the result
        /// comes back as a SearchText interface.
        /// </summary>
        [DispId(0x6d)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SearchText GetFindText([In] int Page, [In] int Position, [In, MarshalAs(UnmanagedType.Struct)] object WordList, [In] FINDTEXTFLAG Flags, [In] int WordEnvLen);
        /// <summary>
        /// Reads a string property selected by DOCUMENT_PROPERTY; SetDocumentProperty writes one,
        /// and both cross as BSTR.
        /// </summary>
        [DispId(0x70)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDocumentProperty([In] DOCUMENT_PROPERTY Type);
        [DispId(0x71)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetDocumentProperty([In] DOCUMENT_PROPERTY Type, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        [DispId(0x75)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CleanBuffers();
    }
}
