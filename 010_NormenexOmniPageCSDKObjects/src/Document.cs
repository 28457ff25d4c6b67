/*
 * Owns one engine document handle, either created new or opened from an existing file, and routes
 * every page and file operation through it together with the settingID of its Settings. Pages go
 * in and out as Page wrappers around native page handles. InsertPage and UpdatePage force
 * FreehPageAfterInsert off for the length of the engine call and then restore it. Text gives a
 * fresh search object bound to this document. Dispose closes the handle with the same settingID,
 * so Settings must stay set for the life of the object.
 */
using System;
using System.ComponentModel;
using Normenex.OmniPage.CSDK.CAPI;
using Normenex.OmniPage.CSDK.ArgTypes;
using System.Diagnostics;

namespace Normenex.OmniPage.CSDK.Objects
{
    /// <summary>A class representing a recognized OmniPage document (RDM file)</summary>
    public class Document : IDisposable
    {
        /// <summary>
        /// Never null, because the internal setter replaces null with a new collection. Dispose and
        /// every page call rely on it for settingID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)][DebuggerBrowsable(DebuggerBrowsableState.Never)] internal SettingCollection settings;

        /// <summary>Creates a new object, typically one would use this constructor to create a new OmniPage document (Save actually creates the document file)</summary>
        /// <param name="newfilename">Filename to be used in conjunction with Save</param>
        /// <param name="mode">Accompanimate DOCOPENMODE settings</param>
        /// <param name="settings">If no settings collection is passed the object will be created with the settings established by the SettingCollection.GlobalSettings.</param>
        public Document(string newfilename, DOCOPENMODE mode, SettingCollection settings = null)
        {
            // Zero until the engine fills it, so Dispose skips the close if creation fails.
            hdoc = IntPtr.Zero;
            Settings = settings;
            // The engine fills hdoc by reference from newfilename and mode.
            var err = RecAPIPlus.RecCreateDoc(Settings.settingID, newfilename, ref hdoc, mode);
            CSDKException.Check(err);
        }

