#pragma warning disable 108

using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    /// <summary>
    /// Image index
    /// </summary>
    public enum IMAGEINDEX
    {
        /// <summary>
        /// Undefined index
        /// </summary>
        II_UNDEFINED = -1,

        /// <summary>
        /// Image with background erased
        /// </summary>
        II_BGLAYER = 0,

        /// <summary>
        /// Source image
        /// </summary>
        II_ORIGINAL = 1,

        /// <summary>
        /// Normalized image in color internal format
        /// </summary>
        II_CURRENT = 2,

        /// <summary>
        /// Normalized image in binary internal format
        /// </summary>
        II_BW = 3,

        /// <summary>
        /// Ocr index: normalized image in binary internal with dust well filtered
        /// </summary>
        II_OCR = 4,

        /// <summary>
        /// Thumbnail index: normalized image at a smallest accepable resolution
        /// </summary>
        II_THUMBNAIL = 5,

        /// <summary>
        /// Final output image in destination format
        /// </summary>
        II_OUTPUT = 6,

        /// <summary>
        /// Last image index
        /// </summary>
        II_SIZE = 7,

        /// <summary>
        /// These lie outside the 0 to II_SIZE range, so loops bounded by II_SIZE never reach them.
        /// </summary>
        II_RESERVED1 = 100,
        II_RESERVED2 = 101
    }
}
