/*
 * Wraps a native handle to an image file opened from disk and sends every page, password and PDF
 * query through that handle to the RecAPI layer. The constructor opens the file and stores the
 * handle. Instance members then pass it, mostly together with Settings.settingID, to a native call
 * whose status code CSDKException.Check turns into an exception. Dispose and the finalizer close
 * the handle and reset it to zero, so instance members must be called before disposal. Pack and
 * IsMultipageFormat are static and need no opened file.
 */
using AT = Normenex.OmniPage.CSDK.ArgTypes;
using API = Normenex.OmniPage.CSDK.RecAPI;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;

namespace Normenex.OmniPage.CSDK.Objects
{
    /// <summary>
    /// Represents an image file that is opened from disk
    /// </summary>
    public class ImageFile : IDisposable
    {
        /// <summary>
        /// Returns the Settings object for this image file
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal SettingCollection settings;
        /// <summary>
        /// The handle of the opened image file
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IntPtr himagefile = IntPtr.Zero;

        /// <summary>
        /// Instantiates a new image file object and opens it from disk
        /// </summary>
        /// <param name="filename">the name of the file to open</param>
        /// <param name="mode">the open mode - read, write, read-write, etc.</param>
        /// <param name="filetype">the type of the file</param>
        /// <param name="settings">the optional SettingCollection. If none is provided, a new default SettingCollection will be provided</param>
        public ImageFile(String filename, AT.FILEOPENMODE mode, AT.IMF_FORMAT filetype, SettingCollection settings = null)
        {
            // Assigning through the Settings property rather than the field turns a null argument
            // into a new default SettingCollection, so later reads of Settings.settingID do not
            // hit a null reference.
            Settings = settings;
            // The native open writes the handle that every later instance call relies on; if Check
            // throws, the constructor fails and FileName is never set.
            CSDKException.Check(API.kRecOpenImgFile(filename, out himagefile, mode, filetype));
            // FileName is only recorded once the open has succeeded.
            FileName = filename;
        }

        /// <summary>
        /// Returns the SettingsCollection associated with this ImageFile
        /// </summary>
        public SettingCollection Settings
        {
            get { return settings; }
            // Assigning null through this setter stores a fresh default collection instead, so
            // values set here are never null.
            set { settings = value == null ? new SettingCollection() : value; }
        }

        /// <summary>
        /// Explicitly disposes the ImageFile. It will also be disposed of when the garbage collector cleans it up.
        /// </summary>
        public void Dispose()
        {
            // Both the explicit path and the finalizer go through Dispose(bool), so closing the
            // handle is written only once.
            Dispose(true);
            // The handle is already closed and zeroed at this point, so the finalizer has nothing
            // left to do and is skipped.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose called by the public method and also the destructor
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The zero check makes repeated disposal harmless: a second Dispose call, or the
            // finalizer after Dispose, finds a zero handle and does not close it again.
            if(himagefile != IntPtr.Zero)
            {
                // The close call's status code is not passed to CSDKException.Check, so disposal
                // does not throw on a native close error.
                API.kRecCloseImgFile(himagefile);
            }
            // Resetting to zero marks the object as closed; instance members called after this
            // pass a zero handle to the native layer.
            himagefile = IntPtr.Zero;
        }

        /// <summary>
        /// Garbage collection handler
        /// </summary>
        ~ImageFile()
        {
            // The disposing flag is not read in Dispose(bool), so the finalizer closes the handle
            // the same way an explicit Dispose does.
            Dispose(false);
        }

        /// <summary>
        /// Returns the number of pages in this image file
        /// </summary>
        public int PageCount
        {
            get
            {
                int res;
                // Each read queries the native layer again, so the value reflects deletes, copies
                // or inserts made earlier through this object.
                CSDKException.Check(API.kRecGetImgFilePageCount(himagefile, out res));
                return res;
            }
        }

        /// <summary>
        /// Returns the current page index within this image file
        /// </summary>
        public int PageIndex
        {
            get
            {
                int res = 0;
                // The native call takes this by ref, so it must be initialised before the call;
                // the 0 is returned only if the native side leaves it unchanged and reports
                // success.
                CSDKException.Check(API.kRecGetImgFilePageIndex(himagefile, ref res));
                return res;
            }
        }

        /// <summary>
        /// Returns the name of this image file
        /// </summary>
        public String FileName
        {
            get; internal set;
        }

        /// <summary>
        /// Returns the level of PDF encryption used in this file, if any
        /// </summary>
        public AT.ENCRYPT_LEVEL PDFEncryptionLevel
        {
            get
            {
                // ENCRYPT_NONE is only the initial value that the ref parameter requires; a
                // successful call overwrites it with the file's actual level.
                AT.ENCRYPT_LEVEL res = AT.ENCRYPT_LEVEL.ENCRYPT_NONE;
                CSDKException.Check(API.kRecGetPDFEncLevel(himagefile, ref res));
                return res;
            }
        }

        /// <summary>
        /// Sets the PDF password
        /// </summary>
        public String PDFPassword
        {
            set
            {
                // The property is write-only, and unlike SetPassword it sends no setting ID and no
                // password mode.
                CSDKException.Check(API.kRecSetPdfPassword(himagefile, value));
            }
        }

