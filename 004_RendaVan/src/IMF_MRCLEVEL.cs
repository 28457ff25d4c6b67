/*
 * Declares PDF MRC levels, where NO at 0 means no MRC.
 */
#pragma warning disable 108

using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    /// <summary>
    /// PDF MRC types
    /// </summary>
    public enum IMF_MRCLEVEL
    {
        IMF_MRCLEVEL_NO = 0,
        IMF_MRCLEVEL_MIN = 1,
        IMF_MRCLEVEL_GOOD = 2,
        IMF_MRCLEVEL_SUPERB = 3,
        /// <summary>
        /// LOSSLESS shares the value 3 with SUPERB, so the two are the same level.
        /// </summary>
        IMF_MRCLEVEL_LOSSLESS = 3
    }
}
