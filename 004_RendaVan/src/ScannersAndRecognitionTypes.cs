/*
 * Declares the managed side of a COM type library: value and flag enums, one record struct, and
 * COM-imported classes whose extern methods the runtime forwards to the native object. Many enums
 * are bit sets, and several carry a mask member that is the OR of a group of single-bit members,
 * so a capability word is tested with & against single flags and narrowed with the mask. The
 * classes use these types in their signatures: IsPaperSizeSupported takes RSDPP and RSDPS,
 * GetUIMode returns RSDST, and SupportedPapers returns RSDSUPPORTEDPAPER records. No class holds
 * managed state; each call crosses into COM, and late-bound callers resolve members by the DispId
 * on each one, not by its position in the file.
 */
namespace RendaVan
{


#pragma warning disable 1591

	/// <summary>
	/// Single-bit members from 1 to 256 form one group and 4096 to 32768 a second, with 512 to 2048
	/// left unassigned between them; RSDII_CAP and RSDII_CAPPIX are the masks of the two groups, so
	/// (value &amp; RSDII_CAP) keeps only the first group.
	/// </summary>
	public enum RSDII
	{

		RSDII_BW = 1,

		RSDII_HT = 2,

		RSDII_GRAY4 = 4,

		RSDII_GRAY8 = 8,

		RSDII_COLOR1 = 16,

		RSDII_COLORHT = 32,

		RSDII_COLOR4 = 64,

		RSDII_COLOR8 = 128,

		RSDII_AUTO = 256,

		RSDII_PACKED = 4096,

		RSDII_BYTES = 8192,

		RSDII_LINES = 16384,

		RSDII_PAGES = 32768,

		/// <summary>
		/// 511 is 1+2+4+8+16+32+64+128+256, the OR of every member from RSDII_BW to RSDII_AUTO; a
		/// flag added to that group is outside this mask unless the mask grows with it.
		/// </summary>
		RSDII_CAP = 511,

		/// <summary>
		/// 61440 is 4096+8192+16384+32768 (0xF000), covering RSDII_PACKED through RSDII_PAGES and
		/// no bit of the first group.
		/// </summary>
		RSDII_CAPPIX = 61440,
	}

	public enum RSDLC
	{

		RSDLC_WHITE = 1,

		RSDLC_RED = 2,

		RSDLC_GREEN = 4,

		RSDLC_BLUE = 8,

		RSDLC_CYAN = 16,

		RSDLC_MAGENTA = 32,

		RSDLC_YELLOW = 64,

		/// <summary>
		/// 127 is 1+2+4+8+16+32+64, the union of the seven members above.
		/// </summary>
		RSDLC_CAP = 127,
	}

	public enum RSDOR
	{

		RSDOR_NORMAL = 1,

		RSDOR_MIRROR = 2,

		RSDOR_ROTATE90 = 4,

		RSDOR_ROTATE180 = 8,

		RSDOR_ROTATE270 = 16,

		/// <summary>
		/// 31 is 1+2+4+8+16, the union of the five members above, so each of them is a distinct bit
		/// that can be combined with the others.
		/// </summary>
		RSDOR_CAP = 31,
	}

	/// <summary>
	/// Two plain values, 1 and 2; RSDSUPPORTEDPAPER stores orientation as this enum, while
	/// ScannerClass.IsPaperSizeSupported takes it as a bool instead.
	/// </summary>
	public enum RSDPO
	{

		RSDPO_PORTRAIT = 1,

		RSDPO_LANDSCAPE = 2,
	}

	/// <summary>
	/// Plain codes, not bit flags: negative values are special selections and 0 to 66 run
	/// consecutively, bounded by RSDPP_FIRST and RSDPP_LAST.
	/// </summary>
	public enum RSDPP
	{

		RSDPP_FIRST = -4,

		/// <summary>
		/// RSDPP_MIXED shares -4 with RSDPP_FIRST, so a switch cannot hold a case for both, and
		/// ToString() on -4 may return either name.
		/// </summary>
		RSDPP_MIXED = -4,

		RSDPP_AUTO = -3,

		RSDPP_CUSTOM = -2,

		RSDPP_SCNMAX = -1,

		RSDPP_A0 = 0,

		RSDPP_A1 = 1,

		RSDPP_A2 = 2,

		RSDPP_A3 = 3,

		RSDPP_A4 = 4,

		RSDPP_A5 = 5,

