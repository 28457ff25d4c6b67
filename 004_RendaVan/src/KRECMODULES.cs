/*
 * Numbers the modules 0 to 24 without gaps, followed by a count entry.
 */
namespace RendaVan
{
    public enum KRECMODULES
    {
        INFO_API = 0,
        INFO_MOR = 1,
        INFO_DOT = 2,
        INFO_BAR = 3,
        INFO_OMR = 4,
        INFO_HNR = 5,
        INFO_DCM = 6,
        INFO_IMG = 7,
        INFO_IMF = 8,
        INFO_CHR = 9,
        INFO_DTXT = 10,
        INFO_SPL = 11,
        INFO_RSD = 12,
        INFO_RER = 13,
        INFO_MGR = 14,
        INFO_MTX = 15,
        INFO_MAT = 16,
        INFO_BAR_AMP = 17,
        INFO_PLUS2W = 18,
        INFO_FRX = 19,
        INFO_PLUS3W = 20,
        INFO_ASN = 21,
        INFO_XOCR = 22,
        INFO_LFR = 23,
        INFO_ASP = 24,

        /// <summary>
        /// INFO_SIZE equals the number of entries before it, so it works as a length for arrays
        /// indexed by (int)module; any entry inserted before it needs this value raised.
        /// </summary>
        INFO_SIZE = 25 /* please keep in the end of the list */
    }
}
