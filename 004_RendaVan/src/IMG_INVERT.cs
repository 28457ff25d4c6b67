/*
 * Declares inversion choices; 0, the default value, is INV_NO.
 */
#pragma warning disable 108

using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    public enum IMG_INVERT
    {
        INV_NO = 0,
        INV_YES = 1,
        INV_AUTO = 2
    }
}
