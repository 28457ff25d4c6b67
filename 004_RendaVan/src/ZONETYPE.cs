/*
 * Declares nine zone kinds, valued 0 through 8 in declaration order.
 */
namespace RendaVan
{
    public enum ZONETYPE
    {
        WT_FLOW,
        WT_TABLE,
        WT_GRAPHIC,
        WT_AUTO,
        WT_IGNORE,
        WT_FORM,
        WT_VERTTEXT,
        WT_LEFTTEXT,
        WT_RIGHTTEXT
    }
}