		RSDPP_A6 = 6,

		RSDPP_A7 = 7,

		RSDPP_A8 = 8,

		RSDPP_B0 = 9,

		RSDPP_B1 = 10,

		RSDPP_B2 = 11,

		RSDPP_B3 = 12,

		RSDPP_B4 = 13,

		RSDPP_B5 = 14,

		RSDPP_B6 = 15,

		RSDPP_B7 = 16,

		RSDPP_B8 = 17,

		RSDPP_C0 = 18,

		RSDPP_C1 = 19,

		RSDPP_C2 = 20,

		RSDPP_C3 = 21,

		RSDPP_C4 = 22,

		RSDPP_C5 = 23,

		RSDPP_C6 = 24,

		RSDPP_C7 = 25,

		RSDPP_C8 = 26,

		RSDPP_C65 = 27,

		RSDPP_C76 = 28,

		RSDPP_DL = 29,

		RSDPP_B0JIS = 30,

		RSDPP_B1JIS = 31,

		RSDPP_B2JIS = 32,

		RSDPP_B3JIS = 33,

		RSDPP_B4JIS = 34,

		RSDPP_B5JIS = 35,

		RSDPP_B6JIS = 36,

		RSDPP_B7JIS = 37,

		RSDPP_B8JIS = 38,

		RSDPP_A = 39,

		RSDPP_B = 40,

		RSDPP_C = 41,

		RSDPP_D = 42,

		RSDPP_E = 43,

		RSDPP_STATEMENT = 44,

		RSDPP_INVOICE = 45,

		RSDPP_EXECUTIVE = 46,

		RSDPP_LETTER = 47,

		RSDPP_FOLIO = 48,

		RSDPP_LEGAL = 49,

		RSDPP_LEDGER = 50,

		RSDPP_TABLOID = 51,

		RSDPP_DLETTER = 52,

		RSDPP_PERSONAL = 53,

		RSDPP_MONARCH = 54,

		RSDPP_COM9 = 55,

		RSDPP_COM10 = 56,

		RSDPP_COM11 = 57,

		RSDPP_COM12 = 58,

		RSDPP_COM14 = 59,

		RSDPP_COUPON = 60,

		RSDPP_USBCARD = 61,

		RSDPP_BCARD = 62,

		RSDPP_JBCARD = 63,

		RSDPP_USCHECK = 64,

		RSDPP_PCHECK = 65,

		RSDPP_BCHECK = 66,

		/// <summary>
		/// 67 is one past RSDPP_BCHECK, so a loop from RSDPP_FIRST while the value is below
		/// RSDPP_LAST visits -4 through 66, 71 codes; a code added after 66 without raising this
		/// value would fall outside such a loop.
		/// </summary>
		RSDPP_LAST = 67,
	}

	/// <summary>
	/// Mixes a zero member with bit flags: RSDPS_CAMERA is 0 and cannot be detected with &amp;, so
	/// it is tested by equality.
	/// </summary>
	public enum RSDPS
	{

		RSDPS_CAMERA = 0,

		RSDPS_FLATBED = 1,

		RSDPS_SHEETFEED = 2,

		RSDPS_ADF_AUTO = 4,

		RSDPS_TRANSP_AUTO = 8,

		RSDPS_ADF = 16,

		RSDPS_TRANSP = 32,

		RSDPS_ADF_AUTOLOAD = 256,

		RSDPS_ADF_SCANAHEAD = 512,

		/// <summary>
		/// 65536 is the highest bit in this enum although it is declared among the lower ADF flags;
		/// none of the masks below covers it, and neither do they cover 1024, 2048 or 4096.
		/// </summary>
		RSDPS_ADF_SCANAHEAD_PAUSE = 65536,

		RSDPS_ADF_REVERSEORDER = 1024,

		RSDPS_ADF_JOBSEPARATOR = 2048,

		RSDPS_ADFSTAT_AFTERSCAN = 4096,

		RSDPS_ADF_PRELOAD = 8192,

		RSDPS_ADF_UNLOAD = 16384,

		RSDPS_ADF_RELOAD = 32768,

		/// <summary>
		/// 63 is 1+2+4+8+16+32, the flags RSDPS_FLATBED through RSDPS_TRANSP; RSDPS_CAMERA adds
		/// nothing to it because it is 0.
		/// </summary>
		RSDPS_CAP = 63,

