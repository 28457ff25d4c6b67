/*
 * Four save styles, numbered 0 to 3 in declaration order, with UDSS_INTERNAL as the default value
 * 0.
 */
namespace RendaVan
{
    public enum UDSAVESTYLE
    {
        UDSS_INTERNAL,
        UDSS_ORIGINAL,
        UDSS_TEXT,
        UDSS_UNICODE_TEXT
    }
}
