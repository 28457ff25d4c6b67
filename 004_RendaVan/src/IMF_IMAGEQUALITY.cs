/*
 * Declares image quality levels that are passed as plain integers, running from MIN at 0 upward.
 */
#pragma warning disable 108

using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    /// <summary>
    /// Image quality types
    /// </summary>
    public enum IMF_IMAGEQUALITY
    {
        IMF_IMAGEQUALITY_MIN = 0,
        IMF_IMAGEQUALITY_GOOD = 1,
        IMF_IMAGEQUALITY_SUPERB = 2,
        /// <summary>
        /// LOSSLESS shares the value 2 with SUPERB, so the two can't be told apart.
        /// </summary>
        IMF_IMAGEQUALITY_LOSSLESS = 2
    }
}