		/// <summary>
		/// 20 is 4+16, RSDPS_ADF_AUTO together with RSDPS_ADF.
		/// </summary>
		RSDPS_CAPAD = 20,

		/// <summary>
		/// 40 is 8+32, RSDPS_TRANSP_AUTO together with RSDPS_TRANSP.
		/// </summary>
		RSDPS_CAPTR = 40,

		/// <summary>
		/// 768 is 256+512, RSDPS_ADF_AUTOLOAD together with RSDPS_ADF_SCANAHEAD.
		/// </summary>
		RSDPS_CAPLD = 768,

		/// <summary>
		/// 57344 is 8192+16384+32768, the RSDPS_ADF_PRELOAD, RSDPS_ADF_UNLOAD and RSDPS_ADF_RELOAD
		/// bits, whose names match the PreloadADF, UnloadADF and ReloadADF methods of ScannerClass.
		/// </summary>
		RSDPS_ACT = 57344,
	}

	/// <summary>
	/// Each name carries a number but each value is a single bit, so the value is not that number:
	/// RSDRS_300 is 32, not 300, and arithmetic on the names' numbers must go through a lookup of
	/// its own.
	/// </summary>
	public enum RSDRS
	{

		RSDRS_75 = 1,

		RSDRS_100 = 2,

		RSDRS_150 = 4,

		RSDRS_200 = 8,

		RSDRS_240 = 16,

		RSDRS_300 = 32,

		RSDRS_400 = 64,

		RSDRS_500 = 128,

		RSDRS_600 = 256,

		RSDRS_800 = 512,

		RSDRS_1200 = 1024,

		RSDRS_1600 = 2048,

		RSDRS_2400 = 4096,

		RSDRS_3200 = 8192,

		RSDRS_4800 = 16384,

		RSDRS_6400 = 32768,

		RSDRS_9600 = 65536,

		/// <summary>
		/// 131071 is 2^17 - 1, the union of all 17 bits from RSDRS_75 (1) to RSDRS_9600 (65536).
		/// </summary>
		RSDRS_CAP = 131071,
	}

	public enum RSDST
	{

		RSDST_IMMEDIATE = 1,

		RSDST_UI_ALWAYS = 16,

		/// <summary>
		/// RSDST_UI_SHOW repeats the 16 of RSDST_UI_ALWAYS and RSDST_UI_HIDE repeats the 32 of
		/// RSDST_UI_NEVER, so each pair is one value under two names and cannot both appear as
		/// switch cases.
		/// </summary>
		RSDST_UI_SHOW = 16,

		RSDST_UI_NEVER = 32,

		RSDST_UI_HIDE = 32,

		RSDST_UI_ONCE = 64,

		RSDST_UI_KEEP = 128,

		RSDST_NATIVE = 256,

		RSDST_MEMORY = 512,

		RSDST_FILE = 1024,

		/// <summary>
		/// RSDST_CAP equals RSDST_IMMEDIATE alone, the value 1.
		/// </summary>
		RSDST_CAP = 1,

		/// <summary>
		/// 240 is 16+32+64+128, the four UI members; ScannerClass.GetUIMode and SetUIMode exchange
		/// RSDST values.
		/// </summary>
		RSDST_CAPUI = 240,

		/// <summary>
		/// 1792 is 256+512+1024, RSDST_NATIVE, RSDST_MEMORY and RSDST_FILE.
		/// </summary>
		RSDST_CAPTR = 1792,
	}

	public enum RSDWZ
	{

		RSDWZ_TOPMOST = 1,

		RSDWZ_SILENT = 2,

		RSDWZ_SILENT_FORCED = 4,

		RSDWZ_NOSAFEMODE = 8,

		RSDWZ_STISELECT = 16,

		RSDWZ_NOHINTEDITOR = 32,

		RSDWZ_NOTESTS = 64,

		RSDWZ_BASICTEST = 128,

		RSDWZ_ADDITIONALTESTS = 256,

		RSDWZ_SET_DEFAULT = 512,

		RSDWZ_DONTSAVE_INIFILE = 1024,

		RSDWZ_SAVE_RSDII = 2048,

		RSDWZ_REMOTE = 4096,

		/// <summary>
		/// -2147483648 is int.MinValue, the top bit 0x80000000 of a 32-bit int; any combination
		/// that includes it is negative, so tests use &amp; rather than comparisons such as &gt; 0.
		/// </summary>
		RSDWZ_OLD_WIZARD = -2147483648,
	}

