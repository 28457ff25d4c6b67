/*
 * PROCESSING_BOOK takes the next value after PROCESSING_NORMAL, which is 1.
 */
namespace RendaVan
{
    public enum PROCESSING_MODE
    {
        PROCESSING_NORMAL = 0,
        PROCESSING_BOOK
    }
}
