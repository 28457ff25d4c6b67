/*
 * Five MRC choices, numbered 0 to 4 in declaration order, with R2ID_PDFMRC_NO as the default value
 * 0.
 */
namespace RendaVan
{
    public enum TMRCTypeValues
    {
        R2ID_PDFMRC_NO,
        R2ID_PDFMRC_MIN,
        R2ID_PDFMRC_GOOD,
        R2ID_PDFMRC_LOSLESS,
        R2ID_PDFMRC_LEVEL
    }
}