	/// <summary>
	/// Consecutive values 0 to 4, not bit flags, compared by equality; the Guid attribute ties the
	/// enum to its type-library identity.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("CCBDE9DF-C643-4991-858A-7352C77A9CCC")]
	public enum RUNPAGE
	{

		RP_ALL = 0,

		RP_SELECT = 1,

		RP_ACTIVE = 2,

		RP_RECOGNIZED = 3,

		RP_UNRECOGNIZED = 4,
	}

	/// <summary>
	/// No explicit values, so the members get 0, 1 and 2 in declaration order; reordering them
	/// changes the numbers passed to COM.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("B8913739-7E36-4635-90BF-AA3449E693D8")]
	public enum SCCFG_LOC
	{
		SCCFG_APPDATA,
		SCCFG_ALLUSER,
		SCCFG_INSTALL,
	}

	public enum STSAPICONSTANTS
	{

		/// <summary>
		/// 0 means no bits set; (flags &amp; STSFLG_DEFAULT) is always 0, so this member is tested
		/// by equality.
		/// </summary>
		STSFLG_DEFAULT = 0,

		STSFLG_HIDDEN = 1,

		STSFLG_INFO = 2,

		STSFLG_DONTSAVE = 4,

		STSFLG_GLOBAL = 8,

		STSFLG_ENCRYPT = 16,
		STSFLG_USER = 32,

		STSFLG_BITFIELD = 64,

		STSFLG_STAYINPENDING = 128,

		STSFLG_CLONEDBIT = 256,

		STSFLG_DONTSETTODEFAULT = 512,

		STSFLG_SLINK = 1024,

		/// <summary>
		/// Shares the value 8 with STSFLG_GLOBAL, so the two names set and test the same bit.
		/// </summary>
		STSFLG_NOTSESSIONSAFE = 8,

		/// <summary>
		/// 288 is 256+32, STSFLG_CLONEDBIT together with STSFLG_USER.
		/// </summary>
		STSFLG_CLONED = 288,

		/// <summary>
		/// 416 is 256+128+32, STSFLG_CLONEDBIT, STSFLG_STAYINPENDING and STSFLG_USER, so it
		/// contains every bit of STSFLG_CLONED.
		/// </summary>
		STSFLG_RESERVED = 416,
	}

	/// <summary>
	/// Consecutive codes 0 to 12, not flags, so values are compared by equality.
	/// </summary>
	public enum STSTYPES
	{

		STS_UNDEFINED = 0,

		STS_ENUM = 1,

		STS_INT = 2,

		STS_DOUBLE = 3,

		STS_BOOL = 4,

		STS_STRING = 5,

		STS_USTRING = 6,

		STS_ARRAY_INT = 7,

		STS_ARRAY_DOUBLE = 8,

		STS_ARRAY_ENUM = 9,

		STS_ARRAY_BOOL = 10,

		STS_SET = 11,

		STS_REF = 12,
	}


#pragma warning restore 1591

