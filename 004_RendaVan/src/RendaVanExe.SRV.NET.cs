/*
 * Declares the engine's enumerations as plain .NET enums and imports several engine classes as COM
 * classes whose methods run in the COM object, not in managed code. Enum values are set either by
 * explicit constants or by position, so the order of members is part of their meaning, and several
 * enums end with a size member equal to the number of members before it. The imported classes
 * expose index-based geometry, lookup by unique identifier and COM enumeration turned into
 * IEnumerable so they work with foreach.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RendaVan
{
  /// <summary>
  /// The Guid attribute fixes the identity this enum has in a type library. ADM_ONE is 0 and
  /// ADM_ALL is 1.
  /// </summary>
  [ Guid("A74115DD-883A-4BAB-9E4D-A4A2A19B4F72")]
  public enum ACTIVEDOCMODE
  {
    ADM_ONE,        // Active document mode: One
    ADM_ALL,         // Active document mode: All
  };

  /// <summary>
  /// Members count up from 0, so AC_SIZE is 5, the number of content kinds listed before it.
  /// </summary>
  public enum ANCHORCONTENT
  {
    AC_TEXT = 0,    // textual data
    AC_BITMAP,      // bitmaps
    AC_BARCODE,     // barcodes
    AC_LINE,        // lines
    AC_LETTERS,     // letters
    AC_SIZE         // to identify content type count
  };

  /// <summary>
  /// Values are consecutive integers, not separate bits, so they cannot be combined: 1 | 2 gives 3,
  /// which is AF_CHECKED.
  /// </summary>
  public enum ANCHORFLAG
  {
    AF_REGEXP        = 0, // Anchor is defined by a regular expression
    AF_RECOGNIZE     = 1, // The anchor text part MUST also be recognized to be found
    AF_REGEXPDIDNTMATCH = 2, // For Find check anchors: Specified anchor text not found to indicate unknown locations
    AF_CHECKED       = 3, // Anchor can be used by check engine
  };

  /// <summary>
  /// AT_SIZE is 4, the number of anchor types before it, AT_CHECK included.
  /// </summary>
  public enum ANCHORTYPE
  {
    AT_POSITIONAL = 0, // Find text by analyzing it's position relative to another detetced text
    AT_SELECTOR   = 1, // Find text by matching it to predefined pattern(s)
    AT_REFERENCE  = 2, // Find position relative to other detects without considering it text. Anchors of this type don't have data flows.
    AT_CHECK      = 3, // Defines check anchore (obsolete)
    AT_SIZE       = 4, // To identify anchor count
  };

  /// <summary>
  /// Numbered by position: REF_TOP_RIGHT is 3, REF_BOTTOM_LEFT 4 and REF_BOTTOM_RIGHT 5.
  /// </summary>
  public enum ANCHOR_REF_POINT
  {
    REF_AUTO = 0, // find text - relative to label text, search content - self referencing
    REF_CENTRE,   // relative to the middle of anchor (label text)
    REF_TOP_LEFT, // relative to the left-top corner of anchor (label text)
    REF_TOP_RIGHT,// etc.
    REF_BOTTOM_LEFT,
    REF_BOTTOM_RIGHT,
  }
  
  /// <summary>
  /// Starts at 1, so 0 is not a named member. AUSPOST_ENC_NUMERIC is 2 and AUSPOST_ENC_RAW is 3.
  /// </summary>
  public enum AUSPOST_ENC
  {
    AUSPOST_ENC_CHARACTER = 1, // The Barcode consists only of characters (No numeric allowed)
    AUSPOST_ENC_NUMERIC,       // The Barcode consists only of digits (No characters allowed)
    AUSPOST_ENC_RAW,           // The Barcode consists of both, characters and numeric
  };

  /// <summary>
  /// Every value after BAR_EAN comes from its position, so inserting or reordering a member changes
  /// the number of every member after it. For example, BAR_C39 is 6 and BAR_QR is 26.
  /// </summary>
  public enum BAR_TYPE
  {
    BAR_EAN = 0,
    BAR_EAN_SUPPL,    /* EAN 2 or 5 */
    BAR_UPC_A,        /* UPC A*/
    BAR_UPC_E,        /* UPC E */
    BAR_ITF,          /* interleaved 2 of 5, digits only */
    BAR_ITF_CDT, 
    BAR_C39,
    BAR_C39_CDT,      /* Code 39 with checkdigit */
    BAR_C39_SST,      /* Code 39 supersecure version */
    BAR_C39_EXT,      /* Code 39 extended */
    BAR_C128,
    BAR_C128_CDT,
    BAR_CB,
    BAR_CB_NO_SST,    /* codabar without supersecure */
    BAR_POSTNET,
    BAR_A2of5,
    BAR_UCC128,
    BAR_2of5,
    BAR_C93,
    BAR_PATCH,
    BAR_PDF417,
    BAR_PLANET,
    BAR_C32,
    BAR_DMATRIX,
    BAR_C39_NSS,      /* Code 39 no supersecure version */
    BAR_4STATE,
    BAR_QR,
    BAR_MAT25,        /* Matrix 2 of 5 */
    BAR_4STATE_DK1,   /* 4 state DK 1 barcode ( Denmark )  */
    BAR_AZTEC,
    BAR_CODE11,
    BAR_ITAPOST25,
    BAR_MSI,
    BAR_BOOKLAND,
    BAR_ITF14,
    BAR_EAN14,
    BAR_SSCC18,
    BAR_DATABAR_LTD,
    BAR_DATABAR_EXP,
    BAR_4STATE_USPS,
    BAR_4STATE_AUSPOST,
    /// <summary>
    /// Equals 41, the count of barcode types before it, which run from 0 to 40.
    /// </summary>
    BAR_SIZE,
  };

  /// <summary>
  /// Bit flags that can be ORed, for example B_LAT | B_CYR is 0x0A. B_OTH is 0, so it can only be
  /// tested by equality, never with a bit mask.
  /// </summary>
  public enum BASIC_LANGUAGE_CHARSET
  {
    B_OTH = 0x00,        // Other charsets
    B_BAS = 0x01,        // Basic ("Western Europe") charset
    B_LAT = 0x02,        // Eastern European charset
    B_GRE = 0x04,        // Greek charset
    B_CYR = 0x08,        // Cyrillic charset
    B_ASN = 0x10,        // Arabian charset
    B_RTL = 0x20,        // Right-to-left charset
  }

