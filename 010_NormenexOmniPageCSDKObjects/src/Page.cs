/*
 * Wraps one engine page handle and keeps managed mirrors of its zones in step with the engine.
 * Each constructor gets a handle by loading, creating, duplicating or streaming an image.
 * InitCommon then moves the page into a temporary page file, caches one wrapper per user zone and
 * per OCR zone, frees the in-memory handle and registers with PageCache; later engine calls go
 * through Handle. Nearly every operation runs under lock(this). Zone-changing calls call the
 * engine, rebuild the cached lists, release the lock, raise change or invalidation events, and
 * only then throw any engine error; image edits end in FireImageChanged.
 */
namespace Normenex.OmniPage.CSDK.Objects
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Collections.Generic;
    using System.IO;
    using Normenex.OmniPage.CSDK.ArgTypes;
    using Normenex.OmniPage.CSDK.CAPI;
    using System.Runtime.InteropServices;
    using System.Diagnostics;

    /// <summary>
    /// Each instance owns a temporary file and may own a live engine handle; Dispose or the
    /// finalizer removes both, so pages should be disposed rather than left to the collector.
    /// </summary>
    public class Page: IDisposable
    {
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal SettingCollection settings = null;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal OCRZones ocrZones = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal UserZones userZones = null;

        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string tempFileName = Engine.GetTempFileName();
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IntPtr hpage = IntPtr.Zero;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal List<UserZone> listUserZones = new List<UserZone>();
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal List<OCRZone> listOCRZones = new List<OCRZone>();

        /// <summary>
        /// Must run exactly once, after hpage holds a valid image. The page file is created and
        /// both serialization flags are set before the zones are counted. The handle is freed only
        /// after the zone counts have been read from it. The plain close is used here, whereas
        /// Dispose calls kRecClosePageFileNoSave. Any failure throws into the calling constructor's
        /// catch, which disposes the page.
        /// </summary>
        protected internal void InitCommon()
		{
            ocrZones = new OCRZones(this);
            userZones = new UserZones(this);

            CSDKException.Check(Engine.kRecCreatePageFile(Settings.settingID, hpage, tempFileName));
			CSDKException.Check(Engine.kRecSetSerializationFlag(hpage, Engine.PAGE_SFLAGS.SFLAGS_SAVELETTERS, true));
			CSDKException.Check(Engine.kRecSetSerializationFlag(hpage, Engine.PAGE_SFLAGS.SFLAGS_SAVEFRAMES, true));

			// Both lists start empty. Each Collect call therefore builds wrappers only when the
			// engine already reports at least one zone for this image; otherwise it returns false
			// and the list stays empty.
			CollectUserZones(hpage);
			CollectOCRZones(hpage);

			CSDKException.Check(Engine.kRecClosePageFile(Settings.settingID, hpage));
			CSDKException.Check(RecAPI.kRecFreeImg(hpage));

			// From here on hpage is zero. The Handle getter re-registers with PageCache before it
			// hands out hpage.
			hpage = IntPtr.Zero;

            PageCache.Register(this);
		}

		/// <summary>
		/// Runs only when Dispose was never called, because the explicit Dispose path suppresses
		/// finalization.
		/// </summary>
		~Page()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Can be called more than once. After the first call hpage is zero and tempFileName is
		/// null, so later calls only repeat PageCache.Unregister. Every constructor's catch block
		/// also calls it, so it must cope with a half-built page. Unregistering happens before the
		/// page lock is taken.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
            PageCache.Unregister(this);

			lock (this)
			{
				// hpage is non-zero here when a constructor got an image but failed before
				// InitCommon released it, or whenever the handle has been set again since. In that
				// case the page file is closed without saving and the image is freed.
				if (hpage != IntPtr.Zero)
				{
					Engine.kRecClosePageFileNoSave(Settings.settingID, hpage);
					RecAPI.kRecFreeImg(hpage);
				}

				// Deleting the temp file is best effort. Any exception, such as an access or IO
				// error, is swallowed, so neither Dispose nor the finalizer throws from this step.
				try
				{
					if (tempFileName != null)
						File.Delete(tempFileName);
				}
				catch
				{ }

				hpage = IntPtr.Zero;
				tempFileName = null;
                settings = null;
			}

			// Only the explicit Dispose path suppresses the finalizer; the finalizer passes false
			// and so leaves it alone.
			if (disposing)
				GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Loads frame index of an image file on disk. datastream chooses the data-stream loader,
        /// which takes the handle by ref instead of out. On any failure, including one inside
        /// InitCommon, the page is disposed so the temp file and any loaded handle are released
        /// before the exception propagates.
        /// </summary>
        public Page(string filename, int index, SettingCollection settings = null, bool datastream = false)
        {
            this.hpage = IntPtr.Zero;
            this.tempFileName = Engine.GetTempFileName();
            this.listUserZones = new List<UserZone>();
            this.listOCRZones = new List<OCRZone>();

            try
            {
                // Assigned before any engine call because the loaders read Settings.settingID. A
                // null argument becomes a new SettingCollection through the setter.
                Settings = settings;
                if (datastream)
                    CSDKException.Check(RecAPI.kRecLoadImgDataStreamF(Settings.settingID, filename, ref hpage, index));
                else
                    CSDKException.Check(RecAPI.kRecLoadImgF(Settings.settingID, filename, out hpage, index));

                InitCommon();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Loads an uncompressed image from a memory buffer described by imageinfo, then follows
        /// the same InitCommon and dispose-on-failure path as the file constructor.
        /// </summary>
        public Page(Byte[] bitmap, IMG_INFO imageinfo, SettingCollection settings = null)
        {
            this.hpage = IntPtr.Zero;
            this.tempFileName = Engine.GetTempFileName();
            this.listUserZones = new List<UserZone>();
            this.listOCRZones = new List<OCRZone>();

            try
            {
                Settings = settings;
                CSDKException.Check(RecAPI.kRecLoadImgM(Settings.settingID, bitmap, imageinfo, ref hpage));
                InitCommon();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Creates an empty image with the width, height, resolution and bit depth taken from
        /// imageinfo. It then copies the Bitmap into that image with its top-left corner at (0, 0).
        /// </summary>
        public Page(Bitmap bitmap, IMG_INFO imageinfo, SettingCollection settings = null)
        {
            try
            {
				Settings = settings;
                CSDKException.Check(RecAPI.kRecCreateImg(Settings.settingID, imageinfo.Size.cx, imageinfo.Size.cy, imageinfo.DPI.cx, imageinfo.DPI.cy, imageinfo.BitsPerPixel, out hpage));
                CSDKException.Check(RecAPI.kRecPutImgArea(Settings.settingID, bitmap, hpage, 0, 0));

                InitCommon();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Loads a compressed image held in memory. The whole array length is passed as the data
        /// size, so the array must hold exactly one compressed image and nothing after it.
        /// </summary>
        public Page(Byte[] bitmap, COMPRESSED_IMG_INFO imageinfo, SettingCollection settings = null, bool datastream = false)
        {
            this.hpage = IntPtr.Zero;
            this.tempFileName = Engine.GetTempFileName();
            this.listUserZones = new List<UserZone>();
            this.listOCRZones = new List<OCRZone>();

            try
            {
				Settings = settings;
				if (datastream)
					CSDKException.Check(RecAPI.kRecLoadImgDataStreamMC(Settings.settingID, bitmap, bitmap.Length, imageinfo, ref hpage));
				else
					CSDKException.Check(RecAPI.kRecLoadImgMC(Settings.settingID, bitmap, bitmap.Length, imageinfo, ref hpage));

                InitCommon();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Loads frame index from an ImageFile that is already open, passing its himagefile handle.
        /// datastream chooses the data-stream variant, as in the file-name constructor.
        /// </summary>
        public Page(ImageFile file, int index, SettingCollection settings = null, bool datastream = false)
        {
            this.hpage = IntPtr.Zero;
            this.tempFileName = Engine.GetTempFileName();
            this.listUserZones = new List<UserZone>();
            this.listOCRZones = new List<OCRZone>();

            try
            {
                Settings = settings;
                if (datastream)
                    CSDKException.Check(RecAPI.kRecLoadImgDataStream(Settings.settingID, file.himagefile, ref hpage, index));
                else
                CSDKException.Check(RecAPI.kRecLoadImg(Settings.settingID, file.himagefile, out hpage, index));

                InitCommon();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Takes the scanner's own settings collection, so the page and the scanner share one
        /// object. The scanner is marked Selected before the engine loads from the
        /// RecAPI.IMGF_SCANNER source.
        /// </summary>
        public Page(Scanner scanner)
        {
            try
            {
                Settings = scanner.Settings;
                scanner.Selected = true;
                CSDKException.Check(RecAPI.kRecLoadImg(Settings.settingID, RecAPI.IMGF_SCANNER, out hpage));

                InitCommon();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Duplicates another page's current image. Reading page.Handle re-registers the source
        /// with PageCache. The source lock is held only for the duplicate call; InitCommon then
        /// gives the copy its own temp file.
        /// </summary>
        public Page(Page page, SettingCollection settings = null)
        {
            try
            {
				Settings = settings;
				lock (page)
					CSDKException.Check(Engine.kRecDuplicateImg(Settings.settingID, page.Handle, out hpage));

                InitCommon();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Creates a blank image with the given pixel size, resolution and bit depth, then runs
        /// InitCommon as the other constructors do.
        /// </summary>
        public Page(int sizex, int sizey, int dpix, int dpiy, ushort bitsperpixel, SettingCollection settings = null)
        {
            try
            {
				Settings = settings;
				CSDKException.Check(RecAPI.kRecCreateImg(Settings.settingID, sizex, sizey, dpix, dpiy, bitsperpixel, out hpage));

                InitCommon();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Builds an image by streaming. kRecStartWriteImgEx opens a writer from info, flags and
        /// palette. Each element of lines goes to kRecWriteImgEx in array order. kRecStopWriteImgEx
        /// closes the writer and yields the page handle. An empty lines array writes nothing before
        /// the stop.
        /// </summary>
        public Page(IMG_INFO info, START_CONV flags, Byte[] palette, Byte[][] lines, SettingCollection settings = null)
        {
            this.hpage = IntPtr.Zero;
            this.tempFileName = Engine.GetTempFileName();
            this.listUserZones = new List<UserZone>();
            this.listOCRZones = new List<OCRZone>();

            try
            {
                IntPtr hj2pimgfile = IntPtr.Zero;

                Settings = settings;

				// hj2pimgfile is the writer handle threaded through the start, write and stop
				// calls; it is local to this constructor.
				CSDKException.Check(RecAPI.kRecStartWriteImgEx(Settings.settingID, info, flags, palette, ref hj2pimgfile));
                WriteLines(hj2pimgfile, lines);
                CSDKException.Check(RecAPI.kRecStopWriteImgEx(hj2pimgfile, out hpage));

                InitCommon();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Writes each element of lines in array order. When the engine refuses one, the writer is
        /// stopped, so its partial page is freed with this one.
        /// </summary>
        private void WriteLines(IntPtr hj2pimgfile, Byte[][] lines)
        {
            try
            {
                for (int i = 0; i < lines.Length; i++)
                    CSDKException.Check(RecAPI.kRecWriteImgEx(hj2pimgfile, lines[i]));
            }
            catch
            {
                RecAPI.kRecStopWriteImgEx(hj2pimgfile, out hpage);
                throw;
            }
        }

        /// <summary>
        /// The same streaming construction without a palette argument, using the overload of
        /// kRecStartWriteImgEx that returns the writer through out.
        /// </summary>
        public Page(IMG_INFO info, START_CONV flags, Byte[][] lines)
        {
            try
            {
                IntPtr hj2pimgfile = IntPtr.Zero;

                Settings = settings;

                CSDKException.Check(RecAPI.kRecStartWriteImgEx(Settings.settingID, info, flags, out hj2pimgfile));
                WriteLines(hj2pimgfile, lines);
                CSDKException.Check(RecAPI.kRecStopWriteImgEx(hj2pimgfile, out hpage));

                InitCommon();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Wraps an engine handle obtained elsewhere, and ownership passes to the Page. InitCommon
        /// closes the page file and frees that handle, so the caller must neither use nor free it
        /// afterwards. On failure the page is disposed.
        /// </summary>
        protected Page(IntPtr page, SettingCollection settings = null)
        {
            try
            {
                Settings = settings;
                hpage = page;

                InitCommon();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Gives internal code that holds a raw handle a way to build a Page, since the constructor
        /// is protected. The same ownership rule applies: the handle belongs to the new Page.
        /// </summary>
        internal static Page CreatePage(IntPtr page, SettingCollection settings = null)
        {
            return new Page(page, settings);
        }

        /// <summary>
        /// Never null after construction: assigning null stores a fresh SettingCollection instead.
        /// </summary>
        public SettingCollection Settings
		{
			get { return settings; }
			set { settings = value == null ? new SettingCollection() : value; }
		}

		/// <summary>
		/// Set to true by the zone, template and image-changing methods. Nothing in this class sets
		/// it back to false.
		/// </summary>
		public bool Dirty { get; set; }

        /// <summary>
        /// Every engine call after construction reads the handle here. Each access re-registers the
        /// page with PageCache inside the page lock and then returns hpage. Monitor locks are
        /// re-entrant, so methods already inside lock(this) can read it freely.
        /// </summary>
        protected internal IntPtr Handle
        {
            get
            { 
                lock (this)
                {
                    PageCache.Register(this);
                    return hpage;
                }
            }
        }

        public UserZones UserZones
        {
            get { return userZones; }
        }

        public OCRZones OCRZones
        {
            get { return ocrZones; }
        }

        /// <summary>
        /// Forwards a single-zone change to the UserZones collection. fireocrzones is true when the
        /// OCR zone list was just rebuilt; every OCR zone is then also reported invalid, because
        /// its wrappers were replaced.
        /// </summary>
        internal void FireUserZoneChanged(UserZone zone, bool fireocrzones)
        {
            userZones.FireZoneChanged(zone);

            if (fireocrzones)
                FireAllOCRZonesInvalid();
        }

        internal void FireUserZoneAdded(UserZone zone, bool fireocrzones)
        {
            userZones.FireZoneAdded(zone);

            if (fireocrzones)
                FireAllOCRZonesInvalid();
        }

        internal void FireUserZoneDeleted(UserZone zone, bool fireocrzones)
        {
            userZones.FireZoneDeleted(zone);

            if (fireocrzones)
                FireAllOCRZonesInvalid();
        }

        /// <summary>
        /// Used when the user zone list itself was rebuilt, so the event covers every zone instead
        /// of naming single wrappers that were replaced.
        /// </summary>
        internal void FireAllUserZonesInvalid(bool fireocrzones)
        {
            userZones.FireAllZonesInvalid();

            if (fireocrzones)
                FireAllOCRZonesInvalid();
        }

        internal void FireOCRZoneChanged(OCRZone zone)
        {
            ocrZones.FireZoneChanged(zone);
        }

        internal void FireAllOCRZonesInvalid()
        {
            ocrZones.FireAllZonesInvalid();
        }

        /// <summary>
        /// Rebuilds listUserZones from the engine and reports whether it did. It returns false only
        /// when both the engine and the cache hold zero zones. In every other case it replaces each
        /// wrapper with a new one, even when the count is unchanged, so UserZone objects held from
        /// before no longer resolve in GetUserZoneIndex. Example: cache 3, engine 3 gives a new
        /// list of 3 and returns true; cache 0, engine 0 returns false.
        /// </summary>
        internal bool CollectUserZones(IntPtr handle)
		{
            lock (this)
            {
                int count = listUserZones.Count;
                int zonecount = 0;
                // The return code is not checked. If the call fails, zonecount stays 0, so the
                // method either returns false or replaces the cache with an empty list.
                RecAPI.kRecGetZoneCount(handle, out zonecount);
                if (zonecount == count && 0 == count)
                {
                    return false;
                }

                listUserZones = new List<UserZone>();
                // Each zone's anchor content picks the wrapper type: ANCHOR_NONE yields an
                // InputZone, any other content an AnchorZone. If an anchor query fails, the loop
                // stops there, which leaves a list shorter than the engine count while the method
                // still returns true.
                for (int i = 0; i < zonecount; i++)
                {
                    var content = ANCHORCONTENT.ANCHOR_NONE;
                    var type = ANCHORTYPE.ANCHOR_NO_RELOCATION;
                    if (CSDKException.Check(RecAPI.kRecGetAnchorInfo(handle, i, ref content, ref type), false) == false)
                        break;

                    if (content == ANCHORCONTENT.ANCHOR_NONE)
                        listUserZones.Add(new InputZone(this));
                    else
                        listUserZones.Add(new AnchorZone(this));
                }

                return true;
            }
        }

        /// <summary>
        /// Same rule as CollectUserZones, applied to OCR zones: it skips only when both counts are
        /// zero and otherwise replaces every OCRZone wrapper. Mutating methods call it after each
        /// engine call and use its result to decide whether OCR invalidation events are raised.
        /// </summary>
        internal bool CollectOCRZones(IntPtr handle)
        {
            lock (this)
            {
                int count = listOCRZones.Count;
                int zonecount = 0;
                // The count call's result is not checked; a failure leaves zonecount at 0.
                RecAPI.kRecGetOCRZoneCount(handle, out zonecount);
                if (zonecount == count && 0 == count)
                {
                    return false;
                }

                listOCRZones = new List<OCRZone>();
                for (int i = 0; i < zonecount; i++)
                    listOCRZones.Add(new OCRZone(this));

                return true;
            }
		}

		#region internal
		/// <summary>
		/// Returns a copy taken under the lock, so a caller can enumerate it while later calls
		/// rebuild the cached list.
		/// </summary>
		internal List<UserZone> GetUserZones()
		{
			lock (this)
				return listUserZones.ToList();
		}

		internal List<OCRZone> GetOCRZones()
		{
			lock (this)
				return listOCRZones.ToList();
		}

		internal int GetUserZoneCount()
		{
			lock (this)
				return listUserZones.Count;
		}

		internal int GetOCRZoneCount()
		{
			lock (this)
				return listOCRZones.Count;
		}

		/// <summary>
		/// The List indexer is the only bounds check; it throws ArgumentOutOfRangeException for any
		/// index outside 0 to count-1.
		/// </summary>
		internal UserZone GetUserZone(int index)
		{
			lock (this)
				return listUserZones[index];
		}

		internal OCRZone GetOCRZone(int index)
		{
			lock (this)
				return listOCRZones[index];
		}

		/// <summary>
		/// Maps a wrapper to its engine index by its position in the cached list, comparing with
		/// ==. A wrapper that is not in the list, such as one kept from before a rebuild, yields
		/// int.MinValue rather than -1, and callers pass that value on to the engine unchanged.
		/// </summary>
		internal int GetUserZoneIndex(Zone zone)
		{
			lock (this)
			{
				int index = listUserZones.FindIndex((z) => z == zone);
				return index == -1 ? int.MinValue : index;
			}
		}

		internal int GetOCRZoneIndex(Zone zone)
		{
			lock (this)
			{
				int index = listOCRZones.FindIndex((z) => z == zone);
				return index == -1 ? int.MinValue : index;
			}
		}

		/// <summary>
		/// The read pattern shared by the getters below: take the lock, resolve the wrapper's
		/// index, query the engine for imageindex, and let Check throw on failure.
		/// </summary>
		internal ZONE GetUserZoneInfo(IMAGEINDEX imageindex, Zone zone)
		{
			lock (this)
			{
				ZONE info = null;

				CSDKException.Check(RecAPI.kRecGetZoneInfo(Handle, imageindex, out info, GetUserZoneIndex(zone)));

				return info;
			}
		}

		internal ZONE GetOCRZoneInfo(IMAGEINDEX imageindex, OCRZone zone)
		{
			lock (this)
			{
				ZONE info = null;

				CSDKException.Check(RecAPI.kRecGetOCRZoneInfo(Handle, imageindex, out info, GetOCRZoneIndex(zone)));

				return info;
			}
		}

		internal RECT[] GetUserZoneLayout(IMAGEINDEX imageindex, Zone zone)
		{
			lock (this)
			{
				RECT[] layout = null;

				CSDKException.Check(RecAPI.kRecGetZoneLayout(Handle, imageindex, out layout, GetUserZoneIndex(zone)));

				return layout;
			}
		}

		internal RECT[] GetOCRZoneLayout(IMAGEINDEX imageindex, OCRZone zone)
		{
			lock (this)
			{
				RECT[] layout = null;

				CSDKException.Check(RecAPI.kRecGetOCRZoneLayout(Handle, imageindex, out layout, GetOCRZoneIndex(zone)));

				return layout;
			}
		}

		internal POINT[] GetUserZoneNodeArray(IMAGEINDEX imageindex, Zone zone)
		{
			lock (this)
			{
				POINT[] nodearray = null;

				CSDKException.Check(RecAPI.kRecGetZoneNodeArray(Handle, imageindex, out nodearray, GetUserZoneIndex(zone)));

				return nodearray;
			}
		}

		internal POINT[] GetOCRZoneNodeArray(IMAGEINDEX imageindex, OCRZone zone)
		{
			lock (this)
			{
				POINT[] nodearray = null;

				CSDKException.Check(RecAPI.kRecGetOCRZoneNodeArray(Handle, imageindex, out nodearray, GetOCRZoneIndex(zone)));

				return nodearray;
			}
		}

		internal string GetUserZoneAttribute(string key, Zone zone)
		{
			lock (this)
			{
				string value = null;

				CSDKException.Check(RecAPI.kRecGetZoneAttribute(Handle, GetUserZoneIndex(zone), key, out value));

				return value;
			}
		}

		internal string GetOCRZoneAttribute(string key, OCRZone zone)
		{
			lock (this)
			{
				string value = null;

				CSDKException.Check(RecAPI.kRecGetOCRZoneAttribute(Handle, GetOCRZoneIndex(zone), key, out value));

				return value;
			}
		}

		/// <summary>
		/// Walks the attributes by chaining kRecGetNextZoneAttribute. The first call passes a null
		/// key, and each later call passes the key just returned. The walk ends when the engine
		/// gives back a null or empty next key. A key repeated in that sequence would make
		/// Dictionary.Add throw.
		/// </summary>
		internal Dictionary<string, string> GetUserZoneAttributes(Zone zone)
		{
			lock (this)
			{
				Dictionary<string, string> dict = new Dictionary<string, string>();
				int zoneindex = GetUserZoneIndex(zone);
				string key = null, nextkey = null, value = null;
				// Handle is read once and reused for every step of the walk; this local shadows
				// the hpage field.
				IntPtr hpage = Handle;

				CSDKException.Check(RecAPI.kRecGetNextZoneAttribute(hpage, zoneindex, key, out nextkey, out value));
				while (!string.IsNullOrEmpty(nextkey))
				{
					key = nextkey;
					nextkey = null;
					dict.Add(key, value);

					CSDKException.Check(RecAPI.kRecGetNextZoneAttribute(hpage, zoneindex, key, out nextkey, out value));
				}

				return dict;
			}
		}

		/// <summary>
		/// Same chained walk as GetUserZoneAttributes, but over the OCR zone's attributes.
		/// </summary>
		internal Dictionary<string, string> GetOCRZoneAttributes(OCRZone zone)
		{
			lock (this)
			{
				Dictionary<string, string> dict = new Dictionary<string, string>();
				int zoneindex = GetOCRZoneIndex(zone);
				string key = null, nextkey = null, value = null;
				IntPtr hpage = Handle;

				CSDKException.Check(RecAPI.kRecGetNextOCRZoneAttribute(hpage, zoneindex, key, out nextkey, out value));
				while (!string.IsNullOrEmpty(nextkey))
				{
					key = nextkey;
					nextkey = null;
					dict.Add(key, value);

					CSDKException.Check(RecAPI.kRecGetNextOCRZoneAttribute(hpage, zoneindex, key, out nextkey, out value));
				}

				return dict;
			}
		}

		internal BAR_ENA[] GetUserZoneBarTypes(Zone zone, out bool barbinary, out bool zonelevel)
		{
			lock (this)
			{
				BAR_ENA[] bartypes = null;

				CSDKException.Check(RecAPI.kRecGetZoneBarTypes(Settings.settingID, Handle, GetUserZoneIndex(zone), out bartypes, out barbinary, out zonelevel));

				return bartypes;
			}
		}

		internal BAR_ENA[] GetOCRZoneBarTypes(OCRZone zone, out bool barbinary, out bool zonelevel)
		{
			lock (this)
			{
				BAR_ENA[] bartypes = null;

				CSDKException.Check(RecAPI.kRecGetOCRZoneBarTypes(Settings.settingID, Handle, GetOCRZoneIndex(zone), out bartypes, out barbinary, out zonelevel));

				return bartypes;
			}
		}
		#endregion

		internal string GetUserZoneName(UserZone zone)
		{
			lock (this)
			{
				string value = null;

				CSDKException.Check(RecAPI.kRecGetZoneName(Handle, GetUserZoneIndex(zone), out value));

				return value;
			}
		}

		/// <summary>
		/// The pattern shared by every user zone mutator below. Under the lock it marks Dirty,
		/// calls the engine and keeps the error instead of throwing, then re-reads the OCR zones.
		/// After the lock is released it raises the zone-changed event (with OCR invalidation if
		/// that list was rebuilt) on success, or only the OCR invalidation on failure. Last, Check
		/// throws any engine error. The throw comes after the events, so OCR listeners still hear
		/// about a rebuilt list.
		/// </summary>
		internal void SetUserZoneName(string name, UserZone zone)
		{
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				// Read once, so the engine call and the OCR collect use the same handle and
				// PageCache is touched only once.
				var handle = Handle;
                err = RecAPI.kRecSetZoneName(handle, GetUserZoneIndex(zone), name);
                zonefired = CollectOCRZones(handle);
            }

            // Events are raised outside the lock, so handlers run without the page monitor held.
            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            // Any engine error surfaces only here, after the cache and listeners have been brought
            // up to date.
            CSDKException.Check(err);
        }

		internal string GetOCRZoneName(OCRZone zone)
		{
			lock (this)
			{
				string value = null;

				CSDKException.Check(RecAPI.kRecGetOCRZoneName(Handle, GetOCRZoneIndex(zone), out value));

				return value;
			}
		}

		/// <summary>
		/// OCR zone setters touch only the named zone. They throw at once on failure, inside the
		/// lock, and skip the event in that case. They rebuild no list and raise one change event
		/// after the lock is released.
		/// </summary>
		internal void SetOCRZoneName(string name, OCRZone zone)
		{
			lock (this)
			{
				Dirty = true;

				CSDKException.Check(RecAPI.kRecSetOCRZoneName(Handle, GetOCRZoneIndex(zone), name));
			}

            FireOCRZoneChanged(zone);
		}

		internal string GetUserZoneFormFieldName(UserZone zone)
		{
			lock (this)
			{
				string value = null;

				CSDKException.Check(RecAPI.kRecGetZoneFormFieldName(Handle, GetUserZoneIndex(zone), out value));

				return value;
			}
        }

        internal void SetUserZoneFormFieldName(string name, UserZone zone)
		{
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecSetZoneFormFieldName(handle, GetUserZoneIndex(zone), name);
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		internal string GetOCRZoneFormFieldName(OCRZone zone)
		{
			lock (this)
			{
				string value = null;

				CSDKException.Check(RecAPI.kRecGetOCRZoneFormFieldName(Handle, GetOCRZoneIndex(zone), out value));

				return value;
			}
		}

		internal void SetOCRZoneFormFieldName(string name, OCRZone zone)
		{
			lock (this)
			{
				Dirty = true;

				CSDKException.Check(RecAPI.kRecSetOCRZoneFormFieldName(Handle, GetOCRZoneIndex(zone), name));
			}

            FireOCRZoneChanged(zone);
		}

		internal void SetUserZoneAttribute(string key, string value, UserZone zone)
		{
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecSetZoneAttribute(handle, GetUserZoneIndex(zone), key, value);
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

        internal void SetZoneBarTypes(BAR_ENA[] types, UserZone zone, bool barbinary)
		{
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecSetZoneBarTypes(handle, GetUserZoneIndex(zone), types, barbinary);
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		/// <summary>
		/// The wrapper is removed from the cache by reference after the engine delete. Later
		/// wrappers shift down by one, so their positions keep matching engine indices. The index
		/// is resolved before removal, and the wrapper is removed even when the engine call fails.
		/// The user list is not re-read here.
		/// </summary>
		internal void DeleteUserZone(UserZone zone)
		{
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecDeleteZone(Handle, GetUserZoneIndex(zone));
                zonefired = CollectOCRZones(handle);

                listUserZones.Remove(zone);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneDeleted(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		/// <summary>
		/// Sends zoneinfo to the engine for this wrapper's index, with imageindex choosing which
		/// stored image its coordinates refer to. The wrapper object stays the same.
		/// </summary>
		internal void UpdateUserZone(IMAGEINDEX imageindex, ZONE zoneinfo, InputZone zone)
		{
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecUpdateZone(handle, imageindex, zoneinfo, GetUserZoneIndex(zone));
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		/// <summary>
		/// Unlike the user zone updates, this raises no event and rebuilds neither list; errors
		/// throw inside the lock.
		/// </summary>
		internal void UpdateOCRZone(IMAGEINDEX imageindex, ZONE zoneinfo, OCRZone zone)
		{
			lock (this)
			{
				Dirty = true;

				CSDKException.Check(RecAPI.kRecUpdateOCRZone(Handle, imageindex, zoneinfo, GetOCRZoneIndex(zone)));
			}
		}

		internal void AddUserZoneRect(IMAGEINDEX imageindex, RECT rect, InputZone zone)
		{
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecAddZoneRect(handle, imageindex, rect, GetUserZoneIndex(zone));
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		internal void SubUserZoneRect(IMAGEINDEX imageindex, RECT rect, InputZone zone)
		{
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecSubZoneRect(handle, imageindex, rect, GetUserZoneIndex(zone));
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		internal void SetUserZoneLayout(IMAGEINDEX imageindex, RECT[] rects, InputZone zone)
		{
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecSetZoneLayout(handle, imageindex, rects, GetUserZoneIndex(zone));
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		/// <summary>
		/// Maps the engine's anchor indices back to cached wrappers by position, relying on
		/// listUserZones matching engine order. Example: the engine returns {0, 2} and the result
		/// holds the wrappers at positions 0 and 2. An index past the cache throws from the List
		/// indexer.
		/// </summary>
		internal UserZone[] GetUserZoneRefAnchors(InputZone zone)
		{
			lock (this)
			{
				int[] indexes;
				CSDKException.Check(RecAPI.kRecGetZoneRefAnchors(Handle, GetUserZoneIndex(zone), out indexes));

				UserZone[] anchors = new UserZone[indexes.Length];
				for (int i = 0; i < indexes.Length; i++)
					anchors[i] = listUserZones[indexes[i]];

				return anchors;
			}
		}

		/// <summary>
		/// Anchor wrappers are turned into indices first, under the same lock. An anchor that is
		/// missing from the cache becomes int.MinValue in the array sent to the engine.
		/// </summary>
		internal void SetUserZoneRefAnchors(REF_ANCHOR_MODE mode, UserZone[] anchors, InputZone zone)
        {
            bool zonefired = false;
            RECERR err = (RECERR)0;

            lock (this)
			{
                var indices = new int[anchors.Length];
                for (int i = 0; i < anchors.Length; i++)
                    indices[i] = GetUserZoneIndex(anchors[i]);
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecSetZoneRefAnchors(handle, GetUserZoneIndex(zone), indices);
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		#region internal color lift
		/// <summary>
		/// A negative index from the engine yields null. Otherwise the cached wrapper at that
		/// position is returned through GetUserZone, which takes the same lock again.
		/// </summary>
		internal UserZone GetDropOutColorZone()
		{
			lock (this)
			{
				int zoneindex = -1;
				CSDKException.Check(RecAPI.kRecGetDropOutColorZoneIndex(Handle, out zoneindex));

				if (zoneindex >= 0)
					return GetUserZone(zoneindex);
				else
					return null;
			}
		}
		#endregion

		#region internal combs
		/// <summary>
		/// Passes the page settings along with the zone index, then follows the shared mutation
		/// pattern. The zone keeps its wrapper and position; only OCR zones may be rebuilt.
		/// </summary>
		internal void LocateComb(InputZone zone)
        {
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecLocateComb(Settings.settingID, handle, GetUserZoneIndex(zone));
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

        /// <summary>
        /// hastopborder and splitterHeight are passed as given. SetCombInfo sends the same pair for
        /// an existing zone, and GetCombInfo reads the pair back.
        /// </summary>
        internal void CreateCombInfo(InputZone zone, bool hastopborder, COMB_SPLITTER_HEIGHT splitterHeight)
        {
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecCreateCombInfo(handle, GetUserZoneIndex(zone), hastopborder, splitterHeight);
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

        internal void DeleteCombInfo(InputZone zone)
        {
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecDeleteCombInfo(handle, GetUserZoneIndex(zone));
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		internal bool IsComb(InputZone zone)
		{
			lock (this)
			{
				bool value = false;
				CSDKException.Check(RecAPI.kRecIsComb(Handle, GetUserZoneIndex(zone), out value));
				return value;
			}
		}

		internal int GetCombCellCount(InputZone zone)
		{
			lock (this)
			{
				int value = 0;
				CSDKException.Check(RecAPI.kRecGetCombCellCount(Handle, GetUserZoneIndex(zone), out value));
				return value;
			}
		}

		internal void SetCombInfo(InputZone zone, bool hastopborder, COMB_SPLITTER_HEIGHT splitterHeight)
		{
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecSetCombInfo(handle, GetUserZoneIndex(zone), hastopborder, splitterHeight);
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		internal void GetCombInfo(InputZone zone, out bool hastopborder, out COMB_SPLITTER_HEIGHT splitterHeight)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecGetCombInfo(Handle, GetUserZoneIndex(zone), out hastopborder, out splitterHeight));
		}

		internal void SetCombCells(InputZone zone, IMAGEINDEX imageindex, COMB_CELL_INFO[] cells)
		{
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecSetCombCells(handle, imageindex, GetUserZoneIndex(zone), cells);
                zonefired = CollectOCRZones(handle);
			}

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		/// <summary>
		/// The engine fills both the cell array and a count. Only the array is returned, so callers
		/// use its Length.
		/// </summary>
		internal COMB_CELL_INFO[] GetCombCells(InputZone zone, IMAGEINDEX imageindex)
		{
			lock (this)
			{
				COMB_CELL_INFO[] cells = null;
				int count = 0;
				CSDKException.Check(RecAPI.kRecGetCombCells(Handle, imageindex, GetUserZoneIndex(zone), out cells, out count));
				return cells;
			}
		}
		#endregion

		#region internal tables
		internal void LocateTable(InputZone zone, bool force)
        {
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecLocateTable(Settings.settingID, handle, GetUserZoneIndex(zone), force);
				zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		internal void CreateTableInfo(InputZone zone)
		{
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecCreateTableInfo(handle, GetUserZoneIndex(zone));
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		internal int GetTableCellCount(InputZone zone)
		{
			lock (this)
			{
				int value = 0;
				CSDKException.Check(RecAPI.kRecGetCellCount(Handle, GetUserZoneIndex(zone), out value));
				return value;
			}
		}

		internal void SetTableCells(InputZone zone, IMAGEINDEX imageindex, CELL_INFO[] cells)
		{
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecSetCells(handle, imageindex, GetUserZoneIndex(zone), cells);
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		/// <summary>
		/// Builds the array one cell at a time: it reads the cell count, then calls kRecGetCellInfo
		/// for indices 0 to count-1 in order, so result position i is engine cell i. A count of 0
		/// gives an empty array, not null. The zone index is looked up again on each pass, but the
		/// lock is held throughout.
		/// </summary>
		internal CELL_INFO[] GetTableCells(InputZone zone, IMAGEINDEX imageindex)
		{
			lock (this)
			{
				var list = new List<CELL_INFO>();
				int count = 0;

				CSDKException.Check(RecAPI.kRecGetCellCount(Handle, GetUserZoneIndex(zone), out count));

				for (int i = 0; i < count; i++)
				{
					CELL_INFO info;
					CSDKException.Check(RecAPI.kRecGetCellInfo(Handle, imageindex, GetUserZoneIndex(zone), i, out info));

					list.Add(info);
				}

				return list.ToArray();
			}
		}

		/// <summary>
		/// vertical, rect, position and the line attributes all go to the engine in one call.
		/// Afterwards the usual OCR re-read and events follow, and any error is thrown last.
		/// </summary>
		internal void SplitTableCells(InputZone zone, IMAGEINDEX imageindex, bool vertical, RECT rect, POINT position, int linewidth, RLSTYLE linestyle, int linecolor)
        {
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecSplitCells(handle, imageindex, GetUserZoneIndex(zone), vertical, rect, position, linewidth, linestyle, linecolor);
				zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		internal void MergeTableCells(InputZone zone, IMAGEINDEX imageindex, RECT rect)
        {
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecMergeCells(handle, imageindex, GetUserZoneIndex(zone), rect);
				zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		/// <summary>
		/// Both out values come straight from the engine. The call changes nothing, so it neither
		/// marks Dirty nor raises events.
		/// </summary>
		internal void GetPointInfoFromTable(InputZone zone, IMAGEINDEX imageindex, POINT point, int xdist, int ydist, out int cellindex, out BORDERINDEX borderindex)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecGetPointInfoFromTable(Handle, imageindex, GetUserZoneIndex(zone), point, xdist, ydist, out cellindex, out borderindex));
		}

		internal POINT GetTabPositionInTable(InputZone zone, IMAGEINDEX imageindex, POINT point)
		{
			lock (this)
			{
				POINT value;
				CSDKException.Check(RecAPI.kRecGetTabPositionInTable(Handle, imageindex, GetUserZoneIndex(zone), point, out value));
				return value;
			}
		}

		internal void SetTableCellColor(InputZone zone, int cellindex, uint color)
        {
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecSetCellColor(handle, GetUserZoneIndex(zone), cellindex, color);
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		internal uint GetTableCellColor(InputZone zone, int cellindex)
		{
			lock (this)
			{
				uint value = 0;
				CSDKException.Check(RecAPI.kRecGetCellColor(Handle, GetUserZoneIndex(zone), cellindex, out value));
				return value;
			}
		}

		internal int[] GetTableHSplitters(InputZone zone, IMAGEINDEX imageindex)
		{
			lock (this)
			{
				int[] positions = null;
				CSDKException.Check(RecAPI.kRecGetHSplitters(Handle, imageindex, GetUserZoneIndex(zone), out positions));
				return positions;
			}
		}

		internal int[] GetTableVSplitters(InputZone zone, IMAGEINDEX imageindex)
		{
			lock (this)
			{
				int[] positions = null;
				CSDKException.Check(RecAPI.kRecGetVSplitters(Handle, imageindex, GetUserZoneIndex(zone), out positions));
				return positions;
			}
		}

		internal void MoveTableCellBorder(InputZone zone, IMAGEINDEX imageindex, int cellindex, BORDERINDEX borderindex, POINT newposition)
        {
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecMoveCellBorder(handle, imageindex, GetUserZoneIndex(zone), cellindex, borderindex, newposition);
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		/// <summary>
		/// Only reads positions for an interactive border drag. Applying a move goes through
		/// MoveTableCellBorder, which follows the mutation pattern.
		/// </summary>
		internal void DragTableCellBorder(InputZone zone, IMAGEINDEX imageindex, int cellindex, BORDERINDEX borderindex, out POINT xy, out POINT from, out POINT to, out POINT mmin, out POINT mmax)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecDragCellBorder(Handle, imageindex, GetUserZoneIndex(zone), cellindex, borderindex, out xy, out from, out to, out mmin, out mmax));
		}
		#endregion

		#region internal anchor zones
		/// <summary>
		/// Unlike the other anchor setters it also passes the settings id, because the engine call
		/// takes one.
		/// </summary>
		internal void UpdateAnchorZone(IMAGEINDEX imageindex, RECT rect, AnchorZone zone)
        {
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecUpdateAnchorZone(Settings.settingID, handle, imageindex, rect, GetUserZoneIndex(zone));
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		internal bool GetAnchorZoneFlag(ANCHORFLAG flag, AnchorZone zone)
		{
			lock (this)
			{
				bool value = false;
				CSDKException.Check(RecAPI.kRecGetAnchorFlag(Handle, GetUserZoneIndex(zone), flag, out value));
				return value;
			}
		}

		internal void SetAnchorZoneFlag(ANCHORFLAG flag, bool value, AnchorZone zone)
        {
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecSetAnchorFlag(handle, GetUserZoneIndex(zone), flag, value);
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		internal string GetAnchorZoneText(AnchorZone zone)
		{
			lock (this)
			{
				string text = null;
				CSDKException.Check(RecAPI.kRecGetAnchorText(Handle, GetUserZoneIndex(zone), out text));
				return text;
			}
		}

		internal void SetAnchorZoneText(string zonetext, AnchorZone zone)
        {
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecSetAnchorText(handle, GetUserZoneIndex(zone), zonetext);
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		internal string GetAnchorZoneRegExp(AnchorZone zone)
		{
			lock (this)
			{
				string text = null;
				CSDKException.Check(RecAPI.kRecGetAnchorRegExp(Handle, GetUserZoneIndex(zone), out text));
				return text;
			}
		}

		internal void SetAnchorZoneRegExp(string zonetext, AnchorZone zone)
        {
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecSetAnchorRegExp(handle, GetUserZoneIndex(zone), zonetext);
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		internal SIZE GetAnchorZoneDrift(IMAGEINDEX imageindex, AnchorZone zone)
		{
			lock (this)
			{
				SIZE drift;
				CSDKException.Check(RecAPI.kRecGetAnchorDrift(Handle, imageindex, GetUserZoneIndex(zone), out drift));
				return drift;
			}
		}

		internal void SetAnchorZoneDrift(IMAGEINDEX imageindex, SIZE size, AnchorZone zone)
        {
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecSetAnchorDrift(handle, imageindex, GetUserZoneIndex(zone), size);
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		internal ANCHOR_REF_POINT GetAnchorZoneRefPoint(AnchorZone zone)
		{
			lock (this)
			{
				ANCHOR_REF_POINT value;
				CSDKException.Check(RecAPI.kRecGetAnchorRefPoint(Handle, GetUserZoneIndex(zone), out value));
				return value;
			}
		}

		internal void SetAnchorZoneRefPoint(ANCHOR_REF_POINT refpoint, AnchorZone zone)
        {
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecSetAnchorRefPoint(handle, GetUserZoneIndex(zone), refpoint);
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		/// <summary>
		/// Fills both ref arguments from the engine and also returns the same content value it
		/// wrote.
		/// </summary>
		internal ANCHORCONTENT GetUserZoneAnchorInfo(AnchorZone zone, ref ANCHORCONTENT content, ref ANCHORTYPE type)
		{
			lock (this)
			{
                CSDKException.Check(RecAPI.kRecGetAnchorInfo(Handle, GetUserZoneIndex(zone), ref content, ref type));
				return content;
			}
		}

		internal void SetUserZoneAnchorContent(ANCHORCONTENT content, AnchorZone zone)
        {
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecSetAnchorContent(handle, GetUserZoneIndex(zone), content);
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		internal void SetUserZoneAnchorType(ANCHORTYPE type, AnchorZone zone)
        {
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecSetAnchorType(handle, GetUserZoneIndex(zone), type);
                zonefired = CollectOCRZones(handle);
            }

            if (CSDKException.Check(err, false))
                FireUserZoneChanged(zone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }
		#endregion

		#region internal ocr zones
		internal string GetOCRZoneText(OCRZone zone)
		{
			lock (this)
			{
				string text = null;
				CSDKException.Check(RecAPI.kRecGetOCRZoneText(Settings.settingID, Handle, GetOCRZoneIndex(zone), out text));
				return text;
			}
		}

		internal ZONEDATA GetOCRZoneData(OCRZone zone, IMAGEINDEX imageindex)
		{
			lock (this)
			{
				ZONEDATA data;
				CSDKException.Check(RecAPI.kRecGetOCRZoneData(Handle, imageindex, out data, GetOCRZoneIndex(zone)));
				return data;
			}
		}
		#endregion

		#region internal user zone creation and destruction
		/// <summary>
		/// Each wrapper's Name is compared inside the lock. Matches keep list order, and no match
		/// gives an empty array.
		/// </summary>
		internal UserZone[] GetUserZonesByName(string name)
		{
			lock (this)
				return listUserZones.FindAll(item => item.Name == name).ToArray();
		}

		/// <summary>
		/// The engine gets the caller's index unchanged; only the cached list clamps it. An index
		/// below 0 or above the current count appends. With 4 cached zones, -1 or 9 inserts at
		/// position 4, while 2 inserts at 2 and shifts the rest up. The wrapper is added only on
		/// success; on failure the method throws after the events, so it never returns null.
		/// </summary>
		internal InputZone InsertInputZone(IMAGEINDEX imageindex, ZONE zoneinfo, int index)
		{
            InputZone inputzone = null;
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecInsertZone(handle, imageindex, zoneinfo, index);
                zonefired = CollectOCRZones(handle);

                if (index < 0 || index > listUserZones.Count)
					index = listUserZones.Count;

                if (CSDKException.Check(err, false))
                {
                    inputzone = new InputZone(this);
                    listUserZones.Insert(index, inputzone);
                }
			}

            if (CSDKException.Check(err, false))
                FireUserZoneAdded(inputzone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);

            return inputzone;
        }

        /// <summary>
        /// Same insertion and clamping rule as InsertInputZone. rect goes to the engine by
        /// reference, but only this method's copy can change, and that copy is not returned to the
        /// caller.
        /// </summary>
        internal InputZone InsertDropOutColorZone(IMAGEINDEX imageindex, RECT rect, int index)
		{
			InputZone inputzone = null;
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecInsertDropOutColorZone(handle, imageindex, ref rect, index);
                zonefired = CollectOCRZones(handle);

                if (index < 0 || index > listUserZones.Count)
					index = listUserZones.Count;

				if (CSDKException.Check(err, false))
				{
					inputzone = new InputZone(this);
					listUserZones.Insert(index, inputzone);
				}
			}

            if (CSDKException.Check(err, false))
                FireUserZoneAdded(inputzone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
            return inputzone;
        }

		/// <summary>
		/// The engine creates the anchor from content and type, using the settings id. A new
		/// AnchorZone wrapper is placed in the cache with the same clamping rule.
		/// </summary>
		internal AnchorZone InsertAnchorZone(ANCHORCONTENT content, ANCHORTYPE type, int index)
		{
			AnchorZone anchorzone = null;
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecInsertAnchorZone(Settings.settingID, handle, content, type, index);
                zonefired = CollectOCRZones(handle);

                if (index < 0 || index > listUserZones.Count)
					index = listUserZones.Count;

				if (CSDKException.Check(err, false))
				{
					anchorzone = new AnchorZone(this);
					listUserZones.Insert(index, anchorzone);
				}
			}

            if (CSDKException.Check(err, false))
                FireUserZoneAdded(anchorzone, zonefired);
            else if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);

            return anchorzone;
        }

		/// <summary>
		/// Re-reads both lists. If the user list was rebuilt, one all-user-zones-invalid event
		/// carries the OCR flag. If only the OCR list changed, only OCR invalidation fires. If both
		/// caches and the engine were already empty, nothing is raised.
		/// </summary>
		internal void DeleteAllUserZones()
        {
            bool uzonefired = false, ozonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecDeleteAllZones(handle);
                uzonefired = CollectUserZones(handle);
                ozonefired = CollectOCRZones(handle);
            }

            if (uzonefired)
                FireAllUserZonesInvalid(ozonefired);
            else if (ozonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }
		#endregion

		#region internal user zone recognition
		/// <summary>
		/// After kRecCopyOCRZones only the user list is re-read. The all-user-zones-invalid event
		/// fires whether or not anything was rebuilt, and it always passes false, so OCR listeners
		/// get no event from here.
		/// </summary>
		internal void CopyOCRZones()
		{
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecCopyOCRZones(handle);
                CollectUserZones(handle);
            }

            FireAllUserZonesInvalid(false);

            CSDKException.Check(err);
        }

		internal void SaveOCRZones(string filename)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecSaveOCRZones(Handle, filename));
		}
		#endregion

		#region internal user zone recognition
		/// <summary>
		/// Only OCR zones are re-read after the engine call; user zones and their wrappers stay,
		/// and no user zone event fires.
		/// </summary>
		public void FreeRecognitionData()
		{
            bool zonefired = false;
            RECERR err = (RECERR)0;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                err = RecAPI.kRecFreeRecognitionData(handle);
                zonefired = CollectOCRZones(handle);
            }

            if (zonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }
		#endregion

		#region internal image
		/// <summary>
		/// Raised last by FireImageChanged, after the zone events and the per-Image notification.
		/// </summary>
		public event Action ImageChanged;

        /// <summary>
        /// The common tail of every image edit. The calling method has already released its lock;
        /// this takes it again to mark Dirty and re-read both zone lists. It then raises the zone
        /// events, then the given Image's own notification, which is skipped for the null that
        /// page-level methods pass, and finally ImageChanged.
        /// </summary>
        internal void FireImageChanged(Image image)
        {
            bool uzonefired = false, ozonefired = false;

			lock (this)
			{
				Dirty = true;

				var handle = Handle;
                uzonefired = CollectUserZones(handle);
                ozonefired = CollectOCRZones(handle);
            }

            if (uzonefired)
                FireAllUserZonesInvalid(ozonefired);
            else if (ozonefired)
                FireAllOCRZonesInvalid();

			if (image != null)
				image.FireImageChanged();

			if (ImageChanged != null)
				ImageChanged();
		}
		#endregion
		/// <summary>
		/// Each read builds a new Image bound to this page and index, so two reads never return the
		/// same object.
		/// </summary>
		public Image this[IMAGEINDEX imageindex] { get { return new Image(this, imageindex); } }

		/// <summary>
		/// Drops the stored image at imageindex, then runs the full image-changed tail, including
		/// the zone re-read.
		/// </summary>
		public void DropImage(IMAGEINDEX imageindex)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecDropImg(Handle, imageindex));

            FireImageChanged(null);
		}

		/// <summary>
		/// force chooses between the Force and plain save calls; filename, format, index and append
		/// go to either one unchanged.
		/// </summary>
		internal void SaveImgF(string filename, IMF_FORMAT format, IMAGEINDEX index, bool append, bool force)
		{
			lock (this)
			{
				if (force)
				{
					CSDKException.Check(RecAPI.kRecSaveImgForceF(Settings.settingID, filename, format, Handle, index, append));
				}
				else
				{
					CSDKException.Check(RecAPI.kRecSaveImgF(Settings.settingID, filename, format, Handle, index, append));
				}
			}
		}

		internal void SaveImgAreaF(string filename, RECT rect, IMF_FORMAT format, IMAGEINDEX index, bool append)
		{
			lock (this)
			{
				CSDKException.Check(RecAPI.kRecSaveImgAreaF(Settings.settingID, filename, format, Handle, index, rect, append));
			}
		}

		internal void RemoveLines(IMAGEINDEX index, RECT rect)
		{
			lock (this)
			{
				CSDKException.Check(RecAPI.kRecRemoveLines(Settings.settingID, Handle, index, rect));
			}
		}

		internal void SaveImg(ImageFile file, IMF_FORMAT format, IMAGEINDEX index, bool append, bool force)
		{
			lock (this)
			{
				if (force)
				{
					CSDKException.Check(RecAPI.kRecSaveImgForce(Settings.settingID, file.himagefile, format, Handle, index, append));
				}
				else
				{
					CSDKException.Check(RecAPI.kRecSaveImg(Settings.settingID, file.himagefile, format, Handle, index, append));
				}
			}
		}

		internal void SaveImgArea(ImageFile file, RECT rect, IMF_FORMAT format, IMAGEINDEX index, bool append)
		{
			lock (this)
			{
				CSDKException.Check(RecAPI.kRecSaveImgArea(Settings.settingID, file.himagefile, format, Handle, index, rect, append));
			}
		}

		internal bool MatchImgFileFormat(IMAGEINDEX imageindex, IMF_FORMAT format)
		{
			lock (this)
			{
				bool value = false;
				CSDKException.Check(RecAPI.kRecMatchImgFileFormat(Settings.settingID, Handle, imageindex, format, out value));
				return value;
			}
		}

		internal IMG_INFO GetImgInfo(IMAGEINDEX imageindex)
		{
			lock (this)
			{
				IMG_INFO value;
				CSDKException.Check(RecAPI.kRecGetImgInfo(Settings.settingID, Handle, imageindex, out value));
				return value;
			}
		}

		/// <summary>
		/// The GetImgArea overloads differ in whether a rect and a size are passed. The overload
		/// that takes only a rect starts info at default and uses the ref form of the engine call.
		/// </summary>
		internal Bitmap GetImgArea(IMAGEINDEX imageindex, RECT rect, SIZE size, out IMG_INFO info)
		{
			lock (this)
			{
				Bitmap bitmap = null;
				CSDKException.Check(RecAPI.kRecGetImgArea(Settings.settingID, Handle, imageindex, rect, size, out info, out bitmap));
				return bitmap;
			}
		}

		internal Bitmap GetImgArea(IMAGEINDEX imageindex, SIZE size, out IMG_INFO info)
		{
			lock (this)
			{
				Bitmap bitmap = null;
				CSDKException.Check(RecAPI.kRecGetImgArea(Settings.settingID, Handle, imageindex, size, out info, out bitmap));
				return bitmap;
			}
		}

		internal Bitmap GetImgArea(IMAGEINDEX imageindex, RECT rect, out IMG_INFO info)
		{
			lock (this)
			{
				Bitmap bitmap = null;
				info = default(IMG_INFO);
				CSDKException.Check(RecAPI.kRecGetImgArea(Settings.settingID, Handle, imageindex, rect, ref info, ref bitmap));
				return bitmap;
			}
		}

		internal Bitmap GetImgArea(IMAGEINDEX imageindex, out IMG_INFO info)
		{
			lock (this)
			{
				Bitmap bitmap = null;
				CSDKException.Check(RecAPI.kRecGetImgArea(Settings.settingID, Handle, imageindex, out info, out bitmap));
				return bitmap;
			}
		}

		/// <summary>
		/// The GetImgAreaEx overloads add stretch mode, line order, RGB order, strictness and
		/// padding to the same rect and size combinations; the rect-only one also starts info at
		/// default.
		/// </summary>
		internal Bitmap GetImgAreaEx(IMAGEINDEX imageindex, RECT rect, SIZE size, IMG_STRETCHMODE stretchmode, IMG_LINEORDER lineorder, IMG_RGBORDER rgborder, bool strict, IMG_PADDING padding, out IMG_INFO info)
		{
			lock (this)
			{
				Bitmap bitmap = null;
				CSDKException.Check(RecAPI.kRecGetImgAreaEx(Settings.settingID, Handle, imageindex, rect, size, stretchmode, lineorder, rgborder, strict, padding, out info, out bitmap));
				return bitmap;
			}
		}

		internal Bitmap GetImgAreaEx(IMAGEINDEX imageindex, SIZE size, IMG_STRETCHMODE stretchmode, IMG_LINEORDER lineorder, IMG_RGBORDER rgborder, bool strict, IMG_PADDING padding, out IMG_INFO info)
		{
			lock (this)
			{
				Bitmap bitmap = null;
				CSDKException.Check(RecAPI.kRecGetImgAreaEx(Settings.settingID, Handle, imageindex, size, stretchmode, lineorder, rgborder, strict, padding, out info, out bitmap));
				return bitmap;
			}
		}

		internal Bitmap GetImgAreaEx(IMAGEINDEX imageindex, RECT rect, IMG_STRETCHMODE stretchmode, IMG_LINEORDER lineorder, IMG_RGBORDER rgborder, bool strict, IMG_PADDING padding, out IMG_INFO info)
		{
			lock (this)
			{
				Bitmap bitmap = null;
				info = default(IMG_INFO);
				CSDKException.Check(RecAPI.kRecGetImgAreaEx(Settings.settingID, Handle, imageindex, rect, stretchmode, lineorder, rgborder, strict, padding, out info, out bitmap));
				return bitmap;
			}
		}

		internal Bitmap GetImgAreaEx(IMAGEINDEX imageindex, IMG_STRETCHMODE stretchmode, IMG_LINEORDER lineorder, IMG_RGBORDER rgborder, bool strict, IMG_PADDING padding, out IMG_INFO info)
		{
			lock (this)
			{
				Bitmap bitmap = null;
				CSDKException.Check(RecAPI.kRecGetImgAreaEx(Settings.settingID, Handle, imageindex, stretchmode, lineorder, rgborder, strict, padding, out info, out bitmap));
				return bitmap;
			}
		}

		internal bool IsImgPalette(IMAGEINDEX imageindex)
		{
			lock (this)
			{
				bool value = false;
				CSDKException.Check(RecAPI.kRecIsImgPalette(Settings.settingID, Handle, imageindex, out value));
				return value;
			}
		}

		/// <summary>
		/// Takes a black point and a white point per colour channel, each a byte from 0 to 255.
		/// FireImageChanged runs after the lock is released.
		/// </summary>
		public void AutoEnhance(byte blackpointred, byte whitepointred, byte blackpointgreen, byte whitepointgreen, byte blackpointblue, byte whitepointblue)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecImgAutoEnhance(Handle, blackpointred, whitepointred, blackpointgreen, whitepointgreen, blackpointblue, whitepointblue));

			FireImageChanged(null);
		}

		internal void DetectDropoutColorWeights(IMAGEINDEX imageindex, ref RECT rect, out int red, out int green, out int blue)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecDetectDropoutColorWeights(Settings.settingID, Handle, imageindex, ref rect, out red, out green, out blue));
		}

		internal void TransformCoordinates(IMAGEINDEX imageindexdest, IMAGEINDEX imageindexsrc, POINT[] points)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecTransformCoordinates(Handle, imageindexdest, imageindexsrc, points));
		}

		public void Rotate(IMG_ROTATE rotation)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecRotateImg(Settings.settingID, Handle, rotation));

			FireImageChanged(null);
		}

		/// <summary>
		/// Raises no event on this page. The result is a new Page that owns the returned handle and
		/// shares this page's Settings object; the caller must dispose it.
		/// </summary>
		public Page ConvertToBW(IMG_CONVERSION conversion, int brightness, int threshold, IMG_RESENH resolenh)
		{
			lock (this)
			{
				IntPtr page = IntPtr.Zero;
                CSDKException.Check(RecAPI.kRecConvertImg2BW(Settings.settingID, Handle, conversion, brightness, threshold, resolenh, out page));

				return new Page(page, Settings);
			}
		}

        /// <summary>
        /// Takes the source lock first, then the destination lock, for the copy. The destination's
        /// FireImageChanged runs while this page is still locked, so its zone events and handlers
        /// run with the source monitor held.
        /// </summary>
        public void CopyTo(RECT rect, Page destpage, RECT destrect)
        {
            lock (this)
            {
                lock (destpage)
                    CSDKException.Check(RecAPI.kRecCopyImgArea(Settings.settingID, destpage.Handle, destrect, Handle, rect));

                destpage.FireImageChanged(null);
            }
        }

		public void CopyTo(RECT rect, Page destpage)
		{
			lock (this)
			{
				lock (destpage)
					CSDKException.Check(RecAPI.kRecCopyImgArea(Settings.settingID, destpage.Handle, Handle, rect));

				destpage.FireImageChanged(null);
			}
		}

		public void CopyTo(Page destpage, RECT destrect)
		{
			lock (this)
			{
				lock (destpage)
					CSDKException.Check(RecAPI.kRecCopyImgArea(Settings.settingID, destpage.Handle, destrect, Handle));

				destpage.FireImageChanged(null);
			}
		}

		public void CopyTo(Page destpage)
		{
			lock (this)
			{
				lock (destpage)
					CSDKException.Check(RecAPI.kRecCopyImgArea(Settings.settingID, destpage.Handle, Handle));

				destpage.FireImageChanged(null);
			}
		}

		/// <summary>
		/// Same lock order and event placement as CopyTo; color goes to the engine along with the
		/// areas.
		/// </summary>
		public void MergeTo(RECT rect, Page destpage, RECT destrect, uint color)
		{
			lock (this)
			{
				lock (destpage)
					CSDKException.Check(RecAPI.kRecMergeImgArea(Settings.settingID, destpage.Handle, destrect, Handle, rect, color));

				destpage.FireImageChanged(null);
			}
		}

		public void MergeTo(RECT rect, Page destpage, uint color)
		{
			lock (this)
			{
				lock (destpage)
					CSDKException.Check(RecAPI.kRecMergeImgArea(Settings.settingID, destpage.Handle, Handle, rect, color));

				destpage.FireImageChanged(null);
			}
		}

		public void MergeTo(Page destpage, RECT destrect, uint color)
		{
			lock (this)
			{
				lock (destpage)
					CSDKException.Check(RecAPI.kRecMergeImgArea(Settings.settingID, destpage.Handle, destrect, Handle, color));

				destpage.FireImageChanged(null);
			}
		}

		public void MergeTo(Page destpage, uint color)
		{
			lock (this)
			{
				lock (destpage)
					CSDKException.Check(RecAPI.kRecMergeImgArea(Settings.settingID, destpage.Handle, Handle, color));

				destpage.FireImageChanged(null);
			}
		}

		/// <summary>
		/// Changes this page's own image to bitsperpixel using flags, then runs the image-changed
		/// tail.
		/// </summary>
		public void Convert(ushort bitsperpixel, CONVIMG_FLAGS flags)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecConvertImg(Settings.settingID, Handle, bitsperpixel, flags));

			FireImageChanged(null);
		}

		/// <summary>
		/// Every TransformImg and TransformImgPalette overload returns a new Page that owns the
		/// engine's result handle and shares Settings. No event is raised on this page, and each
		/// new Page needs disposing.
		/// </summary>
		internal Page TransformImg(IMAGEINDEX imageindex, RECT sourcerect, SIZE destsize, ushort bitsperpixel)
		{
			lock (this)
			{
				IntPtr newpage = IntPtr.Zero;
				CSDKException.Check(RecAPI.kRecTransformImg(Settings.settingID, Handle, imageindex, sourcerect, destsize, bitsperpixel, out newpage));

				return new Page(newpage, Settings);
			}
		}

		internal Page TransformImg(IMAGEINDEX imageindex, SIZE destsize, ushort bitsperpixel)
		{
			lock (this)
			{
				IntPtr newpage = IntPtr.Zero;
				CSDKException.Check(RecAPI.kRecTransformImg(Settings.settingID, Handle, imageindex, destsize, bitsperpixel, out newpage));

				return new Page(newpage, Settings);
			}
		}

		internal Page TransformImg(IMAGEINDEX imageindex, RECT sourcerect, ushort bitsperpixel)
		{
			lock (this)
			{
				IntPtr newpage = IntPtr.Zero;
				CSDKException.Check(RecAPI.kRecTransformImg(Settings.settingID, Handle, imageindex, sourcerect, bitsperpixel, out newpage));

				return new Page(newpage, Settings);
			}
		}

		internal Page TransformImg(IMAGEINDEX imageindex, ushort bitsperpixel)
		{
			lock (this)
			{
				IntPtr newpage = IntPtr.Zero;
				CSDKException.Check(RecAPI.kRecTransformImg(Settings.settingID, Handle, imageindex, bitsperpixel, out newpage));

				return new Page(newpage, Settings);
			}
		}

		internal Page TransformImgPalette(IMAGEINDEX imageindex, RECT sourcerect, SIZE destsize)
		{
			lock (this)
			{
				IntPtr newpage = IntPtr.Zero;
				CSDKException.Check(RecAPI.kRecTransformImgPalette(Settings.settingID, Handle, imageindex, sourcerect, destsize, out newpage));

				return new Page(newpage, Settings);
			}
		}

		internal Page TransformImgPalette(IMAGEINDEX imageindex, SIZE destsize)
		{
			lock (this)
			{
				IntPtr newpage = IntPtr.Zero;
				CSDKException.Check(RecAPI.kRecTransformImgPalette(Settings.settingID, Handle, imageindex, destsize, out newpage));

				return new Page(newpage, Settings);
			}
		}

		internal Page TransformImgPalette(IMAGEINDEX imageindex, RECT sourcerect)
		{
			lock (this)
			{
				IntPtr newpage = IntPtr.Zero;
				CSDKException.Check(RecAPI.kRecTransformImgPalette(Settings.settingID, Handle, imageindex, sourcerect, out newpage));

				return new Page(newpage, Settings);
			}
		}

		internal Page TransformImgPalette(IMAGEINDEX imageindex)
		{
			lock (this)
			{
				IntPtr newpage = IntPtr.Zero;
				CSDKException.Check(RecAPI.kRecTransformImgPalette(Settings.settingID, Handle, imageindex, out newpage));

				return new Page(newpage, Settings);
			}
		}

		/// <summary>
		/// Queried from the engine on each read; nothing is cached.
		/// </summary>
		public PREPROC_INFO PreprocessInfo
		{
			get
			{
				lock (this)
				{
					PREPROC_INFO info;
					CSDKException.Check(RecAPI.kRecGetPreprocessInfo(Handle, out info));
					return info;
				}
			}
		}

		public CUT_INFO DetectBook()
		{
			lock (this)
			{
				CUT_INFO info;
				CSDKException.Check(RecAPI.kRecDetectBook(Settings.settingID, Handle, out info));
				return info;
			}
		}

		/// <summary>
		/// Both halves become independent Pages that share this page's settings object. Each runs
		/// InitCommon while this page is locked, and the caller must dispose both.
		/// </summary>
		public void CreateBookPages(out Page page1, out Page page2, CUT_INFO info)
		{
			lock (this)
			{
				IntPtr cutpage1 = IntPtr.Zero;
				IntPtr cutpage2 = IntPtr.Zero;
                CSDKException.Check(RecAPI.kRecCreateBookPages(Settings.settingID, Handle, out cutpage1, out cutpage2, info));

                page1 = new Page(cutpage1, settings);
                page2 = new Page(cutpage2, settings);
            }
		}

		/// <summary>
		/// Raises no event. The slope it returns is the kind of value Deskew takes.
		/// </summary>
		public void DetectSkew(out int slope, out IMG_ROTATE rotate)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecDetectImgSkew(Settings.settingID, Handle, out slope, out rotate));
		}

		public void Deskew(int slope)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecDeskewImg(Settings.settingID, Handle, slope));

			FireImageChanged(null);
		}

		public void Despeckle()
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecDespeckleImg(Settings.settingID, Handle));

			FireImageChanged(null);
		}

		/// <summary>
		/// Writes pixel data into this page at (xdest, ydest). The overloads that take destsize
		/// also pass a target size. Each one ends with the image-changed tail.
		/// </summary>
		public void PutImageArea(IMG_INFO info, Byte[] bitmap, int xdest, int ydest, SIZE destsize)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecPutImgArea(Settings.settingID, info, bitmap, Handle, xdest, ydest, destsize));

			FireImageChanged(null);
		}

		public void PutImageArea(IMG_INFO info, Byte[] bitmap, int xdest, int ydest)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecPutImgArea(Settings.settingID, info, bitmap, Handle, xdest, ydest));

			FireImageChanged(null);
		}

		public void PutImageArea(IMG_INFO info, Bitmap bitmap, int xdest, int ydest, SIZE destsize)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecPutImgArea(Settings.settingID, bitmap, Handle, xdest, ydest, destsize));

			FireImageChanged(null);
		}

		public void PutImageArea(IMG_INFO info, Bitmap bitmap, int xdest, int ydest)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecPutImgArea(Settings.settingID, bitmap, Handle, xdest, ydest));

			FireImageChanged(null);
		}

		/// <summary>
		/// Returns the pixels through out parameters. It neither marks Dirty nor raises events.
		/// </summary>
		internal void RotateImgArea(IMAGEINDEX imageindex, RECT sourcerect, IMG_ROTATE rotation, out IMG_INFO info, out Byte[] bitmap)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecRotateImgArea(Settings.settingID, Handle, imageindex, sourcerect, rotation, out info, out bitmap));
		}

		internal void RotateImgArea(IMAGEINDEX imageindex, IMG_ROTATE rotation, out IMG_INFO info, out Byte[] bitmap)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecRotateImgArea(Settings.settingID, Handle, imageindex, rotation, out info, out bitmap));
		}

		internal void RotateImgArea(IMAGEINDEX imageindex, RECT sourcerect, IMG_ROTATE rotation, out IMG_INFO info, out Bitmap bitmap)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecRotateImgArea(Settings.settingID, Handle, imageindex, sourcerect, rotation, out info, out bitmap));
		}

		internal void RotateImgArea(IMAGEINDEX imageindex, IMG_ROTATE rotation, out IMG_INFO info, out Bitmap bitmap)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecRotateImgArea(Settings.settingID, Handle, imageindex, rotation, out info, out bitmap));
		}

		/// <summary>
		/// With a rect the call covers that area; the overload without one passes no rect. Both end
		/// with the image-changed tail.
		/// </summary>
		public void InvertImageArea(RECT rect)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecInvertImgArea(Settings.settingID, Handle, rect));

			FireImageChanged(null);
		}

		public void InvertImageArea()
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecInvertImgArea(Settings.settingID, Handle));

			FireImageChanged(null);
		}

		public void Invert()
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecInvertImgArea(Settings.settingID, Handle));

			FireImageChanged(null);
		}

		public void ClearImageArea(RECT rect)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecClearImgArea(Settings.settingID, Handle, rect));

			FireImageChanged(null);
		}

		public void Clear()
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecClearImgArea(Settings.settingID, Handle));

			FireImageChanged(null);
		}

		public void TransformByMatrix(SIZE newsize, double[] matrix)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecTransformImgByMatrix(Settings.settingID, Handle, newsize, matrix));

			FireImageChanged(null);
		}

		public void TransformByMatrix(double[] matrix)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecTransformImgByMatrix(Settings.settingID, Handle, matrix));

			FireImageChanged(null);
		}

		public void TransformByPoints(SIZE newsize, POINT[] original, POINT[] transformed)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecTransformImgByPoints(Settings.settingID, Handle, newsize, original, transformed));

			FireImageChanged(null);
		}

		public void TransformByPoints(POINT[] original, POINT[] transformed)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecTransformImgByPoints(Settings.settingID, Handle, original, transformed));

			FireImageChanged(null);
		}

		public void Deskew3D()
		{
			lock (this)
				CSDKException.Check(RecAPI.kRec3DDeskewImg(Settings.settingID, Handle));

			FireImageChanged(null);
		}

		/// <summary>
		/// Runs blank-page detection on every read; the result is not cached.
		/// </summary>
		public bool IsBlank
		{
			get
			{
				lock (this)
				{
					bool value;
					CSDKException.Check(RecAPI.kRecDetectBlankPage(Settings.settingID, Handle, out value));
					return value;
				}
			}
		}

		internal byte[] GetImgPalette(IMAGEINDEX imageindex)
		{
			lock (this)
			{
				byte[] palette = null;

				CSDKException.Check(RecAPI.kRecGetImgPalette(Settings.settingID, Handle, imageindex, out palette));

				return palette;
			}
		}

		public void SetPalette(byte[] palette)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecSetImgPalette(Handle, palette));

			FireImageChanged(null);
		}

		/// <summary>
		/// The setter changes the flag in the engine only; it neither marks Dirty nor raises
		/// ImageChanged.
		/// </summary>
		public bool this[IMG_FLAGS flag]
		{
			get
			{
				bool value;

				lock (this)
					CSDKException.Check(RecAPI.kRecGetImgFlags(Handle, flag, out value));

				return value;
			}
			set
			{
				lock (this)
					CSDKException.Check(RecAPI.kRecSetImgFlags(Handle, flag, value));
			}
		}

		/// <summary>
		/// Returns the engine's pointer as received; this class neither copies nor releases it.
		/// </summary>
		public IntPtr MetaData
		{
			get
			{
				lock (this)
				{
                    IntPtr data;

					CSDKException.Check(RecAPI.kRecGetImgMetaData(Handle, out data));

					return data;
				}
			}
		}

		/// <summary>
		/// Read from the engine on each access. GetFrameInfo takes an index into these frames, and
		/// LineCount and GetLineInfo work the same way.
		/// </summary>
		public int FrameCount
		{
			get
			{
				int value;

				lock (this)
					CSDKException.Check(RecAPI.kRecGetFrameCount(Handle, out value));

				return value;
			}
		}

		internal CELL_INFO GetFrameInfo(IMAGEINDEX imageindex, int index)
		{
			lock (this)
			{
				CELL_INFO value;

				CSDKException.Check(RecAPI.kRecGetFrameInfo(Handle, imageindex, out value, index));

				return value;
			}
		}

		public int LineCount
		{
			get
			{
				int value;

				lock (this)
					CSDKException.Check(RecAPI.kRecGetLineCount(Handle, out value));

				return value;
			}
		}

        internal RLINE GetLineInfo(IMAGEINDEX imageindex, int index)
		{
			lock (this)
			{
				RLINE value;

				CSDKException.Check(RecAPI.kRecGetLineInfo(Handle, imageindex, out value, index));

				return value;
			}
		}

		public void RemoveLines(RECT rect)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecLineRemoval(Settings.settingID, Handle, rect));

			FireImageChanged(null);
		}

		public void RemoveLines()
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecLineRemoval(Settings.settingID, Handle));

			FireImageChanged(null);
		}

		/// <summary>
		/// Unlike the other detection calls it ends with FireImageChanged, so both zone lists are
		/// re-read and ImageChanged fires before the method returns.
		/// </summary>
		public FILLINGMETHOD DetectFillingMethod()
		{
			var method = default(FILLINGMETHOD);
			lock (this)
				CSDKException.Check(RecAPI.kRecDetectFillingMethod(Settings.settingID, Handle, out method));

			FireImageChanged(null);

			return method;
		}

		public void SetResolution(SIZE dpi)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecSetImgResolution(Handle, dpi));

			FireImageChanged(null);
		}

		public void RemoveRedEye(RECT rect)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecRemoveRedEye(Handle, rect));

			FireImageChanged(null);
		}

        /// <summary>
        /// Returns a raw pointer from the engine for the given image index. The page monitor is
        /// released when this returns, so it does not guard later use of the pointer. UnlockBitmap
        /// is the matching call for the same index.
        /// </summary>
        internal void LockBitmap(IMAGEINDEX iamgeindex, bool forwrite, out IMG_INFO info, out IntPtr bitmap)
        {
            lock (this)
                CSDKException.Check(RecAPI.kRecLockBitmap(Handle, iamgeindex, forwrite, out info, out bitmap));
        }

        internal void UnlockBitmap(IMAGEINDEX iamgeindex)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecUnlockBitmap(Handle, iamgeindex));
		}

		public void ForceDespeckle(RECT rect, DESPECKLE_METHOD method, int level)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecForceDespeckleImg(Settings.settingID, Handle, rect, method, level));

			FireImageChanged(null);
		}

		public void ForceDespeckle(DESPECKLE_METHOD method, int level)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecForceDespeckleImg(Settings.settingID, Handle, method, level));

			FireImageChanged(null);
		}

		public void Fill(RECT rect, uint color, FILLAREA_FLAGS flags)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecFillImgArea(Settings.settingID, Handle, rect, color, flags));

			FireImageChanged(null);
		}

		public void Fill(uint color, FILLAREA_FLAGS flags)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecFillImgArea(Settings.settingID, Handle, color, flags));

			FireImageChanged(null);
		}

		public void AutoCrop(int lrmargin, int tbmargin, CROP_FLAGS flags)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecAutoCropImg(Settings.settingID, Handle, lrmargin, tbmargin, flags));

			FireImageChanged(null);
		}

		public void Erode(ERO_DIL_TYPE type)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecImgErosion(Settings.settingID, Handle, type));

			FireImageChanged(null);
		}

		public void Dilate(ERO_DIL_TYPE type)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecImgDilatation(Settings.settingID, Handle, type));

			FireImageChanged(null);
		}

		public void RemovePunchHoles(RECT[] holes)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecRemovePunchHoles(Settings.settingID, Handle, holes));

			FireImageChanged(null);
		}

		/// <summary>
		/// rois limits where the engine looks; the overload without it passes no regions. Results
		/// come back in the same RECT[] shape that RemovePunchHoles takes.
		/// </summary>
		public RECT[] DetectPunchHoles(RECT[] rois, uint mindiameter, uint maxdiameter)
		{
			lock (this)
			{
				RECT[] holes = null;
				CSDKException.Check(RecAPI.kRecDetectPunchHoles(Settings.settingID, Handle, rois, out holes, mindiameter, maxdiameter));
				return holes;
			}
		}

		public RECT[] DetectPunchHoles(uint mindiameter, uint maxdiameter)
		{
			lock (this)
			{
				RECT[] holes = null;
				CSDKException.Check(RecAPI.kRecDetectPunchHoles(Settings.settingID, Handle, out holes, mindiameter, maxdiameter));
				return holes;
			}
		}

		public void RemoveBorders(uint maxwidth)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecRemoveBorders(Settings.settingID, Handle, maxwidth));

			FireImageChanged(null);
		}

		public void EraseOuterObjects(RECT[] rects)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecEraseOuterObjects(Settings.settingID, Handle, rects));

			FireImageChanged(null);
		}

		public void EnhanceWhiteboard()
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecEnhanceWhiteboardImg(Handle));

			FireImageChanged(null);
		}

		internal LETTER[] GetLetters(IMAGEINDEX imageindex)
		{
			lock (this)
			{
				LETTER[] letters = null;

				CSDKException.Check(RecAPI.kRecGetLetters(Handle, imageindex, out letters));

				return letters;
			}
		}

		internal void SetLetters(LETTERSTRENGTH towhere, IMAGEINDEX imageindex, LETTER[] letters)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecSetLetters(towhere, Handle, imageindex, letters));
		}

		public uint[] LetterPalette
		{
			get
			{
				lock (this)
				{
					uint[] palette = null;

					CSDKException.Check(RecAPI.kRecGetLetterPalette(Handle, out palette));

					return palette;
				}
			}
		}

		internal void InsertImgFilePage(IMAGEINDEX imageindex, IntPtr file, int index, IMF_FORMAT format)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecInsertImgFilePage(Settings.settingID, Handle, imageindex, file, index, format));
		}

		internal void UpdateImgFilePage(IMAGEINDEX imageindex, IntPtr file, int index, IMF_FORMAT format)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecUpdateImgFilePage(Settings.settingID, Handle, imageindex, file, index, format));
		}

		/// <summary>
		/// The getter and setter each take the lock and call the engine. The setter marks Dirty.
		/// LoadZones and SaveZones read this name before their engine call and write it back after.
		/// </summary>
		public string FormTemplateName
		{
			get
			{
				lock (this)
				{
					string name = null;
					CSDKException.Check(RecAPI.kRecGetFormTemplateName(Handle, out name));
					return name;
				}
			}
			set
			{
				lock (this)
				{
					Dirty = true;
					CSDKException.Check(RecAPI.kRecSetFormTemplateName(Handle, value));
				}
			}
		}

        /// <summary>
        /// The template name is read before loading and written back after it, so the page keeps
        /// its name whatever the zone file holds. Both lists are then re-read and events raised
        /// before any load error is thrown.
        /// </summary>
        public void LoadZones(string filename)
        {
            bool uzonefired = false, ozonefired = false;
            RECERR err = (RECERR)0;
            string prevFormTemplateName;
            IntPtr handle;

            lock (this)
            {
                prevFormTemplateName = FormTemplateName;
                handle = Handle;
                Dirty = true;

                err = RecAPI.kRecLoadZones(handle, filename);

                FormTemplateName = prevFormTemplateName;

                uzonefired = CollectUserZones(handle);
                ozonefired = CollectOCRZones(handle);
            }

            if (uzonefired)
                FireAllUserZonesInvalid(ozonefired);
            else if (ozonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		/// <summary>
		/// Passes the bytes through an engine file: open it for create and write, write the whole
		/// buffer, close it, load zones from its name, then remove it. err keeps the first failure.
		/// After one, the write and load are skipped, while close and remove still run with their
		/// results ignored. Whatever kRecRemoveW returns is freed with kRecFree.
		/// </summary>
		public void LoadZones(byte[] buffer)
		{
            bool uzonefired = false, ozonefired = false;
            RECERR err = (RECERR)0;

            lock (this)
			{
				string prevFormTemplateName = FormTemplateName;
                var buffer2 = IntPtr.Zero;
                var buffer2size = IntPtr.Zero;
                var pagefile = IntPtr.Zero;
                var handle = Handle;
                uint size = 0;

                // The name comes from this object's hash code. SaveZones and SaveFormTemplate
                // build their names the same way.
                string filename = string.Format("*file{0}", GetHashCode());
                err = Engine.kRecOpenW(filename, Engine.FILEOPENFLAGS.RC_CREATE | Engine.FILEOPENFLAGS.RC_WRITE, out pagefile);
                if (CSDKException.Check(err, false))
                    err = Engine.kRecWrite(pagefile, buffer, (uint)buffer.Length, out size);
                // Close runs whenever the open produced a handle; its result replaces err only if
                // nothing failed earlier.
                if (pagefile != IntPtr.Zero)
                {
                    if (CSDKException.Check(err, false))
                        err = Engine.kRecClose(pagefile);
                    else
                        Engine.kRecClose(pagefile);
                }
                if (CSDKException.Check(err, false))
                    err = RecAPI.kRecLoadZones(handle, filename);
                // Removal also depends on the open having produced a handle. The buffer it returns
                // is freed whether or not an earlier step failed.
                if (pagefile != IntPtr.Zero)
                {
                    if (CSDKException.Check(err, false))
                        err = Engine.kRecRemoveW(filename, out buffer2, out buffer2size);
                    else
                        Engine.kRecRemoveW(filename, out buffer2, out buffer2size);
                    Engine.kRecFree(buffer2);
                }
                Dirty = true;

                // Written back even when loading failed; the error is thrown only after both lists
                // are re-read and events raised.
                FormTemplateName = prevFormTemplateName;

                uzonefired = CollectUserZones(handle);
                ozonefired = CollectOCRZones(handle);
            }

            if (uzonefired)
                FireAllUserZonesInvalid(ozonefired);
            else if (ozonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

        /// <summary>
        /// Brackets the save with a read and a write of FormTemplateName. If the save throws, the
        /// write-back is skipped.
        /// </summary>
        public void SaveZones(string filename)
		{
			lock (this)
			{
				string prevFormTemplateName = FormTemplateName;
                var rc = RecAPI.kRecSaveZones(Handle, filename);
                CSDKException.Check(rc);
				FormTemplateName = prevFormTemplateName;
			}
		}

		/// <summary>
		/// Saves the zones under an engine file name. kRecRemoveW then removes that file and
		/// returns its contents and size. The bytes are copied into a managed array and the engine
		/// buffer is freed. The template name is restored afterwards; if either step throws, the
		/// restore and the free are skipped.
		/// </summary>
		public byte[] SaveZones()
		{
			lock (this)
			{
				string prevFormTemplateName = FormTemplateName;
                var buffer = IntPtr.Zero;
                var size = IntPtr.Zero;

				string filename = string.Format("*file{0}", GetHashCode());
				var rc = RecAPI.kRecSaveZones(Handle, filename);
                CSDKException.Check(rc);

                rc = Engine.kRecRemoveW(filename, out buffer, out size);
                CSDKException.Check(rc);
                        
				// Example: a returned size of 2048 gives a 2048-byte array, filled by one
				// Marshal.Copy from the engine buffer.
				byte[] bufferbytes = new byte[size.ToInt32()];
				Marshal.Copy(buffer, bufferbytes, 0, size.ToInt32());
				Engine.kRecFree(buffer);

				FormTemplateName = prevFormTemplateName;

				return bufferbytes;
			}
		}

		#region internal form template management
        /// <summary>
        /// Both zone lists are re-read after the engine call, the usual events fire, and only then
        /// is any error thrown.
        /// </summary>
        public void CreateFormTemplate()
        {
            bool uzonefired = false, ozonefired = false;
            RECERR err = (RECERR)0;

            lock (this)
			{
				var handle = Handle;
				Dirty = true;

				err = RecAPI.kRecCreateFormTemplate(Settings.settingID, handle);

                uzonefired = CollectUserZones(handle);
                ozonefired = CollectOCRZones(handle);
            }

            if (uzonefired)
                FireAllUserZonesInvalid(ozonefired);
            else if (ozonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		/// <summary>
		/// The three ApplyFormTemplate overloads differ only in how the template is named: a loaded
		/// template page, a file, or a match id from FindFormTemplate. Each re-reads both lists
		/// afterwards.
		/// </summary>
		public void ApplyFormTemplate(FormTemplatePage template)
        {
            bool uzonefired = false, ozonefired = false;
            RECERR err = (RECERR)0;

            lock (this)
			{
                var handle = Handle;
                Dirty = true;

				err = RecAPI.kRecApplyFormTemplate(Settings.settingID, handle, template.hformtemplatepage);

                uzonefired = CollectUserZones(handle);
                ozonefired = CollectOCRZones(handle);
            }

            if (uzonefired)
                FireAllUserZonesInvalid(ozonefired);
            else if (ozonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		public void ApplyFormTemplate(string templatefile)
		{
            bool uzonefired = false, ozonefired = false;
            RECERR err = (RECERR)0;

            lock (this)
			{
				var handle = Handle;
                Dirty = true;

                err = RecAPI.kRecApplyFormTemplateFile(Settings.settingID, handle, templatefile);

                uzonefired = CollectUserZones(handle);
                ozonefired = CollectOCRZones(handle);
            }

            if (uzonefired)
                FireAllUserZonesInvalid(ozonefired);
            else if (ozonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		public void ApplyFormTemplate(MatchingFormTemplate id)
        {
            bool uzonefired = false, ozonefired = false;
            RECERR err = (RECERR)0;

            lock (this)
			{
                var handle = Handle;
                Dirty = true;

				err = RecAPI.kRecApplyFormTemplateEx(Settings.settingID, handle, id.formtemplatematchingid);

                uzonefired = CollectUserZones(handle);
                ozonefired = CollectOCRZones(handle);
            }

            if (uzonefired)
                FireAllUserZonesInvalid(ozonefired);
            else if (ozonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		public void CheckFormTemplate()
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecCheckFormTemplate(Settings.settingID, Handle));
		}

		/// <summary>
		/// Searches library for a template matching this page. A MatchingFormTemplate is built only
		/// when matching is positive. A FormTemplateCollection is built only when a collection
		/// handle came back, and it gets the id, which may be null. Zone events fire before the
		/// error check. Check's second argument is true only when no collection was returned.
		/// </summary>
		public MatchingFormTemplate FindFormTemplate(FormTemplateLibrary library, out FormTemplateCollection collection, out int confidence, out int matching)
		{
            bool uzonefired = false, ozonefired = false;
            RECERR err = (RECERR)0;

            IntPtr linkcollection = IntPtr.Zero;
            IntPtr hmatchingid = IntPtr.Zero;
            matching = 0;

            lock (this)
			{
                var handle = Handle;
                Dirty = true;

				err = RecAPI.kRecFindFormTemplate(Settings.settingID, handle, library.hformtemplatepages, out linkcollection, out hmatchingid, out confidence, out matching);

                uzonefired = CollectUserZones(handle);
                ozonefired = CollectOCRZones(handle);
            }

            var id = (MatchingFormTemplate)null;
			collection = null;

			if (matching > 0)
			{
				id = new MatchingFormTemplate(hmatchingid, confidence);
			}
			if (linkcollection != IntPtr.Zero)
			{
				collection = new FormTemplateCollection(id, linkcollection);
			}

            if (uzonefired)
                FireAllUserZonesInvalid(ozonefired);
            else if (ozonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err, linkcollection == IntPtr.Zero);

            return id;
        }

		public void SaveFormTemplate(string filename)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecSaveFormTemplate(Settings.settingID, Handle, filename));
		}

		/// <summary>
		/// The same engine-file round trip as SaveZones(), but FormTemplateName is not read or
		/// written.
		/// </summary>
		public byte[] SaveFormTemplate()
		{
			lock (this)
			{
                var buffer = IntPtr.Zero;
                var size = IntPtr.Zero;	

				string filename = string.Format("*file{0}", GetHashCode());

                var rc = RecAPI.kRecSaveFormTemplate(Settings.settingID, Handle, filename);
                CSDKException.Check(rc);

                rc = Engine.kRecRemoveW(filename, out buffer, out size);
                CSDKException.Check(rc);
                        
				byte[] bufferbytes = new byte[size.ToInt32()];
				Marshal.Copy(buffer, bufferbytes, 0, size.ToInt32());
				Engine.kRecFree(buffer);

				return bufferbytes;
			}
		}
		#endregion

		#region internal recognition
		/// <summary>
		/// Both zone lists are re-read afterwards, with the usual event order and a deferred throw;
		/// LocateZones below follows the same sequence.
		/// </summary>
		public void Preprocess()
        {
            bool uzonefired = false, ozonefired = false;
            RECERR err = (RECERR)0;

            lock (this)
			{
                var handle = Handle;
                Dirty = true;

                err = RecAPI.kRecPreprocessImg(Settings.settingID, handle);

                uzonefired = CollectUserZones(handle);
                ozonefired = CollectOCRZones(handle);
            }

            if (uzonefired)
                FireAllUserZonesInvalid(ozonefired);
            else if (ozonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		public void LocateZones()
        {
            bool uzonefired = false, ozonefired = false;
            RECERR err = (RECERR)0;

            lock (this)
			{
                var handle = Handle;
                Dirty = true;

				err = RecAPI.kRecLocateZones(Settings.settingID, handle);

                uzonefired = CollectUserZones(handle);
                ozonefired = CollectOCRZones(handle);
            }

            if (uzonefired)
                FireAllUserZonesInvalid(ozonefired);
            else if (ozonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		/// <summary>
		/// Only OCR zones are re-read after recognition, so user zone wrappers stay valid. The
		/// filename overload follows the same sequence.
		/// </summary>
		public void Recognize()
        {
            bool zonefired = false;
            RECERR err = (RECERR)0;

            lock (this)
			{
                var handle = Handle;
                Dirty = true;

                err = RecAPI.kRecRecognize(Settings.settingID, handle);

				zonefired = CollectOCRZones(handle);
            }

            if (zonefired)
				FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		public void Recognize(string filename)
        {
            bool zonefired = false;
            RECERR err = (RECERR)0;

            lock (this)
			{
                var handle = Handle;
                Dirty = true;

                err = RecAPI.kRecRecognize(Settings.settingID, handle, filename);

				zonefired = CollectOCRZones(handle);
            }

            if (zonefired)
				FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }
		#endregion

		/// <summary>
		/// Fills a fixed 125-entry LANG_ENA buffer from the engine and converts it to a LANGUAGES
		/// array on every read.
		/// </summary>
		public LANGUAGES[] Languages
		{
			get
			{
				lock (this)
				{
					LANG_ENA[] langena = new LANG_ENA[125];
					CSDKException.Check(RecAPI.kRecGetPageLanguages(Handle, langena));
					return Normenex.OmniPage.CSDK.Objects.Languages.Convert(langena);
				}
			}
		}

		public char[] FontFace
		{
			get
			{
				lock (this)
				{
					char[] fontface = null;

					CSDKException.Check(RecAPI.kRecGetFontFaceStr(Handle, out fontface));

					return fontface;
				}
			}
		}

		public char[] Choise
		{
			get
			{
				lock (this)
				{
					char[] choice = null;

					CSDKException.Check(RecAPI.kRecGetChoiceStr(Handle, out choice));

					return choice;
				}
			}
		}

		public char[] Suggestion
		{
			get
			{
				lock (this)
				{
					char[] suggestion = null;

					CSDKException.Check(RecAPI.kRecGetSuggestionStr(Handle, out suggestion));

					return suggestion;
				}
			}
		}

		public void Convert2DTXT(string filename)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecConvert2DTXT(Settings.settingID, Handle, filename));
		}

		internal void Convert2DTXT(string filename, IMAGEINDEX imageindex)
		{
			lock (this)
				CSDKException.Check(RecAPI.kRecConvert2DTXTEx(Settings.settingID, Handle, imageindex, filename));
		}

		/// <summary>
		/// order is passed as given. Afterwards both lists are re-read, so wrappers held from
		/// before the call no longer resolve to an index.
		/// </summary>
		public void SetZoneOrder(int[] order)
        {
            bool uzonefired = false, ozonefired = false;
            RECERR err = (RECERR)0;

            lock (this)
			{
                var handle = Handle;
                Dirty = true;

				err = RecAPI.kRecSetZoneOrder(handle, order);

                uzonefired = CollectUserZones(handle);
                ozonefired = CollectOCRZones(handle);
            }

            if (uzonefired)
                FireAllUserZonesInvalid(ozonefired);
            else if (ozonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }

		public string GetTemplateAttribute(string key)
		{
			lock (this)
			{
				string value = null;

				CSDKException.Check(RecAPI.kRecGetTemplateAttribute(Handle, key, out value));

				return value;
			}
		}

		public string SetTemplateAttribute(string key,string value)
		{
			lock (this)
			{
				string prev = null;

				Dirty = true;

				CSDKException.Check(RecAPI.kRecSetTemplateAttribute(Handle, key, value));

				return prev;
			}
		}

		/// <summary>
		/// Same chained walk as GetUserZoneAttributes, except the loop runs while Check accepts the
		/// engine result, and an empty next key ends it with a break.
		/// </summary>
		public Dictionary<string, string> GetTemplateAttributes()
		{
			lock (this)
			{
				Dictionary<string, string> dict = new Dictionary<string, string>();
				string key = null, nextkey = null, value = null;
				var handle = Handle;

				var rc = RecAPI.kRecGetNextTemplateAttribute(handle, key, out nextkey, out value);
				while (CSDKException.Check(rc))
				{
					if (string.IsNullOrEmpty(nextkey))
						break;

					key = nextkey;
					nextkey = null;
					dict.Add(key, value);

					rc = RecAPI.kRecGetNextTemplateAttribute(handle, key, out nextkey, out value);
				}

				return dict;
			}
		}

		#region internal
		/// <summary>
		/// Passes filename, fromPage, this page's handle and imageindex in one engine call. It then
		/// re-reads both zone lists and raises events before any error is thrown.
		/// </summary>
		internal void MakeSearchable(string filename, IMAGEINDEX imageindex, int fromPage)
        {
            bool uzonefired = false, ozonefired = false;
            RECERR err = (RECERR)0;

            lock (this)
			{
                var handle = Handle;
                Dirty = true;

                err = RecAPI.kRecMakePagesSearchable(Settings.settingID, filename, fromPage, handle, imageindex);

                uzonefired = CollectUserZones(handle);
                ozonefired = CollectOCRZones(handle);
            }

            if (uzonefired)
                FireAllUserZonesInvalid(ozonefired);
            else if (ozonefired)
                FireAllOCRZonesInvalid();

            CSDKException.Check(err);
        }
		#endregion

		public void DecompressDataStream()
		{
			CSDKException.Check(RecAPI.kRecDecompressImgDataStream(Settings.settingID, Handle));
		}

		public void FreeDataStream()
		{
			CSDKException.Check(RecAPI.kRecFreeImgDataStream(Settings.settingID, Handle));
		}
	}
}