	/// <summary>
	/// Sequential layout with Pack=4 keeps Size then Orientation as two 4-byte enum fields, 8 bytes
	/// in all; ScannerClass.SupportedPapers marshals its result as a SAFEARRAY of these records, so
	/// field order and types have to match the native record.
	/// </summary>
	[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	[System.Runtime.InteropServices.GuidAttribute("06C1A81D-EBD5-434E-A5F5-98E22A087E24")]
	public struct RSDSUPPORTEDPAPER
	{

#pragma warning disable 1591

		/// <summary>
		/// Swapping Size and Orientation would make each read from the other's slot in the
		/// marshaled record.
		/// </summary>
		public RSDPP Size;

		public RSDPO Orientation;

#pragma warning restore 1591

	}

	/// <summary>
	/// COM-imported class with no class interface; its extern InternalCall methods are supplied by
	/// the runtime, which routes each call to the native object. ComSourceInterfaces names two
	/// event interfaces in one string, separated by a NUL character and ended by two, which the
	/// runtime uses to connect the _Event interfaces this class implements.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("3D8E1B4B-66AE-44CE-AD92-37D223471239")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComSourceInterfacesAttribute("RendaVan.DScannersEvents\0RendaVan.IScannersEvents\0\0")]
	public class ScannersClass : IScanners, Scanners, DScannersEvents_Event, IScannersEvents_Event, System.Collections.IEnumerable
	{

		/// <summary>
		/// DispId -4 is the standard DISPID_NEWENUM; the custom marshaler wraps the COM
		/// IEnumVARIANT as an IEnumerator so foreach can walk the collection, and FRestricted with
		/// FHidden keep the member out of type-library browsing.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a") ]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// All three parameters are optional; hWnd is a 64-bit long under the LONG_PTR alias, so a
		/// window handle is passed as ((IntPtr)h).ToInt64() in both 32- and 64-bit processes, with
		/// 0 when omitted, and Asynchronously defaults to true.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(50)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void ScannerWizard([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("RendaVan v16.0")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ApplicationName,
				[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0L)] [System.Runtime.InteropServices.ComAliasNameAttribute("RendaVan.LONG_PTR")] long hWnd,
				[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool Asynchronously);

		[System.Runtime.InteropServices.DispIdAttribute(51)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void LoadSettings([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);

		/// <summary>
		/// Here LoadSettings is DispId 51 and SaveSettings 52, while ScannerClass numbers its own
		/// LoadSettings 52 and SaveSettings 53; each DispId belongs to its own class's interface,
		/// so numbers are not copied from one class to the other.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(52)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void SaveSettings([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);

		/// <summary>
		/// Takes an RSDPP code and fills Width and Height through out parameters, which the COM
		/// call assigns, so C# needs no initialization before the call;
		/// ScannerClass.GetStandardPaperSize has the same shape.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(53)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void GetPaperSize([System.Runtime.InteropServices.InAttribute()] RSDPP PaperFormat,
				[System.Runtime.InteropServices.OutAttribute()] out int Width,
				[System.Runtime.InteropServices.OutAttribute()] out int Height);

		/// <summary>
		/// The SettingManager argument is optional and marshaled as an interface pointer; the
		/// result is a Scanner interface, the same type ScannerClass.CloneAt returns.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(54)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern Scanner Selected([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] SettingManager Setting);
	}

	/// <summary>
	/// Offers only enumeration; its items are reached through GetEnumerator, for example with
	/// foreach.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("E72DE4B2-927A-45C6-AC07-6F3CC05F0F65")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class RemovedLinesClass : IRemovedLines, RemovedLines, System.Collections.IEnumerable
	{

		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a") ]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}

	/// <summary>
	/// COM-imported scanner object with two event source interfaces listed in the same
	/// NUL-separated form as ScannersClass; unlike the collection classes here it does not
	/// implement IEnumerable.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("8FFBCF7D-DBB5-444C-BE12-9CD8D5873EC8")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComSourceInterfacesAttribute("RendaVan.DScannerEvents\0RendaVan.IScannerEvents\0\0")]
	public class ScannerClass : IScanner, Scanner, DScannerEvents_Event, IScannerEvents_Event
	{

		/// <summary>
		/// Percent defaults to true here but has no default in SetBrightness, so a caller that
		/// reads with GetBrightness() and writes back with SetBrightness passes true explicitly to
		/// stay on the same scale.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(19)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern int GetBrightness([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool Percent);

		[System.Runtime.InteropServices.DispIdAttribute(20)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void SetBrightness([System.Runtime.InteropServices.InAttribute()] bool Percent,
					[System.Runtime.InteropServices.InAttribute()] int Brightness);

		/// <summary>
		/// Same pairing as brightness: GetContrast defaults Percent to true while SetContrast
		/// requires it.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(23)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern int GetContrast([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool Percent);

		[System.Runtime.InteropServices.DispIdAttribute(24)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void SetContrast([System.Runtime.InteropServices.InAttribute()] bool Percent,
					[System.Runtime.InteropServices.InAttribute()] int Contrast);

		/// <summary>
		/// Asynchronously has no default and must always be given; FileName may be omitted, in
		/// which case the declared default is sent.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(50)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void Init([System.Runtime.InteropServices.InAttribute()] bool Asynchronously,
				[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);

		[System.Runtime.InteropServices.DispIdAttribute(51)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void SetDefaults();

		/// <summary>
		/// Declared before LoadSettings but numbered 53 against its 52; late-bound dispatch goes by
		/// these numbers, so moving the declarations does not change which native member runs,
		/// while changing a number would.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(53)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void SaveSettings([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);

		[System.Runtime.InteropServices.DispIdAttribute(52)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void LoadSettings([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);

		[System.Runtime.InteropServices.DispIdAttribute(54)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void ResetScanner();

		[System.Runtime.InteropServices.DispIdAttribute(55)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void ReserveScanner();

		[System.Runtime.InteropServices.DispIdAttribute(56)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void ReleaseScanner();

		/// <summary>
		/// Returns the current mode as an RSDST value and reports Keep through an out bool;
		/// SetUIMode takes the same pair, with Keep defaulting to true.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(57)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern RSDST GetUIMode([System.Runtime.InteropServices.OutAttribute()] out bool Keep);

		[System.Runtime.InteropServices.DispIdAttribute(58)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void SetUIMode([System.Runtime.InteropServices.InAttribute()] RSDST UIMode,
					[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool Keep);

		/// <summary>
		/// GetScannerSize, GetFlatbedSize, GetADFSize and GetTransparencySize share one shape,
		/// filling Width and Height through out ints assigned by the COM call.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(59)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void GetScannerSize([System.Runtime.InteropServices.OutAttribute()] out int Width,
					[System.Runtime.InteropServices.OutAttribute()] out int Height);

		[System.Runtime.InteropServices.DispIdAttribute(60)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void GetFlatbedSize([System.Runtime.InteropServices.OutAttribute()] out int Width,
					[System.Runtime.InteropServices.OutAttribute()] out int Height);

		[System.Runtime.InteropServices.DispIdAttribute(61)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void GetADFSize([System.Runtime.InteropServices.OutAttribute()] out int Width,
					[System.Runtime.InteropServices.OutAttribute()] out int Height);

		[System.Runtime.InteropServices.DispIdAttribute(62)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void GetTransparencySize([System.Runtime.InteropServices.OutAttribute()] out int Width,
					[System.Runtime.InteropServices.OutAttribute()] out int Height);

		/// <summary>
		/// Orientation arrives here as the bool Portrait, whereas RSDSUPPORTEDPAPER carries an
		/// RSDPO, so a caller holding an RSDPO converts it to this bool first; PaperSource is an
		/// RSDPS value.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(63)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern bool IsPaperSizeSupported([System.Runtime.InteropServices.InAttribute()] RSDPP PaperSize,
					[System.Runtime.InteropServices.InAttribute()] bool Portrait,
					[System.Runtime.InteropServices.InAttribute()] RSDPS PaperSource);

		/// <summary>
		/// Takes explicit dimensions rather than an RSDPP code; GetStandardPaperSize can supply the
		/// Width and Height pair for a code before this call.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(64)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void SetPaperSize([System.Runtime.InteropServices.InAttribute()] int Width,
					[System.Runtime.InteropServices.InAttribute()] int Height);

		[System.Runtime.InteropServices.DispIdAttribute(65)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void GetPaperSize([System.Runtime.InteropServices.OutAttribute()] out int Width,
					[System.Runtime.InteropServices.OutAttribute()] out int Height);

		/// <summary>
		/// left and top are lower-case while Width and Height are capitalized; C# named arguments
		/// must use these exact spellings, for example SetScanArea(left: 0, top: 0, Width: w,
		/// Height: h).
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(66)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void SetScanArea([System.Runtime.InteropServices.InAttribute()] int left,
					[System.Runtime.InteropServices.InAttribute()] int top,
					[System.Runtime.InteropServices.InAttribute()] int Width,
					[System.Runtime.InteropServices.InAttribute()] int Height);

		/// <summary>
		/// Returns the four values in the same order and under the same names that SetScanArea
		/// takes them.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(67)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void GetScanArea([System.Runtime.InteropServices.OutAttribute()] out int left,
					[System.Runtime.InteropServices.OutAttribute()] out int top,
					[System.Runtime.InteropServices.OutAttribute()] out int Width,
					[System.Runtime.InteropServices.OutAttribute()] out int Height);

		/// <summary>
		/// PreloadADF, UnloadADF and ReloadADF take no arguments; RSDPS_ACT masks the three RSDPS
		/// flags with matching names.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(68)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void PreloadADF();

		[System.Runtime.InteropServices.DispIdAttribute(69)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void UnloadADF();

		[System.Runtime.InteropServices.DispIdAttribute(70)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void ReloadADF();

		/// <summary>
		/// FileName, Format and Asynchronously are required; Append defaults to true, so a call
		/// that leaves it out passes true.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(72)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void ScanPages([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName,
					[System.Runtime.InteropServices.InAttribute()] IMF_FORMAT Format,
					[System.Runtime.InteropServices.InAttribute()] bool Asynchronously,
					[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool Append);

		[System.Runtime.InteropServices.DispIdAttribute(76)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void GetStandardPaperSize([System.Runtime.InteropServices.InAttribute()] RSDPP PaperSize,
					[System.Runtime.InteropServices.OutAttribute()] out int Width,
					[System.Runtime.InteropServices.OutAttribute()] out int Height);

		/// <summary>
		/// DispIds 77, 78 and 79 belong to CopyTo, CopyFrom and CloneAt, not in declaration order;
		/// CloneAt returns a Scanner interface for the given SettingManager, while CopyTo and
		/// CopyFrom return nothing.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(79)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern Scanner CloneAt([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] SettingManager SettingManager);

		[System.Runtime.InteropServices.DispIdAttribute(77)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void CopyTo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] SettingManager SettingManager);

		[System.Runtime.InteropServices.DispIdAttribute(78)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void CopyFrom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] SettingManager SettingManager);

		[System.Runtime.InteropServices.DispIdAttribute(80)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void Select();

		/// <summary>
		/// The result is a SAFEARRAY of VT_RECORD described by RSDSUPPORTEDPAPER and surfaced as
		/// System.Array; foreach (RSDSUPPORTEDPAPER p in result) reads p.Size and p.Orientation,
		/// and foreach or GetLowerBound avoids assuming index 0, since a SAFEARRAY can have a
		/// nonzero lower bound.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(82)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(RSDSUPPORTEDPAPER))]
		public virtual extern System.Array SupportedPapers([System.Runtime.InteropServices.InAttribute()] RSDPS PaperSource);

		[System.Runtime.InteropServices.DispIdAttribute(83)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void Unselect();
	}

	/// <summary>
	/// COM-imported, enumerable collection with two event source interfaces in the same
	/// NUL-separated form as the other classes.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("29261E34-C81C-4DD9-9FD2-A0320404AE11")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComSourceInterfacesAttribute("RendaVan.DRecognitionLanguagesEvents\0RendaVan.IRecognitionLanguagesEvents\0\0")]
	public class RecognitionLanguagesClass : IRecognitionLanguages, RecognitionLanguages, DRecognitionLanguagesEvents_Event, IRecognitionLanguagesEvents_Event, System.Collections.IEnumerable
	{

		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a") ]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		[System.Runtime.InteropServices.DispIdAttribute(50)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void DisableAll();

		[System.Runtime.InteropServices.DispIdAttribute(51)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void EnableAll();

		/// <summary>
		/// Input is marshaled as a SAFEARRAY of VT_UI2, so the managed array holds 16-bit unsigned
		/// values such as a ushort[]; the result is a SAFEARRAY of VT_BOOL surfaced as
		/// System.Array. DispIds 4 and 5 sit below the 50 and 51 used by DisableAll and EnableAll.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)]
		public virtual extern System.Array SupportedCharacters([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI2)] System.Array Characters);

		/// <summary>
		/// Same marshaling as SupportedCharacters: a VT_UI2 SAFEARRAY goes in and a VT_BOOL
		/// SAFEARRAY comes back.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)]
		public virtual extern System.Array EnabledCharacters([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI2)] System.Array Characters);
	}

	/// <summary>
	/// COM-imported and not enumerable; all of its members are extern calls into the native object.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("3AF98CBC-C20D-4A7F-8C81-DF07EA57E1B7")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class SearchTextClass : ISearchText, SearchText
	{

		[System.Runtime.InteropServices.DispIdAttribute(10)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void Next();

		[System.Runtime.InteropServices.DispIdAttribute(11)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void Process([System.Runtime.InteropServices.InAttribute()] FindTextAction Action,
					[System.Runtime.InteropServices.InAttribute()] bool Set);

		[System.Runtime.InteropServices.DispIdAttribute(12)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		public virtual extern void Redact();

		/// <summary>
		/// The string comes back as a BSTR marshaled to a managed string, and the same call fills a
		/// FINDTEXTCONTEXT through the out parameter, so both values come from one round trip.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(13)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string Text([System.Runtime.InteropServices.OutAttribute()] out FINDTEXTCONTEXT Context);
	}
}
