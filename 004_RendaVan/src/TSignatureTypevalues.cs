/*
 * Three signature types, numbered 0 to 2 in declaration order, with R2ID_SIGTYPENONE as the
 * default value 0.
 */
namespace RendaVan
{
    public enum TSignatureTypevalues
    {
        R2ID_SIGTYPENONE,
        R2ID_SIGTYPEPPKLITE,
        R2ID_SIGTYPEVERISIGN
    }
}
