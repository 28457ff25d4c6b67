/*
 * The engine entry points that 010 (Objects) calls, declared in the form its callers use. Every one
 * is in the engine library KernelAPI.dll; strings the engine hands back come as strings it allocates,
 * and the managed forms at the end reshape the calls whose results are arrays, bitmaps or filled
 * ArgTypes classes.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Normenex.OmniPage.CSDK.ArgTypes;

namespace Normenex.OmniPage.CSDK
{
    public sealed partial class RecAPI
    {
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecCloseImgFile(IntPtr himagefile);

        /// <summary>
        /// Both file handles and both indexes share a type, so swapping them still compiles. Check
        /// the argument order against the native signature when editing a call site.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecCopyImgFilePage(int sid, IntPtr himagefile, int index, IntPtr himagefile2, int sourceindex);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecDeleteImgFilePage(int sid, IntPtr himagefile, int index);

        /// <summary>
        /// An out int hands the engine a pointer and never sends the caller's earlier value. The
        /// result is only meaningful when the returned RECERR reports success.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetImgFilePageCount(IntPtr himagefile, out int res);

        /// <summary>
        /// Unlike the page-count getter above, res is ref. The caller must assign it before the
        /// call, and the engine reads and writes through the same pointer, so check the RECERR
        /// before trusting res.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetImgFilePageIndex(IntPtr himagefile, ref int res);

        /// <summary>
        /// The enum travels as a pointer to its underlying integer. Being ref, the caller's
        /// starting value is sent in and then overwritten by whatever the engine writes.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetPDFEncLevel(IntPtr himagefile, ref ENCRYPT_LEVEL res);

        /// <summary>
        /// mode goes in by value, while flags is out, so its prior value is not sent. The
        /// PDF_RESTRICTIONS result arrives as the raw integer the engine writes.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetPDFRestrictions(int sid, IntPtr himagefile, PDF_PASSWORD_MODE mode, out PDF_RESTRICTIONS flags);

        /// <summary>
        /// The marshaller builds a native copy of filename that lives only for the call. The handle
        /// written to himagefile has the type that the himagefile parameters across this class
        /// take.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecOpenImgFile(string filename, out IntPtr himagefile, FILEOPENMODE mode, IMF_FORMAT filetype);

        /// <summary>
        /// This call names the file by path with a string and takes no handle. A file handle the
        /// caller holds plays no part in it.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecPackImgFile(int sid, string filename);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecReplaceImgFilePage(int sid, IntPtr himagefile, int index, IntPtr himagefile2, int sourceindex);

        /// <summary>
        /// The password is sent as a marshalled string copy. The Ex form that follows adds sid and
        /// a PDF_PASSWORD_MODE but has the same string handling.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetPdfPassword(IntPtr himagefile, string value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetPdfPasswordEx(int sid, IntPtr himagefile, string password, PDF_PASSWORD_MODE mode);

        /// <summary>
        /// hPage is a page handle, a different kind of IntPtr from the image-file handles above.
        /// The type system does not tell them apart, so passing the wrong one still compiles.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRec3DDeskewImg(int sid, IntPtr hPage);

        /// <summary>
        /// The RECT goes by value, so the engine works on a copy and nothing it changes returns to
        /// the caller. zone is an index into the page's zones.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecAddZoneRect(IntPtr hPage, IMAGEINDEX imageindex, RECT rect, int zone);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecApplyFormTemplate(int sid, IntPtr hPage, IntPtr hformtemplatepage);

        /// <summary>
        /// The Ex form takes a matching id where the plain form takes a template page handle.
        /// kRecFindFormTemplate writes a handle of that kind through its hmatchingid parameter.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecApplyFormTemplateEx(int sid, IntPtr hPage, IntPtr formtemplatematchingid);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecApplyFormTemplateFile(int sid, IntPtr hPage, string templatefile);

        /// <summary>
        /// The two margins are plain ints passed straight through. The CROP_FLAGS value is combined
        /// by the caller before the call.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecAutoCropImg(int sid, IntPtr hPage, int lrmargin, int tbmargin, CROP_FLAGS flags);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecCheckFormTemplate(int sid, IntPtr hPage);

        /// <summary>
        /// The same entry point is declared with and without a RECT. C# picks the overload by
        /// whether a rect argument is given, and kRecInvertImgArea and kRecLineRemoval follow the
        /// same pattern.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecClearImgArea(int sid, IntPtr hPage);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecClearImgArea(int sid, IntPtr hPage, RECT rect);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecCloseMaintenanceUD(int sid);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecConvert2DTXT(int sid, IntPtr hPage, string filename);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecConvert2DTXTEx(int sid, IntPtr hPage, IMAGEINDEX imageindex, string filename);

        /// <summary>
        /// bitsperpixel is a ushort, so a value outside 0 to 65535 cannot be passed. The options
        /// travel together as one CONVIMG_FLAGS value.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecConvertImg(int sid, IntPtr hPage, ushort bitsperpixel, CONVIMG_FLAGS flags);

        /// <summary>
        /// The result page comes back through the out parameter page as a handle separate from the
        /// hPage argument. brightness and threshold are plain ints that are not range-checked here.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecConvertImg2BW(int sid, IntPtr hPage, IMG_CONVERSION conversion, int brightness, int threshold, IMG_RESENH resolenh, out IntPtr page);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecCopyOCRZones(IntPtr hPage);

        /// <summary>
        /// The engine writes two page handles. The [In] attribute on info means its fields are
        /// copied to native memory and nothing the engine changes in it is copied back.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecCreateBookPages(int sid, IntPtr hPage, out IntPtr cutpage1, out IntPtr cutpage2, [In] CUT_INFO info);

        /// <summary>
        /// MarshalAs Bool sends the flag as a 4-byte Win32 BOOL. Every bool parameter of the
        /// externs in this class is declared the same way, so none relies on the one-byte default.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecCreateCombInfo(IntPtr hPage, int zone, [MarshalAs(UnmanagedType.Bool)] bool hastopborder, COMB_SPLITTER_HEIGHT splitterHeight);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecCreateFormTemplate(int sid, IntPtr hPage);

        /// <summary>
        /// The four size values are separate ints and the bit depth is a ushort. The new handle is
        /// written to hpage through an out pointer, so hpage needs no starting value.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecCreateImg(int sid, int cx, int cy, int cx2, int cy2, ushort BitsPerPixel, out IntPtr hpage);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecCreateTableInfo(IntPtr hPage, int zone);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecDecompressImgDataStream(int sid, IntPtr hPage);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecDeleteAllZones(IntPtr hPage);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecDeleteCombInfo(IntPtr hPage, int zone);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecDeleteZone(IntPtr hPage, int zone);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecDeskewImg(int sid, IntPtr hPage, int slope);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecDespeckleImg(int sid, IntPtr hPage);

        /// <summary>
        /// The flag comes back as a 4-byte BOOL, so any nonzero value the engine writes reads as
        /// true in C#.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecDetectBlankPage(int sid, IntPtr hPage, [MarshalAs(UnmanagedType.Bool)] out bool value);

        /// <summary>
        /// Unlike most RECT parameters here, rect is ref, so the engine receives a pointer and can
        /// change the caller's rectangle. The three weights come back as separate out ints.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecDetectDropoutColorWeights(int sid, IntPtr hPage, IMAGEINDEX imageindex, ref RECT rect, out int red, out int green, out int blue);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecDetectFillingMethod(int sid, IntPtr hPage, out FILLINGMETHOD method);

        /// <summary>
        /// This returns a slope and a rotation together. kRecDeskewImg takes an int slope and
        /// kRecRotateImg an IMG_ROTATE, both by value, so the outputs have the types those calls
        /// accept.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecDetectImgSkew(int sid, IntPtr hPage, out int slope, out IMG_ROTATE rotate);

        /// <summary>
        /// Five out POINTs are each written through a pointer the marshaller supplies, so none
        /// needs initialising. The cell index and border index go in by value.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecDragCellBorder(IntPtr hPage, IMAGEINDEX imageindex, int zone, int cellindex, BORDERINDEX borderindex, out POINT xy, out POINT from, out POINT to, out POINT mmin, out POINT mmax);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecDropImg(IntPtr hPage, IMAGEINDEX imageindex);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecEnhanceWhiteboardImg(IntPtr hPage);

        /// <summary>
        /// Only the array is passed; no element count travels with it in this signature.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecEraseOuterObjects(int sid, IntPtr hPage, RECT[] rects);

        /// <summary>
        /// hformtemplatepages is an IntPtr array of template handles, the element type that
        /// kRecLoadFormTemplateLibrary returns below. The call writes two handles and two ints
        /// back.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecFindFormTemplate(int sid, IntPtr hPage, IntPtr[] hformtemplatepages, out IntPtr linkcollection, out IntPtr hmatchingid, out int confidence, out int matching);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecFreeFormTemplate(IntPtr hformtemplatepage);

        /// <summary>
        /// This takes a whole handle array in one call, where kRecFreeFormTemplate takes a single
        /// handle.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecFreeFormTemplateArray(IntPtr[] hformtemplatepages);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecFreeFormTemplateCollection(IntPtr hformtemplatecollection);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecFreeImgDataStream(int sid, IntPtr hPage);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecFreeRecognitionData(IntPtr hPage);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetAnchorDrift(IntPtr hPage, IMAGEINDEX imageindex, int zone, out SIZE drift);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetAnchorFlag(IntPtr hPage, int zone, ANCHORFLAG flag, [MarshalAs(UnmanagedType.Bool)] out bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetAnchorInfo(IntPtr hPage, int i, ref ANCHORCONTENT content, ref ANCHORTYPE type);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetAnchorRefPoint(IntPtr hPage, int zone, out ANCHOR_REF_POINT value);

        /// <summary>
        /// With an out string the marshaller turns the engine's native string into a managed one
        /// and releases the native buffer with the COM task allocator, as default out-string
        /// marshalling does. The same applies to every out string in this class.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetAnchorRegExp(IntPtr hPage, int zone, out string text);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetAnchorText(IntPtr hPage, int zone, out string text);

        /// <summary>
        /// The cell colour comes back as a raw uint, the same form kRecSetCellColor sends.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetCellColor(IntPtr hPage, int zone, int cellindex, out uint value);

        /// <summary>
        /// The count is for the given hPage and zone pair, the same pair that kRecGetCellInfo and
        /// kRecGetCellColor take together with a cell index.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetCellCount(IntPtr hPage, int zone, out int count);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetCellInfo(IntPtr hPage, IMAGEINDEX imageindex, int zone, int i, out CELL_INFO info);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetCombCellCount(IntPtr hPage, int zone, out int value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetCombInfo(IntPtr hPage, int zone, [MarshalAs(UnmanagedType.Bool)] out bool hastopborder, out COMB_SPLITTER_HEIGHT splitterHeight);

        /// <summary>
        /// C# refuses to pass an unassigned variable by ref, so this getter, and each ref getter
        /// below, needs the caller to assign the variable first. The engine then overwrites it.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetCompressionLevel(int sid, ref int value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetCompressionTradeoff(int sid, ref COMPRESSION_TRADEOFF value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetDecompMethod(int sid, ref IMG_DECOMP value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetDefaultFillingMethod(int sid, ref FILLINGMETHOD value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetDefaultFilter(int sid, ref CHR_FILTER value);

        /// <summary>
        /// This is an out getter among ref getters, so the caller's variable needs no starting
        /// value here.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetDefaultRecognitionModule(int sid, out RECOGNITIONMODULE value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetDropoutColorWeights(int sid, out int red, out int green, out int blue);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetDropOutColorZoneIndex(IntPtr hPage, out int zoneindex);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetDTXTFormat(int sid, ref DTXTOUTPUTFORMATS value);

        /// <summary>
        /// rc, extendedCode and extendedInfo go in, and the engine's text comes back in message as
        /// an out string.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetErrorUIText(RECERR rc, int extendedCode, string extendedInfo, out string message);

        /// <summary>
        /// A ref bool is sent as a 4-byte BOOL holding the caller's value and is read back from the
        /// same 4 bytes.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetFaxCorrection(int sid, [MarshalAs(UnmanagedType.Bool)] ref bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetFindFormTemplateInfo(IntPtr hformtemplatecollection, out string findinfo);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetForceSingleColumn(int sid, [MarshalAs(UnmanagedType.Bool)] ref bool value);

        /// <summary>
        /// One template handle yields two strings and an int in one call, each written through its
        /// own out pointer.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetFormTemplateInfo(IntPtr hformtemplatepage, out string fullname, out string formpath, out int page);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetFormTemplateName(IntPtr hPage, out string name);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetFrameCount(IntPtr hPage, out int value);

        /// <summary>
        /// Here the index comes after the out parameter, while kRecGetCellInfo puts its index
        /// before. P/Invoke matches arguments by position, so this order must match the native
        /// signature.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetFrameInfo(IntPtr hPage, IMAGEINDEX imageindex, out CELL_INFO value, int index);

        /// <summary>
        /// This mixes a ref struct with a ref 4-byte BOOL. Both are sent in with the caller's
        /// values and read back after the call.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetHnrParams(int sid, ref HNR_BOXDATA boxdata, [MarshalAs(UnmanagedType.Bool)] ref bool spaceinclusion);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetHnrStyle(int sid, ref HNR_STYLE value);

        /// <summary>
        /// The load flags travel as a raw uint; kRecSetImfLoadFlags sends the same form by value.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetImfLoadFlags(int sid, ref uint value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetImgBinarizationMode(int sid, ref IMG_CONVERSION value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetImgBrightness(int sid, ref int value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetImgConvMode(int sid, ref IMG_CONVERSION value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetImgDeskew(int sid, ref IMG_DESKEW value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetImgDespeckleMode(int sid, [MarshalAs(UnmanagedType.Bool)] ref bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetImgDownsample(int sid, [MarshalAs(UnmanagedType.Bool)] ref bool value);

        /// <summary>
        /// flag chooses which image flag is read, and the answer comes back as a 4-byte BOOL.
        /// kRecSetImgFlags takes the same pair to write it.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetImgFlags(IntPtr hPage, IMG_FLAGS flag, [MarshalAs(UnmanagedType.Bool)] out bool value);

        /// <summary>
        /// Three ref enums in one call, each of which the caller must assign first. Callers must
        /// keep the order lineorder, padding, rgborder.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetImgFormat(int sid, ref IMG_LINEORDER lineorder, ref IMG_PADDING padding, ref IMG_RGBORDER rgborder);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetImgInvert(int sid, ref IMG_INVERT value);

        /// <summary>
        /// data is a raw pointer. Nothing in this declaration copies or releases what it points at.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetImgMetaData(IntPtr hPage, out IntPtr data);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetImgResolEnhancement(int sid, ref IMG_RESENH value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetImgRotation(int sid, ref IMG_ROTATE value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetImgSlope(int sid, ref int value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetImgStretchMode(int sid, ref IMG_STRETCHMODE value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetImgThreshold(int sid, ref int value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetJP2KAlternativeCfg(int sid, [MarshalAs(UnmanagedType.Bool)] ref bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetJP2KColorSlopeThrMinMax(int sid, out ushort colorslopethrmin, out ushort colorslopethrmax);

        /// <summary>
        /// The gray variant reuses the colorslopethr parameter names; only its entry point differs
        /// from the colour variant above.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetJP2KGraySlopeThrMinMax(int sid, out ushort colorslopethrmin, out ushort colorslopethrmax);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetJP2KQualityModeIsSlopeThrBased(int sid, [MarshalAs(UnmanagedType.Bool)] ref bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetJPGCodingFlags(int sid, ref JPG_CODING_FLAGS value);

        /// <summary>
        /// The double travels by reference here. The matching setter sends it by value.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetJPGGrayQualityMult(int sid, ref double value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetJPGQuality(int sid, ref int value);

        /// <summary>
        /// This is the public binding of the XML report entry point. The private
        /// _kRecGetLastErrorEx below binds the same entry point for the combined kRecGetLastError
        /// overload.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetLastErrorEx(out string xml);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetLineCount(IntPtr hPage, out int value);

        /// <summary>
        /// The RLINE comes out through a pointer, and the line index is the last argument.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetLineInfo(IntPtr hPage, IMAGEINDEX imageindex, out RLINE value, int index);

        /// <summary>
        /// One entry point is declared three times, with one, three and four out parameters. C#
        /// picks the overload by how many outputs the caller asks for.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetMatchingInfo(IntPtr formtemplatematchingid, out string fullname);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetMatchingInfo(IntPtr formtemplatematchingid, out string fullname, out string name, out int page);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetMatchingInfo(IntPtr formtemplatematchingid, out string fullname, out string name, out int page, out int rpagecount);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetMissingSymbol(int sid, ref char value);

        /// <summary>
        /// One matching id goes in and another id plus an int come out. The output id has the
        /// input's type, so it can be passed straight back in as id.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetNextMatchingTemplate(IntPtr id, out IntPtr nextid, out int nextconf);

        /// <summary>
        /// key goes in as a string copy, and nextkey and value come out. nextkey has the type of
        /// key, so a caller can feed it back as key on the following call, as the two template and
        /// zone forms below allow too.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetNextOCRZoneAttribute(IntPtr hpage, int zoneindex, string key, out string nextkey, out string value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetNextTemplateAttribute(IntPtr hPage, string key, out string nextkey, out string value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetNextZoneAttribute(IntPtr hpage, int zoneindex, string key, out string nextkey, out string value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetNongriddedTableDetect(int sid, [MarshalAs(UnmanagedType.Bool)] ref bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetOCRZoneAttribute(IntPtr hPage, int zone, string key, out string value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetOCRZoneCount(IntPtr hPage, out int zonecount);

        /// <summary>
        /// ZONEDATA is written through an out pointer, and the zone index is the last argument.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetOCRZoneData(IntPtr hPage, IMAGEINDEX imageindex, out ZONEDATA data, int zone);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetOCRZoneFormFieldName(IntPtr hPage, int zone, out string value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetOCRZoneName(IntPtr hPage, int zone, out string value);

        /// <summary>
        /// Unlike the other zone text and name getters here, this one also takes sid.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetOCRZoneText(int sid, IntPtr hPage, int zone, out string text);

        /// <summary>
        /// A 4-byte BOOL and two enums are all passed by ref, so each must be assigned before the
        /// call.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetOmrParams(int sid, [MarshalAs(UnmanagedType.Bool)] ref bool fill, ref OMR_FRAME frame, ref OMR_SENSE sensitivity);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetPageDescription(int sid, ref PAGEDESCRIPTION value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetPdfTagInfo(int sid, [MarshalAs(UnmanagedType.Bool)] ref bool value);

        /// <summary>
        /// point goes by value with two distance ints. The outputs are a cell index and a
        /// BORDERINDEX, the pair that kRecDragCellBorder and kRecMoveCellBorder take as inputs.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetPointInfoFromTable(IntPtr hPage, IMAGEINDEX imageindex, int zone, POINT point, int xdist, int ydist, out int cellindex, out BORDERINDEX borderindex);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetPreprocessInfo(IntPtr hPage, out PREPROC_INFO info);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetPreserveOriginalImg(int sid, [MarshalAs(UnmanagedType.Bool)] ref bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetRejectionSymbol(int sid, ref char value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetRetainColor(int sid, ref RETAINCOLOR value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetRMTradeoff(int sid, ref RMTRADEOFF value);

        /// <summary>
        /// The point goes in by value and the resulting POINT comes back through an out pointer.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetTabPositionInTable(IntPtr hPage, IMAGEINDEX imageindex, int zone, POINT point, out POINT value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetTemplateAttribute(IntPtr hPage, string key, out string value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetTimeOut(int sid, ref uint value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetWMPQuality(int sid, ref int value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetZoneAttribute(IntPtr hPage, int zone, string key, out string value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetZoneCount(IntPtr hPage, out int zonecount);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetZoneFormFieldName(IntPtr hPage, int zone, out string value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetZoneName(IntPtr hPage, int zone, out string value);

        /// <summary>
        /// Six bytes, each 0 to 255, are passed in black-then-white pairs for red, green and blue,
        /// in parameter order.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecImgAutoEnhance(IntPtr hPage, byte blackpointred, byte whitepointred, byte blackpointgreen, byte whitepointgreen, byte blackpointblue, byte whitepointblue);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecImgDilatation(int sid, IntPtr hPage, ERO_DIL_TYPE type);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecImgErosion(int sid, IntPtr hPage, ERO_DIL_TYPE type);

        /// <summary>
        /// content and type go in by value; kRecGetAnchorInfo reads the same pair back through ref
        /// parameters.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecInsertAnchorZone(int sid, IntPtr hPage, ANCHORCONTENT content, ANCHORTYPE type, int index);

        /// <summary>
        /// rect is ref here, so the engine receives a pointer to the caller's rectangle rather than
        /// a copy.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecInsertDropOutColorZone(IntPtr hPage, IMAGEINDEX imageindex, ref RECT rect, int index);

        /// <summary>
        /// file is a raw IntPtr handle and index a plain int, and the format enum is sent by value.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecInsertImgFilePage(int sid, IntPtr hPage, IMAGEINDEX imageindex, IntPtr file, int index, IMF_FORMAT format);

        /// <summary>
        /// [In] on the ZONE copies its fields to native memory only, so engine changes do not
        /// return. The managed kRecGetZoneInfo below uses [Out] on the same type to read data back.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecInsertZone(IntPtr hPage, IMAGEINDEX imageindex, [In] ZONE zoneinfo, int index);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecInvertImgArea(int sid, IntPtr hPage);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecInvertImgArea(int sid, IntPtr hPage, RECT rect);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecIsComb(IntPtr hPage, int zone, [MarshalAs(UnmanagedType.Bool)] out bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecIsImgPalette(int sid, IntPtr hPage, IMAGEINDEX imageindex, [MarshalAs(UnmanagedType.Bool)] out bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecLineRemoval(int sid, IntPtr hPage);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecLineRemoval(int sid, IntPtr hPage, RECT rect);

        /// <summary>
        /// The template page handle is ref, so the caller must assign it first. The engine sees
        /// that value and writes its own handle into the same variable.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecLoadFormTemplate(int sid, ref IntPtr hformtemplatepage, string filename);

        /// <summary>
        /// There are two overloads of one entry point, with and without an index. In both the new
        /// page handle comes back through an out pointer.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecLoadImg(int sid, IntPtr himagefile, out IntPtr hpage, int index);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecLoadImg(int sid, IntPtr hImageFile, out IntPtr hpage);

        /// <summary>
        /// hpage is ref, unlike kRecLoadImg's out, so the caller must assign it before the call.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecLoadImgDataStream(int sid, IntPtr himagefile, ref IntPtr hpage, int index);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecLoadImgDataStreamF(int sid, string filename, ref IntPtr hpage, int index);

        /// <summary>
        /// A byte[] is blittable, so for the call the marshaller pins it and passes a pointer to
        /// its first byte. length is a separate int, and nothing here checks that it matches
        /// bitmap.Length.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecLoadImgDataStreamMC(int sid, byte[] bitmap, int length, COMPRESSED_IMG_INFO imageinfo, ref IntPtr hpage);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecLoadImgF(int sid, string filename, out IntPtr hpage, int index);

        /// <summary>
        /// No length travels with bitmap here, unlike kRecLoadImgMC. imageinfo is [In], so it is
        /// copied to native memory and not back.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecLoadImgM(int sid, byte[] bitmap, [In] IMG_INFO imageinfo, ref IntPtr hpage);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecLoadImgMC(int sid, byte[] bitmap, int length, COMPRESSED_IMG_INFO imageinfo, ref IntPtr hpage);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecLoadZones(IntPtr hPage, string filename);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecLocateComb(int sid, IntPtr hPage, int zone);

        /// <summary>
        /// force is sent as a 4-byte BOOL alongside the zone index.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecLocateTable(int sid, IntPtr hPage, int zone, [MarshalAs(UnmanagedType.Bool)] bool force);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecLocateZones(int sid, IntPtr hPage);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecMakePagesSearchable(int sid, string filename, int fromPage, IntPtr hPage, IMAGEINDEX imageindex);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecMatchImgFileFormat(int sid, IntPtr hPage, IMAGEINDEX imageindex, IMF_FORMAT format, [MarshalAs(UnmanagedType.Bool)] out bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecMergeCells(IntPtr hPage, IMAGEINDEX imageindex, int zone, RECT rect);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecMoveCellBorder(IntPtr hPage, IMAGEINDEX imageindex, int zone, int cellindex, BORDERINDEX borderindex, POINT newposition);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecOpenMaintenanceUD(int sid);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecPreprocessImg(int sid, IntPtr hPage);

        /// <summary>
        /// There are two overloads, with and without a file name. The string one adds a native
        /// string copy that lives only for the call.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecRecognize(int sid, IntPtr hPage);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecRecognize(int sid, IntPtr hPage, string filename);

        /// <summary>
        /// maxwidth is a uint, so a negative C# int will not convert without an explicit cast.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecRemoveBorders(int sid, IntPtr hPage, uint maxwidth);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecRemoveLines(int sid, IntPtr hPage, IMAGEINDEX index, RECT rect);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecRemoveRedEye(IntPtr hPage, RECT rect);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecResetBookSize(int sid);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecRotateImg(int sid, IntPtr hPage, IMG_ROTATE rotation);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSaveFormTemplate(int sid, IntPtr hPage, string filename);

        /// <summary>
        /// append is a 4-byte BOOL. The F form takes a file name instead of the file handle, and
        /// the Force forms keep both shapes.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSaveImg(int sid, IntPtr himagefile, IMF_FORMAT format, IntPtr hPage, IMAGEINDEX index, [MarshalAs(UnmanagedType.Bool)] bool append);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSaveImgF(int sid, string filename, IMF_FORMAT format, IntPtr hPage, IMAGEINDEX index, [MarshalAs(UnmanagedType.Bool)] bool append);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSaveImgForce(int sid, IntPtr himagefile, IMF_FORMAT format, IntPtr hPage, IMAGEINDEX index, [MarshalAs(UnmanagedType.Bool)] bool append);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSaveImgForceF(int sid, string filename, IMF_FORMAT format, IntPtr hPage, IMAGEINDEX index, [MarshalAs(UnmanagedType.Bool)] bool append);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSaveOCRZones(IntPtr hPage, string filename);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSaveUD(int sid, string userdictionary, UDSAVESTYLE style);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSaveZones(IntPtr hPage, string filename);

        /// <summary>
        /// This takes no arguments at all, neither sid nor a handle.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecScanQuit();

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetAnchorContent(IntPtr hPage, int zone, ANCHORCONTENT content);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetAnchorDrift(IntPtr hPage, IMAGEINDEX imageindex, int zone, SIZE size);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetAnchorFlag(IntPtr hPage, int zone, ANCHORFLAG flag, [MarshalAs(UnmanagedType.Bool)] bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetAnchorRefPoint(IntPtr hPage, int zone, ANCHOR_REF_POINT refpoint);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetAnchorRegExp(IntPtr hPage, int zone, string zonetext);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetAnchorText(IntPtr hPage, int zone, string zonetext);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetAnchorType(IntPtr hPage, int zone, ANCHORTYPE type);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetCellColor(IntPtr hPage, int zone, int cellindex, uint color);

        /// <summary>
        /// The CELL_INFO array is passed without a count. CELL_INFO is also the element type the
        /// cell and frame getters write.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetCells(IntPtr hPage, IMAGEINDEX imageindex, int zone, CELL_INFO[] cells);

        /// <summary>
        /// COMB_CELL_INFO is the element type that the managed kRecGetCombCells below returns, so
        /// its result can be passed back here.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetCombCells(IntPtr hPage, IMAGEINDEX imageindex, int zone, COMB_CELL_INFO[] cells);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetCombInfo(IntPtr hPage, int zone, [MarshalAs(UnmanagedType.Bool)] bool hastopborder, COMB_SPLITTER_HEIGHT splitterHeight);

        /// <summary>
        /// Each setter from here passes its value by value, where the matching getter above used
        /// ref or out.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetCompressionLevel(int sid, int value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetCompressionTradeoff(int sid, COMPRESSION_TRADEOFF value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetDecompMethod(int sid, IMG_DECOMP value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetDefaultFillingMethod(int sid, FILLINGMETHOD value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetDefaultFilter(int sid, CHR_FILTER value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetDefaultRecognitionModule(int sid, RECOGNITIONMODULE value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetDropoutColorWeights(int sid, int red, int green, int blue);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetDTXTFormat(int sid, DTXTOUTPUTFORMATS value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetFaxCorrection(int sid, [MarshalAs(UnmanagedType.Bool)] bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetFilterPlus(int sid, string value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetForceSingleColumn(int sid, [MarshalAs(UnmanagedType.Bool)] bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetFormTemplateName(IntPtr hPage, string value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetHnrStyle(int sid, HNR_STYLE value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetImfLoadFlags(int sid, uint value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetImgBinarizationMode(int sid, IMG_CONVERSION value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetImgBrightness(int sid, int value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetImgConvMode(int sid, IMG_CONVERSION value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetImgDeskew(int sid, IMG_DESKEW value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetImgDespeckleMode(int sid, [MarshalAs(UnmanagedType.Bool)] bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetImgDownsample(int sid, [MarshalAs(UnmanagedType.Bool)] bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetImgFlags(IntPtr hPage, IMG_FLAGS flag, [MarshalAs(UnmanagedType.Bool)] bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetImgInvert(int sid, IMG_INVERT value);

        /// <summary>
        /// The palette byte array is passed without a count; kRecGetImgPalette below returns one in
        /// the same byte[] form.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetImgPalette(IntPtr hPage, byte[] palette);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetImgResolEnhancement(int sid, IMG_RESENH value);

        /// <summary>
        /// The resolution is a SIZE passed by value, so the engine gets a copy.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetImgResolution(IntPtr hPage, SIZE dpi);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetImgRotation(int sid, IMG_ROTATE value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetImgSlope(int sid, int value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetImgStretchMode(int sid, IMG_STRETCHMODE value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetImgThreshold(int sid, int value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetJP2KAlternativeCfg(int sid, [MarshalAs(UnmanagedType.Bool)] bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetJP2KColorSlopeThrMinMax(int sid, ushort colorslopethrmin, ushort colorslopethrmax);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetJP2KGraySlopeThrMinMax(int sid, ushort colorslopethrmin, ushort colorslopethrmax);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetJP2KQualityModeIsSlopeThrBased(int sid, [MarshalAs(UnmanagedType.Bool)] bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetJPGCodingFlags(int sid, JPG_CODING_FLAGS value);

        /// <summary>
        /// The double goes by value, where the getter uses ref.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetJPGGrayQualityMult(int sid, double value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetJPGQuality(int sid, int value);

        /// <summary>
        /// letters has the LETTER element type that the managed kRecGetLetters returns, so an array
        /// read from a page can be passed back. The LETTERSTRENGTH comes first, before the page.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetLetters(LETTERSTRENGTH towhere, IntPtr hPage, IMAGEINDEX imageindex, LETTER[] letters);

        /// <summary>
        /// Two strings go in, with no sid and no handle; kRecSetUILang below also takes no sid.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetLicense(string LicenseFile, string LicenseKey);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetMissingSymbol(int sid, char value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetMRCCompressionSettingsfromLevel(int sid, int compressionlevel, int speedmode);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetNongriddedTableDetect(int sid, [MarshalAs(UnmanagedType.Bool)] bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetOCRZoneFormFieldName(IntPtr hPage, int zone, string name);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetOCRZoneName(IntPtr hPage, int zone, string name);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetOmrParams(int sid, [MarshalAs(UnmanagedType.Bool)] bool fill, OMR_FRAME frame, OMR_SENSE sensitivity);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetPageDescription(int sid, PAGEDESCRIPTION value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetPdfTagInfo(int sid, [MarshalAs(UnmanagedType.Bool)] bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetPreserveOriginalImg(int sid, [MarshalAs(UnmanagedType.Bool)] bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetRejectionSymbol(int sid, char value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetRetainColor(int sid, RETAINCOLOR value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetRMTradeoff(int sid, RMTRADEOFF value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetTemplateAttribute(IntPtr hPage, string key, string value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetThumbnailImgInfo(int sid, [In] IMG_INFO info, uint color);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetTimeOut(int sid, uint value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetTrainingFileName(int sid, string value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetUILang(string value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetWMPQuality(int sid, int value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetZoneAttribute(IntPtr hPage, int zone, string key, string value);

        /// <summary>
        /// The BAR_ENA array goes in by value. The managed getters below hand back arrays sized to
        /// BAR_TYPE.MAX_NO_BARTYPE.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetZoneBarTypes(IntPtr hPage, int zone, BAR_ENA[] types, [MarshalAs(UnmanagedType.Bool)] bool barbinary);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetZoneFormFieldName(IntPtr hPage, int zone, string name);

        /// <summary>
        /// The RECT array comes before the zone index here, unlike kRecAddZoneRect where the rect
        /// comes first and zone last.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetZoneLayout(IntPtr hPage, IMAGEINDEX imageindex, RECT[] rects, int zone);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetZoneName(IntPtr hPage, int zone, string name);

        /// <summary>
        /// The order array carries no count and no zone, only the page handle.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetZoneOrder(IntPtr hPage, int[] order);

        /// <summary>
        /// indices has the int[] form that the managed kRecGetZoneRefAnchors returns for the same
        /// page and zone.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetZoneRefAnchors(IntPtr hPage, int zone, int[] indices);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSplitCells(IntPtr hPage, IMAGEINDEX imageindex, int zone, [MarshalAs(UnmanagedType.Bool)] bool vertical, RECT rect, POINT position, int linewidth, RLSTYLE linestyle, int linecolor);

        /// <summary>
        /// The handle written into hj2pimgfile is the one kRecWriteImgEx and kRecStopWriteImgEx
        /// take. Only kRecStopWriteImgEx writes out a page handle, so the call order is start,
        /// write lines, then stop.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecStartWriteImgEx(int sid, [In] IMG_INFO info, START_CONV flags, byte[] palette, ref IntPtr hj2pimgfile);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecStopWriteImgEx(IntPtr hj2pimgfile, out IntPtr hpage);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSubZoneRect(IntPtr hPage, IMAGEINDEX imageindex, RECT rect, int zone);

        /// <summary>
        /// The matrix double[] is passed without a count. The next overload adds a SIZE before it.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecTransformImgByMatrix(int sid, IntPtr hPage, double[] matrix);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecTransformImgByMatrix(int sid, IntPtr hPage, SIZE newsize, double[] matrix);

        /// <summary>
        /// Two POINT arrays are passed positionally with no counts, original first and transformed
        /// second.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecTransformImgByPoints(int sid, IntPtr hPage, POINT[] original, POINT[] transformed);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecTransformImgByPoints(int sid, IntPtr hPage, SIZE newsize, POINT[] original, POINT[] transformed);

        /// <summary>
        /// kRecUnlockBitmap takes the same hPage and image index as the managed kRecLockBitmap
        /// below.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecUnlockBitmap(IntPtr hPage, IMAGEINDEX iamgeindex);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecUpdateAnchorZone(int sid, IntPtr hPage, IMAGEINDEX imageindex, RECT rect, int zone);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecUpdateImgFilePage(int sid, IntPtr hPage, IMAGEINDEX imageindex, IntPtr file, int index, IMF_FORMAT format);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecUpdateOCRZone(IntPtr hPage, IMAGEINDEX imageindex, [In] ZONE zoneinfo, int zone);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecUpdateZone(IntPtr hPage, IMAGEINDEX imageindex, [In] ZONE zoneinfo, int zone);

        /// <summary>
        /// Each call passes one byte array as line to the writer handle from kRecStartWriteImgEx.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecWriteImgEx(IntPtr hj2pimgfile, byte[] line);

        // Managed forms that callers use where the native call needs another shape.
        /// <summary>Copies an array the engine allocated into a managed one and releases it with kRecFree.</summary>
        internal static T[] TakeArray<T>(IntPtr array, int count)
        {
            // A null engine pointer gives an empty managed array, whatever count says, so callers
            // never receive null from this path. A non-null pointer uses count as is, and a
            // negative count makes array creation throw. For example, pointer null and count 7
            // gives length 0, while pointer set and count 3 gives length 3.
            var result = new T[array == IntPtr.Zero ? 0 : count];
            // This skips the copy when there is nothing to read, so a zero count never touches the
            // native pointer.
            if (result.Length > 0)
            {
                // Marshal.SizeOf throws for an enum type, so enums are sized by their underlying
                // integer type. For example, 5 int elements need 5 times 4 = 20 bytes. For a
                // struct T, this is the unmanaged size, which equals its managed size only when T
                // is blittable.
                var bytes = new byte[result.Length * Marshal.SizeOf(typeof(T).IsEnum ? Enum.GetUnderlyingType(typeof(T)) : typeof(T))];
                // This copies the raw native block into a managed buffer first, so the engine
                // memory can be released without depending on the managed array.
                Marshal.Copy(array, bytes, 0, bytes.Length);
                // The result array is pinned so the GC cannot move it while raw bytes are written
                // into it. GCHandle.Alloc with Pinned throws for element types that are not
                // blittable, so T must be blittable.
                GCHandle pin = GCHandle.Alloc(result, GCHandleType.Pinned);
                // This writes the bytes straight over the array elements, so element layout must
                // match the native layout byte for byte. The handle is freed in finally even if
                // the copy throws.
                try { Marshal.Copy(bytes, 0, pin.AddrOfPinnedObject(), bytes.Length); }
                finally { pin.Free(); }
            }
            // The native block is released whenever the pointer is set, even when count was 0 and
            // nothing was copied. Returning without this would leak the engine's allocation.
            if (array != IntPtr.Zero)
                _kRecFree(array);
            // The array returned holds copies, so it stays valid after the engine block is freed.
            return result;
        }

        /// <summary>
        /// This delegate is the shape the lambdas below take. Each lambda forwards its captured
        /// arguments to one native call and hands back the pointer and count.
        /// </summary>
        private delegate RECERR ArrayCall(out IntPtr array, out int count);

        /// <summary>Makes a call that hands back an engine array and its count, and takes the array.</summary>
        private static RECERR TakeArray<T>(ArrayCall call, out T[] result)
        {
            // The call runs first, and its pointer and count feed TakeArray.
            RECERR rc = call(out IntPtr array, out int count);
            // The array is taken whatever rc is, so a block the engine handed back on an error
            // code is still copied and released rather than left allocated.
            result = TakeArray<T>(array, count);
            // The caller gets the engine's own code, and result holds an empty array when the
            // pointer came back null.
            return rc;
        }

        /// <summary>
        /// This is a private binding of the same entry point as the public kRecGetLastErrorEx, used
        /// by the three-output overload below.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetLastErrorEx", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetLastErrorEx(out string xml);

        /// <summary>
        /// This overload discards the description by passing a discard to the two-output overload
        /// and returns its code.
        /// </summary>
        public static RECERR kRecGetLastError(out int extendedCode)
        {
            return kRecGetLastError(out extendedCode, out string _);
        }

        /// <summary>
        /// This overload mirrors the one above, keeping the description and discarding the extended
        /// code.
        /// </summary>
        public static RECERR kRecGetLastError(out string description)
        {
            return kRecGetLastError(out int _, out description);
        }

        /// <summary>The last error with its extended code, description and the engine's XML report.</summary>
        public static RECERR kRecGetLastError(out int extendedCode, out string description, out string xml)
        {
            // The code and first two outputs come from the two-output overload. That code is what
            // this method returns.
            RECERR rc = kRecGetLastError(out extendedCode, out description);
            // The XML report's own return code is not used, so a failure here shows only as
            // whatever xml holds, not in the RECERR returned.
            _kRecGetLastErrorEx(out xml);
            return rc;
        }

        /// <summary>
        /// LPWStr makes the marshaller read a UTF-16 string, where the other out strings here use
        /// the default string marshalling. The suggestion and choice bindings below do the same.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetFontFaceStr", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetFontFaceStr(IntPtr hLetter, [MarshalAs(UnmanagedType.LPWStr)] out string text);

        [DllImport(Engine, EntryPoint = "kRecGetChoiceStr", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetChoiceStr(IntPtr hLetter, [MarshalAs(UnmanagedType.LPWStr)] out string text);

        [DllImport(Engine, EntryPoint = "kRecGetSuggestionStr", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetSuggestionStr(IntPtr hLetter, [MarshalAs(UnmanagedType.LPWStr)] out string text);

        /// <summary>
        /// The managed form turns the marshalled string into a char array for callers that expect
        /// characters rather than a string.
        /// </summary>
        public static RECERR kRecGetFontFaceStr(IntPtr hLetter, out char[] fontface)
        {
            RECERR rc = _kRecGetFontFaceStr(hLetter, out string text);
            // A null string gives a null array through the null-conditional, not an empty one,
            // unlike TakeArray's empty result. Callers must check for null. For example, a
            // returned "ab" gives a two-element array.
            fontface = text?.ToCharArray();
            return rc;
        }

        public static RECERR kRecGetChoiceStr(IntPtr hLetter, out char[] choice)
        {
            RECERR rc = _kRecGetChoiceStr(hLetter, out string text);
            choice = text?.ToCharArray();
            return rc;
        }

        public static RECERR kRecGetSuggestionStr(IntPtr hLetter, out char[] suggestion)
        {
            RECERR rc = _kRecGetSuggestionStr(hLetter, out string text);
            suggestion = text?.ToCharArray();
            return rc;
        }

        /// <summary>
        /// The engine returns the cells as a native block and its element count through two out
        /// pointers.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetCombCells", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetCombCells(IntPtr hPage, IMAGEINDEX iiImg, int zone, out IntPtr cells, out int count);

        /// <summary>
        /// Unlike the other array forms, this one also hands count to the caller, so TakeArray is
        /// called directly rather than through the delegate form.
        /// </summary>
        public static RECERR kRecGetCombCells(IntPtr hPage, IMAGEINDEX iiImg, int zone, out COMB_CELL_INFO[] cells, out int count)
        {
            // count is the engine's value even when the pointer is null, so it can differ from
            // cells.Length. For example, a null pointer with count 4 gives an empty array
            // alongside count 4.
            RECERR rc = _kRecGetCombCells(hPage, iiImg, zone, out IntPtr array, out count);
            // The cell block is copied and freed here whatever rc is.
            cells = TakeArray<COMB_CELL_INFO>(array, count);
            return rc;
        }

        [DllImport(Engine, EntryPoint = "kRecGetHSplitters", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetHSplitters(IntPtr hPage, IMAGEINDEX iiImg, int zone, out IntPtr positions, out int count);

        [DllImport(Engine, EntryPoint = "kRecGetVSplitters", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetVSplitters(IntPtr hPage, IMAGEINDEX iiImg, int zone, out IntPtr positions, out int count);

        public static RECERR kRecGetHSplitters(IntPtr hPage, IMAGEINDEX iiImg, int zone, out int[] positions)
        {
            // The lambda captures the value parameters hPage, iiImg and zone and fills the
            // delegate's two outs from the native call. TakeArray then copies the int positions
            // and frees the block.
            return TakeArray((out IntPtr array, out int count) => _kRecGetHSplitters(hPage, iiImg, zone, out array, out count), out positions);
        }

        public static RECERR kRecGetVSplitters(IntPtr hPage, IMAGEINDEX iiImg, int zone, out int[] positions)
        {
            // This uses the same pattern as the horizontal form, bound to the vertical splitter
            // entry point.
            return TakeArray((out IntPtr array, out int count) => _kRecGetVSplitters(hPage, iiImg, zone, out array, out count), out positions);
        }

        [DllImport(Engine, EntryPoint = "kRecGetZoneRefAnchors", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetZoneRefAnchors(IntPtr hPage, int zone, out IntPtr indexes, out int count);

        public static RECERR kRecGetZoneRefAnchors(IntPtr hPage, int zone, out int[] indexes)
        {
            // The reference anchor indexes come back as int[], the form kRecSetZoneRefAnchors
            // takes.
            return TakeArray((out IntPtr array, out int count) => _kRecGetZoneRefAnchors(hPage, zone, out array, out count), out indexes);
        }

        [DllImport(Engine, EntryPoint = "kRecGetImgPalette", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetImgPalette(int sid, IntPtr hPage, IMAGEINDEX iiImg, out IntPtr palette, out int count);

        public static RECERR kRecGetImgPalette(int sid, IntPtr hPage, IMAGEINDEX iiImg, out byte[] palette)
        {
            // With byte elements the element count equals the byte count. For example, a count of
            // 768 copies 768 bytes.
            return TakeArray((out IntPtr array, out int count) => _kRecGetImgPalette(sid, hPage, iiImg, out array, out count), out palette);
        }

        [DllImport(Engine, EntryPoint = "kRecGetLetterPalette", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetLetterPalette(IntPtr hPage, out IntPtr palette, out int count);

        public static RECERR kRecGetLetterPalette(IntPtr hPage, out uint[] palette)
        {
            // The letter palette entries are copied as 4-byte uints, so count 16 copies 64 bytes.
            return TakeArray((out IntPtr array, out int count) => _kRecGetLetterPalette(hPage, out array, out count), out palette);
        }

        [DllImport(Engine, EntryPoint = "kRecGetLetters", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetLetters(IntPtr hPage, IMAGEINDEX iiImg, out IntPtr letters, out int count);

        public static RECERR kRecGetLetters(IntPtr hPage, IMAGEINDEX iiImg, out LETTER[] letters)
        {
            // The LETTER struct is copied byte for byte, so it must be blittable for the pin in
            // TakeArray to succeed.
            return TakeArray((out IntPtr array, out int count) => _kRecGetLetters(hPage, iiImg, out array, out count), out letters);
        }

        [DllImport(Engine, EntryPoint = "kRecGetZoneLayout", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetZoneLayout(IntPtr hPage, IMAGEINDEX iiImg, out IntPtr rects, out int count, int zone);

        [DllImport(Engine, EntryPoint = "kRecGetOCRZoneLayout", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetOCRZoneLayout(IntPtr hPage, IMAGEINDEX iiImg, out IntPtr rects, out int count, int zone);

        public static RECERR kRecGetZoneLayout(IntPtr hPage, IMAGEINDEX iiImg, out RECT[] layout, int zone)
        {
            // The zone index comes last, matching the native order where the outputs precede it.
            return TakeArray((out IntPtr array, out int count) => _kRecGetZoneLayout(hPage, iiImg, out array, out count, zone), out layout);
        }

        public static RECERR kRecGetOCRZoneLayout(IntPtr hPage, IMAGEINDEX iiImg, out RECT[] layout, int zone)
        {
            // The OCR variant has the same shape bound to its own entry point.
            return TakeArray((out IntPtr array, out int count) => _kRecGetOCRZoneLayout(hPage, iiImg, out array, out count, zone), out layout);
        }

        [DllImport(Engine, EntryPoint = "kRecGetZoneNodeArray", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetZoneNodeArray(IntPtr hPage, IMAGEINDEX iiImg, out IntPtr nodes, out int count, int zone);

        [DllImport(Engine, EntryPoint = "kRecGetOCRZoneNodeArray", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetOCRZoneNodeArray(IntPtr hPage, IMAGEINDEX iiImg, out IntPtr nodes, out int count, int zone);

        public static RECERR kRecGetZoneNodeArray(IntPtr hPage, IMAGEINDEX iiImg, out POINT[] nodearray, int zone)
        {
            // The node array comes back as POINT elements through the same take-and-free path.
            return TakeArray((out IntPtr array, out int count) => _kRecGetZoneNodeArray(hPage, iiImg, out array, out count, zone), out nodearray);
        }

        public static RECERR kRecGetOCRZoneNodeArray(IntPtr hPage, IMAGEINDEX iiImg, out POINT[] nodearray, int zone)
        {
            return TakeArray((out IntPtr array, out int count) => _kRecGetOCRZoneNodeArray(hPage, iiImg, out array, out count, zone), out nodearray);
        }

        [DllImport(Engine, EntryPoint = "kRecGetRPPErrorList", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetRPPErrorList(out IntPtr errors, out int count);

        public static RECERR kRecGetRPPErrorList(out RPPERROR[] rppErrs)
        {
            // This one takes no page or sid, only the two outputs.
            return TakeArray((out IntPtr array, out int count) => _kRecGetRPPErrorList(out array, out count), out rppErrs);
        }

        [DllImport(Engine, EntryPoint = "kRecLoadFormTemplateLibrary", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecLoadFormTemplateLibrary(int sid, string filename, [MarshalAs(UnmanagedType.Bool)] bool loadsettings, out IntPtr pages, out int count);

        /// <summary>
        /// hformtemplatepages is ref, but TakeArray's out parameter overwrites it, so the caller's
        /// array is ignored. Only the native block holding the handles goes to _kRecFree; the
        /// handles are copied into the managed array.
        /// </summary>
        public static RECERR kRecLoadFormTemplateLibrary(int sid, string filename, bool loadsettings, ref IntPtr[] hformtemplatepages)
        {
            return TakeArray((out IntPtr array, out int count) => _kRecLoadFormTemplateLibrary(sid, filename, loadsettings, out array, out count), out hformtemplatepages);
        }

        /// <summary>
        /// [Out] on the array means the engine fills the caller's buffer in place. No length is
        /// passed, so the buffer must already have room for every bar type.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetZoneBarTypes", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetZoneBarTypes(int sid, IntPtr hPage, int zone, [Out] BAR_ENA[] bartypes, [MarshalAs(UnmanagedType.Bool)] out bool barbinary, [MarshalAs(UnmanagedType.Bool)] out bool zonelevel);

        [DllImport(Engine, EntryPoint = "kRecGetOCRZoneBarTypes", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetOCRZoneBarTypes(int sid, IntPtr hPage, int zone, [Out] BAR_ENA[] bartypes, [MarshalAs(UnmanagedType.Bool)] out bool barbinary, [MarshalAs(UnmanagedType.Bool)] out bool zonelevel);

        /// <summary>Like kRecGetBarTypes, the engine fills an array with room for every bar type.</summary>
        public static RECERR kRecGetZoneBarTypes(int sid, IntPtr hPage, int zone, out BAR_ENA[] bartypes, out bool barbinary, out bool zonelevel)
        {
            // The buffer is sized to BAR_TYPE.MAX_NO_BARTYPE entries before the call, since the
            // native side writes into it without being told its length. A smaller array would let
            // the engine write past its end.
            bartypes = new BAR_ENA[(int)BAR_TYPE.MAX_NO_BARTYPE];
            // barbinary and zonelevel come back as 4-byte BOOLs, and the filled array is what the
            // caller gets as bartypes.
            return _kRecGetZoneBarTypes(sid, hPage, zone, bartypes, out barbinary, out zonelevel);
        }

        public static RECERR kRecGetOCRZoneBarTypes(int sid, IntPtr hPage, int zone, out BAR_ENA[] bartypes, out bool barbinary, out bool zonelevel)
        {
            // This uses the same fixed-size buffer as the zone form, for the OCR zone entry point.
            bartypes = new BAR_ENA[(int)BAR_TYPE.MAX_NO_BARTYPE];
            return _kRecGetOCRZoneBarTypes(sid, hPage, zone, bartypes, out barbinary, out zonelevel);
        }

        /// <summary>
        /// The [Out] attribute on an IMG_INFO passed by value copies the engine's writes back into
        /// the instance the caller supplied.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetImgInfo", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetImgInfo(int sid, IntPtr hPage, IMAGEINDEX iiImg, [Out] IMG_INFO info);

        public static RECERR kRecGetImgInfo(int sid, IntPtr hPage, IMAGEINDEX iiImg, out IMG_INFO info)
        {
            // An instance must exist before the call, because the engine fills an object the
            // caller provides rather than returning a new one.
            info = new IMG_INFO();
            // The filled info is returned through the out parameter even when rc signals an error.
            // Its fields are then whatever the engine left.
            return _kRecGetImgInfo(sid, hPage, iiImg, info);
        }

        [DllImport(Engine, EntryPoint = "kRecLockBitmap", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecLockBitmap(IntPtr hPage, IMAGEINDEX iiImg, [MarshalAs(UnmanagedType.Bool)] bool forwrite, [Out] IMG_INFO info, out IntPtr bitmap);

        public static RECERR kRecLockBitmap(IntPtr hPage, IMAGEINDEX iiImg, bool forwrite, out IMG_INFO info, out IntPtr bitmap)
        {
            // A fresh IMG_INFO is created for the engine to describe the locked bitmap. bitmap is
            // a raw pointer that this method does not copy or release.
            info = new IMG_INFO();
            // forwrite is sent as a 4-byte BOOL. kRecUnlockBitmap above takes the same hPage and
            // image index.
            return _kRecLockBitmap(hPage, iiImg, forwrite, info, out bitmap);
        }

        /// <summary>
        /// ZONE is filled in place through [Out]. The insert and update calls above send the same
        /// type with [In] instead.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetZoneInfo", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetZoneInfo(IntPtr hPage, IMAGEINDEX iiImg, [Out] ZONE info, int zone);

        [DllImport(Engine, EntryPoint = "kRecGetOCRZoneInfo", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetOCRZoneInfo(IntPtr hPage, IMAGEINDEX iiImg, [Out] ZONE info, int zone);

        public static RECERR kRecGetZoneInfo(IntPtr hPage, IMAGEINDEX iiImg, out ZONE info, int zone)
        {
            // A new ZONE is made before the call for the engine to fill, so any info the caller
            // held before is replaced.
            info = new ZONE();
            return _kRecGetZoneInfo(hPage, iiImg, info, zone);
        }

        public static RECERR kRecGetOCRZoneInfo(IntPtr hPage, IMAGEINDEX iiImg, out ZONE info, int zone)
        {
            // This uses the same fill-in-place pattern for the OCR zone entry point.
            info = new ZONE();
            return _kRecGetOCRZoneInfo(hPage, iiImg, info, zone);
        }

        /// <summary>
        /// The callback goes across as a delegate, which the marshaller keeps alive and reachable
        /// for the duration of the call.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecProcessPages", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecProcessPages(int sid, string docfile, string[] imagefiles, ONETOUCH_CB.CallBackDelegate callback, string template);

        [DllImport(Engine, EntryPoint = "kRecProcessPagesEx", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecProcessPagesEx(int sid, string docfile, string[] imagefiles, ONETOUCH_CB.CallBackDelegate callback, string template);

        /// <summary>Processes the image files into docfile; the engine asks callback, if any, for more files as it goes.</summary>
        public static RECERR kRecProcessPages(int sid, string docfile, string[] imagefiles, ONETOUCH_CB callback, string template)
        {
            // ONETOUCH_CB.Native supplies the delegate form the native signature takes. The other
            // arguments pass straight through.
            return _kRecProcessPages(sid, docfile, imagefiles, ONETOUCH_CB.Native(callback), template);
        }

        public static RECERR kRecProcessPagesEx(int sid, string docfile, string[] imagefiles, ONETOUCH_CB callback, string template)
        {
            return _kRecProcessPagesEx(sid, docfile, imagefiles, ONETOUCH_CB.Native(callback), template);
        }

        /// <summary>
        /// There are two bindings of one entry point: this one passes the source rect by pointer
        /// and the next passes an IntPtr, so IntPtr.Zero can be sent as a null rectangle. [In, Out]
        /// on img copies the fields both ways.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecRotateImgArea", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecRotateImgArea(int sid, IntPtr hPage, IMAGEINDEX iiImg, ref RECT pSrcRect, IMG_ROTATE rotation, [In, Out] IMG_INFO img, out IntPtr bits);

        [DllImport(Engine, EntryPoint = "kRecRotateImgArea", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecRotateImgArea(int sid, IntPtr hPage, IMAGEINDEX iiImg, IntPtr p3, IMG_ROTATE rotation, [In, Out] IMG_INFO img, out IntPtr bits);

        /// <summary>Rotates an image area (the whole image when hasRect is false) into an engine buffer.</summary>
        private static RECERR RotateImgArea(int sid, IntPtr hPage, IMAGEINDEX iiImg, bool hasRect, RECT rect, IMG_ROTATE rotation, out IMG_INFO img, out IntPtr bits)
        {
            // img is created first so the [In, Out] binding has an instance to send and to fill.
            img = new IMG_INFO();
            // hasRect picks the binding: true passes a pointer to the local copy of rect, false
            // passes IntPtr.Zero in its place.
            return hasRect
                ? _kRecRotateImgArea(sid, hPage, iiImg, ref rect, rotation, img, out bits)
                : _kRecRotateImgArea(sid, hPage, iiImg, IntPtr.Zero, rotation, img, out bits);
        }

        private static RECERR RotateImgArea(int sid, IntPtr hPage, IMAGEINDEX iiImg, bool hasRect, RECT rect, IMG_ROTATE rotation, out IMG_INFO img, out byte[] bitmap)
        {
            // The raw rotate call runs first, and its filled img tells how large the engine's
            // buffer is.
            RECERR rc = RotateImgArea(sid, hPage, iiImg, hasRect, rect, rotation, out img, out IntPtr bits);
            // The managed buffer holds BytesPerLine times Size.cy bytes, one padded line per row.
            // For example, 400 bytes per line and 300 rows make 120000 bytes. A null pointer gives
            // a null array.
            bitmap = bits == IntPtr.Zero ? null : new byte[(int)(img.BytesPerLine * img.Size.cy)];
            if (bitmap != null)
                Marshal.Copy(bits, bitmap, 0, bitmap.Length);
            // The engine buffer is released after the copy and only when set, so a null pointer is
            // never passed to _kRecFree.
            if (bits != IntPtr.Zero)
                _kRecFree(bits);
            // This returns the engine's code unchanged; bitmap may be null alongside it.
            return rc;
        }

        private static RECERR RotateImgArea(int sid, IntPtr hPage, IMAGEINDEX iiImg, bool hasRect, RECT rect, IMG_ROTATE rotation, out IMG_INFO img, out Bitmap bitmap)
        {
            // The same rotate call runs, and then TakeBitmap receives the code, the filled img and
            // the engine pointer. Its result is what this method returns.
            RECERR rc = RotateImgArea(sid, hPage, iiImg, hasRect, rect, rotation, out img, out IntPtr bits);
            return TakeBitmap(rc, img, bits, out bitmap);
        }

        public static RECERR kRecRotateImgArea(int sid, IntPtr hPage, IMAGEINDEX iiImg, RECT sourcerect, IMG_ROTATE rotation, out IMG_INFO info, out byte[] bitmap)
        {
            // This forwards with hasRect true, so sourcerect is sent by pointer.
            return RotateImgArea(sid, hPage, iiImg, true, sourcerect, rotation, out info, out bitmap);
        }

        public static RECERR kRecRotateImgArea(int sid, IntPtr hPage, IMAGEINDEX iiImg, IMG_ROTATE rotation, out IMG_INFO info, out byte[] bitmap)
        {
            // With hasRect false, the new RECT() only fills the parameter slot and never reaches
            // the engine.
            return RotateImgArea(sid, hPage, iiImg, false, new RECT(), rotation, out info, out bitmap);
        }

        public static RECERR kRecRotateImgArea(int sid, IntPtr hPage, IMAGEINDEX iiImg, RECT sourcerect, IMG_ROTATE rotation, out IMG_INFO info, out Bitmap bitmap)
        {
            // This is the Bitmap form with a source rectangle, reaching the Bitmap overload of
            // RotateImgArea.
            return RotateImgArea(sid, hPage, iiImg, true, sourcerect, rotation, out info, out bitmap);
        }

        public static RECERR kRecRotateImgArea(int sid, IntPtr hPage, IMAGEINDEX iiImg, IMG_ROTATE rotation, out IMG_INFO info, out Bitmap bitmap)
        {
            // This is the Bitmap form for the whole image, with the placeholder rect ignored since
            // hasRect is false.
            return RotateImgArea(sid, hPage, iiImg, false, new RECT(), rotation, out info, out bitmap);
        }

        /// <summary>Gets an image area as a Bitmap; the rectangle and size are passed when their flag is set.</summary>
        private static RECERR GetImgArea(int sid, IntPtr hPageIn, IMAGEINDEX iiImg, bool hasRect, RECT rect, bool hasSize, SIZE size, out IMG_INFO img, out Bitmap bmp)
        {
            img = new IMG_INFO();
            IntPtr bits;
            RECERR rc;
            // Each of the four combinations of the two flags selects a binding that passes the
            // missing part as IntPtr.Zero. For example, the size-only kRecGetImgArea below takes
            // the third branch and sends a null rectangle with a pointer to size.
            if (hasRect && hasSize)
                rc = _kRecGetImgArea(sid, hPageIn, iiImg, ref rect, ref size, img, out bits);
            else if (hasRect)
                rc = _kRecGetImgArea(sid, hPageIn, iiImg, ref rect, IntPtr.Zero, img, out bits);
            else if (hasSize)
                rc = _kRecGetImgArea(sid, hPageIn, iiImg, IntPtr.Zero, ref size, img, out bits);
            else
                rc = _kRecGetImgArea(sid, hPageIn, iiImg, IntPtr.Zero, IntPtr.Zero, img, out bits);
            // The code, the filled img and the engine pointer all go to TakeBitmap, whose result
            // is returned as is.
            return TakeBitmap(rc, img, bits, out bmp);
        }

        public static RECERR kRecGetImgArea(int sid, IntPtr hPageIn, IMAGEINDEX iiImg, RECT rect, SIZE size, out IMG_INFO info, out Bitmap bitmap)
        {
            // Both flags are true, so the engine receives pointers to local copies of rect and
            // size.
            return GetImgArea(sid, hPageIn, iiImg, true, rect, true, size, out info, out bitmap);
        }

        public static RECERR kRecGetImgArea(int sid, IntPtr hPageIn, IMAGEINDEX iiImg, SIZE size, out IMG_INFO info, out Bitmap bitmap)
        {
            // Only the size flag is set, so the placeholder rect is not sent.
            return GetImgArea(sid, hPageIn, iiImg, false, new RECT(), true, size, out info, out bitmap);
        }

        public static RECERR kRecGetImgArea(int sid, IntPtr hPageIn, IMAGEINDEX iiImg, RECT rect, ref IMG_INFO info, ref Bitmap bitmap)
        {
            // Although info and bitmap are ref here, they are passed on as out, so whatever the
            // caller supplies is overwritten.
            return GetImgArea(sid, hPageIn, iiImg, true, rect, false, new SIZE(), out info, out bitmap);
        }

        public static RECERR kRecGetImgArea(int sid, IntPtr hPageIn, IMAGEINDEX iiImg, out IMG_INFO info, out Bitmap bitmap)
        {
            // Both flags are false, so the engine receives null for both the rectangle and the
            // size.
            return GetImgArea(sid, hPageIn, iiImg, false, new RECT(), false, new SIZE(), out info, out bitmap);
        }

        public static RECERR kRecGetImgAreaEx(int sid, IntPtr hPageIn, IMAGEINDEX iiImg, RECT rect, SIZE size, IMG_STRETCHMODE stretchMode,
            IMG_LINEORDER lineOrder, IMG_RGBORDER rgbOrder, bool strict, IMG_PADDING padding, out IMG_INFO info, out Bitmap bitmap)
        {
            // This forwards with both flags true to GetImgAreaEx, adding the stretch mode, line
            // order, RGB order, strict flag and padding.
            return GetImgAreaEx(sid, hPageIn, iiImg, true, rect, true, size, stretchMode, lineOrder, rgbOrder, strict, padding, out info, out bitmap);
        }

        public static RECERR kRecGetImgAreaEx(int sid, IntPtr hPageIn, IMAGEINDEX iiImg, SIZE size, IMG_STRETCHMODE stretchMode,
            IMG_LINEORDER lineOrder, IMG_RGBORDER rgbOrder, bool strict, IMG_PADDING padding, out IMG_INFO info, out Bitmap bitmap)
        {
            // This is the size-only Ex form, with the placeholder rect unused because hasRect is
            // false.
            return GetImgAreaEx(sid, hPageIn, iiImg, false, new RECT(), true, size, stretchMode, lineOrder, rgbOrder, strict, padding, out info, out bitmap);
        }
    }
}
