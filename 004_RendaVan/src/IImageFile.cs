#pragma warning disable 108

using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    /// <summary>
    /// Represents image file
    /// </summary>
    /// <remarks>
    /// Image file stores one or more images depending on internal image format. Image can be accessed by page number.<para/>
    /// ImageFile offers image processing functions for image enhancements and cleaning. There are functions for binarization,
    /// rotation, deletion and advanced functions as deskew and despeckle.
    /// </remarks>
    [Guid("4218F611-DD86-4CEC-8EC6-A573DCD2139D")]
    [ComImport, ComVisible(true)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IImageFile
    {
        /// <summary>
        /// Returns image type of the current image
        /// </summary>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        /// <returns>
        /// <see cref="IPROSYSLib.IMF_FORMAT"/>
        /// </returns>
        [DispId(4)]
        IMF_FORMAT Format([In, Optional, DefaultParameterValue(0)] int Page);

        /// <summary>
        /// Returns image information
        /// </summary>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        /// <returns>
        /// <see cref="IPROSYSLib.ImageInfo"/>
        /// </returns>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImageInfo Info([In, Optional, DefaultParameterValue(0)] int Page);

        /// <summary>
        /// Checks if paletted image
        /// </summary>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        /// <returns>
        /// TRUE if image is paletted, FALSE if not
        /// </returns>
        [DispId(6)]
        bool Paletted([In, Optional, DefaultParameterValue(0)] int Page);

        /// <summary>
        /// Return image palette
        /// </summary>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        /// <returns>
        /// Image palette
        /// </returns>
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPalette([In, Optional, DefaultParameterValue(0)] int Page);

        /// <summary>
        /// Set image palette
        /// </summary>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        /// <param name="Palette">
        /// Image palette to set. Should be safe array of long variants
        /// </param>
        [DispId(8)]
        void SetPalette([In] int Page, [In, MarshalAs(UnmanagedType.Struct)] object Palette);

        /// <summary>
        /// Saves file to new format
        /// </summary>
        [DispId(50)]
        void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] IMF_FORMAT Format, [In, Optional, DefaultParameterValue(-1)] int Page);

        /// <summary>
        /// Saves part of image file to new format
        /// </summary>
        /// <param name="FileName">
        /// Name of destination file
        /// </param>
        /// <param name="Format">
        /// Destination image format
        /// </param>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        /// <param name="Rect">
        /// Area to save
        /// </param>
        [DispId(51)]
        void SaveArea([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] IMF_FORMAT Format, [In] int Page, [In] ref IPRORECT Rect);

        /// <summary>
        /// Creates new <see cref="RendaVan.MemoryBitmap"/> object initialized with current image
        /// </summary>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        /// <returns>
        /// <see cref="IPROSYSLib.MemoryBitmap"/>
        /// </returns>
        [DispId(52)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MemoryBitmap CreateMemoryBitmap([In, Optional, DefaultParameterValue(0)] int Page);

        /// <summary>
        /// Creates new <see cref="RendaVan.MemoryBitmap"/> object initialized with part of the image
        /// </summary>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        /// <param name="Rect">
        /// Area to create
        /// </param>
        /// <returns>
        /// <see cref="IPROSYSLib.MemoryBitmap"/>
        /// </returns>
        [DispId(53)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MemoryBitmap CreateMemoryBitmapArea([In] int Page, [In] ref IPRORECT Rect);

        /// <summary>
        /// Creates new page
        /// </summary>
        /// <param name="Info">
        /// New image info
        /// </param>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        /// <param name="DstFormat">
        /// Destination image format
        /// </param>
        [DispId(54)]
        void CreatePage([In, MarshalAs(UnmanagedType.Interface)] ImageInfo Info, [In, Optional, DefaultParameterValue(-1)] int Page, [In, Optional, DefaultParameterValue(IMF_FORMAT.FF_SIZE)] IMF_FORMAT DstFormat);

        /// <summary>
        /// Creates new page from memory bitmap
        /// </summary>
        /// <param name="Bitmap">
        /// Source bitmap
        /// </param>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        /// <param name="DstFormat">
        /// Destination image format
        /// </param>
        [DispId(55)]
        void CreatePageFromBitmap([In, MarshalAs(UnmanagedType.Interface)] MemoryBitmap Bitmap, [In, Optional, DefaultParameterValue(-1)] int Page, [In, Optional, DefaultParameterValue(IMF_FORMAT.FF_SIZE)] IMF_FORMAT DstFormat);

        /// <summary>
        /// Updates page from memory bitmap
        /// </summary>
        /// <param name="Bitmap">
        /// Source bitmap
        /// </param>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        /// <param name="DstFormat">
        /// Destination image format
        /// </param>
        [DispId(56)]
        void UpdatePageFromBitmap([In, MarshalAs(UnmanagedType.Interface)] MemoryBitmap Bitmap, [In, Optional, DefaultParameterValue(0)] int Page, [In, Optional, DefaultParameterValue(IMF_FORMAT.FF_SIZE)] IMF_FORMAT DstFormat);

        /// <summary>
        /// Appends page from another image file to the end of this image 
        /// </summary>
        /// <param name="SrcImage">
        /// Source image file
        /// </param>
        /// <param name="SrcPage">
        /// Page index in the source file
        /// </param>
        /// <param name="DstFormat">
        /// Destination image format
        /// </param>
        [DispId(57)]
        void AppendPage([In, MarshalAs(UnmanagedType.Interface)] ImageFile SrcImage, [In, Optional, DefaultParameterValue(-1)] int SrcPage, [In, Optional, DefaultParameterValue(IMF_FORMAT.FF_SIZE)] IMF_FORMAT DstFormat);

        /// <summary>
        /// Inserts page from another image file at <paramref name="Page"/>
        /// </summary>
        /// <param name="Page">
        /// Destination page index
        /// </param>
        /// <param name="SrcImage">
        /// Source image file
        /// </param>
        /// <param name="SrcPage">
        /// Page index in the source file
        /// </param>
        /// <param name="DstFormat">
        /// Destination image format
        /// </param>
        [DispId(58)]
        void InsertPage([In] int Page, [In, MarshalAs(UnmanagedType.Interface)] ImageFile SrcImage, [In, Optional, DefaultParameterValue(-1)] int SrcPage, [In, Optional, DefaultParameterValue(IMF_FORMAT.FF_SIZE)] IMF_FORMAT DstFormat);

        /// <summary>
        /// Updates page with another image
        /// </summary>
        /// <param name="Page">
        /// Page index of updated image
        /// </param>
        /// <param name="SrcImage">
        /// Source image file
        /// </param>
        /// <param name="SrcPage">
        /// Page index in the source file
        /// </param>
        /// <param name="DstFormat">
        /// Destination image format
        /// </param>
        [DispId(59)]
        void UpdatePage([In] int Page, [In, MarshalAs(UnmanagedType.Interface)] ImageFile SrcImage, [In] int SrcPage, [In, Optional, DefaultParameterValue(IMF_FORMAT.FF_SIZE)] IMF_FORMAT DstFormat);

        /// <summary>
        /// Deletes page
        /// </summary>
        /// <param name="Page">
        /// Page index of deleted image
        /// </param>
        [DispId(60)]
        void DeletePage([In] int Page);

        /// <summary>
        /// Optimizes amout of space used by the file
        /// </summary>
        [DispId(61)]
        void Pack();

        /// <summary>
        /// Checks if image is blank
        /// </summary>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        /// <returns>
        /// TRUE if image is blank, FALSE otherwise
        /// </returns>
        [DispId(62)]
        bool IsBlank([In, Optional, DefaultParameterValue(0)] int Page);

        /// <summary>
        /// Invalidates part of the image by painting it white
        /// </summary>
        /// <param name="Rect">
        /// Area to invalidate
        /// </param>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        [DispId(63)]
        void Clear([In] ref IPRORECT Rect, [In, Optional, DefaultParameterValue(-1)] int Page);

        /// <summary>
        /// Inverts part of the image
        /// </summary>
        /// <param name="Rect">
        /// Area to invert
        /// </param>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        [DispId(64)]
        void Invert([In] ref IPRORECT Rect, [In, Optional, DefaultParameterValue(-1)] int Page);

        /// <summary>
        /// Rotates image
        /// </summary>
        /// <param name="Rotation">
        /// <see cref="IPROSYSLib.IMG_ROTATE"/>
        /// </param>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        [DispId(65)]
        void Rotate([In] IMG_ROTATE Rotation, [In, Optional, DefaultParameterValue(-1)] int Page);

        /// <summary>
        /// Transforms image to new size and pixel format
        /// </summary>
        /// <param name="BitsPerPixel">
        /// New color depth (can be 1, 4, 8, 24 or 32)
        /// </param>
        /// <param name="Size">
        /// New image size
        /// </param>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        [DispId(66)]
        void Transform([In] int BitsPerPixel, [In] ref IPROSIZE Size, [In, Optional, DefaultParameterValue(-1)] int Page);

        /// <summary>
        /// Transforms image palette to new size
        /// </summary>
        /// <param name="Size">
        /// New image size
        /// </param>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        [DispId(67)]
        void TransformPalette([In] ref IPROSIZE Size, [In, Optional, DefaultParameterValue(-1)] int Page);

        /// <summary>
        /// Transforms image by defining new locations for all its corners
        /// </summary>
        /// <param name="Original">
        /// Original locations of the image corners. Should be safe array of <see cref="RendaVan.IPROPOINT"/>.
        /// </param>
        /// <param name="Transformed">
        /// New locations for original image corners. Should be safe array of <see cref="RendaVan.IPROPOINT"/>.
        /// </param>
        /// <param name="Size">
        /// Size of the resulting image
        /// </param>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        [DispId(68)]
        void TransformByPoints([In, MarshalAs(UnmanagedType.Struct)] object Original, [In, MarshalAs(UnmanagedType.Struct)] object Transformed, [In] ref IPROSIZE Size, [In, Optional, DefaultParameterValue(0)] int Page);

        /// <summary>
        /// Transforms image using affine matrix
        /// </summary>
        /// <param name="Size">
        /// Size of resulting image
        /// </param>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        [DispId(69)]
        void TransformByMatrix([In] double M00, [In] double M01, [In] double M02, [In] double M10, [In] double M11, [In] double M12, [In] double M20, [In] double M21, [In] ref IPROSIZE Size, [In, Optional, DefaultParameterValue(0)] int Page);

        /// <summary>
        /// Converts color image to black and white
        /// </summary>
        /// <param name="Conversion">
        /// Conversion type
        /// </param>
        /// <param name="Brightness">
        /// Brightness value
        /// </param>
        /// <param name="Threshold">
        /// Threshold value
        /// </param>
        /// <param name="ResolEnh">
        /// Specifies whether resolution enhancement should be executed
        /// </param>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        [DispId(70)]
        void Convert2BW([In] IMG_CONVERSION Conversion, [In, Optional, DefaultParameterValue(50)] int Brightness, [In, Optional, DefaultParameterValue(127)] int Threshold, [In, Optional, DefaultParameterValue(IMG_RESENH.RE_NO)] IMG_RESENH ResolEnh, [In, Optional, DefaultParameterValue(-1)] int Page);

        /// <summary>
        /// Detects skew angle
        /// </summary>
        /// <param name="Slope">
        /// Confidence
        /// </param>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        /// <returns>
        /// <see cref="IPROSYSLib.IMG_ROTATE"/>
        /// </returns>
        [DispId(71)]
        IMG_ROTATE DetectSkew(out int Slope, [In, Optional, DefaultParameterValue(0)] int Page);

        /// <summary>
        /// Straightens image
        /// </summary>
        /// <param name="Slope">
        /// Slope of the image
        /// </param>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        [DispId(72)]
        void Deskew([In] int Slope, [In, Optional, DefaultParameterValue(0)] int Page);

        /// <summary>
        /// Intelligently straightens color image and can potentially flip it to the correct orientation
        /// </summary>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        [DispId(73)]
        void Deskew3D([In, Optional, DefaultParameterValue(-1)] int Page);

        /// <summary>
        /// Removes unwanted speckles. The algorithm analyzes white pixel cluster and decides whether to remove it or not
        /// </summary>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        [DispId(74)]
        void Despeckle([In, Optional, DefaultParameterValue(0)] int Page);

        /// <summary>
        /// Detects, extracts and removes lines from image area
        /// </summary>
        /// <param name="Rect">
        /// Area to process
        /// </param>
        /// <param name="Page">
        /// Page index of requested image
        /// </param>
        /// <returns>
        /// Collection of removed lines
        /// </returns>
        [DispId(75)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RemovedLines RemoveLines([In] ref IPRORECT Rect, [In, Optional, DefaultParameterValue(0)] int Page);
    }
}
