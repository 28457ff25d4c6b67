/*
 * Exposes one native settings collection of the recognition engine, addressed by the inherited
 * settingID, as .NET properties, methods and events. Most accessors pass settingID and the value
 * straight to a RecAPI or RecAPIPlus call and hand the returned error code to CSDKException.Check.
 * Two adapter objects are created with each instance and link native callbacks to .NET events.
 * CallBackClass serves ProcessEvent and is handed to the page processing calls only while
 * ProcessEvent has subscribers. ProgressCallBackClass serves ProgressEvent and is registered with
 * the engine when subscribing leaves the handler list non-null, and cleared when it becomes null.
 * Dispose or the finalizer deletes the native collection and marks the handle with -1.
 */
namespace Normenex.OmniPage.CSDK.Objects
{
   using System;
   using System.ComponentModel;
   using System.Diagnostics;
   using System.Drawing;
   using System.Text;
   using System.Threading;
   using Normenex.OmniPage.CSDK;
   using Normenex.OmniPage.CSDK.ArgTypes;
   using Normenex.OmniPage.CSDK.CAPI;

   /// <summary>
   /// Group of settings that is used as an argument to some recognition innovations.
   /// </summary>
   public class SettingCollection : SettingNode, IDisposable
   {
      #region Event registration

      /// <summary>
      /// Represents the method that handles the onetouch events.
      /// </summary>
      public delegate void ProcessEventHandler(object sender, ProcessEventArgs e);

      /// <summary>
      /// Adapter object that the engine calls during page processing. It is built in both
      /// constructors, kept for the life of the collection, and passed to the processing calls only
      /// when one_touch_event_handler is non-null.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Never)]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CallBackClass callback;

      /// <summary>
      /// Backing delegate for ProcessEvent. It is null while nothing is subscribed. The
      /// ProcessPages overloads test it to decide whether the engine receives callback or null.
      /// </summary>
      private ProcessEventHandler one_touch_event_handler;

      /// <summary>
      /// Occurs when one of the RecProcess functions is called on this recognition unit.
      /// </summary>
      public event ProcessEventHandler ProcessEvent
      {
         // Lock-free add. Each pass combines the last seen list with value, and CompareExchange
         // stores the result only if the field still holds that list. Otherwise it returns the
         // newer list and the loop retries on it. For example, if A and B both read null and A
         // stores [A] first, B's exchange returns [A], so B recombines to [A,B].
         add
         {
            // Use thread safe event add.
            ProcessEventHandler current = one_touch_event_handler;
            ProcessEventHandler previous;
            do
            {
               previous = current;
               ProcessEventHandler combined = (ProcessEventHandler)Delegate.Combine(previous, value);
               current = Interlocked.CompareExchange(ref one_touch_event_handler, combined, previous);
            }
            while (current != previous);
         }
         // Same compare-and-swap retry as add. Delegate.Remove returns the list unchanged when
         // value is not in it, so that exchange succeeds on the first pass. Removing the only
         // handler leaves the field null, which stops ProcessPages from passing the callback.
         remove
         {
            // Use thread safe event remove.
            ProcessEventHandler current = one_touch_event_handler;
            ProcessEventHandler previous;
            do
            {
               previous = current;
               ProcessEventHandler reduced = (ProcessEventHandler)Delegate.Remove(previous, value);
               current = Interlocked.CompareExchange(ref one_touch_event_handler, reduced, previous);
            }
            while (current != previous);
         }
      }

      /// <summary>
      /// Called from CallBackClass.CallBack with args the handlers may change. With no subscriber
      /// nothing runs, so args keep the values the callback put in them.
      /// </summary>
      internal void FireProcessEvent(ProcessEventArgs e)
      {
         if (this.one_touch_event_handler != null)
         {
            this.one_touch_event_handler(this, e);
         }
      }

      /// <summary>
      /// Represents the method that handles the progress monitor events.
      /// </summary>
      public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

      /// <summary>
      /// Adapter registered with kRecSetCBProgMon for this collection's settingID when the
      /// ProgressEvent add leaves progress_event non-null.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Never)]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal ProgressCallBackClass progresscallback;

      /// <summary>
      /// Backing delegate for the progress handlers. ProgressEvent tests it for null to decide
      /// whether the native monitor stays registered.
      /// </summary>
      private ProgressEventHandler progress_event;

      /// <summary>
      /// Lock-free inner event that maintains progress_event. The public ProgressEvent wraps it so
      /// that native registration can follow each change.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Never)]
      internal event ProgressEventHandler progressevent
      {
         // Compare-and-swap retry loop, as in ProcessEvent.add, so concurrent adds keep every
         // handler.
         add
         {
            // Use thread safe event add.
            ProgressEventHandler current = progress_event;
            ProgressEventHandler previous;
            do
            {
               previous = current;
               ProgressEventHandler combined = (ProgressEventHandler)Delegate.Combine(previous, value);
               current = Interlocked.CompareExchange(ref progress_event, combined, previous);
            }
            while (current != previous);
         }
         // Compare-and-swap retry loop for removal. A handler that was never added leaves the list
         // as it was.
         remove
         {
            // Use thread safe event remove.
            ProgressEventHandler current = progress_event;
            ProgressEventHandler previous;
            do
            {
               previous = current;
               ProgressEventHandler reduced = (ProgressEventHandler)Delegate.Remove(previous, value);
               current = Interlocked.CompareExchange(ref progress_event, reduced, previous);
            }
            while (current != previous);
         }
      }

