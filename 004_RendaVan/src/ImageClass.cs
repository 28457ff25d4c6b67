/*
 * Binds .NET to a COM image object. Every method is extern, so the native object produces all
 * results, and a failing HRESULT surfaces as an exception. Several methods pair up by type:
 * DetectSkew's slope matches Deskew's input, and DetectPunchHoles returns the same array shape
 * that RemovePunchHoles takes. Methods with an optional IMAGEINDEX let callers choose which image
 * is read.
 */
namespace RendaVan
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// Calling new on this class asks COM to create the object registered under this Guid as its
    /// CLSID. ClassInterfaceType.None means members are reached through the implemented interfaces
    /// rather than through a generated class interface.
    /// </summary>
    [ComImport, Guid("B284AA34-EF92-4180-8F46-0E635D57508D"), ClassInterface(ClassInterfaceType.None)]
    public class ImageClass : IImage, Image
    {
        /// <summary>
        /// Image is optional with no default value, so a C# caller that omits it passes the zero
        /// value of IMAGEINDEX. The same holds for Palette, RenderToMemory, ImageInfo and Render.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Paletted([In, Optional] IMAGEINDEX Image);

        /// <summary>
        /// The palette comes back as a VARIANT unwrapped to object, so its runtime type depends on
        /// what the COM object puts in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Palette([In, Optional] IMAGEINDEX Image);

        [DispId(50), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool MatchFileFormat([In] IMF_FORMAT ImgFileFormat);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x43)]
        public virtual extern void Erode([In] ERO_DIL_TYPE Type);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x44)]
        public virtual extern void Dilate([In] ERO_DIL_TYPE Type);

        [DispId(0x45), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Convert([In] int BitsPerPixel, [In] int Flags);

        /// <summary>
        /// Rect is passed by reference, so the COM side receives a pointer to the caller's
        /// IPRORECT. Fill, Copy, Merge, Invert and DespeckleByMethod pass their rectangles the same
        /// way.
        /// </summary>
        [DispId(0x33), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MemoryBitmap GetToMemory([In] IMAGEINDEX Image, [In] ref IPRORECT Rect);

        [DispId(0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveBorders([In] int MaxWidth);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x42)]
        public virtual extern void AutoCrop([In] int LeftRightMargin, [In] int TopBottomMargin, [In] int Flags);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MemoryBitmap RenderToMemory([In] IPRORECT SourceRect, [In] IPROSIZE DestSize, [In, Optional] IMAGEINDEX Image);

        /// <summary>
        /// Holes is marshaled as a SAFEARRAY of VT_RECORD, so its elements must be IPRORECT
        /// records. DetectPunchHoles returns exactly this shape, so its result can be passed here
        /// unchanged.
        /// </summary>
        [DispId(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemovePunchHoles([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(IPRORECT))] Array Holes);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x34)]
        public virtual extern IPROPOINT TransformCoordinates([In] IMAGEINDEX SrcImage, [In] ref IPROPOINT Point, [In] IMAGEINDEX DstImage);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(70)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(IPRORECT))]
        public virtual extern Array DetectPunchHoles([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(IPRORECT))] Array ROIs, [In] int MinDiameter, [In] int MaxDiameter);

        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImageInfo ImageInfo([In, Optional] IMAGEINDEX Image);

        /// <summary>
        /// Both values are out parameters; Source arrives as a BSTR that the marshaler turns into a
        /// .NET string.
        /// </summary>
        [DispId(0x3e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetOrigin([MarshalAs(UnmanagedType.BStr)] out string Source, out int PageNamber);

        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsBlank();

        /// <summary>
        /// Returns an IMG_ROTATE and writes Slope. That integer has the same type as Deskew's
        /// Slope, so a caller can detect first and then pass the value straight to Deskew.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x36)]
        public virtual extern IMG_ROTATE DetectSkew(out int Slope);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x37)]
        public virtual extern void Deskew([In] int Slope);

        [DispId(0x3a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Rotate([In] IMG_ROTATE Rotation);

        /// <summary>
        /// When omitted, Brightness defaults to 50 and Threshold to 0x7f (127). ResolEnh has no
        /// default value, so leaving it out passes the zero value of IMG_RESENH.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3b)]
        public virtual extern void Convert2BW([In] IMG_CONVERSION Conversion, [In, Optional, DefaultParameterValue(50)] int Brightness, [In, DefaultParameterValue(0x7f), Optional] int Threshold, [Optional, In] IMG_RESENH ResolEnh);

        /// <summary>
        /// DC is typed as LONG_PTR in the type library but held in a long here, so a handle held as
        /// IntPtr needs an explicit conversion before the call.
        /// </summary>
        [DispId(60), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Render([In, ComAliasName("RendaVan.LONG_PTR")] long DC, [In] IPRORECT SourceRect, [In] IPRORECT DestRect, [Optional, In] IMAGEINDEX Image);

        /// <summary>
        /// Color is an OLE_COLOR passed as an unsigned 32-bit value; Merge takes its Color the same
        /// way.
        /// </summary>
        [DispId(0x47), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Fill([In] ref IPRORECT Rect, [ComAliasName("stdole.OLE_COLOR"), In] uint Color, [In] FILLAREA_FLAGS Flags);

        /// <summary>
        /// Unlike RenderToMemory, every argument is required here, including the image index and
        /// the stretch, line order and RGB order choices.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x48)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MemoryBitmap RenderToMemoryByParams([In] IPRORECT SourceRect, [In] IPROSIZE DestSize, [In] IMAGEINDEX Image, [In] IMG_STRETCHMODE StretchMode, [In] IMG_LINEORDER LineOrder, [In] IMG_RGBORDER RGBOrder, bool Strict);

        /// <summary>
        /// Takes another COM Image as the source, with one rectangle for each side; Merge takes the
        /// same arguments plus a Color.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x49)]
        public virtual extern void Copy([In] ref IPRORECT RectTarget, [MarshalAs(UnmanagedType.Interface), In] Image ImageSource, [In] ref IPRORECT RectSource);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4a)]
        public virtual extern void Merge([In] ref IPRORECT RectTarget, [MarshalAs(UnmanagedType.Interface), In] Image ImageSource, [In] ref IPRORECT RectSource, [ComAliasName("stdole.OLE_COLOR"), In] uint Color);

        [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Invert([In] ref IPRORECT Rect);

        [DispId(0x38), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Despeckle();

        [DispId(0x3f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DespeckleByMethod([In] ref IPRORECT Rect, [In] DESPECKLE_METHOD Method, [In] int Level);
    }
}