        /// <summary>
        /// Sets the PDF password using the specified mode
        /// </summary>
        /// <param name="password">the password to apply</param>
        /// <param name="mode">the password mode</param>
        public void SetPassword(String password, AT.PDF_PASSWORD_MODE mode)
        {
            // The mode selects which kind of PDF password is applied; GetPDFRestrictions takes the
            // same enum type.
            CSDKException.Check(API.kRecSetPdfPasswordEx(Settings.settingID, himagefile, password, mode));
        }

        /// <summary>
        /// Returns information about the specified page in this image file
        /// </summary>
        /// <param name="index">the 0-based page index within this image file</param>
        /// <param name="info">an IMG_INFO object to receive information about the page</param>
        /// <param name="format">an AT.IMF_FORMAT object to receive the image format of the page</param>
        public void GetPageInfo(int index, out AT.IMG_INFO info, out AT.IMF_FORMAT format)
        {
            // Both outputs are filled by the native call; if Check throws, the caller receives the
            // exception and not the values.
            CSDKException.Check(API.kRecGetImgFilePageInfo(Settings.settingID, himagefile, index, out info, out format));
        }

        /// <summary>
        /// Deletes the indicated page from this image file
        /// </summary>
        /// <param name="index">the 0-based page index within this image file</param>
        public void DeletePage(int index)
        {
            // The index is 0-based, so deleting index 0 removes the first page.
            CSDKException.Check(API.kRecDeleteImgFilePage(Settings.settingID, himagefile, index));
        }

        /// <summary>
        /// Indicates whether the specifed image format supports multipage images or not
        /// </summary>
        /// <param name="format">the format in question</param>
        /// <returns>true if the specified format is multipage, false if not</returns>
        static public bool IsMultipageFormat(AT.IMF_FORMAT format)
        {
            bool res = false;
            // Static helper that needs no opened file; it asks the native layer about a format
            // value alone, e.g. before deciding whether to copy more than one page into a file.
            CSDKException.Check(API.kRecIsMultipageImgFileFormat(format, out res));
            return res;
        }

        /// <summary>
        /// Copies a page of another image file into this image file
        /// </summary>
        /// <param name="index">the destination page index</param>
        /// <param name="sourcefile">the source image file</param>
        /// <param name="sourceindex">the source page index</param>
        public void CopyPage(int index, ImageFile sourcefile, int sourceindex)
        {
            // The source object's handle is read directly, so sourcefile must be non-null and
            // still open; a disposed source passes a zero handle.
            CSDKException.Check(API.kRecCopyImgFilePage(Settings.settingID, himagefile, index, sourcefile.himagefile, sourceindex));
        }

        /// <summary>
        /// Replaces a page in this file with a page from another file
        /// </summary>
        /// <param name="index">the index of the page to be replaced</param>
        /// <param name="sourcefile">the source image file</param>
        /// <param name="sourceindex">the index of the source page</param>
        public void ReplacePage(int index, ImageFile sourcefile, int sourceindex)
        {
            // Same handle rules as CopyPage, except that the page at index is overwritten rather
            // than a new page being added.
            CSDKException.Check(API.kRecReplaceImgFilePage(Settings.settingID, himagefile, index, sourcefile.himagefile, sourceindex));
        }

        /// <summary>
        /// Reduces the file size on disk of the image file indicated
        /// </summary>
        /// <param name="filename">the file to pack</param>
        static public void Pack(String filename)
        {
            // Works on a file path rather than a handle and passes 0 in place of a setting ID,
            // because a static method has no Settings object.
            CSDKException.Check(API.kRecPackImgFile(0, filename));
        }

        /// <summary>
        /// Returns the PDF restrictions that are specified in this file with the chosen mode
        /// </summary>
        /// <param name="mode">indicates whether the PDF is in "open" mode or in "owner's" mode</param>
        /// <returns>the PDF restrictions in a bitmask</returns>
        public AT.PDF_RESTRICTIONS GetPDFRestrictions(AT.PDF_PASSWORD_MODE mode)
        {
            AT.PDF_RESTRICTIONS flags;
            // The returned value is a bitmask of PDF_RESTRICTIONS flags and should be tested flag
            // by flag.
            CSDKException.Check(API.kRecGetPDFRestrictions(Settings.settingID, himagefile, mode, out flags));
            return flags;
        }

        /// <summary>
        /// Inserts an image into this image file
        /// </summary>
        /// <param name="image">the image to insert</param>
        /// <param name="index">the 0-based index to insert the page at</param>
        /// <param name="format">the image format</param>
        public void InsertImage(Image image, int index, AT.IMF_FORMAT format)
        {
            // The write is done by the image's own page object, which receives the image's index
            // and this file's handle, so the image must still belong to a live page.
            image.page.InsertImgFilePage(image.imageindex, himagefile, index, format);
        }

        /// <summary>
        /// Replaces the image at an existing position with a new one
        /// </summary>
        /// <param name="image">the new image to use</param>
        /// <param name="index">the index of the image to replace</param>
        /// <param name="format">the image format</param>
        public void ReplaceImage(Image image, int index, AT.IMF_FORMAT format)
        {
            // Like InsertImage, but it delegates to UpdateImgFilePage to overwrite the existing
            // page at index instead of adding a new one.
            image.page.UpdateImgFilePage(image.imageindex, himagefile, index, format);
        }
    }
}
