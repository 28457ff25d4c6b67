/*
 * The wrapper of the RecAPIPlus entry points, beside RecAPIPlusConstants; only what CAPI.Settings calls.
 * The format names come back as one newline-separated list in a buffer of the caller's size.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Normenex.OmniPage.CSDK.ArgTypes;

namespace Normenex.OmniPage.CSDK
{
    public static class RecAPIPlus
    {
        [DllImport("RecApiPlus.dll", EntryPoint = "RecGetAllOutputFormats", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern RECERR _RecGetAllOutputFormats(StringBuilder formats, int capacity);

        /// <summary>The names of the output formats that direct conversion can write.</summary>
        public static RECERR RecGetAllOutputFormats(out string[] formats)
        {
            var list = new StringBuilder(64 * RecAPIPlusConstants.FT_TEXTLEN);
            RECERR rc = _RecGetAllOutputFormats(list, list.Capacity);
            formats = list.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            return rc;
        }
    }
}
