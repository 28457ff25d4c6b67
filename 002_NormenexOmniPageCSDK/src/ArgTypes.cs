/*
 * The argument types of the engine's entry points (namespace Normenex.OmniPage.CSDK.ArgTypes), written
 * from their callers in 002, 003, 010 and 011: only the members those files use. Numbering follows the
 * rules the callers state: a RECERR with the top bit set is an error, bits 8 to 15 hold the module id,
 * and LETTERINFO packs the recognition module (bits 5-9), filling method (bits 10-14) and bar type
 * (bits 24-29). The other values are this wrapper's own and only have to match the engine stand-in.
 */
using System;
using System.Runtime.InteropServices;

namespace Normenex.OmniPage.CSDK.ArgTypes
{
    /// <summary>Result codes: errors are ERR_SEV_ERROR | ERR_FAC_ITF | module &lt;&lt; 8 | n, warnings lack the top bit.</summary>
    public enum RECERR : uint
    {
        REC_OK = 0,
        RECERR_OK = REC_OK,
        OK = REC_OK,
        API_ERROR_ERR = 0x80040101,
        API_PARAMETER_ERR = 0x80040102,
        REC_W_NOTFOUND = 0x00040103,
        IMG_BITSPERPIXEL_ERR = 0x80040201,
        STSMN_PARAMETER_ERR = 0x80040301,
        CHR_NOMORE_WARN = 0x00040401,
        SPL_NOMORE_WARN = 0x00040501,
        SD_S_NO_DATA_INIT_NEEDED = 0x00040601,
        SD_S_SCANNER_NOT_READY = 0x00040602,
    }

    /// <summary>The module that raised a RECERR (its bits 8 to 15).</summary>
    public enum MODULEID { }

    /// <summary>Per-character information bits; see RecAPI.RH_* for the fields.</summary>
    public enum LETTERINFO : uint { }

    public enum RECOGNITIONMODULE { }

    public enum FILLINGMETHOD { FM_ID = 0 }

    /// <summary>Bar code types; the six-bit field in LETTERINFO bounds their number.</summary>
    public enum BAR_TYPE { MAX_NO_BARTYPE = 64 }

    /// <summary>Per bar code type: enabled or not.</summary>
    public enum BAR_ENA { }

    /// <summary>Languages; Page reads a page's languages into an array of 125, one per language.</summary>
    public enum LANGUAGES { MAX_NO_OF_LANG = 125 }

    /// <summary>Per language: enabled or not.</summary>
    public enum LANG_ENA { }

    public enum LANGUAGE_CODE { }

    public enum OUTCODEPAGETYPE { }

    public enum IMAGEINDEX { II_BW = 0 }

    public enum IMF_FORMAT { }

    public enum IMG_LINEORDER { TOP_DOWN = 0 }

    public enum IMG_PADDING { PAD_DWORDBOUNDARY = 0 }

    public enum IMG_RGBORDER { COLOR_BGR = 0 }

    public enum IMG_STRETCHMODE { IMG_STRETCH_ON = 0 }

    public enum DESPECKLE_METHOD { }

    [Flags]
    public enum FILLAREA_FLAGS { }

    [Flags]
    public enum START_CONV { }

    public enum PHOLE_FLAGS { PHOLE_DETECT = 0, PHOLE_REMOVE = 1 }

    public enum SCAN_INI { }

    public enum RSDPP { }

    public enum RSDPO { }

    public enum RSDPS { }

    /// <summary>Setting types; the STS_ names are the ones the setting creators test.</summary>
    public enum STSTYPES
    {
        BOOL, INT, DBL, STRING, USTRING, ENUM, BOOL_A, INT_A, DBL_A, ENUM_S, BOOL_S,
        STS_ARRAY_ENUM,
        STS_ENUM = ENUM,
        STS_SET = ENUM_S,
    }

