#pragma warning disable 108

using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    /// <summary>
    /// Represents images stored in PC memory
    /// </summary>
    [Guid("D4C37BAD-6A6A-4DB9-A19D-58E5710AF1DD")]
    [ComImport, ComVisible(true)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IMemoryBitmap
    {
        /// <summary>
        /// Retrieves bitmap from memory
        /// </summary>
        /// <param name="Bitmap">
        /// Safe array with bitmap
        /// </param>
        /// <param name="ImgInfo">
        /// <see cref="RendaVan.ImageInfo"/>
        /// </param>
        /// <param name="Palette">
        /// Safe array of long variants containing bitmap palette
        /// </param>
        [DispId(3)]
        void GetBitmap([MarshalAs(UnmanagedType.Struct)] out object Bitmap, [MarshalAs(UnmanagedType.Interface)] out ImageInfo ImgInfo, [MarshalAs(UnmanagedType.Struct)] out object Palette);

        /// <summary>
        /// Assigns bitmap to memory bitmap
        /// </summary>
        /// <param name="ImgInfo">
        /// <see cref="RendaVan.ImageInfo"/>
        /// </param>
        /// <param name="Bitmap">
        /// Safe array with bitmap
        /// </param>
        /// <param name="Palette">
        /// Safe array of long variants containing bitmap palette
        /// </param>
        [DispId(4)]
        void PutBitmap([In, MarshalAs(UnmanagedType.Interface)] ImageInfo ImgInfo, [In, MarshalAs(UnmanagedType.Struct)] object Bitmap, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Palette);
    }
}