      /// <summary>
      /// Occurs when the recognition requests a progress monitor callback.
      /// </summary>
      public event ProgressEventHandler ProgressEvent
      {
         // The lock on this keeps add and remove from interleaving between the list change and the
         // native registration. The null check runs after combining, so kRecSetCBProgMon is called
         // after each add that leaves a handler in the list, not only after the first. Adding null
         // to an empty list keeps the field null, and nothing is registered.
         add
         {
            lock (this)
            {
               progressevent += value;
               if (progress_event != null)
               {
                  RecAPI.kRecSetCBProgMon(this.settingID, this.progresscallback);
               }
            }
         }
         // Runs under the same lock as add. Only when the last handler is gone is a null
         // PROGMON_CB passed, which clears the engine's progress monitor for this settingID. A
         // removal that leaves handlers in the list makes no native call.
         remove
         {
            lock (this)
            {
               progressevent -= value;

               if (progress_event == null)
               {
                  RecAPI.kRecSetCBProgMon(this.settingID, (PROGMON_CB)null);
               }
            }
         }
      }

      /// <summary>
      /// Called from ProgressCallBackClass.CallBack. With no subscriber, args.Error keeps the
      /// REC_OK the callback preset.
      /// </summary>
      internal void FireProgressEvent(ProgressEventArgs e)
      {
         if (this.progress_event != null)
         {
            this.progress_event(this, e);
         }
      }

      #endregion Event registration

      /// <summary>
      /// Default constructor
      /// </summary>
      public SettingCollection()
      {
         // Only the two callback adapters are created here. No native collection is created, so
         // settingID keeps whatever value SettingNode gives it.
         this.callback = new CallBackClass(this);
         this.progresscallback = new ProgressCallBackClass(this);
      }

      /// <summary>
      /// Create a setting collection with the current settings of the specifed collection.
      /// </summary>
      /// <param name="collection">The settings that will serve as the current settings of the created setting collection instance.</param>
      public SettingCollection(SettingCollection collection)
      {
         // The engine creates a new native collection from the source collection's current
         // settings. The last error is checked before the new ID is stored.
         int id = RecAPI.kRecCreateSettingsCollection(collection.settingID);
         CSDKException.Check(RecAPI.kRecGetLastError(), true);

         // The new handle is stored first, and the adapters are then bound to this instance rather
         // than to the source collection.
         this.settingID = id;
         this.callback = new CallBackClass(this);
         this.progresscallback = new ProgressCallBackClass(this);
      }

      /// <summary>
      /// Loads global settings from a given *.rst file.
      /// </summary>
      /// <param name="filename">Specifies the path and name of a settings file.</param>
      public void Load(string filename)
      {
         // Passes the file path and this collection's handle to the engine, which loads the
         // settings into this collection.
         CSDKException.Check(RecAPI.kRecSettingLoad(this.settingID, filename), true);
      }

      #region IDisposable methods

      /// <summary>
      /// Deletes the native collection and then suppresses the finalizer through Dispose(true).
      /// </summary>
      public void Dispose()
      {
         this.Dispose(true);
      }

      /// <summary>
      /// A non-zero handle is deleted and the result is checked. If Check throws, the lines after
      /// it do not run, so settingID keeps its value and finalization is not suppressed.
      /// </summary>
      protected virtual void Dispose(bool disposing)
      {
         if (this.settingID != 0 && this.settingID != -1)
         {
            CSDKException.Check(RecAPI.kRecDeleteSettingsCollection(this.settingID), true);
         }
         // After deletion the handle is marked with -1.
         this.settingID = -1;

         // Only an explicit Dispose suppresses finalization, so a disposed object does not reach
         // the finalizer's delete as well.
         if (disposing)
         {
            GC.SuppressFinalize(this);
         }
      }

      /// <summary>
      /// Reached only if Dispose was never called. It deletes the native collection through the
      /// same path with disposing set to false.
      /// </summary>
      ~SettingCollection()
      {
         this.Dispose(false);
      }

      #endregion IDisposable methods

      #region Properties

      /// <summary>The setting of this name, read and written in this collection.</summary>
      public SettingItem this[string name] { get { return new SettingItem(this, name); } }

      #region Advanced settings

      /// <summary>
      /// Timeout in seconds for one-touch function.
      /// </summary>
      /// <value>
      /// Seconds.
      /// </value>
      public uint TimeOut
      {
         get
         {
            // The 0 only gives the ref argument a definite value. The engine call writes the
            // stored timeout, and its error code goes to Check before the value is returned. The
            // same initialise, call and check pattern is used by every ref getter below.
            uint o = 0;
            CSDKException.Check(RecAPI.kRecGetTimeOut(this.settingID, ref o), true);

            return o;
         }
         set
         {
            // The seconds value goes unchanged to the engine, and any range rule is applied there.
            CSDKException.Check(RecAPI.kRecSetTimeOut(this.settingID, value), true);
         }
      }


