/*
 * Wraps native engine calls in static methods of a partial class, and most of these methods only
 * adapt arguments. An optional rectangle becomes either a by-reference RECT or a null pointer,
 * managed arrays and strings are copied to or from unmanaged memory, and returned pointers are
 * turned into strings or arrays. Buffers that come back from the engine are released in finally
 * blocks once their contents are copied, and so are temporary unmanaged copies made here. Several
 * getters need two native queries, one for a count or size and one for the data. Color helpers
 * pack and unpack 32-bit values, and a small class describes output converters with value
 * equality.
 */
using System;
using Normenex.OmniPage.CSDK.ArgTypes;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Drawing;

namespace Normenex.OmniPage.CSDK
{
    /// <summary>
    /// This is the main wrapper of the C SDK
    /// </summary>
    /// <remarks>
    /// The documentation for the methods is far from complete. It's recommended to read the original C SDK documentation instead.
    /// </remarks>
    public sealed partial class RecAPI
    {
        /// <summary>
        /// The current version number for the wrapper.
        /// </summary>
        public static readonly int RECAPI_VERSION = 1920;

        /// <summary>
        /// U+FFFD is the Unicode replacement character and U+FFFF is a noncharacter, so neither can
        /// be confused with ordinary recognized text.
        /// </summary>
        public static readonly char UNICODE_REJECTED = '\uFFFD';
        public static readonly char UNICODE_MISSING = '\uFFFF';
        /// <summary>
        /// Color values keep red in the low byte, green in the next byte, blue in the third byte,
        /// and alpha or flags in the top byte. These three constants have bits only in that top
        /// byte, which REC_GetColorFlags reads. REC_WHITE, 0x00FFFFFF, unpacks to red, green and
        /// blue of 255 each.
        /// </summary>
        public static readonly uint REC_UNDEF_COLOR = 0x01000000;
        public static readonly uint REC_TRANSPARENT_COLOR = 0x02000000;
        public static readonly uint REC_DEFAULT_COLOR = 0x80000000;
        public static readonly uint REC_DEFAULT_BGCOLOR = 0x80FF0000;
        public static readonly uint REC_BLACK = 0x00000000;
        public static readonly uint REC_WHITE = 0x00FFFFFF;

        public static readonly int MAXSECTNAMELEN = 16;
        public static readonly int MAXCPNAMELEN = 32; // Max len of codepage name

        /// <summary>
        /// VDICTDESC below reserves exactly this many characters, including the terminating null.
        /// </summary>
        public static readonly int DICTDESCLEN = 64; // Dictionary name + extension + '\0'

        /// <summary>
        /// Fixed 64-character buffer. No CharSet is given, so the string marshals as ANSI: it takes
        /// 64 bytes and holds at most 63 characters before the terminating null that ByValTStr
        /// adds.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        struct VDICTDESC
        {
            /// <summary>
            /// SizeConst repeats the value of DICTDESCLEN as a literal, because attribute arguments
            /// must be compile-time constants and DICTDESCLEN is a readonly field.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string desc;
        }

        public static readonly int MAXUDITEMLEN = 64; // Max length of item in UD file

        [Obsolete("Deprecated constant")]
        public static readonly uint UI_REGEXP = 0x00000001;
        [Obsolete("Deprecated constant")]
        public static readonly uint UI_LITERAL = 0x00000000;

        ////////////////////////////////////////////////////////////
        ///
        /// IMAGE OPERATIONS APIs
        ///
        ////////////////////////////////////////////////////////////

        //
        // special constants for file reading
        //
        public static readonly IntPtr IMGF_SCANNER = new IntPtr(-1);  // when acquiring from the scanner
        /// <summary>
        /// Page index sentinels: -1 asks for the next page in sequence and 0 for the first. -1 can
        /// never be a real index, so it cannot clash with one.
        /// </summary>
        public static readonly int IMGF_NEXTPAGE = -1;               // next page index
        public static readonly int IMGF_FIRSTPAGE = 0;               // first page index

        /// <summary>
        /// Defines the extended feature for the point specified be caller.
        /// </summary>
        /// <param name="sid">Scan ID.</param>
        /// <param name="hPageIn">Handle to image data in memory, returned by kRecLoadImgMemory().</param>
        /// <param name="iiImg">Index of the image to convert, IMGF_NEXTPAGE/IMGF_FIRSTPAGE for
        /// first/next sequential image.</param>
        /// <param name="pSrcRect">Specify source rect contained in the image</param>
        /// <param name="StretchMode">Image can be stretched during the conversion. Stretch mode defines
        /// the method.</param>
        /// <param name="RGBOrder">Can be either IRGBO_BGR (default for Windows DIB) or IRGBO_RGB.</param>
        /// <param name="strict">Strict pixel format requirement</param>
        /// <param name="Padding">See IMG_PADDING.</param>
        /// <param name="Img">IMG_INFO structure that will be updated by the function.</param>
        /// <param name="bmp">This parameter receives the Bitmap object containing the specified image data.</param>
        /// <returns>RECERR containing the error or warning that occurred</returns>
        public static RECERR kRecGetImgAreaEx(int sid,
            IntPtr hPageIn,     /* [IN] */
            IMAGEINDEX iiImg,   /* [IN] */
            RECT pSrcRect,      /* [IN] */
            IMG_STRETCHMODE StretchMode, /* [IN] */
            IMG_LINEORDER LineOrder,    /* [IN] */
            IMG_RGBORDER RGBOrder,      /* [IN] */
            [MarshalAs(UnmanagedType.Bool)] bool strict,   /* [IN] */
            IMG_PADDING Padding,        /* [IN] */
            out IMG_INFO Img,    /* [OUT] */
            out Bitmap bmp          /* [OUT} */
        )
        {
            // Passes true together with pSrcRect, then false and a default SIZE for the following
            // pair. The whole-image overload below differs only by passing false and a default
            // RECT in place of the caller's rectangle.
            return GetImgAreaEx(sid, hPageIn, iiImg, true, pSrcRect, false, new SIZE(), StretchMode, LineOrder, RGBOrder, strict, Padding, out Img, out bmp);
        }

        /// <summary>
        /// Defines the extended feature for the whole image.
        /// </summary>
        /// <param name="sid">Scan ID.</param>
        /// <param name="hPageIn">Handle to image data in memory, returned by kRecLoadImgMemory().</param>
        /// <param name="iiImg">Index of the image to convert, IMGF_NEXTPAGE/IMGF_FIRSTPAGE for
        /// first/next sequential image.</param>
        /// <param name="StretchMode">Image can be stretched during the conversion. Stretch mode defines
        /// the method.</param>
        /// <param name="RGBOrder">Can be either IRGBO_BGR (default for Windows DIB) or IRGBO_RGB.</param>
        /// <param name="strict">Strict pixel format requirement</param>
        /// <param name="Padding">See IMG_PADDING.</param>
        /// <param name="Img">IMG_INFO structure that will be updated by the function.</param>
        /// <param name="bmp">This parameter receives the Bitmap object containing the specified image data.</param>
        /// <returns>RECERR containing the error or warning that occurred</returns>
        public static RECERR kRecGetImgAreaEx(int sid,
            IntPtr hPageIn,     /* [IN] */
            IMAGEINDEX iiImg,   /* [IN] */
            IMG_STRETCHMODE StretchMode, /* [IN] */
            IMG_LINEORDER LineOrder,    /* [IN] */
            IMG_RGBORDER RGBOrder,      /* [IN] */
            [MarshalAs(UnmanagedType.Bool)] bool strict,   /* [IN] */
            IMG_PADDING Padding,        /* [IN] */
            out IMG_INFO Img,    /* [OUT] */
            out Bitmap bmp          /* [OUT} */
        )
        {
            // Same call as the overload above, except that no source rectangle is supplied: the
            // flag is false and the RECT is default.
            return GetImgAreaEx(sid, hPageIn, iiImg, false, new RECT(), false, new SIZE(), StretchMode, LineOrder, RGBOrder, strict, Padding, out Img, out bmp);
        }

        /// <summary>
        /// Invokes the ForceDespeckle avanced preprocess function. This function is executed automatically when the engine is started, but can be invoked manually here should you wish to force this function to be called.
        /// </summary>
        /// <param name="sid">Scan Id</param>
        /// <param name="hPage">Page handle</param>
        /// <param name="pRect">Region of interest</param>
        /// <param name="method">The despeckle method</param>
        /// <param name="level">The level of the despeckle operation</param>
        /// <returns>Will return RECERR on any issues</returns>
        public static RECERR kRecForceDespeckleImg(int sid, IntPtr hPage, RECT pRect, DESPECKLE_METHOD method, int level)
        {
            // The RECT parameter is a local copy that is passed by reference, so the native side
            // gets a pointer to that copy. Anything the engine writes there never reaches the
            // caller's own variable.
            return _kRecForceDespeckleImg(sid, hPage, ref pRect, method, level);
        }

