/*
 * Gives names to integer codes that cross COM as plain values. The members are listed
 * alphabetically rather than by value, and the values run from 0 for IWFT_UNKNOWN to 0x13 (19) for
 * IWFT_SIZE, each used once.
 */
namespace RendaVan
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [Guid("866B5553-CA63-478E-AA57-2AA1317899AD")]
    public enum IWFTYPE
    {
        /// <summary>
        /// Renumbering any member changes the integer the native side receives, while reordering
        /// these lines changes nothing.
        /// </summary>
        IWFT_AUTOPROCLOAD = 10,
        IWFT_AUTOPROCSCAN = 11,
        IWFT_EXPORT = 7,
        IWFT_FORMDATAEXT = 0x12,
        IWFT_LOADIMAGE = 1,
        IWFT_LOADOPD = 3,
        IWFT_MANUALZONE = 12,
        IWFT_MARKTEXT = 0x11,
        IWFT_PREPROCESS = 8,
        IWFT_PROOF = 6,
        IWFT_QUICKCONV = 14,
        IWFT_QUICKCONVLOAD = 15,
        IWFT_QUICKCONVSCAN = 0x10,
        IWFT_RECEXPORT = 9,
        IWFT_RECOGNIZE = 5,
        IWFT_SAVEOPD = 4,
        IWFT_SCANIMAGE = 2,
        IWFT_SIZE = 0x13,
        IWFT_UNKNOWN = 0,
        IWFT_ZONETEMPLATE = 13
    }
}