        /// <summary>
        /// Native document handle, closed only in Dispose(bool).
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)][EditorBrowsable(EditorBrowsableState.Never)] internal IntPtr hdoc;

        /// <summary>Opens an existing OmniPage document for reading Opens an existing OmniPage document for reading</summary>
        /// <param name="existingfilename">Existing filename, from a previous use of Save.</param>
        /// <param name="settings">If no settings collection is passed the object will be created with the settings established by the SettingCollection.GlobalSettings.</param>
        public Document(string existingfilename, SettingCollection settings = null)
        {
            hdoc = IntPtr.Zero;
            Settings = settings;
            // Opens the existing file and fills hdoc by reference.
            var err = RecAPIPlus.RecOpenDoc(Settings.settingID, existingfilename, ref hdoc);
            CSDKException.Check(err);
        }

        /// <summary>Frees the object, with or without being in a using block </summary>
        public void Dispose()
        {
            // Dispose(true) both closes the handle and suppresses finalization.
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Closing needs Settings.settingID as well as the handle. Zeroing afterwards makes a
            // second Dispose do nothing.
            if (hdoc != IntPtr.Zero)
                RecAPIPlus.RecCloseDoc(Settings.settingID, hdoc);
            hdoc = IntPtr.Zero;
            if (disposing)
                GC.SuppressFinalize(this);
        }

        ~Document()
        {
            Dispose(false);
        }

        /// <summary>A collection of settings that will be used, and any inheritance through the collections is honored, i.e. this collection can inherit from the SettingCollection.GlobalSettings or any other collection.</summary>
        public SettingCollection Settings
        {
            // can't be null, but can set a setting to null (not change the settings member) and set a new object's settings to null and have a working default anyways
            get { return settings; }
            // Only code in this assembly can replace the collection after construction.
            internal set { settings = (value == null) ? new SettingCollection() : value; }
        }

        /// <summary>Creates an OmniPage document (.RDM file)</summary>
        /// <param name="filename">Filename, overriding the new file name given when calling constructor</param>
        public void Save(String filename)
        {
            var err = RecAPIPlus.RecSaveDoc(Settings.settingID, hdoc, filename);
            CSDKException.Check(err);
        }

        /// <summary>Deletes a file associated with this OmniPage document</summary>
        public static void Delete(String filename)
        {
            // Static, because it works on a file name and needs no open document.
            var err = RecAPIPlus.RecDeleteDoc(filename);
            CSDKException.Check(err);
        }

        /// <summary>Returns the number of pages in this OmniPage document</summary>
        public Int32 PageCount
        {
            get
            {
                // Read from the engine on every access.
                Int32 pagecount = 0;
                var err = RecAPIPlus.RecGetPageCount(Settings.settingID, hdoc, ref pagecount);
                CSDKException.Check(err);
                return pagecount;
            }
        }

        /// <summary>Deletes a page from a OmniPage document using the specified index</summary>
        /// <param name="index">Page number to remove, starting at 0</param>
        public void DeletePage(int index)
        {
            var err = RecAPIPlus.RecDeletePage(Settings.settingID, hdoc, index);
            CSDKException.Check(err);
        }

        /// <summary>Moves the page of a OmniPage document using specified indices</summary>
        /// <param name="indexfrom">Page number source index, starting at 0</param>
        /// <param name="indexto">Page number destination index</param>
        public void MovePage(int indexfrom, int indexto)
        {
            var err = RecAPIPlus.RecMovePage(Settings.settingID, hdoc, indexfrom, indexto);
            CSDKException.Check(err);
        }

        /// <summary>Inserts a page into a OmniPage document using the specified index</summary>
        /// <param name="page">Page to insert into the document</param>
        /// <param name="index">Page number to insert at, starting at 0</param>
        public void InsertPage(Page page, int index)
        {
            // Locking the settings serializes inserts and updates that share this collection, and
            // locking the page serializes those that pass the same Page object.
            lock (Settings)
            lock (page)
            {
                // The current value is saved so the finally block can put it back.
                var freeh = Settings["APIPlus.FreehPageAfterInsert"].BoolValue;
                Settings["APIPlus.FreehPageAfterInsert"].BoolValue = false;
                try
                {
                    var err = RecAPIPlus.RecInsertPage(Settings.settingID, hdoc, page.Handle, index);
                    CSDKException.Check(err);
                }
                finally
                {
                    // Restored even when the insert call or its check throws.
                    Settings["APIPlus.FreehPageAfterInsert"].BoolValue = freeh;
                }
            }
        }

        /// <summary>Updates/replaces a page into a OmniPage document using the specified index</summary>
        /// <param name="page">Page to insert into the document</param>
        /// <param name="index">Page number to update/replace, starting at 0</param>
        public void UpdatePage(Page page, int index)
        {
            lock (Settings)
            lock (page)
            {
                var freeh = Settings["APIPlus.FreehPageAfterInsert"].BoolValue;
                Settings["APIPlus.FreehPageAfterInsert"].BoolValue = false;
                try
                {
                    // Argument order differs from RecInsertPage: here the index comes before the
                    // page handle.
                    var err = RecAPIPlus.RecUpdatePage(Settings.settingID, hdoc, index, page.Handle);
                    CSDKException.Check(err);
                }
                finally
                {
                    Settings["APIPlus.FreehPageAfterInsert"].BoolValue = freeh;
                }
            }
        }

        /// <summary>Gets the statistical information about a page from a OmniPage document with the specified index</summary>
        /// <param name="index">Page number, starting at 0</param>
        /// <returns>Statistics about a page in a OmniPage document includes accuracy and confidence, character and word counts</returns>
        public CSDK.ArgTypes.STATISTIC GetPageStatistics(int index)
        {
            STATISTIC ps;
            var err = RecAPIPlus.RecGetPageStatistics(Settings.settingID, hdoc, index, out ps);
            CSDKException.Check(err);
            return ps;
        }

        /// <summary>Gets a fully enumerated page object from a OmniPage document using the specified index. If corrections were made on the page, they are kept and adopted as part of the returned page. To retrieve images of the original corrected image, use <see cref="Page.GetImage"/></summary>
        /// <param name="index">Page number to get, starting at 0</param>
        /// <returns>Returns a page with a loaded OCR result and zones, disposing it will dispose the wrapper but not the underlying hot handle stored in the OmniPage document. Corrections are copied over when this instance is disposed.</returns>
        public Page GetPage(int index)
        {
            IntPtr pagehandle = IntPtr.Zero;
            // The engine returns the page handle by reference, and the wrapper is built with this
            // document's Settings.
            var err = RecAPIPlus.RecGetPage(Settings.settingID, hdoc, index, ref pagehandle);
            CSDKException.Check(err);
            return Page.CreatePage(pagehandle, Settings);
        }

        /// <summary>Converts the current OmniPage document into a specified format using the specified filename.</summary>
        /// <param name="filename">Use to specify the export directory and output file name as well as load the format can also specify to create an archive callback</param>
        public void Convert(String filename)
        {
            // filename is passed unchanged with settingID, and the engine reads the output
            // location and format from it.
            var err = RecAPIPlus.RecConvert2Doc(Settings.settingID, hdoc, filename);
            CSDKException.Check(err);
        }

        /// <summary>Returns a object for search and redaction via text</summary>
        public Text Text
        {
            // A new Text is built on every read, each with its own search handle. Keep one
            // instance to redact the results of its own search.
            get { return new Text(this); }
        }

        public void SETDialog(IntPtr windowhandle, int[] pageindices, string template, out string newtemplate)
        {
            // pageindices and template go to the engine dialog shown for windowhandle, and the
            // template it returns comes back in newtemplate.
            var err = RecAPIPlus.RecSETDialog(windowhandle, Settings.settingID, hdoc, pageindices, template, out newtemplate);
            CSDKException.Check(err);
        }

        public void ExecuteSET(int[] pageindices, string template)
        {
            // Applies the given template to the listed pages with no dialog.
            var err = RecAPIPlus.RecExecuteSET(Settings.settingID, hdoc, pageindices, template);
            CSDKException.Check(err);
        }
    }
}
