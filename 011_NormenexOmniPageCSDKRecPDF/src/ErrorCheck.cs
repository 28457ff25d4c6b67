/*
 * Turns native RECERR codes into exceptions, counting as an error any code whose unsigned value
 * has the top bit set.
 */
using Normenex.OmniPage.CSDK.ArgTypes;

namespace Normenex.OmniPage.CSDK.RecPDF
{
    /// <summary>
    /// Error and status codes. NOT for Public use.
    /// </summary>
    internal static class ErrorCheck
    {
        public static void RecAPI(RECERR rc)
        {
            if (ErrorCheck.IsRecAPIError(rc))
            {
                throw new RecAPIError(rc);
            }
        }

        public static bool IsRecAPIError(RECERR rc)
        {
            // 0x80000000 and above are errors; 0 and 0x7FFFFFFF are not.
            return ((uint)(rc) >= 0x80000000);
        }
    }
}
