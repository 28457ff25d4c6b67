#pragma warning disable 108

using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    /// <summary>
    /// Supported file formats
    /// </summary>
    public enum IMF_FORMAT
    {
        /// <summary>
        /// TIF format without compression
        /// </summary>
        FF_TIFNO = 0,

        /// <summary>
        /// TIF format with packbits compression
        /// </summary>
        FF_TIFPB = 1,

        /// <summary>
        /// TIF format with huffman/modified huffman compression
        /// </summary>
        FF_TIFHU = 2,

        /// <summary>
        /// TIF format with CCITT Group 3 1D compression
        /// </summary>
        FF_TIFG31 = 3,

        /// <summary>
        /// TIF format with CCITT Group 3 2D compression
        /// </summary>
        FF_TIFG32 = 4,

        /// <summary>
        /// TIF format with CCITT Group 4 compression
        /// </summary>
        FF_TIFG4 = 5,

        /// <summary>
        /// TIF format with LZW compression
        /// </summary>
        FF_TIFLZW = 6,

        /// <summary>
        /// PCX format with DCX capability
        /// </summary>
        FF_PCX = 7,

        /// <summary>
        /// Multi-page PCX format
        /// </summary>
        FF_DCX = 8,

        /// <summary>
        /// SIM format
        /// </summary>
        FF_SIM = 9,

        /// <summary>
        /// BMP format without compression
        /// </summary>
        FF_BMP_NO = 10,

        /// <summary>
        /// BMP format with RLE8 encoding
        /// </summary>
        FF_BMP_RLE8 = 11,

        /// <summary>
        /// BMP format with RLE4 encoding
        /// </summary>
        FF_BMP_RLE4 = 12,

        /// <summary>
        /// AWD format
        /// </summary>
        FF_AWD = 13,

        /// <summary>
        /// JPEG format with highest quality
        /// </summary>
        FF_JPG_SUPERB = 14,
        /// <summary>
        /// Alias of FF_JPG_SUPERB with the same value 14, so a format read back prints as whichever
        /// name the runtime picks first; compare values, not names.
        /// </summary>
        FF_JPG_LOSSLESS = 14,

        /// <summary>
        /// JPEG format with average quality
        /// </summary>
        FF_JPG_GOOD = 15,

        /// <summary>
        /// JPEG format with poorest quality
        /// </summary>
        FF_JPG_MIN = 16,

        /// <summary>
        /// PDA format (RendaVan drawing)
        /// </summary>
        FF_PDA = 17,

        /// <summary>
        /// PNG format
        /// </summary>
        FF_PNG = 18,

        /// <summary>
        /// XIFF format
        /// </summary>
        FF_XIFF = 19,

        /// <summary>
        /// GIF format
        /// </summary>
        FF_GIF = 20,

        /// <summary>
        /// Maximized format with jpeg over progessive
        /// highest quality
        /// </summary>
        FF_MAX_LOSSLESS = 21,

        /// <summary>
        /// Maximized format with jpeg over progessive
        /// average quality
        /// </summary>
        FF_MAX_GOOD = 22,

        /// <summary>
        /// Maximized format with jpeg over progessive
        /// poorest quality
        /// </summary>
        FF_MAX_MIN = 23,

        /// <summary>
        /// PGX format
        /// </summary>
        FF_PGX = 24,

        /// <summary>
        /// PDF format with m(min) jpeg
        /// </summary>
        FF_PDF_MIN = 25,

        /// <summary>
        /// PDF format with m(good) jpeg
        /// </summary>
        FF_PDF_GOOD = 26,

        /// <summary>
        /// PDF format with m(superb) jpeg
        /// </summary>
        FF_PDF_SUPERB = 27,
        /// <summary>
        /// Alias of FF_PDF_SUPERB, value 27; both names select the same format.
        /// </summary>
        FF_PDF_LOSSLESS = 27,

        /// <summary>
        /// PDF format with mrc using jpeg (min) compression
        /// </summary>
        FF_PDF_MRC_MIN = 28,

        /// <summary>
        /// PDF format with mrc using jpeg (good) compression
        /// </summary>
        FF_PDF_MRC_GOOD = 29,

        /// <summary>
        /// PDF format with mrc using jpeg (superb) compression
        /// </summary>
        FF_PDF_MRC_SUPERB = 30,
        /// <summary>
        /// Alias of FF_PDF_MRC_SUPERB, value 30.
        /// </summary>
        FF_PDF_MRC_LOSSLESS = 30,

        /// <summary>
        /// TIF format with new JPEG compression
        /// </summary>
        FF_TIFJPGNEW = 31,

        /// <summary>
        /// JPEG2000 format with highest quality
        /// </summary>
        FF_JPG2K_SUPERB = 32,
        /// <summary>
        /// Alias of FF_JPG2K_SUPERB, value 32.
        /// </summary>
        FF_JPG2K_LOSSLESS = 32,

        /// <summary>
        /// JPEG2000 format with average quality
        /// </summary>
        FF_JPG2K_GOOD = 33,

        /// <summary>
        /// JPEG2000 format with poorest quality
        /// </summary>
        FF_JPG2K_MIN = 34,

        /// <summary>
        /// JBIG2 format with lossless option
        /// </summary>
        FF_JBIG2_LOSSLESS = 35,

        /// <summary>
        /// JBIG2 format with lossy option
        /// </summary>
        FF_JBIG2_LOSSY = 36,

        /// <summary>
        /// XPS format
        /// </summary>
        FF_XPS = 37,

        /// <summary>
        /// WMP format
        /// </summary>
        FF_WMP = 38,

        /// <summary>
        /// JBIG format
        /// </summary>
        FF_JBIG = 39,

        /// <summary>
        /// Optimized PNG format
        /// </summary>
        FF_OPG = 40,

        /// <summary>
        /// PDF format with default settings
        /// </summary>
        FF_PDF = 41,

        /// <summary>
        /// PDF-MRC format with default settings
        /// </summary>
        FF_PDF_MRC = 42,

        /// <summary>
        /// JPEG format with default settings
        /// </summary>
        FF_JPG = 43,

        /// <summary>
        /// JPEG2000 format with default settings
        /// </summary>
        FF_JPG2K = 44,

        /// <summary>
        /// Placeholder for unknown image format
        /// </summary>
        FF_SIZE = 45
    }
}
