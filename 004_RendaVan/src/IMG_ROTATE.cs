/*
 * Declares rotation values, taken by Rotate and returned by DetectSkew.
 */
#pragma warning disable 108

using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    public enum IMG_ROTATE
    {
        ROT_AUTO = 0,
        ROT_NO = 1,
        ROT_RIGHT = 2,
        ROT_DOWN = 3,
        ROT_LEFT = 4,
        /// <summary>
        /// Each flipped value is the plain orientation plus 128 (ROT_RIGHT 2 becomes 130), so bit
        /// 128 marks a flip.
        /// </summary>
        ROT_FLIPPED = 129,
        ROT_RIGHT_FLIPPED = 130,
        ROT_DOWN_FLIPPED = 131,
        ROT_LEFT_FLIPPED = 132
    }
}
