/*
 * The wrapper of the RecAPIPlus entry points, beside RecAPIPlusConstants; what CAPI.Settings and the
 * Objects part call. The format names come back as one newline-separated list in a buffer of the
 * caller's size; the managed forms at the end reshape the calls whose results are arrays or filled classes.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Normenex.OmniPage.CSDK.ArgTypes;

namespace Normenex.OmniPage.CSDK
{
    /// <summary>
    /// Every member is a static P/Invoke import or a thin wrapper over one. Handles such as hdoc,
    /// hfind and page handles are plain IntPtr values, so nothing in this class tracks or frees
    /// them.
    /// </summary>
    public static class RecAPIPlus
    {
        /// <summary>
        /// Every import in this class names this one library, so the native loader resolves all
        /// entry points from the same module on the first call that needs one.
        /// </summary>
        private const string Plus = "RecApiPlus.dll";

        /// <summary>
        /// EntryPoint binds the private _-prefixed name to the export and leaves the plain name
        /// free for the managed wrapper below. CharSet.Unicode makes the StringBuilder a UTF-16
        /// buffer, while imports that set no CharSet marshal their strings with the default, ANSI.
        /// </summary>
        [DllImport(Plus, EntryPoint = "RecGetAllOutputFormats", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern RECERR _RecGetAllOutputFormats(StringBuilder formats, int capacity);

        /// <summary>The names of the output formats that direct conversion can write.</summary>
        public static RECERR RecGetAllOutputFormats(out string[] formats)
        {
            // The buffer holds 64 times FT_TEXTLEN characters, and the native call gets only this
            // room to write the whole newline-separated list.
            var list = new StringBuilder(64 * RecAPIPlusConstants.FT_TEXTLEN);
            // The size goes over as the builder's Capacity, counted in characters because the
            // import is Unicode.
            RECERR rc = _RecGetAllOutputFormats(list, list.Capacity);
            // Split runs whatever rc is. RemoveEmptyEntries drops the empty pieces left by a
            // trailing or doubled newline, so "A\nB\n" yields ["A", "B"] and an empty buffer
            // yields an empty array rather than null.
            formats = list.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // formats is filled either way, so only rc tells a failed call apart from an empty
            // list.
            return rc;
        }

        /// <summary>
        /// Closing takes the hdoc that RecCreateDoc or RecOpenDoc wrote. The IntPtr is passed by
        /// value, so the caller's variable still holds the old handle after the call.
        /// </summary>
        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecCloseDoc(int sid, IntPtr hdoc);

        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecConvert2Doc(int sid, IntPtr hdoc, string filename);

        /// <summary>
        /// hdoc is passed by ref so the native side can write the new document's handle into the
        /// caller's variable. That handle then goes to the page, save and close calls of this
        /// class.
        /// </summary>
        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecCreateDoc(int sid, string newfilename, ref IntPtr hdoc, DOCOPENMODE mode);

        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecDeleteDoc(string filename);

        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecDeletePage(int sid, IntPtr hdoc, int index);

        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecExecuteRedaction(IntPtr hdoc);

        /// <summary>
        /// The page indices go as a pointer to the array's first int, and no count goes with them.
        /// </summary>
        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecExecuteSET(int sid, IntPtr hdoc, int[] pageindices, string template);

        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecExecuteWorkflow(int sid, string workflowfile);

        /// <summary>
        /// hfind is the handle that RecFindTextFirst writes out.
        /// </summary>
        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecFindTextClose(IntPtr hfind);

        /// <summary>
        /// With ref, the native side gets a pointer to the caller's int and writes the thread count
        /// into it.
        /// </summary>
        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecGetOCRThreadCount(int sid, ref int value);

        /// <summary>
        /// pagehandle receives the page's handle by ref. RecInsertPage and RecUpdatePage take a
        /// page handle as hPage.
        /// </summary>
        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecGetPage(int sid, IntPtr hdoc, int index, ref IntPtr pagehandle);

        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecGetPageCount(int sid, IntPtr hdoc, ref int pagecount);

        /// <summary>
        /// out lets the marshaler copy the native STATISTIC back into the caller's struct without
        /// sending one in.
        /// </summary>
        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecGetPageStatistics(int sid, IntPtr hdoc, int index, out STATISTIC ps);

        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecInitPlus(string companyName, string productName);

        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecInsertPage(int sid, IntPtr hdoc, IntPtr hPage, int index);

        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecMovePage(int sid, IntPtr hdoc, int indexfrom, int indexto);

        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecOpenDoc(int sid, string existingfilename, ref IntPtr hdoc);

        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecProcessFormPagesPDF(int sid, string sampleform, string pagerange, string[] formfiles, string outputfile);

        /// <summary>
        /// [In] copies the hit's fields to the native side only, so nothing the call changes flows
        /// back into foundtext. UnmanagedType.Bool sends set as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecProcessText(IntPtr hfind, [In] FoundText foundtext, FindTextAction action, [MarshalAs(UnmanagedType.Bool)] bool set);

        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecQuitPlus();

        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecRedactText(IntPtr hfind, [In] FoundText foundtext);

        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecSaveDoc(int sid, IntPtr hdoc, string filename);

        /// <summary>
        /// The marshaler copies newtemplate out of the returned native string and frees that string
        /// with CoTaskMemFree.
        /// </summary>
        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecSETDialog(IntPtr windowhandle, int sid, IntPtr hdoc, int[] pageindices, string template, out string newtemplate);

        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecSetOCRThreadCount(int sid, int value);

        [DllImport(Plus, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR RecUpdatePage(int sid, IntPtr hdoc, int index, IntPtr hPage);

        /// <summary>
        /// [Out] makes the marshaler copy what the native side writes back into the managed object
        /// passed in, so the caller must supply an object. hfind receives the search handle.
        /// </summary>
        [DllImport(Plus, EntryPoint = "RecFindTextFirst", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _RecFindTextFirst(IntPtr hdoc, int pageindex, int position, string[] wordlist, FindTextFlags flags, int envlength, out IntPtr hfind, [Out] FoundText result);

        [DllImport(Plus, EntryPoint = "RecFindTextNext", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _RecFindTextNext(IntPtr hfind, [Out] FoundText result);

        /// <summary>
        /// The native side hands back a pointer to its array and the number of entries, and the
        /// wrapper below turns them into managed records.
        /// </summary>
        [DllImport(Plus, EntryPoint = "RecGetRPPErrorList", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _RecGetRPPErrorList(out IntPtr errors, out int count);

        [DllImport(Plus, EntryPoint = "RecProcessPagesEx", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR _RecProcessPagesEx(int sid, string docfile, string[] imagefiles, ONETOUCH_CB.CallBackDelegate callback);

        /// <summary>
        /// result is created here because the extern fills an existing object through [Out] and
        /// does not return one. The hfind it yields is the handle that RecFindTextNext,
        /// RecProcessText, RecRedactText and RecFindTextClose take.
        /// </summary>
        public static RECERR RecFindTextFirst(IntPtr hdoc, int pageindex, int position, string[] wordlist, FindTextFlags flags, int envlength, out IntPtr hfind, out FoundText result)
        {
            result = new FoundText();
            return _RecFindTextFirst(hdoc, pageindex, position, wordlist, flags, envlength, out hfind, result);
        }

        /// <summary>The next hit goes into a new FoundText, so the ones already returned keep their values.</summary>
        public static RECERR RecFindTextNext(IntPtr hfind, ref FoundText result)
        {
            result = new FoundText();
            return _RecFindTextNext(hfind, result);
        }

        public static RECERR RecGetRPPErrorList(out RPPERROR[] rppErrs)
        {
            RECERR rc = _RecGetRPPErrorList(out IntPtr array, out int count);
            // TakeArray gets the pointer and count whatever rc is, so rppErrs is assigned even
            // when the call fails.
            rppErrs = RecAPI.TakeArray<RPPERROR>(array, count);
            return rc;
        }

        public static RECERR RecProcessPagesEx(int sid, string docfile, string[] imagefiles, ONETOUCH_CB callback)
        {
            // ONETOUCH_CB.Native converts the managed callback into the delegate type the import
            // declares, and that delegate is passed for the length of this call.
            return _RecProcessPagesEx(sid, docfile, imagefiles, ONETOUCH_CB.Native(callback));
        }
    }
}
