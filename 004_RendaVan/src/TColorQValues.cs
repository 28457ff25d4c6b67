/*
 * Three color quality choices, numbered 0 to 2 in declaration order, with R2ID_PDFCOLORQUALITY_MIN
 * as the default value 0.
 */
namespace RendaVan
{
    public enum TColorQValues
    {
        R2ID_PDFCOLORQUALITY_MIN,
        R2ID_PDFCOLORQUALITY_GOOD,
        R2ID_PDFCOLORQUALITY_LOSLESS
    }
}
