#pragma warning disable 108

using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    /// <summary>
    /// Image compression types
    /// </summary>
    public enum IMG_COMPRESSION
    {
        /// <summary>
        /// Huffman compression
        /// </summary>
        COMPRESS_TIFHU = 0,

        /// <summary>
        /// CCITT Group 3 1D compression
        /// </summary>
        COMPRESS_TIFG31 = 1,

        /// <summary>
        /// CCITT Group 3 2D compression
        /// </summary>
        COMPRESS_TIFG32 = 2,

        /// <summary>
        /// CCITT Group 4 compression
        /// </summary>
        COMPRESS_TIFG4 = 3,

        /// <summary>
        /// JPEG compression
        /// </summary>
        COMPRESS_JPEG = 4,

        /// <summary>
        /// JPEG2000 compression
        /// </summary>
        COMPRESS_JPG2K = 5,

        /// <summary>
        /// Placeholder for unknown image compression
        /// </summary>
        COMPRESS_SIZE = 6
    }
}
