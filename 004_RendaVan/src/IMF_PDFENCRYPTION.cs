#pragma warning disable 108

using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    /// <summary>
    /// PDF encryption type
    /// </summary>
    public enum IMF_PDFENCRYPTION
    {
        /// <summary>
        /// No encryption
        /// </summary>
        IMF_PDFSECURITY_NONE = 0,

        /// <summary>
        /// Standard level 1 - 40 bit encryption
        /// </summary>
        IMF_PDFSECURITY_STANDARD = 1,

        /// <summary>
        /// Enhanced level 2 - n bit key length
        /// </summary>
        IMF_PDFSECURITY_ENHANCED = 2,

        /// <summary>
        /// Standard level 3 - 128 bit standard AES encryption
        /// </summary>
        IMF_PDFSECURITY_AES = 3,

        /// <summary>
        /// Standard level 3 - 256 bit deprecated AES encryption
        /// </summary>
        IMF_PDFSECURITY_AES256 = 4,

        /// <summary>
        /// Standard level 3 - 256 bit recommended AES encryption
        /// </summary>
        IMF_PDFSECURITY_AES256X = 5
    }
}