    [Flags]
    public enum STSFLAGS { }

    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int left, top, right, bottom;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct SIZE
    {
        public int cx, cy;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int x, y;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class IMG_INFO
    {
        public SIZE Size;
        public SIZE DPI;
        public ushort BitsPerPixel;
        [MarshalAs(UnmanagedType.I1)] public bool IsPalette;
        public uint BytesPerLine;
        public IntPtr DummyS;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class CUT_INFO { }

    /// <summary>The boxes of hand-printed characters: height, width and the space between boxes.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct HNR_BOXDATA
    {
        public int box_height, box_width, box_space;

        public HNR_BOXDATA(int box_height, int box_width, int box_space)
        {
            this.box_height = box_height;
            this.box_width = box_width;
            this.box_space = box_space;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public class LANGUAGE_INFO { }

    /// <summary>One named value of an enumeration setting.</summary>
    public struct SEnumTypeElement
    {
        public string id;
        public int val;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct PROGRESSMONITOR { }

    /// <summary>Called back while pages are processed; a subclass answers whether to go on and with which file.</summary>
    public abstract class ONETOUCH_CB : IDisposable
    {
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public delegate int CallBackDelegate(int bMore, IntPtr fileName, int fileNameLength);

        public abstract bool CallBack(bool bMore, out string fileName);

        /// <summary>The native form: copies the chosen file name into the engine's buffer.</summary>
        public int OneTouchCallBack(int bMore, IntPtr fileName, int fileNameLength)
        {
            bool more = CallBack(bMore != 0, out string name);
            if (fileName != IntPtr.Zero && fileNameLength > 0)
            {
                var chars = ((name ?? "") + "\0").ToCharArray();
                Marshal.Copy(chars, 0, fileName, Math.Min(chars.Length, fileNameLength));
            }
            return more ? 1 : 0;
        }

        public virtual void Dispose() { }

        /// <summary>
        /// The native form of a callback, null for none; the marshaler keeps it alive for the call
        /// it is passed to.
        /// </summary>
        internal static CallBackDelegate Native(ONETOUCH_CB callback)
        {
            return callback == null ? null : new CallBackDelegate(callback.OneTouchCallBack);
        }
    }

    /// <summary>Called back with the engine's progress; the RECERR returned goes back to the engine.</summary>
    public abstract class PROGMON_CB
    {
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate RECERR CallBackDelegate(ref PROGRESSMONITOR monitor);

        public abstract RECERR CallBack(PROGRESSMONITOR monitor);

        /// <summary>The native form of CallBack.</summary>
        public RECERR ProgMonCallBack(ref PROGRESSMONITOR monitor)
        {
            return CallBack(monitor);
        }
    }

    /// <summary>Called back to check a recognized word.</summary>
    public abstract class CHECKWORD_CB
    {
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public delegate RECERR CallBackDelegate(IntPtr hPage, string word);
    }

    // Values that settings hold; the callers only cast them to and from int.
    public enum CHR_FILTER { CHR_ENH }
    public enum DTXTOUTPUTFORMATS { DTXTPLAIN }
    public enum DocFormatter_Mode { }
    public enum HNR_STYLE { HNR_EXACT_COLUMN_FILL_BOXES }
    public enum HPAGESaveFlags { }
    public enum IMF_IMAGEQUALITY { }
    public enum IMF_MRCLEVEL { }
    public enum IMF_PDFCOMPATIBILITY { }
    public enum IMF_PDFENCRYPTION { }
    public enum IMG_CONVERSION { IMG_CONV_NONE }
    public enum IMG_DECOMP { IMG_DECOMP_NONE }
    public enum IMG_DESKEW { IMG_DESKEW_NONE }
    public enum IMG_INVERT { IMG_INV_DARK }
    public enum IMG_RESENH { IMG_RESENH_ON }
    public enum IMG_ROTATE { IMG_ROTATE_LEFT }
    public enum JPG_CODING_FLAGS { JPG_PROGRESSIVE }
    public enum OMR_FRAME { }
    public enum OMR_SENSE { }
    public enum OUTPUTLEVEL { }
    public enum PAGEDESCRIPTION { PAGEDESC_PERFECT }
    public enum PDF_PROC_MODE { }
    public enum PDF_REC_MODE { }
    public enum RETAINCOLOR { RETAINCOLOR_NONE }
    public enum RETCODEINFO { }
    public enum RMTRADEOFF { RM_DEFAULT }
    public enum RSDAD { }
    public enum RSDAS { }
    public enum RSDDX { }
    public enum RSDII { }
    public enum RSDLC { }
    public enum RSDOR { }
    public enum RSDRS { }
    public enum RSDST { }

    [StructLayout(LayoutKind.Sequential)]
    public struct STATISTIC { }

    [StructLayout(LayoutKind.Sequential)]
    public struct KRECMODULEINFO { }

    // Used by 010's objects.
    [Flags]
    public enum FindTextFlags { }
    public enum FindTextAction { }

    /// <summary>A text found by RecAPIPlus.RecFindTextFirst/Next.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class FoundText { }

    public enum ENCRYPT_LEVEL { ENCRYPT_NONE = 0 }
    public enum FILEOPENMODE { }
    public enum PDF_PASSWORD_MODE { }
    [Flags]
    public enum PDF_RESTRICTIONS { }
    public enum ANCHORCONTENT { ANCHOR_NONE = 0 }
    public enum ANCHORTYPE { ANCHOR_NO_RELOCATION = 0 }
    public enum COMPRESSION_TRADEOFF { COMPRESSION_TRADEOFF_NORMAL = 0 }
    public enum COMB_SPLITTER_HEIGHT { }
    public enum BORDERINDEX { }
    public enum RPPERROR { }
    public enum ERO_DIL_TYPE { }
    public enum ANCHORFLAG { }
    public enum UDSAVESTYLE { }
    public enum RLSTYLE { }
    public enum REF_ANCHOR_MODE { }
    public enum LETTERSTRENGTH { }
    public enum IMG_FLAGS { }
    public enum DOCOPENMODE { }
    public enum CROP_FLAGS { }
    public enum CONVIMG_FLAGS { }

    /// <summary>A zone's description; Page starts from null before asking the engine.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class ZONE { }

    [StructLayout(LayoutKind.Sequential)]
    public struct CELL_INFO { }

    [StructLayout(LayoutKind.Sequential)]
    public struct LETTER { }

    [StructLayout(LayoutKind.Sequential)]
    public struct COMB_CELL_INFO { }

    [StructLayout(LayoutKind.Sequential)]
    public struct ZONEDATA { }

    [StructLayout(LayoutKind.Sequential)]
    public struct RLINE { }

    [StructLayout(LayoutKind.Sequential)]
    public struct PREPROC_INFO { }

    [StructLayout(LayoutKind.Sequential)]
    public struct COMPRESSED_IMG_INFO { }

    [StructLayout(LayoutKind.Sequential)]
    public struct ANCHOR_REF_POINT { }
}
