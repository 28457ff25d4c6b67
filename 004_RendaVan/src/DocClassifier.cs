/*
 * Three classifier choices numbered from 1: TEXT is 1, LAYOUT 2 and COMBINED 3.
 */
using System.Runtime.InteropServices;

namespace RendaVan
{
    [Guid("336808CF-7CBE-49FE-B2E7-80006142A4E4")]
    public enum DOCCLASSIFIER
    {
        DCCLFR_TEXT = 1,
        DCCLFR_LAYOUT,
        DCCLFR_COMBINED
    }
}
