/*
 * Declares decompression modes; DCM_AUTO is 0, so an unset value selects it.
 */
#pragma warning disable 108

using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    public enum IMG_DECOMP
    {
        DCM_AUTO = 0,
        DCM_LEGACY = 1,
        DCM_STANDARD = 2,
        DCM_FAST = 3
    }
}