        /// <summary>
        /// Invokes the ForceDespeckle avanced preprocess function. This function is executed automatically when the engine is started, but can be invoked manually here should you wish to force this function to be called.
        /// </summary>
        /// <param name="sid">Scan Id</param>
        /// <param name="hPage">Page handle</param>
        /// <param name="method">The despeckle method</param>
        /// <param name="level">The level of the despeckle operation</param>
        /// <returns>Will return RECERR on any issues</returns>
        public static RECERR kRecForceDespeckleImg(int sid, IntPtr hPage, DESPECKLE_METHOD method, int level)
        {
            // IntPtr.Zero goes in the rectangle slot as a null pointer, which is how these
            // overloads leave out the region of interest. The fill, copy and merge overloads below
            // use the same pattern.
            return _kRecForceDespeckleImg(sid, hPage, IntPtr.Zero, method, level);
        }

        /// <summary>
        /// Returns the given uint representing the transparency, red, green, and blue portions of a pixel.
        /// </summary>
        /// <param name="a">The transparency (alpha).</param>
        /// <param name="r">The red part.</param>
        /// <param name="g">The green part.</param>
        /// <param name="b">The blue part.</param>
        /// <returns>The uint value of the ARGB quantity.</returns>
        public static uint REC_ARGB(int a, int r, int g, int b)
        {
            // Red goes in the low byte and alpha in the top byte. Example: REC_ARGB(255, 0x12,
            // 0x34, 0x56) gives 0xFF563412. Components are not masked, so each must be 0 to 255; a
            // red of 256 would set the low bit of green. An alpha of 128 or more makes the int
            // negative before the cast, and in an unchecked context the cast keeps those same
            // bits.
            return (uint)(r | (g << 8) | (b << 16) | (a << 24));
        }

        /// <summary>
        /// Returns the given uint representing the red, green, blue, and transparency portions of a pixel.
        /// </summary>
        /// <param name="r">The red part.</param>
        /// <param name="g">The green part.</param>
        /// <param name="b">The blue part.</param>
        /// <param name="a">The transparency (alpha).</param>
        /// <returns>The uint value of the RGBA quantity.</returns>
        public static uint REC_RGBA(int r, int g, int b, int a)
        {
            // Same byte layout as REC_ARGB even though alpha comes last in the parameter list, so
            // REC_RGBA(r, g, b, a) equals REC_ARGB(a, r, g, b).
            return (uint)(r | (g << 8) | (b << 16) | (a << 24));
        }

        /// <summary>
        /// The uint representing the red, green, and blue portions of a pixel.
        /// </summary>
        /// <param name="r">The red part.</param>
        /// <param name="g">The green part.</param>
        /// <param name="b">The blue part.</param>
        /// <returns>The uint value of the ARGB quantity.</returns>
        public static uint REC_RGB(int r, int g, int b)
        {
            // The top byte stays zero. Example: REC_RGB(255, 128, 0) gives 0x000080FF, and
            // REC_GetRValue, REC_GetGValue and REC_GetBValue recover 255, 128 and 0 from it.
            return (uint)(r | (g << 8) | (b << 16));
        }

        // retrieve separate components from a color
        /// <summary>
        /// Returns the transparency (alpha portion) from a given color code.
        /// </summary>
        /// <param name="argb">The color code.</param>
        /// <returns>The alpha.</returns>
        public static byte REC_GetAValue(uint argb)
        {
            // Shifting right by 24 leaves only the top byte, so no mask is needed; 0xFF563412
            // yields 0xFF.
            return (byte)(argb >> 24);
        }

        /// <summary>
        /// Returns the color flags from an ARGB value.
        /// </summary>
        /// <param name="argb">The color code.</param>
        /// <returns>The flags.</returns>
        public static byte REC_GetColorFlags(uint argb)
        {
            // Reads the same top byte as REC_GetAValue. For REC_TRANSPARENT_COLOR, 0x02000000, it
            // returns 0x02.
            return (byte)(argb >> 24);
        }

        /// <summary>
        /// Returns the red portion from a given color code.
        /// </summary>
        /// <param name="argb">The color code.</param>
        /// <returns>The red.</returns>
        public static byte REC_GetRValue(uint argb)
        {
            // The red byte is the lowest one; from 0xFF563412 this returns 0x12.
            return (byte)(argb & 0xFF);
        }

        /// <summary>
        /// Returns the green portion from a given color code.
        /// </summary>
        /// <param name="argb">The color code.</param>
        /// <returns>The green.</returns>
        public static byte REC_GetGValue(uint argb)
        {
            // From 0xFF563412 the shift gives 0xFF5634 and the mask keeps 0x34.
            return (byte)((argb >> 8) & 0xFF);
        }

        /// <summary>
        /// Returns the blue portion from a given color code.
        /// </summary>
        /// <param name="argb">The color code.</param>
        /// <returns>The blue.</returns>
        public static byte REC_GetBValue(uint argb)
        {
            // From 0xFF563412 the shift gives 0xFF56 and the mask keeps 0x56.
            return (byte)((argb >> 16) & 0xFF);
        }

        /// <summary>
        /// Fill a rectangular area in the given page with a given color.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="hPage">The handle to the page.</param>
        /// <param name="lpRect">The rectangle to fill.</param>
        /// <param name="color">The color.</param>
        /// <param name="flags">Defines the background and foreground interpretations for the color.
        /// Use the flag FLAA_BACKGROUND to specify the background color is represented by the color argument. Only the background colors will be filled with the given color in the rectangle.
        /// In all other cases the forground (convention of treating black as the "foreground") color gets filled, regardless of the color specification itself.
        /// Example: kRecFillImgArea(sid, hPage, ref rect, color.ToArgb(), FLAP_BACKGROUND). Use the flag FLA_IGNORE_COLOR if you want everything in the rectangle to be filled, regardless of its color.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecFillImgArea(int sid, IntPtr hPage, RECT lpRect, uint color, FILLAREA_FLAGS flags)
        {
            // The local RECT copy is passed by reference as a pointer. The overload below passes a
            // null pointer instead, to cover the whole page.
            return _kRecFillImgArea(sid, hPage, ref lpRect, color, flags);
        }

        /// <summary>
        /// Fill an entire image (page) with a specified color.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="hPage">The handle to the page.</param>
        /// <param name="color">The color.</param>
        /// <param name="flags">Defines the background and foreground interpretations for the color.
        /// Use the flag FLAA_BACKGROUND to specify the background color is represented by the color argument. Only the background colors will be filled with the given color in the rectangle.
        /// In all other cases the forground (convention of treating black as the "foreground") color gets filled, regardless of the color specification itself.
        /// Example: kRecFillImgArea(sid, hPage, ref rect, color.ToArgb(), FLAP_BACKGROUND). Use the flag FLA_IGNORE_COLOR if you want everything in the rectangle to be filled, regardless of its color.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecFillImgArea(int sid, IntPtr hPage, uint color, FILLAREA_FLAGS flags)
        {
            // A null rectangle pointer replaces the area, so the entire page is affected. The
            // flags still decide which pixels within it are changed.
            return _kRecFillImgArea(sid, hPage, IntPtr.Zero, color, flags);
        }

        /// <summary>
        /// Copies the given source image area and paste it into the destination page.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="hPageDst">The handle to page (destination).</param>
        /// <param name="rectDst">The rectangle (destination page).</param>
        /// <param name="hPageSrc">The handle to page (source).</param>
        /// <param name="rectSrc">The rectangle (source page).</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecCopyImgArea(int sid, IntPtr hPageDst, RECT rectDst, IntPtr hPageSrc, RECT rectSrc)
        {
            // The four copy overloads cover every combination of a given or omitted destination
            // and source rectangle, and pass IntPtr.Zero for each omitted one. This overload
            // supplies both, as local copies passed by reference.
            return _kRecCopyImgArea(sid, hPageDst, ref rectDst, hPageSrc, ref rectSrc);
        }

        /// <summary>
        /// Copies the given source image area and paste it into the destination page.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="hPageDst">The handle to page (destination).</param>
        /// <param name="hPageSrc">The handle to page (source).</param>
        /// <param name="rectSrc">The rectangle (source page).</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecCopyImgArea(int sid, IntPtr hPageDst, IntPtr hPageSrc, RECT rectSrc)
        {
            // The destination rectangle is omitted: a null pointer takes its place while the
            // source area is still passed by reference.
            return _kRecCopyImgArea(sid, hPageDst, IntPtr.Zero, hPageSrc, ref rectSrc);
        }

