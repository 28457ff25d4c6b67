/*
 * PDF compatibility choices numbered by declaration order from R2ID_FORCESIZE at 0, except where
 * one value is set explicitly.
 */
namespace RendaVan
{
    public enum TPDFCompatibTypeValues
    {
        R2ID_FORCESIZE,
        R2ID_FORCEQUALITY,
        R2ID_PDF15,
        R2ID_PDF14,
        R2ID_PDF13,
        R2ID_PDF12,
        R2ID_PDF11,
        R2ID_PDF10,
        R2ID_PDFA,
        /// <summary>
        /// Setting this to 8 repeats the implicit value of R2ID_PDFA (R2ID_FORCESIZE 0 through
        /// R2ID_PDFA 8), so both names share one value, and ToString on 8 may return either name;
        /// numbering then continues with R2ID_PDF16 at 9 up to R2ID_PDFA3A at 17.
        /// </summary>
        R2ID_PDFA1B = 8,
        R2ID_PDF16,
        R2ID_PDF17,
        R2ID_PDFA2B,
        R2ID_PDFA2U,
        R2ID_PDFA1A,
        R2ID_PDFA2A,
        R2ID_PDFA3B,
        R2ID_PDFA3U,
        R2ID_PDFA3A
    }
}
