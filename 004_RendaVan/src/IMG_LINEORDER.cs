/*
 * Declares the order of bitmap rows; 0, the default, is TOP_DOWN.
 */
#pragma warning disable 108

using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    public enum IMG_LINEORDER
    {
        TOP_DOWN = 0,
        BOTTOM_UP = 1
    }
}