        /// <summary>
        /// Copies the given source image area and paste it into the destination page.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="hPageDst">The handle to page (destination).</param>
        /// <param name="rectDst">The rectangle (destination page).</param>
        /// <param name="hPageSrc">The handle to page (source).</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecCopyImgArea(int sid, IntPtr hPageDst, RECT rectDst, IntPtr hPageSrc)
        {
            // The source rectangle is omitted: a null pointer takes its place while the
            // destination area is passed by reference.
            return _kRecCopyImgArea(sid, hPageDst, ref rectDst, hPageSrc, IntPtr.Zero);
        }

        /// <summary>
        /// Copies the whole source image and paste it into destination page.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="hPageDst">The handle to page (destination).</param>
        /// <param name="hPageSrc">The handle to page (source).</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecCopyImgArea(int sid, IntPtr hPageDst, IntPtr hPageSrc)
        {
            // Both rectangle slots get null pointers, matching the documented copy of the whole
            // source image.
            return _kRecCopyImgArea(sid, hPageDst, IntPtr.Zero, hPageSrc, IntPtr.Zero);
        }

        /// <summary>
        /// Copies the given source image area and paste it into the destination page.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="hPageDst">The handle to page (destination).</param>
        /// <param name="rectDst">The rectangle (destination page).</param>
        /// <param name="hPageSrc">The handle to page (source).</param>
        /// <param name="rectSrc">The rectangle (source page).</param>
        /// <param name="color">The color to use to merge.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecMergeImgArea(int sid, IntPtr hPageDst, RECT rectDst, IntPtr hPageSrc, RECT rectSrc, uint color)
        {
            // Mirrors the kRecCopyImgArea overloads rectangle for rectangle, with the merge color
            // passed through unchanged as the last argument.
            return _kRecMergeImgArea(sid, hPageDst, ref rectDst, hPageSrc, ref rectSrc, color);
        }

        /// <summary>
        /// Copies the given source image area and paste it into the destination page.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="hPageDst">The handle to page (destination).</param>
        /// <param name="hPageSrc">The handle to page (source).</param>
        /// <param name="rectSrc">The rectangle (source page).</param>
        /// <param name="color">The color to use to merge.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecMergeImgArea(int sid, IntPtr hPageDst, IntPtr hPageSrc, RECT rectSrc, uint color)
        {
            // The destination rectangle becomes a null pointer; the source rectangle and color are
            // passed on.
            return _kRecMergeImgArea(sid, hPageDst, IntPtr.Zero, hPageSrc, ref rectSrc, color);
        }

        /// <summary>
        /// Copies the given source image area and paste it into the destination page.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="hPageDst">The handle to page (destination).</param>
        /// <param name="rectDst">The rectangle (destination page).</param>
        /// <param name="hPageSrc">The handle to page (source).</param>
        /// <param name="color">The color to use to merge.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecMergeImgArea(int sid, IntPtr hPageDst, RECT rectDst, IntPtr hPageSrc, uint color)
        {
            // The source rectangle becomes a null pointer; the destination rectangle and color are
            // passed on.
            return _kRecMergeImgArea(sid, hPageDst, ref rectDst, hPageSrc, IntPtr.Zero, color);
        }

        /// <summary>
        /// Copies the whole source image and paste it into destination page.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="hPageDst">The handle to page (destination).</param>
        /// <param name="hPageSrc">The handle to page (source).</param>
        /// <param name="color">The color to use to merge.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecMergeImgArea(int sid, IntPtr hPageDst, IntPtr hPageSrc, uint color)
        {
            // Both rectangles are null pointers, so only the two page handles and the color reach
            // the engine.
            return _kRecMergeImgArea(sid, hPageDst, IntPtr.Zero, hPageSrc, IntPtr.Zero, color);
        }

        /// <summary>
        /// Processes an image and removes any potential holes.
        /// </summary>
        /// <param name="sid">Scan ID.</param>
        /// <param name="hPage">Image handle</param>
        /// <param name="Holes">Collection of RECT items providing the holes, if any, that were found</param>
        /// <returns>Any errors</returns>
        public static RECERR kRecRemovePunchHoles(int sid, IntPtr hPage, RECT[] Holes)
        {
            // Holes must not be null, since its Length is read first. The count travels by
            // reference, so the native side may overwrite nb, but this method never reads it
            // again.
            int nb = Holes.Length;
            // Size of the buffer in bytes: the marshaled size of RECT times the number of holes.
            // MoveMemory copies exactly that many bytes into it below.
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(RECT)) * Holes.Length);

