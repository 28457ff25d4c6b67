/*
 * Declares a sequentially laid-out structure with pack 8 for exchange with native code. It holds a
 * rotation, an int slope, OR-combinable flags and a matrix of eight doubles.
 */
using System;
using System.Runtime.InteropServices;

namespace RendaVan
{
    [Guid("2A0E36F5-89FE-4BCF-977E-7CB67E0D5A70")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct PREPROCINFO
    {
        public IMG_ROTATE Rotation;
        public int Slope;
        public PREPROC_INFO_FLAGS Flags;
        /// <summary>
        /// Marshaled inline as exactly 8 doubles (64 bytes); a new PREPROCINFO has Matrix null
        /// until an array is assigned.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public double[] Matrix;
    };

    /// <summary>
    /// Each value is one bit, so flags combine with OR; for example, FAXCORRECTION | HALFTONE =
    /// 0x11.
    /// </summary>
    public enum PREPROC_INFO_FLAGS
    {
        PREPROC_INFO_FAXCORRECTION = 0x00000001,
        PREPROC_INFO_INVERSION = 0x00000002,
        PREPROC_INFO_3DDESKEW = 0x00000004,
        PREPROC_INFO_STRAIGHTENED = 0x00000008,
        PREPROC_INFO_HALFTONE = 0x00000010
    }
}
