/*
 * The values are 0, 1 and 2, not the 3, 4 and 8 in the names.
 */
namespace RendaVan
{
    public enum ERO_DIL_TYPE
    {
        ERO_DIL_3 = 0,
        ERO_DIL_4 = 1,
        ERO_DIL_8 = 2
    }
}