            // The try begins right after the allocation, so the finally releases the unmanaged
            // buffer even when the copy or the native call throws.
            try
            {
                //
                // Copy the array of RECT structures to unmanaged memory.
                //
                MoveMemory(ptr, Holes, Marshal.SizeOf(typeof(RECT)) * Holes.Length);

                // Only PHOLE_REMOVE is set. The region-of-interest slots get a null pointer and a
                // count of 0, the minimum diameter is 0 and the maximum is INFINITE, so this
                // wrapper adds no size limit. The caller's rectangles go in through the same
                // pointer and count slots that the detect methods use to receive their results.
                RECERR result = _kRecRemovePunchHoles(sid, hPage, IntPtr.Zero, 0, ref ptr, ref nb, PHOLE_FLAGS.PHOLE_REMOVE, 0, RecAPI.INFINITE);

                return result;
            }
            finally
            {
                // Memory from AllocHGlobal is released with FreeHGlobal. The detect methods
                // instead pass their result buffer to _kRecFree, because that buffer is filled in
                // by the native call.
                Marshal.FreeHGlobal(ptr);
            }

        }

        /// <summary>
        /// Scans an image for any holes that might be present
        /// </summary>
        /// <param name="sid">Scan ID.</param>
        /// <param name="hPage">Image handle</param>
        /// <param name="ROIs">Collection of RECT items providing the holes</param>
        /// <param name="Holes">Outputs RECT items to the user providing what holes were discovered, if any.</param>
        /// <param name="minDiameter">The minimum diameter, if any</param>
        /// <param name="maxDiameter">The maximum diameter, if any</param>
        /// <returns>Any errors</returns>
        public static RECERR kRecDetectPunchHoles(int sid, IntPtr hPage, RECT[] ROIs, out RECT[] Holes, uint minDiameter, uint maxDiameter)
        {
            // Both start empty. The native call reports the number of holes through nb and the
            // address of its result array through ptr.
            int nb = 0;
            IntPtr ptr = IntPtr.Zero;

            // ROIs is passed as a managed array with its Length as the count. A null ROIs throws
            // before the native call, so a caller with no regions must use the overload without
            // that parameter.
            RECERR result = _kRecRemovePunchHoles(sid, hPage, ROIs, ROIs.Length, ref ptr, ref nb, PHOLE_FLAGS.PHOLE_DETECT, minDiameter, maxDiameter);

            // A null pointer or a zero count both mean there is nothing to copy. Holes is then
            // null rather than an empty array, and the engine's RECERR is returned unchanged,
            // whether it reports success or failure.
            if ((ptr == IntPtr.Zero) || (nb == 0))
            {
                Holes = null;
                return result;
            }

            try
            {
                // Example: nb = 3 allocates three RECTs and copies three times the marshaled RECT
                // size in bytes from the engine's buffer.
                Holes = new RECT[nb];

                MoveMemory(Holes, ptr, nb * Marshal.SizeOf(typeof(RECT)));
            }
            finally
            {
                // Runs even if the allocation or the copy throws, so each non-empty result buffer
                // is handed back exactly once.
                _kRecFree(ptr);
            }

            // A filled Holes array comes back together with whatever code the engine gave, so
            // callers should check the RECERR as well as Holes.
            return result;
        }

        /// <summary>
        /// Scans an image for any holes that might be present
        /// </summary>
        /// <param name="sid">Scan ID.</param>
        /// <param name="hPage">Image handle</param>
        /// <param name="Holes">Outputs RECT items to the user providing what holes were discovered, if any.</param>
        /// <param name="minDiameter">The minimum diameter, if any</param>
        /// <param name="maxDiameter">The maximum diameter, if any</param>
        /// <returns>Any errors</returns>
        public static RECERR kRecDetectPunchHoles(int sid, IntPtr hPage, out RECT[] Holes, uint minDiameter, uint maxDiameter)
        {
            // Same flow as the overload above, but the regions of interest are replaced by a null
            // pointer and a count of 0.
            int nb = 0;
            IntPtr ptr = IntPtr.Zero;

            // PHOLE_DETECT alone asks only for the hole rectangles; the page is passed but no
            // removal flag is set.
            RECERR result = _kRecRemovePunchHoles(sid, hPage, IntPtr.Zero, 0, ref ptr, ref nb, PHOLE_FLAGS.PHOLE_DETECT, minDiameter, maxDiameter);

            // An empty result leaves Holes null and returns before the try, so _kRecFree is
            // reached only when there are rectangles to copy.
            if ((ptr == IntPtr.Zero) || (nb == 0))
            {
                Holes = null;
                return result;
            }

            try
            {
                Holes = new RECT[nb];

                MoveMemory(Holes, ptr, nb * Marshal.SizeOf(typeof(RECT)));
            }
            finally
            {
                _kRecFree(ptr);
            }

            return result;
        }

        /// <summary>
        /// Scans an image for any holes that might be present and removes them as well
        /// </summary>
        /// <param name="sid">Scan ID.</param>
        /// <param name="hPage">Image handle</param>
        /// <param name="ROIs">Collection of RECT items providing the holes</param>
        /// <param name="Holes">Outputs RECT items to the user providing what holes were discovered, if any.</param>
        /// <param name="minDiameter">The minimum diameter, if any</param>
        /// <param name="maxDiameter">The maximum diameter, if any</param>
        /// <returns>Any errors</returns>
        public static RECERR kRecDetectAndRemovePunchHoles(int sid, IntPtr hPage, RECT[] ROIs, out RECT[] Holes, uint minDiameter, uint maxDiameter)
        {
            int nb = 0;
            IntPtr ptr = IntPtr.Zero;

            // PHOLE_DETECT and PHOLE_REMOVE together make one native call both find the holes and
            // clean them. The rectangles found still come back through ptr and nb, just as in
            // kRecDetectPunchHoles.
            RECERR result = _kRecRemovePunchHoles(sid, hPage, ROIs, ROIs.Length, ref ptr, ref nb, PHOLE_FLAGS.PHOLE_DETECT | PHOLE_FLAGS.PHOLE_REMOVE, minDiameter, maxDiameter);

            if ((ptr == IntPtr.Zero) || (nb == 0))
            {
                Holes = null;
                return result;
            }

            try
            {
                Holes = new RECT[nb];

                // The copy happens after the engine has already changed the page, so Holes reports
                // the areas that were found, not a preview of them.
                MoveMemory(Holes, ptr, nb * Marshal.SizeOf(typeof(RECT)));
            }
            finally
            {
                _kRecFree(ptr);
            }

            return result;
        }

        /// <summary>
        /// Scans an image for any holes that might be present and removes them as well
        /// </summary>
        /// <param name="sid">Scan ID.</param>
        /// <param name="hPage">Image handle</param>
        /// <param name="Holes">Outputs RECT items to the user providing what holes were discovered, if any.</param>
        /// <param name="minDiameter">The minimum diameter, if any</param>
        /// <param name="maxDiameter">The maximum diameter, if any</param>
        /// <returns>Any errors</returns>
        public static RECERR kRecDetectAndRemovePunchHoles(int sid, IntPtr hPage, out RECT[] Holes, uint minDiameter, uint maxDiameter)
        {
            int nb = 0;
            IntPtr ptr = IntPtr.Zero;
            
            // Combines the whole-page form, with a null region pointer and a count of 0, with both
            // the detect and the remove flags.
            RECERR result = _kRecRemovePunchHoles(sid, hPage, IntPtr.Zero, 0, ref ptr, ref nb, PHOLE_FLAGS.PHOLE_DETECT | PHOLE_FLAGS.PHOLE_REMOVE, minDiameter, maxDiameter);

            if ((ptr == IntPtr.Zero) || (nb == 0))
            {
                Holes = null;
                return result;
            }

            try
            {
                Holes = new RECT[nb];

                MoveMemory(Holes, ptr, nb * Marshal.SizeOf(typeof(RECT)));
            }
            finally
            {
                // Frees the engine's result buffer after the copy, including when the copy throws.
                _kRecFree(ptr);
            }

            return result;
        }

        /// <summary>
        /// Starts the writing image extended process.
        /// </summary>
        /// <param name="sid">Scan ID.</param>
        /// <param name="img">IMG_INFO structure defining the image: dimensions, pitch etc.</param>
        /// <param name="flags">Image flags - reserved for future use. Set to 0.</param>
        /// <param name="handle">If successful, receives the internal handle to be later passed to kRecWriteImgEx, kRecFinishWriteImgEx, kRecCancelWriteImgEx.</param>
        /// <returns>RECERR containing the error or warning that occured</returns>
        public static RECERR kRecStartWriteImgEx(int sid, [In]IMG_INFO img, START_CONV flags, out IntPtr handle)
        {
            // Forwards to the five-argument overload with IntPtr.Zero for its extra fourth
            // argument, so no value is supplied there.
            return kRecStartWriteImgEx(sid, img, flags, IntPtr.Zero, out handle);
        }

        #region Settings

        /// <summary>
        /// Loads the setting handle.
        /// </summary>
        /// <param name="root_of_query">The root of query.</param>
        /// <param name="symb_name">The symbolic name.</param>
        /// <param name="ret_handle">The ret handle.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingGetHandle(IntPtr root_of_query, string symb_name, out IntPtr ret_handle)
        {
            // IntPtr.Zero fills the last native argument, so no has_setting output is requested.
            return _kRecSettingGetHandle(root_of_query, symb_name, out ret_handle, IntPtr.Zero);
        }

        /// <summary>
        /// Loads the setting handle.
        /// </summary>
        /// <param name="symb_name">The symbolic name.</param>
        /// <param name="ret_handle">The ret handle.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingGetHandle(string symb_name, out IntPtr ret_handle, [MarshalAs(UnmanagedType.Bool)] out bool has_setting)
        {
            // Delegates to the four-argument overload with a zero root and passes has_setting
            // through to it.
            return kRecSettingGetHandle(IntPtr.Zero, symb_name, out ret_handle, out has_setting);
        }

        /// <summary>
        /// Loads the setting handle.
        /// </summary>
        /// <param name="symb_name">The symbolic name.</param>
        /// <param name="ret_handle">The ret handle.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingGetHandle(string symb_name, out IntPtr ret_handle)
        {
            // Same as the two-argument form above, with the root fixed to zero.
            return RecAPI._kRecSettingGetHandle(System.IntPtr.Zero, symb_name, out ret_handle, System.IntPtr.Zero);
        }

        /// <summary>
        /// Gets the setting with the given node.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="the_name">The name.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingGetName(IntPtr node, out String the_name)
        {
            IntPtr intPtr;
            // The engine hands back a pointer to an ANSI string. PtrToStringAnsi copies it into a
            // managed string and returns null when the pointer is zero.
            RECERR result = _kRecSettingGetName(node, out intPtr);
            the_name = Marshal.PtrToStringAnsi(intPtr);
            return result;
        }

        /// <summary>
        /// Retrieves the first child to the specified parent setting node in the given setting hierarchy.
        /// </summary>
        /// <param name="the_parent">The parent.</param>
        /// <param name="the_child">The child.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingGetFirstChild(IntPtr the_parent, out IntPtr the_child)
        {
            // Asks kRecSettingGetNextChild for the child that follows a zero handle, and that call
            // is what yields the first child here.
            return kRecSettingGetNextChild(the_parent, IntPtr.Zero, out the_child);
        }

        /// <summary>
        /// Gets the setting with the given settings.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="sett">The settings.</param>
        /// <param name="the_value">The value.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingGetString(int sid, IntPtr sett, out String the_value)
        {
            IntPtr intPtr;
            // Read as ANSI. kRecSettingGetUString below reads UTF-16 through PtrToStringUni
            // instead, and using the wrong one garbles the text.
            RECERR result = _kRecSettingGetString(sid, sett, out intPtr);
            the_value = Marshal.PtrToStringAnsi(intPtr);
            return result;
        }

        /// <summary>
        /// Gets the setting with the given settings.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="sett">The settings.</param>
        /// <param name="the_value">The value.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingGetUString(int sid, IntPtr sett, out String the_value)
        {
            IntPtr intPtr;
            // UTF-16 read of the same kind of value. A zero pointer again gives null.
            RECERR result = _kRecSettingGetUString(sid, sett, out intPtr);
            the_value = Marshal.PtrToStringUni(intPtr);
            return result;
        }

        /// <summary>
        /// Gets the setting with the given settings.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="sett">The settings.</param>
        /// <param name="the_value">The value.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingGetIntArray(int sid, IntPtr sett, out int[] the_value)
        {
            IntPtr intPtr;
            // The native call returns only a pointer to the data, so the length comes from a
            // second query and exactly that many ints are copied into a new managed array.
            RECERR result = _kRecSettingGetIntArray(sid, sett, out intPtr);
            if (result == RECERR.RECERR_OK)
            {
                int sizeOfArray = 0;
                // The result of the size query replaces the first result, so the RECERR returned
                // is the one from kRecSettingGetSizeOfArray.
                result = kRecSettingGetSizeOfArray(sett, out sizeOfArray);
                the_value = new int[sizeOfArray];
                // Example: a setting that reports 4 elements gives an int[4] filled from the four
                // ints starting at intPtr.
                Marshal.Copy(intPtr, the_value, 0, sizeOfArray);
            }
            else
            {
                // On failure the array is null rather than empty, and no size query is made.
                the_value = null;
            }
            return result;
        }

        /// <summary>
        /// Gets the setting with the given settings.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="sett">The settings.</param>
        /// <param name="the_value">The value.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingGetDoubleArray(int sid, IntPtr sett, out double[] the_value)
        {
            IntPtr intPtr;
            // Same two-step read as kRecSettingGetIntArray, copying doubles instead of ints.
            RECERR result = _kRecSettingGetDoubleArray(sid, sett, out intPtr);
            if (result == RECERR.RECERR_OK)
            {
                int sizeOfArray = 0;
                result = kRecSettingGetSizeOfArray(sett, out sizeOfArray);
                the_value = new double[sizeOfArray];
                Marshal.Copy(intPtr, the_value, 0, sizeOfArray);
            }
            else
            {
                the_value = null;
            }
            return result;
        }

        /// <summary>
        /// Gets the setting with the given settings.
        /// </summary>
        /// <param name="sett">The settings.</param>
        /// <param name="the_default">The default.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingGetStringDefault(IntPtr sett, out String the_default)
        {
            IntPtr intPtr;
            // Reads the ANSI default value; the text is copied, and a zero pointer gives null.
            RECERR result = _kRecSettingGetStringDefault(sett, out intPtr);
            the_default = Marshal.PtrToStringAnsi(intPtr);
            return result;
        }

        /// <summary>
        /// Gets the setting with the given settings.
        /// </summary>
        /// <param name="sett">The settings.</param>
        /// <param name="the_default">The default.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingGetUStringDefault(IntPtr sett, out String the_default)
        {
            IntPtr intPtr;
            RECERR result = _kRecSettingGetUStringDefault(sett, out intPtr);
            the_default = Marshal.PtrToStringUni(intPtr);
            return result;
        }

        /// <summary>
        /// Gets the setting with the given settings.
        /// </summary>
        /// <param name="sett">The settings.</param>
        /// <param name="the_value">The value.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingGetIntArrayDefault(IntPtr sett, out int[] the_value)
        {
            IntPtr intPtr;
            // Reads the default array. The count still comes from kRecSettingGetSizeOfArray on the
            // same setting, so the copy takes as many elements as that query reports.
            RECERR result = _kRecSettingGetIntArrayDefault(sett, out intPtr);
            if (result == RECERR.RECERR_OK)
            {
                int sizeOfArray = 0;
                result = kRecSettingGetSizeOfArray(sett, out sizeOfArray);
                the_value = new int[sizeOfArray];
                Marshal.Copy(intPtr, the_value, 0, sizeOfArray);
            }
            else
            {
                the_value = null;
            }
            return result;
        }

        /// <summary>
        /// Gets the setting with the given settings.
        /// </summary>
        /// <param name="sett">The settings.</param>
        /// <param name="the_value">The value.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingGetDoubleArrayDefault(IntPtr sett, out double[] the_value)
        {
            IntPtr intPtr;
            // Same two-step read for double defaults; a failed first call leaves the array null.
            RECERR result = _kRecSettingGetDoubleArrayDefault(sett, out intPtr);
            if (result == RECERR.RECERR_OK)
            {
                int sizeOfArray = 0;
                result = kRecSettingGetSizeOfArray(sett, out sizeOfArray);
                the_value = new double[sizeOfArray];
                Marshal.Copy(intPtr, the_value, 0, sizeOfArray);
            }
            else
            {
                the_value = null;
            }
            return result;
        }

        /// <summary>
        /// Gets the setting with the given settings.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="sett">The settings.</param>
        /// <param name="the_value">The value.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingGetSymbolic(int sid, IntPtr sett, out String the_value)
        {
            // The first attempt uses a 32-character buffer. bufferSize is passed by reference, and
            // the retry below uses whatever value this call leaves in it.
            uint bufferSize = 32;
            StringBuilder sb = new StringBuilder(32);
            RECERR result = _kRecSettingGetSymbolic(sid, sett, sb, ref bufferSize);
            // STSMN_PARAMETER_ERR is treated as a buffer that was too small. Any other code,
            // success or failure, goes straight to reading the builder.
            if (result == RECERR.STSMN_PARAMETER_ERR)
            {
                //means that the value is too big.. reallocate and retry.
                if (sb.EnsureCapacity((int)bufferSize) >= bufferSize) //trick to expand the capacity
                {
                    result = _kRecSettingGetSymbolic(sid, sett, sb, ref bufferSize);
                }
                else //failed to reallocated..
                {
                    the_value = null;
                    return result;
                }
            }

            // After a retry this returns whatever the second call produced, and the_value holds
            // whatever text the builder contains at that point.
            the_value = sb.ToString();
            return result;
        }

        /// <summary>
        /// Gets the setting with the given settings.
        /// </summary>
        /// <param name="sett">The settings.</param>
        /// <param name="index">The index.</param>
        /// <param name="str_value">The value</param>
        /// <param name="int_value">The integer value.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingGetEnumElement(IntPtr sett, int index, out String str_value, out int int_value)
        {
            IntPtr intPtr;
            // Both outputs come back from one call. The name is read as ANSI and is null if the
            // engine leaves its pointer zero.
            RECERR result = _kRecSettingGetEnumElement(sett, index, out intPtr, out int_value);
            str_value = Marshal.PtrToStringAnsi(intPtr);
            return result;
        }

        /// <summary>
        /// Gets the setting with the given settings.
        /// </summary>
        /// <param name="sett">The settings.</param>
        /// <param name="index">The index.</param>
        /// <param name="int_value">The integer value.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingGetEnumElement(IntPtr sett, int index, out int int_value)
        {
            // IntPtr.Zero goes in the name slot, so only the integer value is requested.
            return _kRecSettingGetEnumElement_IntValue(sett, index, IntPtr.Zero, out int_value);
        }

        /// <summary>
        /// Gets the setting with the given settings.
        /// </summary>
        /// <param name="sett">The settings.</param>
        /// <param name="index">The index.</param>
        /// <param name="str_value">The string value.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingGetEnumElement(IntPtr sett, int index, out String str_value)
        {
            IntPtr intPtr;
            RECERR result;
            // IntPtr.Zero goes in the integer slot, so only the name is requested, read as ANSI.
            result = _kRecSettingGetEnumElement_StrValue(sett, index, out intPtr, IntPtr.Zero);
            str_value = Marshal.PtrToStringAnsi(intPtr);
            return result;
        }

        /// <summary>
        /// Sets the setting with the given settings.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="sett">The settings.</param>
        /// <param name="new_value">The new value.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingSetIntArray(int sid, IntPtr sett, int[] new_value)
        {
            int sizeOfArray = 0;
            // The setting's current element count is the minimum length accepted. With a count of
            // 4, an array of 3 is rejected and an array of 6 is passed on whole. new_value must
            // not be null.
            RECERR result = kRecSettingGetSizeOfArray(sett, out sizeOfArray);
            // The length test comes before the query's own result is checked. Either failure
            // returns without the native set call.
            if (sizeOfArray > new_value.Length)
            {
                return RECERR.STSMN_PARAMETER_ERR;
            }
            else if (result != RECERR.RECERR_OK)
            {
                return result;
            }

            return _kRecSettingSetIntArray(sid, sett, new_value);
        }

        /// <summary>
        /// Sets the setting with the given settings.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="sett">The settings.</param>
        /// <param name="new_value">The new value.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingSetDoubleArray(int sid, IntPtr sett, double[] new_value)
        {
            int sizeOfArray = 0;
            // Same length rule as kRecSettingSetIntArray: the double array needs at least as many
            // elements as the setting currently reports.
            RECERR result = kRecSettingGetSizeOfArray(sett, out sizeOfArray);
            if (sizeOfArray > new_value.Length)
            {
                return RECERR.STSMN_PARAMETER_ERR;
            }
            else if (result != RECERR.RECERR_OK)
            {
                return result;
            }

            return _kRecSettingSetDoubleArray(sid, sett, new_value);
        }

        /// <summary>
        /// Setting an int setting at runtime
        /// </summary>
        /// <param name="created_setting">The created setting.</param>
        /// <param name="type">The type.</param>
        /// <param name="root_of_creation">The root of creation.</param>
        /// <param name="symb_name">The symbol name.</param>
        /// <param name="flags">The flags.</param>
        /// <param name="def_value">The default value.</param>
        /// <param name="enum_elements">The enumeration elements.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingCreateInt(
            out IntPtr created_setting,
            STSTYPES type,
            IntPtr root_of_creation,
            string symb_name,
            STSFLAGS flags,
            int def_value,
            SEnumTypeElement[] enum_elements)
        {
            // An STS_ENUM setting needs at least one element. Without one, created_setting is set
            // to zero and API_PARAMETER_ERR is returned before any memory is allocated. Other
            // types may pass null elements.
            if (type == STSTYPES.STS_ENUM && (enum_elements == null || enum_elements.Length == 0))
            {
                created_setting = IntPtr.Zero;
                return RECERR.API_PARAMETER_ERR;
            }

            // One slot more than the caller's elements is allocated and left zeroed, so the native
            // array ends with an entry whose id is a null pointer and whose val is 0. Example: two
            // elements give an array of three. With no elements, the array itself is null.
            _SEnumTypeElement[] notMarshaledElements = (enum_elements != null ? new _SEnumTypeElement[enum_elements.Length + 1] : null);

            RECERR result;
            try
            {
                if (enum_elements != null)
                {
                    for (int i = 0; i < enum_elements.Length; i++)
                    {
                        notMarshaledElements[i].val = enum_elements[i].val;
                        // Each name is copied into unmanaged memory as an ANSI string that this
                        // method owns and frees below. A null name yields IntPtr.Zero.
                        notMarshaledElements[i].id = Marshal.StringToHGlobalAnsi(enum_elements[i].id);
                    }
                }

                // The unmanaged strings must stay allocated until this call returns, which is why
                // they are freed only in the finally block that follows.
                result = _kRecSettingCreateInt(out created_setting, type, root_of_creation, symb_name, flags, def_value, notMarshaledElements);
            }
            finally
            {
                // Walks the whole array, terminator included, and frees each non-zero id. The zero
                // check skips the terminator, null names and any slots the copying loop did not
                // reach if it threw part way through.
                if (notMarshaledElements != null)
                {
                    for (int i = 0; i < notMarshaledElements.Length; i++)
                    {
                        if (notMarshaledElements[i].id != IntPtr.Zero)
                        {
                            Marshal.FreeHGlobal(notMarshaledElements[i].id);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Setting an int setting at runtime
        /// </summary>
        /// <param name="created_setting">The created setting.</param>
        /// <param name="type">The type.</param>
        /// <param name="symb_name">The symbol name.</param>
        /// <param name="flags">The flags.</param>
        /// <param name="def_value">The default value.</param>
        /// <param name="enum_elements">The enumeration elements.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingCreateInt(
            out IntPtr created_setting,
            STSTYPES type,
            string symb_name,
            STSFLAGS flags,
            int def_value,
            SEnumTypeElement[] enum_elements)
        {
            // Forwards with a zero root of creation.
            return kRecSettingCreateInt(out created_setting, type, IntPtr.Zero, symb_name, flags, def_value, enum_elements);
        }

        /// <summary>
        /// Setting an int setting at runtime
        /// </summary>
        /// <param name="created_setting">The created setting.</param>
        /// <param name="type">The type.</param>
        /// <param name="root_of_creation">The root of creation.</param>
        /// <param name="symb_name">The symbol name.</param>
        /// <param name="flags">The flags.</param>
        /// <param name="def_value">The default value.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingCreateInt(
            out IntPtr created_setting,
            STSTYPES type,
            IntPtr root_of_creation,
            string symb_name,
            STSFLAGS flags,
            int def_value)
        {
            // Forwards with null enumeration elements, which the check above accepts for any type
            // except STS_ENUM.
            return kRecSettingCreateInt(out created_setting, type, root_of_creation, symb_name, flags, def_value, null);
        }

        /// <summary>
        /// Setting an int setting at runtime
        /// </summary>
        /// <param name="created_setting">The created setting.</param>
        /// <param name="type">The type.</param>
        /// <param name="symb_name">The symbol name.</param>
        /// <param name="flags">The flags.</param>
        /// <param name="def_value">The default value.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingCreateInt(
            out IntPtr created_setting,
            STSTYPES type,
            string symb_name,
            STSFLAGS flags,
            int def_value)
        {
            // Zero root and no elements, so it suits plain integer settings only.
            return kRecSettingCreateInt(out created_setting, type, IntPtr.Zero, symb_name, flags, def_value);
        }

        /// <summary>
        /// Setting a runtime array of integers.
        /// </summary>
        /// <param name="created_setting">The created setting.</param>
        /// <param name="type">The type.</param>
        /// <param name="root_of_creation">The root of creation.</param>
        /// <param name="symb_name">The symbol name.</param>
        /// <param name="flags">The flags.</param>
        /// <param name="def_values">The default values.</param>
        /// <param name="enum_elements">The enumeration elements.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingCreateIntArray(
            out IntPtr created_setting,
            STSTYPES type,
            IntPtr root_of_creation,
            string symb_name,
            STSFLAGS flags,
            int[] def_values,
            SEnumTypeElement[] enum_elements)
        {
            // STS_ARRAY_ENUM and STS_SET both require enumeration elements; other array types may
            // pass null.
            if ((type == STSTYPES.STS_ARRAY_ENUM || type == STSTYPES.STS_SET) &&
                (enum_elements == null || enum_elements.Length == 0))
            {
                created_setting = IntPtr.Zero;
                return RECERR.API_PARAMETER_ERR;
            }

            // Same zero-filled terminator slot as in kRecSettingCreateInt: n elements give an
            // array of n + 1.
            _SEnumTypeElement[] notMarshaledElements = (enum_elements != null ? new _SEnumTypeElement[enum_elements.Length + 1] : null);

            RECERR result;
            try
            {
                if (enum_elements != null)
                {
                    for (int i = 0; i < enum_elements.Length; i++)
                    {
                        notMarshaledElements[i].val = enum_elements[i].val;
                        // A name copied here stays owned by this method until the finally block
                        // frees it.
                        notMarshaledElements[i].id = Marshal.StringToHGlobalAnsi(enum_elements[i].id);
                    }
                }

                // The element count passed is def_values.Length, so def_values must not be null.
                result = _kRecSettingCreateIntArray(out created_setting, type, root_of_creation, symb_name, def_values.Length, flags, def_values, notMarshaledElements);
            }
            finally
            {
                // Frees every allocated name, skipping the zero terminator and any unfilled slots.
                if (notMarshaledElements != null)
                {
                    for (int i = 0; i < notMarshaledElements.Length; i++)
                    {
                        if (notMarshaledElements[i].id != IntPtr.Zero)
                        {
                            Marshal.FreeHGlobal(notMarshaledElements[i].id);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Setting a runtime array of doubles.
        /// </summary>
        /// <param name="created_setting">The created setting.</param>
        /// <param name="root_of_creation">The root of creation.</param>
        /// <param name="symb_name">The symbol name.</param>
        /// <param name="flags">The flags.</param>
        /// <param name="def_value">The default value.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingCreateDoubleArray(
            out IntPtr created_setting,
            IntPtr root_of_creation,
            string symb_name,
            STSFLAGS flags,
            double[] def_value)
        {
            // The count passed is def_value.Length, so def_value must not be null. No unmanaged
            // copies are made, so no cleanup is needed.
            return _kRecSettingCreateDoubleArray(out created_setting, root_of_creation, symb_name, def_value.Length, flags, def_value);
        }

        /// <summary>
        /// Saves the setting.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="filename">The filename.</param>
        /// <param name="save_all">if set to <c>true</c> [save all].</param>
        /// <param name="append">if set to <c>true</c> [append].</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSettingSave(int sid, string filename, bool save_all, bool append)
        {
            // Forwards with IntPtr.Zero as the second argument of the full overload.
            return kRecSettingSave(sid, IntPtr.Zero, filename, save_all, append);
        }

        #endregion Settings

        #region Scanning
        /// <summary>
        /// Gets all scanners.
        /// </summary>
        /// <param name="pScanners">The scanners.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecGetAllScanners(out String[] pScanners)
        {
            IntPtr pBuffer = IntPtr.Zero;
            int pNumScanners;

            // The engine returns a count and one buffer. The loop below reads the names from it
            // one after another, each as a null-terminated UTF-16 string.
            RECERR recerr = _kRecGetAllScanners(out pNumScanners, out pBuffer);

            // A count of zero returns a null array, not an empty one, together with the unchanged
            // RECERR. The count is tested instead of the RECERR, so any non-zero count is
            // unpacked.
            if (pNumScanners == 0)
            {
                pScanners = null;
                return recerr;
            }

            try
            {
                pScanners = new String[pNumScanners];

                IntPtr offsetPtr = pBuffer;

                for (int i = 0; i < pNumScanners; i++)
                {
                    // Each string is read up to its terminator, then the pointer moves past its
                    // characters and the terminator: 2 bytes per character plus 2. Example: a
                    // 5-character name advances 12 bytes to the start of the next name.
                    pScanners[i] = Marshal.PtrToStringUni(offsetPtr);
                    offsetPtr = (IntPtr)((long)offsetPtr + (2 * pScanners[i].Length + 2));
                }
            }
            finally
            {
                // The name buffer is released once, after all names are copied, and also when a
                // read throws.
                _kRecDeleteScannerNames(pBuffer);
            }

            return recerr;
        }

        /// <summary>
        /// Gets the scanners.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="pScanners">The scanners.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecGetScanners(Int32 sid, out String[] pScanners)
        {
            IntPtr pBuffer = IntPtr.Zero;
            int pNumScanners;

            // Same unpacking as kRecGetAllScanners, but the list is requested for the given sid.
            RECERR recerr = _kRecGetScanners(sid, out pNumScanners, out pBuffer);

            if (pNumScanners == 0)
            {
                pScanners = null;
                return recerr;
            }

            try
            {
                pScanners = new String[pNumScanners];

                IntPtr offsetPtr = pBuffer;

                for (int i = 0; i < pNumScanners; i++)
                {
                    pScanners[i] = Marshal.PtrToStringUni(offsetPtr);
                    // The same 2 bytes per character plus 2 for the terminator; a 3-character name
                    // moves the pointer 8 bytes.
                    offsetPtr = (IntPtr)((long)offsetPtr + (2 * pScanners[i].Length + 2));
                }
            }
            finally
            {
                _kRecDeleteScannerNames(pBuffer);
            }

            return recerr;

        }

        /// <summary>
        /// Initializes the scan.
        /// </summary>
        /// <param name="hWnd">The window handle.</param>
        /// <param name="pScanIni">The scan initialize.</param>
        /// <param name="iniLoc">The scan initialize location.</param>
        /// <param name="pISIScustID">The Customer ID (if using ISIS).</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecScanInit(IntPtr hWnd, string pScanIni, SCAN_INI iniLoc, string pISIScustID)
        {
            return _kRecScanInit(hWnd, pScanIni, iniLoc, pISIScustID);
        }

        /// <summary>
        /// Initializes the scan without requiring a window handle.
        /// </summary>
        /// <param name="pScanIni">The scan initialize.</param>
        /// <param name="iniLoc">The scan initialize location.</param>
        /// <param name="pISIScustID">The Customer ID (if using ISIS).</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecScanInit(string pScanIni, SCAN_INI iniLoc, string pISIScustID)
        {
            // Passes a zero window handle for callers that have no window.
            return _kRecScanInit(IntPtr.Zero, pScanIni, iniLoc, pISIScustID);
        }

        /// <summary>
        /// Invokes the scanner wizard.
        /// </summary>
        /// <param name="pProduct">The product.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecScannerWizard(string pProduct)
        {
            // IntPtr.Zero fills the first argument of the full overload.
            return kRecScannerWizard(IntPtr.Zero, pProduct);
        }

        /// <summary>
        /// Invokes the scanner wizard using the given parameters.
        /// </summary>
        /// <param name="pScanner">The scanner.</param>
        /// <param name="pProduct">The product.</param>
        /// <param name="bSilent">if set to <c>true</c> [b silent].</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecScannerWizardByName(string pScanner, string pProduct, bool bSilent)
        {
            // IntPtr.Zero fills the first argument of the four-argument overload; the other three
            // pass through.
            return kRecScannerWizardByName(IntPtr.Zero, pScanner, pProduct, bSilent);
        }

        /// <summary>
        /// Sets the scanner that has been selected by the user to use
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="pScanner">The scanner.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSetScannerSelected(Int32 sid, string pScanner)
        {
            // IntPtr.Zero fills the native call's third argument, so nothing is supplied for it.
            return _kRecSetScannerSelected(sid, pScanner, IntPtr.Zero);
        }

        /// <summary>
        /// Gets the scanner that has been selected by the user to use
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="pScanner">The selected scanner.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecGetScannerSelected(int sid, out String pScanner)
        {
            IntPtr ptr;
            // Scanner names are read as UTF-16 with PtrToStringUni, the same encoding used for the
            // name lists above; a zero pointer gives null.
            RECERR result = _kRecGetScannerSelected(sid, out ptr);
            pScanner = Marshal.PtrToStringUni(ptr);
            return result;
        }

        /// <summary>
        /// Gets the scanner from the specified scan id.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="pScanner">The scanner.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecGetScanner(int sid, out String pScanner)
        {
            IntPtr ptr;
            // Same UTF-16 read as kRecGetScannerSelected, for the scanner tied to sid.
            RECERR result = _kRecGetScanner(sid, out ptr);
            pScanner = Marshal.PtrToStringUni(ptr);
            return result;
        }

        /// <summary>
        /// Gets the scanner manufacturer from the specified scan id.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="pManufacturer">The scanner manufacturer.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecGetScannerManufacturer(int sid, out String pManufacturer)
        {
            // Fixed 256-character buffer, and the same number is passed to the native call as its
            // limit, so longer text cannot be returned in full. The model and version getters
            // below follow the same pattern.
            StringBuilder sb = new StringBuilder(256);
            RECERR result = _kRecGetScannerManufacturer(sid, sb, 256);
            pManufacturer = sb.ToString();
            return result;
        }

        /// <summary>
        /// Gets the scanner model from the specified scan id.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="pModel">The scanner model.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecGetScannerModel(int sid, out String pModel)
        {
            StringBuilder sb = new StringBuilder(256);
            RECERR result = _kRecGetScannerModel(sid, sb, 256);
            pModel = sb.ToString();
            return result;
        }

        /// <summary>
        /// Gets the scanner version from the specified scan id.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="pVersion">The scanner version.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecGetScannerVersion(int sid, out String pVersion)
        {
            StringBuilder sb = new StringBuilder(256);
            RECERR result = _kRecGetScannerVersion(sid, sb, 256);
            pVersion = sb.ToString();
            return result;
        }

        /// <summary>
        /// Gets the supported paper sizes for scanning.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="PaperSizes">The paper sizes.</param>
        /// <param name="Orientations">The orientations.</param>
        /// <param name="PaperSource">The paper source.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecGetScannerSizesSupported(int sid, RSDPP[] PaperSizes, RSDPO[] Orientations, RSDPS PaperSource)
        {
            // The count is the length of the shorter array, so the engine is never told there is
            // room beyond either array. Example: 10 sizes and 8 orientations pass a count of 8.
            UIntPtr count = (UIntPtr)(ulong)Math.Min(PaperSizes.Length, Orientations.Length);
            return kRecGetScannerSizesSupported_(sid, ref count, PaperSizes, Orientations, PaperSource);
        }

        /// <summary>
        /// Gets the supported paper sizes for scanning.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="size">The size of the paper.</param>
        /// <param name="PaperSizes">The paper sizes.</param>
        /// <param name="Orientations">The orientations.</param>
        /// <param name="PaperSource">The paper source.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecGetScannerSizesSupported(int sid, ref UIntPtr size, RSDPP[] PaperSizes, RSDPO[] Orientations, RSDPS PaperSource)
        {
            // A caller-supplied count larger than either array is rejected with
            // ArgumentOutOfRangeException before any native call. Values up to the shorter length,
            // zero included, are passed on.
            if ((int)(uint)size > Math.Min(PaperSizes.Length, Orientations.Length)) throw new ArgumentOutOfRangeException("size");
            return kRecGetScannerSizesSupported_(sid, ref size, PaperSizes, Orientations, PaperSource);
        }

        /// <summary>
        /// Gets the supported paper sizes for scanning.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="PaperSizes">The paper sizes.</param>
        /// <param name="Orientations">The orientations.</param>
        /// <param name="PaperSource">The paper source.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecGetScannerSizesSupported(int sid, out RSDPP[] PaperSizes, out RSDPO[] Orientations, RSDPS PaperSource)
        {
            UIntPtr size = UIntPtr.Zero;
            RECERR result;
            // First pass: null arrays and a zero count ask only for the number of supported sizes,
            // which comes back in size.
            result = kRecGetScannerSizesSupported_(sid, ref size, null, null, PaperSource);
            if (result != RECERR.RECERR_OK)
            {
                // If the count query fails, both arrays are null and the second call is skipped.
                PaperSizes = null;
                Orientations = null;
                return result;
            }
            // Second pass: both arrays are allocated to the reported count and the call is
            // repeated with that same size. Its RECERR is the one the caller receives.
            PaperSizes = new RSDPP[(int)(uint)size];
            Orientations = new RSDPO[(int)(uint)size];
            return kRecGetScannerSizesSupported_(sid, ref size, PaperSizes, Orientations, PaperSource);
        }

        /// <summary>
        /// Sets the scan paper size.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="pPaperSize">The paper size.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSetScanPaperSize(int sid, SIZE pPaperSize)
        {
            // The SIZE is a local copy passed by reference, so the caller's value is never
            // changed.
            return _kRecSetScanPaperSize(sid, ref pPaperSize);
        }

        /// <summary>
        /// Sets the scan area to scanned. Use a value of zero to scan the entire area of the paper.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="pRect">The rect.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecSetScanArea(int sid, RECT pRect)
        {
            // As the summary states, a zero rectangle scans the whole paper. The rectangle is a
            // local copy passed by reference, like the SIZE above.
            return _kRecSetScanArea(sid, ref pRect);
        }

        /// <summary>
        /// Scans the pages.
        /// </summary>
        /// <param name="sid">The scan id.</param>
        /// <param name="pImgFile">The image file to save to, or null to request image data in memory.</param>
        /// <param name="ImgFileFormat">The image file format.</param>
        /// <param name="callback">The callback to invoke for progress monitoring.</param>
        /// <returns>RECERR describing any errors.</returns>
        public static RECERR kRecScanPages(int sid, string pImgFile, IMF_FORMAT ImgFileFormat, ONETOUCH_CB callback)
        {
            // Starts as API_ERROR_ERR and is replaced by the native result. If that call throws,
            // no value is returned at all.
            RECERR result = RECERR.API_ERROR_ERR;
            ONETOUCH_CB.CallBackDelegate d;

            // The using block disposes the callback object when the native call returns or throws,
            // so the same object cannot be used again afterwards. A null callback is allowed, and
            // using simply skips the disposal.
            using (callback)
            {
                d = null;

                // The delegate wraps the callback object's OneTouchCallBack method. The interop
                // marshaler keeps a delegate passed as an argument alive only for the duration of
                // that call. With no callback, a null delegate is passed.
                if (callback != null)
                    d = new ONETOUCH_CB.CallBackDelegate(callback.OneTouchCallBack);

                // pImgFile may be null to request image data in memory, as the summary states.
                // IntPtr.Zero fills the fifth argument.
                result = _kRecScanPages(sid, pImgFile, ImgFileFormat, d, IntPtr.Zero);
            }

            return result;
        }

        #endregion Scanning

        #region Miscellaneous
        /// <summary>
        /// All 32 bits set. kRecRemovePunchHoles passes it as the maximum diameter.
        /// </summary>
        public static readonly uint INFINITE = 0xFFFFFFFF;

        /// <summary>
        /// Static tables shared by every caller in the process. The first maps an IntPtr key to a
        /// dictionary of check-word delegates with bool values, and the second maps an int key to a
        /// single progress-monitor delegate. Holding the delegates here keeps them reachable for as
        /// long as their entries remain. Dictionary has no internal locking, so concurrent updates
        /// need outside synchronization.
        /// </summary>
        internal static Dictionary<IntPtr, Dictionary<CHECKWORD_CB.CallBackDelegate, bool>> checkWordCallBacks = new Dictionary<IntPtr, Dictionary<CHECKWORD_CB.CallBackDelegate, bool>>();

        /// <summary>
        /// One delegate per int key: adding a second delegate under the same key with the indexer
        /// replaces the first, while Add throws.
        /// </summary>
        internal static Dictionary<int, PROGMON_CB.CallBackDelegate> progressMonitors = new Dictionary<int, PROGMON_CB.CallBackDelegate>();

        #endregion Miscellaneous

        /// <summary>
        /// 0x7fffffff is the largest positive 32-bit int, so the value reads the same whether it is
        /// treated as int or uint.
        /// </summary>
        public static readonly uint SPEC_VAL = 0x7fffffff;
        public static readonly uint AUTOBRIGHTNESS = SPEC_VAL;
        /// <summary>
        /// INV_SPECID has all 32 bits set and LAST_SPECID is one below it, so both sit at the very
        /// top of the uint range.
        /// </summary>
        public static readonly uint INV_SPECID = 0xffffffff;
        public static readonly uint LAST_SPECID = 0xfffffffe;

        /// <summary>
        /// RE_ERROR_LEVEL_MASK covers the low seven bits, 0 to 127. RE_SUSPECT_THR, 0x40, falls
        /// inside that range, while RE_SUSPECT_WORD, 0x80, is the next bit above it.
        /// </summary>
        public static readonly uint RE_SUSPECT_WORD = 0x00000080;
        public static readonly uint RE_SUSPECT_THR = 0x00000040;
        public static readonly uint RE_ERROR_LEVEL_MASK = 0x0000007F;

        /// <summary>
        /// ERR_SEV_ERROR is the top bit of a 32-bit value.
        /// </summary>
        public static readonly uint ERR_SEV_ERROR = 0x80000000;
        public static readonly uint ERR_FAC_ITF = 0x00040000;

        /// <summary>
        /// With Pack = 2 the pointer and the 32-bit value are laid out in order. id points to an
        /// ANSI string that the kRecSettingCreate methods allocate before the native call and free
        /// after it, so it is valid only during that call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        struct _SEnumTypeElement
        {
            public IntPtr id;
            public Int32 val;
        }

        public static readonly int RSDPP_TOLERANCE = 120;
    }

    /// <summary>
    /// This is the constants that the C++ code used to have in the C# code, but were split out due to OM tools requirements.
    /// </summary>
    public class RecAPIPlusConstants
    {
        /// <summary>
        /// A const, unlike FT_TEXTLEN below, so it can be used where a compile-time constant is
        /// required, such as an attribute's SizeConst; both are 256.
        /// </summary>
        internal const int _FT_TEXTLEN = 256; // max size of text char array

        public static readonly int RECAPIPLUS_VERSION = 1910;

        public static readonly int FT_TEXTLEN = 256;  // max size of text char array
        /// <summary>
        /// Position signals rather than indices: 0 asks for the first element and -1 for the last.
        /// </summary>
        public static readonly int FT_FIRST = 0;  // signals to get form First element
        public static readonly int FT_LAST = -1; // signals to get form Last element
    }

    /// <summary>
    /// Output Converter Info Structure
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Unicode)]
    public sealed class OUTPUTCONVERTERINFO
    {
        /// <summary>
        /// The name of the Output Converter
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Name;

        /// <summary>
        /// The DLL name of the of the Output Converter
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string DLL;

        /// <summary>
        /// The extension of the Output Converter
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string Ext;

        #region Equality Members

        /// <summary>
        /// Value equality over the three strings. The same reference, or two nulls, compare equal;
        /// exactly one null compares unequal. Otherwise Name, DLL and Ext must all match by ordinal
        /// string comparison.
        /// </summary>
        public static bool operator ==(OUTPUTCONVERTERINFO left, OUTPUTCONVERTERINFO right)
        {
            if (object.ReferenceEquals(left, right)) return true;
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null)) return false;
            return left.Name == right.Name && left.DLL == right.DLL && left.Ext == right.Ext;
        }

        public static bool operator !=(OUTPUTCONVERTERINFO left, OUTPUTCONVERTERINFO right)
        {
            // Defined as the negation of ==, so the two operators can never disagree.
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            // Anything that is not an OUTPUTCONVERTERINFO, null included, is unequal; otherwise
            // the check is left to the == operator.
            return obj is OUTPUTCONVERTERINFO && this == (OUTPUTCONVERTERINFO)obj;
        }

        public bool Equals(OUTPUTCONVERTERINFO other)
        {
            return this == other;
        }

        #endregion

        public override int GetHashCode()
        {
            // XOR of the three string hashes, so objects that == treats as equal get the same
            // hash. Each field must be non-null here, because GetHashCode is called on every one.
            return Name.GetHashCode() ^ DLL.GetHashCode() ^ Ext.GetHashCode();
        }

        public override string ToString()
        {
            // Example output: Name = "A", DLL = "B", Ext = "C", with each value in double quotes.
            return string.Format(@"Name = ""{0}"", DLL = ""{1}"", Ext = ""{2}""", Name, DLL, Ext);
        }

        /// <summary>
        ///Output Converter Info
        /// </summary>
        public OUTPUTCONVERTERINFO() { }
        /// <summary>
        /// Output Converter Info
        /// </summary>
        public OUTPUTCONVERTERINFO(OUTPUTCONVERTERINFO src)
        {
            // Copies the three string references. Strings are immutable, so later assignments to
            // src do not affect the copy. src must not be null.
            Name = src.Name;
            DLL = src.DLL;
            Ext = src.Ext;
        }
    }
}
