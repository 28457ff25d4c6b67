/*
 * Declares deskew modes; DSK_2D and DSK_AUTO share 0, so the two are identical.
 */
#pragma warning disable 108

using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    public enum IMG_DESKEW
    {
        DSK_2D = 0,
        DSK_AUTO = 0,
        DSK_NO = 1,
        DSK_SET = 2,
        DSK_3D = 3,
        DSK_AUTO3D = 4
    }
}
