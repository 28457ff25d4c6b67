/*
 * Wraps engine handles for form templates: a single template loaded from a file path or from an
 * in-memory buffer, a whole library of templates loaded as one handle array, and the results of
 * matching templates against pages. Each owning class holds one native handle, frees it through
 * the matching engine free call in Dispose or in the finalizer, and then zeroes or nulls it so a
 * second Dispose does nothing. FormTemplateCollection keeps the first match and walks the engine's
 * chain of further matches each time it is asked. MatchingFormTemplate reads its name, path, page
 * and page count from the engine on every property read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Normenex.OmniPage.CSDK.CAPI;
using Normenex.OmniPage.CSDK.ArgTypes;

namespace Normenex.OmniPage.CSDK.Objects
{
    /// <summary>A class representing a form template loaded from a form template file</summary>
    public class FormTemplatePage : IDisposable
    {
        /// <summary>
        /// Backing field for Settings. The setter never stores null, so the native calls that pass
        /// Settings.settingID always have a collection to read.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)][DebuggerBrowsable(DebuggerBrowsableState.Never)] internal SettingCollection settings;

        /// <summary>Loads the form template file specified into the object.</summary>
        /// <param name="filename">Full path to the form template file.</param>
        /// <param name="settings">If no settings collection is passed the object will be created with the settings established by the SettingsCollection.GlobalSettings.</param>
        public FormTemplatePage(string filename, SettingCollection settings = null)
        {
            // Starts at zero so that Dispose frees nothing if the engine never hands back a
            // handle.
            hformtemplatepage = IntPtr.Zero;
            // Goes through the property, so a null argument becomes a new SettingCollection before
            // settingID is read on the next line.
            Settings = settings;
            // The engine fills the handle by reference, and its status goes to
            // CSDKException.Check.
            var err = RecAPI.kRecLoadFormTemplate(Settings.settingID, ref hformtemplatepage, filename);
            CSDKException.Check(err);
        }

        /// <summary>
        /// Native template handle owned by this object and released only in Dispose(bool).
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)][EditorBrowsable(EditorBrowsableState.Never)] internal IntPtr hformtemplatepage;

        /// <summary>A collection of settings that will be used, and any inheritance through the collections is honored, i.e. this collection can inherit from the SettingCollection.GlobalSettings or any other collection.</summary>
        public SettingCollection Settings
        {
            // if someone is silly enough to set Settings = null they get a default setting
            get { return settings; }
            // A null value is replaced with a fresh collection, so the getter never returns null.
            set { settings = (value == null) ? new SettingCollection() : value; }
        }

        /// <summary>Creates a temporary file of the passed buffer using the form template file data embedded in it.</summary>
        /// <param name="buffer">buffer of data from a form template file</param>
        /// <param name="settings">If no settings collection is passed the object will be created with the settings established by the SettingsCollection.GlobalSettings.</param>
        public FormTemplatePage(byte[] buffer, SettingCollection settings = null)
        {
            hformtemplatepage = IntPtr.Zero;
            Settings = settings;

            // err carries the first failure through every later step. Each step runs only while
            // err still tests as success, and cleanup calls that run after a failure are made
            // without storing their result, so they cannot hide it.
            RECERR err = RECERR.REC_OK;
            IntPtr rc_pFileToRemove = IntPtr.Zero;
            IntPtr rc_pRemoteFileName = IntPtr.Zero;

            IntPtr filehandle = IntPtr.Zero;
            UInt32 actualbytes = 0;
            // Engine file name built from this object's hash code. The same name is used to write
            // the file, load it and remove it.
            var filename = "*file" + GetHashCode().ToString();

            // Opens the file for create and write. The out handle is tested below to decide
            // whether close and remove are needed.
            err = Engine.kRecOpenW(filename, Engine.FILEOPENFLAGS.RC_CREATE | Engine.FILEOPENFLAGS.RC_WRITE, out filehandle);
            if (CSDKException.Check(err, false))
                err = Engine.kRecWrite(filehandle, buffer, (UInt32)buffer.Length, out actualbytes);
            // Close is needed whenever the open produced a handle. Example: if the write fails,
            // err keeps the write error and the close result is discarded.
            if (filehandle != IntPtr.Zero)
            {
                if (CSDKException.Check(err, false))
                    err = Engine.kRecClose(filehandle);
                else
                    Engine.kRecClose(filehandle);
            }

            // The template is loaded from the written file only when open, write and close all
            // succeeded.
            if (CSDKException.Check(err, false))
                err = RecAPI.kRecLoadFormTemplate(Settings.settingID, ref hformtemplatepage, filename);

            // The file is removed after a successful load or after a failure. In the failure case
            // the remove result is not kept, so it cannot overwrite the earlier error.
            if (filehandle != IntPtr.Zero)
            {
                if (CSDKException.Check(err, false))
                    err = Engine.kRecRemoveW(filename, out rc_pFileToRemove, out rc_pRemoteFileName);
                else
                    Engine.kRecRemoveW(filename, out rc_pFileToRemove, out rc_pRemoteFileName);
                // Frees the buffer that the remove call returned through rc_pFileToRemove.
                Engine.kRecFree(rc_pFileToRemove);
            }

            // Reports the first failure from open, write, close, load or remove, and only after
            // the cleanup above has run.
            CSDKException.Check(err);
        }

        /// <summary>Frees the object, with or without being in a using block. Frees the file referenced by this object aswell.</summary>
        public void Dispose()
        {
            Dispose(true);
            // The finalizer would only repeat the same free, so it is switched off after an
            // explicit Dispose.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Zeroing after the free makes repeated calls, or a later finalizer run, do nothing.
            if (hformtemplatepage != IntPtr.Zero)
                RecAPI.kRecFreeFormTemplate(hformtemplatepage);
            hformtemplatepage = IntPtr.Zero;
        }

        ~FormTemplatePage()
        {
            Dispose(false);
        }

        /// <summary>Get information from the form template file describing the name of the file loaded as well as the form path and page index the template was created with. If this object was created with a passed buffer the fullname, form path, and form page index cannot be determined.</summary>
        /// <param name="fullname">the file path of the form template file</param>
        /// <param name="formpath">the path of the form used to create the template</param>
        /// <param name="page">the text page index of the form used to create the template</param>
        public void GetInfo(out string fullname, out string formpath, out int page)
        {
            // Reads the stored file path, form path and page index from the engine for the loaded
            // handle.
            CSDKException.Check(RecAPI.kRecGetFormTemplateInfo(hformtemplatepage, out fullname, out formpath, out page));
        }
    }

    /// <summary>An object providing access to form template files in a library file</summary>
    public class FormTemplateLibrary : IDisposable
    {
        /// <summary>
        /// Handles of every template in the library as returned by the engine. They are freed
        /// together as one array.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)][DebuggerBrowsable(DebuggerBrowsableState.Never)] internal IntPtr[] hformtemplatepages;
        [EditorBrowsable(EditorBrowsableState.Never)][DebuggerBrowsable(DebuggerBrowsableState.Never)] internal SettingCollection settings;

        /// <summary>Loads all the form template files from the file specified</summary>
        /// <param name="filename">The full path of the file containing form templates</param>
        /// <param name="settings">If no settings collection is passed the object will be created with the settings established by the SettingsCollection.GlobalSettings.</param>
        /// <param name="loadsettings">Whether or not to load the FTL file settings, be careful of side-effects when doing so</param>
        public FormTemplateLibrary(String filename, SettingCollection settings = null, bool loadsettings = true)
        {
            Settings = settings;
            // loadsettings is passed straight to the engine along with settingID, and the engine
            // fills the handle array by reference.
            var err = RecAPI.kRecLoadFormTemplateLibrary(Settings.settingID, filename, loadsettings, ref hformtemplatepages);
            CSDKException.Check(err);
        }

        /// <summary>A collection of settings that will be used, and any inheritance through the collections is honored, i.e. this collection can inherit from the SettingCollection.GlobalSettings or any other collection.</summary>
        public SettingCollection Settings
        {
            // if someone is silly enough to set Settings = null they get a default setting
            get { return settings; }
            set { settings = (value == null) ? new SettingCollection() : value; }
        }

        /// <summary>Frees the object, with or without being in a using block.</summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Null marks the array as already freed, so a second Dispose or the finalizer skips
            // the free.
            if (hformtemplatepages != null)
                RecAPI.kRecFreeFormTemplateArray(hformtemplatepages);
            hformtemplatepages = null;
        }

        ~FormTemplateLibrary()
        {
            Dispose(false);
        }
    }

    /// <summary>A class representing the results from OmniPage using one or more form template to find newly unrecognized pages</summary>
    public class FormTemplateCollection : IDisposable
    {
        /// <summary>
        /// First match, supplied at construction. The rest of the chain is reached from its
        /// matching id.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)][DebuggerBrowsable(DebuggerBrowsableState.Never)] internal MatchingFormTemplate firstid;
        [EditorBrowsable(EditorBrowsableState.Never)][DebuggerBrowsable(DebuggerBrowsableState.Never)] internal IntPtr hformtemplatecollection = IntPtr.Zero;

        /// <summary>
        /// Takes the collection handle, which Dispose frees. The first match object is only kept as
        /// a reference.
        /// </summary>
        internal FormTemplateCollection(MatchingFormTemplate id, IntPtr collection)
        {
            hformtemplatecollection = collection;
            firstid = id;
        }

        /// <summary>Get a string that represents the information recorded by the matching process in the cash (a 'find' tag)</summary>
        public String FindInfo
        {
            get
            {
                string findinfo;
                // Queried from the engine on each read and not cached.
                var err = RecAPI.kRecGetFindFormTemplateInfo(hformtemplatecollection, out findinfo);
                CSDKException.Check(err);
                return findinfo;
            }
        }

        /// <summary>Get all the MatchingFormTemplate contained in this collection</summary>
        public MatchingFormTemplate[] MatchingTemplateIDs
        {
            get
            {
                // The list is rebuilt on every read, starting with firstid and then following the
                // engine's next-match links. Example: first match A, the engine returns B after A
                // and a zero handle after B, giving [A, B].
                var templates = new List<MatchingFormTemplate>();
                templates.Add(firstid);
                var id = firstid.formtemplatematchingid;
                IntPtr nextid = IntPtr.Zero;
                Int32 nextconf = 0;
                var err = RecAPI.kRecGetNextMatchingTemplate(id, out nextid, out nextconf);
                // The loop ends when the engine returns a zero handle for the next match or when
                // the status check yields false.
                while (CSDKException.Check(err) && nextid != IntPtr.Zero)
                {
                    // The engine's integer confidence is stored as the double behind Confidence.
                    templates.Add(new MatchingFormTemplate(nextid, nextconf));
                    // Advancing id moves the next query one step further down the chain.
                    id = nextid;
                    nextid = IntPtr.Zero;
                    err = RecAPI.kRecGetNextMatchingTemplate(id, out nextid, out nextconf);
                }
                return templates.ToArray();
            }
        }

        /// <summary>Frees the object, with or without being in a using block.</summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (hformtemplatecollection != IntPtr.Zero)
                RecAPI.kRecFreeFormTemplateCollection(hformtemplatecollection);
            hformtemplatecollection = IntPtr.Zero;
        }
        ~FormTemplateCollection()
        {
            Dispose(false);
        }
    }

    /// <summary>A class representing the result of a form template being matched to a form page</summary>
    public class MatchingFormTemplate
    {
        /// <summary>
        /// Engine id of this match. It is the key for every info query and the starting point for
        /// walking to the next match.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)][DebuggerBrowsable(DebuggerBrowsableState.Never)] internal IntPtr formtemplatematchingid = IntPtr.Zero;
        [EditorBrowsable(EditorBrowsableState.Never)][DebuggerBrowsable(DebuggerBrowsableState.Never)] internal double confidence;
        /// <summary>
        /// Holds no native resource of its own, which is why this class has no Dispose.
        /// </summary>
        internal MatchingFormTemplate(IntPtr templateid, double templateconfidence)
        {
            formtemplatematchingid = templateid;
            confidence = templateconfidence;
        }

        /// <summary>Get the confidence of this match</summary>
        public double Confidence
        {
            get { return confidence; }
        }

        /// <summary>Get the name of the form template that was matched</summary>
        public String Name
        {
            get
            {
                string fullname;
                string name;
                int page;
                // Each property makes its own engine query with this id and returns one of the
                // outputs, so reading several properties makes several calls.
                var err = RecAPI.kRecGetMatchingInfo(formtemplatematchingid, out fullname, out name, out page);
                CSDKException.Check(err);
                return name;
            }
        }

        /// <summary>Get the file name and path of the form template that was matched</summary>
        public String FullName
        {
            get
            {
                string fullname;
                // Shorter overload that returns only the template's full path.
                var err = RecAPI.kRecGetMatchingInfo(formtemplatematchingid, out fullname);
                CSDKException.Check(err);
                return fullname;
            }
        }

        /// <summary>Get the first matched form page of the form template</summary>
        public int PageNumber
        {
            get
            {
                string fullname;
                string name;
                int page;
                var err = RecAPI.kRecGetMatchingInfo(formtemplatematchingid, out fullname, out name, out page);
                CSDKException.Check(err);
                return page;
            }
        }

        /// <summary>Get the number of form pages matched to pages</summary>
        public int PageCount
        {
            get
            {
                string fullname;
                string name;
                int page;
                int rpagecount;
                // Only this overload returns the matched page count, in its fifth output.
                var err = RecAPI.kRecGetMatchingInfo(formtemplatematchingid, out fullname, out name, out page, out rpagecount);
                CSDKException.Check(err);
                return rpagecount;
            }
        }
    }
}