#pragma warning disable 0169
  /// <summary>
  /// On a ComImport class the Guid is the class identifier used to create the COM object, and the
  /// extern methods have no managed body.
  /// </summary>
  [ComImport, Guid("C3AE852D-2DB3-4A97-85BB-8BD278FD6FE0"), ClassInterface(ClassInterfaceType.None)]
	public class BackgroundZoneClass : BackgroundZone, IBackgroundZone
	{
    /// <summary>
    /// InternalCall on an extern method forwards the call to the COM object. The DispId identifies
    /// the member for late-bound calls.
    /// </summary>
    [ MethodImpl(MethodImplOptions.InternalCall), DispId(102)]
    public virtual extern IPRORECT Rect([In] int Index);
	
    /// <summary>
    /// Same dispatch pattern as Rect, but returns a point for the given index.
    /// </summary>
    [ MethodImpl(MethodImplOptions.InternalCall), DispId(103)]
    public virtual extern IPROPOINT Point([In] int Index);
	
	}
#pragma warning restore 0169



#pragma warning disable 0169
  [ ComImport, ClassInterface(ClassInterfaceType.None), Guid("196AE0D9-1B7B-4B3F-8BB2-2A0044E023E0")]
	public class BackgroundZonesClass : BackgroundZones, IBackgroundZones, System.Collections.IEnumerable
	{
    /// <summary>
    /// DispId -4 is the standard COM new-enum member. The custom marshaler wraps the returned
    /// IEnumVARIANT as an IEnumerator so foreach can walk the zones.
    /// </summary>
    [ MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, 
                 MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern System.Collections.IEnumerator GetEnumerator();
    
    /// <summary>
    /// Finds a zone by its unique identifier rather than by position and returns it as a
    /// BackgroundZone interface.
    /// </summary>
    [ MethodImpl(MethodImplOptions.InternalCall), DispId(110)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern BackgroundZone ItemByUniqueID([In] int ID);

	}
#pragma warning restore 0169

#pragma warning disable 0169
  [ ComImport, Guid("4E66D221-4377-49FB-B3E8-0D53AC4B23B8"), ClassInterface(ClassInterfaceType.None)]
	public class BarcodeTypesClass : BarcodeTypes, IBarcodeTypes, System.Collections.IEnumerable
	{
    /// <summary>
    /// Same enumerator adapter as the zone collection, so foreach can walk the barcode types.
    /// </summary>
    [ MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, 
                 MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern System.Collections.IEnumerator GetEnumerator();

    [ MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
    public virtual extern void EnableAll();

    [ MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
    public virtual extern void DisableAll();
	}
#pragma warning restore 0169

  /// <summary>
  /// Numbered by position from 0, so CD_STRDATA is 6 and CD_WORKFLOW is 7.
  /// </summary>
  [ Guid("A1F6ABB6-773A-41A5-9344-4E63567C6116")]
  public enum CD_TYPE
  {
    CD_USERDICT = 0,    // User dictionary type
    CD_TRAINING,        // Training file type
    CD_TEMPLATE,        // Template file type
    CD_FORMTEMPLATE,    // Free Style template type
    CD_PPTEMPLATE,      // Post-processing template type
    CD_BINDATA,         // Binary data type
    CD_STRDATA,         // String data type
	  /// <summary>
	  /// FHidden keeps CD_WORKFLOW out of type-library browsers while code can still use it.
	  /// </summary>
	  [ TypeLibVar(TypeLibVarFlags.FHidden)]
    CD_WORKFLOW,        // Workflow data type
  };

  /// <summary>
  /// CB_UNKNOWN is 0, so a zero-initialized value reads as unknown rather than none.
  /// </summary>
  [ Guid("91719289-61DD-4496-99CD-0DE3D5506D17")]
  public enum CELLBORDERSTYLE
  {
    CB_UNKNOWN = 0, // borderstyle equal to unknown
    CB_AUTO,        // borderstyle extracted from ocr'ed image
    CB_NONE,        // borderstyle none
    CB_SINGLE,      // borderstyle single
    CB_DOUBLE,      // borderstyle double
  };

  /// <summary>
  /// Starts at 1, so a zero-initialized value matches no member.
  /// </summary>
  [ Guid("0BCEDD53-20AF-4F09-A101-898769A41546")]
  public enum CELLMAPPING
  {
    CM_PIXELS = 1,      // Cell type based on pixels
    CM_GRIDS = 2,       // Cell type based on grids
  };

  /// <summary>
  /// Values rise from 0 for CW_IMPOSSIBLE to 4 for CW_SURE in the order listed, so a default value
  /// is CW_IMPOSSIBLE.
  /// </summary>
  public enum CHECKWORDRETURNCODE
  {
    CW_IMPOSSIBLE = 0,
    CW_UNLIKELY,
    CW_UNRESOLVED,
    CW_POSSIBLE,
    CW_SURE,
  };

  /// <summary>
  /// Single bits from 0x01 to 0x40 pick character classes and can be ORed together. The mask
  /// members below are fixed combinations of these bits.
  /// </summary>
  public enum CHR_FILTER
  {
    // char classes
    FILTER_DEFAULT      = 0x00,     // < internal

    FILTER_DIGIT        = 0x01,     // Filter digit characters out
    FILTER_UPPERCASE    = 0x02,     // Uppercase letters
    FILTER_LOWERCASE    = 0x04,     // Lowercase letters
    FILTER_PUNCTUATION  = 0x08,     // Punctuation marks
    FILTER_MISCELLANEOUS= 0x0010,   // Miscellaneous symbols
    FILTER_PLUS         = 0x0020,   // Diacritic marks and other
    FILTER_USER_DICT    = 0x0040,   // Filter macrotypes from uder dictionary

    // complex masks
    FILTER_ALL          = 0x1f,     // <internal

    /// <summary>
    /// 0x06 is FILTER_UPPERCASE | FILTER_LOWERCASE (2 + 4). FILTER_ALL, 0x1f, covers the five bits
    /// from 0x01 to 0x10 and leaves out FILTER_PLUS and FILTER_USER_DICT.
    /// </summary>
    FILTER_ALPHA        = 0x06,
    /// <summary>
    /// 0x21 is FILTER_DIGIT | FILTER_PLUS (1 + 32), not digits alone.
    /// </summary>
    FILTER_NUMBERS      = 0x21,

    /// <summary>
    /// 0x80 lies above the highest class bit, 0x40, and overlaps none of the classes.
    /// </summary>
    FILTER_SIZE         = 0x80
  }

  /// <summary>
  /// HALF_HEIGHT is 0, so it is what a zero-initialized value reads as.
  /// </summary>
  public enum COMB_SPLITTER_HEIGHT
  {
    HALF_HEIGHT = 0,    // Half height for comb
    FULL_HEIGHT,        // Full height for comb
  }

  public enum COMPRESSION_TRADEOFF
  {
    COMPRESSION_ADVANCED = 0,   // Optimized for compression
    COMPRESSION_FAST,           // Optimized for processing speed
  }

  /// <summary>
  /// Single-bit regions that can be ORed. The combined members below are built from them, and
  /// C_EURASIA is 0x01 | 0x02 = 0x03.
  /// </summary>
  public enum CONTINENT
  {
    C_EUROPE            = 0x0001,
    C_ASIA              = 0x0002,
    C_AFRICA            = 0x0004,
    C_OCEANIA           = 0x0008,
    C_LAMERICA          = 0x0010, //Latin America
    C_NAMERICA          = 0x0020, //North America
    C_INTERNATIONAL     = 0x0040, //used for data-based international products

    //many value
    C_EURASIA           = C_EUROPE | C_ASIA,
    /// <summary>
    /// 0x01 | 0x20 gives 0x21.
    /// </summary>
    C_EURNAM            = C_EUROPE | C_NAMERICA,
    C_EURLAM            = C_EUROPE | C_LAMERICA,
    /// <summary>
    /// Builds on C_EURNAM: 0x21 | 0x08 = 0x29.
    /// </summary>
    C_EURNAMOCE         = C_EURNAM | C_OCEANIA,

    /// <summary>
    /// Sets all seven region bits, 0x7F, C_INTERNATIONAL included.
    /// </summary>
    C_WORLD             = C_EUROPE | C_ASIA | C_AFRICA | C_OCEANIA | C_LAMERICA | C_NAMERICA | C_INTERNATIONAL,
  }

#pragma warning disable 0169
  [ComImport, ClassInterface(ClassInterfaceType.None), Guid("0B9CE13A-6897-400D-8C12-E527D53E23F2"), DefaultMember("left")]
	public class CharacterClass : Character, ICharacter
	{
    /// <summary>
    /// Returns two values, Count and Type, through out parameters in a single COM call.
    /// </summary>
    [ MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
    public virtual extern void GetSpaceInfo(out int Count, out int Type);

	}
#pragma warning restore 0169

#pragma warning disable 0169
  /// <summary>
  /// Enumerable like the zone collection, so foreach over the characters goes through the same
  /// enumerator adapter.
  /// </summary>
  [ ComImport, ClassInterface(ClassInterfaceType.None), Guid("265F2108-0640-43F3-A2FB-A502FA6876CF")]
	public class CharactersClass : Characters, ICharacters, System.Collections.IEnumerable
	{
    [ MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, 
                 MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern System.Collections.IEnumerator GetEnumerator();
	}
#pragma warning restore 0169
}
