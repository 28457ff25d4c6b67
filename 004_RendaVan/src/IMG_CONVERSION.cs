/*
 * Declares the conversion modes taken by Convert2BW; CNV_AUTO is 0, the enum's default.
 */
#pragma warning disable 108

using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    public enum IMG_CONVERSION
    {
        CNV_AUTO = 0,
        CNV_SET = 1,
        CNV_NO = 2,
        CNV_GLOBAL = 3,
        CNV_GRAY = 4
    }
}
