/*
 * Three choices numbered 0 to 2 in declaration order, with HWI_NO as the default value 0.
 */
namespace RendaVan
{
    public enum TWriteIndex
    {
        HWI_NO,
        HWI_SIMPLE,
        HWI_FRAME
    }
}
