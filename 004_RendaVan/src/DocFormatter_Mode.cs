/*
 * Formatter mode flags: 3 combines 1 and 2, and 0xff sets all eight low bits.
 */
namespace RendaVan
{
    public enum DocFormatter_Mode
    {
        DFM_Lite = 0,
        DFM_CharacterStyleConsolidation = 1,
        DFM_ParagraphStyleConsolidation = 2,
        DFM_StyleConsolidation = 3,
        DFM_HeaderFooter = 4,
        DFM_CrossrefFind = 8,
        DFM_MarginConsolidation = 0x10,
        DFM_Full = 0xff
    }
}
