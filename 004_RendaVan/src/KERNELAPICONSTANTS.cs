/*
 * Collects integer constants for many groups in one enum, told apart only by name prefix: colours,
 * checking options, character attributes, line and page end markers, spacing kinds, layout choices
 * and image file options. Values from different groups overlap freely, so the enum type does not
 * stop groups from being mixed, and each group has to be read as its own set of bits or small
 * numbers. Several groups pack multi-bit fields behind masks. Values above int.MaxValue are
 * written with unchecked casts so that they wrap to negative ints.
 */
namespace RendaVan
{
    public enum KERNELAPICONSTANTS
    {
        RECAPI_VERSION = (int)0x00000780,
        /// <summary>
        /// 0xFFFD and 0xFFFC are the Unicode code points U+FFFD (replacement character) and U+FFFC
        /// (object replacement character).
        /// </summary>
        UNICODE_REJECTED = (int)0x0000FFFD,
        UNICODE_MISSING = (int)0x0000FFFC,
        /// <summary>
        /// Both special colours sit just above the low 24 bits that REC_WHITE fills, so neither
        /// equals any value from 0 to 0xFFFFFF.
        /// </summary>
        REC_UNDEF_COLOR = (int)0x01000000,
        REC_TRANSPARENT_COLOR = (int)0x02000000,
        /// <summary>
        /// unchecked is required because 0x80000000 exceeds int.MaxValue; it wraps to -2147483648,
        /// and 0x81000000 wraps to -2130706432.
        /// </summary>
        REC_DEFAULT_COLOR = unchecked((int)0x80000000),
        REC_DEFAULT_BGCOLOR = unchecked((int)0x81000000),
        REC_BLACK = (int)0x00000000,
        REC_WHITE = (int)0x00FFFFFF,
        CHK_LANGDICT_PROHIBIT = (int)0x00000001,
        CHK_USERDICT_PROHIBIT = (int)0x00000002,
        CHK_CHECKCBF_PROHIBIT = (int)0x00000004,
        CHK_VERTDICT_PROHIBIT = (int)0x00000008,
        CHK_IGNORE_WHITESPACE = (int)0x00000010,
        CHK_IGNORE_CASE = (int)0x00000020,
        CHK_PASS_LINES = (int)0x00000040,
        CHK_CORRECTION_DISABLED = (int)0x00000080,
        CHK_INCLUDE_PUNCTUATION = (int)0x00000100,
        CHK_CORRECT_PROPERNAMES = (int)0x00000200,
        /// <summary>
        /// Each _USED bit is the matching _PROHIBIT bit shifted left by 16; for example, 0x1
        /// &lt;&lt; 16 = 0x10000.
        /// </summary>
        CHK_LANGDICT_USED = (int)0x00010000,
        CHK_USERDICT_USED = (int)0x00020000,
        CHK_CHECKCBF_USED = (int)0x00040000,
        CHK_VERTDICT_USED = (int)0x00080000,
        /// <summary>
        /// Its complement is 0x000F0FFF, the span that holds the option bits above and the four
        /// _USED bits 16 to 19.
        /// </summary>
        CHK_UNUSED_BITS = unchecked((int)0xFFF0F000),
        MAXSECTNAMELEN = (int)0x00000010,
        R_NO_ITALIC = (int)0x00000001,
        R_ITALIC = (int)0x00000002,
        R_NO_BOLD = (int)0x00000004,
        R_BOLD = (int)0x00000008,
        R_SANSSERIF = (int)0x00000010,
        R_SERIF = (int)0x00000020,
        R_PROPORTIONAL = (int)0x00000040,
        R_MONOSPACED = (int)0x00000080,
        R_SMALLCAPS = (int)0x00000100,
        R_UNDERLINE = (int)0x00000200,
        R_STRIKETHROUGH = (int)0x00000400,
        R_SUBSCRIPT = (int)0x00000800,
        R_SUPERSCRIPT = (int)0x00001000,
        R_DROPCAP = (int)0x00002000,
        R_POPCAP = (int)0x00004000,
        R_INVERTED = (int)0x00008000,
        RR_BULLET = (int)0x00000001,
        RR_SOFTHYPHEN = (int)0x00000004,
        /// <summary>
        /// These are multi-bit fields: RH_OCRENGINE_MASK covers bits 5–9, RH_OCRTYPE_MASK bits
        /// 10–14 and RH_BARTYPE_MASK bits 24–29; for example, (v &amp; 0x3E0) &gt;&gt; 5 yields 0
        /// to 31.
        /// </summary>
        RH_OCRENGINE_MASK = (int)0x000003E0,
        RH_OCRTYPE_MASK = (int)0x00007C00,
        RH_GTMTCH = (int)0x00008000,
        RR_CONFIDENT_CHAR = (int)0x00010000,
        RR_DISABLED_CHAR = (int)0x00020000,
        RR_VOTED_CHAR = (int)0x00040000,
        RR_NOISY_CHAR = (int)0x00080000,
        RR_EXPANDED = (int)0x00100000,
        RH_MANGO_ISOLATED_CH = (int)0x00200000,
        RH_LA_INTERNAL = (int)0x00400000,
        RH_LA_EXTERNAL = (int)0x00800000,
        /// <summary>
        /// Shares 0x00800000 with RH_LA_EXTERNAL, so Enum.ToString of that value may print either
        /// name.
        /// </summary>
        RR_PDMERGE_CHAR = (int)0x00800000,
        RH_BARTYPE_MASK = (int)0x3F000000,
        RR_DICTIONARY_WORD = (int)0x40000000,
        RR_SMALLCAPS_TALL = unchecked((int)0x80000000),
        R_ENDOFLINE = (int)0x00000001,
        R_ENDOFPARA = (int)0x00000002,
        R_ENDOFWORD = (int)0x00000004,
        R_ENDOFZONE = (int)0x00000008,
        R_ENDOFPAGE = (int)0x00000010,
        R_ENDOFCELL = (int)0x00000020,
        R_ENDOFROW = (int)0x00000040,
        R_INTABLE = (int)0x00000080,
        /// <summary>
        /// The two direction bits form a four-valued field, so compare (v &amp; R_TEXT_DIR_MASK)
        /// with a value below; for example, 0x304 &amp; 0x300 = 0x300 gives R_RIGHTTEXT.
        /// HasFlag(R_NORMTEXT) is true for any v because that value is zero.
        /// </summary>
        R_TEXT_DIR_MASK = (int)0x00000300,
        R_NORMTEXT = (int)0x00000000,
        R_VERTTEXT = (int)0x00000100,
        R_LEFTTEXT = (int)0x00000200,
        R_RIGHTTEXT = (int)0x00000300,
        /// <summary>
        /// These are plain numbers 0 to 4, not bits, so test them for equality instead of masking.
        /// </summary>
        SPC_SPACE = 0,
        SPC_TAB = 1,
        SPC_LEADERDOT = 2,
        SPC_LEADERLINE = 3,
        SPC_LEADERHYPHEN = 4,
        RE_SUSPECT_WORD = (int)0x00000080,
        RE_SUSPECT_THR = (int)0x00000040,
        /// <summary>
        /// Each LZ mask spans one byte: columns in bits 0–7, tables in bits 8–15 and graphics in
        /// bits 16–23. Values from different bytes combine by OR; for example, LZ_COLUMN_AUTO |
        /// LZ_TABLE_AUTO | LZ_GRAPHICS_AUTO = 0x00040404.
        /// </summary>
        LZ_COLUMN_MASK = (int)0x000000FF,
        LZ_COLUMN_NO = (int)0x00000001,
        LZ_COLUMN_ONE = (int)0x00000002,
        LZ_COLUMN_AUTO = (int)0x00000004,
        LZ_COLUMN_FIND = (int)0x00000008,
        LZ_TABLE_MASK = (int)0x0000FF00,
        LZ_TABLE_NO = (int)0x00000100,
        LZ_TABLE_ONE = (int)0x00000200,
        LZ_TABLE_AUTO = (int)0x00000400,
        LZ_GRAPHICS_MASK = (int)0x00FF0000,
        LZ_GRAPHICS_NO = (int)0x00010000,
        LZ_GRAPHICS_ONE = (int)0x00020000,
        LZ_GRAPHICS_AUTO = (int)0x00040000,
        LZ_FORM = (int)0x01000000,
        LZ_FREEFORM = (int)0x02000000,
        PHOLE_DETECT = (int)0x00000001,
        PHOLE_REMOVE = (int)0x00000002,
        CROP_CLEARMARGIN = (int)0x00000001,
        IMF_PDF_AS_IMAGE = (int)0x00000001,
        IMF_PDF_NO_TAGS = (int)0x00000002,
        CONVIMG_PALETTE = (int)0x00000001,
        CONVIMG_ERRDIFF = (int)0x00000002,
        /// <summary>
        /// LF_HVMASK equals LF_HORZ | LF_VERT, 1 | 2 = 3.
        /// </summary>
        LF_HVMASK = (int)0x00000003,
        LF_HORZ = (int)0x00000001,
        LF_VERT = (int)0x00000002,
        /// <summary>
        /// In decimal, MAXCPNAMELEN is 32, DICTDESCLEN and MAXUDITEMLEN are 64, and MAXSECTNAMELEN
        /// above is 16.
        /// </summary>
        MAXCPNAMELEN = (int)0x00000020,
        DICTDESCLEN = (int)0x00000040,
        MAXUDITEMLEN = (int)0x00000040,
        UI_LITERAL = (int)0x00000000,
        UI_REGEXP = (int)0x00000001,
        IMGF_READ = (int)0x00000000,
        IMGF_RDWR = (int)0x00000002,
        /// <summary>
        /// 0xFFFFFFFF wraps to -1 and 0xFFFFFFFE to -2. IMGF_NEXTPAGE and IMGF_SCANNER are both -1,
        /// so only the context of use tells them apart.
        /// </summary>
        IMGF_NEXTPAGE = unchecked((int)0xFFFFFFFF),
        IMGF_FIRSTPAGE = 0,
        IMGF_SCANNER = unchecked((int)0xFFFFFFFF),
        IMGF_MEMORY = unchecked((int)0xFFFFFFFE),
    }
}
