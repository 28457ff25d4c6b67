#pragma warning disable 108

using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    /// <summary>
    /// Type of image constraint
    /// </summary>
    public enum IMG_FLAGS
    {
        /// <summary>
        /// Image was captured with low-res camera
        /// </summary>
        IMG_FLAGS_CAMERAIMAGE = 0,

        /// <summary>
        /// Image was captured with high-res camera so it needs no resolution estimation
        /// </summary>
        IMG_FLAGS_NORESOLUTION = 1
    }
}
