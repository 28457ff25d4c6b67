/*
 * Static helpers on RecAPI that sit between .NET callers and the engine's underscore-prefixed
 * native entry points. The bit-field helpers pack and unpack LETTERINFO and RECERR values with
 * masks and shifts. Most other methods allocate a StringBuilder or array of the size the engine
 * expects, pass it on, and turn what comes back into .NET strings or arrays. The GetAll methods
 * walk the engine's first/next enumerations until a specific no-more warning, and hand back the
 * collected items only on that normal end. Two shared tables, progressMonitors keyed by settings
 * id and checkWordCallBacks keyed by page handle, are cleared on init and quit and pruned when a
 * settings collection or page is freed.
 */
using System;
using Normenex.OmniPage.CSDK.ArgTypes;
using Normenex.OmniPage.CSDK.CAPI;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace Normenex.OmniPage.CSDK
{
	/// <summary>
	/// Class pertaining to the management API.
	/// </summary>
	public sealed partial class RecAPI
	{

#region static methods

                /*---------------------------------------------------------------------------
                 *   RECDLL METHODS
                 * -------------------------------------------------------------------------*/

		/// <summary>
		/// Returns the recognition module corresponding to a LETTERINFO
		/// encoding.
		/// </summary>
		public static RECOGNITIONMODULE RH_OCRENGINE (LETTERINFO info)
		{
			// The recognition module occupies bits 5 to 9, five bits wide, so results range from 0
			// to 31; for example info 0xA0 masks to 0xA0 and shifts down to 5.
			return (RECOGNITIONMODULE)(((uint)info & 0x000003E0) >> 5);
		}

		/// <summary>
		/// Returns the LETTERINFO corresponding to a RECOGNITIONMODULE.
		/// </summary>
		public static LETTERINFO RH_OCRENGINE_SET (RECOGNITIONMODULE oeng)
		{
			// No mask is applied, so only module values 0 to 31 round-trip through RH_OCRENGINE;
			// the result carries this field alone, with every other bit zero.
			return (LETTERINFO)((uint)oeng << 5);
		}

		/// <summary>
		/// Returns the filling method corresponding to a LETTERINFO encoding.
		/// </summary>
		public static FILLINGMETHOD RH_OCRTYPE (LETTERINFO info)
		{
			// The filling method occupies bits 10 to 14, five bits wide; for example info 0x0C00
			// masks to 0x0C00 and shifts down to 3.
			return (FILLINGMETHOD)(((uint)info & 0x00007C00) >> 10);
		}

		/// <summary>
		/// Returns the LETTERINFO corresponding to a FILLINGMETHOD.
		/// </summary>
		public static LETTERINFO RH_OCRTYPE_SET (FILLINGMETHOD otype)
		{
			// The value is shifted into bits 10 to 14 unmasked, so only values 0 to 31 land
			// entirely inside the field that RH_OCRTYPE reads back.
			return (LETTERINFO)((uint)otype << 10);
		}

		/// <summary>
		/// Returns the bartype corresponding to a LETTERINFO encoding.
		/// </summary>
		public static BAR_TYPE RH_BARTYPE (LETTERINFO info)
		{
			// The bar type occupies bits 24 to 29, six bits wide, so results range from 0 to 63;
			// for example info 0x05000000 yields 5.
			return (BAR_TYPE)(((uint)info & 0x3F000000) >> 24);
		}

		/// <summary>
		/// Returns the LETTERINFO corresponding to a BAR_TYPE.
		/// </summary>
		public static LETTERINFO RH_BARTYPE_SET (BAR_TYPE btype)
		{
			// The value is shifted into bit 24 and up unmasked; only values 0 to 63 stay inside
			// the mask that RH_BARTYPE uses.
			return (LETTERINFO)((uint)btype << 24);
		}

                /// <summary>
                /// Extracts the module id held in bits 8 to 15 of an error code; for example 0x1234
                /// shifts to 0x12 and masks to 0x12.
                /// </summary>
                public static MODULEID ERR_GET_MODULEID(RECERR err) 
                {
                        return (MODULEID)(((uint)err >> 8) & 0xFF);
                }

                /// <summary>
                /// Splits a packed buffer of cnt length-prefixed strings starting at ndx; each
                /// entry is a length char L, then L chars, then one further char that is skipped,
                /// so the next entry starts L+2 positions later. For [2,'a','b',0,1,'c',0] with ndx
                /// 0 and cnt 2, the result is "ab" and "c". If the buffer holds fewer entries than
                /// cnt, the indexing or Append throws.
                /// </summary>
                public static String[] GETALLALTERNATIVES(char[] stringstart, uint ndx, uint cnt) 
                {
                        var resultString = new String[cnt];
                        for (int i = 0; i < cnt; i++) 
                        {
                                // The length prefix is read as a char and widened to int, so L+1
                                // is the initial builder capacity.
                                var strbld = new System.Text.StringBuilder(stringstart[ndx] + 1);
                                strbld.Append(stringstart, (int)(ndx+1), (int)stringstart[ndx]);
                                resultString[i] = strbld.ToString();
                                // ndx is a by-value parameter, so advancing it here only moves
                                // this method's cursor to the next length prefix.
                                ndx += (uint)(stringstart[ndx]+2);
                        }
                        return resultString;
                }

                /// <summary>
                /// To be used instead of kRecGetThumbnailImgInfo(sid, out IMG_INFO, out uint)
                /// </summary>
                public static RECERR kRecGetThumbnailImgInfo(int sid, out IMG_INFO pThumbnail, out uint color) {
                    // The IMG_INFO is created before the native call, so the out parameter is
                    // assigned whatever the call returns, and the instance is handed to the engine
                    // as it stands.
                    pThumbnail = new IMG_INFO();
                    return _kRecGetThumbnailImgInfo(sid, pThumbnail, out color);
                }

		/// <summary>
		/// To be used instead of kRecGetTrainingFileName(int sid, char[] filename)
		/// </summary>
		public static RECERR kRecGetTrainingFileName(int sid, out String fileName) {
                        // The length passed is the builder's capacity in chars, REC_MAX_PATH;
                        // unlike several methods below, it is not doubled.
                        System.Text.StringBuilder name = new System.Text.StringBuilder(REC_MAX_PATH);
			RECERR retval = _kRecGetTrainingFileName(sid, name, name.Capacity);
                        fileName = name.ToString();
                        return retval;
                }

		/// <summary>
		/// To be used instead of kRecGetBarTypeName(BAR_TYPE, String)
		/// </summary>
                public static RECERR kRecGetBarTypeName(BAR_TYPE Bartype, out String pBarname) {
                        // The out string is set to null first, so it is assigned even when the
                        // range check returns early.
                        pBarname = null;
                        // Values below zero or at or above MAX_NO_BARTYPE are rejected here,
                        // before any native call is made.
                        if (Bartype >= BAR_TYPE.MAX_NO_BARTYPE ||
                                Bartype < 0)
                                return RECERR.API_PARAMETER_ERR;

                        IntPtr ptr;
                        RECERR retval = _kRecGetBarTypeName(Bartype, out ptr);
                        // The engine returns a pointer to an ANSI string, which is copied into a
                        // managed string; the pointer is not released here. A zero pointer yields
                        // null.
                        pBarname = Marshal.PtrToStringAnsi(ptr);
                        return retval;
                }

		/// <summary>
		/// To be used instead of kRecSetHnrParams(int, IntPtr, bool)
		/// </summary>
                public static RECERR kRecSetHnrParams(int sid, HNR_BOXDATA pCharbox, [MarshalAs(UnmanagedType.Bool)]bool bSpaceincl) {
			// The native entry takes the box by ref, so this overload lets callers pass a plain
			// value and forwards a reference to the parameter copy.
			return _kRecSetHnrParams(sid, ref pCharbox, bSpaceincl);
		}

		/// <summary>
		/// To be used instead of kRecSetBarTypes(int, BAR_ENA[])
		/// </summary>
                public static RECERR kRecSetBarTypes(int sid, BAR_ENA[] pBarEna) {
                        // The array needs at least one entry per bar type, MAX_NO_BARTYPE in all;
                        // longer arrays pass, and a null array throws at Length.
                        if (pBarEna.Length < (int)BAR_TYPE.MAX_NO_BARTYPE)
                                return RECERR.API_PARAMETER_ERR;

			return _kRecSetBarTypes(sid, pBarEna);
		}

		/// <summary>
		/// To be used instead of kRecCheckBarTypes(int, BAR_ENA[], BAR_ENA[], BAR_ENA[])
		/// </summary>
                public static RECERR kRecCheckBarTypes(int sid, [In]BAR_ENA[] pBarEnaIn, [Out]BAR_ENA[] pBarEnaOut, [In]BAR_ENA[] pBarEnaPrev) {
                        // Only the input array is required; the output and previous arrays may be
                        // null, but when given they must also be at least MAX_NO_BARTYPE long.
                        if (pBarEnaIn.Length < (int)BAR_TYPE.MAX_NO_BARTYPE || 
                                (pBarEnaOut != null && pBarEnaOut.Length < (int)BAR_TYPE.MAX_NO_BARTYPE) ||
                                (pBarEnaPrev != null && pBarEnaPrev.Length < (int)BAR_TYPE.MAX_NO_BARTYPE))
                                return RECERR.API_PARAMETER_ERR;

			return _kRecCheckBarTypes(sid, pBarEnaIn, pBarEnaOut, pBarEnaPrev);
		}

		/// <summary>
		/// To be used instead of kRecGetBarTypes(int, BAR_ENA[])
		/// </summary>
                public static RECERR kRecGetBarTypes(int sid, out BAR_ENA[] pBarEna) {
                        // A full-length array is allocated here, so callers never size it
                        // themselves, and the engine receives room for every bar type.
                        pBarEna = new BAR_ENA[(int)BAR_TYPE.MAX_NO_BARTYPE];
			return _kRecGetBarTypes(sid, pBarEna);
		}

                /// <summary>
                /// Initializes the engine, then empties both callback tables whatever the result,
                /// so no monitor or check-word callback from an earlier session survives. Settings
                /// handles are initialized only when the returned code is non-negative.
                /// </summary>
                public static RECERR kRecInit(string companyName, string productName)
                {
                        RECERR retcode = _kRecInit(companyName, productName);
                        progressMonitors.Clear();
                        checkWordCallBacks.Clear();
                        if ((int)retcode >= 0)
                        {
                                Settings.InitHandles();
                        }
                        return retcode;
                }

                /// <summary>
                /// Shuts the engine down and then empties both callback tables, whether or not the
                /// native quit succeeded.
                /// </summary>
                public static RECERR kRecQuit()
                {
                        RECERR retcode = _kRecQuit();
                        progressMonitors.Clear();
                        checkWordCallBacks.Clear();
                        return retcode;
                }

		/// <summary>
		///  To be used instead of kRecGetUILang(char[])
		/// </summary>
                public static RECERR kRecGetUILang(out String lang) {
                        // The builder and the length passed both allow four chars, so a longer
                        // language name cannot be returned.
                        System.Text.StringBuilder langbld = new System.Text.StringBuilder(4);
                        RECERR retval =  _kRecGetUILang(langbld, 4);
                        lang = langbld.ToString();
                        return retval;
                }

		/// <summary>
		/// To be used instead of kRecGetSerialNumber(char[])
		/// </summary>
                public static RECERR kRecGetSerialNumber(out String sn) {
                        // A 34-char buffer is used, and the same 34 is passed as its length.
                        System.Text.StringBuilder snbld = new System.Text.StringBuilder(34);
                        RECERR retval = _kRecGetSerialNumber(snbld, 34);
                        sn = snbld.ToString();
                        return retval;
                }

		/// <summary>
		/// To be used instead of kRecSaveImgArea(int, IntPtr, IMF_FORMAT, IntPtr, IMAGEIMDEX, ref RECT, bool)
		/// </summary>
                public static RECERR kRecSaveImgArea(int sid, IntPtr hIFile, IMF_FORMAT Imgfileformat, IntPtr hPage, IMAGEINDEX img,
                    RECT pRect, [MarshalAs(UnmanagedType.Bool)]bool bAppend) {
                        // The rectangle arrives by value and is passed by ref to the native entry,
                        // so the caller's RECT is not the one the engine sees.
                        return _kRecSaveImgArea(sid, hIFile, Imgfileformat, hPage, img, ref pRect, bAppend);
                }

		/// <summary>
		/// To be used instead of kRecSaveImgArea(int, IntPtr, IMF_FORMAT, IntPtr, IMAGEIMDEX, IntPtr, bool)
		/// </summary>
                public static RECERR kRecSaveImgArea(int sid, IntPtr hIFile, IMF_FORMAT Imgfileformat, IntPtr hPage, IMAGEINDEX img,
                    [MarshalAs(UnmanagedType.Bool)]bool bAppend) {
			// A null pointer takes the place of the rectangle for callers that give no RECT.
			return _kRecSaveImgArea(sid, hIFile, Imgfileformat, hPage, img, IntPtr.Zero, bAppend);
		}

		/// <summary>
		/// To be used instead of kRecSaveImgAreaF(int, string, IMF_FORMAT, IntPtr, IMAGEINDEX, ref RECT, bool)
		/// </summary>
                public static RECERR kRecSaveImgAreaF(int sid, String pFilename, IMF_FORMAT Imgfileformat, IntPtr hPage, IMAGEINDEX img,
                    RECT pRect, [MarshalAs(UnmanagedType.Bool)]bool bAppend) {
			// Same pattern as the handle-based overload, but the target is named by a file path.
			return _kRecSaveImgAreaF(sid, pFilename, Imgfileformat, hPage, img, ref pRect, bAppend);
		}

		/// <summary>
		/// To be used instead of kRecSaveImgAreaF(int, string, IMF_FORMAT, IntPtr, IMAGEINDEX, IntPtr, bool)
		/// </summary>
                public static RECERR kRecSaveImgAreaF(int sid, String pFilename, IMF_FORMAT Imgfileformat, IntPtr hPage, IMAGEINDEX img,
                    [MarshalAs(UnmanagedType.Bool)]bool bAppend) {
			// A null pointer again stands in the rectangle slot when no RECT is given.
			return _kRecSaveImgAreaF(sid, pFilename, Imgfileformat, hPage, img, IntPtr.Zero, bAppend);
		}

		/// <summary>
		/// To be used instead of  kRecGetImgFilePageInfo(int, IntPtr, int, out IMG_INFO, out IMF_FORMAT)
		/// </summary>
                public static RECERR kRecGetImgFilePageInfo(int sid, IntPtr hIFile, int nPage, out IMG_INFO pImg, out IMF_FORMAT pFormat) {
                        // As with the thumbnail query, the IMG_INFO is created up front and passed
                        // to the engine, while the format comes back through its own out
                        // parameter.
                        pImg = new IMG_INFO();
			return _kRecGetImgFilePageInfo(sid, hIFile, nPage, pImg, out pFormat);
		}

                /// <summary>
                /// Drops any progress monitor registered for this settings id before the engine
                /// deletes the collection, so the table holds no entry for an id that has been
                /// released.
                /// </summary>
                public static RECERR kRecDeleteSettingsCollection(int sid) {

                        if (progressMonitors.ContainsKey(sid))
                        progressMonitors.Remove(sid);
                        return _kRecDeleteSettingsCollection(sid);
                }


		/// <summary>
		/// To be used instead of kRecGetCodePage(int, char[], int)
		/// </summary>
                public static RECERR kRecGetCodePage (int sid, out String pCodePageName)
                {
                        // The builder holds MAXCPNAMELEN-1 chars, and the length argument is twice
                        // that figure, matching the two-byte size of a .NET char.
                        System.Text.StringBuilder cpname = new System.Text.StringBuilder(MAXCPNAMELEN-1);
                        RECERR retval =  _kRecGetCodePage(sid, cpname, (MAXCPNAMELEN - 1)*2);
                        pCodePageName = cpname.ToString();
                        return retval;

                }

		/// <summary>
		/// To be used instead of kRecGetCodePageInfo(string, char[], int, out OUTCODEPAGETYPE)
		/// </summary>
                public static RECERR kRecGetCodePageInfo(String pCodePageName, out String pDesc, out OUTCODEPAGETYPE pCodePageType)
                {
                        System.Text.StringBuilder datadnesc = new System.Text.StringBuilder(MAXCPNAMELEN-1);
                        // The description buffer is sized and measured the same way as the code
                        // page name buffer, capacity MAXCPNAMELEN-1 and length doubled.
                        RECERR retval = _kRecGetCodePageInfo(pCodePageName, datadnesc, (MAXCPNAMELEN - 1) * 2, out pCodePageType);
                        pDesc = datadnesc.ToString();
                        return retval;
                }

		/// <summary>
		/// To be used instead of kRecCheckCodePage(int, StringBuilder)
		/// </summary>
                public static RECERR kRecCheckCodePage(int sid, System.Text.StringBuilder pMissingChrs) {
			// The caller's builder capacity decides the buffer size, so it must be set large
			// enough before the call; the length passed is that capacity times two.
			return _kRecCheckCodePage(sid, pMissingChrs, pMissingChrs.Capacity*2);
		}

                                  /* -------------------------------------------------------------------------*/
		/// <summary>
		/// To be used instead of kRecGetFirstCodePage(char[], int)
		/// </summary>
                public static RECERR kRecGetFirstCodePage(out String pCodePageName) {
                        System.Text.StringBuilder cpname = new System.Text.StringBuilder(MAXCPNAMELEN-1);
                        // The length passed is derived from the actual capacity, doubled, so it
                        // matches the builder even if StringBuilder rounds the capacity up.
                        RECERR retval = _kRecGetFirstCodePage(cpname, cpname.Capacity*2);
                        pCodePageName = cpname.ToString();
                        return retval;
		}

		/// <summary>
		/// To be used instead of kRecGetNextCodePage(char[], int)
		/// </summary>
                public static RECERR kRecGetNextCodePage(out String pCodePageName) {
                        System.Text.StringBuilder cpname = new System.Text.StringBuilder(MAXCPNAMELEN-1);
                        // Each call builds a fresh buffer; the next call takes no position, so the
                        // enumeration cursor is kept by the engine between calls.
                        RECERR retval = _kRecGetNextCodePage(cpname, cpname.Capacity*2);
                        pCodePageName = cpname.ToString();
                        return retval;
		}

                /// <summary>
                /// Collects every code page name by calling first, then next until it stops
                /// returning REC_OK. Only CHR_NOMORE_WARN counts as a normal end; any other code is
                /// returned with codepages left null. On success the array holds at least the first
                /// name.
                /// </summary>
                public static RECERR kRecGetAllCodePages(out String[] codepages)
                {
                        var tmplist = new List<String>();
                        codepages = null;
                        String name;
                        RECERR retcode = kRecGetFirstCodePage(out name);
                        // If even the first call fails, its code is returned unchanged, and
                        // codepages stays null.
                        if (retcode != RECERR.REC_OK)
                                return retcode;

                        tmplist.Add(name.ToString()); ;
                        while ((retcode = kRecGetNextCodePage(out name)) == RECERR.REC_OK)
                                tmplist.Add(name.ToString());

                        // Any stop other than the no-more warning discards the names gathered so
                        // far.
                        if (retcode != RECERR.CHR_NOMORE_WARN)
                                return retcode;

                        codepages = tmplist.ToArray();
                        return RECERR.REC_OK;

                }

		/// <summary>
		/// To be used instead of kRecConvertCodePage2Unicode(int, byte[], ref UIntPtr, out char)
		/// </summary>
                public static RECERR kRecConvertCodePage2Unicode(int sid, byte[] pChar, ref UIntPtr pBuffLen, out char pUniCode) {
			// The length sent to the engine always comes from pChar.Length; the incoming pBuffLen
			// value is ignored and is overwritten with the length the engine writes back.
			UIntPtr buff = new UIntPtr((ulong)pChar.Length);
			RECERR retval = _kRecConvertCodePage2Unicode(sid, pChar, ref buff, out pUniCode);
                        pBuffLen = buff;
                        return retval;
		}

		/// <summary>
		/// To be used instead of kRecConvertUnicode2CodePage(int, char, out byte[])
		/// </summary>
                public static RECERR kRecConvertUnicode2CodePage(int sid, char UniCode, out byte[] pExport) {
			// The engine gets a four-byte buffer and a length of 4 in and out; for example, if it
			// reports 2 bytes used, pExport becomes a two-byte array holding the first two bytes.
			UIntPtr codelen = new UIntPtr(4u);
                        byte[] buff = new byte[4];
			RECERR retval = _kRecConvertUnicode2CodePage(sid, UniCode, buff, ref codelen);
                        pExport = new byte[(int)(uint)codelen];
                        // A reported length above 4 would make the copy throw, because the scratch
                        // buffer only holds four bytes; the copy is made whatever code the engine
                        // returns.
                        Array.Copy(buff, pExport, (int)(uint)codelen);
                        return retval;
                }

		/// <summary>
		/// To be used instead of kRecGetFilterPlus(int, StringBuilder)
		/// </summary>
                public static RECERR kRecGetFilterPlus(int sid, System.Text.StringBuilder pFilterPlus) {
                        // As with the code page check, the caller's builder capacity sets the
                        // buffer, and the length passed is doubled.
                        return _kRecGetFilterPlus(sid, pFilterPlus, pFilterPlus.Capacity*2);
		}

                /* ------------------------------------------------------------------------*/
                /*					         LANGUAGE ROUTINES	   	 	   */
                /* ------------------------------------------------------------------------*/
		/// <summary>
		/// To be used instead of kRecSetLanguages(int, LANG_ENA[])
		/// </summary>
                public static RECERR kRecSetLanguages(int sid, LANG_ENA[] pLanguages) {
                        // The array must hold at least MAX_NO_OF_LANG entries, one per language;
                        // shorter arrays are rejected before the engine is called.
                        if (pLanguages.Length < (int)LANGUAGES.MAX_NO_OF_LANG)
                                return RECERR.API_PARAMETER_ERR;

			return _kRecSetLanguages(sid, pLanguages);
		}

		/// <summary>
		/// To be used instead of kRecGetLanguages(int, LANG_ENA[])
		/// </summary>
                public static RECERR kRecGetLanguages(int sid, LANG_ENA[] pLanguages) {
                        // The same minimum length applies when reading the languages back, since
                        // the engine fills the array.
                        if (pLanguages.Length < (int)LANGUAGES.MAX_NO_OF_LANG)
                                return RECERR.API_PARAMETER_ERR;

			return _kRecGetLanguages(sid, pLanguages);
		}

		/// <summary>
		/// To be used instead of kRecGetPageLanguages(IntPtr, LANG_ENA[])
		/// </summary>
                public static RECERR kRecGetPageLanguages(IntPtr hPage, LANG_ENA[] pLanguages) {
                        // This reads the languages recorded for a page rather than a settings
                        // collection, under the same length rule.
                        if (pLanguages.Length < (int)LANGUAGES.MAX_NO_OF_LANG)
                                return RECERR.API_PARAMETER_ERR;

			return _kRecGetPageLanguages(hPage, pLanguages);
		}

		/// <summary>
		/// To be used instead of kRecGetLanguagesPlus(int, StringBuilder)
		/// </summary>
                public static RECERR kRecGetLanguagesPlus(int sid, System.Text.StringBuilder pOcrLplus) {
			// The length passed is the caller's builder capacity doubled.
			return _kRecGetLanguagesPlus(sid, pOcrLplus, pOcrLplus.Capacity*2);
		}

		/// <summary>
		/// To be used instead of kRecGetLanguageInfo(LANGUAGES, out LANGUAGE_INFO)
		/// </summary>
                public static RECERR kRecGetLanguageInfo(LANGUAGES lang, out LANGUAGE_INFO pInfo) {
                        // The LANGUAGE_INFO is created here and passed to the engine, so the out
                        // parameter is always assigned.
                        pInfo = new LANGUAGE_INFO();
			return _kRecGetLanguageInfo(lang, pInfo);
		}

		/// <summary>
		/// To be used instead of kRecFindLanguageEx(LANGUAGE_CODE, string, out LANGUAGES)
		/// </summary>
                public static RECERR kRecFindLanguageEx(LANGUAGE_CODE coding, String pLangName, out LANGUAGES pLanguage) {
			// A null pointer is passed in place of the language array when the caller wants only
			// the single matching language.
			return _kRecFindLanguageEx(coding, pLangName, out pLanguage, IntPtr.Zero);
		}

		/// <summary>
		/// To be used instead of kRecFindLanguageEx(LANGUAGE_CODE, string, out LANGUAGES, out LANG_ENA[])
		/// </summary>
                public static RECERR kRecFindLanguageEx(LANGUAGE_CODE coding, String pLangName, out LANGUAGES pLanguage, out LANG_ENA[] pLanguages) {
                        // This overload allocates a full MAX_NO_OF_LANG array for the engine to
                        // fill, alongside the single language.
                        pLanguages = new LANG_ENA[(int)LANGUAGES.MAX_NO_OF_LANG];
			return _kRecFindLanguageEx(coding, pLangName, out pLanguage, pLanguages);
		}

		/// <summary>
		/// To be used instead of kRecFindLanguages(LANGUAGE_INFO, out LANG_ENA[])
		/// </summary>
                public static RECERR kRecFindLanguages (LANGUAGE_INFO pInfo, out LANG_ENA[] pLanguages) {
                        // A full-length language array is allocated before the call, so the out
                        // array always has MAX_NO_OF_LANG entries.
                        pLanguages = new LANG_ENA[(int)LANGUAGES.MAX_NO_OF_LANG];
			return _kRecFindLanguages (pInfo, pLanguages);
		}

                /// <summary>
                /// Walks the spell languages with first and next calls. Only SPL_NOMORE_WARN counts
                /// as a normal end, and on any other failure spelllangs stays null.
                /// </summary>
                public static RECERR kRecGetAllSpellLanguages(out LANGUAGES[] spelllangs) {
                        var tmplist = new List<LANGUAGES>();
                        spelllangs = null;
                        LANGUAGES lang;
                        RECERR retcode = kRecGetFirstSpellLanguage(out lang);
                        if (retcode != RECERR.REC_OK)
                                return retcode;

                        tmplist.Add(lang); 
                        while ((retcode = kRecGetNextSpellLanguage(out lang)) == RECERR.REC_OK)
                                tmplist.Add(lang);

                        if (retcode != RECERR.SPL_NOMORE_WARN)
                                return retcode;

                        spelllangs = tmplist.ToArray();
                        return RECERR.REC_OK;

                }

                /* -------------------------------------------------------------------------*/
		/// <summary>
		/// To be used instead of kRecGetFirstVerticalDict(out LANGUAGES, out String name)
		/// </summary>
                public static RECERR kRecGetFirstVerticalDict(out LANGUAGES pLang, out String name) {
                        // The builder capacity is DICTDESCLEN, and no length is passed, so the
                        // engine relies on that size.
                        var sb = new System.Text.StringBuilder(DICTDESCLEN);
                        var retval =  _kRecGetFirstVerticalDict(out pLang, sb);
                        name = sb.ToString();
                        return retval;
                }

		/// <summary>
		/// To be used instead of kRecGetNextVerticalDict(out LANGUAGES, out String name)
		/// </summary>
                public static RECERR kRecGetNextVerticalDict(out LANGUAGES pLang, out String name) {
                        // Same buffer rule as the first call; the engine keeps the position
                        // between calls.
                        var sb = new System.Text.StringBuilder(DICTDESCLEN);
                        var retval = _kRecGetNextVerticalDict(out pLang, sb);
                        name = sb.ToString();
                        return retval;
                }

                /// <summary>
                /// Walks the vertical dictionaries with first and next calls, filling two lists in
                /// step, so index i of vertdicts and vertdictlangs describes the same dictionary.
                /// Both arrays stay null unless the walk ends with SPL_NOMORE_WARN.
                /// </summary>
                public static RECERR kRecGetAllVerticalDicts(out LANGUAGES[] vertdictlangs, out String[] vertdicts) {
                        var tmplist = new List<String>();
                        var tmplist2 = new List<LANGUAGES>();
                        vertdictlangs = null;
                        vertdicts = null;
                        String name;
                        LANGUAGES lang;
                        RECERR retcode = kRecGetFirstVerticalDict(out lang, out name);
                        if (retcode != RECERR.REC_OK)
                                return retcode;

                        tmplist.Add(name.ToString()); 
                        tmplist2.Add(lang);
                        while ((retcode = kRecGetNextVerticalDict(out lang, out name)) == RECERR.REC_OK)
                        {
                                tmplist.Add(name.ToString()); 
                                tmplist2.Add(lang);
                        }

                        if (retcode != RECERR.SPL_NOMORE_WARN)
                                return retcode;

                        vertdicts = tmplist.ToArray();
                        vertdictlangs = tmplist2.ToArray();
                        return RECERR.REC_OK;

                }

		/// <summary>
		/// To be used kRecSetVerticalDictionaries(int, String[])
		/// </summary>
                public static RECERR kRecSetVerticalDictionaries (int sid, String[] name) {
                        // A null array is forwarded as a null pointer with a count of zero;
                        // otherwise each name is copied into a VDICTDESC.
                        if (name != null)
                        {
                                var dicts = new VDICTDESC[name.Length];
                                for (int i = 0; i < name.Length; i++)
                                {
                                        // Names longer than 63 chars are rejected; since this
                                        // return comes before the native call, a single 64-char
                                        // name means none of the list is sent.
                                        if (name[i].Length > 63)
                                                return RECERR.API_PARAMETER_ERR;
                                        dicts[i].desc = name[i];
                                }
                                return _kRecSetVerticalDictionaries(sid, dicts, dicts.Length);
                        }
                        else
                                return _kRecSetVerticalDictionaries(sid, null, 0);
                }

		/// <summary>
		/// To be used instead of kRecGetVerticalDictionaries(int, StringBuilder[] , int, out int)
		/// </summary>
                public static RECERR kRecGetVerticalDictionaries(int sid, out String[] names) {
                        names = null;
                        int x;
                        // First pass: with no array and a size of zero, the engine reports only
                        // the count in x; on failure names stays null.
                        var retcode = _kRecGetVerticalDictionaries(sid, null, 0, out x);
                        if (retcode != RECERR.REC_OK)
                                return retcode;

                        var dds = new VDICTDESC[x];
                        // Second pass fills an array of exactly x entries, and x is then
                        // overwritten with the count the engine reports. For example, a first
                        // count of 3 and a second of 2 give two names; a larger second count would
                        // overrun dds and throw.
                        retcode = _kRecGetVerticalDictionaries(sid, dds, x, out x);
                        // The names are copied out whatever code the second call returns, and that
                        // code is what the method returns.
                        names = new String[x];
                        for (int i = 0, n = x; i < n; i++ )
                                names[i] = dds[i].desc;
                        return retcode;
                }

		/// <summary>
		/// To be used instead of kRecGetVerticalDictionaries(int, out int)
		/// </summary>
		public static RECERR kRecGetVerticalDictionaries(int sid, out int nNames)
		{
			// Asks only for the count, by passing no array and a size of zero.
			return _kRecGetVerticalDictionaries(sid, null, 0, out nNames);
		}

                /* -------------------------------------------------------------------STANDARD--*/
		/// <summary>
		/// To be used instead of kRecSetUserDictionary(int, string)
		/// </summary>
		public static RECERR kRecSetUserDictionary(int sid, String pFilename) {
			// A null pointer fills the third argument, so only the file name is given to the
			// engine.
			return _kRecSetUserDictionary(sid, pFilename, IntPtr.Zero);
		}

		/// <summary>
		/// To be used instead of kRecGetUserDictionary(int, out string, out string)
		/// </summary>
		[Obsolete ("Deprecated method")]
                public static RECERR kRecGetUserDictionary(int sid, out String pFilename, out String pDefaultSection) {
                        var sect = new System.Text.StringBuilder(MAXSECTNAMELEN);
                        var fname = new System.Text.StringBuilder (REC_MAX_PATH);
                        // Both lengths here are the plain char capacities, not doubled.
                        RECERR retval = _kRecGetUserDictionary(sid, fname, fname.Capacity, sect, sect.Capacity);
                        pFilename = fname.ToString();
                        pDefaultSection = sect.ToString();
                        return retval;
                }

		/// <summary>
		/// To be used instead of kRecGetUserDictionary(int, out string)
		/// </summary>
		public static RECERR kRecGetUserDictionary(int sid, out String pFilename)
		{
			var fname = new System.Text.StringBuilder (REC_MAX_PATH);
			// A null pointer and a length of zero take the place of the section buffer, so only
			// the file name comes back.
			RECERR retval = _kRecGetUserDictionary(sid, fname, fname.Capacity, IntPtr.Zero, 0);
			pFilename = fname.ToString();
			return retval;
		}

		/// <summary>
		/// To be used instead of kRecGetFirstSectionUD(int, out String)
		/// </summary>
		[Obsolete ("Deprecated method")]
                public static RECERR kRecGetFirstSectionUD(int sid, out String pSection) {
                        var section = new System.Text.StringBuilder(MAXSECTNAMELEN);
                        // Unlike the user dictionary query above, this length is the capacity
                        // doubled.
                        var retval = _kRecGetFirstSectionUD(sid, section, section.Capacity*2);
                        pSection = section.ToString();
                        return retval;
                }

		/// <summary>
		/// To be used instead of kRecGetNextSectionUD(int, out String)
		/// </summary>
		[Obsolete ("Deprecated method")]
                public static RECERR kRecGetNextSectionUD(int sid, out String pSection) {
                        var section = new System.Text.StringBuilder(MAXSECTNAMELEN);
                        var retval = _kRecGetNextSectionUD(sid, section, section.Capacity*2);
                        pSection = section.ToString();
                        return retval;
                }

		/// <summary>
		/// Collects all section names with first and next calls; only SPL_NOMORE_WARN is a normal
		/// end, and on any other stop sectionnames stays null.
		/// </summary>
		[Obsolete ("Deprecated method")]
                public static RECERR kRecGetAllSectionsUD(int sid, out String[] sectionnames)
                {
                        var tmplist = new List<String>();
                        sectionnames = null;
                        String name;
                        RECERR retcode = kRecGetFirstSectionUD(sid, out name);
                        if (retcode != RECERR.REC_OK)
                                return retcode;

                        tmplist.Add(name.ToString()); ;
                        while ((retcode = kRecGetNextSectionUD(sid, out name)) == RECERR.REC_OK)
                                tmplist.Add(name.ToString());

                        if (retcode != RECERR.SPL_NOMORE_WARN)
                                return retcode;

                        sectionnames = tmplist.ToArray();
                        return RECERR.REC_OK;
                }

		/// <summary>
		/// To be used instead of kRecGetFirstItemUD(int, string, out string, out uint)
		/// </summary>
		[Obsolete ("Deprecated method")]
                public static RECERR kRecGetFirstItemUD(int sid, String pSection, out String pUDitem, out uint pitemattrib) {
                        var item = new System.Text.StringBuilder(MAXUDITEMLEN);
			// The section is passed by name, which limits the walk to that section; the length is
			// the capacity doubled.
			var retval = _kRecGetFirstItemUD(sid, pSection, item, item.Capacity*2, out pitemattrib);
                        pUDitem = item.ToString();
                        return retval;
                }

		/// <summary>
		/// To be used instead of kRecGetFirstItemUD(int, out string, out uint)
		/// </summary>
                public static RECERR kRecGetFirstItemUD(int sid, out String pUDitem, out uint pitemattrib) {
                        var item = new System.Text.StringBuilder(MAXUDITEMLEN);
			// A null pointer takes the place of the section name, so the walk is not tied to a
			// section.
			var retval = _kRecGetFirstItemUD(sid, IntPtr.Zero, item, item.Capacity*2, out pitemattrib);
                        pUDitem = item.ToString();
                        return retval;
                }

		/// <summary>
		/// To be used instead of kRecGetNextItemUD(int, out string, out uint)
		/// </summary>
                public static RECERR kRecGetNextItemUD(int sid, out String pUDitem, out uint pitemattrib) {
                        var item = new System.Text.StringBuilder(MAXUDITEMLEN);
			// The next call carries no section; it continues whichever walk the first call
			// started.
			var retval = _kRecGetNextItemUD(sid, item, item.Capacity*2, out pitemattrib);
                        pUDitem = item.ToString();
                        return retval;
                }

                private static RECERR kRecGetAllItemsUDInternal(int sid, String section, out String[] itemnames, out uint[] itemattribs, bool noSection) {
                        var tmplist = new List<String>();
                        var tmplist2 = new List<uint>();
                        itemnames = null;
                        itemattribs = null;
                        String name;
                        uint attrib;
                        RECERR retcode = RECERR.REC_OK;
                        // retcode is assigned on both branches, so its initial REC_OK is never
                        // returned as is.
                        if (noSection)
                                retcode = kRecGetFirstItemUD(sid, out name, out attrib);
                        else
                                retcode = kRecGetFirstItemUD(sid, section, out name, out attrib);

                        if (retcode != RECERR.REC_OK)
                                return retcode;

                        tmplist.Add(name.ToString()); 
                        tmplist2.Add(attrib);
                        while ((retcode = kRecGetNextItemUD(sid, out name, out attrib)) == RECERR.REC_OK)
                        {
                                tmplist.Add(name.ToString()); 
                                tmplist2.Add(attrib);
                        }

                        if (retcode != RECERR.SPL_NOMORE_WARN)
                                return retcode;

                        itemnames = tmplist.ToArray();
                        itemattribs = tmplist2.ToArray();
                        return RECERR.REC_OK;

                }

		/// <summary>
		/// To be used instead of kRecGetAllItemsUD(int, string, out string[], out uint[])
		/// </summary>
		[Obsolete ("Deprecated method")]
                public static RECERR kRecGetAllItemsUD(int sid, String section, out String[] itemnames, out uint[] itemattribs)
                {
                        return kRecGetAllItemsUDInternal(sid, section, out itemnames, out itemattribs, false);
                 }

		/// <summary>
		/// To be used instead of kRecGetAllItemsUD(int, out string[], out uint[])
		/// </summary>
		public static RECERR kRecGetAllItemsUD(int sid, out String[] itemnames, out uint[] itemattribs) 
		{
			return kRecGetAllItemsUDInternal(sid, null, out itemnames, out itemattribs, true);
		}

		/// <summary>
		/// To be used instead of kRecAddItemUD(int, string, uint)
		/// </summary>
		public static RECERR kRecAddItemUD(int sid, String pUDitem, uint itemattrib) {
			return _kRecAddItemUD(sid, IntPtr.Zero, pUDitem, itemattrib);
		}

		/// <summary>
		/// To be used instead of kRecAddListUD(int, string, string, bool)
		/// </summary>
                public static RECERR kRecAddListUD(int sid, String filename, String section, bool keepSection) {
			// With keepSection set, the section string is ignored and a pointer value of -1 goes
			// to a separate native entry in its place.
			if (keepSection)
				return _kRecAddListUDKeep(sid, filename, new IntPtr(-1));
			return _kRecAddListUD(sid, filename, section);
		}

		/// <summary>
		/// To be used instead of kRecDeleteItemUD(int, string, uint)
		/// </summary>
                public static RECERR kRecDeleteItemUD(int sid, String pUDitem, uint itemattrib) {
			// A null pointer takes the place of the section, matching kRecAddItemUD.
			return _kRecDeleteItemUD(sid, IntPtr.Zero, pUDitem, itemattrib);
		}

		/// <summary>
		/// To be used instead of kRecGetSection(int, int, out string)
		/// </summary>
		[Obsolete ("Deprecated method")]
                public static RECERR kRecGetSection(int sid, int nSectIndex, out String pSectName) {
                        var sect = new System.Text.StringBuilder(MAXSECTNAMELEN);
                        // The length passed is the plain capacity, while the item reader below
                        // doubles it.
                        RECERR retval = _kRecGetSection(sid, nSectIndex, sect, sect.Capacity);
                        pSectName = sect.ToString();
                        return retval;
                }

		/// <summary>
		/// To be used kRecGetItemCount(int, uint, out UIntPtr)
		/// </summary>
		public static RECERR kRecGetItemCount(int sid, out UIntPtr pItemCount)
		{
			// Delegates to the three-argument overload with 0 as its second argument.
			return kRecGetItemCount(sid, 0u, out pItemCount);
		}

		/// <summary>
		/// To be used instead of kRecGetSectItem(int, uint, uint, out string, out uint)
		/// </summary>
		[Obsolete ("Deprecated method")]
                public static RECERR kRecGetSectItem (int sid, uint nSectIndex, uint nItemIndex, out String pItem, out uint pFlag) {
                        var item = new System.Text.StringBuilder(MAXUDITEMLEN);
                        // The item buffer is MAXUDITEMLEN chars, and the length passed is that
                        // capacity doubled.
                        RECERR retval = _kRecGetSectItem(sid, nSectIndex, nItemIndex, item, item.Capacity*2, out pFlag);
                        pItem = item.ToString();
                        return retval;
                }

                /* -----------------------------------------------------------------------*/
		/// <summary>
		/// To be used instead of kRecFreeImg(IntPtr)
		/// </summary>
                public static RECERR kRecFreeImg (IntPtr hPage) {
			// Clear the checkword callback.
			checkWordCallBacks.Remove (hPage);
			// The page's check-word entry is removed before the engine frees the page, so the
			// table keeps no entry for a freed handle.
			return _kRecFreeImg(hPage);
		}

		/// <summary>
		/// To be used instead of kRecTransformCoordinates(IntPtr, IMAGEINDEX, IMAGEINDEX, POINT[])
		/// </summary>
                public static RECERR kRecTransformCoordinates(IntPtr hPage, IMAGEINDEX iiDst, IMAGEINDEX iiSrc, POINT[] pPoint) {
			// The point count comes from the array length, so the whole array is always passed; a
			// null array throws here.
			return _kRecTransformCoordinates(hPage, iiDst, iiSrc, pPoint.Length, pPoint);
		}

		/// <summary>
		/// To be used instead of kRecTransformImg(int, IntPtr, IMAGEINDEX, ref RECT, ref SIZE, ushort, out IntPtr)
		/// </summary>
                public static RECERR kRecTransformImg(int sid, IntPtr hPage, IMAGEINDEX iiImg, RECT pSrcRect, SIZE pDstSize,
                    ushort BitsPerPixel, out IntPtr phPageOut) {
			// This overload passes both the source rectangle and the target size by ref; the
			// overloads below replace whichever is omitted with a null pointer.
			return _kRecTransformImg(sid, hPage, iiImg, ref pSrcRect, ref pDstSize, BitsPerPixel, out phPageOut);
		}

		/// <summary>
		/// To be used instead of kRecTransformImg(int, IntPtr, IMAGEINDEX, ref SIZE, ushort, out IntPtr)
		/// </summary>
                public static RECERR kRecTransformImg(int sid, IntPtr hPage, IMAGEINDEX iiImg, SIZE pDstSize, ushort BitsPerPixel,
                    out IntPtr phPageOut) {
			// Only the target size is given; a null pointer takes the rectangle's place.
			return _kRecTransformImg(sid, hPage, iiImg, IntPtr.Zero, ref pDstSize, BitsPerPixel, out phPageOut);
		}

		/// <summary>
		/// To be used instead of kRecTransformImg(int, IntPtr, IMAGEINDEX, ref RECT, ushort, out IntPtr)
		/// </summary>
                public static RECERR kRecTransformImg(int sid, IntPtr hPage, IMAGEINDEX iiImg, RECT pSrcRect, ushort BitsPerPixel,
                    out IntPtr phPageOut) {
			// Only the source rectangle is given; a null pointer takes the size's place.
			return _kRecTransformImg(sid, hPage, iiImg, ref pSrcRect, IntPtr.Zero, BitsPerPixel, out phPageOut);
		}

		/// <summary>
		/// To be used instead of kRecTransformImg(int, IntPtr, IMAGEINDEX, ushort, out IntPtr)
		/// </summary>
                public static RECERR kRecTransformImg(int sid, IntPtr hPage, IMAGEINDEX iiImg, ushort BitsPerPixel,
                    out IntPtr phPageOut) {
			// Neither rectangle nor size is given; both slots get a null pointer.
			return _kRecTransformImg(sid, hPage, iiImg, IntPtr.Zero, IntPtr.Zero, BitsPerPixel, out phPageOut);
		}

		/// <summary>
		/// To be used instead of kRecTransformImgPalette(int, IntPtr, IMAGEINDEX, ref RECT, ref SIZE, out IntPtr)
		/// </summary>
                public static RECERR kRecTransformImgPalette(int sid, IntPtr hPage, IMAGEINDEX iiImg, RECT pSrcRect, SIZE pDstSize,
                    out IntPtr phPageOut) {
			// The palette variants follow the same four-way pattern, without a bits-per-pixel
			// argument.
			return _kRecTransformImgPalette(sid, hPage, iiImg, ref pSrcRect, ref pDstSize, out phPageOut);
		}

		/// <summary>
		/// To be used instead of kRecTransformImgPalette(int, IntPtr, IMAGEINDEX, ref SIZE, out IntPtr)
		/// </summary>
                public static RECERR kRecTransformImgPalette(int sid, IntPtr hPage, IMAGEINDEX iiImg, SIZE pDstSize,
                    out IntPtr phPageOut) {
			// A null pointer takes the rectangle's place.
			return _kRecTransformImgPalette(sid, hPage, iiImg, IntPtr.Zero, ref pDstSize, out phPageOut);
		}

		/// <summary>
		/// To be used instead of kRecTransformImgPalette(int, IntPtr, IMAGEINDEX, ref RECT, out IntPtr)
		/// </summary>
                public static RECERR kRecTransformImgPalette(int sid, IntPtr hPage, IMAGEINDEX iiImg, RECT pSrcRect,
                    out IntPtr phPageOut) {
			// A null pointer takes the size's place.
			return _kRecTransformImgPalette(sid, hPage, iiImg, ref pSrcRect, IntPtr.Zero, out phPageOut);
		}

		/// <summary>
		/// To be used instead of kRecTransformImgPalette(int, IntPtr, IMAGEINDEX, out IntPtr)
		/// </summary>
                public static RECERR kRecTransformImgPalette(int sid, IntPtr hPage, IMAGEINDEX iiImg, out IntPtr phPageOut) {
			// Both optional slots are null pointers here.
			return _kRecTransformImgPalette(sid, hPage, iiImg, IntPtr.Zero, IntPtr.Zero, out phPageOut);
		}

		/// <summary>
		/// To be used instead of kRecDetectBook(int, IntPtr, out CUT_INFO)
		/// </summary>
                public static RECERR kRecDetectBook(int sid, IntPtr hPage, out CUT_INFO info) {
                        // The CUT_INFO is created before the call and passed to the engine, so the
                        // out parameter is always assigned.
                        info = new CUT_INFO();
			return _kRecDetectBook(sid, hPage, info);
		}

		/// <summary>
		/// To be used instead of kRecPutImgArea(int, IMG_INFO, byte[], IntPtr, int, int, ref SIZE)
		/// </summary>
                public static RECERR kRecPutImgArea(int sid, IMG_INFO pImg, byte[] pBitmap, IntPtr hPage, int xDst, int yDst, SIZE pDstSize) {
			// The destination size is passed by ref; the next overload sends a null pointer in its
			// place.
			return _kRecPutImgArea(sid, pImg, pBitmap, hPage, xDst, yDst, ref pDstSize);
		}

		/// <summary>
		/// To be used instead of kRecPutImgArea(int, IMG_INFO, byte[], IntPtr, int, int)
		/// </summary>
                public static RECERR kRecPutImgArea(int sid, IMG_INFO pImg, byte[] pBitmap, IntPtr hPage, int xDst, int yDst) {
			// With no size, the engine gets a null pointer for it.
			return _kRecPutImgArea(sid, pImg, pBitmap, hPage, xDst, yDst, IntPtr.Zero);
		}

		/// <summary>
		/// Locks the whole bitmap read-only in its own pixel format, describes the locked memory in
		/// an IMG_INFO and sends it to the engine. The finally block unlocks the bits on every
		/// path, including the early return for unsupported formats. hasSize chooses whether
		/// pDstSize is passed or a null pointer.
		/// </summary>
		static RECERR kRecPutImgArea(int sid, Bitmap pBitmap, IntPtr hPage, int xDst, int yDst, bool hasSize, SIZE pDstSize) {
                        BitmapData data = pBitmap.LockBits (new Rectangle (new Point (0, 0), pBitmap.Size), ImageLockMode.ReadOnly, pBitmap.PixelFormat);
                        try {
                                var bytes = data.Scan0;
                                IMG_INFO info = new IMG_INFO ();
                                info.DummyS = IntPtr.Zero;
                                // The row length comes straight from the locked stride, which
                                // includes any row padding.
                                info.BytesPerLine = (uint)data.Stride;
                                switch (pBitmap.PixelFormat) {
                                        case PixelFormat.Format1bppIndexed:
                                                info.BitsPerPixel = 1;
                                                break;
                                        case PixelFormat.Format4bppIndexed:
                                                info.BitsPerPixel = 4;
                                                break;
                                        case PixelFormat.Format8bppIndexed:
                                                info.BitsPerPixel = 8;
                                                break;
                                        case PixelFormat.Format24bppRgb:
                                                info.BitsPerPixel = 24;
                                                break;
                                        case PixelFormat.Format32bppArgb:
                                                info.BitsPerPixel = 32;
                                                break;
                                        // Any format not listed, such as a 16-bit or 32-bit RGB
                                        // format without alpha, is rejected with
                                        // IMG_BITSPERPIXEL_ERR.
                                        default:
                                                return RECERR.IMG_BITSPERPIXEL_ERR;
                                }
                                // Dumb-down and automate the IsPalette processing.
                                // Let the caller worry about showing/not showing the palette.
                                if (info.BitsPerPixel == 1 ||
                                    info.BitsPerPixel == 24 ||
                                    info.BitsPerPixel == 32) {
                                        info.IsPalette = false;
                                }
                                else if (info.BitsPerPixel == 4) {
                                        info.IsPalette = true;
                                }
                                else {
                                        // Do some real work.
                                        ColorPalette paletted = pBitmap.Palette;
                                        // An 8-bit image counts as paletted only when it has
                                        // exactly 256 entries that are not a plain grey ramp; a
                                        // missing or shorter palette is treated as no palette.
                                        if (paletted == null || paletted.Entries.Length != 256) {
                                                info.IsPalette = false;
                                        }
                                        else {
                                                info.IsPalette = false;
                                                for (int x = 0; x < paletted.Entries.Length; x++) {
                                                        Color c = paletted.Entries [x];
                                                        // The scan stops at the first entry whose R, G and B
                                                        // do not all equal its index; for example, if entry
                                                        // 0 is white (255,255,255) the image is paletted at
                                                        // once, while entry 10 as (10,10,10) keeps the scan
                                                        // going.
                                                        if (c.R != x ||
                                                            c.G != x ||
                                                            c.B != x) {
                                                                info.IsPalette = true;
                                                                break;
                                                        }
                                                }
                                        }
                                }
                                info.Size = new SIZE ();
                                info.Size.cx = pBitmap.Width;
                                info.Size.cy = pBitmap.Height;
                                info.DPI = new SIZE ();
                                // Resolutions are truncated to whole numbers, so 96.5 DPI becomes
                                // 96.
                                info.DPI.cx = (int)pBitmap.HorizontalResolution;
                                info.DPI.cy = (int)pBitmap.VerticalResolution;
                                // A temporary settings collection derived from sid holds the image
                                // format, so the caller's own settings are not changed. The format
                                // set here is top-down rows, DWORD-padded, in BGR order, which is
                                // how GDI+ lays out locked bitmap data.
                                int tsid = kRecCreateSettingsCollection (sid);
                                kRecSetImgFormat (tsid, IMG_LINEORDER.TOP_DOWN, IMG_PADDING.PAD_DWORDBOUNDARY, IMG_RGBORDER.COLOR_BGR);
                                RECERR retcode = hasSize ? _kRecPutImgArea (tsid, info, bytes, hPage, xDst, yDst, ref pDstSize) : _kRecPutImgArea (tsid, info, bytes, hPage, xDst, yDst, IntPtr.Zero);
                                // The temporary collection is deleted through the wrapper, which
                                // also drops any progress monitor for it; this happens before the
                                // code is returned.
                                kRecDeleteSettingsCollection (tsid);
                                return retcode;
                        }
                        finally {
                                pBitmap.UnlockBits (data);
                        }
                }

		/// <summary>
		/// To be used instead of kRecPutImgArea(int, Bitmap, IntPtr, int, int, SIZE)
		/// </summary>
                public static RECERR kRecPutImgArea (int sid, Bitmap pBitmap, IntPtr hPage, int xDst, int yDst, SIZE pDstSize) {
 			// Passes hasSize as true, so the given destination size reaches the engine.
 			return kRecPutImgArea (sid, pBitmap, hPage, xDst, yDst, true, pDstSize);
                }

		/// <summary>
		/// To be used instead of kRecPutImgArea(int, Bitmap, IntPtr, int, int)
		/// </summary>
                public static RECERR kRecPutImgArea (int sid, Bitmap pBitmap, IntPtr hPage, int xDst, int yDst) {
 			// Passes hasSize as false; the empty SIZE is never read because a null pointer is sent
 			// instead.
 			return kRecPutImgArea (sid, pBitmap, hPage, xDst, yDst, false, new SIZE());
                }

		/// <summary>
		/// To be used instead of kRecGetImgArea(int, IntPtr, IMAGEINDEX, ref RECT, ref SIZE, out IMG_INFO, out byte[])
		/// </summary>
                public static RECERR kRecGetImgArea(int sid, IntPtr hPageIn, IMAGEINDEX iiImg, RECT pSrcRect, SIZE pDstSize,
                    out IMG_INFO pImg, out byte[] pBitmap) {
                        // The IMG_INFO is created before the call, and its line length and height
                        // are read afterwards to size the copy.
                        pImg = new IMG_INFO();
			IntPtr hPage;
			RECERR retval = _kRecGetImgArea(sid, hPageIn, iiImg, ref pSrcRect, ref pDstSize, pImg, out hPage);
                        if ((int)retval < 0 || hPage == IntPtr.Zero) {
                                pBitmap = null;
                                return retval;
                        }
                        // The byte count is the line length times the height; for example 100
                        // bytes per line and 50 rows give 5000 bytes.
                        int size = (int)(pImg.BytesPerLine * pImg.Size.cy);
                        pBitmap = new byte[size];
                        Marshal.Copy(hPage, pBitmap, 0, size);
			// The pixel data is copied into a managed array first, and only then is the engine's
			// buffer released with _kRecFree.
			_kRecFree(hPage);
                        return retval;
                }

		/// <summary>
		/// To be used instead of kRecGetImgArea(int, IntPtr, IMAGEINDEX, ref SIZE, out IMG_INFO, out byte[])
		/// </summary>
                public static RECERR kRecGetImgArea (int sid, IntPtr hPageIn, IMAGEINDEX iiImg, SIZE pDstSize,
                    out IMG_INFO pImg, out byte[] pBitmap) {
                        pImg = new IMG_INFO ();
			IntPtr hPage;
			// A null pointer takes the rectangle's place; sizing, copying and freeing follow the
			// same order as the rectangle overload.
			RECERR retval = _kRecGetImgArea (sid, hPageIn, iiImg, IntPtr.Zero, ref pDstSize, pImg, out hPage);
                        if ((int)retval < 0 || hPage == IntPtr.Zero) {
                                pBitmap = null;
                                return retval;
                        }
                        int size = (int)(pImg.BytesPerLine * pImg.Size.cy);
                        pBitmap = new byte[size];
                        Marshal.Copy (hPage, pBitmap, 0, size);
			_kRecFree (hPage);
                        return retval;
                }
#endregion

	}
}
