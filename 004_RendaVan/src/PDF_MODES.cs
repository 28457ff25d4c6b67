/*
 * Declares two enums for PDF input: six processing modes and three recognition modes, each
 * starting at zero.
 */
namespace RendaVan
{
    public enum PDF_PROC_MODE
    {
        PDF_PM_AUTO = 0,
        PDF_PM_NORMAL = 1,
        PDF_PM_GRAPHICS_ONLY = 2,
        PDF_PM_TEXT_ONLY = 3,
        PDF_PM_TEXT_ONLY_EXT = 4,
        PDF_PM_AS_IMAGE = 5
    }

    public enum PDF_REC_MODE
    {
        PDF_RM_ALWAYSRECOGNIZE = 0,
        PDF_RM_MOSTLYGETTEXT = 1,
        PDF_RM_ALWAYSGETTEXT = 2
    }
}