      /// <summary>
      /// Nongridded Table Detect.
      /// </summary>
      public bool NongriddedTableDetect
      {
         get
         {
            bool o = false;
            CSDKException.Check(RecAPI.kRecGetNongriddedTableDetect(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetNongriddedTableDetect(this.settingID, value), true);
         }
      }

      /// <summary>
      /// Force all pages to be a single column.
      /// </summary>
      public bool ForceSingleColumn
      {
         get
         {
            bool o = false;
            CSDKException.Check(RecAPI.kRecGetForceSingleColumn(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetForceSingleColumn(this.settingID, value), true);
         }
      }

      /// <summary>
      /// A bitmask specifying general type of page to be recognized.
      /// </summary>
      public PAGEDESCRIPTION PageDescription
      {
         get
         {
            // PAGEDESC_PERFECT is only the initial value for the ref argument. The result is
            // whatever bitmask the engine writes back.
            PAGEDESCRIPTION o = PAGEDESCRIPTION.PAGEDESC_PERFECT;
            CSDKException.Check(RecAPI.kRecGetPageDescription(this.settingID, ref o), true);

            return o;
         }
         set
         {
            // The whole bitmask is replaced. To change one flag, read the property, alter the bits
            // and assign the result back.
            CSDKException.Check(RecAPI.kRecSetPageDescription(this.settingID, value), true);
         }
      }

      /// <summary>
      /// Controls downsampling of input images.
      /// </summary>
      public bool ImageDownsample
      {
         get
         {
            bool o = false;
            CSDKException.Check(RecAPI.kRecGetImgDownsample(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetImgDownsample(this.settingID, value), true);
         }
      }

      public bool PreserveOriginalImage
      {
         get
         {
            bool o = false;
            CSDKException.Check(RecAPI.kRecGetPreserveOriginalImg(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetPreserveOriginalImg(this.settingID, value), true);
         }
      }

      public bool FaxCorrection
      {
         get
         {
            bool o = false;
            CSDKException.Check(RecAPI.kRecGetFaxCorrection(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetFaxCorrection(this.settingID, value), true);
         }
      }

      /// <summary>
      /// Sets the image info for the thumbnail image created during OMF saving.
      /// </summary>
      public void SetThumbnailImageInfo(IMG_INFO info, uint color)
      {
         // The image info and the color go to the engine together in one call.
         CSDKException.Check(RecAPI.kRecSetThumbnailImgInfo(this.settingID, info, color), true);
      }

      /// <summary>
      /// Gets the image info for the thumbnail image created during OMF saving.
      /// </summary>
      public void GetThumbnailImageInfo(out IMG_INFO info, out uint color)
      {
         // Both out values are filled directly by the native call, so no local initialisation is
         // needed.
         CSDKException.Check(RecAPI.kRecGetThumbnailImgInfo(this.settingID, out info, out color), true);
      }

      /// <summary>
      /// Controls the conversion method which can be used to convert color and grayscale images to black and white images.
      /// </summary>
      public IMG_CONVERSION ImageBinarizationMode
      {
         get
         {
            // IMG_CONV_NONE is only the initial value for the ref argument and is overwritten by
            // the engine's answer.
            IMG_CONVERSION o = IMG_CONVERSION.IMG_CONV_NONE;
            CSDKException.Check(RecAPI.kRecGetImgBinarizationMode(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetImgBinarizationMode(this.settingID, value), true);
         }
      }

      /// <summary>
      /// Image brightness correction level.
      /// </summary>
      public int ImageBrightness
      {
         get
         {
            int o = 0;
            // The brightness level is read as a signed int, and the value written by the engine is
            // returned as is.
            CSDKException.Check(RecAPI.kRecGetImgBrightness(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetImgBrightness(this.settingID, value), true);
         }
      }

      /// <summary>
      /// Controls the binarization threshold used during grayscale or color to black-and-white conversions.
      /// </summary>
      public int ImageThreshold
      {
         get
         {
            int o = 0;
            // The threshold is read and set as a plain int. No range is enforced on this side.
            CSDKException.Check(RecAPI.kRecGetImgThreshold(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetImgThreshold(this.settingID, value), true);
         }
      }

      public IMG_INVERT ImageInvert
      {
         get
         {
            // IMG_INV_DARK is only the initial value for the ref argument, not a default that this
            // code applies.
            IMG_INVERT o = IMG_INVERT.IMG_INV_DARK;
            CSDKException.Check(RecAPI.kRecGetImgInvert(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetImgInvert(this.settingID, value), true);
         }
      }

      public IMG_DESKEW ImageDeskew
      {
         get
         {
            IMG_DESKEW o = IMG_DESKEW.IMG_DESKEW_NONE;
            CSDKException.Check(RecAPI.kRecGetImgDeskew(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetImgDeskew(this.settingID, value), true);
         }
      }

      /// <summary>
      /// Forces a predefined rotation angle for deskew corrections.
      /// </summary>
      /// <value>
      /// For details see Command Line help.
      /// </value>
      public int ImageSlope
      {
         get
         {
            int o = 0;
            // The slope is exchanged as a signed int in both directions.
            CSDKException.Check(RecAPI.kRecGetImgSlope(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetImgSlope(this.settingID, value), true);
         }
      }

      public IMG_ROTATE ImageRotation
      {
         get
         {
            // IMG_ROTATE_LEFT is only the initial value for the ref argument. The engine's stored
            // rotation replaces it.
            IMG_ROTATE o = IMG_ROTATE.IMG_ROTATE_LEFT;
            CSDKException.Check(RecAPI.kRecGetImgRotation(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetImgRotation(this.settingID, value), true);
         }
      }

      public void GetImageFormat(out IMG_LINEORDER lineorder, out IMG_PADDING padding, out IMG_RGBORDER rgborder)
      {
         // The native call takes ref parameters, which must be definitely assigned. Each out
         // parameter is therefore set to its default before the call fills all three together.
         lineorder = default(IMG_LINEORDER);
         padding = default(IMG_PADDING);
         rgborder = default(IMG_RGBORDER);
         CSDKException.Check(RecAPI.kRecGetImgFormat(this.settingID, ref lineorder, ref padding, ref rgborder), true);
      }

      /// <summary>
      /// Line order, padding and RGB order are always written together. To change one of them, read
      /// the other two with GetImageFormat first.
      /// </summary>
      public void SetImageFormat(IMG_LINEORDER lineorder, IMG_PADDING padding, IMG_RGBORDER rgborder)
      {
         CSDKException.Check(RecAPI.kRecSetImgFormat(this.settingID, lineorder, padding, rgborder), true);
      }

      public IMG_STRETCHMODE ImageStretchMode
      {
         get
         {
            // IMG_STRETCH_ON is only the ref initial value.
            IMG_STRETCHMODE o = IMG_STRETCHMODE.IMG_STRETCH_ON;
            CSDKException.Check(RecAPI.kRecGetImgStretchMode(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetImgStretchMode(this.settingID, value), true);
         }
      }

      public IMG_RESENH ImageResolutionEnhancement
      {
         get
         {
            // IMG_RESENH_ON is only the ref initial value and is overwritten by the engine's
            // setting.
            IMG_RESENH o = IMG_RESENH.IMG_RESENH_ON;
            CSDKException.Check(RecAPI.kRecGetImgResolEnhancement(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetImgResolEnhancement(this.settingID, value), true);
         }
      }

      public bool ImageDespeckleMode
      {
         get
         {
            bool o = false;
            CSDKException.Check(RecAPI.kRecGetImgDespeckleMode(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetImgDespeckleMode(this.settingID, value), true);
         }
      }

      /// <summary>
      /// Reserved for future use.
      /// </summary>
      public IMG_CONVERSION ImageConversionMode
      {
         get
         {
            // IMG_CONV_NONE is only the ref initial value. This getter and ImageBinarizationMode
            // call different engine functions.
            IMG_CONVERSION o = IMG_CONVERSION.IMG_CONV_NONE;
            CSDKException.Check(RecAPI.kRecGetImgConvMode(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetImgConvMode(this.settingID, value), true);
         }
      }

      /// <summary>
      /// Reserved for future use.
      /// </summary>
      public IMG_DECOMP DecompositionMethod
      {
         get
         {
            // IMG_DECOMP_NONE is only the ref initial value.
            IMG_DECOMP o = IMG_DECOMP.IMG_DECOMP_NONE;
            CSDKException.Check(RecAPI.kRecGetDecompMethod(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetDecompMethod(this.settingID, value), true);
         }
      }

      /// <summary>
      /// Selects the default OCR engines used for text recognition on pages.
      /// </summary>
      /// <value>
      /// For details see Command Line help.
      /// </value>
      public CHR_FILTER DefaultFilter
      {
         get
         {
            // CHR_ENH is only the ref initial value. The engine writes the filter currently stored
            // for this collection.
            CHR_FILTER o = CHR_FILTER.CHR_ENH;
            CSDKException.Check(RecAPI.kRecGetDefaultFilter(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetDefaultFilter(this.settingID, value), true);
         }
      }

      /// <summary>
      /// Reserved for future use.
      /// </summary>
      public string TrainingFileName
      {
         get
         {
            // The string is filled by the engine through the ref argument, and null is only its
            // starting value.
            string o = null;
            CSDKException.Check(RecAPI.kRecGetTrainingFileName(this.settingID, out o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetTrainingFileName(this.settingID, value), true);
         }
      }

      public void GetDropoutColorWeights(out int red, out int green, out int blue)
      {
         // The three weights come back from a single call, straight into the caller's out
         // parameters.
         CSDKException.Check(RecAPI.kRecGetDropoutColorWeights(this.settingID, out red, out green, out blue), true);
      }

      public void SetDropoutColorWeights(int red, int green, int blue)
      {
         // All three weights are written together, so each call must supply the full set.
         CSDKException.Check(RecAPI.kRecSetDropoutColorWeights(this.settingID, red, green, blue), true);
      }

      public RMTRADEOFF RMTradeoff
      {
         get
         {
            // RM_DEFAULT is only the ref initial value.
            RMTRADEOFF o = RMTRADEOFF.RM_DEFAULT;
            CSDKException.Check(RecAPI.kRecGetRMTradeoff(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetRMTradeoff(this.settingID, value), true);
         }
      }

      /// <summary>
      /// Reserved for future use.
      /// </summary>
      public FILLINGMETHOD DefaultFillingMethod
      {
         get
         {
            // FM_ID is only the ref initial value.
            FILLINGMETHOD o = FILLINGMETHOD.FM_ID;
            CSDKException.Check(RecAPI.kRecGetDefaultFillingMethod(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetDefaultFillingMethod(this.settingID, value), true);
         }
      }

      /// <summary>
      /// Specifies the recognition algorithm(s) to be used.
      /// </summary>
      public RECOGNITIONMODULE DefaultRecognitionModule
      {
         get
         {
            // This native call takes an out parameter, so the local needs no initial value, unlike
            // the ref-based getters.
            RECOGNITIONMODULE o;
            CSDKException.Check(RecAPI.kRecGetDefaultRecognitionModule(this.settingID, out o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetDefaultRecognitionModule(this.settingID, value), true);
         }
      }

      public DTXTOUTPUTFORMATS DTXTOutputformat
      {
         get
         {
            // DTXTPLAIN is only the ref initial value.
            DTXTOUTPUTFORMATS o = DTXTOUTPUTFORMATS.DTXTPLAIN;
            CSDKException.Check(RecAPI.kRecGetDTXTFormat(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetDTXTFormat(this.settingID, value), true);
         }
      }

      public bool PdfTagInfo
      {
         get
         {
            bool o = false;
            CSDKException.Check(RecAPI.kRecGetPdfTagInfo(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetPdfTagInfo(this.settingID, value), true);
         }
      }

      public RETAINCOLOR RetainColor
      {
         get
         {
            // RETAINCOLOR_NONE is only the ref initial value, and the engine's stored value
            // replaces it.
            RETAINCOLOR o = RETAINCOLOR.RETAINCOLOR_NONE;
            CSDKException.Check(RecAPI.kRecGetRetainColor(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetRetainColor(this.settingID, value), true);
         }
      }

      public bool MorFaxed
      {
         get
         {
            bool o = false;
            CSDKException.Check(RecAPI.kRecGetMorFaxed(this.settingID, out o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetMorFaxed(this.settingID, value), true);
         }
      }

      /// <summary>
      /// Reserved for future use.
      /// </summary>
      public void GetOmrParams(out bool fill, out OMR_FRAME frame, out OMR_SENSE sensitivity)
      {
         // The native call takes ref parameters, so the three out values are assigned placeholders
         // before the engine fills them in one call.
         fill = false;
         frame = default(OMR_FRAME);
         sensitivity = default(OMR_SENSE);
         CSDKException.Check(RecAPI.kRecGetOmrParams(this.settingID, ref fill, ref frame, ref sensitivity), true);
      }

      /// <summary>
      /// Reserved for future use.
      /// </summary>
      public void SetOmrParams(bool fill, OMR_FRAME frame, OMR_SENSE sensitivity)
      {
         // Fill, frame and sensitivity are always written together.
         CSDKException.Check(RecAPI.kRecSetOmrParams(this.settingID, fill, frame, sensitivity), true);
      }

      public HNR_STYLE HnrStyle
      {
         get
         {
            // HNR_EXACT_COLUMN_FILL_BOXES is only the ref initial value.
            HNR_STYLE o = HNR_STYLE.HNR_EXACT_COLUMN_FILL_BOXES;
            CSDKException.Check(RecAPI.kRecGetHnrStyle(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetHnrStyle(this.settingID, value), true);
         }
      }

      public void GetHnrParams(out HNR_BOXDATA boxdata, out bool spaceinclusion)
      {
         // The box data and the space flag are given placeholders for the ref call and then filled
         // together.
         boxdata = default(HNR_BOXDATA);
         spaceinclusion = false;
         CSDKException.Check(RecAPI.kRecGetHnrParams(this.settingID, ref boxdata, ref spaceinclusion), true);
      }

      public void SetHnrParams(HNR_BOXDATA boxdata, bool spaceinclusion)
      {
         // Box data and space inclusion are written together. Read them first with GetHnrParams if
         // only one should change.
         CSDKException.Check(RecAPI.kRecSetHnrParams(this.settingID, boxdata, spaceinclusion), true);
      }

      /// <summary>
      /// Allows overriding the default jpg quality passed during image compression.
      /// </summary>
      public int JPGQuality
      {
         get
         {
            // The quality is returned as the engine reports it. The setter passes any int on
            // without a check.
            int o = 0;
            CSDKException.Check(RecAPI.kRecGetJPGQuality(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetJPGQuality(this.settingID, value), true);
         }
      }

      /// <summary>
      /// Allows overriding the default values of parameters passed to the JPEG decoder/encoder via this setting.
      /// </summary>
      public JPG_CODING_FLAGS JPGCodingFlags
      {
         get
         {
            // JPG_PROGRESSIVE is only the ref initial value for the flags the engine reports.
            JPG_CODING_FLAGS o = JPG_CODING_FLAGS.JPG_PROGRESSIVE;
            CSDKException.Check(RecAPI.kRecGetJPGCodingFlags(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetJPGCodingFlags(this.settingID, value), true);
         }
      }

      /// <summary>
      /// Static, because neither call takes a settingID. The language applies across the engine
      /// rather than to one collection, and every instance reads and writes the same value.
      /// </summary>
      public static string UILanguage
      {
         get
         {
            string o = null;
            CSDKException.Check(RecAPI.kRecGetUILang(out o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetUILang(value), true);
         }
      }

      public char RejectionSymbol
      {
         get
         {
            // The null character is only the ref initial value. The symbol comes from the engine.
            char o = '\0';
            CSDKException.Check(RecAPI.kRecGetRejectionSymbol(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetRejectionSymbol(this.settingID, value), true);
         }
      }

      public char MissingSymbol
      {
         get
         {
            // Same pattern as RejectionSymbol, using the missing-symbol calls.
            char o = '\0';
            CSDKException.Check(RecAPI.kRecGetMissingSymbol(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetMissingSymbol(this.settingID, value), true);
         }
      }

      public string FilterPlus
      {
         get
         {
            StringBuilder o = new StringBuilder(4096);
            CSDKException.Check(RecAPI.kRecGetFilterPlus(this.settingID, o), true);

            return o.ToString();
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetFilterPlus(this.settingID, value), true);
         }
      }

      public int WMPQuality
      {
         get
         {
            // The quality is exchanged as a plain int, with no check on this side.
            int o = 0;
            CSDKException.Check(RecAPI.kRecGetWMPQuality(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetWMPQuality(this.settingID, value), true);
         }
      }

      public double JPGGrayQualityMult
      {
         get
         {
            // The multiplier is read and written as a double with no local validation.
            double o = 0;
            CSDKException.Check(RecAPI.kRecGetJPGGrayQualityMult(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetJPGGrayQualityMult(this.settingID, value), true);
         }
      }

      public bool JP2KQualityModeIsSlopeThrBased
      {
         get
         {
            bool o = false;
            CSDKException.Check(RecAPI.kRecGetJP2KQualityModeIsSlopeThrBased(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetJP2KQualityModeIsSlopeThrBased(this.settingID, value), true);
         }
      }

      public bool JP2KAlternativeCfg
      {
         get
         {
            bool o = false;
            CSDKException.Check(RecAPI.kRecGetJP2KAlternativeCfg(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetJP2KAlternativeCfg(this.settingID, value), true);
         }
      }

      public void GetJP2KColorSlopeThrMinMax(out ushort colorslopethrmin, out ushort colorslopethrmax)
      {
         // Minimum and maximum come back from one call directly into the out parameters.
         CSDKException.Check(RecAPI.kRecGetJP2KColorSlopeThrMinMax(this.settingID, out colorslopethrmin, out colorslopethrmax), true);
      }

      public void SetJP2KColorSlopeThrMinMax(ushort colorslopethrmin, ushort colorslopethrmax)
      {
         // Both bounds are written in one call, so set the minimum and maximum as a pair.
         CSDKException.Check(RecAPI.kRecSetJP2KColorSlopeThrMinMax(this.settingID, colorslopethrmin, colorslopethrmax), true);
      }

      public void GetJP2KGraySlopeThrMinMax(out ushort colorslopethrmin, out ushort colorslopethrmax)
      {
         // Reads the gray thresholds. The parameter names are the same as in the color variant.
         CSDKException.Check(RecAPI.kRecGetJP2KGraySlopeThrMinMax(this.settingID, out colorslopethrmin, out colorslopethrmax), true);
      }

      public void SetJP2KGraySlopeThrMinMax(ushort colorslopethrmin, ushort colorslopethrmax)
      {
         // Writes both gray bounds in a single call.
         CSDKException.Check(RecAPI.kRecSetJP2KGraySlopeThrMinMax(this.settingID, colorslopethrmin, colorslopethrmax), true);
      }

      /// <summary>
      /// Currently installed code pages.
      /// </summary>
      public CodePages CodePages
      {
         get
         {
            // Each read builds a new CodePages bound to this collection. Two reads give different
            // objects over the same settings.
            return new CodePages(this);
         }
      }

      /// <summary>
      /// Currently installed spell languages.
      /// </summary>
      public SpellLanguages SpellLanguages
      {
         get
         {
            // A new wrapper is made on every access and is bound to this collection.
            return new SpellLanguages(this);
         }
      }

      /// <summary>
      /// Currently installed vertical dictionaries.
      /// </summary>
      public VerticalDictionaries VerticalDictionaries
      {
         get
         {
            // A new wrapper is created per access, and it refers back to this collection.
            return new VerticalDictionaries(this);
         }
      }

      /// <summary>
      /// Currently installed languages.
      /// </summary>
      public Languages Languages
      {
         get
         {
            // Each call returns a fresh Languages wrapper over this same collection.
            return new Languages(this);
         }
      }

      public string UserDictionary
      {
         get
         {
            // The dictionary name is filled through the ref argument, and null is only its
            // starting value.
            string o = null;
            CSDKException.Check(RecAPI.kRecGetUserDictionary(this.settingID, out o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetUserDictionary(this.settingID, value), true);
         }
      }

      /// <summary>
      /// Reserved for future use.
      /// </summary>
      /// <value>
      /// For details see Command Line help.
      /// </value>
      public BarTypes BarTypes
      {
         get
         {
            // A new BarTypes wrapper bound to this collection is returned on each access.
            return new BarTypes(this);
         }
      }

      #endregion Advanced settings

      #region Measurements

      /// <summary>
      /// Resets the OCR book size to zero by clear the memory area where the OCR book size is stored.
      /// </summary>
      public void ResetBookSize()
      {
         // Only this collection's handle is passed, and the engine's result goes to Check.
         CSDKException.Check(RecAPI.kRecResetBookSize(this.settingID), true);
      }

      public STATISTIC Statistics
      {
         get
         {
            // Read-only. The statistics structure is filled through an out parameter in one call.
            STATISTIC o;
            CSDKException.Check(RecAPI.kRecGetStatistics(this.settingID, out o), true);

            return o;
         }
      }


      /// <summary>
      /// Control the Number or OCR Threads the API will use.
      /// </summary>
      public int OCRThreadCount
      {
         get
         {
            int o = 0;
            // Goes through RecAPIPlus rather than RecAPI and is otherwise the same read-with-check
            // pattern.
            CSDKException.Check(RecAPIPlus.RecGetOCRThreadCount(this.settingID, ref o), true);

            return o;
         }
         set
         {
            // The thread count is passed on unchanged, and the engine decides which values it
            // accepts.
            CSDKException.Check(RecAPIPlus.RecSetOCRThreadCount(this.settingID, value), true);
         }
      }

      #endregion Measurements

      /// <summary>
      /// Output formats to be used when saving input document.
      /// </summary>
      public OutputFormats OutputFormats
      {
         get
         {
            // Each access builds a new OutputFormats bound to this collection.
            return new OutputFormats(this);
         }
      }

      #endregion Properties

      /// <summary>
      /// Resets all global recognition settings to their initial values as though they had just been created.
      /// </summary>
      /// <remarks>
      /// This function resets all settings including recognition
	  /// languages. Load the required settings after calling this
	  /// function. Consider creating .rst settings files to
	  /// automate this process.
      /// </remarks>
      public void SetDefaults()
      {
         // Resets this collection's settings, languages included, so any settings or file loads
         // that are needed must be applied again afterwards.
         CSDKException.Check(RecAPI.kRecSetDefaults(this.settingID), true);
      }

      public void ProcessPages(string docfile, string[] imagefiles)
      {
         // This two-argument overload uses RecAPIPlus and passes no template. The callback is
         // passed only if ProcessEvent has subscribers; otherwise null is passed.
         CSDKException.Check(RecAPIPlus.RecProcessPagesEx(this.settingID, docfile, imagefiles, this.one_touch_event_handler != null ?
                                               (ONETOUCH_CB)this.callback : null), true);
      }

      public void GetRPPErrorListP(out RPPERROR[] rppErrs)
      {
         // Takes no settingID. The RecAPIPlus error list is read directly into the out array.
         CSDKException.Check(RecAPIPlus.RecGetRPPErrorList(out rppErrs), true);
      }


      public void ProcessPages(string docfile, string[] imagefiles, string template, bool multithreaded = true)
      {
         // The flag only chooses the native function: true, the default, calls kRecProcessPagesEx
         // and false calls kRecProcessPages. Both receive the same arguments, including the
         // template.
         if(multithreaded)
         {
            // Same rule as the other overload: the one-touch adapter is passed only while
            // ProcessEvent has subscribers.
            CSDKException.Check(RecAPI.kRecProcessPagesEx(this.settingID, docfile, imagefiles, this.one_touch_event_handler != null ?
                                                  (ONETOUCH_CB)this.callback : null, template), true);
         }
         else
         {
            CSDKException.Check(RecAPI.kRecProcessPages(this.settingID, docfile, imagefiles, this.one_touch_event_handler != null ?
                                                  (ONETOUCH_CB)this.callback : null, template), true);
         }
      }

      public void GetRPPErrorList(out RPPERROR[] rppErrs)
      {
         // The RecAPI counterpart of GetRPPErrorListP. It takes no settingID and fills the array
         // from the engine.
         CSDKException.Check(RecAPI.kRecGetRPPErrorList(out rppErrs), true);
      }

      public void ProcessPDFFormPages(string outputfile, string[] formfiles, string sampleform, string pagerange)
      {
         // The argument order differs from this method's signature. The native call takes the
         // sample form, page range, form files and then the output file, so keep this mapping when
         // changing the parameters.
         CSDKException.Check(RecAPIPlus.RecProcessFormPagesPDF(this.settingID, sampleform, pagerange, formfiles, outputfile), true);
      }

      public void ExecuteWorkflow(string workflowfile)
      {
         // The workflow file path and this collection's handle go to RecAPIPlus, and the result is
         // checked.
         CSDKException.Check(RecAPIPlus.RecExecuteWorkflow(this.settingID, workflowfile), true);
      }

      #region MRC Settings

      /// <summary>
      /// MRC Compression tradeoff.
      /// </summary>
      public COMPRESSION_TRADEOFF CompressionTradeoff
      {
         get
         {
            // COMPRESSION_TRADEOFF_NORMAL is only the ref initial value.
            COMPRESSION_TRADEOFF o = COMPRESSION_TRADEOFF.COMPRESSION_TRADEOFF_NORMAL;
            CSDKException.Check(RecAPI.kRecGetCompressionTradeoff(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetCompressionTradeoff(this.settingID, value), true);
         }
      }

      /// <summary>
      /// MRC Compression level, valid values are 1 to 5.
      /// </summary>
      public int CompressionLevel
      {
         get
         {
            int o = 0;
            CSDKException.Check(RecAPI.kRecGetCompressionLevel(this.settingID, ref o), true);

            return o;
         }
         set
         {
            // The level goes to the engine as given, with no range check on this side.
            CSDKException.Check(RecAPI.kRecSetCompressionLevel(this.settingID, value), true);
         }
      }


      public void SetMRCCompressionSettingsfromLevel(int compressionlevel, int speedmode)
      {
         // The level and speed mode are passed together to the engine, which derives the MRC
         // settings from them.
         CSDKException.Check(RecAPI.kRecSetMRCCompressionSettingsfromLevel(this.settingID, compressionlevel, speedmode), true);
      }


      /// <summary>
      /// Image file format load flags.
      /// </summary>
      public uint ImfLoadFlags
      {
         get
         {
            // The flags are exchanged as a raw uint bitmask, so callers combine or mask the bits
            // themselves.
            uint o = 0;
            CSDKException.Check(RecAPI.kRecGetImfLoadFlags(this.settingID, ref o), true);

            return o;
         }
         set
         {
            CSDKException.Check(RecAPI.kRecSetImfLoadFlags(this.settingID, value), true);
         }
      }
      #endregion

      #region Callback classes

      /// <summary>
      /// Adapter that the engine calls during page processing. It turns each call into a
      /// ProcessEvent on the owning collection.
      /// </summary>
      internal class CallBackClass : ONETOUCH_CB
      {
         /// <summary>
         /// Back reference set once by the constructor. Every callback fires on this collection.
         /// </summary>
         [DebuggerBrowsable(DebuggerBrowsableState.Never)]
         [EditorBrowsable(EditorBrowsableState.Never)]
         internal SettingCollection settings;

         public CallBackClass(SettingCollection settings)
         {
            this.settings = settings;
         }

         /// <summary>
         /// Continue starts as bMore, handlers may change Continue and FileName, and both go back
         /// to the engine. With no subscriber the result equals bMore, so a true bMore returns
         /// true, and fileName receives whatever FileName holds by default.
         /// </summary>
         public override bool CallBack(bool bMore, out string fileName)
         {
            ProcessEventArgs args = new ProcessEventArgs();
            args.Continue = bMore;
            settings.FireProcessEvent(args);
            fileName = args.FileName;
            return args.Continue;
         }
      }

      /// <summary>
      /// Adapter that the engine calls for progress reports. It turns each report into a
      /// ProgressEvent on the owning collection.
      /// </summary>
      internal class ProgressCallBackClass : PROGMON_CB
      {
         /// <summary>
         /// Back reference set once by the constructor, used to fire ProgressEvent on that
         /// collection.
         /// </summary>
         [DebuggerBrowsable(DebuggerBrowsableState.Never)]
         [EditorBrowsable(EditorBrowsableState.Never)]
         internal SettingCollection settings;

         public ProgressCallBackClass(SettingCollection settings)
         {
            this.settings = settings;
         }

         /// <summary>
         /// Error is preset to REC_OK, so progress continues unless a handler sets another RECERR.
         /// The value left in args.Error after all handlers run is the one returned to the engine.
         /// </summary>
         public override RECERR CallBack(PROGRESSMONITOR monitor)
         {
            ProgressEventArgs args = new ProgressEventArgs();
            args.Monitor = monitor;
            args.Error = RECERR.REC_OK;
            settings.FireProgressEvent(args);
            return args.Error;
         }
      }

      #endregion Callback classes
   }
}
