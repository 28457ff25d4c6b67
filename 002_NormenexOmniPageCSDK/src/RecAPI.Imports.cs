/*
 * The engine's native entry points that RecAPI.cs and RecAPI.Wrapper.cs call, declared in the form their
 * callers use: the underscore-prefixed names (and kRecGetScannerSizesSupported_) bind to the entry point
 * without the underscore, the others are public and bind to their own name. Every one is in the engine
 * library KernelAPI.dll, and the managed forms at the end reshape the calls that need it; the setting and scanner ones at the end are called by 003's Settings. MoveMemory is the kernel32 copy Mono provides under that name.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;
using Normenex.OmniPage.CSDK.ArgTypes;

namespace Normenex.OmniPage.CSDK
{
    public sealed partial class RecAPI
    {
        /// <summary>
        /// Every engine declaration below names this library, so it is the one place where the file
        /// name of the engine is set. A declaration that gives no EntryPoint binds to its own
        /// method name in this library, and one that gives an EntryPoint binds to that name.
        /// </summary>
        private const string Engine = "KernelAPI.dll";

        /// <summary>Characters in the file name buffers the engine fills.</summary>
        public static readonly int REC_MAX_PATH = 260;

        /// <summary>
        /// This overload copies RECTs from a managed array to native memory. The length is a byte
        /// count, not an element count: RECT holds four ints, so Marshal.SizeOf gives 16 and three
        /// rectangles need 3 * 16 = 48. RECT is blittable, so the marshaler pins the array and
        /// passes its address.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern void MoveMemory(IntPtr destination, RECT[] source, int length);

        /// <summary>
        /// This is the reverse copy, from native memory into a managed RECT array, again with a
        /// byte count. The array is pinned because RECT is blittable, so what the copy writes lands
        /// in the caller's array itself.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern void MoveMemory(RECT[] destination, IntPtr source, int length);

        /// <summary>
        /// There is no CharSet here, so pUDitem is marshalled as an ANSI string. The entries that
        /// pass wide text say CharSet.Unicode in their own declaration. p1 is a raw pointer, so a
        /// caller can pass IntPtr.Zero for it.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecAddItemUD", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecAddItemUD(int sid, IntPtr p1, string pUDitem, uint itemattrib);

        /// <summary>
        /// Both strings are passed as ANSI, because the declaration sets no CharSet.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecAddListUD", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecAddListUD(int sid, string filename, string section);

        /// <summary>
        /// This is the same idea as the call above, with the second argument taken as a raw pointer
        /// instead of a section string, so IntPtr.Zero can be passed there.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecAddListUDKeep", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecAddListUDKeep(int sid, string filename, IntPtr p2);

        /// <summary>
        /// The three BAR_ENA arrays are enum arrays backed by int. They are blittable, so each is
        /// pinned and passed by address, and the engine can fill pBarEnaOut in place. The
        /// declaration does not carry their length, so each array must be as large as the engine
        /// expects.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecCheckBarTypes", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecCheckBarTypes(int sid, BAR_ENA[] pBarEnaIn, BAR_ENA[] pBarEnaOut, BAR_ENA[] pBarEnaPrev);

        /// <summary>
        /// With CharSet.Unicode the StringBuilder becomes a wide-character buffer. p2 passes the
        /// size of that buffer, and callers give it the builder's capacity.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecCheckCodePage", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        internal static extern RECERR _kRecCheckCodePage(int sid, StringBuilder pMissingChrs, int p2);

        /// <summary>
        /// UIntPtr matches a native size_t, a pointer-sized count, on both 32-bit and 64-bit
        /// processes. It is passed by ref, so the count goes in and a new value comes back.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecConvertCodePage2Unicode", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecConvertCodePage2Unicode(int sid, byte[] pChar, ref UIntPtr buff, out char pUniCode);

        /// <summary>
        /// codelen is passed by ref, so it carries in the size of buff and brings back a length
        /// from the engine.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecConvertUnicode2CodePage", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecConvertUnicode2CodePage(int sid, char UniCode, byte[] buff, ref UIntPtr codelen);

        /// <summary>
        /// The four declarations of kRecCopyImgArea differ only in how they pass the two
        /// rectangles. An IntPtr slot lets the caller pass IntPtr.Zero for "no rectangle", and a
        /// ref RECT slot passes a real one. This form passes neither rectangle.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecCopyImgArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecCopyImgArea(int sid, IntPtr hPageDst, IntPtr p2, IntPtr hPageSrc, IntPtr p4);

        /// <summary>
        /// Only the source rectangle is given here; the destination slot stays a raw pointer.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecCopyImgArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecCopyImgArea(int sid, IntPtr hPageDst, IntPtr p2, IntPtr hPageSrc, ref RECT rectSrc);

        /// <summary>
        /// Only the destination rectangle is given here; the source slot stays a raw pointer.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecCopyImgArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecCopyImgArea(int sid, IntPtr hPageDst, ref RECT rectDst, IntPtr hPageSrc, IntPtr p4);

        /// <summary>
        /// Both rectangles are given here, each passed as a pointer to a RECT that lives on the
        /// caller's stack.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecCopyImgArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecCopyImgArea(int sid, IntPtr hPageDst, ref RECT rectDst, IntPtr hPageSrc, ref RECT rectSrc);

        /// <summary>
        /// This follows the same shape as _kRecAddItemUD: the item is an ANSI string and p1 is a
        /// raw pointer.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecDeleteItemUD", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecDeleteItemUD(int sid, IntPtr p1, string pUDitem, uint itemattrib);

        /// <summary>
        /// This takes a name buffer by address. The scanner queries below return a buffer of that
        /// kind through their out IntPtr.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecDeleteScannerNames", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecDeleteScannerNames(IntPtr pBuffer);

        /// <summary>
        /// The setting-collection id is the only argument.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecDeleteSettingsCollection", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecDeleteSettingsCollection(int sid);

        /// <summary>
        /// CUT_INFO is a class, so it is passed as a pointer to a copy of the object. [In, Out]
        /// asks the marshaler to copy the engine's changes back into the managed object after the
        /// call.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecDetectBook", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecDetectBook(int sid, IntPtr hPage, [In, Out] CUT_INFO info);

        /// <summary>
        /// An IntPtr in place of the rectangle lets the whole image be the area when IntPtr.Zero is
        /// passed. color is a raw uint and is not split into channels here.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecFillImgArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecFillImgArea(int sid, IntPtr hPage, IntPtr p2, uint color, FILLAREA_FLAGS flags);

        /// <summary>
        /// This is the same fill, limited to one rectangle passed by reference.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecFillImgArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecFillImgArea(int sid, IntPtr hPage, ref RECT lpRect, uint color, FILLAREA_FLAGS flags);

        /// <summary>
        /// pLanguage comes back through out. p3 is a raw pointer, so no enable array has to be
        /// supplied and IntPtr.Zero can go in its place.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecFindLanguageEx", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecFindLanguageEx(LANGUAGE_CODE coding, string pLangName, out LANGUAGES pLanguage, IntPtr p3);

        /// <summary>
        /// This form passes a LANG_ENA array instead. The array is pinned because it is blittable,
        /// so any flags the engine writes land in the caller's array.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecFindLanguageEx", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecFindLanguageEx(LANGUAGE_CODE coding, string pLangName, out LANGUAGES pLanguage, LANG_ENA[] pLanguages);

        /// <summary>
        /// LANGUAGE_INFO is marked [In, Out] so that the values the engine fills in are copied back
        /// to the managed object.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecFindLanguages", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecFindLanguages([In, Out] LANGUAGE_INFO pInfo, LANG_ENA[] pLanguages);

        /// <summary>
        /// As with the fill above, IntPtr.Zero in place of the rectangle selects no rectangle.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecForceDespeckleImg", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecForceDespeckleImg(int sid, IntPtr hPage, IntPtr p2, DESPECKLE_METHOD method, int level);

        /// <summary>
        /// This is the despeckle form that works on a given rectangle, passed by reference.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecForceDespeckleImg", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecForceDespeckleImg(int sid, IntPtr hPage, ref RECT pRect, DESPECKLE_METHOD method, int level);

        /// <summary>
        /// kRecFree takes a pointer the engine handed out. The managed forms at the end of this
        /// class use it to release the module array and the image bits once they have copied them.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecFree", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecFree(IntPtr hPage);

        /// <summary>
        /// This takes the handle itself, not a pointer to it, so the caller's variable is left
        /// unchanged by the call.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecFreeImg", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecFreeImg(IntPtr hPage);

        /// <summary>
        /// Both results come back as out values: the number of scanners and a pointer to the
        /// engine's name buffer.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetAllScanners", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetAllScanners(out int pNumScanners, out IntPtr pBuffer);

        /// <summary>
        /// The name comes back as a raw pointer to the engine's text. The caller turns it into a
        /// string, and this declaration does not release it.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetBarTypeName", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetBarTypeName(BAR_TYPE Bartype, out IntPtr ptr);

        /// <summary>
        /// The engine can fill pBarEna in place, since the array is pinned. MAX_NO_BARTYPE in
        /// BAR_TYPE is 64.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetBarTypes", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetBarTypes(int sid, BAR_ENA[] pBarEna);

        /// <summary>
        /// This call has no CharSet, so cpname is an ANSI buffer of p2 characters. The Unicode
        /// code-page walk further down uses wide buffers instead.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetCodePage", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetCodePage(int sid, StringBuilder cpname, int p2);

        /// <summary>
        /// The name goes in as ANSI. The description is written into the StringBuilder, whose size
        /// is given in p2. The type of the code page comes back through out.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetCodePageInfo", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetCodePageInfo(string pCodePageName, StringBuilder datadnesc, int p2, out OUTCODEPAGETYPE pCodePageType);

        /// <summary>
        /// This passes a wide buffer whose capacity is given in p2.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetFilterPlus", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        internal static extern RECERR _kRecGetFilterPlus(int sid, StringBuilder pFilterPlus, int p2);

        /// <summary>
        /// This begins the code-page walk that _kRecGetNextCodePage continues, both with wide
        /// buffers.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetFirstCodePage", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        internal static extern RECERR _kRecGetFirstCodePage(StringBuilder cpname, int p1);

        /// <summary>
        /// This overload passes the section as a raw pointer, so IntPtr.Zero can stand for no
        /// section. The item text comes back in a wide buffer, and its attribute bits come back
        /// through out.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetFirstItemUD", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        internal static extern RECERR _kRecGetFirstItemUD(int sid, IntPtr p1, StringBuilder item, int p3, out uint pitemattrib);

        /// <summary>
        /// This is the same entry with the section given as a string. Because the declaration sets
        /// CharSet.Unicode, the string is passed as wide text.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetFirstItemUD", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        internal static extern RECERR _kRecGetFirstItemUD(int sid, string pSection, StringBuilder item, int p3, out uint pitemattrib);

        /// <summary>
        /// The section name comes back in a wide buffer of p2 characters.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetFirstSectionUD", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        internal static extern RECERR _kRecGetFirstSectionUD(int sid, StringBuilder section, int p2);

        /// <summary>
        /// No capacity is passed with sb, so the engine decides how much it writes. The caller's
        /// StringBuilder needs enough capacity for any name it may return.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetFirstVerticalDict", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetFirstVerticalDict(out LANGUAGES pLang, StringBuilder sb);

        /// <summary>
        /// IMG_INFO holds a bool marshalled as I1, which makes it non-blittable. The [In, Out] is
        /// therefore what brings the engine's size, DPI and depth back into the object. The
        /// extracted image comes back as a new handle in hPage. The four overloads vary which of
        /// the source rectangle and destination size are passed.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetImgArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetImgArea(int sid, IntPtr hPageIn, IMAGEINDEX iiImg, IntPtr p3, ref SIZE pDstSize, [In, Out] IMG_INFO pImg, out IntPtr hPage);

        /// <summary>
        /// Both a source rectangle and a destination size are passed here.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetImgArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetImgArea(int sid, IntPtr hPageIn, IMAGEINDEX iiImg, ref RECT pSrcRect, ref SIZE pDstSize, [In, Out] IMG_INFO pImg, out IntPtr hPage);

        /// <summary>
        /// A source rectangle is passed here, and no destination size.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetImgArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetImgArea(int sid, IntPtr hPageIn, IMAGEINDEX iiImg, ref RECT pSrcRect, IntPtr p4, [In, Out] IMG_INFO pImg, out IntPtr hPage);

        /// <summary>
        /// Neither a rectangle nor a size is passed; the raw pointer slots can both be IntPtr.Zero.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetImgArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetImgArea(int sid, IntPtr hPageIn, IMAGEINDEX iiImg, IntPtr p3, IntPtr p4, [In, Out] IMG_INFO pImg, out IntPtr hPage);

        /// <summary>
        /// nPage picks a page within the open image file. IMG_INFO is filled through [In, Out], and
        /// the file's format comes back through out.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetImgFilePageInfo", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetImgFilePageInfo(int sid, IntPtr hIFile, int nPage, [In, Out] IMG_INFO pImg, out IMF_FORMAT pFormat);

        /// <summary>
        /// The engine's description of one language is copied back into pInfo.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetLanguageInfo", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetLanguageInfo(LANGUAGES lang, [In, Out] LANGUAGE_INFO pInfo);

        /// <summary>
        /// The enabled languages are written into the pinned LANG_ENA array. The array must be as
        /// long as the engine writes; per ArgTypes, LANGUAGES.MAX_NO_OF_LANG is 125.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetLanguages", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetLanguages(int sid, LANG_ENA[] pLanguages);

        /// <summary>
        /// This returns text in a wide buffer of p2 characters.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetLanguagesPlus", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        internal static extern RECERR _kRecGetLanguagesPlus(int sid, StringBuilder pOcrLplus, int p2);

        /// <summary>
        /// This continues the walk that _kRecGetFirstCodePage starts, with the same wide buffer
        /// shape.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetNextCodePage", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        internal static extern RECERR _kRecGetNextCodePage(StringBuilder cpname, int p1);

        /// <summary>
        /// This continues the item walk started by _kRecGetFirstItemUD, returning the next item and
        /// its attribute bits.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetNextItemUD", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        internal static extern RECERR _kRecGetNextItemUD(int sid, StringBuilder item, int p2, out uint pitemattrib);

        /// <summary>
        /// This continues the section walk started by _kRecGetFirstSectionUD.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetNextSectionUD", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        internal static extern RECERR _kRecGetNextSectionUD(int sid, StringBuilder section, int p2);

        /// <summary>
        /// This has the same shape as its First counterpart: no capacity is passed with the
        /// builder.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetNextVerticalDict", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetNextVerticalDict(out LANGUAGES pLang, StringBuilder sb);

        /// <summary>
        /// This is keyed by the page handle, not by a setting-collection id. The Page class reads
        /// into an array of LANGUAGES.MAX_NO_OF_LANG (125) entries.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetPageLanguages", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetPageLanguages(IntPtr hPage, LANG_ENA[] pLanguages);

        /// <summary>
        /// The result comes back as a raw pointer that the caller has to read.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetScanner", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetScanner(int sid, out IntPtr ptr);

        /// <summary>
        /// The text is written into an ANSI buffer of p2 characters.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetScannerManufacturer", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetScannerManufacturer(int sid, StringBuilder sb, int p2);

        [DllImport(Engine, EntryPoint = "kRecGetScannerModel", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetScannerModel(int sid, StringBuilder sb, int p2);

        /// <summary>
        /// The result comes back as a pointer, like _kRecGetScanner.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetScannerSelected", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetScannerSelected(int sid, out IntPtr ptr);

        [DllImport(Engine, EntryPoint = "kRecGetScannerVersion", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetScannerVersion(int sid, StringBuilder sb, int p2);

        /// <summary>
        /// This is the per-collection form of _kRecGetAllScanners, with the same out count and
        /// buffer pointer.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetScanners", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetScanners(int sid, out int pNumScanners, out IntPtr pBuffer);

        /// <summary>
        /// The section and item are chosen by index. The item text is written into a wide buffer,
        /// and its flag comes back through out.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetSectItem", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        internal static extern RECERR _kRecGetSectItem(int sid, uint nSectIndex, uint nItemIndex, StringBuilder item, int p4, out uint pFlag);

        /// <summary>
        /// The section is chosen by index, and its name is written into an ANSI buffer whose size
        /// is given in capacity.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetSection", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetSection(int sid, int nSectIndex, StringBuilder sect, int capacity);

        /// <summary>
        /// This takes no collection id. The text is written into an ANSI buffer of p1 characters.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetSerialNumber", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetSerialNumber(StringBuilder snbld, int p1);

        /// <summary>
        /// The thumbnail's description is filled into the object through [In, Out], and a colour
        /// value comes back through out.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetThumbnailImgInfo", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetThumbnailImgInfo(int sid, [In, Out] IMG_INFO pThumbnail, out uint color);

        [DllImport(Engine, EntryPoint = "kRecGetTrainingFileName", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetTrainingFileName(int sid, StringBuilder name, int capacity);

        [DllImport(Engine, EntryPoint = "kRecGetUILang", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetUILang(StringBuilder langbld, int p1);

        /// <summary>
        /// This overload passes a raw pointer, so IntPtr.Zero can go in place of the section
        /// buffer. The other overload asks for both the file name and the section.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetUserDictionary", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetUserDictionary(int sid, StringBuilder fname, int capacity, IntPtr p3, int p4);

        [DllImport(Engine, EntryPoint = "kRecGetUserDictionary", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetUserDictionary(int sid, StringBuilder fname, int fnameCapacity, StringBuilder sect, int sectCapacity);

        /// <summary>
        /// This form is private, so only code inside RecAPI uses it. The VDICTDESC array and its
        /// length x go in together, and a count comes back through x3.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetVerticalDictionaries", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetVerticalDictionaries(int sid, VDICTDESC[] dds, int x, out int x3);

        /// <summary>
        /// This public form takes the array slot as a raw pointer, so callers can pass IntPtr.Zero
        /// there and still receive nNames.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetVerticalDictionaries", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecGetVerticalDictionaries(int sid, IntPtr p1, int p2, out int nNames);

        /// <summary>
        /// Both names go in as ANSI strings.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecInit", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecInit(string companyName, string productName);

        /// <summary>
        /// Like kRecCopyImgArea, there are four forms covering every choice of which rectangles to
        /// pass. An IntPtr slot stands for "none"; color is passed through as it is.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecMergeImgArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecMergeImgArea(int sid, IntPtr hPageDst, IntPtr p2, IntPtr hPageSrc, IntPtr p4, uint color);

        [DllImport(Engine, EntryPoint = "kRecMergeImgArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecMergeImgArea(int sid, IntPtr hPageDst, IntPtr p2, IntPtr hPageSrc, ref RECT rectSrc, uint color);

        [DllImport(Engine, EntryPoint = "kRecMergeImgArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecMergeImgArea(int sid, IntPtr hPageDst, ref RECT rectDst, IntPtr hPageSrc, IntPtr p4, uint color);

        [DllImport(Engine, EntryPoint = "kRecMergeImgArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecMergeImgArea(int sid, IntPtr hPageDst, ref RECT rectDst, IntPtr hPageSrc, ref RECT rectSrc, uint color);

        /// <summary>
        /// The bitmap bytes come from a managed array. byte[] is blittable, so it is pinned for the
        /// length of the call. p6 lets the destination size be left out.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecPutImgArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecPutImgArea(int sid, [In, Out] IMG_INFO pImg, byte[] pBitmap, IntPtr hPage, int xDst, int yDst, IntPtr p6);

        /// <summary>
        /// This is the same as above, with a destination size passed by reference.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecPutImgArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecPutImgArea(int sid, [In, Out] IMG_INFO pImg, byte[] pBitmap, IntPtr hPage, int xDst, int yDst, ref SIZE pDstSize);

        /// <summary>
        /// These two forms take the pixels as a raw pointer. That suits data already in native
        /// memory, such as a locked Bitmap's Scan0.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecPutImgArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecPutImgArea(int tsid, [In, Out] IMG_INFO info, IntPtr bytes, IntPtr hPage, int xDst, int yDst, IntPtr p6);

        [DllImport(Engine, EntryPoint = "kRecPutImgArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecPutImgArea(int tsid, [In, Out] IMG_INFO info, IntPtr bytes, IntPtr hPage, int xDst, int yDst, ref SIZE pDstSize);

        /// <summary>
        /// This takes no arguments.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecQuit", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecQuit();

        /// <summary>
        /// The parameter names PHOLE_DETECT and PHOLE_REMOVE are only names; the PHOLE_FLAGS value
        /// the caller passes decides the mode. ptr and nb are passed by ref, so values go in and
        /// the engine's results come back. Here the region of interest is a raw pointer, and p3 is
        /// its count.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecRemovePunchHoles", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecRemovePunchHoles(int sid, IntPtr hPage, IntPtr p2, int p3, ref IntPtr ptr, ref int nb, PHOLE_FLAGS PHOLE_DETECT, uint minDiameter, uint maxDiameter);

        /// <summary>
        /// This has the same entry and shape as above, with the last two arguments typed int and
        /// uint. The minimum/maximum diameters are not named here.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecRemovePunchHoles", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecRemovePunchHoles(int sid, IntPtr hPage, IntPtr p2, int p3, ref IntPtr ptr, ref int nb, PHOLE_FLAGS PHOLE_REMOVE, int p7, uint INFINITE);

        /// <summary>
        /// The regions of interest are passed as a pinned RECT array, with length as the number of
        /// elements, not a byte count.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecRemovePunchHoles", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecRemovePunchHoles(int sid, IntPtr hPage, RECT[] ROIs, int length, ref IntPtr ptr, ref int nb, PHOLE_FLAGS PHOLE_DETECT, uint minDiameter, uint maxDiameter);

        /// <summary>
        /// bAppend is marshalled as a four-byte Win32 BOOL. hIFile is an open image file handle. p5
        /// lets the rectangle be left out.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSaveImgArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSaveImgArea(int sid, IntPtr hIFile, IMF_FORMAT Imgfileformat, IntPtr hPage, IMAGEINDEX img, IntPtr p5, [MarshalAs(UnmanagedType.Bool)] bool bAppend);

        [DllImport(Engine, EntryPoint = "kRecSaveImgArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSaveImgArea(int sid, IntPtr hIFile, IMF_FORMAT Imgfileformat, IntPtr hPage, IMAGEINDEX img, ref RECT pRect, [MarshalAs(UnmanagedType.Bool)] bool bAppend);

        /// <summary>
        /// The F forms take a file name, passed as ANSI, in place of an open file handle.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSaveImgAreaF", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSaveImgAreaF(int sid, string pFilename, IMF_FORMAT Imgfileformat, IntPtr hPage, IMAGEINDEX img, IntPtr p5, [MarshalAs(UnmanagedType.Bool)] bool bAppend);

        [DllImport(Engine, EntryPoint = "kRecSaveImgAreaF", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSaveImgAreaF(int sid, string pFilename, IMF_FORMAT Imgfileformat, IntPtr hPage, IMAGEINDEX img, ref RECT pRect, [MarshalAs(UnmanagedType.Bool)] bool bAppend);

        /// <summary>
        /// pScanIni and the customer id go in as ANSI strings. hWnd is passed through as a raw
        /// window handle.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecScanInit", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecScanInit(IntPtr hWnd, string pScanIni, SCAN_INI iniLoc, string pISIScustID);

        /// <summary>
        /// d may be null; ONETOUCH_CB.Native returns null when there is no callback. The delegate
        /// must stay referenced until this call returns, because the engine calls back through it
        /// while the pages are scanned.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecScanPages", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecScanPages(int sid, string pImgFile, IMF_FORMAT ImgFileFormat, ONETOUCH_CB.CallBackDelegate d, IntPtr p4);

        [DllImport(Engine, EntryPoint = "kRecSetBarTypes", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSetBarTypes(int sid, BAR_ENA[] pBarEna);

        /// <summary>
        /// HNR_BOXDATA is three ints and is passed by reference. bSpaceincl is a four-byte BOOL.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSetHnrParams", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSetHnrParams(int sid, ref HNR_BOXDATA pCharbox, [MarshalAs(UnmanagedType.Bool)] bool bSpaceincl);

        /// <summary>
        /// The array is pinned and read by the engine; its length has to be what the engine
        /// expects.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSetLanguages", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSetLanguages(int sid, LANG_ENA[] pLanguages);

        /// <summary>
        /// The rectangle is passed by reference, as a pointer to the caller's copy.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSetScanArea", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSetScanArea(int sid, ref RECT pRect);

        [DllImport(Engine, EntryPoint = "kRecSetScanPaperSize", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSetScanPaperSize(int sid, ref SIZE pPaperSize);

        /// <summary>
        /// Here the second argument is a raw pointer. The public kRecSetScannerSelected at the end
        /// of this class binds to the same entry point and receives it as an out bool instead.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSetScannerSelected", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSetScannerSelected(int sid, string pScanner, IntPtr p2);

        /// <summary>
        /// The file name is ANSI. p2 is a raw pointer and can be IntPtr.Zero.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSetUserDictionary", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSetUserDictionary(int sid, string pFilename, IntPtr p2);

        /// <summary>
        /// This public form passes the descriptor array as a raw pointer, with p2 as its count.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSetVerticalDictionaries", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSetVerticalDictionaries(int sid, IntPtr p1, int p2);

        /// <summary>
        /// This private form passes VDICTDESC elements marshalled from a managed array, with length
        /// as the element count.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSetVerticalDictionaries", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecSetVerticalDictionaries(int sid, VDICTDESC[] dicts, int length);

        /// <summary>
        /// The new setting's handle comes back through out. def_value holds the defaults, and
        /// length says how many there are.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSettingCreateDoubleArray", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSettingCreateDoubleArray(out IntPtr created_setting, IntPtr root_of_creation, string symb_name, int length, STSFLAGS flags, double[] def_value);

        /// <summary>
        /// This is private, so only code inside RecAPI calls it. The enum elements go in as
        /// _SEnumTypeElement values, and type is the STSTYPES value the setting is created with.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSettingCreateInt", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecSettingCreateInt(out IntPtr created_setting, STSTYPES type, IntPtr root_of_creation, string symb_name, STSFLAGS flags, int def_value, _SEnumTypeElement[] notMarshaledElements);

        /// <summary>
        /// This is the array form of the previous call, with length default values in def_values.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSettingCreateIntArray", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecSettingCreateIntArray(out IntPtr created_setting, STSTYPES type, IntPtr root_of_creation, string symb_name, int length, STSFLAGS flags, int[] def_values, _SEnumTypeElement[] notMarshaledElements);

        /// <summary>
        /// This returns a pointer to the engine's array, not a managed copy. This call does not
        /// return the element count needed to read it.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSettingGetDoubleArray", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSettingGetDoubleArray(int sid, IntPtr sett, out IntPtr intPtr);

        [DllImport(Engine, EntryPoint = "kRecSettingGetDoubleArrayDefault", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSettingGetDoubleArrayDefault(IntPtr sett, out IntPtr intPtr);

        /// <summary>
        /// This returns both the name pointer and the int value of the element at index.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSettingGetEnumElement", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSettingGetEnumElement(IntPtr sett, int index, out IntPtr intPtr, out int int_value);

        /// <summary>
        /// The _IntValue and _StrValue forms fetch one half of an element and pass a raw pointer
        /// where the other half would go.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSettingGetEnumElement_IntValue", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSettingGetEnumElement_IntValue(IntPtr sett, int index, IntPtr p2, out int int_value);

        [DllImport(Engine, EntryPoint = "kRecSettingGetEnumElement_StrValue", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSettingGetEnumElement_StrValue(IntPtr sett, int index, out IntPtr intPtr, IntPtr p3);

        /// <summary>
        /// This internal form passes p3 as a raw pointer. The public kRecSettingGetHandle further
        /// down binds to the same entry and reads that slot as an out bool.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSettingGetHandle", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSettingGetHandle(IntPtr p0, string symb_name, out IntPtr ret_handle, IntPtr p3);

        [DllImport(Engine, EntryPoint = "kRecSettingGetIntArray", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSettingGetIntArray(int sid, IntPtr sett, out IntPtr intPtr);

        [DllImport(Engine, EntryPoint = "kRecSettingGetIntArrayDefault", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSettingGetIntArrayDefault(IntPtr sett, out IntPtr intPtr);

        /// <summary>
        /// The name comes back as a raw pointer; the caller turns it into a string.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSettingGetName", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSettingGetName(IntPtr node, out IntPtr intPtr);

        [DllImport(Engine, EntryPoint = "kRecSettingGetString", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSettingGetString(int sid, IntPtr sett, out IntPtr intPtr);

        [DllImport(Engine, EntryPoint = "kRecSettingGetStringDefault", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSettingGetStringDefault(IntPtr sett, out IntPtr intPtr);

        /// <summary>
        /// bufferSize goes in as the size of sb and comes back as a value from the engine, since it
        /// is passed by ref.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSettingGetSymbolic", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSettingGetSymbolic(int sid, IntPtr sett, StringBuilder sb, ref uint bufferSize);

        /// <summary>
        /// Like _kRecSettingGetString, this hands back a pointer rather than a string, so the
        /// caller decides how to read it.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSettingGetUString", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSettingGetUString(int sid, IntPtr sett, out IntPtr intPtr);

        [DllImport(Engine, EntryPoint = "kRecSettingGetUStringDefault", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSettingGetUStringDefault(IntPtr sett, out IntPtr intPtr);

        /// <summary>
        /// The whole array goes in at once, pinned, with no length argument.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSettingSetDoubleArray", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSettingSetDoubleArray(int sid, IntPtr sett, double[] new_value);

        [DllImport(Engine, EntryPoint = "kRecSettingSetIntArray", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecSettingSetIntArray(int sid, IntPtr sett, int[] new_value);

        /// <summary>
        /// This works on a page handle with no collection id. POINT is blittable, so the array is
        /// pinned and any coordinates the engine writes are seen in the caller's array. length is
        /// the element count.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecTransformCoordinates", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecTransformCoordinates(IntPtr hPage, IMAGEINDEX iiDst, IMAGEINDEX iiSrc, int length, POINT[] pPoint);

        /// <summary>
        /// There are four forms, covering whether a source rectangle and a destination size are
        /// passed. BitsPerPixel is a ushort, and the new page comes back in phPageOut. This form
        /// passes neither.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecTransformImg", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecTransformImg(int sid, IntPtr hPage, IMAGEINDEX iiImg, IntPtr p3, IntPtr p4, ushort BitsPerPixel, out IntPtr phPageOut);

        /// <summary>
        /// Only a destination size is passed here.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecTransformImg", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecTransformImg(int sid, IntPtr hPage, IMAGEINDEX iiImg, IntPtr p3, ref SIZE pDstSize, ushort BitsPerPixel, out IntPtr phPageOut);

        /// <summary>
        /// Only a source rectangle is passed here.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecTransformImg", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecTransformImg(int sid, IntPtr hPage, IMAGEINDEX iiImg, ref RECT pSrcRect, IntPtr p4, ushort BitsPerPixel, out IntPtr phPageOut);

        /// <summary>
        /// Both a source rectangle and a destination size are passed here.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecTransformImg", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecTransformImg(int sid, IntPtr hPage, IMAGEINDEX iiImg, ref RECT pSrcRect, ref SIZE pDstSize, ushort BitsPerPixel, out IntPtr phPageOut);

        /// <summary>
        /// These forms mirror _kRecTransformImg but take no bits-per-pixel argument. They cover the
        /// same four rectangle and size choices.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecTransformImgPalette", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecTransformImgPalette(int sid, IntPtr hPage, IMAGEINDEX iiImg, IntPtr p3, IntPtr p4, out IntPtr phPageOut);

        [DllImport(Engine, EntryPoint = "kRecTransformImgPalette", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecTransformImgPalette(int sid, IntPtr hPage, IMAGEINDEX iiImg, IntPtr p3, ref SIZE pDstSize, out IntPtr phPageOut);

        [DllImport(Engine, EntryPoint = "kRecTransformImgPalette", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecTransformImgPalette(int sid, IntPtr hPage, IMAGEINDEX iiImg, ref RECT pSrcRect, IntPtr p4, out IntPtr phPageOut);

        [DllImport(Engine, EntryPoint = "kRecTransformImgPalette", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecTransformImgPalette(int sid, IntPtr hPage, IMAGEINDEX iiImg, ref RECT pSrcRect, ref SIZE pDstSize, out IntPtr phPageOut);

        /// <summary>
        /// This is the one engine call here that returns a plain int rather than a RECERR.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecCreateSettingsCollection", CallingConvention = CallingConvention.StdCall)]
        public static extern int kRecCreateSettingsCollection(int sid);

        /// <summary>
        /// The language comes back through out, and the RECERR reports how the call went.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetFirstSpellLanguage", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetFirstSpellLanguage(out LANGUAGES lang);

        /// <summary>
        /// The count comes back as a pointer-sized UIntPtr.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetItemCount", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetItemCount(int sid, uint p1, out UIntPtr pItemCount);

        /// <summary>
        /// This continues the walk that kRecGetFirstSpellLanguage begins.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetNextSpellLanguage", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetNextSpellLanguage(out LANGUAGES lang);

        /// <summary>
        /// The trailing underscore keeps this name apart from any public wrapper of the same call.
        /// count is passed by ref, so it goes in and comes back. The two arrays are pinned and can
        /// be written by the engine.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetScannerSizesSupported", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR kRecGetScannerSizesSupported_(int sid, ref UIntPtr count, RSDPP[] PaperSizes, RSDPO[] Orientations, RSDPS PaperSource);

        /// <summary>
        /// This form takes both array slots as raw pointers, so IntPtr.Zero can be passed and only
        /// size comes back.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetScannerSizesSupported", CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR kRecGetScannerSizesSupported_(int sid, ref UIntPtr size, IntPtr p2, IntPtr p3, RSDPS PaperSource);

        /// <summary>
        /// p0 is a raw pointer, and the product name is ANSI.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecScannerWizard", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecScannerWizard(IntPtr p0, string pProduct);

        /// <summary>
        /// bSilent is a four-byte BOOL.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecScannerWizardByName", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecScannerWizardByName(IntPtr p0, string pScanner, string pProduct, [MarshalAs(UnmanagedType.Bool)] bool bSilent);

        /// <summary>
        /// The parameter names are enum member names. The values passed decide the format, and each
        /// of those named members is 0 in ArgTypes.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSetImgFormat", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetImgFormat(int tsid, IMG_LINEORDER TOP_DOWN, IMG_PADDING PAD_DWORDBOUNDARY, IMG_RGBORDER COLOR_BGR);

        /// <summary>
        /// has_setting is a plain out bool. For a P/Invoke bool parameter with no MarshalAs, the
        /// default is already the four-byte Win32 BOOL.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSettingGetHandle", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingGetHandle(IntPtr p0, string symb_name, out IntPtr ret_handle, out bool has_setting);

        /// <summary>
        /// Both the parent and the child are setting handles; p1 is a raw pointer.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSettingGetNextChild", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingGetNextChild(IntPtr the_parent, IntPtr p1, out IntPtr the_child);

        /// <summary>
        /// The array size comes back through out.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSettingGetSizeOfArray", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingGetSizeOfArray(IntPtr sett, out int sizeOfArray);

        /// <summary>
        /// save_all and append are each four-byte BOOLs; the file name is ANSI.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSettingSave", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingSave(int sid, IntPtr p1, string filename, [MarshalAs(UnmanagedType.Bool)] bool save_all, [MarshalAs(UnmanagedType.Bool)] bool append);

        /// <summary>
        /// The image description goes in and out through [In, Out], and the new writer handle comes
        /// back through out.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecStartWriteImgEx", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecStartWriteImgEx(int sid, [In, Out] IMG_INFO img, START_CONV flags, IntPtr p3, out IntPtr handle);
    
        // Called by CAPI.Settings (003).
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecCheckScannerInterface(int sid);

        /// <summary>
        /// As with the declaration above it, no EntryPoint is given, so this binds to its own
        /// method name.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecCheckScannerReady(int sid);

        /// <summary>
        /// Every out bool in this group is marked UnmanagedType.Bool, so the engine writes a
        /// four-byte value.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetMorFaxed(int sid, [MarshalAs(UnmanagedType.Bool)] out bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanADF(int sid, out RSDAS adf);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanAdjustCapa(int sid, out RSDAD adjustCapa);

        /// <summary>
        /// RECT is blittable and is returned through out, straight into the caller's variable.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanArea(int sid, out RECT area);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanAutoBrightnessCapa(int sid, [MarshalAs(UnmanagedType.Bool)] out bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanBitsPerSample(int sid, out RSDII bitsPerSample);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanBitsPerSampleCapa(int sid, out RSDII bitsPerSampleCapa);

        /// <summary>
        /// The brightness and contrast groups each have four entries: a plain value, a default, a
        /// maximum and a Val form. Each one binds to its own name.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanBrightness(int sid, out uint value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanBrightnessDefVal(int sid, out uint value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanBrightnessMaxVal(int sid, out uint value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanBrightnessVal(int sid, out uint value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanContrast(int sid, out uint value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanContrastDefVal(int sid, out uint value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanContrastMaxVal(int sid, out uint value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanContrastVal(int sid, out uint value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanDropout(int sid, out RSDLC dropout);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanDropoutCapa(int sid, out RSDLC dropoutCapa);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanDuplex(int sid, out RSDDX duplex);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanDuplexCapa(int sid, out RSDDX duplexCapa);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanErrorMode(int sid, [MarshalAs(UnmanagedType.Bool)] out bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanOrientation(int sid, out RSDOR orientation);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanOrientationCapa(int sid, out RSDOR orientationCapa);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanPaperSize(int sid, out SIZE size);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanPaperSource(int sid, out RSDPS paperSource);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanPaperSourceCapa(int sid, out RSDPS paperSourceCapa);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanParamSource(int sid, [MarshalAs(UnmanagedType.Bool)] out bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanResolution(int sid, out uint value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanResolutionCapa(int sid, out RSDRS resolutionCapa);

        /// <summary>
        /// This takes no collection id and asks for one standard paper size.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanStandardPaperSize(RSDPP paper, out SIZE value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanStartMode(int sid, out RSDST startMode);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScanStartModeCapa(int sid, out RSDST startModeCapa);

        /// <summary>
        /// The four size queries differ only in their entry name; each returns a SIZE through out.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScannerADFSize(int sid, out SIZE size);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScannerFlatbedSize(int sid, out SIZE size);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScannerSize(int sid, out SIZE size);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetScannerTransparencySize(int sid, out SIZE size);

        /// <summary>
        /// STATISTIC is a blittable struct returned through out.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetStatistics(int sid, out STATISTIC value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecGetUDState(int sid, [MarshalAs(UnmanagedType.Bool)] out bool value);

        /// <summary>
        /// This takes no collection id and asks only about a file format.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecIsMultipageImgFileFormat(IMF_FORMAT format, [MarshalAs(UnmanagedType.Bool)] out bool multiPage);

        /// <summary>
        /// Both portrait and the result are four-byte BOOLs.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecIsScanPaperSizeSupported(int sid, RSDPP paper, [MarshalAs(UnmanagedType.Bool)] bool portrait, RSDPS paperSource, [MarshalAs(UnmanagedType.Bool)] out bool value);

        /// <summary>
        /// The code page name goes in as ANSI.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetCodePage(int sid, string value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetDefaults(int sid);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetMorFaxed(int sid, [MarshalAs(UnmanagedType.Bool)] bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetScanBitsPerSample(int sid, RSDII value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetScanBrightness(int sid, uint value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetScanBrightnessVal(int sid, uint value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetScanContrast(int sid, uint value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetScanContrastVal(int sid, uint value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetScanDefaults(int sid);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetScanDropout(int sid, RSDLC value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetScanDuplex(int sid, RSDDX value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetScanErrorMode(int sid, [MarshalAs(UnmanagedType.Bool)] bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetScanOrientation(int sid, RSDOR value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetScanPaperSource(int sid, RSDPS value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetScanParamSource(int sid, [MarshalAs(UnmanagedType.Bool)] bool value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetScanParamsBySettings(int sid);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetScanResolution(int sid, uint value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetScanStartMode(int sid, RSDST value);

        /// <summary>
        /// newName is passed as an ANSI string.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingClone(IntPtr settingHandle, string newName);

        /// <summary>
        /// Values are copied from one collection to another. wholeSubtree is a four-byte BOOL.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingCopyValues(IntPtr handle, int srcSID, int dstSID, [MarshalAs(UnmanagedType.Bool)] bool wholeSubtree);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingCreateDouble(out IntPtr settingHandle, IntPtr rootOfCreation, string settingName, STSFLAGS flags, double defaultValue);

        /// <summary>
        /// There is no CharSet here, so the default value is ANSI. The UString form below differs
        /// by passing wide text.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingCreateString(out IntPtr settingHandle, IntPtr rootOfCreation, string settingName, STSFLAGS flags, string defaultValue);

        /// <summary>
        /// CharSet.Unicode makes both string arguments wide strings.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern RECERR kRecSettingCreateUString(out IntPtr settingHandle, IntPtr rootOfCreation, string settingName, STSFLAGS flags, string defaultValue);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingDelete(IntPtr settingHandle);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingDeleteSubtree(IntPtr settingHandle);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingGetCloneOrigin(IntPtr cloneSettingHandle, out IntPtr origSetting);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingGetDouble(int sid, IntPtr settingHandle, out double value);

        /// <summary>
        /// The element is chosen by index; the array as a whole is not copied.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingGetDoubleArrayAt(int sid, IntPtr settingHandle, int index, out double value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingGetDoubleArrayDefaultAt(IntPtr settingHandle, int index, out double value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingGetDoubleDefault(IntPtr settingHandle, out double value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingGetInt(int sid, IntPtr settingHandle, out int value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingGetIntArrayAt(int sid, IntPtr settingHandle, int index, out int value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingGetIntArrayDefaultAt(IntPtr settingHandle, int index, out int value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingGetIntDefault(IntPtr settingHandle, out int value);

        /// <summary>
        /// The element count comes back through out.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingGetNumberOfEnumElements(IntPtr settingHandle, out int cnt);

        /// <summary>
        /// The type comes back as an STSTYPES value through out.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingGetType(IntPtr settingHandle, out STSTYPES type);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingHasSetting(IntPtr settingHandle, [MarshalAs(UnmanagedType.Bool)] out bool hasSetting);

        /// <summary>
        /// whichFlags is a [Flags] enum, so several bits can be asked for in one call.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingIsFlagSet(IntPtr settingHandle, STSFLAGS whichFlags, [MarshalAs(UnmanagedType.Bool)] out bool isSet);

        /// <summary>
        /// The file name goes in as ANSI.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingLoad(int sid, string fileName);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingSetArrayToDefaultAt(int sid, IntPtr settingHandle, int index);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingSetDouble(int sid, IntPtr settingHandle, double value);

        /// <summary>
        /// One element is set by index.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingSetDoubleArrayAt(int sid, IntPtr settingHandle, int index, double value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingSetInt(int sid, IntPtr settingHandle, int value);

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingSetIntArrayAt(int sid, IntPtr settingHandle, int index, int value);

        /// <summary>
        /// This is the ANSI setter; kRecSettingSetUString below passes the same value as wide text.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingSetString(int sid, IntPtr settingHandle, string value);

        /// <summary>
        /// wholeSubtree is a four-byte BOOL.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSettingSetToDefault(int sid, IntPtr handle, [MarshalAs(UnmanagedType.Bool)] bool wholeSubtree);

        /// <summary>
        /// CharSet.Unicode makes value a wide string.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern RECERR kRecSettingSetUString(int sid, IntPtr settingHandle, string value);
    
        // Managed forms that callers use where the native call needs another shape.

        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern int kRecGetVersion();

        /// <summary>
        /// This is private because the public forms below wrap the StringBuilder buffer.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetLastError", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetLastError(out int extendedCode, StringBuilder description, int capacity);

        /// <summary>The engine's last error code, with its extended code and description.</summary>
        public static RECERR kRecGetLastError(out int extendedCode, out string description)
        {
            // The description buffer starts with a capacity of REC_MAX_PATH, which is 260
            // characters.
            var text = new StringBuilder(REC_MAX_PATH);
            // The capacity, 260, goes along with the buffer so the engine has a size for it. There
            // is no CharSet, so the buffer is ANSI.
            RECERR rc = _kRecGetLastError(out extendedCode, text, text.Capacity);
            // The marshaler copies the engine's text back into the builder up to its terminator,
            // and ToString returns that text.
            description = text.ToString();
            // The engine's code is returned unchanged, even when it reports an error.
            return rc;
        }

        /// <summary>
        /// This is for callers that need only the code. It calls the full form and throws away the
        /// extended code and the description.
        /// </summary>
        public static RECERR kRecGetLastError()
        {
            return kRecGetLastError(out _, out _);
        }

        /// <summary>
        /// This returns a RETCODEINFO directly, not a RECERR.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetErrorInfo", CallingConvention = CallingConvention.StdCall)]
        private static extern RETCODEINFO _kRecGetErrorInfo(RECERR rc, out IntPtr symbolic);

        /// <summary>What the engine tells of an error code; the symbolic name is the engine's own string.</summary>
        public static RETCODEINFO kRecGetErrorInfo(RECERR rc, out string symbolic)
        {
            // The symbolic name comes back as a raw pointer to the engine's text.
            RETCODEINFO info = _kRecGetErrorInfo(rc, out IntPtr name);
            // PtrToStringAnsi gives null when the pointer is IntPtr.Zero, so symbolic can be null.
            // The pointer is only read here, never released.
            symbolic = Marshal.PtrToStringAnsi(name);
            return info;
        }

        /// <summary>
        /// This is private because the public form copies the array out and releases it.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetModulesInfo", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetModulesInfo(out IntPtr modules, out int count);

        /// <summary>Copies the engine's array of module information and releases it with kRecFree.</summary>
        public static RECERR kRecGetModulesInfo(out KRECMODULEINFO[] modules)
        {
            // Both the pointer and the count come back from the engine.
            RECERR rc = _kRecGetModulesInfo(out IntPtr array, out int count);
            // A null pointer gives an empty array whatever the count says, so no read is attempted
            // from a null address.
            modules = new KRECMODULEINFO[array == IntPtr.Zero ? 0 : count];
            // Each element is read at array + i * size. For example, with a struct size s, the
            // element at index 2 is read from array + 2s.
            for (int i = 0; i < modules.Length; i++)
                modules[i] = (KRECMODULEINFO)Marshal.PtrToStructure(array + i * Marshal.SizeOf(typeof(KRECMODULEINFO)), typeof(KRECMODULEINFO));
            // The buffer is released whenever the engine returned one, even when rc is an error
            // code.
            if (array != IntPtr.Zero)
                _kRecFree(array);
            // The engine's rc is returned as it is, and modules already holds the copies.
            return rc;
        }

        /// <summary>
        /// This is private; the public form below also keeps the delegate alive.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecSetCBProgMon", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecSetCBProgMon(int sid, PROGMON_CB.CallBackDelegate callback);

        /// <summary>
        /// Sets (or, with null, clears) the progress monitor of a settings collection. The delegate
        /// handed to the engine stays in progressMonitors as long as the engine may call it.
        /// </summary>
        public static RECERR kRecSetCBProgMon(int sid, PROGMON_CB callback)
        {
            // The engine receives a delegate over the callback's ProgMonCallBack. A null callback
            // passes a null function pointer, which clears the monitor.
            var d = callback == null ? null : new PROGMON_CB.CallBackDelegate(callback.ProgMonCallBack);
            // The engine is called first. The delegate is recorded afterwards, whatever rc the
            // engine returned.
            RECERR rc = _kRecSetCBProgMon(sid, d);
            // progressMonitors keeps a reference to the delegate under its sid, so the garbage
            // collector does not reclaim it while the engine holds its pointer. Setting a new
            // callback replaces the old one for that sid; passing null removes the entry.
            if (d == null)
                progressMonitors.Remove(sid);
            else
                progressMonitors[sid] = d;
            // This returns the engine's code from the set call.
            return rc;
        }

        /// <summary>
        /// This binds to the same entry point as _kRecSetScannerSelected. The second argument is
        /// read back as a four-byte BOOL.
        /// </summary>
        [DllImport(Engine, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR kRecSetScannerSelected(int sid, string pScanner, [MarshalAs(UnmanagedType.Bool)] out bool notAvailable);

        /// <summary>
        /// The rectangle and size are raw pointers, so IntPtr.Zero leaves either one out. strict is
        /// a four-byte BOOL. bits comes back as the engine's pixel buffer.
        /// </summary>
        [DllImport(Engine, EntryPoint = "kRecGetImgAreaEx", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _kRecGetImgAreaEx(int sid, IntPtr hPageIn, IMAGEINDEX iiImg, IntPtr pSrcRect, IntPtr pDstSize,
            IMG_STRETCHMODE stretchMode, IMG_LINEORDER lineOrder, IMG_RGBORDER rgbOrder, [MarshalAs(UnmanagedType.Bool)] bool strict,
            IMG_PADDING padding, [In, Out] IMG_INFO img, out IntPtr bits);

        /// <summary>
        /// Gets an image area in the requested layout as a Bitmap. The rectangle and size are passed
        /// only when their flag is set.
        /// </summary>
        private static RECERR GetImgAreaEx(int sid, IntPtr hPageIn, IMAGEINDEX iiImg, bool hasRect, RECT rect, bool hasSize, SIZE size,
            IMG_STRETCHMODE stretchMode, IMG_LINEORDER lineOrder, IMG_RGBORDER rgbOrder, bool strict, IMG_PADDING padding,
            out IMG_INFO img, out Bitmap bmp)
        {
            // The out image description is created before the call, so the engine has an object to
            // fill through [In, Out].
            img = new IMG_INFO();
            // Both pointers start at IntPtr.Zero, so the finally block frees only the blocks that
            // were actually allocated.
            IntPtr pRect = IntPtr.Zero, pSize = IntPtr.Zero, bits;
            try
            {
                // When hasRect is false, the rect argument is ignored and the engine receives
                // IntPtr.Zero.
                if (hasRect)
                {
                    // This allocates 16 bytes of unmanaged memory, the size of RECT's four ints,
                    // and copies the rectangle in. fDeleteOld is false because the block is new
                    // and holds nothing to release.
                    pRect = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(RECT)));
                    Marshal.StructureToPtr(rect, pRect, false);
                }
                // As with the rectangle, the size is passed only when hasSize is true.
                if (hasSize)
                {
                    // SIZE is two ints, so this block is 8 bytes.
                    pSize = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(SIZE)));
                    Marshal.StructureToPtr(size, pSize, false);
                }
                // The pointers stay valid for the whole call, because they are freed only in the
                // finally block below.
                RECERR rc = _kRecGetImgAreaEx(sid, hPageIn, iiImg, pRect, pSize, stretchMode, lineOrder, rgbOrder, strict, padding, img, out bits);
                // TakeBitmap takes over bits: it copies the pixels out and releases the buffer on
                // every path.
                return TakeBitmap(rc, img, bits, out bmp);
            }
            finally
            {
                // These are freed even if the engine call or TakeBitmap throws.
                if (pRect != IntPtr.Zero) Marshal.FreeHGlobal(pRect);
                if (pSize != IntPtr.Zero) Marshal.FreeHGlobal(pSize);
            }
        }

        /// <summary>
        /// Copies the engine's image buffer, row by row, into a new Bitmap of the same size, depth and
        /// resolution (indexed images get a grey palette) and releases the buffer with kRecFree.
        /// </summary>
        private static RECERR TakeBitmap(RECERR rc, IMG_INFO img, IntPtr bits, out Bitmap bmp)
        {
            // bmp stays null on every early return, so callers must check it as well as rc.
            bmp = null;
            try
            {
                // If the error severity bit is set, or there is no buffer, the engine's rc is
                // returned unchanged. The finally block still releases bits when the pointer is
                // non-null.
                if (((uint)rc & ERR_SEV_ERROR) != 0 || bits == IntPtr.Zero)
                    return rc;
                // Only depths of 1, 4, 8, 24 and 32 bits are mapped to a GDI+ format.
                PixelFormat format;
                switch (img.BitsPerPixel)
                {
                    case 1: format = PixelFormat.Format1bppIndexed; break;
                    case 4: format = PixelFormat.Format4bppIndexed; break;
                    case 8: format = PixelFormat.Format8bppIndexed; break;
                    case 24: format = PixelFormat.Format24bppRgb; break;
                    case 32: format = PixelFormat.Format32bppRgb; break;
                    // Any other depth, for example 16, returns IMG_BITSPERPIXEL_ERR in place of
                    // the engine's rc, and the buffer is still released.
                    default: return RECERR.IMG_BITSPERPIXEL_ERR;
                }
                // The Bitmap takes its width and height from the engine's image description.
                bmp = new Bitmap(img.Size.cx, img.Size.cy, format);
                // A resolution is set only when both axes are positive; otherwise the Bitmap keeps
                // the GDI+ default.
                if (img.DPI.cx > 0 && img.DPI.cy > 0)
                    bmp.SetResolution(img.DPI.cx, img.DPI.cy);
                // All three indexed formats get a grey ramp.
                if (img.BitsPerPixel <= 8)
                {
                    // The Palette getter returns a copy, so the edited copy has to be assigned
                    // back further down.
                    ColorPalette palette = bmp.Palette;
                    // last is the highest palette index. It is 1, 15 or 255 for depths 1, 4 and 8,
                    // so it is never zero and the division below is safe.
                    int last = palette.Entries.Length - 1;
                    for (int i = 0; i <= last; i++)
                        palette.Entries[i] = Color.FromArgb(255 * i / last, 255 * i / last, 255 * i / last);
                    // Assigning the palette back is what makes the edited palette take effect on
                    // the Bitmap.
                    bmp.Palette = palette;
                }
                // The bitmap is locked for writing in its own format, so no conversion happens.
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, format);
                try
                {
                    // Each row copies the smaller of the engine's line length and the bitmap's
                    // stride. Math.Abs covers a negative stride. For example, at 24 bits and width
                    // 101, one line is 303 bytes, but GDI+ pads the stride to 304; with an engine
                    // line of 303 bytes, 303 are copied.
                    var row = new byte[Math.Min((int)img.BytesPerLine, Math.Abs(data.Stride))];
                    for (int y = 0; y < bmp.Height; y++)
                    {
                        // Source rows are BytesPerLine apart in the engine's buffer. They pass
                        // through a managed row array, because Marshal.Copy has no overload that
                        // copies from one native pointer to another.
                        Marshal.Copy(bits + y * (int)img.BytesPerLine, row, 0, row.Length);
                        // Destination rows are Stride apart, starting at Scan0.
                        Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
                    }
                }
                finally
                {
                    // The bitmap is unlocked even if a copy throws.
                    bmp.UnlockBits(data);
                }
                // On success the engine's original rc is returned, so a warning code comes through
                // unchanged.
                return rc;
            }
            finally
            {
                // bits is released here on every path, including exceptions from the Bitmap
                // constructor or LockBits.
                if (bits != IntPtr.Zero) _kRecFree(bits);
            }
        }
    }
}
