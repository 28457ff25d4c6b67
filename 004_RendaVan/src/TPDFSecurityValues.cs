/*
 * Six security choices, numbered 0 to 5 in declaration order, with R2ID_PDFSECURITYNONE as the
 * default value 0.
 */
namespace RendaVan
{
    public enum TPDFSecurityValues
    {
        R2ID_PDFSECURITYNONE,
        R2ID_PDFSECURITY40BITS,
        R2ID_PDFSECURITY128BITS,
        R2ID_PDFSECURITYAES,
        R2ID_PDFSECURITYAES256,
        R2ID_PDFSECURITYAES256X
    }
}
