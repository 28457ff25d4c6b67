/*
 * Declares channel byte orders for pixels; COLOR_RGB is 0, the default.
 */
#pragma warning disable 108

using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    public enum IMG_RGBORDER
    {
        COLOR_RGB = 0,
        COLOR_BGR = 1,
        COLOR_BGRA = 2,
        COLOR_ARGB = 3
    }
}
