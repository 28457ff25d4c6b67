/*
 * Declares stretch modes, named DELETE, OR, AND and AVG; STRETCH_DELETE is 0.
 */
#pragma warning disable 108

using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    public enum IMG_STRETCHMODE
    {
        STRETCH_DELETE = 0,
        STRETCH_OR = 1,
        STRETCH_AND = 2,
        STRETCH_AVG = 3
    }
}
