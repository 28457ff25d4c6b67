/*
 * Declares PDF compatibility targets as integers that don't follow version order.
 */
#pragma warning disable 108

using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    /// <summary>
    /// PDF compatibility types
    /// </summary>
    public enum IMF_PDFCOMPATIBILITY
    {
        IMF_PDF_FORCESIZE = 0,
        IMF_PDF_FORCEQUALITY = 1,
        /// <summary>
        /// PDF 1.5 down to 1.0 take 2 to 7, while 1.6 and 1.7 come later at 9 and 10, so comparing
        /// values numerically doesn't compare versions.
        /// </summary>
        IMF_PDF15 = 2,
        IMF_PDF14 = 3,
        IMF_PDF13 = 4,
        IMF_PDF12 = 5,
        IMF_PDF11 = 6,
        IMF_PDF10 = 7,
        IMF_PDFA = 8,
        /// <summary>
        /// IMF_PDFA1B shares the value 8 with IMF_PDFA.
        /// </summary>
        IMF_PDFA1B = 8,
        IMF_PDF16 = 9,
        IMF_PDF17 = 10,
        IMF_PDFA2B = 11,
        IMF_PDFA2U = 12,
        IMF_PDFA1A = 13,
        IMF_PDFA2A = 14,
        IMF_PDFA3B = 15,
        IMF_PDFA3U = 16,
        IMF_PDFA3A = 17
    }
}
