/*
 * Binds .NET to a COM multi-page image file object. Its extern methods read page properties, save
 * whole files or areas, build and rearrange pages, and run page-level image operations, all
 * carried out by the native side. Page arguments need care: queries default to page 0, while edits
 * are split between 0 and -1, so leaving the argument out sends a different value depending on the
 * method. MemoryBitmap links the two directions, since CreateMemoryBitmap produces the type that
 * CreatePageFromBitmap and UpdatePageFromBitmap accept.
 */
namespace RendaVan
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// As with ImageClass, new asks COM to create the object registered under this Guid, and
    /// members are reached through its interfaces.
    /// </summary>
    [Guid("8A0D8D17-A5F7-4FA4-A1F0-6627310A67F3"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class ImageFileClass : IImageFile, ImageFile
    {
        /// <summary>
        /// The C# default of 0 is compiled into each caller, so changing it later affects only code
        /// rebuilt against the new value. The DefaultParameterValue form used further down behaves
        /// the same way.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IMF_FORMAT Format([In] int Page = 0);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImageInfo Info([In] int Page = 0);

        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Paletted([In] int Page = 0);

        /// <summary>
        /// GetPalette and SetPalette both pass the palette as a VARIANT, so a value read from one
        /// page can be handed to SetPalette for another page without conversion.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPalette([In] int Page = 0);

        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetPalette([In] int Page, [MarshalAs(UnmanagedType.Struct), In] object Palette);

        /// <summary>
        /// Page defaults to -1 here, while Format, Info and the other queries default to 0.
        /// SaveArea has no default and must name a page.
        /// </summary>
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] IMF_FORMAT Format, [In] int Page = -1);

        [DispId(0x33), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveArea([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] IMF_FORMAT Format, [In] int Page, [In] ref IPRORECT Rect);

        [DispId(0x34), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MemoryBitmap CreateMemoryBitmap([In] int Page = 0);

        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MemoryBitmap CreateMemoryBitmapArea([In] int Page, [In] ref IPRORECT Rect);

        /// <summary>
        /// Page defaults to -1 through DefaultParameterValue. DstFormat is optional with no
        /// default, so omitting it passes the zero value of IMF_FORMAT. CreatePageFromBitmap,
        /// InsertPage and AppendPage follow the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x36)]
        public virtual extern void CreatePage([In, MarshalAs(UnmanagedType.Interface)] ImageInfo Info, [Optional, DefaultParameterValue(-1), In] int Page, [In, Optional] IMF_FORMAT DstFormat);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x37)]
        public virtual extern void CreatePageFromBitmap([MarshalAs(UnmanagedType.Interface), In] MemoryBitmap Bitmap, [Optional, DefaultParameterValue(-1), In] int Page, [Optional, In] IMF_FORMAT DstFormat);

        /// <summary>
        /// Unlike CreatePageFromBitmap, the Page default here is 0, so omitting it sends a
        /// different page value than the create call does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x38)]
        public virtual extern void UpdatePageFromBitmap([MarshalAs(UnmanagedType.Interface), In] MemoryBitmap Bitmap, [In, DefaultParameterValue(0), Optional] int Page, [In, Optional] IMF_FORMAT DstFormat);

        /// <summary>
        /// InsertPage takes a destination page and an optional source page that defaults to -1,
        /// whereas UpdatePage requires both page numbers.
        /// </summary>
        [DispId(0x3a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InsertPage([In] int Page, [In, MarshalAs(UnmanagedType.Interface)] ImageFile SrcImage, [Optional, DefaultParameterValue(-1), In] int SrcPage, [In, Optional] IMF_FORMAT DstFormat);

        [DispId(0x3b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UpdatePage([In] int Page, [MarshalAs(UnmanagedType.Interface), In] ImageFile SrcImage, [In] int SrcPage, [Optional, In] IMF_FORMAT DstFormat);

        [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AppendPage([In, MarshalAs(UnmanagedType.Interface)] ImageFile SrcImage, [Optional, DefaultParameterValue(-1), In] int SrcPage, [In, Optional] IMF_FORMAT DstFormat);

        [DispId(60), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeletePage([In] int Page);

        [DispId(0x3d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Pack();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3e)]
        public virtual extern bool IsBlank([In] int Page = 0);

        /// <summary>
        /// Clear, Invert, Rotate, Transform and TransformPalette all default Page to -1 and take
        /// their rectangle or size by reference.
        /// </summary>
        [DispId(0x3f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear([In] ref IPRORECT Rect, [In] int Page = -1);

        [DispId(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Invert([In] ref IPRORECT Rect, [In] int Page = -1);

        [DispId(0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Rotate([In] IMG_ROTATE Rotation, [In] int Page = -1);

        [DispId(0x42), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Transform([In] int BitsPerPixel, [In] ref IPROSIZE Size, [In] int Page = -1);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x43)]
        public virtual extern void TransformPalette([In] ref IPROSIZE Size, [In] int Page = -1);

        /// <summary>
        /// Original and Transformed are VARIANTs, so the COM object decides what they must hold.
        /// Size is passed by reference and Page defaults to 0, as in TransformByMatrix.
        /// </summary>
        [DispId(0x44), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TransformByPoints([In, MarshalAs(UnmanagedType.Struct)] object Original, [MarshalAs(UnmanagedType.Struct), In] object Transformed, [In] ref IPROSIZE Size, [In] int Page = 0);

        /// <summary>
        /// The eight coefficients go through as separate doubles in declaration order, so swapping
        /// two of them changes the transform without any type error.
        /// </summary>
        [DispId(0x45), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TransformByMatrix([In] double M00, [In] double M01, [In] double M02, [In] double M10, [In] double M11, [In] double M12, [In] double M20, [In] double M21, [In] ref IPROSIZE Size, [In] int Page = 0);

        /// <summary>
        /// Uses the same defaults as ImageClass.Convert2BW (Brightness 50, Threshold 127, ResolEnh
        /// zero), plus Page defaulting to -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(70)]
        public virtual extern void Convert2BW([In] IMG_CONVERSION Conversion, [In, DefaultParameterValue(50), Optional] int Brightness, [DefaultParameterValue(0x7f), Optional, In] int Threshold, [Optional, In] IMG_RESENH ResolEnh, [In] int Page = -1);

        /// <summary>
        /// DetectSkew and Deskew both default Page to 0, so a Slope read from a page can be passed
        /// back for that page. Deskew3D takes no slope and defaults Page to -1.
        /// </summary>
        [DispId(0x47), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IMG_ROTATE DetectSkew(out int Slope, [In] int Page = 0);

        [DispId(0x48), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Deskew([In] int Slope, [In] int Page = 0);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x49)]
        public virtual extern void Deskew3D([In] int Page = -1);

        [DispId(0x4a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Despeckle([In] int Page = 0);

        /// <summary>
        /// Rect is passed by reference, and the result comes back as a RemovedLines interface.
        /// </summary>
        [DispId(0x4b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RemovedLines RemoveLines([In] ref IPRORECT Rect, [In] int Page = 0);
    }
}
