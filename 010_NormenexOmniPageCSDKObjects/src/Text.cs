/*
 * Searches a document's recognized text and acts on the hits. One search handle is kept per Text
 * object. It is opened by FindOne or FindAll, and it is closed when a new search starts, when
 * Dispose runs, or by the finalizer. Redact(FoundText) and Process use that handle, so they act on
 * the latest search made through the same instance, while Redact() needs only the document handle.
 * Every engine status goes through CSDKException.Check, and the not-found status is what empties
 * or ends a search.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Normenex.OmniPage.CSDK.CAPI;
using Normenex.OmniPage.CSDK.ArgTypes;

namespace Normenex.OmniPage.CSDK.Objects
{
    /// <summary>An object used to find text and redact text in recognized documents</summary>
    public class Text : IDisposable
    {
        /// <summary>
        /// Document whose handle is searched. It is used by FindOne, FindAll and Redact().
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)][DebuggerBrowsable(DebuggerBrowsableState.Never)] internal Document doc;
        /// <summary>
        /// Find handle from the last RecFindTextFirst. It is zero when no search is open.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)][DebuggerBrowsable(DebuggerBrowsableState.Never)] internal IntPtr hfind = System.IntPtr.Zero;

        /// <summary>
        /// Each read of Document.Text builds a new Text, so a search and the redactions based on it
        /// must use the same instance.
        /// </summary>
        internal Text(Document doc)
        {
            this.doc = doc;
        }

        /// <summary>Frees the find text handle being used. Required to be called when done with this object and has searched multiple times with RecFindTextFirst. If RecFindTextNext or RecFindTextNext is called until it fails, the find text handle is automatically released by the engine.</summary>
        public void Dispose()
        {
            // Dispose(true) closes the handle and also suppresses finalization.
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Closing only a nonzero handle and zeroing it afterwards lets Dispose run any number
            // of times.
            if (hfind != IntPtr.Zero)
                RecAPIPlus.RecFindTextClose(hfind);
            hfind = IntPtr.Zero;
            // The search methods call Dispose(false) only to close a previous handle, so that path
            // does not suppress finalization.
            if (disposing)
                GC.SuppressFinalize(this);
        }

        ~Text()
        {
            Dispose(false);
        }

        /// <summary>Search for the first occurence of any of the words in the searchwordslist using the flags and env in a document beginning at the given page index and position</summary>
        /// <param name="pageindex">pageindex specifies the page number to begin the search at, pageindex is indicated 0 through the number of pages</param>
        /// <param name="position">position specifies the character position to begin the search at. If position is 0, then the find text begins the search with the first character of the specified page. If position is -1, then the find text begins the search with the last character of the first page of the document</param>
        /// <param name="wordlist">wordslist is an array of strings to search for. Strings in this list can include wildcard characters ? to represent any single character, and * to represent a series of 0 or more characters.</param>
        /// <param name="flags">flags can be found in PluginDefs.h and described by the enumeration FindTextFlags</param>
        /// <param name="envlength">envlength specifies the number of characters to include before and after text found. The env character count can be off a little due to the accuracy OmniPage internally stores the characters that build up words (word widths, character widths, letter by letter storage). If the font size of the recognized document is small this number will be less exact.</param>
        public FoundText FindOne(int pageindex, int position, string[] wordlist, FindTextFlags flags, int envlength)
        {
            // Closes the handle of any earlier search before RecFindTextFirst overwrites hfind.
            Dispose(false);
            FoundText result = null;
            // hfind receives the new search handle, which stays open for Redact, Process or
            // Dispose.
            var err = RecAPIPlus.RecFindTextFirst(doc.hdoc, pageindex, position, wordlist, flags, envlength, out hfind, out result);
            CSDKException.Check(err);
            // A not-found status yields null instead of a result.
            if (err == RECERR.REC_W_NOTFOUND)
                return null;

            return result;
        }

        /// <summary>Search for all occurences of any of the words in the searchwordslist using the flags and env in a document beginning at the given page index and position</summary>
        /// <param name="pageindex">pageindex specifies the page number to begin the search at, pageindex is indicated 0 through the number of pages</param>
        /// <param name="position">position specifies the character position to begin the search at. If position is 0, then the find text begins the search with the first character of the specified page. If position is -1, then the find text begins the search with the last character of the first page of the document</param>
        /// <param name="wordlist">wordslist is an array of strings to search for. Strings in this list can include wildcard characters ? to represent any single character, and * to represent a series of 0 or more characters.</param>
        /// <param name="flags">flags can be found in PluginDefs.h and described by the enumeration FindTextFlags</param>
        /// <param name="envlength">envlength specifies the number of characters to include before and after text found. The env character count can be off a little due to the accuracy OmniPage internally stores the characters that build up words (word widths, character widths, letter by letter storage). If the font size of the recognized document is small this number will be less exact.</param>
        public FoundText[] FindAll(int pageindex, int position, string[] wordlist, FindTextFlags flags, int envlength)
        {
            // Same reset as in FindOne, so a new search never leaves the previous handle open on
            // this instance.
            Dispose(false);
            FoundText result = null;
            var results = new System.Collections.Generic.List<FoundText>();
            var err = RecAPIPlus.RecFindTextFirst(doc.hdoc, pageindex, position, wordlist, flags, envlength, out hfind, out result);
            CSDKException.Check(err);
            // The first hit comes from RecFindTextFirst and each later hit from RecFindTextNext,
            // and the loop stops at the not-found status. Example: three hits take one First call
            // and three Next calls, the last returning not-found, giving an array of three.
            while (err != RECERR.REC_W_NOTFOUND)
            {
                results.Add(result);
                err = RecAPIPlus.RecFindTextNext(hfind, ref result);
                CSDKException.Check(err);
            }
            // If the first call already reports not found, the loop never runs and an empty array
            // is returned.
            return results.ToArray();
        }

        /// <summary>Redact the area on a single page in the passed instance of TextFound (can be found in Pageplugin.h and described by FoundText). This clear (top-lters) and black (background fills) regions of the image where the found text is based on an 'enhanced bounding box'. An enhanced bounding box specifies the original bounding box which might contain envlength (in RecFindTextFirst, RecFindTextNext, and RecFindTextNextSchema) characters around the word in its left, top, right and bottom extensions. The exact extensions may differ from the user specified envlength due to the accuracy OmniPage internally stores the characters that build up words (word widths, character widths, letter by letter storage). The top and bottom extensions regions will be only non zero if there is any non-zero area above or below respectively. The result is exactly an enlarge of the original bounding box where the image area is not retopped (all-white rows or columns in the top or bottom extension are not eliminated, and also those rows/columns that are intersecting the bounding box are not eliminated). This action can only be done once on each page (on all finds) and must be executed after a search for text is done. refer to the its param foundtext</summary>
        /// <param name="foundtext">Result of an earlier Text search</param>
        public void Redact(FoundText foundtext)
        {
            // Uses the handle from this instance's last search, so FindOne or FindAll must have
            // run on the same object first.
            var err = RecAPIPlus.RecRedactText(hfind, foundtext);
            CSDKException.Check(err);
        }

        /// <summary>Redact the area on a one or more all pages (see RecRedactText) depending on the flag FLAG_ALLPAGES which defines the pages to search. The search string and the settings used to search are taken from the last text search performed. This clear (top-crop) and black (background fills) regions of the image where the found text is based on an 'enhanced bounding box'. This action can only be done once on each page (on all finds) and must be executed after a search for text is done.</summary>
        public void Redact()
        {
            // Needs no FoundText and no find handle, only the document handle.
            var err = RecAPIPlus.RecExecuteRedaction(doc.hdoc);
            CSDKException.Check(err);
        }

        /// <summary>Perform the action on the passed instance of TextFound (can be found in Pageplugin.h and described by FoundText) with an 'enhanced bounding box'. An enhanced bounding box specifies the original bounding box which might contain envlength (in RecFindTextFirst, RecFindTextNext, and RecFindTextNextSchema) characters around the word in its left, top, right and bottom extensions. The exact extensions may differ from the user specified envlength due to the accuracy OmniPage internally stores the characters that build up words (word widths, character widths, letter by letter storage). The top and bottom extensions regions will be only non zero if there is any non-zero area above or below respectively. The result is exactly an enlarge of the original bounding box where the image area is not retopped (all-white rows or columns in the top or bottom extension are not eliminated, and also those rows/columns that are intersecting the bounding box are not eliminated). This action can be complemented and only one of the two (or on all pages using RecExecuteRedaction if set is false) can be done on each page (on all finds) since it overrides the settings of previous execution.</summary>
        /// <param name="foundtext">Results of the find</param>
        /// <param name="action">What to do: Highlight, Crop, or Surround</param>
        /// <param name="set">Set setting values to TRUE or revert back to FALSE</param>
        public void Process(FoundText foundtext, FindTextAction action, bool set)
        {
            // set is passed through to switch the chosen action on or back off for this hit. It
            // uses the same search handle as Redact.
            var err = RecAPIPlus.RecProcessText(hfind, foundtext, action, set);
            CSDKException.Check(err);
        }
    }
}
