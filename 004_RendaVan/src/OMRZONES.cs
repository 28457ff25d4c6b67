/*
 * Declares a three-way frame choice with automatic as zero, and four SENSE levels from NORMAL down
 * to LOWEST.
 */
namespace RendaVan
{
    public enum OMR_FRAME
    {
        FRAME_AUTO = 0,
        FRAME_NO = 1,
        FRAME_YES = 2
    }

    public enum OMR_SENSE
    {
        SENSE_NORMAL = 0,
        SENSE_LOW = 1,
        SENSE_LOWER = 2,
        SENSE_LOWEST = 3
    }

}
