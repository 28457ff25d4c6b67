/*
 * Declares resolution enhancement modes; RE_NO at 0 is also Convert2BW's default.
 */
#pragma warning disable 108

using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    public enum IMG_RESENH
    {
        RE_NO = 0,
        RE_YES = 1,
        RE_LEGACY = 2,
        RE_STANDARD = 3,
        RE_AUTO = 4
    }
}
