/*
 * Wraps one engine settings collection, identified by an integer session ID, and forwards reads,
 * writes, copies, saves and loads to RecAPI, turning any result other than RECERR.OK into a
 * SettingException. A setting is addressed by native handle, by dotted name resolved with a strict
 * lookup, or by a Setting wrapper whose cached type lets the typed overloads reject a mismatch
 * before any engine call. A handle names a setting in every collection; the session ID picks whose
 * value is used. The typed properties index static handle arrays that InitHandles and
 * InitHandlesPlus must fill first, and the session ID is usable only until Dispose or Invalidate
 * clears valid.
 */
using System;
using Normenex.OmniPage.CSDK.ArgTypes;
using System.Collections.Generic;

namespace Normenex.OmniPage.CSDK.CAPI
{
	/// <summary>
	/// Collection of tunable engine parameters.
	/// </summary>
	public sealed class Settings : IDisposable
	{
		/// <summary>
		/// Cleared by Dispose and Invalidate. SID, the copy constructor and the equality operator
		/// all test it, so once it is false the wrapper refuses further engine calls made through
		/// SID. Invalidate clears it without deleting the native collection, while Dispose also
		/// deletes the collection when the number is nonzero.
		/// </summary>
		private bool valid;
		/// <summary>
		/// The engine's collection number, passed to every per-collection RecAPI call. Zero is the
		/// base collection built by the private parameterless constructor, and Dispose never
		/// deletes zero. GetHashCode returns this number unchanged, and ToString prints it even
		/// after the wrapper became invalid.
		/// </summary>
		private int sessionID;

		/// <summary>
		/// Check validity of the setting collection.
		/// </summary>
		public bool Valid { get { return valid; } }

		/// <summary>
		/// Get session ID associated with this setting collection.
		/// </summary>
		public int SID { get { if (!valid) throw new ObjectDisposedException("Invalid settings collection exception"); return sessionID; } }

		/// <summary>
		/// Get base setting collection that must be created first and exists throughout any application.
		/// Recommended to be used as the root for creating new settings.
		/// </summary>
		public static Settings Base { get { return baseSID; } }

		/// <summary>
		/// Default values for all tunable parameters in the base setting collection.
		/// </summary>
		public static DefaultValues Default { get { return valueArray; } }

		/// <summary>
		/// Create setting collection by copying another one.
		/// </summary>
		/// <param name="settings">Setting collection to copy from.</param>
		public Settings(Settings settings)
		{
			// The source is tested through its field rather than through SID, so a disposed or
			// invalidated source throws ObjectDisposedException before the engine is asked for
			// anything. A null argument fails on this same field read with NullReferenceException.
			if (!settings.valid) throw new ObjectDisposedException("Invalid settings collection exception");

			// The engine is asked for a new collection created from the source's number, and the
			// number it returns is cast to int so that the -1 test below can recognise failure.
			sessionID = (int)RecAPI.kRecCreateSettingsCollection(settings.sessionID);
			// -1 means the engine created no collection. At this point valid is still false, so
			// when the finalizer later runs on the abandoned object, Dispose finds nothing to
			// delete and makes no engine call.
			if (sessionID == -1)
				throw new NoMoreSettingCollectionException();

			// Set only after the engine returned a real number; this flag is what later lets
			// Dispose delete the collection and lets SID hand the number out.
			valid = true;
		}

		/// <summary>
		/// Creates setting collection by copying this one.
		/// </summary>
		/// <returns>Setting collection.</returns>
		public Settings Create()
		{
			// Same as the copy constructor with this wrapper as the source. It therefore throws
			// ObjectDisposedException when this wrapper is no longer valid, and
			// NoMoreSettingCollectionException when the engine returns -1.
			return new Settings(this);
		}

		/// <summary>
		/// Create base setting collection. Must exist throughout any application.
		/// </summary>
		private Settings()
		{
			// No engine call is made: number zero is taken as the base collection. The static
			// baseSID field builds this object once when the type is initialised, and the
			// sessionID != 0 test in Dispose keeps it from ever being deleted.
			sessionID = 0;			
			valid = true;
		}

		/// <summary>
		/// Wraps a number without asking the engine whether such a collection exists; valid is set
		/// at once, so the first engine call through this wrapper is the first check of the number.
		/// </summary>
		private Settings(int sid)
		{
			sessionID = sid;
			valid = true;
		}

		/// <summary>
		/// Create setting instance wrapper on already existing setting collection.
		/// </summary>
		/// <param name="sid">Session ID associated with this collection.</param>
		/// <returns>Created setting collection.</returns>
		public static Settings Assign(int sid)
		{
			// Ownership rule: the returned wrapper behaves as the owner, so disposing it deletes
			// the native collection for any nonzero number. Two wrappers made for the same number
			// each send the delete when disposed. Assign(0) gives a second wrapper of the base
			// collection, which Dispose leaves alone.
			return new Settings(sid);
		}

		/// <summary>
		/// Delete setting.
		/// </summary>
		/// <param name="settingHandle">Handle of the setting in any collection.</param>
		/// <param name="wholeSubtree">Delete the whole subtree.</param>
		public static void DeleteSetting(IntPtr settingHandle, bool wholeSubtree)
		{
			// The flag picks the engine call: kRecSettingDeleteSubtree for the whole branch,
			// kRecSettingDelete for the single node. The method is static and takes no collection
			// number, because the handle addresses the setting itself rather than one collection's
			// value of it.
			RECERR result;
			if (wholeSubtree) result = RecAPI.kRecSettingDeleteSubtree(settingHandle);
			else result = RecAPI.kRecSettingDelete(settingHandle);
			// Any engine result other than OK is wrapped in SettingException carrying that code;
			// every other engine call in this class follows the same pattern.
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Delete setting. Should be used with caution, because it can affect other clones of the setting.
		/// </summary>
		/// <param name="name">Name of the setting in all collections.</param>
		public static void DeleteSetting(string name)
		{
			// The strict lookup throws NoSettingException for an unknown name before anything is
			// deleted, so a misspelt name never reaches the engine as an unresolved handle.
			IntPtr settingHandle = GetStrictSettingHandle(name);
			RECERR result = RecAPI.kRecSettingDelete(settingHandle);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Delete setting. Should be used with caution, because it can affect other clones of the setting.
		/// </summary>
		/// <param name="setting">Setting.</param>
		public static void DeleteSetting(Setting setting)
		{
			// The Setting overloads use the wrapper's stored handle and make no lookup, so they
			// cost a single engine call. The wrapper itself stays in the caller's hands after the
			// deletion.
			RECERR result = RecAPI.kRecSettingDelete(setting.Handle);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Delete setting.
		/// </summary>
		/// <param name="name">Name of the setting in all collections.</param>
		/// <param name="wholeSubtree">Delete the whole subtree.</param>
		public static void DeleteSetting(string name, bool wholeSubtree)
		{
			// The strict lookup runs first, so an unknown name throws NoSettingException before
			// the subtree choice is made; only a found handle reaches either delete call.
			IntPtr settingHandle = GetStrictSettingHandle(name);
			RECERR result;
			if (wholeSubtree) result = RecAPI.kRecSettingDeleteSubtree(settingHandle);
			else result = RecAPI.kRecSettingDelete(settingHandle);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Delete setting.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="wholeSubtree">Delete the whole subtree.</param>
		public static void DeleteSetting(Setting setting, bool wholeSubtree)
		{
			RECERR result;
			// Same choice as the handle overload, using the wrapper's handle without any lookup or
			// type check.
			if (wholeSubtree) result = RecAPI.kRecSettingDeleteSubtree(setting.Handle);
			else result = RecAPI.kRecSettingDelete(setting.Handle);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Invalidate setting collection.
		/// Can be called automatically by other destructor.
		/// </summary>
		public void Dispose()
		{
			// Dispose(true) does the work. If it throws, SuppressFinalize is skipped, but valid
			// was already cleared, so the later finalizer run passes through Dispose(false)
			// without any engine call.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases all resources that are being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed.</param>
		private void Dispose(bool disposing)
		{
			// Both tests are needed: valid stops a second delete after an earlier Dispose or
			// Invalidate, and the zero test keeps the shared base collection alive for the whole
			// process. The disposing flag is not consulted, so the finalizer takes exactly this
			// path.
			if (valid && sessionID != 0)
			{
				// Cleared before the engine call, so a failed delete still leaves the wrapper
				// unusable and the delete is never attempted a second time.
				valid = false;
				// The collection number is handed back to the engine here; from now on SID throws
				// ObjectDisposedException for this wrapper.
				RECERR result = RecAPI.kRecDeleteSettingsCollection(sessionID);
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}

		/// <summary>
		/// Release any resources.
		/// </summary>
		~Settings() { Dispose(false); }

		#region setting manipulation methods

		/// <summary>
		/// Copy setting values between setting collections.
		/// </summary>
		/// <param name="handle">Handle of the setting, source and destintaion collections.</param>
		/// <param name="wholeSubtree">Copy whole branch.</param>
		public static void Copy(IntPtr handle, int srcSID, int dstSID, bool wholeSubtree)
		{
			// Moves the stored value of one setting from collection srcSID to collection dstSID;
			// with wholeSubtree the values of every setting under it move too. The settings
			// themselves are shared by all collections, so only values change. The numbers are
			// passed as given, with no validity test in this overload.
			RECERR result = RecAPI.kRecSettingCopyValues(handle, srcSID, dstSID, wholeSubtree);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Copy setting values between setting collections.
		/// </summary>
		/// <param name="name">Name of the setting, source and destintaion collections.</param>
		/// <param name="src">Source setting collection.</param>
		/// <param name="dst">Destination setting collection.</param>
		/// <param name="wholeSubtree">Copy whole branch.</param>
		public static void Copy(string name, Settings src, Settings dst, bool wholeSubtree)
		{
			// Arguments are evaluated left to right: the name is resolved first, so an unknown
			// name throws NoSettingException, and only then do src.SID and dst.SID throw
			// ObjectDisposedException for a disposed collection.
			Copy(Settings.GetStrictSettingHandle(name), src.SID, dst.SID, wholeSubtree);
		}

		/// <summary>
		/// Copy setting values between setting collections.
		/// </summary>
		/// <param name="setting">Setting, source and destintaion collections.</param>
		/// <param name="src">Source setting collection.</param>
		/// <param name="dst">Destination setting collection.</param>
		/// <param name="wholeSubtree">Copy whole branch.</param>
		public static void Copy(Setting setting, Settings src, Settings dst, bool wholeSubtree)
		{
			// The wrapper's handle is used directly; src and dst are still checked through SID, so
			// either being disposed throws ObjectDisposedException before the engine call.
			Copy(setting.Handle, src.SID, dst.SID, wholeSubtree);
		}

		/// <summary>
		/// Copy setting values between setting collections.
		/// </summary>
		/// <param name="name">Name of the setting, source and destintaion collections.</param>
		/// <param name="src">Source setting collection.</param>
		/// <param name="dst">Destination setting collection.</param>
		public static void Copy(string name, Settings src, Settings dst)
		{
			// Copies only the named node's value. Use the overload with wholeSubtree true to carry
			// the values of its children as well.
			Copy(Settings.GetStrictSettingHandle(name), src.SID, dst.SID, false);
		}

		/// <summary>
		/// Copy setting values between setting collections.
		/// </summary>
		/// <param name="setting">Setting, source and destintaion collections.</param>
		/// <param name="src">Source setting collection.</param>
		/// <param name="dst">Destination setting collection.</param>
		public static void Copy(Setting setting, Settings src, Settings dst)
		{
			Copy(setting.Handle, src.SID, dst.SID, false);
		}

		/// <summary>
		/// Copy setting values between setting collections.
		/// </summary>
		/// <param name="name">Name of the setting, source and destintaion collections.</param>
		/// <param name="dst">Destination setting collection.</param>
		/// <param name="wholeSubtree">Copy whole branch.</param>
		public void CopyTo(string name, Settings dst, bool wholeSubtree)
		{
			// This collection is the source and dst the target; CopyFrom reverses the roles. The
			// name is resolved before either SID is read.
			Copy(Settings.GetStrictSettingHandle(name), SID, dst.SID, wholeSubtree);
		}

		/// <summary>
		/// Copy setting values between setting collections.
		/// </summary>
		/// <param name="setting">Setting, source and destintaion collections.</param>
		/// <param name="dst">Destination setting collection.</param>
		/// <param name="wholeSubtree">Copy whole branch.</param>
		public void CopyTo(Setting setting, Settings dst, bool wholeSubtree)
		{
			// Handle-based form of CopyTo; reading SID here throws if this wrapper was disposed,
			// before dst is checked.
			Copy(setting.Handle, SID, dst.SID, wholeSubtree);
		}

		/// <summary>
		/// Copy setting values between setting collections.
		/// </summary>
		/// <param name="name">Name of the setting, source and destintaion collections.</param>
		/// <param name="src">Source setting collection.</param>
		/// <param name="wholeSubtree">Copy whole branch.</param>
		public void CopyFrom(string name, Settings src, bool wholeSubtree)
		{
			// Values flow from src into this collection, replacing whatever this collection held
			// for the setting and, with wholeSubtree, for every setting below it.
			Copy(Settings.GetStrictSettingHandle(name), src.SID, SID, wholeSubtree);
		}

		/// <summary>
		/// Copy setting values between setting collections.
		/// </summary>
		/// <param name="setting">Setting, source and destintaion collections.</param>
		/// <param name="src">Source setting collection.</param>
		/// <param name="wholeSubtree">Copy whole branch.</param>
		public void CopyFrom(Setting setting, Settings src, bool wholeSubtree)
		{
			// Handle-based form of CopyFrom; src.SID is read before this wrapper's SID, so a
			// disposed src is reported first.
			Copy(setting.Handle, src.SID, SID, wholeSubtree);
		}

		/// <summary>
		/// Set setting to its default values.
		/// </summary>
		/// <param name="sid">Session ID.</param>
		/// <param name="handle">Setting handle.</param>
		/// <param name="wholeSubtree">Whether whole subtree should be set to default.</param>
		public static void SetToDefault(int sid, IntPtr handle, bool wholeSubtree)
		{
			// Resets the value that collection sid holds for the setting back to the setting's
			// default, and with wholeSubtree every descendant as well. Other collections keep
			// their values; the defaults themselves are what the static Get…Default methods read.
			RECERR result = RecAPI.kRecSettingSetToDefault(sid, handle, wholeSubtree);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set setting to its default values.
		/// </summary>
		/// <param name="name">Setting name.</param>
		/// <param name="wholeSubtree">Whether whole subtree should be set to default.</param>
		public void SetToDefault(string name, bool wholeSubtree)
		{
			// SID is evaluated before the name lookup, so a disposed wrapper throws
			// ObjectDisposedException ahead of any NoSettingException.
			SetToDefault(SID, GetStrictSettingHandle(name), wholeSubtree);
		}

		/// <summary>
		/// Set setting to its default values.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="wholeSubtree">Whether whole subtree should be set to default.</param>
		public void SetToDefault(Setting setting, bool wholeSubtree)
		{
			// The wrapper's handle is used without a type check, since a reset applies to settings
			// of any type.
			SetToDefault(SID, setting.Handle, wholeSubtree);
		}

		/// <summary>
		/// Set setting to its default values.
		/// </summary>
		/// <param name="name">Setting name.</param>
		public void SetToDefault(string name)
		{
			// Resets only the named node, passing false for wholeSubtree.
			SetToDefault(SID, GetStrictSettingHandle(name), false);
		}

		/// <summary>
		/// Set setting to its default values.
		/// </summary>
		/// <param name="setting">Setting.</param>	
		public void SetToDefault(Setting setting)
		{
			SetToDefault(SID, setting.Handle, false);
		}

		/// <summary>
		/// Kernel default settings.
		/// </summary>
		public void SetKernelToDefault()
		{
			// Resets this collection as a whole through one engine call, without needing a handle
			// for each setting.
			RECERR result = RecAPI.kRecSetDefaults(SID);
			if (result != RECERR.OK) throw new SettingException(result);			
		}

		/// <summary>
		/// Acquisition default settings.
		/// </summary>
		public void ScannerSetToDefault()
		{
			// Acquisition counterpart of SetKernelToDefault, acting on the same collection number.
			RECERR result = RecAPI.kRecSetScanDefaults(SID);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Load setting file.
		/// </summary>
		/// <param name="fileName">File name.</param>
		public void Load(string fileName)
		{						
			// Reads the file into this collection only; other collections keep their values. Any
			// engine failure surfaces as SettingException carrying the engine's code.
			RECERR result = RecAPI.kRecSettingLoad(SID, fileName);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Export settings to file.
		/// </summary>
		/// <param name="fileName">File name.</param>
		/// <param name="sid">Setting collection.</param>
		/// <param name="settingHandle">Setting handle, was NULL at export prior 2.0.</param>
		/// <param name="saveAll">If TRUE export all if FALSE export only changed ones.</param>		
		/// <param name="append">Create file from scratch or append.</param>
		public static void Save(string fileName, int sid, IntPtr settingHandle, bool saveAll, bool append)
		{
			// Static form taking the collection number directly, so it works for a number that has
			// no wrapper. The instance overloads fill in its flags: those without saveAll pass
			// false, and those without append pass false, so they start the file anew rather than
			// adding to it.
			RECERR result = RecAPI.kRecSettingSave(sid, settingHandle, fileName, saveAll, append);
			if (result != RECERR.OK) throw new SettingException(result);
		}
		
		/// <summary>
		/// Export settings to file.
		/// </summary>
		/// <param name="fileName">File name.</param>
		/// <param name="name">Setting name.</param>
		/// <param name="saveAll">Whether all should be exported or only changed ones.</param>		
		/// <param name="append">Create file from scratch or append.</param>
		public void Save(string fileName, string name, bool saveAll, bool append)
		{
			// SID is read before the name lookup, so a disposed wrapper throws
			// ObjectDisposedException before an unknown name could throw NoSettingException.
			RECERR result = RecAPI.kRecSettingSave(SID, GetStrictSettingHandle(name), fileName, saveAll, append);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Export settings to file.
		/// </summary>
		/// <param name="fileName">File name.</param>
		/// <param name="setting">Setting.</param>
		/// <param name="saveAll">Whether all should be exported or only changed ones.</param>		
		/// <param name="append">Create file from scratch or append.</param>
		public void Save(string fileName, Setting setting, bool saveAll, bool append)
		{
			// Takes the handle from the Setting wrapper; no type check is made, since any setting
			// can be saved.
			RECERR result = RecAPI.kRecSettingSave(SID, setting.Handle, fileName, saveAll, append);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Export settings to file.
		/// </summary>
		/// <param name="fileName">File name.</param>
		/// <param name="settingName">Setting name.</param>
		/// <param name="saveAll">Whether all should be exported or only changed ones.</param>		
		public void Save(string fileName, string settingName, bool saveAll)
		{
			// Like the four-argument name overload with append fixed to false.
			RECERR result = RecAPI.kRecSettingSave(SID, GetStrictSettingHandle(settingName), fileName, saveAll, false);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Export settings to file.
		/// </summary>
		/// <param name="fileName">File name.</param>
		/// <param name="setting">Setting.</param>
		/// <param name="saveAll">Whether all should be exported or only changed ones.</param>		
		public void Save(string fileName, Setting setting, bool saveAll)
		{
			RECERR result = RecAPI.kRecSettingSave(SID, setting.Handle, fileName, saveAll, false);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Export settings to file.
		/// </summary>
		/// <param name="fileName">File name.</param>
		/// <param name="settingName">Setting name.</param>
		public void Save(string fileName, string settingName)
		{
			// Both flags are false here: no append, and saveAll false.
			RECERR result = RecAPI.kRecSettingSave(SID, GetStrictSettingHandle(settingName), fileName, false, false);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Export settings to file.
		/// </summary>
		/// <param name="fileName">File name.</param>
		/// <param name="setting">Setting.</param>
		public void Save(string fileName, Setting setting)
		{
			RECERR result = RecAPI.kRecSettingSave(SID, setting.Handle, fileName, false, false);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Export settings to file.
		/// </summary>
		/// <param name="fileName">File name.</param>
		public void Save(string fileName)
		{
			// No setting is named: a zero handle goes to the engine with saveAll and append both
			// false, and the engine call alone decides what a zero handle covers.
			RECERR result = RecAPI.kRecSettingSave(SID, IntPtr.Zero, fileName, false, false);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set acquisition settings for acquisition settings of the specified session.
		/// </summary>
		public void ScannerSetBySettings()
		{
			// Applies this collection's values to the acquisition parameters of the same session
			// number, through one engine call with no handle.
			RECERR result = RecAPI.kRecSetScanParamsBySettings(SID);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Copy setting subtree to new one.
		/// </summary>
		/// <param name="settingHandle">Setting subtree to be cloned.</param>
		/// <param name="newName">New cloned setting name.</param>
		public static void Clone(IntPtr settingHandle, string newName)
		{
			// Creates a new setting named newName from the subtree at settingHandle. The method is
			// static because the setting tree is shared by all collections. Nothing is returned,
			// so the clone is found afterwards by looking up newName.
			RECERR result = RecAPI.kRecSettingClone(settingHandle, newName);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Copy setting subtree to new one.
		/// </summary>
		/// <param name="oldName">Setting subtree to be cloned.</param>
		/// <param name="newName">New cloned setting name.</param>
		public static void Clone(string oldName, string newName)
		{
			// The old name is resolved strictly first, so an unknown name throws
			// NoSettingException before the engine is asked to clone.
			RECERR result = RecAPI.kRecSettingClone(GetStrictSettingHandle(oldName), newName);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Create a clone of the setting.
		/// </summary>
		/// <param name="setting">Setting to be cloned.</param>
		/// <param name="newName">New cloned setting name.</param>
		public static void Clone(Setting setting, string newName)
		{
			RECERR result = RecAPI.kRecSettingClone(setting.Handle, newName);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Find setting origin.
		/// </summary>
		/// <param name="cloneSettingHandle">Handle of the cloned setting.</param>
		/// <returns>Name of the original setting.</returns>
		public static string GetOriginal(IntPtr cloneSettingHandle)
		{
			IntPtr origSetting;
			// Two engine calls: the clone's origin comes back as a handle, and GetSettingName then
			// turns it into a name. Either failure throws SettingException, so a null name is
			// never returned for a failed query.
			RECERR result = RecAPI.kRecSettingGetCloneOrigin(cloneSettingHandle, out origSetting);
			if (result != RECERR.OK) throw new SettingException(result);
			return GetSettingName(origSetting);
		}

		/// <summary>
		/// Find setting origin.
		/// </summary>
		/// <param name="cloneName">Name of the cloned setting.</param>
		/// <returns>Name of the original setting.</returns>
		public static string GetOriginal(string cloneName)
		{
			IntPtr origSetting;
			IntPtr cloneSettingHandle = GetStrictSettingHandle(cloneName);
			// The clone's name must exist; otherwise NoSettingException is thrown before the
			// origin query runs.
			RECERR result = RecAPI.kRecSettingGetCloneOrigin(cloneSettingHandle, out origSetting);
			if (result != RECERR.OK) throw new SettingException(result);
			return GetSettingName(origSetting);
		}

		/// <summary>
		/// Find setting origin.
		/// </summary>
		/// <param name="cloneSetting">Cloned setting.</param>
		/// <returns>Name of the original setting.</returns>
		public static string GetOriginal(Setting cloneSetting)
		{
			IntPtr origSetting;
			// Uses the wrapper's handle and then the same two-call path as the other GetOriginal
			// overloads.
			RECERR result = RecAPI.kRecSettingGetCloneOrigin(cloneSetting.Handle, out origSetting);
			if (result != RECERR.OK) throw new SettingException(result);
			return GetSettingName(origSetting);
		}

		#endregion

		/// <summary>
		/// Comparison operator.
		/// </summary>
		/// <param name="left">Setting collection.</param>
		/// <param name="right">Setting collection.</param>
		/// <returns>Returns "true" when setting collections are equal.</returns>
		public static bool operator ==(Settings left, Settings right)
		{
			// The reference test comes first, so a wrapper always equals itself, even after
			// Dispose, because the valid test below is never reached. Two distinct wrappers need
			// the same number and must both be valid. Example: Assign(5) twice gives equal
			// wrappers; after one is disposed they compare unequal, although both still hold 5.
			if (Object.ReferenceEquals(left, right)) return true;
			// Casting to object forces a reference comparison with null; without the cast this
			// line would call this same operator again and recurse without end.
			if ((object)left == null || (object)right == null) return false;

			// Equality needs the same number and both wrappers valid; an invalid wrapper therefore
			// equals nothing but itself.
			return left.sessionID == right.sessionID && left.valid && right.valid;
		}

		/// <summary>
		/// Inequality operator.
		/// </summary>
		/// <param name="left">Setting collection.</param>
		/// <param name="right">Setting collection.</param>
		/// <returns>Returns "true" when setting collections are not equal.</returns>
		public static bool operator !=(Settings left, Settings right)
		{
			// Exact negation of ==, so the reference, null and validity rules above apply
			// unchanged.
			return !(left == right);
		}

		/// <summary>
		/// Equals method.
		/// </summary>
		/// <param name="obj">Setting collection to be compared with.</param>
		/// <returns>Returns true if equal.</returns>
		public override bool Equals(object obj)
		{
			// A non-Settings object, including null, gives false through the is test; otherwise
			// the operator decides.
			return obj is Settings && this == (Settings)obj;
		}

		/// <summary>
		/// Equals method.
		/// </summary>
		/// <param name="other">Setting collection to be compared with.</param>
		/// <returns>Returns true if equal.</returns>
		public bool Equals(Settings other)
		{
			// A null other reaches the operator, where the null test returns false, unless this is
			// also null, which cannot happen on an instance call.
			return this == other;
		}

		/// <summary>
		/// GetHashCode method.
		/// </summary>
		/// <returns>Hash code.</returns>
		public override int GetHashCode()
		{
			// Equal wrappers share a number, so they hash alike. Unequal wrappers, such as a valid
			// and an invalidated wrapper of the same number, may also share a hash, which the
			// hashing contract allows.
			return sessionID;
		}

		/// <summary>
		/// ToString method.
		/// </summary>
		/// <returns>Returns string with setting collection's session iD and its validity.</returns>
		public override string ToString()
		{
			// Reads the fields rather than SID, so it works on an invalid wrapper without
			// throwing; for example a disposed copy prints its old number with Valid = False.
			return String.Format("Settings SID = {0}, Valid = {1}", sessionID, valid);
		}

		#region get generic

		/// <summary>
		/// Get setting handle by name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Setting handle.</returns>
		public static IntPtr GetSettingHandle(string settingName)
		{
			// Lenient lookup: the engine's hasSetting answer is discarded, so an absent name is
			// not reported by this overload. Callers that need to know use the overload with the
			// out flag, and most members of this class use the strict internal lookup instead.
			IntPtr handle;
			bool hasSetting;
			// A zero root is passed; the rootHandle overloads supply a setting handle for
			// resolving the name relative to it.
			RECERR result = RecAPI.kRecSettingGetHandle(IntPtr.Zero, settingName, out handle, out hasSetting);						
			if (result != RECERR.OK) throw new SettingException(result);
			return handle;
		}

		/// <summary>
		/// Get setting handle by name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="hasSetting">Whether setting exists.</param>
		/// <returns>Setting handle.</returns>
		public static IntPtr GetSettingHandle(string settingName, out bool hasSetting)
		{
			IntPtr handle;
			// Returns both the handle and the engine's hasSetting answer; no exception is raised
			// for an absent name, only for an engine error.
			RECERR result = RecAPI.kRecSettingGetHandle(IntPtr.Zero, settingName, out handle, out hasSetting);
			if (result != RECERR.OK) throw new SettingException(result);
			return handle;
		}

		/// <summary>
		/// Adds the hasSetting test to the lookup, so an absent name throws NoSettingException
		/// instead of yielding a handle the engine marked as not found. Engine errors are checked
		/// first and surface as SettingException. Most name-based members of this class resolve
		/// through here.
		/// </summary>
		internal static IntPtr GetStrictSettingHandle(string settingName)
		{
			IntPtr handle;
			bool hasSetting;
			RECERR result = RecAPI.kRecSettingGetHandle(IntPtr.Zero, settingName, out handle, out hasSetting);
			if (result != RECERR.OK) throw new SettingException(result);
			if (!hasSetting) throw new NoSettingException();
			return handle;
		}

		/// <summary>
		/// Get setting handle by name.
		/// </summary>
		/// <param name="rootHandle">Root setting handle for relative path definition.</param>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Setting handle.</returns>
		public static IntPtr GetSettingHandle(IntPtr rootHandle, string settingName)
		{
			IntPtr handle;
			bool hasSetting;
			// The name is resolved relative to rootHandle, and the handle is returned even when
			// the engine reports that the setting does not exist.
			RECERR result = RecAPI.kRecSettingGetHandle(rootHandle, settingName, out handle, out hasSetting);
			if (result != RECERR.OK) throw new SettingException(result);
			return handle;
		}

		/// <summary>
		/// Get setting handle by name.
		/// </summary>
		/// <param name="rootHandle">Root setting's handle for relative path definition.</param>
		/// <param name="settingName">Setting setting's name.</param>
		/// <param name="hasSetting">Whether setting exists.</param>
		/// <returns>Setting handle.</returns>
		public static IntPtr GetSettingHandle(IntPtr rootHandle, string settingName, out bool hasSetting)
		{
			IntPtr handle;
			// Relative lookup that also hands back the engine's hasSetting answer for the caller
			// to check.
			RECERR result = RecAPI.kRecSettingGetHandle(rootHandle, settingName, out handle, out hasSetting);
			if (result != RECERR.OK) throw new SettingException(result);
			return handle;
		}

		/// <summary>
		/// Get setting name by handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Setting name.</returns>
		public static string GetSettingName(IntPtr settingHandle)
		{
			string name;
			// Each call asks the engine again; nothing is cached in this class.
			RECERR result = RecAPI.kRecSettingGetName(settingHandle, out name);
			if (result != RECERR.OK) throw new SettingException(result);
			return name;
		}

		/// <summary>
		/// Get setting type by handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Setting type.</returns>
		public static STSTYPES GetSettingType(IntPtr settingHandle)
		{
			STSTYPES type;
			// Asks the engine each time. GetSetting and the handle and name indexers call this
			// before every value access to pick the typed path.
			RECERR result = RecAPI.kRecSettingGetType(settingHandle, out type);
			if (result != RECERR.OK) throw new SettingException(result);
			return type;
		}

		/// <summary>
		/// Get setting type by name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Setting type.</returns>
		public static STSTYPES GetSettingType(string settingName)
		{
			STSTYPES type;			
			IntPtr settingHandle = GetStrictSettingHandle(settingName);
			// The strict lookup runs first, so an unknown name throws NoSettingException rather
			// than querying the type of an unresolved handle.
			RECERR result = RecAPI.kRecSettingGetType(settingHandle, out type);
			if (result != RECERR.OK) throw new SettingException(result);
			return type;
		}

		/// <summary>
		/// Get setting type.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Setting type.</returns>
		public static STSTYPES GetSettingType(Setting setting)
		{
			// No engine call: the type cached in the Setting wrapper is returned as it is.
			return setting.SettingType;
		}

		/// <summary>
		/// Check setting existence by handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>True whether setting exists; otherwise, false.</returns>
		public static bool IsSetting(IntPtr settingHandle)
		{
			bool hasSetting;
			// Asks the engine whether the handle refers to a setting; an engine error throws
			// rather than returning false.
			RECERR result = RecAPI.kRecSettingHasSetting(settingHandle, out hasSetting);
			if (result != RECERR.OK) throw new SettingException(result);
			return hasSetting;
		}

		/// <summary>
		/// Check setting existence by name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>True whether setting exists; otherwise, false.</returns>
		public static bool IsSetting(string settingName)
		{
			bool hasSetting;
			// The name passes the lenient lookup, so an absent name returns false before the
			// engine is asked about the resulting handle.
			IntPtr settingHandle = GetSettingHandle(settingName, out hasSetting);
			if (!hasSetting) return false;
			RECERR result = RecAPI.kRecSettingHasSetting(settingHandle, out hasSetting);
			if (result != RECERR.OK) throw new SettingException(result);
			return hasSetting;
		}

		/// <summary>
		/// Check setting existence.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>True whether setting exists; otherwise, false.</returns>
		public static bool IsSetting(Setting setting)
		{
			bool hasSetting;
			RECERR result = RecAPI.kRecSettingHasSetting(setting.Handle, out hasSetting);
			if (result != RECERR.OK) throw new SettingException(result);
			return hasSetting;
		}

		/// <summary>
		/// Check whether setting has specified flags.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="whichFlags">Bitfields flag to be checked.</param>
		/// <returns>True if all specified flags are set; otherwise, false.</returns>
		public static bool IsFlagSet(IntPtr settingHandle, STSFLAGS whichFlags)
		{
			bool isSet;
			// Flags belong to the setting, not to a collection, so the call is static and takes no
			// collection number; whichFlags may combine several STSFLAGS bits.
			RECERR result = RecAPI.kRecSettingIsFlagSet(settingHandle, whichFlags, out isSet);
			if (result != RECERR.OK) throw new SettingException(result);
			return isSet;
		}

		/// <summary>
		/// Check whether setting has specified flags.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="whichFlags">Bitfields flag to be checked.</param>
		/// <returns>True if all specified flags are set; otherwise, false.</returns>
		public static bool IsFlagSet(string settingName, STSFLAGS whichFlags)
		{
			bool isSet;
			// The strict lookup runs first, so an unknown name throws NoSettingException before
			// any flag test.
			RECERR result = RecAPI.kRecSettingIsFlagSet(GetStrictSettingHandle(settingName), whichFlags, out isSet);
			if (result != RECERR.OK) throw new SettingException(result);
			return isSet;
		}

		/// <summary>
		/// Check whether setting has specified flags.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="whichFlags">Bitfields flag to be checked.</param>
		/// <returns>True if all specified flags are set; otherwise, false.</returns>
		public static bool IsFlagSet(Setting setting, STSFLAGS whichFlags)
		{
			bool isSet;
			RECERR result = RecAPI.kRecSettingIsFlagSet(setting.Handle, whichFlags, out isSet);
			if (result != RECERR.OK) throw new SettingException(result);
			return isSet;
		}

		/// <summary>
		/// Get children of setting.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Array of setting handles.</returns>
		public static IntPtr[] GetChildren(IntPtr settingHandle)
		{
			List<IntPtr> children = new List<IntPtr>();

			// The engine walks the children as a chain: passing zero asks for the first child,
			// passing a child asks for the one after it, and a zero answer ends the walk. With
			// children A and B the calls return A, then B, then zero, giving {A, B}; a setting
			// without children yields an empty array.
			IntPtr child = IntPtr.Zero;
			while (true)
			{
				IntPtr nextChild;
				RECERR result = RecAPI.kRecSettingGetNextChild(settingHandle, child, out nextChild);
				// An engine error in the middle of the walk throws and drops the children already
				// collected.
				if (result != RECERR.OK) throw new SettingException(result);

				if (nextChild == IntPtr.Zero) break;

				children.Add(nextChild);
				// Feeding the last child back in is what advances the walk; without it the loop
				// would keep asking for the first child.
				child = nextChild;
			}

			return children.ToArray();
		}

		/// <summary>
		/// Get children of setting.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Array of setting handles.</returns>
		public static string[] GetChildren(string settingName)
		{
			List<String> children = new List<string>();

			IntPtr settingHandle = GetStrictSettingHandle(settingName);
			IntPtr child = IntPtr.Zero;
			while (true)
			{
				IntPtr nextChild;
				RECERR result = RecAPI.kRecSettingGetNextChild(settingHandle, child, out nextChild);
				if (result != RECERR.OK) throw new SettingException(result);

				if (nextChild == IntPtr.Zero) break;

				// Same walk as the handle overload, but each child is turned into its name at
				// once, which costs one extra engine call per child.
				children.Add(GetSettingName(nextChild));
				child = nextChild;
			}

			return children.ToArray();
		}

		/// <summary>
		/// Get children of setting.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Array of setting handles.</returns>
		public static Setting[] GetChildren(Setting setting)
		{
			List<Setting> children = new List<Setting>();

			IntPtr settingHandle = setting.Handle;
			IntPtr child = IntPtr.Zero;
			while (true)
			{
				IntPtr nextChild;
				RECERR result = RecAPI.kRecSettingGetNextChild(settingHandle, child, out nextChild);
				if (result != RECERR.OK) throw new SettingException(result);

				if (nextChild == IntPtr.Zero) break;
	
				// GetSetting asks the engine for each child's type, so every returned wrapper
				// carries a type that the typed overloads can check without further queries.
				children.Add(GetSetting(nextChild));
				child = nextChild;
			}

			return children.ToArray();
		}

		/// <summary>
		/// Get symbolic name of enumerated setting.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Symbolic name.</returns>
		public string GetSymbolic(IntPtr settingHandle)
		{
			string symbolic;
			// An instance method, because the symbolic name depends on the value this collection
			// holds for the enumerated setting; a disposed wrapper throws through SID.
			RECERR result = RecAPI.kRecSettingGetSymbolic(SID, settingHandle, out symbolic);
			if (result != RECERR.OK) throw new SettingException(result);
			return symbolic;
		}

		/// <summary>
		/// Get symbolic name of enumerated setting.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Symbolic name.</returns>
		public string GetSymbolic(string settingName)
		{
			// The strict lookup runs before SID is read inside the handle overload, so an unknown
			// name throws NoSettingException first.
			return GetSymbolic(GetStrictSettingHandle(settingName));
		}

		/// <summary>
		/// Get symbolic name of enumerated setting.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Symbolic name.</returns>
		public string GetSymbolic(Setting setting)
		{
			return GetSymbolic(setting.Handle);
		}

		/// <summary>
		/// Get all possible values of an enumerated setting.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Array of setting handles.</returns>
		public static SEnumTypeElement[] GetEnumValues(IntPtr settingHandle)
		{
			int cnt;
			// The element count sizes the array, then elements 0 to cnt-1 are read one by one,
			// with each element's id and val written through out arguments into the array slot. A
			// count of zero returns an empty array.
			RECERR result = RecAPI.kRecSettingGetNumberOfEnumElements(settingHandle, out cnt);
			if (result != RECERR.OK) throw new SettingException(result);
			SEnumTypeElement[] values = new SEnumTypeElement[cnt];

			for (int i = 0; i < cnt; ++i)
			{
				result = RecAPI.kRecSettingGetEnumElement(settingHandle, i, out values[i].id, out values[i].val);
				// A failing element read throws and discards the partly filled array.
				if (result != RECERR.OK) throw new SettingException(result);
			}

			return values;
		}

		/// <summary>
		/// Get all possible values of an enumerated setting.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Array of setting handles.</returns>
		public static SEnumTypeElement[] GetEnumValues(string settingName)
		{
			return GetEnumValues(GetStrictSettingHandle(settingName));
		}

		/// <summary>
		/// Get all possible values of an enumerated setting.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Array of setting handles.</returns>
		public static SEnumTypeElement[] GetEnumValues(Setting setting)
		{
			return GetEnumValues(setting.Handle);
		}

		#endregion

		#region array

		/// <summary>
		/// Set default value at array element.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="index">Array element index.</param>
		public void SetArrayElementToDefault(IntPtr settingHandle, int index)
		{
			// Resets one element of this collection's array value to its default. The index is not
			// range-checked here, so the engine's result decides what an out-of-range index does.
			RECERR result = RecAPI.kRecSettingSetArrayToDefaultAt(SID, settingHandle, index);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set default value at array element.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="index">Array element index.</param>
		public void SetArrayElementToDefault(string settingName, int index)
		{
			// SID is read before the name lookup, so a disposed wrapper is reported before an
			// unknown name.
			RECERR result = RecAPI.kRecSettingSetArrayToDefaultAt(SID, GetStrictSettingHandle(settingName), index);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set default value at array element.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="index">Setting index.</param>
		public void SetArrayElementToDefault(Setting setting, int index)
		{
			RECERR result = RecAPI.kRecSettingSetArrayToDefaultAt(SID, setting.Handle, index);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Get setting array length.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Array length.</returns>
		public static int GetArrayLength(IntPtr settingHandle)
		{
			int len;
			// Array length belongs to the setting, not to a collection, so no collection number is
			// needed. SetIntegerArray and SetBoolArray call the same engine function to check the
			// length of an incoming array.
			RECERR result = RecAPI.kRecSettingGetSizeOfArray(settingHandle, out len);
			if (result != RECERR.OK) throw new SettingException(result);
			return len;
		}

		/// <summary>
		/// Get setting array length.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Array length.</returns>
		public static int GetArrayLength(string settingName)
		{
			int len;
			// The strict lookup runs first, so an unknown name throws NoSettingException before
			// the size query.
			IntPtr settingHandle = GetStrictSettingHandle(settingName);
			RECERR result = RecAPI.kRecSettingGetSizeOfArray(settingHandle, out len);
			if (result != RECERR.OK) throw new SettingException(result);
			return len;
		}

		/// <summary>
		/// Get setting array length.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Array length.</returns>
		public static int GetArrayLength(Setting setting)
		{
			int len;
			RECERR result = RecAPI.kRecSettingGetSizeOfArray(setting.Handle, out len);
			if (result != RECERR.OK) throw new SettingException(result);
			return len;
		}

		#endregion

		#region setting wrappers

		/// <summary>
		/// Get setting by handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Setting.</returns>
		public static Setting GetSetting(IntPtr settingHandle)
		{
			// Two steps: the type is fetched first so the new wrapper starts with a cached type; a
			// failing type query throws before any wrapper exists.
			STSTYPES type = GetSettingType(settingHandle);
			return new Setting(settingHandle, type);
		}

		/// <summary>
		/// Get setting by name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Setting.</returns>
		public static Setting GetSetting(string settingName)
		{
			// The strict lookup ensures the wrapper never holds a handle that the engine reported
			// as absent.
			IntPtr handle = GetStrictSettingHandle(settingName);
			STSTYPES type = GetSettingType(handle);
			return new Setting(handle, type);
		}

		/// <summary>
		/// Invalidate setting collection.
		/// </summary>
		public void Invalidate()
		{
			// Only the flag changes: the native collection is not deleted, and a later Dispose
			// skips the delete because valid is already false. After this every member that reads
			// SID throws ObjectDisposedException.
			valid = false;
		}

		#endregion

		#region integer and enum

		/// <summary>
		/// Set integer setting by handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="value">Value to be set.</param>
		public void SetInteger(IntPtr settingHandle, int value)
		{
			// No type check: the handle goes straight to the engine with this collection's number.
			// SetValue routes both ENUM and INT settings through this overload.
			RECERR result = RecAPI.kRecSettingSetInt(SID, settingHandle, value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set boolean setting by handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="value">Value to be set.</param>
		public void SetBool(IntPtr settingHandle, bool value)
		{
			// Booleans are stored as integers, true as 1 and false as 0, through the same engine
			// call as SetInteger.
			RECERR result = RecAPI.kRecSettingSetInt(SID, settingHandle, value ? 1 : 0);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set integer setting by name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="value">Value to be set.</param>
		public void SetInteger(string settingName, int value)
		{
			// The handle is resolved on this line and SID is read on the next, so an unknown name
			// throws NoSettingException even on a disposed wrapper.
			IntPtr settingHandle = GetStrictSettingHandle(settingName);
			RECERR result = RecAPI.kRecSettingSetInt(SID, settingHandle, value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set boolean setting.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="value">Value to be set.</param>
		public void SetBool(string settingName, bool value)
		{
			IntPtr settingHandle = GetStrictSettingHandle(settingName);
			RECERR result = RecAPI.kRecSettingSetInt(SID, settingHandle, value ? 1 : 0);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set integer setting.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="value">Value to be set.</param>
		public void SetInteger(Setting setting, int value)
		{
			// Only INT passes; an ENUM-typed Setting is refused here even though the handle
			// overload and the indexer write ENUM settings through this same engine call. The test
			// runs before SID, so a mismatch throws SettingTypeException even on a disposed
			// wrapper.
			if (setting.SettingType != STSTYPES.INT) throw new SettingTypeException(setting.SettingType.ToString(), typeof(int).ToString());
			RECERR result = RecAPI.kRecSettingSetInt(SID, setting.Handle, value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set boolean setting.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="value">Value to be set.</param>
		public void SetBool(Setting setting, bool value)
		{
			// Requires BOOL before writing 1 or 0, so an INT setting cannot be written through
			// this overload.
			if (setting.SettingType != STSTYPES.BOOL) throw new SettingTypeException(setting.SettingType.ToString(), typeof(bool).ToString());
			RECERR result = RecAPI.kRecSettingSetInt(SID, setting.Handle, value ? 1 : 0);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Get integer setting by handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Setting integer value.</returns>
		public int GetInteger(IntPtr settingHandle)
		{
			int value;
			// Returns the value held by this collection; the same handle read through another
			// Settings instance can give a different value.
			RECERR result = RecAPI.kRecSettingGetInt(SID, settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get setting boolean value.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Boolean value.</returns>
		public bool GetBool(IntPtr settingHandle)
		{
			int value;
			RECERR result = RecAPI.kRecSettingGetInt(SID, settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			// Any nonzero integer reads as true: a stored 2 or -1 gives true, and only 0 gives
			// false.
			return value != 0;
		}

		/// <summary>
		/// Get setting integer value.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Integer value.</returns>
		public int GetInteger(string settingName)
		{
			int value;
			IntPtr settingHandle = GetStrictSettingHandle(settingName);
			RECERR result = RecAPI.kRecSettingGetInt(SID, settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get setting boolean value.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Boolean value.</returns>
		public bool GetBool(string settingName)
		{
			int value;
			IntPtr settingHandle = GetStrictSettingHandle(settingName);
			RECERR result = RecAPI.kRecSettingGetInt(SID, settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value != 0;
		}

		/// <summary>
		/// Get setting integer value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Integer value.</returns>
		public int GetInteger(Setting setting)
		{
			// INT only, like SetInteger(Setting); ENUM settings are read through the handle or
			// name overloads or the indexer.
			if (setting.SettingType != STSTYPES.INT) throw new SettingTypeException(setting.SettingType.ToString(), typeof(int).ToString());

			int value;
			RECERR result = RecAPI.kRecSettingGetInt(SID, setting.Handle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get setting boolean value. Can be applied to boolean settings only.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Boolean value.</returns>
		public bool GetBool(Setting setting)
		{
			// Requires BOOL; the nonzero test below then gives the same result as GetBool by
			// handle.
			if (setting.SettingType != STSTYPES.BOOL) throw new SettingTypeException(setting.SettingType.ToString(), typeof(bool).ToString());

			int value;
			RECERR result = RecAPI.kRecSettingGetInt(SID, setting.Handle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value != 0;
		}

		/// <summary>
		/// Get setting default integer value.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Integer value.</returns>
		public static int GetIntegerDefault(IntPtr settingHandle)
		{
			int value;
			// Defaults belong to the setting, not to a collection, so these methods are static and
			// no SetInteger call on any collection changes what they return.
			RECERR result = RecAPI.kRecSettingGetIntDefault(settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get setting default boolean value.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Boolean value.</returns>
		public static bool GetBoolDefault(IntPtr settingHandle)
		{
			int value;
			RECERR result = RecAPI.kRecSettingGetIntDefault(settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			// The same nonzero rule as GetBool applies to the default value.
			return value != 0;
		}

		/// <summary>
		/// Get setting default integer value.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Integer value.</returns>
		public static int GetIntegerDefault(string settingName)
		{
			int value;
			IntPtr settingHandle = GetStrictSettingHandle(settingName);
			RECERR result = RecAPI.kRecSettingGetIntDefault(settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get setting default boolean value.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Boolean value.</returns>
		public static bool GetBoolDefault(string settingName)
		{
			int value;
			IntPtr settingHandle = GetStrictSettingHandle(settingName);
			RECERR result = RecAPI.kRecSettingGetIntDefault(settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value != 0;
		}

		/// <summary>
		/// Get setting default integer value
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Integer value.</returns>
		public static int GetIntegerDefault(Setting setting)
		{
			// The type test runs first, so a mismatched wrapper never reaches the engine.
			if (setting.SettingType != STSTYPES.INT) throw new SettingTypeException(setting.SettingType.ToString(), typeof(int).ToString());

			int value;
			RECERR result = RecAPI.kRecSettingGetIntDefault(setting.Handle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get setting default boolean value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Boolean value.</returns>
		public static bool GetBoolDefault(Setting setting)
		{
			if (setting.SettingType != STSTYPES.BOOL) throw new SettingTypeException(setting.SettingType.ToString(), typeof(bool).ToString());

			int value;
			RECERR result = RecAPI.kRecSettingGetIntDefault(setting.Handle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value != 0;
		}

		/// <summary>
		/// Create enumerated type setting.
		/// </summary>
		/// <param name="root">Root setting.</param>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValue">Default value.</param>
		/// <param name="elements">Possible values.</param>
		/// <returns>Setting.</returns>
		public static Setting CreateEnum(Setting root, string settingName, STSFLAGS flags, int defaultValue, SEnumTypeElement[] elements)
		{
			IntPtr settingHandle;
			// The engine creates an integer-backed setting of type ENUM whose allowed values are
			// the given elements; root.Handle places it under that setting, while the overload
			// without a root passes zero.
			RECERR result = RecAPI.kRecSettingCreateInt(out settingHandle, STSTYPES.ENUM, root.Handle, settingName, flags, defaultValue, elements);
			if (result != RECERR.OK) throw new SettingException(result);
			// The one-argument Setting constructor is used here, whereas GetSetting passes the
			// type it queried.
			return new Setting(settingHandle);
		}

		/// <summary>
		/// Create enumerated type setting.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValue">Default value.</param>
		/// <param name="elements">Possible values.</param>
		/// <returns>Setting.</returns>
		public static Setting CreateEnum(string settingName, STSFLAGS flags, int defaultValue, SEnumTypeElement[] elements)
		{
			IntPtr settingHandle;
			// Same creation with a zero root handle instead of a parent setting.
			RECERR result = RecAPI.kRecSettingCreateInt(out settingHandle, STSTYPES.ENUM, IntPtr.Zero, settingName, flags, defaultValue, elements);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		/// <summary>
		/// Create integer type setting.
		/// </summary>
		/// <param name="root">Root setting.</param>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValue">Default value.</param>
		/// <returns>Setting.</returns>
		public static Setting CreateInteger(Setting root, string settingName, STSFLAGS flags, int defaultValue)
		{
			IntPtr settingHandle;
			// Same engine call as CreateEnum, but typed INT and with a null element list, since a
			// plain integer has no named values.
			RECERR result = RecAPI.kRecSettingCreateInt(out settingHandle, STSTYPES.INT, root.Handle, settingName, flags, defaultValue, null);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		/// <summary>
		/// Create integer type setting.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValue">Default value.</param>
		/// <returns>Setting.</returns>
		public static Setting CreateInteger(string settingName, STSFLAGS flags, int defaultValue)
		{
			IntPtr settingHandle;
			RECERR result = RecAPI.kRecSettingCreateInt(out settingHandle, STSTYPES.INT, IntPtr.Zero, settingName, flags, defaultValue, null);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		/// <summary>
		/// Create boolean type setting.
		/// </summary>
		/// <param name="root">Root setting.</param>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValue">Default value.</param>
		/// <returns>Setting.</returns>
		public static Setting CreateBool(Setting root, string settingName, STSFLAGS flags, bool defaultValue)
		{
			IntPtr settingHandle;
			// The bool default is stored as 1 or 0, matching how SetBool writes and GetBool reads.
			RECERR result = RecAPI.kRecSettingCreateInt(out settingHandle, STSTYPES.BOOL, root.Handle, settingName, flags, defaultValue? 1 : 0, null);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		/// <summary>
		/// Create boolean type setting.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValue">Default value</param>
		/// <returns>Setting.</returns>
		public static Setting CreateBool(string settingName, STSFLAGS flags, bool defaultValue)
		{
			IntPtr settingHandle;
			RECERR result = RecAPI.kRecSettingCreateInt(out settingHandle, STSTYPES.BOOL, IntPtr.Zero, settingName, flags, defaultValue ? 1 : 0, null);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		#endregion

		#region double

		/// <summary>
		/// Set double setting by handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="value">Value to be set.</param>
		public void SetDouble(IntPtr settingHandle, double value)
		{
			// Doubles have their own engine call. The handle overload makes no type check, so for
			// a handle of another type the engine's result decides.
			RECERR result = RecAPI.kRecSettingSetDouble(SID, settingHandle, value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set double setting by name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="value">Value to be set.</param>
		public void SetDouble(string settingName, double value)
		{
			IntPtr settingHandle = GetStrictSettingHandle(settingName);
			RECERR result = RecAPI.kRecSettingSetDouble(SID, settingHandle, value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set double setting.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="value">Value to be set.</param>
		public void SetDouble(Setting setting, double value)
		{
			// Requires DBL before any engine call. Integer settings cannot be written with a
			// double through this overload, although SetValue converts between the two.
			if (setting.SettingType != STSTYPES.DBL) throw new SettingTypeException(setting.SettingType.ToString(), typeof(double).ToString());
			RECERR result = RecAPI.kRecSettingSetDouble(SID, setting.Handle, value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Get double setting value by handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Double value.</returns>
		public double GetDouble(IntPtr settingHandle)
		{
			double value;
			// Returns this collection's value for the handle, with no type check.
			RECERR result = RecAPI.kRecSettingGetDouble(SID, settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get double setting value by name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Double value.</returns>
		public double GetDouble(string settingName)
		{
			double value;
			RECERR result = RecAPI.kRecSettingGetDouble(SID, GetStrictSettingHandle(settingName), out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get double setting value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Double value.</returns>
		public double GetDouble(Setting setting)
		{
			if (setting.SettingType != STSTYPES.DBL) throw new SettingTypeException(setting.SettingType.ToString(), typeof(double).ToString());

			double value;
			RECERR result = RecAPI.kRecSettingGetDouble(SID, setting.Handle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get double setting default value by setting handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Double value.</returns>
		public static double GetDoubleDefault(IntPtr settingHandle)
		{
			double value;
			// Static like the other default getters, because the default is a property of the
			// setting.
			RECERR result = RecAPI.kRecSettingGetDoubleDefault(settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get double setting default value by setting name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Double value.</returns>
		public static double GetDoubleDefault(string settingName)
		{			
			double value;
			RECERR result = RecAPI.kRecSettingGetDoubleDefault(GetStrictSettingHandle(settingName), out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get double setting default value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Double value.</returns>
		public static double GetDoubleDefault(Setting setting)
		{
			if (setting.SettingType != STSTYPES.DBL) throw new SettingTypeException(setting.SettingType.ToString(), typeof(double).ToString());

			double value;
			RECERR result = RecAPI.kRecSettingGetDoubleDefault(setting.Handle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Create double type setting.
		/// </summary>
		/// <param name="root">Root setting.</param>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValue">Default value.</param>
		/// <returns>Setting.</returns>
		public static Setting CreateDouble(Setting root, string settingName, STSFLAGS flags, double defaultValue)
		{
			IntPtr settingHandle;
			// Creates a DBL setting with the given default under root; the overload below passes a
			// zero root.
			RECERR result = RecAPI.kRecSettingCreateDouble(out settingHandle, root.Handle, settingName, flags, defaultValue);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		/// <summary>
		/// Create double type setting.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValue">Default value.</param>
		/// <returns>Setting.</returns>
		public static Setting CreateDouble(string settingName, STSFLAGS flags, double defaultValue)
		{
			IntPtr settingHandle;
			RECERR result = RecAPI.kRecSettingCreateDouble(out settingHandle, IntPtr.Zero, settingName, flags, defaultValue);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		#endregion

		#region string

		/// <summary>
		/// Set string setting by setting handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="value">Value to be set.</param>
		public void SetString(IntPtr settingHandle, string value)
		{
			// Narrow-string path, separate from the engine call of SetUnicodeString. Through the
			// typed overloads a STRING setting and a USTRING setting are not interchangeable.
			RECERR result = RecAPI.kRecSettingSetString(SID, settingHandle, value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set string setting by setting name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="value">Value to be set.</param>
		public void SetString(string settingName, string value)
		{
			// SID is read before the name is resolved, so a disposed wrapper is reported first.
			RECERR result = RecAPI.kRecSettingSetString(SID, GetStrictSettingHandle(settingName), value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set string setting.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="value">Value to be set.</param>
		public void SetString(Setting setting, string value)
		{
			// STRING only; a USTRING setting needs SetUnicodeString.
			if (setting.SettingType != STSTYPES.STRING) throw new SettingTypeException(setting.SettingType.ToString(), typeof(string).ToString());
			RECERR result = RecAPI.kRecSettingSetString(SID, setting.Handle, value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Get string setting value by setting handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>String value.</returns>
		public string GetString(IntPtr settingHandle)
		{
			string value;
			// Returns this collection's string for the handle.
			RECERR result = RecAPI.kRecSettingGetString(SID, settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get string setting value by setting name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>String value.</returns>
		public string GetString(string settingName)
		{
			string value;
			RECERR result = RecAPI.kRecSettingGetString(SID, GetStrictSettingHandle(settingName), out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}
		
		/// <summary>
		/// Get string setting value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>String value.</returns>
		public string GetString(Setting setting)
		{
			if (setting.SettingType != STSTYPES.STRING) throw new SettingTypeException(setting.SettingType.ToString(), typeof(string).ToString());

			string value;
			RECERR result = RecAPI.kRecSettingGetString(SID, setting.Handle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get string setting default value by setting handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>String value.</returns>
		public static string GetStringDefault(IntPtr settingHandle)
		{
			string value;
			// The default string is read from the setting itself, so no collection is involved.
			RECERR result = RecAPI.kRecSettingGetStringDefault(settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get string setting default value by setting name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>String setting value.</returns>
		public static string GetStringDefault(string settingName)
		{
			string value;
			RECERR result = RecAPI.kRecSettingGetStringDefault(GetStrictSettingHandle(settingName), out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get default string setting value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>String setting value.</returns>
		public static string GetStringDefault(Setting setting)
		{
			if (setting.SettingType != STSTYPES.STRING) throw new SettingTypeException(setting.SettingType.ToString(), typeof(string).ToString());

			string value;
			RECERR result = RecAPI.kRecSettingGetStringDefault(setting.Handle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Create string type setting.
		/// </summary>
		/// <param name="root">Root setting.</param>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValue">Default value.</param>
		/// <returns>Setting.</returns>
		public static Setting CreateString(Setting root, string settingName, STSFLAGS flags, string defaultValue)
		{
			IntPtr settingHandle;
			// Creates a STRING setting; CreateUnicodeString makes the USTRING kind with its own
			// engine call.
			RECERR result = RecAPI.kRecSettingCreateString(out settingHandle, root.Handle, settingName, flags, defaultValue);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		/// <summary>
		/// Create string type setting.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValue">Default value.</param>
		/// <returns>Setting.</returns>
		public static Setting CreateString(string settingName, STSFLAGS flags, string defaultValue)
		{
			IntPtr settingHandle;
			RECERR result = RecAPI.kRecSettingCreateString(out settingHandle, IntPtr.Zero, settingName, flags, defaultValue);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		#endregion

		#region unicode string

		/// <summary>
		/// Set Unicode string setting by setting handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="value">Value to be set.</param>
		public void SetUnicodeString(IntPtr settingHandle, string value)
		{
			// Wide-string counterpart of SetString, through kRecSettingSetUString. LanguagesPlus
			// and FilterPlus are written through this method.
			RECERR result = RecAPI.kRecSettingSetUString(SID, settingHandle, value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set Unicode string setting by setting name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="value">Value to be set.</param>
		public void SetUnicodeString(string settingName, string value)
		{			
			RECERR result = RecAPI.kRecSettingSetUString(SID, GetStrictSettingHandle(settingName), value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set Unicode string setting.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="value">Value to be set.</param>
		public void SetUnicodeString(Setting setting, string value)
		{
			// Rejects STRING settings. The message names typeof(string) as the expected type, just
			// as SetString's does, so the setting type shown in the message is what tells the two
			// cases apart.
			if (setting.SettingType != STSTYPES.USTRING) throw new SettingTypeException(setting.SettingType.ToString(), typeof(string).ToString());
			RECERR result = RecAPI.kRecSettingSetUString(SID, setting.Handle, value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Get Unicode string setting value by setting handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Unicode string value.</returns>
		public string GetUnicodeString(IntPtr settingHandle)
		{
			string value;
			// Reads this collection's Unicode string for the handle.
			RECERR result = RecAPI.kRecSettingGetUString(SID, settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get Unicode string setting value by setting name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Unicode string value.</returns>
		public string GetUnicodeString(string settingName)
		{
			string value;
			RECERR result = RecAPI.kRecSettingGetUString(SID, GetStrictSettingHandle(settingName), out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get Unicode string setting value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Unicode string value.</returns>
		public string GetUnicodeString(Setting setting)
		{
			if (setting.SettingType != STSTYPES.USTRING) throw new SettingTypeException(setting.SettingType.ToString(), typeof(string).ToString());

			string value;
			RECERR result = RecAPI.kRecSettingGetUString(SID, setting.Handle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get Unicode string setting default value by setting handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Unicode string value.</returns>
		public static string GetUnicodeStringDefault(IntPtr settingHandle)
		{
			string value;
			RECERR result = RecAPI.kRecSettingGetUStringDefault(settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get Unicode string setting default value by setting name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Unicode string value.</returns>
		public static string GetUnicodeStringDefault(string settingName)
		{
			string value;
			RECERR result = RecAPI.kRecSettingGetUStringDefault(GetStrictSettingHandle(settingName), out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get Unicode string setting default value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Unicode string value.</returns>
		public static string GetUnicodeStringDefault(Setting setting)
		{
			if (setting.SettingType != STSTYPES.USTRING) throw new SettingTypeException(setting.SettingType.ToString(), typeof(string).ToString());

			string value;
			RECERR result = RecAPI.kRecSettingGetUStringDefault(setting.Handle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Create Unicode string type setting.
		/// </summary>
		/// <param name="root">Root setting.</param>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValue">Default value.</param>
		/// <returns>Setting.</returns>
		public static Setting CreateUnicodeString(Setting root, string settingName, STSFLAGS flags, string defaultValue)
		{
			IntPtr settingHandle;
			// Creates a USTRING setting; values then go through the Unicode getters and setters
			// only.
			RECERR result = RecAPI.kRecSettingCreateUString(out settingHandle, root.Handle, settingName, flags, defaultValue);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		/// <summary>
		/// Create Unicode string type setting.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValue">Default value.</param>
		/// <returns>Setting.</returns>
		public static Setting CreateUnicodeString(string settingName, STSFLAGS flags, string defaultValue)
		{
			IntPtr settingHandle;
			RECERR result = RecAPI.kRecSettingCreateUString(out settingHandle, IntPtr.Zero, settingName, flags, defaultValue);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		#endregion

		#region int array

		/// <summary>
		/// Set integer array values.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="value">Int array.</param>
		public void SetIntegerArray(IntPtr settingHandle, int[] value)
		{
			// The engine's current array size is read first, and the incoming array must match it
			// exactly: an engine size of 5 with a 4-element value throws
			// IncorrectArrayLengthException and writes nothing. A null value fails with
			// NullReferenceException after the size query.
			int cnt;
			RECERR result = RecAPI.kRecSettingGetSizeOfArray(settingHandle, out cnt);
			if (result != RECERR.OK) throw new SettingException(result);
			if (cnt != value.Length) throw new IncorrectArrayLengthException();
			
			// Only reached once the lengths agree; the whole array is written in one engine call.
			result = RecAPI.kRecSettingSetIntArray(SID, settingHandle, value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set boolean array values.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="value">Bool array.</param>
		public void SetBoolArray(IntPtr settingHandle, bool[] value)
		{
			int cnt;
			RECERR result = RecAPI.kRecSettingGetSizeOfArray(settingHandle, out cnt);
			if (result != RECERR.OK) throw new SettingException(result);
			if (cnt != value.Length) throw new IncorrectArrayLengthException();

			// After the length test the bools are mapped to integers, so {true, false, true} is
			// written as {1, 0, 1}.
			int[] nvalue = new int[cnt];
			for (int i = 0; i < cnt; ++i)
				nvalue[i] = value[i] ? 1 : 0;

			result = RecAPI.kRecSettingSetIntArray(SID, settingHandle, nvalue);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set engine setting.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="value">Set array</param>
		public void SetSet(IntPtr settingHandle, bool[] value)
		{
			// Sets share the bool-array representation, so this is an alias of SetBoolArray with
			// the same length rule.
			SetBoolArray(settingHandle, value);
		}

		/// <summary>
		/// Set integer array values.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="value">Int array.</param>
		public void SetIntegerArray(string settingName, int[] value)
		{
			// The strict lookup runs before the size query of the handle overload.
			SetIntegerArray(GetStrictSettingHandle(settingName), value);
		}

		/// <summary>
		/// Set boolean array values.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="value">Bool array.</param>
		public void SetBoolArray(string settingName, bool[] value)
		{
			SetBoolArray(GetStrictSettingHandle(settingName), value);
		}

		/// <summary>
		/// Set engine setting.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="value">Set array.</param>
		public void SetSet(string settingName, bool[] value)
		{
			SetBoolArray(GetStrictSettingHandle(settingName), value);
		}

		/// <summary>
		/// Set integer array values.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="value">Int array.</param>
		public void SetIntegerArray(Setting setting, int[] value)
		{
			// INT_A only; ENUM_S arrays are written through the handle overload, which SetValue
			// uses for both types.
			if (setting.SettingType != STSTYPES.INT_A) throw new SettingTypeException(setting.SettingType.ToString(), typeof(int[]).ToString());
			SetIntegerArray(setting.Handle, value);
		}

		/// <summary>
		/// Set boolean array values.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="value">Bool array.</param>
		public void SetBoolArray(Setting setting, bool[] value)
		{
			// Accepts both BOOL_A and BOOL_S, since both are stored as integer flags of the same
			// shape.
			if (setting.SettingType != STSTYPES.BOOL_A && setting.SettingType != STSTYPES.BOOL_S) throw new SettingTypeException(setting.SettingType.ToString(), typeof(bool[]).ToString());
			SetBoolArray(setting.Handle, value);
		}

		/// <summary>
		/// Set setting setting.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="value">Set array.</param>
		public void SetSet(Setting setting, bool[] value)
		{
			if (setting.SettingType != STSTYPES.BOOL_A && setting.SettingType != STSTYPES.BOOL_S) throw new SettingTypeException(setting.SettingType.ToString(), typeof(bool[]).ToString());
			SetBoolArray(setting.Handle, value);
		}

		/// <summary>
		/// Set integer setting array element.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="index">Array index.</param>
		/// <param name="value">Value to be set.</param>
		public void SetIntegerArrayElement(IntPtr settingHandle, int index, int value)
		{
			// Writes one element at index in this collection. There is no local range check, so an
			// out-of-range index comes back as an engine error.
			RECERR result = RecAPI.kRecSettingSetIntArrayAt(SID, settingHandle, index, value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set boolean setting array element.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="index">Array index.</param>
		/// <param name="value">Value to be set.</param>
		public void SetBoolArrayElement(IntPtr settingHandle, int index, bool value)
		{
			// The bool is written as 1 or 0 through the same element call as the integer version.
			RECERR result = RecAPI.kRecSettingSetIntArrayAt(SID, settingHandle, index, value ? 1 : 0);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set engine setting element.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="index">Array index.</param>
		/// <param name="value">Set value.</param>
		public void SetSetElement(IntPtr settingHandle, int index, bool value)
		{
			RECERR result = RecAPI.kRecSettingSetIntArrayAt(SID, settingHandle, index, value ? 1 : 0);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set integer setting array element.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="index">Array index.</param>
		/// <param name="value">Value to be set.</param>
		public void SetIntegerArrayElement(string settingName, int index, int value)
		{
			// SID is read before the name is resolved.
			RECERR result = RecAPI.kRecSettingSetIntArrayAt(SID, GetStrictSettingHandle(settingName), index, value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set boolean setting array element.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="index">Array index.</param>
		/// <param name="value">Value to be set.</param>
		public void SetBoolArrayElement(string settingName, int index, bool value)
		{
			RECERR result = RecAPI.kRecSettingSetIntArrayAt(SID, GetStrictSettingHandle(settingName), index, value ? 1 : 0);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set enagine setting element.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="index">Array index.</param>
		/// <param name="value">Value to be set.</param>
		public void SetSetElement(string settingName, int index, bool value)
		{
			RECERR result = RecAPI.kRecSettingSetIntArrayAt(SID, GetStrictSettingHandle(settingName), index, value ? 1 : 0);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set integer setting array element.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="index">Array index.</param>
		/// <param name="value">Value to be set.</param>
		public void SetIntegerArrayElement(Setting setting, int index, int value)
		{
			// INT_A only, matching SetIntegerArray(Setting).
			if (setting.SettingType != STSTYPES.INT_A) throw new SettingTypeException(setting.SettingType.ToString(), typeof(int[]).ToString());
			RECERR result = RecAPI.kRecSettingSetIntArrayAt(SID, setting.Handle, index, value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set boolean setting array element.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="index">Array index.</param>
		/// <param name="value">Value to be set.</param>
		public void SetBoolArrayElement(Setting setting, int index, bool value)
		{
			// BOOL_A and BOOL_S both pass; the element is written as 1 or 0.
			if (setting.SettingType != STSTYPES.BOOL_A && setting.SettingType != STSTYPES.BOOL_S) throw new SettingTypeException(setting.SettingType.ToString(), typeof(bool[]).ToString());
			RECERR result = RecAPI.kRecSettingSetIntArrayAt(SID, setting.Handle, index, value ? 1 : 0);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set setting array element.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="index">Array index.</param>
		/// <param name="value">Value to be set.</param>
		public void SetSetElement(Setting setting, int index, bool value)
		{
			if (setting.SettingType != STSTYPES.BOOL_A && setting.SettingType != STSTYPES.BOOL_S) throw new SettingTypeException(setting.SettingType.ToString(), typeof(bool[]).ToString());
			RECERR result = RecAPI.kRecSettingSetIntArrayAt(SID, setting.Handle, index, value ? 1 : 0);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Get integer setting array value.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Setting array.</returns>
		public int[] GetIntegerArray(IntPtr settingHandle)
		{
			int[] value;
			// The engine returns the array with its own length; unlike the setters, no length is
			// compared here.
			RECERR result = RecAPI.kRecSettingGetIntArray(SID, settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get boolean setting array value.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Setting array.</returns>
		public bool[] GetBoolArray(IntPtr settingHandle)
		{
			int[] value;
			RECERR result = RecAPI.kRecSettingGetIntArray(SID, settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			// Each integer becomes a bool by a nonzero test: {0, 3, 1} gives {false, true, true}.
			bool[] nvalue = new bool[value.Length];
			for (int i = 0; i < value.Length; ++i)
				nvalue[i] = value[i] != 0;
			return nvalue;
		}

		/// <summary>
		/// Get engine setting value.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Set value.</returns>
		public bool[] GetSet(IntPtr settingHandle)
		{
			// Alias of GetBoolArray for set-typed settings.
			return GetBoolArray(settingHandle);
		}

		/// <summary>
		/// Get integer setting array value.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Setting array.</returns>
		public int[] GetIntegerArray(string settingName)
		{
			// Resolves the name strictly and delegates to the handle overload.
			return GetIntegerArray(GetStrictSettingHandle(settingName));
		}

		/// <summary>
		/// Get boolean setting array value.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Setting array.</returns>
		public bool[] GetBoolArray(string settingName)
		{
			return GetBoolArray(GetStrictSettingHandle(settingName));
		}

		/// <summary>
		/// Get engine setting value.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Set value.</returns>
		public bool[] GetSet(string settingName)
		{
			return GetBoolArray(GetStrictSettingHandle(settingName));
		}

		/// <summary>
		/// Get integer setting array value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Setting array.</returns>
		public int[] GetIntegerArray(Setting setting)
		{
			if (setting.SettingType != STSTYPES.INT_A) throw new SettingTypeException(setting.SettingType.ToString(), typeof(int[]).ToString());
			// The type test runs before the engine read.
			return GetIntegerArray(setting.Handle);
		}

		/// <summary>
		/// Get boolean setting array value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Setting array.</returns>
		public bool[] GetBoolArray(Setting setting)
		{
			if (setting.SettingType != STSTYPES.BOOL_A && setting.SettingType != STSTYPES.BOOL_S) throw new SettingTypeException(setting.SettingType.ToString(), typeof(bool[]).ToString());
			return GetBoolArray(setting.Handle);
		}

		/// <summary>
		/// Get setting array value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Set array.</returns>
		public bool[] GetSet(Setting setting)
		{
			if (setting.SettingType != STSTYPES.BOOL_A && setting.SettingType != STSTYPES.BOOL_S) throw new SettingTypeException(setting.SettingType.ToString(), typeof(bool[]).ToString());
			return GetBoolArray(setting.Handle);
		}


		/// <summary>
		/// Get integer setting array element value.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Array element value.</returns>
		public int GetIntegerArrayElement(IntPtr settingHandle, int index)
		{
			int value;
			// Reads one element of this collection's array; the index is checked only by the
			// engine.
			RECERR result = RecAPI.kRecSettingGetIntArrayAt(SID, settingHandle, index, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			return value;
		}

		/// <summary>
		/// Get boolean setting array element value.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Array element value.</returns>
		public bool GetBoolArrayElement(IntPtr settingHandle, int index)
		{
			int value;
			// The element is read as an integer and turned into a bool by a nonzero test.
			RECERR result = RecAPI.kRecSettingGetIntArrayAt(SID, settingHandle, index, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			return value != 0;
		}

		/// <summary>
		/// Get setting array element value.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Array element value.</returns>
		public bool GetSetElement(IntPtr settingHandle, int index)
		{
			int value;
			RECERR result = RecAPI.kRecSettingGetIntArrayAt(SID, settingHandle, index, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			return value != 0;
		}

		/// <summary>
		/// Get integer setting array element value.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Array element value.</returns>
		public int GetIntegerArrayElement(string settingName, int index)
		{
			int value;
			IntPtr settingHandle = GetStrictSettingHandle(settingName);
			RECERR result = RecAPI.kRecSettingGetIntArrayAt(SID, settingHandle, index, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			return value;
		}

		/// <summary>
		/// Get boolean setting array element value.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Array element value.</returns>
		public bool GetBoolArrayElement(string settingName, int index)
		{
			int value;
			IntPtr settingHandle = GetStrictSettingHandle(settingName);
			RECERR result = RecAPI.kRecSettingGetIntArrayAt(SID, settingHandle, index, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			return value != 0;
		}

		/// <summary>
		/// Get setting array element value.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Array element value.</returns>
		public bool GetSetElement(string settingName, int index)
		{
			int value;
			IntPtr settingHandle = GetStrictSettingHandle(settingName);
			RECERR result = RecAPI.kRecSettingGetIntArrayAt(SID, settingHandle, index, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			return value != 0;
		}

		/// <summary>
		/// Get integer setting array element value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Array element value.</returns>
		public int GetIntegerArrayElement(Setting setting, int index)
		{
			if (setting.SettingType != STSTYPES.INT_A) throw new SettingTypeException(setting.SettingType.ToString(), typeof(int[]).ToString());

			int value;
			RECERR result = RecAPI.kRecSettingGetIntArrayAt(SID, setting.Handle, index, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			return value;
		}

		/// <summary>
		/// Get boolean setting array element value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Array element value.</returns>
		public bool GetBoolArrayElement(Setting setting, int index)
		{
			if (setting.SettingType != STSTYPES.BOOL_A && setting.SettingType != STSTYPES.BOOL_S) throw new SettingTypeException(setting.SettingType.ToString(), typeof(bool[]).ToString());

			int value;
			RECERR result = RecAPI.kRecSettingGetIntArrayAt(SID, setting.Handle, index, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			return value != 0;
		}

		/// <summary>
		/// Get setting array element value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Array element value.</returns>
		public bool GetSetElement(Setting setting, int index)
		{
			if (setting.SettingType != STSTYPES.BOOL_A && setting.SettingType != STSTYPES.BOOL_S) throw new SettingTypeException(setting.SettingType.ToString(), typeof(bool[]).ToString());

			int value;
			RECERR result = RecAPI.kRecSettingGetIntArrayAt(SID, setting.Handle, index, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			return value != 0;
		}

		/// <summary>
		/// Get integer setting array default value.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Default value.</returns>
		public static int[] GetIntegerArrayDefault(IntPtr settingHandle)
		{
			int[] value;
			// Defaults are read from the setting, so the result is the same whichever collection
			// is in use.
			RECERR result = RecAPI.kRecSettingGetIntArrayDefault(settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			return value;
		}

		/// <summary>
		/// Get boolean setting array default value.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Default value.</returns>
		public static bool[] GetBoolArrayDefault(IntPtr settingHandle)
		{
			int[] value;
			RECERR result = RecAPI.kRecSettingGetIntArrayDefault(settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			// The same nonzero conversion as GetBoolArray, applied to the default array.
			bool[] nvalue = new bool[value.Length];
			for (int i = 0; i < value.Length; ++i)
				nvalue[i] = value[i] != 0;
			return nvalue;
		}

		/// <summary>
		/// Get setting array default value.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Default value.</returns>
		public static bool[] GetSetDefault(IntPtr settingHandle)
		{
			int[] value;
			RECERR result = RecAPI.kRecSettingGetIntArrayDefault(settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			// Same conversion again, for settings of the set kind.
			bool[] nvalue = new bool[value.Length];
			for (int i = 0; i < value.Length; ++i)
				nvalue[i] = value[i] != 0;
			return nvalue;
		}

		/// <summary>
		/// Get integer setting array default value.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Default value.</returns>
		public static int[] GetIntegerArrayDefault(string settingName)
		{
			return GetIntegerArrayDefault(GetStrictSettingHandle(settingName));
		}

		/// <summary>
		/// Get boolean setting array default value.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Default value.</returns>
		public static bool[] GetBoolArrayDefault(string settingName)
		{
			return GetBoolArrayDefault(GetStrictSettingHandle(settingName));
		}

		/// <summary>
		/// Get setting array default value.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Default value.</returns>
		public static bool[] GetSetDefault(string settingName)
		{
			// Delegates to GetBoolArrayDefault, so the same conversion applies.
			return GetBoolArrayDefault(GetStrictSettingHandle(settingName));			
		}

		/// <summary>
		/// Get integer setting array default value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Default value.</returns>
		public static int[] GetIntegerArrayDefault(Setting setting)
		{
			if (setting.SettingType != STSTYPES.INT_A) throw new SettingTypeException(setting.SettingType.ToString(), typeof(int[]).ToString());

			return GetIntegerArrayDefault(setting.Handle);
		}

		/// <summary>
		/// Get boolean setting array default value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Default value.</returns>
		public static bool[] GetBoolArrayDefault(Setting setting)
		{
			if (setting.SettingType != STSTYPES.BOOL_A && setting.SettingType != STSTYPES.BOOL_S) throw new SettingTypeException(setting.SettingType.ToString(), typeof(bool[]).ToString());

			return GetBoolArrayDefault(setting.Handle);
		}

		/// <summary>
		/// Get setting array default value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Default value.</returns>
		public static bool[] GetSetDefault(Setting setting)
		{
			if (setting.SettingType != STSTYPES.BOOL_A && setting.SettingType != STSTYPES.BOOL_S) throw new SettingTypeException(setting.SettingType.ToString(), typeof(bool[]).ToString());

			return GetBoolArrayDefault(setting.Handle);
		}

		/// <summary>
		/// Get integer setting array element default value.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Default value.</returns>
		public static int GetIntegerArrayElementDefault(IntPtr settingHandle, int index)
		{
			int value;
			// One element of the default array; the index is checked only by the engine.
			RECERR result = RecAPI.kRecSettingGetIntArrayDefaultAt(settingHandle, index, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			return value;
		}

		/// <summary>
		/// Get boolean setting array element default value.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Default value.</returns>
		public static bool GetBoolArrayElementDefault(IntPtr settingHandle, int index)
		{
			int value;
			RECERR result = RecAPI.kRecSettingGetIntArrayDefaultAt(settingHandle, index, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			return value != 0;
		}

		/// <summary>
		/// Get setting array element default value.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Default value.</returns>
		public static bool GetSetElementDefault(IntPtr settingHandle, int index)
		{
			int value;
			RECERR result = RecAPI.kRecSettingGetIntArrayDefaultAt(settingHandle, index, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			return value != 0;
		}

		/// <summary>
		/// Get integer setting array element default value.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Default value.</returns>
		public static int GetIntegerArrayElementDefault(string settingName, int index)
		{
			int value;
			RECERR result = RecAPI.kRecSettingGetIntArrayDefaultAt(GetStrictSettingHandle(settingName), index, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			return value;
		}

		/// <summary>
		/// Get boolean setting array element default value.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Default value.</returns>
		public static bool GetBoolArrayElementDefault(string settingName, int index)
		{
			int value;
			RECERR result = RecAPI.kRecSettingGetIntArrayDefaultAt(GetStrictSettingHandle(settingName), index, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			return value != 0;
		}

		/// <summary>
		/// Get setting array element default value.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Default value.</returns>
		public static bool GetSetElementDefault(string settingName, int index)
		{
			int value;
			RECERR result = RecAPI.kRecSettingGetIntArrayDefaultAt(GetStrictSettingHandle(settingName), index, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			return value != 0;
		}

		/// <summary>
		/// Get integer setting array element default value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Default value.</returns>
		public static int GetIntegerArrayElementDefault(Setting setting, int index)
		{
			// INT_A only, like the other typed integer-array overloads.
			if (setting.SettingType != STSTYPES.INT_A) throw new SettingTypeException(setting.SettingType.ToString(), typeof(int[]).ToString());
			
			int value;
			RECERR result = RecAPI.kRecSettingGetIntArrayDefaultAt(setting.Handle, index, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			return value;
		}

		/// <summary>
		/// Get boolean setting array element default value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Default value.</returns>
		public static bool GetBoolArrayElementDefault(Setting setting, int index)
		{
			if (setting.SettingType != STSTYPES.BOOL_A && setting.SettingType != STSTYPES.BOOL_S) throw new SettingTypeException(setting.SettingType.ToString(), typeof(bool[]).ToString());

			int value;
			RECERR result = RecAPI.kRecSettingGetIntArrayDefaultAt(setting.Handle, index, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			return value != 0;
		}

		/// <summary>
		/// Get setting array element default value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Default value.</returns>
		public static bool GetSetElementDefault(Setting setting, int index)
		{
			if (setting.SettingType != STSTYPES.BOOL_A && setting.SettingType != STSTYPES.BOOL_S) throw new SettingTypeException(setting.SettingType.ToString(), typeof(bool[]).ToString());

			int value;
			RECERR result = RecAPI.kRecSettingGetIntArrayDefaultAt(setting.Handle, index, out value);
			if (result != RECERR.OK) throw new SettingException(result);

			return value != 0;
		}

		/// <summary>
		/// Create integer array type setting.
		/// </summary>
		/// <param name="root">Root setting.</param>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValues">Default value array.</param>
		/// <returns>Setting.</returns>
		public static Setting CreateIntegerArray(Setting root, string settingName, STSFLAGS flags, int[] defaultValues)
		{
			IntPtr settingHandle;
			// Creates an INT_A setting with the given defaults and no element names.
			RECERR result = RecAPI.kRecSettingCreateIntArray(out settingHandle, STSTYPES.INT_A, root.Handle, settingName, flags, defaultValues, null);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		/// <summary>
		/// Create integer array setting.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValues">Default value array.</param>
		/// <returns>Setting.</returns>
		public static Setting CreateIntegerArray(string settingName, STSFLAGS flags, int[] defaultValues)
		{
			IntPtr settingHandle;
			RECERR result = RecAPI.kRecSettingCreateIntArray(out settingHandle, STSTYPES.INT_A, IntPtr.Zero, settingName, flags, defaultValues, null);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		/// <summary>
		/// Create boolean array setting.
		/// </summary>
		/// <param name="root">Root setting.</param>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValues">Bool array of default values.</param>
		/// <returns>Setting.</returns>
		public static Setting CreateBoolArray(Setting root, string settingName, STSFLAGS flags, bool[] defaultValues)
		{
			IntPtr settingHandle;
			// The defaults are converted to 1/0 integers before creation; the converted array has
			// the same length as defaultValues.
			int[] ivalues = new int[defaultValues.Length];
			for (int i = 0; i < defaultValues.Length; ++i)
				ivalues[i] = defaultValues[i] ? 1 : 0;
			// Typed BOOL_A, with no element names.
			RECERR result = RecAPI.kRecSettingCreateIntArray(out settingHandle, STSTYPES.BOOL_A, root.Handle, settingName, flags, ivalues, null);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		/// <summary>
		/// Create engine setting.
		/// </summary>
		/// <param name="root">Root setting.</param>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValues">Bool array of default values.</param>
		/// <param name="elements">Optional names for the individual bits of the set, ignored if NULL.</param>
		/// <returns>Setting.</returns>
		public static Setting CreateSet(Setting root, string settingName, STSFLAGS flags, bool[] defaultValues, SEnumTypeElement[] elements)
		{
			IntPtr settingHandle;
			int[] ivalues = new int[defaultValues.Length];
			for (int i = 0; i < defaultValues.Length; ++i)
				ivalues[i] = defaultValues[i] ? 1 : 0;
			// Same conversion as CreateBoolArray, but typed BOOL_S and with optional names for the
			// bits; a null elements list is passed through unchanged.
			RECERR result = RecAPI.kRecSettingCreateIntArray(out settingHandle, STSTYPES.BOOL_S, root.Handle, settingName, flags, ivalues, elements);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		/// <summary>
		/// Create engine setting.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValues">Bool array of default values.</param>
		/// <param name="elements">Optional names for the individual bits of the set, ignored if NULL.</param>
		/// <returns>Setting.</returns>
		public static Setting CreateSet(string settingName, STSFLAGS flags, bool[] defaultValues, SEnumTypeElement[] elements)
		{
			IntPtr settingHandle;
			int[] ivalues = new int[defaultValues.Length];
			for (int i = 0; i < defaultValues.Length; ++i)
				ivalues[i] = defaultValues[i] ? 1 : 0;
			RECERR result = RecAPI.kRecSettingCreateIntArray(out settingHandle, STSTYPES.BOOL_S, IntPtr.Zero, settingName, flags, ivalues, elements);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		/// <summary>
		/// Create boolean array setting.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValues">Bool array of default values.</param>
		/// <returns>Setting.</returns>
		public static Setting CreateBoolArray(string settingName, STSFLAGS flags, bool[] defaultValues)
		{
			IntPtr settingHandle;
			int[] ivalues = new int[defaultValues.Length];
			for (int i = 0; i < defaultValues.Length; ++i)
				ivalues[i] = defaultValues[i] ? 1 : 0;
			RECERR result = RecAPI.kRecSettingCreateIntArray(out settingHandle, STSTYPES.BOOL_A, IntPtr.Zero, settingName, flags, ivalues, null);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		/// <summary>
		/// Create enumerated type array setting.
		/// </summary>
		/// <param name="root">Root setting.</param>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValues">Array of default values.</param>
		/// <param name="elements">Elements of the set.</param>
		/// <returns>Setting.</returns>
		public static Setting CreateEnumArray(Setting root, string settingName, STSFLAGS flags, int[] defaultValues, SEnumTypeElement[] elements)
		{
			IntPtr settingHandle;
			// Typed ENUM_S: integer defaults plus the element list of allowed values, passed
			// through unchanged.
			RECERR result = RecAPI.kRecSettingCreateIntArray(out settingHandle, STSTYPES.ENUM_S, root.Handle, settingName, flags, defaultValues, elements);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		/// <summary>
		/// Create enumerted type array setting.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValues">Array of default values.</param>
		/// <param name="elements">Elements of the set_</param>
		/// <returns>Setting.</returns>
		public static Setting CreateEnumArray(string settingName, STSFLAGS flags, int[] defaultValues, SEnumTypeElement[] elements)
		{
			IntPtr settingHandle;
			RECERR result = RecAPI.kRecSettingCreateIntArray(out settingHandle, STSTYPES.ENUM_S, IntPtr.Zero, settingName, flags, defaultValues, elements);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		#endregion

		#region double array

		/// <summary>
		/// Set double array value by setting handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="value">Double array value to be set.</param>
		public void SetDoubleArray(IntPtr settingHandle, double[] value)
		{
			// The array goes to the engine as given; any size mismatch is left to the engine's
			// result.
			RECERR result = RecAPI.kRecSettingSetDoubleArray(SID, settingHandle, value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set Double array value by setting name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="value">Double array value to be set.</param>
		public void SetDoubleArray(string settingName, double[] value)
		{
			IntPtr settingHandle = GetStrictSettingHandle(settingName);
			RECERR result = RecAPI.kRecSettingSetDoubleArray(SID, settingHandle, value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set double array value by setting.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="value">Double array value.</param>
		public void SetDoubleArray(Setting setting, double[] value)
		{
			// Only DBL_A passes; the exception text names typeof(double) as the expected type.
			if (setting.SettingType != STSTYPES.DBL_A) throw new SettingTypeException(setting.SettingType.ToString(), typeof(double).ToString());
			RECERR result = RecAPI.kRecSettingSetDoubleArray(SID, setting.Handle, value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set double setting array element by settign handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="index">Array index.</param>
		/// <param name="value">Double value to be set.</param>
		public void SetDoubleArrayElement(IntPtr settingHandle, int index, double value)
		{
			// Writes one double element in this collection; the index is checked only by the
			// engine.
			RECERR result = RecAPI.kRecSettingSetDoubleArrayAt(SID, settingHandle, index, value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set double setting array element by setting name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="index">Array index.</param>
		/// <param name="value">Double value to be set.</param>
		public void SetDoubleArrayElement(string settingName, int index, double value)
		{
			RECERR result = RecAPI.kRecSettingSetDoubleArrayAt(SID, GetStrictSettingHandle(settingName), index, value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Set double setting array element.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="index">Array element index.</param>
		/// <param name="value">Double value to be set.</param>
		public void SetDoubleArrayElement(Setting setting, int index, double value)
		{
			if (setting.SettingType != STSTYPES.DBL_A) throw new SettingTypeException(setting.SettingType.ToString(), typeof(double[]).ToString());
			RECERR result = RecAPI.kRecSettingSetDoubleArrayAt(SID, setting.Handle, index, value);
			if (result != RECERR.OK) throw new SettingException(result);
		}

		/// <summary>
		/// Get double setting array by setting handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Double array value.</returns>
		public double[] GetDoubleArray(IntPtr settingHandle)
		{
			double[] value;
			// The engine returns the array with its own length.
			RECERR result = RecAPI.kRecSettingGetDoubleArray(SID, settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get double setting array by setting name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Double array value.</returns>
		public double[] GetDoubleArray(string settingName)
		{
			return GetDoubleArray(GetStrictSettingHandle(settingName));
		}

		/// <summary>
		/// Get double setting array.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Double array value.</returns>
		public double[] GetDoubleArray(Setting setting)
		{
			if (setting.SettingType != STSTYPES.DBL_A) throw new SettingTypeException(setting.SettingType.ToString(), typeof(double[]).ToString());

			double[] value;
			RECERR result = RecAPI.kRecSettingGetDoubleArray(SID, setting.Handle, out value);
			if (result != RECERR.OK) throw new SettingException(result);	
			return value;
		}

		/// <summary>
		/// Get setting array element by setting handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Array element value.</returns>
		public double GetDoubleArrayElement(IntPtr settingHandle, int index)
		{
			double value;
			// Reads one element of this collection's double array.
			RECERR result = RecAPI.kRecSettingGetDoubleArrayAt(SID, settingHandle, index, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get setting array element by setting name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Array element value.</returns>
		public double GetDoubleArrayElement(string settingName, int index)
		{
			double value;
			RECERR result = RecAPI.kRecSettingGetDoubleArrayAt(SID, GetStrictSettingHandle(settingName), index, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get double setting array element.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Double array element value.</returns>
		public double GetDoubleArrayElement(Setting setting, int index)
		{
			if (setting.SettingType != STSTYPES.DBL_A) throw new SettingTypeException(setting.SettingType.ToString(), typeof(double[]).ToString());

			double value;
			RECERR result = RecAPI.kRecSettingGetDoubleArrayAt(SID, setting.Handle, index, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get double setting array default value by setting handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Default array value.</returns>
		public static double[] GetDoubleArrayDefault(IntPtr settingHandle)
		{
			double[] value;
			// Default arrays are read from the setting itself, so no collection is involved.
			RECERR result = RecAPI.kRecSettingGetDoubleArrayDefault(settingHandle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get setting array default value by setting name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Array default value.</returns>
		public static double[] GetDoubleArrayDefault(string settingName)
		{
			double[] value;
			RECERR result = RecAPI.kRecSettingGetDoubleArrayDefault(GetStrictSettingHandle(settingName), out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get double setting array default value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Double setting array default value.</returns>
		public static double[] GetDoubleArrayDefault(Setting setting)
		{
			if (setting.SettingType != STSTYPES.DBL_A) throw new SettingTypeException(setting.SettingType.ToString(), typeof(double[]).ToString());

			double[] value;
			RECERR result = RecAPI.kRecSettingGetDoubleArrayDefault(setting.Handle, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// GEt setting array element default value by setting handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Setting array default value.</returns>
		public static double GetDoubleArrayElementDefault(IntPtr settingHandle, int index)
		{
			double value;
			RECERR result = RecAPI.kRecSettingGetDoubleArrayDefaultAt(settingHandle, index, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get setting array element default value by settign name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Setting array default value.</returns>
		public static double GetDoubleArrayElementDefault(string settingName, int index)
		{
			double value;
			RECERR result = RecAPI.kRecSettingGetDoubleArrayDefaultAt(GetStrictSettingHandle(settingName), index, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get double setting array element default value.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="index">Array index.</param>
		/// <returns>Default value.</returns>
		public static double GetDoubleArrayElementDefault(Setting setting, int index)
		{
			if (setting.SettingType != STSTYPES.DBL_A) throw new SettingTypeException(setting.SettingType.ToString(), typeof(double[]).ToString());

			double value;
			RECERR result = RecAPI.kRecSettingGetDoubleArrayDefaultAt(setting.Handle, index, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Create double type array setting.
		/// </summary>
		/// <param name="root">Root setting.</param>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValues">Default value array.</param>
		/// <returns>Setting.</returns>
		public static Setting CreateDoubleArray(Setting root, string settingName, STSFLAGS flags, double[] defaultValues)
		{
			IntPtr settingHandle;
			// Creates a DBL_A setting with the given defaults under root.
			RECERR result = RecAPI.kRecSettingCreateDoubleArray(out settingHandle, root.Handle, settingName, flags, defaultValues);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		/// <summary>
		/// Create double type setting.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <param name="flags">Setting flags.</param>
		/// <param name="defaultValues">Default value.</param>
		/// <returns>Setting.</returns>
		public static Setting CreateDoubleArray(string settingName, STSFLAGS flags, double[] defaultValues)
		{
			IntPtr settingHandle;
			RECERR result = RecAPI.kRecSettingCreateDoubleArray(out settingHandle, IntPtr.Zero, settingName, flags, defaultValues);
			if (result != RECERR.OK) throw new SettingException(result);
			return new Setting(settingHandle);
		}

		#endregion

		#region generic value

		/// <summary>
		/// Converts a boxed value into what the setting's type expects and picks the matching typed
		/// call, so indexer callers can pass bool, int, enum or double for numeric settings and
		/// matching arrays for array settings. Strings are accepted only for STRING and USTRING. A
		/// null value fails with NullReferenceException in every typed case, because each is test
		/// is false for null and the fallback reads value.GetType().
		/// </summary>
		internal void SetValue(IntPtr settingHandle, STSTYPES type, object value)
		{
			switch (type)
			{
				case STSTYPES.BOOL:
					// A double 0.0 gives false and 2.5 gives true. An enum is unboxed as int,
					// which succeeds only when the enum's underlying type is int; otherwise the
					// unboxing throws InvalidCastException.
					if (value is bool) SetBool(settingHandle, (bool)value);
					else if (value is int || value.GetType().IsEnum) SetBool(settingHandle, (int)value != 0);
					else if (value is double) SetBool(settingHandle, (double)value != 0);
					else throw new SettingTypeException(type.ToString(), value.GetType().ToString());
					break;
				case STSTYPES.ENUM:
				case STSTYPES.INT:
					// ENUM and INT share this path. Doubles are truncated toward zero by the cast,
					// so 3.9 stores 3 and -3.9 stores -3; true stores 1.
					if (value is int || value.GetType().IsEnum) SetInteger(settingHandle, (int)value);
					else if (value is bool) SetInteger(settingHandle, (bool)value ? 1 : 0);
					else if (value is double) SetInteger(settingHandle, (int)(double)value);
					else throw new SettingTypeException(type.ToString(), value.GetType().ToString());
					break;
				case STSTYPES.DBL:
					// Integers and enums widen exactly; true becomes 1.0 and false 0.0.
					if (value is double) SetDouble(settingHandle, (double)value);
					else if (value is int || value.GetType().IsEnum) SetDouble(settingHandle, (int)value);
					else if (value is bool) SetDouble(settingHandle, (bool)value ? 1 : 0);
					else throw new SettingTypeException(type.ToString(), value.GetType().ToString());
					break;
				case STSTYPES.STRING:
					// No conversion for text: anything but a string throws SettingTypeException
					// naming both types.
					if (value is string) SetString(settingHandle, (string)value);
					else throw new SettingTypeException(type.ToString(), value.GetType().ToString()); 
					break;
				case STSTYPES.USTRING:
					if (value is string) SetUnicodeString(settingHandle, (string)value);
					else throw new SettingTypeException(type.ToString(), value.GetType().ToString());
					break;
				case STSTYPES.ENUM_S:
				case STSTYPES.INT_A:
					// An enum array is cast straight to int[]. Bool arrays become 1/0, and double
					// arrays are truncated, so {1.7, -0.2} becomes {1, 0}. Every path ends in
					// SetIntegerArray, so the length must still equal the engine's array size.
					if (value is int[] || (value.GetType().IsArray && value.GetType().GetElementType().IsEnum)) SetIntegerArray(settingHandle, (int[])value);
					else if (value is bool[])
					{
						bool[] bvalue = (bool[])value;
						int[] ivalue = new int[bvalue.Length];
						for (int i = 0; i < ivalue.Length; ++i)
							ivalue[i] = bvalue[i] ? 1 : 0;
						SetIntegerArray(settingHandle, ivalue);
					}
					else if (value is double[])
					{
						double[] dvalue = (double[])value;
						int[] ivalue = new int[dvalue.Length];
						for (int i = 0; i < ivalue.Length; ++i)
							ivalue[i] = (int)dvalue[i];
						SetIntegerArray(settingHandle, ivalue);
					}
					else throw new SettingTypeException(type.ToString(), value.GetType().ToString());
					break;
				case STSTYPES.BOOL_A:
				case STSTYPES.BOOL_S:
					// A bool array keeps its flags. An int or enum array is written unchanged, so
					// {0, 5} stores 0 and 5, while a double array is reduced to 0 or 1: {0.0, 0.5}
					// stores {0, 1}.
					if (value is bool[]) SetBoolArray(settingHandle, (bool[])value);
					else if (value is int[] || (value.GetType().IsArray && value.GetType().GetElementType().IsEnum)) SetIntegerArray(settingHandle, (int[])value);
					else if (value is double[])
					{
						double[] dvalue = (double[])value;
						int[] ivalue = new int[dvalue.Length];
						for (int i = 0; i < ivalue.Length; ++i)
							ivalue[i] = dvalue[i] == 0 ? 0 : 1;
						SetIntegerArray(settingHandle, ivalue);
					}
					else throw new SettingTypeException(type.ToString(), value.GetType().ToString());
					break;
				case STSTYPES.DBL_A:
					// A double array is written as given; int or enum elements widen to double,
					// and bools become 1.0 or 0.0.
					if (value is double[]) SetDoubleArray(settingHandle, (double[])value);
					else if (value is int[] || (value.GetType().IsArray && value.GetType().GetElementType().IsEnum))
					{
						int[] ivalue = (int[])value;
						double[] dvalue = new double[ivalue.Length];
						for (int i = 0; i < dvalue.Length; ++i)
							dvalue[i] = ivalue[i];
						SetDoubleArray(settingHandle, dvalue);
					}
					else if (value is bool[])
					{
						bool[] bvalue = (bool[])value;
						double[] dvalue = new double[bvalue.Length];
						for (int i = 0; i < dvalue.Length; ++i)
							dvalue[i] = bvalue[i] ? 1 : 0;
						SetDoubleArray(settingHandle, dvalue);
					}
					else throw new SettingTypeException(type.ToString(), value.GetType().ToString());
					break;
				default:
					// A type without a case here throws before the value is looked at, so even a
					// null value is reported as a type error.
					throw new SettingTypeException(type.ToString());
			}
		}

		/// <summary>
		/// Returns the value boxed in the shape the matching typed getter produces: ENUM comes back
		/// as int, ENUM_S as int[], and BOOL_S as bool[]. Callers cast the result themselves.
		/// </summary>
		internal object GetValue(IntPtr handle, STSTYPES type)
		{
			switch (type)
			{
				case STSTYPES.BOOL:
					return GetBool(handle);
				case STSTYPES.ENUM:
				case STSTYPES.INT:
					return GetInteger(handle);
				case STSTYPES.DBL:
					return GetDouble(handle);
				case STSTYPES.STRING:
					return GetString(handle);
				case STSTYPES.USTRING:
					return GetUnicodeString(handle);
				case STSTYPES.ENUM_S:
				case STSTYPES.INT_A:
					return GetIntegerArray(handle);
				case STSTYPES.BOOL_A:
				case STSTYPES.BOOL_S:
					return GetBoolArray(handle);
				case STSTYPES.DBL_A:
					return GetDoubleArray(handle);
				default:
					throw new SettingTypeException(type.ToString());
			}
		}

		/// <summary>
		/// Element-wise form of SetValue with the same conversions: for INT_A a double 2.7 stores
		/// 2, for BOOL_A an int 4 stores true, for DBL_A true stores 1.0. Scalar types have no case
		/// and throw SettingTypeException. The argument order is type, handle, value, index, unlike
		/// SetValue.
		/// </summary>
		internal void SetArrayElementValue(STSTYPES type, IntPtr handle, object value, int index)
		{
			switch (type)
			{
				case STSTYPES.ENUM_S:
				case STSTYPES.INT_A:
					if (value is int || value.GetType().IsEnum) SetIntegerArrayElement(handle, index, (int)value);
					else if (value is bool) SetIntegerArrayElement(handle, index, (bool)value ? 1 : 0);
					else if (value is double) SetIntegerArrayElement(handle, index, (int)(double)value);
					else throw new SettingTypeException(type.ToString(), value.GetType().ToString());
					break;
				case STSTYPES.BOOL_A:
				case STSTYPES.BOOL_S:
					if (value is bool) SetBoolArrayElement(handle, index, (bool)value);
					else if (value is int || value.GetType().IsEnum) SetBoolArrayElement(handle, index, (int)value != 0);
					else if (value is double) SetBoolArrayElement(handle, index, (double)value != 0);
					else throw new SettingTypeException(type.ToString(), value.GetType().ToString());
					break;
				case STSTYPES.DBL_A:
					if (value is double) SetDoubleArrayElement(handle, index, (double)value);
					else if (value is int || value.GetType().IsEnum) SetDoubleArrayElement(handle, index, (int)value);
					else if (value is bool) SetDoubleArrayElement(handle, index, (bool)value ? 1 : 0);
					else throw new SettingTypeException(type.ToString(), value.GetType().ToString());
					break;
				default:
					throw new SettingTypeException(type.ToString());
			}
		}

		/// <summary>
		/// Element reads box the typed element getter's result; scalar types throw
		/// SettingTypeException.
		/// </summary>
		internal object GetArrayElementValue(STSTYPES type, IntPtr handle, int index)
		{
			switch (type)
			{
				case STSTYPES.ENUM_S:
				case STSTYPES.INT_A:
					return GetIntegerArrayElement(handle, index);
				case STSTYPES.BOOL_A:
				case STSTYPES.BOOL_S:
					return GetBoolArrayElement(handle, index);
				case STSTYPES.DBL_A:
					return GetDoubleArrayElement(handle, index);
				default:
					throw new SettingTypeException(type.ToString());
			}
		}

		/// <summary>
		/// Set generic setting value by setting handle.
		/// </summary>
		/// <param name="settingHandle">Setting handle.</param>
		/// <returns>Setting value object.</returns>
		public object this[IntPtr settingHandle]
		{
			get
			{
				// Two engine calls per access, the type query and the read. The type comes from
				// the engine, so any handle can be read without knowing its type in advance.
				STSTYPES type = GetSettingType(settingHandle);
				return GetValue(settingHandle, type);
			}
			set
			{
				// Same type query before a write, so the conversion rules of SetValue follow the
				// engine's type, not the value's.
				STSTYPES type = GetSettingType(settingHandle);
				SetValue(settingHandle, type, value);
			}
		}
			
		/// <summary>
		/// Set generic setting value by setting name.
		/// </summary>
		/// <param name="settingName">Setting name.</param>
		/// <returns>Setting value object.</returns>
		public object this[string settingName]
		{
			get
			{
				// Three engine calls per access: lookup, type and value. For repeated access,
				// fetching a Setting once with GetSetting and indexing by it saves the first two.
				// Unknown names throw NoSettingException.
				IntPtr settingHandle = GetStrictSettingHandle(settingName);
				STSTYPES type = GetSettingType(settingHandle);
				return GetValue(settingHandle, type);
			}
			set
			{
				IntPtr settingHandle = GetStrictSettingHandle(settingName);
				STSTYPES type = GetSettingType(settingHandle);
				SetValue(settingHandle, type, value);
			}
		}

		/// <summary>
		/// Set setting value by setting.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <returns>Setting value object.</returns>
		public object this[Setting setting]
		{
			get
			{
				// Uses the type cached in the wrapper, so only the value call reaches the engine.
				return GetValue(setting.Handle, setting.SettingType);
			}
			set
			{
				SetValue(setting.Handle, setting.SettingType, value);
			}
		}

		/// <summary>
		/// Set array element value by setting handle and index.
		/// </summary>
		/// <param name="settingHandle">Setting handle</param>
		/// <param name="index">Array index</param>
		/// <returns>Setting value object.</returns>
		public object this[IntPtr settingHandle, int index]
		{
			get
			{
				// A type query precedes the element access; for a scalar setting
				// GetArrayElementValue throws SettingTypeException.
				STSTYPES type = GetSettingType(settingHandle);
				return GetArrayElementValue(type, settingHandle, index);
			}
			set
			{
				STSTYPES type = GetSettingType(settingHandle);
				SetArrayElementValue(type, settingHandle, value, index);
			}
		}

		/// <summary>
		/// Set array element value by setting name and index.
		/// </summary>
		/// <param name="settingName">Setting name</param>
		/// <param name="index">Array index</param>
		/// <returns>Setting value object.</returns>
		public object this[string settingName, int index]
		{
			get
			{
				// Strict lookup, type query and element read: three engine calls per access.
				IntPtr settingHandle = GetStrictSettingHandle(settingName);
				STSTYPES type = GetSettingType(settingHandle);
				return GetArrayElementValue(type, settingHandle, index);
			}
			set
			{
				IntPtr settingHandle = GetStrictSettingHandle(settingName);
				STSTYPES type = GetSettingType(settingHandle);
				SetArrayElementValue(type, settingHandle, value, index);
			}
		}

		/// <summary>
		/// Set array element value by setting and index.
		/// </summary>
		/// <param name="setting">Setting.</param>
		/// <param name="index">Setting index.</param>
		/// <returns>Setting value object.</returns>
		public object this[Setting setting, int index]
		{
			get
			{
				// The cached type picks the element getter; only the element read reaches the
				// engine.
				return GetArrayElementValue(setting.SettingType, setting.Handle, index);
			}
			set
			{
				SetArrayElementValue(setting.SettingType, setting.Handle, value, index);
			}
		}

		#endregion


		
		#region Known Settings

		/// <summary>
		/// Resolves every name in settingNames once and caches the handles in the static handles
		/// array shared by all instances, since a handle is the same in every collection. Most
		/// typed properties index this array; before it is filled, handles is null and indexing
		/// throws NullReferenceException. The array is assigned before the loop, so if a lookup
		/// throws part-way, later calls see a non-null array, do not retry, and the unresolved
		/// entries stay zero.
		/// </summary>
		internal static void InitHandles()
		{
			if (handles == null)
			{
				handles = new IntPtr[settingNames.Length];
				for (int i = 0; i < settingNames.Length; ++i)
					handles[i] = GetStrictSettingHandle(settingNames[i]);
			}
		}

		/// <summary>
		/// Same lazy pattern for settingNamesPlus. It is kept apart, so OutputLevel,
		/// HPAGESaveFlags, OutputFormat and DocFormatterMode depend only on this call and the other
		/// handle-backed properties only on InitHandles.
		/// </summary>
		internal static void InitHandlesPlus()
		{
			if (handlesPlus == null)
			{
				handlesPlus = new IntPtr[settingNamesPlus.Length];
				for (int i = 0; i < settingNamesPlus.Length; ++i)
					handlesPlus[i] = GetStrictSettingHandle(settingNamesPlus[i]);
			}
		}		

		/// <summary>
		/// OCR operation timeout in seconds.
		/// </summary>
		public uint TimeOut
		{
			// A uint is carried through an integer setting by casts that, in the default unchecked
			// context, keep every bit: 30 stays 30, and 3000000000 is stored as -1294967296 and
			// read back as 3000000000.
			get { return (uint)GetInteger(handles[(int)Handles.TimeOut]); }
			set { SetInteger(handles[(int)Handles.TimeOut], (int)value); }
		}

		/// <summary>
		/// In OCR mode, to enable or disable detection of non grid tables.
		/// </summary>
		public bool NonGriddedTableDetection
		{
			// Like every bool property here, the value is stored in an integer setting as 1 or 0
			// and read back with a nonzero test.
			get { return GetBool(handles[(int)Handles.NonGriddedTableDetection]); }
			set { SetBool(handles[(int)Handles.NonGriddedTableDetection], value); }
		}

		/// <summary>
		/// In OCR mode, to simplify DTXT layout of the text, TRUE to consider the whole page as single column.
		/// </summary>
		public bool ForceSingleColumn
		{
			get { return GetBool(handles[(int)Handles.ForceSingleColumn]); }
			set { SetBool(handles[(int)Handles.ForceSingleColumn], value); }
		}

		/// <summary>
		/// Document page description picture type.
		/// </summary>
		public PAGEDESCRIPTION PageDescription
		{
			// Enum properties cast through int both ways; any int the engine holds comes back as
			// an enum value even when no named member matches it.
			get { return (PAGEDESCRIPTION)GetInteger(handles[(int)Handles.PageDescription]); }
			set { SetInteger(handles[(int)Handles.PageDescription], (int)value); }
		}

		/// <summary>
		/// Downsample the page image for engine user's viewing, TRUE to downsample image for viewing.
		/// </summary>
		public bool ImageDownsample
		{
			get { return GetBool(handles[(int)Handles.ImageDownsample]); }
			set { SetBool(handles[(int)Handles.ImageDownsample], value); }
		}

		/// <summary>
		/// To make the engine keep the original version of all processed images, TRUE to keep.
		/// </summary>
		public bool PreserveOriginalImage
		{
			get { return GetBool(handles[(int)Handles.PreserveOriginalImage]); }
			set { SetBool(handles[(int)Handles.PreserveOriginalImage], value); }
		}

		/// <summary>
		/// To make the engine perform many improvements in images coming from fax, TRUE to enable fax correction.
		/// </summary>
		public bool FaxCorrection
		{
			get { return GetBool(handles[(int)Handles.FaxCorrection]); }
			set { SetBool(handles[(int)Handles.FaxCorrection], value); }
		}

		/// <summary>
		/// Image information of image generated by the engine for viewing.
		/// </summary>
		public IMG_INFO ThumbnailImageInfo
		{
			get
			{
				// Built from three separate integer settings. The bit depth is narrowed to ushort,
				// so only its low 16 bits survive; fields not set here keep the values that new
				// IMG_INFO() gives them.
				IMG_INFO info = new IMG_INFO();
				info.BitsPerPixel = (ushort)GetInteger(handles[(int)Handles.ThumbnailImageInfoBPP]);
				info.Size.cx = GetInteger(handles[(int)Handles.ThumbnailImageInfoX]);
				info.Size.cy = GetInteger(handles[(int)Handles.ThumbnailImageInfoY]);
				return info;
			}
			set
			{
				// Three independent writes in the order bit depth, width, height. If a later write
				// throws, the earlier ones have already taken effect, so the stored values can
				// come from different calls.
				SetInteger(handles[(int)Handles.ThumbnailImageInfoBPP], value.BitsPerPixel);
				SetInteger(handles[(int)Handles.ThumbnailImageInfoX], value.Size.cx);
				SetInteger(handles[(int)Handles.ThumbnailImageInfoY], value.Size.cy);
			}
		}

		/// <summary>
		/// Background color of image generated by the engine for viewing.
		/// </summary>
		public uint ThumbnailColor
		{
			// Same unchecked uint round trip as TimeOut, so a colour above int.MaxValue survives
			// storage as a negative int.
			get { return (uint)GetInteger(handles[(int)Handles.ThumbnailColor]); }
			set { SetInteger(handles[(int)Handles.ThumbnailColor], (int)value); }
		}

		/// <summary>
		/// Image conversion mode for images of binary type.
		/// </summary>
		public IMG_CONVERSION BinarizationMode
		{
			// Backed by the binarization SecondaryMode setting, while ConversionMode uses
			// PrimaryMode; both hold IMG_CONVERSION values.
			get { return (IMG_CONVERSION)GetInteger(handles[(int)Handles.BinarizationMode]); }
			set { SetInteger(handles[(int)Handles.BinarizationMode], (int)value); }
		}

		/// <summary>
		/// Brightness level used for image conversion, used in case it is selected BinarizationMode IMG_CNV_BINARY.
		/// </summary>
		public int Brightness
		{
			get { return GetInteger(handles[(int)Handles.Brightness]); }
			set { SetInteger(handles[(int)Handles.Brightness], value); }
		}

		/// <summary>
		/// Threshold level used for image conversion, used in case it is selected BinarizationMode IMG_CNV_THRESHOLD.
		/// </summary>
		public int Threshold
		{
			get { return GetInteger(handles[(int)Handles.Threshold]); }
			set { SetInteger(handles[(int)Handles.Threshold], value); }
		}

		/// <summary>
		/// Image invert color mode.
		/// </summary>
		public IMG_INVERT InversionMode
		{
			get { return (IMG_INVERT)GetInteger(handles[(int)Handles.InversionMode]); }
			set { SetInteger(handles[(int)Handles.InversionMode], (int)value); }
		}

		/// <summary>
		/// Mode of deskewing images in binary type.
		/// </summary>
		public IMG_DESKEW DeskewMode
		{
			get { return (IMG_DESKEW)GetInteger(handles[(int)Handles.DeskewMode]); }
			set { SetInteger(handles[(int)Handles.DeskewMode], (int)value); }
		}

		/// <summary>
		/// The slope threshold in x/1000, that is, 10 means 10/1000.
		/// </summary>
		public int Slope
		{
			// Stored as an integer count of thousandths: 25 means a slope of 25/1000, that is
			// 0.025.
			get { return GetInteger(handles[(int)Handles.Slope]); }
			set { SetInteger(handles[(int)Handles.Slope], value); }
		}

		/// <summary>
		/// The default anticlockwise rotation of images.
		/// </summary>
		public IMG_ROTATE RotationMode
		{
			get { return (IMG_ROTATE)GetInteger(handles[(int)Handles.RotationMode]); }
			set { SetInteger(handles[(int)Handles.RotationMode], (int)value); }
		}

		/// <summary>
		/// Line order in image.
		/// </summary>
		public IMG_LINEORDER LineOrder
		{
			get { return (IMG_LINEORDER)GetInteger(handles[(int)Handles.LineOrder]); }
			set { SetInteger(handles[(int)Handles.LineOrder], (int)value); }
		}

		/// <summary>
		/// Padding in image.
		/// </summary>
		public IMG_PADDING Padding
		{
			get { return (IMG_PADDING)GetInteger(handles[(int)Handles.Padding]); }
			set { SetInteger(handles[(int)Handles.Padding], (int)value); }
		}

		/// <summary>
		/// RGB coordinates order in image.
		/// </summary>
		public IMG_RGBORDER RGBOrder
		{
			get { return (IMG_RGBORDER)GetInteger(handles[(int)Handles.RGBOrder]); }
			set { SetInteger(handles[(int)Handles.RGBOrder], (int)value); }
		}

		/// <summary>
		/// Stretch mode to resize image, valid only for those conversions which do not have their own stretch.
		/// </summary>
		public IMG_STRETCHMODE StretchMode
		{
			get { return (IMG_STRETCHMODE)GetInteger(handles[(int)Handles.StretchMode]); }
			set { SetInteger(handles[(int)Handles.StretchMode], (int)value); }
		}

		/// <summary>
		/// Resolution enhancement mode.
		/// </summary>
		public IMG_RESENH ResolutionEnhancementMode
		{
			get { return (IMG_RESENH)GetInteger(handles[(int)Handles.ResolutionEnhancementMode]); }
			set { SetInteger(handles[(int)Handles.ResolutionEnhancementMode], (int)value); }
		}

		/// <summary>
		/// Tells whether to despeckle as part of the conversion process or not.
		/// </summary>
		public bool Despeckle
		{
			get { return GetBool(handles[(int)Handles.Despeckle]); }
			set { SetBool(handles[(int)Handles.Despeckle], value); }
		}

		/// <summary>
		/// Image conversion mode.
		/// </summary>
		public IMG_CONVERSION ConversionMode
		{
			// Reads the PrimaryMode setting at Handles.ConversionMode, separate from the
			// SecondaryMode setting behind BinarizationMode.
			get { return (IMG_CONVERSION)GetInteger(handles[(int)Handles.ConversionMode]); }
			set { SetInteger(handles[(int)Handles.ConversionMode], (int)value); }
		}

		/// <summary>
		/// Document decomposition mode.
		/// </summary>
		public IMG_DECOMP DecompositionMode
		{
			get { return (IMG_DECOMP)GetInteger(handles[(int)Handles.DecompositionMode]); }
			set { SetInteger(handles[(int)Handles.DecompositionMode], (int)value); }
		}

		/// <summary>
		/// Primary recognition module used during page recognition process.
		/// </summary>
		public RECOGNITIONMODULE DefaultRecognitionModule
		{
			// The enum is stored as its int value in the OcrMgr module setting.
			get { return (RECOGNITIONMODULE)GetInteger(handles[(int)Handles.DefaultRecognitionModule]); }
			set { SetInteger(handles[(int)Handles.DefaultRecognitionModule], (int)value); }
		}

		/// <summary>
		/// Character recognition filter for ASCII (single byte) language.
		/// </summary>
		public CHR_FILTER DefaultFilter
		{
			get { return (CHR_FILTER)GetInteger(handles[(int)Handles.DefaultFilter]); }
			set { SetInteger(handles[(int)Handles.DefaultFilter], (int)value); }
		}

		/// <summary>
		/// The name of user trainable file.
		/// </summary>
		public string TrainingFileName
		{
			get { return GetString(handles[(int)Handles.TrainingFileName]); }
			set { SetString(handles[(int)Handles.TrainingFileName], value); }
		}

		/// <summary>
		/// Selection of weights and color for dropout operation.
		/// </summary>
		public RGBWeights DropoutColorWeights
		{
			// Composed from three integer settings, one per colour component, in three engine
			// calls. As with ThumbnailImageInfo, a failure after the first write leaves the
			// components partly updated.
			get { return new RGBWeights(GetInteger(handles[(int)Handles.DropoutColorRed]), GetInteger(handles[(int)Handles.DropoutColorGreen]), GetInteger(handles[(int)Handles.DropoutColorBlue])); }
			set { SetInteger(handles[(int)Handles.DropoutColorRed], value.red); SetInteger(handles[(int)Handles.DropoutColorGreen], value.green); SetInteger(handles[(int)Handles.DropoutColorBlue], value.blue); }
		}

		/// <summary>
		/// Specifies tradeoff. When this option is TO_SPEED, OmniPage is using mainly a fast engine for initial character recognition which is relatively fast but less accurate.
		/// </summary>
		public RMTRADEOFF TradeOff
		{
			// Uses the handle at Handles.RMTradeOff, which resolves the OcrMgr TradeOff name.
			get { return (RMTRADEOFF)GetInteger(handles[(int)Handles.RMTradeOff]); }
			set { SetInteger(handles[(int)Handles.RMTradeOff], (int)value); }
		}

		/// <summary>
		/// In this release, FM_WHITE_OUT (use the color closest to white in filling rectangle) is the primary possible setting, unless FM_NONE is used.
		/// </summary>
		public FILLINGMETHOD DefaultFillingMethod
		{
			get { return (FILLINGMETHOD)GetInteger(handles[(int)Handles.DefaultFillingMethod]); }
			set { SetInteger(handles[(int)Handles.DefaultFillingMethod], (int)value); }
		}

		/// <summary>
		/// TRUE to use word and character text attributes from PDF files for the creation of DTXT in the engine.
		/// </summary>
		public bool PdfTagInfo
		{
			get { return GetBool(handles[(int)Handles.PDFTagInfo]); }
			set { SetBool(handles[(int)Handles.PDFTagInfo], value); }
		}

		/// <summary>
		/// High degree of freedom is possible for characters and words coloring.
		/// </summary>
		public RETAINCOLOR RetainColor
		{
			get { return (RETAINCOLOR)GetInteger(handles[(int)Handles.RetainColor]); }
			set { SetInteger(handles[(int)Handles.RetainColor], (int)value); }
		}

		/// <summary>
		/// TRUE to indicate the image was converted from fax prior to recognition thus, special processing for fax will be employed.
		/// </summary>
		public bool MORFax
		{
			get
			{
				bool value;
				// Not backed by a handle: dedicated get and set calls take the collection number,
				// so this property works without InitHandles.
				RECERR result = RecAPI.kRecGetMorFaxed(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
			set
			{
				RECERR result = RecAPI.kRecSetMorFaxed(SID, value);
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}

		/// <summary>
		/// Allows marks to be recognized even if they are not completely surrounded by the check box.
		/// </summary>
		public bool OMRFill
		{
			get { return GetBool(handles[(int)Handles.OMRFill]); }
			set { SetBool(handles[(int)Handles.OMRFill], value); }
		}

		/// <summary>
		/// Box for checking box type.
		/// </summary>
		public OMR_FRAME OMRFrame
		{
			// The OMR frame choice is stored as the enum's int value.
			get { return (OMR_FRAME)GetInteger(handles[(int)Handles.OMRFrame]); }
			set { SetInteger(handles[(int)Handles.OMRFrame], (int)value); }
		}

		/// <summary>
		/// Recognizes an empty check box as an unmarked, as a marked, or as a marked with cross.
		/// </summary>
		public OMR_SENSE OMRSense
		{
			get { return (OMR_SENSE)GetInteger(handles[(int)Handles.OMRSense]); }
			set { SetInteger(handles[(int)Handles.OMRSense], (int)value); }
		}

		/// <summary>
		/// Recognition style.
		/// </summary>
		public HNR_STYLE HNRStyle
		{
			// Backed by the setting named Kernel.Ocr.HNR.Database, which sits at the index
			// HNRStyle names.
			get { return (HNR_STYLE)GetInteger(handles[(int)Handles.HNRStyle]); }
			set { SetInteger(handles[(int)Handles.HNRStyle], (int)value); }
		}

		/// <summary>
		/// Data describing structure box.
		/// </summary>
		public HNR_BOXDATA HNRBoxData
		{
			// Three integer settings are read in height, width, space order for the constructor
			// and written back field by field. The Handles indices for space and width (38 and 39)
			// follow the order of names in settingNames, not the order used here.
			get { return new HNR_BOXDATA(GetInteger(handles[(int)Handles.HNRBoxHeight]), GetInteger(handles[(int)Handles.HNRBoxWidth]), GetInteger(handles[(int)Handles.HNRBoxSpace])); }
			set { SetInteger(handles[(int)Handles.HNRBoxHeight], value.box_height); SetInteger(handles[(int)Handles.HNRBoxWidth], value.box_width); SetInteger(handles[(int)Handles.HNRBoxSpace], value.box_space); }
		}

		/// <summary>
		/// Allows handwriting recognition with or without spaces.
		/// </summary>
		public bool HNRSpaceInclusion
		{
			// Stored in the HNR.Spaces integer setting as 1 or 0.
			get { return GetBool(handles[(int)Handles.HNRSpaces]); }
			set { SetBool(handles[(int)Handles.HNRSpaces], value); }
		}

		/// <summary>
		/// JPEG quality percentage.
		/// </summary>
		public int JPGQuality
		{
			get { return GetInteger(handles[(int)Handles.JPGQuality]); }
			set { SetInteger(handles[(int)Handles.JPGQuality], value); }
		}

		/// <summary>
		/// Array of flags representing selected zone types.
		/// </summary>
		public bool[] BarTypes
		{
			// Whole-array access. The setter requires the engine's array length, so an array of
			// the wrong size throws IncorrectArrayLengthException and changes nothing.
			get { return GetBoolArray(handles[(int)Handles.BarTypes]); }
			set { SetBoolArray(handles[(int)Handles.BarTypes], value); }
		}

		private void SetBarTypesInternal(IEnumerable<BAR_TYPE> barTypes)
		{
			// A fixed 41-slot flag array is built with only the listed types set, and the BarTypes
			// setter then checks it against the engine's array length. A BAR_TYPE whose int value
			// is 41 or more throws IndexOutOfRangeException, a duplicate sets the same slot again,
			// and a null or empty list clears every flag.
			bool[] barTypesArr = new bool[41];
			if (barTypes != null)
			{
				foreach (BAR_TYPE barType in barTypes)
				{
					barTypesArr[(int)barType] = true;
				}
			}
			
			// Goes through the property, so the write lands in this collection through
			// SetBoolArray and its length test.
			BarTypes = barTypesArr;
		}

		/// <summary>
		/// Array of flags representing selected zone types.
		/// </summary>
		/// <param name="barTypes">Zone types to be selected.</param>
		public void SetBarTypes(params BAR_TYPE[] barTypes)
		{
			// With no arguments the params array is empty, so every bar type is switched off.
			SetBarTypesInternal(barTypes);
		}

		/// <summary>
		/// Array of flags representing selected zone types.
		/// </summary>
		/// <param name="barTypes">Zone types to be selected.</param>
		public void SetBarTypes(IEnumerable<BAR_TYPE> barTypes)
		{
			SetBarTypesInternal(barTypes);
		}

		/// <summary>
		/// UI language.
		/// </summary>
		public static string UILanguage
		{
			// Static, so it always reads and writes the base collection, number zero, whatever
			// instance is at hand; it still needs InitHandles for its handle.
			get { return Base.GetString(handles[(int)Handles.UILanguage]); }
			set { Base.SetString(handles[(int)Handles.UILanguage], value); }
		}

		/// <summary>
		/// Output level.
		/// </summary>
		public OUTPUTLEVEL OutputLevel
		{
			// Uses handlesPlus, so InitHandlesPlus must have run; InitHandles alone leaves
			// handlesPlus null.
			get { return (OUTPUTLEVEL)GetInteger(handlesPlus[(int)HandlesPlus.OutputLevel]); }
			set { SetInteger(handlesPlus[(int)HandlesPlus.OutputLevel], (int)value); }
		}

		/// <summary>
		/// Page saving flags.
		/// </summary>
		public HPAGESaveFlags HPAGESaveFlags
		{
			get { return (HPAGESaveFlags)GetInteger(handlesPlus[(int)HandlesPlus.HPAGESaveFlags]); }
			set { SetInteger(handlesPlus[(int)HandlesPlus.HPAGESaveFlags], (int)value); }
		}

		/// <summary>
		/// Serial number of the engine.
		/// </summary>
		public static string SerialNumber
		{
			get
			{
				string value;
				// Static, since the serial number is not tied to any collection.
				RECERR result = RecAPI.kRecGetSerialNumber(out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
		}

		/// <summary>
		/// Version of the engine.
		/// </summary>
		public static int Version
		{
			// Returns the engine's number directly; no RECERR is involved, so nothing is thrown
			// here.
			get { return RecAPI.kRecGetVersion(); }
		}

		/// <summary>
		/// Array of flags representing OCR languages to be used.
		/// </summary>
		public bool[] Languages
		{
			get { return GetBoolArray(handles[(int)Handles.Languages]); }
			set { SetBoolArray(handles[(int)Handles.Languages], value); }
		}

		private void SetLanguagesInternal(IEnumerable<LANGUAGES> langs)
		{
			// Same scheme as SetBarTypesInternal with a 125-slot array: listed languages are set
			// and all others cleared, duplicates are harmless, and a LANGUAGES value of 125 or
			// more throws IndexOutOfRangeException. The Languages setter then requires 125 to
			// equal the engine's array length.
			bool[] langArr = new bool[125];
			if (langs != null)
			{
				foreach (LANGUAGES lang in langs)
				{
					langArr[(int)lang] = true;
				}
			}
			
			Languages = langArr;
		}

		/// <summary>
		/// Array of flags representing OCR languages to be used.
		/// </summary>
		/// <param name="langs">Languages to be used.</param>
		public void SetLanguages(params LANGUAGES[] langs)
		{
			// SetLanguages(a, b) sets exactly two slots; calling it with no arguments clears every
			// language.
			SetLanguagesInternal(langs);
		}

		/// <summary>
		/// Array of flags representing OCR languages to be used.
		/// </summary>
		/// <param name="langs">Languages to be used.</param>
		private void SetLanguages(IEnumerable<LANGUAGES> langs)
		{
			SetLanguagesInternal(langs);
		}

		/// <summary>
		/// Plus languages.
		/// </summary>
		public string LanguagesPlus
		{
			// A Unicode string setting, hence GetUnicodeString rather than GetString.
			get { return GetUnicodeString(handles[(int)Handles.LanguagesPlus]); }
			set { SetUnicodeString(handles[(int)Handles.LanguagesPlus], value); }
		}

		/// <summary>
		/// Plus filter.
		/// </summary>
		public string FilterPlus
		{
			// Also a Unicode string setting, read and written in this collection.
			get { return GetUnicodeString(handles[(int)Handles.FilterPlus]); }
			set { SetUnicodeString(handles[(int)Handles.FilterPlus], value); }
		}

		/// <summary>
		/// Direct txt output format.
		/// </summary>
		public DTXTOUTPUTFORMATS DTXTFormat
		{
			// The direct text format is stored as the enum's int value.
			get { return (DTXTOUTPUTFORMATS)GetInteger(handles[(int)Handles.DTXTFormat]); }
			set { SetInteger(handles[(int)Handles.DTXTFormat], (int)value); }
		}

		/// <summary>
		/// Holds the page statistics.
		/// </summary>
		public STATISTIC Statistics
		{
			get
			{
				STATISTIC value;
				// Read-only, through a dedicated engine call for this collection number; no handle
				// is needed.
				RECERR result = RecAPI.kRecGetStatistics(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
		}

		/// <summary>
		/// Rejected symbol.
		/// </summary>
		public char RejectedSymbol
		{
			// The character's code is stored as an integer: 'X' becomes 88. Reading casts back to
			// char, so a stored value above 65535 keeps only its low 16 bits.
			get { return (char)GetInteger(handles[(int)Handles.RejectedSymbol]); }
			set { SetInteger(handles[(int)Handles.RejectedSymbol], (int)value); }
		}

		/// <summary>
		/// Missed symbol.
		/// </summary>
		public char MissingSymbol
		{
			get { return (char)GetInteger(handles[(int)Handles.MissingSymbol]); }
			set { SetInteger(handles[(int)Handles.MissingSymbol], (int)value); }
		}

		/// <summary>
		/// On write: code page. On read: code page of loaded image.
		/// </summary>
		public string CodePage
		{
			get
			{
				// Dedicated engine calls keyed by the collection number, so the code page needs no
				// handle.
				string value;
				RECERR result = RecAPI.kRecGetCodePage(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
			set
			{
				RECERR result = RecAPI.kRecSetCodePage(SID, value);
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}

		/// <summary>
		/// Set TRUE to enable spell checking in more than one sub language.
		/// </summary>
		public bool Spell
		{
			get { return GetBool(handles[(int)Handles.Spell]); }
			set { SetBool(handles[(int)Handles.Spell], value); }
		}

		/// <summary>
		/// Set the language for spell checking, same as Kernel.Languages.
		/// </summary>
		public LANGUAGES SpellLanguage
		{
			get { return (LANGUAGES)GetInteger(handles[(int)Handles.SpellLanguage]); }
			set { SetInteger(handles[(int)Handles.SpellLanguage], (int)value); }
		}

		/// <summary>
		/// Set of vertical dictionaries.
		/// </summary>
		public string[] VerticalDictionaries
		{
			get
			{
				// The engine fills the array through the out argument for this collection.
				String[] value;
				RECERR result = RecAPI.kRecGetVerticalDictionaries(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
			set
			{
				RECERR result = RecAPI.kRecSetVerticalDictionaries(SID, value);
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}

		/// <summary>
		/// Get number of loaded vertical dictionaries.
		/// </summary>
		public int VerticalDictionariesCount
		{
			get
			{
				int value;
				// Uses the overload of the same engine function that reports only a count.
				RECERR result = RecAPI.kRecGetVerticalDictionaries(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
		}

		/// <summary>
		/// (Read-only) Information about whether User Dictionaries are installed, and enabled for use with the engine.
		/// </summary>
		public bool UDState
		{
			get
			{
				bool value;
				// Read-only query for this collection number.
				RECERR result = RecAPI.kRecGetUDState(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
		}

		/// <summary>
		/// Information about modules loaded in memory.
		/// </summary>
		public static KRECMODULEINFO[] ModulesInfo
		{
			get
			{
				KRECMODULEINFO[] value;
				// Static, since module information is not tied to a collection.
				RECERR result = RecAPI.kRecGetModulesInfo(out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
		}

		/// <summary>
		/// Supported code pages.
		/// </summary>
		public static String[] AllCodePages
		{
			get
			{
				String[] value;
				RECERR result = RecAPI.kRecGetAllCodePages(out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
		}

		/// <summary>
		/// Languages supported by the engine for the spell checking.
		/// </summary>
		public static LANGUAGES[] AllSpellLanguages
		{
			get
			{
				LANGUAGES[] langs;
				RECERR result = RecAPI.kRecGetAllSpellLanguages(out langs);
				if (result != RECERR.OK) throw new SettingException(result);
				return langs;
			}
		}
		
		/// <summary>
		/// Single output format.
		/// </summary>
		public string OutputFormat
		{
			// Stored in handlesPlus under TextFormat; AllOutputFormats lists the available format
			// strings.
			get { return GetString(handlesPlus[(int)HandlesPlus.TextFormat]); }
			set { SetString(handlesPlus[(int)HandlesPlus.TextFormat], value); }
		}

		/// <summary>
		/// Return array of available string formats that can be used for direct conversion.
		/// </summary>
		public static string[] AllOutputFormats
		{
			get
			{
				string[] value;
				// Comes from RecAPIPlus rather than RecAPI, like the settings behind handlesPlus.
				RECERR result = RecAPIPlus.RecGetAllOutputFormats(out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
		}

		/// <summary>
		/// Progress monitoring callback.
		/// </summary>
		public PROGMON_CB ProgressMonitor
		{
			set
			{
				// Write-only: the callback is handed to the engine for this collection number, and
				// nothing is kept in the wrapper, so there is no getter.
				RECERR result = RecAPI.kRecSetCBProgMon(SID, value);
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}
        
		/// <summary>
		/// Get last error.
		/// </summary>
		/// <returns>Last error descriptions.</returns>
		public static Error LastError
		{
			get
			{
				Error error;
				// Never throws: the code is the return value, while the extended code and the
				// description fill the Error fields through out arguments, so it can be read
				// inside a catch block.
				error.code = RecAPI.kRecGetLastError(out error.extendedCode, out error.description);
				return error;
			}
		}

		/// <summary>
		/// Get last error code.
		/// </summary>
		/// <returns>Last error code.</returns>
		public static RECERR LastErrorCode
		{
			get
			{
				// Only the code, with no extended information and no exception.
				RECERR rc = RecAPI.kRecGetLastError();
				return rc;
			}
		}

		/// <summary>
		/// Configuration of the user dictionary.
		/// </summary>
		public UserDictionaryInfo UserDictionary
		{
			get
			{
				UserDictionaryInfo udci;

				// Both fields of the returned struct are filled by one engine call for this
				// collection.
				RECERR result = RecAPI.kRecGetUserDictionary(SID, out udci.fileName, out udci.defaultSection);
				if (result != RECERR.OK) throw new SettingException(result);

				return udci;
			}
		}

		/// <summary>
		/// List of all installed scanners.
		/// </summary>
		public static String[] AllScanners
		{
			get
			{
				String[] installedScanners;
				// Static list of installed scanners, unlike Scanners, which asks for those of this
				// session number.
				RECERR result = RecAPI.kRecGetAllScanners(out installedScanners);
				if (result != RECERR.OK) throw new SettingException(result);
				return installedScanners;
			}
		}

		/// <summary>
		/// List of scanners supported by specified session.
		/// </summary>
		public String[] Scanners
		{
			get
			{
				String[] supportedScanners;
				// Per-session list, read through SID.
				RECERR result = RecAPI.kRecGetScanners(SID, out supportedScanners);
				if (result != RECERR.OK) throw new SettingException(result);
				return supportedScanners;
			}
		}


		/// <summary>
		/// Get error information.
		/// </summary>
		/// <param name="rc">Error code.</param>
		/// <returns>Test description of the error.</returns>
		public static ErrorInfo ErrorInfo(RECERR rc)
		{
			ErrorInfo info;
			info.code = rc;
			// The engine's text is the return value and the symbolic name comes through an out
			// argument; rc is copied in so the struct carries its own code.
			info.info = RecAPI.kRecGetErrorInfo(rc, out info.symbolic);
			return info;
		}

		/// <summary>
		/// Test description of a specified kind of zone (block).
		/// </summary>
		/// <param name="bar">Zone type.</param>
		/// <returns>Zone description.</returns>
		public static String BarTypeName(BAR_TYPE bar)
		{
			String value;
			// Static lookup of a zone type's text, independent of any collection.
			RECERR result = RecAPI.kRecGetBarTypeName(bar, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Check whether a specifed file format allowes for multiple images.
		/// </summary>
		/// <param name="format">Image format.</param>
		/// <returns>True whether file format allowes multiple images; otherwise, false.</returns>
		public static bool IsMultipageFileFormat(IMF_FORMAT format)
		{
			bool multiPage;
			// Static query on the format alone.
			RECERR result = RecAPI.kRecIsMultipageImgFileFormat(format, out multiPage);
			if (result != RECERR.OK) throw new SettingException(result);
			return multiPage;
		}

		/// <summary>
		/// Get textual representation of available OCR languages.
		/// </summary>
		/// <param name="language">OCR language.</param>
		/// <returns>Textual description.</returns>
		public static LANGUAGE_INFO LanguageInfo(LANGUAGES language)
		{
			LANGUAGE_INFO linfo;
			// Static query for one language's information.
			RECERR result = RecAPI.kRecGetLanguageInfo(language, out linfo);
			if (result != RECERR.OK) throw new SettingException(result);
			return linfo;
		}

		/// <summary>
		/// Get textual description of code pages.
		/// </summary>
		/// <param name="codePage">Code page.</param>
		/// <returns>Code page description.</returns>
		public static CodePageInfo CodePageInfo(String codePage)
		{
			CodePageInfo codePageInfo;
			// Both description and type are filled by one engine call.
			RECERR result = RecAPI.kRecGetCodePageInfo(codePage, out codePageInfo.description, out codePageInfo.type);
			if (result != RECERR.OK) throw new SettingException(result);

			return codePageInfo;
		}

		/// <summary>
		/// Currently used scanner.
		/// </summary>
		public String Scanner
		{
			get
			{
				String value;
				// The current scanner's name for this session number.
				RECERR result = RecAPI.kRecGetScanner(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
		}

        /// <summary>
        /// Manufacturer of used scanner.
        /// </summary>
		public String ScannerManufacturer
		{
			get
			{
				String value;
				// Read-only, for this session number.
				RECERR result = RecAPI.kRecGetScannerManufacturer(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
		}
        
		/// <summary>
		/// Get the type of the current scanner.
		/// </summary>
		public String ScannerModel
		{
			get
			{
				String value;
				RECERR result = RecAPI.kRecGetScannerModel(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
		}
        
		/// <summary>
		/// Get the version of currently used scanner.
		/// </summary>
		public String ScannerVersion
		{
			get
			{
				String value;
				RECERR result = RecAPI.kRecGetScannerVersion(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
		}

		/// <summary>
		/// Scanner's start mode capability.
		/// </summary>
		public RSDST ScannerStartModeCapability
		{
			get
			{
				RSDST startModeCapa;
				// Capability getters are read-only, while the matching mode property below reads
				// and sets the current value for this session.
				RECERR result = RecAPI.kRecGetScanStartModeCapa(SID, out startModeCapa);
				if (result != RECERR.OK) throw new SettingException(result);
				return startModeCapa;
			}
		}

        /// <summary>
        /// Start mode of the scanner.
        /// </summary>
		public RSDST ScannerStartMode
		{
			get
			{
				RSDST startMode;
				// Getter and setter use dedicated engine calls rather than a setting handle.
				RECERR result = RecAPI.kRecGetScanStartMode(SID, out startMode);
				if (result != RECERR.OK) throw new SettingException(result);
				return startMode;
			}
			set
			{
				RECERR result = RecAPI.kRecSetScanStartMode(SID, value);
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}

        /// <summary>
        /// Possible supported input media types.
        /// </summary>
		public RSDPS ScannerPaperSourceCapability
		{
			get
			{
				RSDPS paperSourceCapa;
				// Read-only capability query for this session number.
				RECERR result = RecAPI.kRecGetScanPaperSourceCapa(SID, out paperSourceCapa);
				if (result != RECERR.OK) throw new SettingException(result);
				return paperSourceCapa;
			}
		}

        /// <summary>
        /// Input media type.
        /// </summary>
		public RSDPS ScannerPaperSource
		{
			get
			{
				RSDPS paperSource;
				// Read and written through dedicated engine calls for this session.
				RECERR result = RecAPI.kRecGetScanPaperSource(SID, out paperSource);
				if (result != RECERR.OK) throw new SettingException(result);
				return paperSource;
			}
			set
			{
				RECERR result = RecAPI.kRecSetScanPaperSource(SID, value);
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}
       
        /// <summary>
        /// Scanner's duplex support capability.
        /// </summary>
		public RSDDX ScannerDuplexCapability
		{
			get
			{
				RSDDX duplexCapa;
				// Read-only duplex capability query.
				RECERR result = RecAPI.kRecGetScanDuplexCapa(SID, out duplexCapa);
				if (result != RECERR.OK) throw new SettingException(result);
				return duplexCapa;
			}
		}

        /// <summary>
        /// Duplex mode.
        /// </summary>
		public RSDDX ScannerDuplex
		{
			get
			{
				RSDDX duplex;
				// Duplex mode for this session, through dedicated engine calls.
				RECERR result = RecAPI.kRecGetScanDuplex(SID, out duplex);
				if (result != RECERR.OK) throw new SettingException(result);
				return duplex;
			}
			set
			{
				RECERR result = RecAPI.kRecSetScanDuplex(SID, value);
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}

        /// <summary>
        /// Range of scan resolution.
        /// </summary>
		public RSDRS ScannerResolutionCapability
		{
			get
			{
				RSDRS resolutionCapa;
				// Read-only resolution range.
				RECERR result = RecAPI.kRecGetScanResolutionCapa(SID, out resolutionCapa);
				if (result != RECERR.OK) throw new SettingException(result);
				return resolutionCapa;
			}
		}

        /// <summary>
        /// Scanner's resolution.
        /// </summary>
		public uint ScannerResolution
		{
			get
			{
				uint value;
				// Resolution is passed as uint in both directions, with no cast here.
				RECERR result = RecAPI.kRecGetScanResolution(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
			set
			{
				RECERR result = RecAPI.kRecSetScanResolution(SID, value);
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}
		

		/// <summary>
		/// Max possible size of scanner's scan area without any additional parameters like orientation, resolution.
		/// </summary>
		public SIZE ScannerSize
		{
			get
			{
				SIZE size;
				// Read-only size query.
				RECERR result = RecAPI.kRecGetScannerSize(SID, out size);
				if (result != RECERR.OK) throw new SettingException(result);
				return size;
			}
		}

		/// <summary>
		/// Scanner's flatbed size. Valid after open scanner.
		/// </summary>
		public SIZE ScannerFlatbedSize
		{
			get
			{
				SIZE size;
				// Read-only size query for this session number.
				RECERR result = RecAPI.kRecGetScannerFlatbedSize(SID, out size);
				if (result != RECERR.OK) throw new SettingException(result);
				return size;
			}
		}

        /// <summary>
        /// Scanner's ADF (automatic document feeder) size.
        /// </summary>
		public SIZE ScannerADFSize
		{
			get
			{
				SIZE size;
				// Read-only size query.
				RECERR result = RecAPI.kRecGetScannerADFSize(SID, out size);
				if (result != RECERR.OK) throw new SettingException(result);
				return size;
			}
		}

        /// <summary>
        /// Scanner's TMA (transparency media adapter) size.
        /// </summary>
		public SIZE ScannerTransparencySize
		{
			get
			{
				SIZE size;
				// Read-only size query.
				RECERR result = RecAPI.kRecGetScannerTransparencySize(SID, out size);
				if (result != RECERR.OK) throw new SettingException(result);
				return size;
			}
		}

		/// <summary>
		/// Determines the size of the paper. This resolves the conflict between OCR-A and OCR-B letter.
		/// In such conflict case the size is read from RSD_OCR_BX_Letter.
		/// </summary>
		public SIZE ScannerPaperSize
		{
			get
			{
				SIZE size;
				// Read and written through dedicated engine calls for this session.
				RECERR result = RecAPI.kRecGetScanPaperSize(SID, out size);
				if (result != RECERR.OK) throw new SettingException(result);
				return size;
			}
			set
			{
				RECERR result = RecAPI.kRecSetScanPaperSize(SID, value);
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}

		/// <summary>
		/// Custom scan area of the page.
		/// </summary>
		public RECT ScannerArea
		{
			get
			{
				RECT area;
				// Read and written as a RECT through dedicated engine calls.
				RECERR result = RecAPI.kRecGetScanArea(SID, out area);
				if (result != RECERR.OK) throw new SettingException(result);
				return area;
			}
			set
			{
				RECERR result = RecAPI.kRecSetScanArea(SID, value);
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}

        /// <summary>
        /// Scanning device orientation capability.
        /// </summary>
		public RSDOR ScannerOrientationCapability
		{
			get
			{
				RSDOR orientationCapa;
				// Read-only orientation capability query.
				RECERR result = RecAPI.kRecGetScanOrientationCapa(SID, out orientationCapa);
				if (result != RECERR.OK) throw new SettingException(result);
				return orientationCapa;
			}
		}

        /// <summary>
        /// Scanning device orientation.
        /// </summary>
		public RSDOR ScannerOrientation
		{
			get
			{
				RSDOR orientation;
				// Orientation for this session, through dedicated engine calls.
				RECERR result = RecAPI.kRecGetScanOrientation(SID, out orientation);
				if (result != RECERR.OK) throw new SettingException(result);
				return orientation;
			}
			set
			{
				RECERR result = RecAPI.kRecSetScanOrientation(SID, value);
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}

        /// <summary>
        /// Capability of auto brightness.
        /// </summary>
		public bool ScannerAutoBrightnessCapability
		{
			get
			{
				bool value;
				// Read-only capability query.
				RECERR result = RecAPI.kRecGetScanAutoBrightnessCapa(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
		}

		/// <summary>
		/// Max possible driver-specific brightness value.
		/// </summary>
		public uint ScannerBrightnessMaxValue
		{
			get
			{
				uint value;
				// Brightness has two scales: a driver-specific value bounded by this maximum, and
				// a percentage, each with its own engine calls.
				RECERR result = RecAPI.kRecGetScanBrightnessMaxVal(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
		}
        
		/// <summary>
		/// Driver-specific default value.
		/// </summary>
		public uint ScannerBrightnessDefaultValue
		{
			get
			{
				uint value;
				// Read-only driver default on the same scale as ScannerBrightnessValue.
				RECERR result = RecAPI.kRecGetScanBrightnessDefVal(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
		}
        
		/// <summary>
		/// Brightness value.
		/// </summary>
		public uint ScannerBrightnessValue
		{
			get
			{
				uint value;
				// Driver-specific scale, unlike ScannerBrightnessPercentage.
				RECERR result = RecAPI.kRecGetScanBrightnessVal(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
			set
			{
				RECERR result = RecAPI.kRecSetScanBrightnessVal(SID, value);
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}

		/// <summary>
		/// Brightness in percentage.
		/// </summary>
		public uint ScannerBrightnessPercentage
		{
			get
			{
				uint value;
				// Percentage scale, through a separate pair of engine calls.
				RECERR result = RecAPI.kRecGetScanBrightness(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
			set
			{
				RECERR result = RecAPI.kRecSetScanBrightness(SID, value);
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}

		/// <summary>
		/// Max possible driver-specific contrast value.
		/// </summary>
		public uint ScannerContrastMaxValue
		{
			get
			{
				uint value;
				// Contrast mirrors brightness: a driver-specific value bounded by this maximum,
				// plus a percentage.
				RECERR result = RecAPI.kRecGetScanContrastMaxVal(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
		}

		/// <summary>
		/// Driver-specific default value.
		/// </summary>
		public uint ScannerContrastDefaultValue
		{
			get
			{
				uint value;
				// Read-only driver default on the same scale as ScannerContrastValue.
				RECERR result = RecAPI.kRecGetScanContrastDefVal(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
		}

		/// <summary>
		/// Contrast value.
		/// </summary>
		public uint ScannerContrastValue
		{
			get
			{
				uint value;
				// Driver-specific scale, unlike ScannerContrastPercentage.
				RECERR result = RecAPI.kRecGetScanContrastVal(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
			set
			{
				RECERR result = RecAPI.kRecSetScanContrastVal(SID, value);
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}

		/// <summary>
		/// Contrast in percentage.
		/// </summary>
		public uint ScannerContrastPercentage
		{
			get
			{
				uint value;
				// Percentage scale, through a separate pair of engine calls.
				RECERR result = RecAPI.kRecGetScanContrast(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
			set
			{
				RECERR result = RecAPI.kRecSetScanContrast(SID, value);
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}

		/// <summary>
		/// Supported scan modes.
		/// </summary>
		public RSDII ScannerBitsPerSampleCapability
		{
			get
			{
				RSDII bitsPerSampleCapa;
				// Read-only capability query.
				RECERR result = RecAPI.kRecGetScanBitsPerSampleCapa(SID, out bitsPerSampleCapa);
				if (result != RECERR.OK) throw new SettingException(result);
				return bitsPerSampleCapa;
			}
		}
        
		/// <summary>
		/// Determines the mode of the output image.
		/// </summary>
		public RSDII ScannerBitsPerSample
		{
			get
			{
				RSDII bitsPerSample;
				// Output image mode for this session, through dedicated engine calls.
				RECERR result = RecAPI.kRecGetScanBitsPerSample(SID, out bitsPerSample);
				if (result != RECERR.OK) throw new SettingException(result);
				return bitsPerSample;
			}
			set
			{
				RECERR result = RecAPI.kRecSetScanBitsPerSample(SID, value);
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}

		/// <summary>
		/// List of color dropout capabilities.
		/// </summary>
		public RSDLC ScannerDropoutCapability
		{
			get
			{
				RSDLC dropoutCapa;
				// Read-only dropout capability query.
				RECERR result = RecAPI.kRecGetScanDropoutCapa(SID, out dropoutCapa);
				if (result != RECERR.OK) throw new SettingException(result);
				return dropoutCapa;
			}
		}

		/// <summary>
		/// Color dropout of the image.
		/// </summary>
		public RSDLC ScannerDropout
		{
			get
			{
				RSDLC dropout;
				// Colour dropout for this session, through dedicated engine calls.
				RECERR result = RecAPI.kRecGetScanDropout(SID, out dropout);
				if (result != RECERR.OK) throw new SettingException(result);
				return dropout;
			}
			set
			{
				RECERR result = RecAPI.kRecSetScanDropout(SID, value);
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}

        /// <summary>
        /// Image adjust support capability.
        /// </summary>
		public RSDAD ScannerAdjustCapability
		{
			get
			{
				RSDAD adjustCapa;
				// Read-only adjust capability query.
				RECERR result = RecAPI.kRecGetScanAdjustCapa(SID, out adjustCapa);
				if (result != RECERR.OK) throw new SettingException(result);
				return adjustCapa;
			}
		}

        /// <summary>
        /// Use the ADF (automatic document feeder).
        /// </summary>
		public RSDAS ScannerADF
		{
			get
			{
				RSDAS adf;
				// Read-only: there is no setter for this value.
				RECERR result = RecAPI.kRecGetScanADF(SID, out adf);
				if (result != RECERR.OK) throw new SettingException(result);
				return adf;
			}
		}

        /// <summary>
        /// Ignore errors during acquisition.
        /// </summary>
		public bool ScannerIgnoreErrors
		{
			get
			{
				bool value;
				// The error mode is read and written as a bool through dedicated engine calls.
				RECERR result = RecAPI.kRecGetScanErrorMode(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
			set
			{
				RECERR result = RecAPI.kRecSetScanErrorMode(SID, value);
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}

		/// <summary>
		/// Use the acquisition settings from settings.
		/// </summary>
		public bool ScannerParamSource
		{
			get
			{
				bool value;
				// Read and written as a bool through dedicated engine calls for this session.
				RECERR result = RecAPI.kRecGetScanParamSource(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
			set
			{
				RECERR result = RecAPI.kRecSetScanParamSource(SID, value);
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}

		/// <summary>
		/// Test for specified paper size in any orientation.
		/// </summary>
		/// <param name="paper">Paper size.</param>
		/// <param name="portrait">Portrait orientation.</param>
		/// <param name="paperSource">Paper source.</param>
		/// <returns>True if the paper size is supported; otherwise, false.</returns>
		public bool ScannerIsPaperSizeSupported(RSDPP paper, bool portrait, RSDPS paperSource)
		{
			bool value;
			// Checks one paper, orientation and source combination for this session number.
			RECERR result = RecAPI.kRecIsScanPaperSizeSupported(SID, paper, portrait, paperSource, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

		/// <summary>
		/// Get standard paper dimensions.
		/// </summary>
		/// <param name="paper">Type of paper.</param>
		/// <returns>Paper dimensions.</returns>
		public SIZE ScannerStandardPaperSize(RSDPP paper)
		{
			SIZE value;
			// The engine call takes only the paper type, not this collection's number, so every
			// instance returns the same result.
			RECERR result = RecAPI.kRecGetScanStandardPaperSize(paper, out value);
			if (result != RECERR.OK) throw new SettingException(result);
			return value;
		}

        /// <summary>
        /// Name of scanning device.
        /// </summary>
		public string ScannerSelected
		{
			get
			{
				String value;
				// The selected device's name for this session number.
				RECERR result = RecAPI.kRecGetScannerSelected(SID, out value);
				if (result != RECERR.OK) throw new SettingException(result);
				return value;
			}
			set
			{
				bool notAvailable;
				RECERR result = RecAPI.kRecSetScannerSelected(SID, value, out notAvailable);
				// notAvailable is tested before the result, so an unavailable device raises
				// ScannerNotAvailable even when the engine also returned an error code.
				if (notAvailable) throw new ScannerNotAvailable();
				if (result != RECERR.OK) throw new SettingException(result);
			}
		}
        
		/// <summary>
		/// Specifies whether the interface of the selected scanner and
		/// the kernel has already been initialized or not.
		/// </summary>
		public bool ScannerIsInterfaceReady
		{
			get
			{
				RECERR result = RecAPI.kRecCheckScannerInterface(SID);
				// Three outcomes: SD_S_NO_DATA_INIT_NEEDED maps to false, OK to true, and any
				// other code throws SettingException.
				if (result == RECERR.SD_S_NO_DATA_INIT_NEEDED) return false;
				if (result == RECERR.OK) return true;
				throw new SettingException(result);
			}
		}
        
		/// <summary>
		/// Tells whether the selected scanner is ready to acquire a page image or not.
		/// </summary>
		public bool ScannerIsReady
		{
			get
			{
				RECERR result = RecAPI.kRecCheckScannerReady(SID);
				// Three outcomes: SD_S_SCANNER_NOT_READY maps to false, OK to true, and any other
				// code throws SettingException.
				if (result == RECERR.SD_S_SCANNER_NOT_READY) return false;
				if (result == RECERR.OK) return true;
				throw new SettingException(result);
			}
		}

		/// <summary>
		/// JPEG grayscale quality multiplier.
		/// </summary>		
		public double JPGGrayQualityMult
		{
			// The only handle-backed property here read as a double; the handle overload makes no
			// type check, so the engine's result decides a mismatch.
			get { return GetDouble(handles[(int)Handles.JPGGrayQualityMult]); }
			set { SetDouble(handles[(int)Handles.JPGGrayQualityMult], value); }
		}

		/// <summary>
		/// JPEG 2000 quality mode.
		/// </summary>		
		public bool JP2KQualityModeIsSlopeThrBased
		{
			// Stored as 1 or 0 in an integer setting.
			get { return GetBool(handles[(int)Handles.JP2KQualityModeIsSlopeThrBased]); }
			set { SetBool(handles[(int)Handles.JP2KQualityModeIsSlopeThrBased], value); }
		}

		/// <summary>
		/// Alternative configuration of JPEG 2000 encoding.
		/// </summary>		
		public bool JP2KAlternativeCfg
		{
			get { return GetBool(handles[(int)Handles.JP2KAlternativeCfg]); }
			set { SetBool(handles[(int)Handles.JP2KAlternativeCfg], value); }
		}

		/// <summary>
		/// JPEG 2000 color slope threshold minimum.
		/// </summary>		
		public int JP2KColorSlopeThrMin
		{
			// Plain integer; no range is checked before the engine call.
			get { return GetInteger(handles[(int)Handles.JP2KColorSlopeThrMin]); }
			set { SetInteger(handles[(int)Handles.JP2KColorSlopeThrMin], value); }
		}

		/// <summary>
		/// JPEG 2000 color slope threshold maximum.
		/// </summary>		
		public int JP2KColorSlopeThrMax
		{
			get { return GetInteger(handles[(int)Handles.JP2KColorSlopeThrMax]); }
			set { SetInteger(handles[(int)Handles.JP2KColorSlopeThrMax], value); }
		}

		/// <summary>
		/// JPEG 2000 grayscale slope threshold minimum.
		/// </summary>		
		public int JP2KGraySlopeThrMin
		{
			get { return GetInteger(handles[(int)Handles.JP2KGraySlopeThrMin]); }
			set { SetInteger(handles[(int)Handles.JP2KGraySlopeThrMin], value); }
		}

		/// <summary>
		/// JPEG 2000 grayscale slope threshold maximum.
		/// </summary>		
		public int JP2KGraySlopeThrMax
		{
			get { return GetInteger(handles[(int)Handles.JP2KGraySlopeThrMax]); }
			set { SetInteger(handles[(int)Handles.JP2KGraySlopeThrMax], value); }
		}

		/// <summary>
		/// JPEG coding settings.
		/// </summary>		
		public JPG_CODING_FLAGS JPGCodingFlags
		{
			get { return (JPG_CODING_FLAGS)GetInteger(handles[(int)Handles.JPGCodingFlags]); }
			set { SetInteger(handles[(int)Handles.JPGCodingFlags], (int)value); }
		}

		/// <summary>
		/// Number of recognition threads.
		/// </summary>		
		public int OCRThreadCount
		{
			// Plain integer written with the handle overload, so any range rule is the engine's.
			get { return GetInteger(handles[(int)Handles.OCRThreadCount]); }
			set { SetInteger(handles[(int)Handles.OCRThreadCount], value); }
		}

		/// <summary>
		/// WMP (lossy) quality percentage.
		/// </summary>
		public int WMPQuality
		{
			// Plain integer written with the handle overload, so any range rule is the engine's.
			get { return GetInteger(handles[(int)Handles.WMPQuality]); }
			set { SetInteger(handles[(int)Handles.WMPQuality], value); }
		}

		/// <summary>
		/// PDF recognition mode.
		/// </summary>
		public PDF_REC_MODE PDFRecognitionMode
		{
			// Handles.PDFRecognitonMode keeps its spelling; it indexes the OcrMgr PDF
			// RecognitionMode name.
			get { return (PDF_REC_MODE)GetInteger(handles[(int)Handles.PDFRecognitonMode]); }
			set { SetInteger(handles[(int)Handles.PDFRecognitonMode], (int)value); }
		}

		/// <summary>
		/// PDF processing mode.
		/// </summary>		
		public PDF_PROC_MODE PDFProcessingMode
		{
			get { return (PDF_PROC_MODE)GetInteger(handles[(int)Handles.PDFProcessingMode]); }
			set { SetInteger(handles[(int)Handles.PDFProcessingMode], (int)value); }
		}

		/// <summary>
		/// PDF encryption mode.
		/// </summary>		
		public IMF_PDFENCRYPTION PDFEncryption
		{
			// Backed by the PDFSecurity.Type setting at Handles.ImfPDFEncryption.
			get { return (IMF_PDFENCRYPTION)GetInteger(handles[(int)Handles.ImfPDFEncryption]); }
			set { SetInteger(handles[(int)Handles.ImfPDFEncryption], (int)value); }
		}

		/// <summary>
		/// Black and White PDF image quality.
		/// </summary>		
		public IMF_IMAGEQUALITY DTxtPDFBWImageQuality
		{
			get { return (IMF_IMAGEQUALITY)GetInteger(handles[(int)Handles.DTxtPDFBWQuality]); }
			set { SetInteger(handles[(int)Handles.DTxtPDFBWQuality], (int)value); }
		}

		/// <summary>
		/// Color PDF image quality.
		/// </summary>		
		public IMF_IMAGEQUALITY DTxtPDFColorImageQuality
		{
			get { return (IMF_IMAGEQUALITY)GetInteger(handles[(int)Handles.DTxtPDFColorQuality]); }
			set { SetInteger(handles[(int)Handles.DTxtPDFColorQuality], (int)value); }
		}

		/// <summary>
		/// Defines the MRC content level of PDF image in DTxt.
		/// </summary>		
		public IMF_MRCLEVEL DTxtMRCLevel
		{
			// Backed by the setting named DTxt.PDF.UseMRC.
			get { return (IMF_MRCLEVEL)GetInteger(handles[(int)Handles.DTxtMRCLevel]); }
			set { SetInteger(handles[(int)Handles.DTxtMRCLevel], (int)value); }
		}

		/// <summary>
		/// PDF compatibility.
		/// </summary>
		public IMF_PDFCOMPATIBILITY PDFCompatibility
		{
			get { return (IMF_PDFCOMPATIBILITY)GetInteger(handles[(int)Handles.PDFCompatibility]); }
			set { SetInteger(handles[(int)Handles.PDFCompatibility], (int)value); }
		}

		/// <summary>
		/// Document formatter renovation mode.
		/// </summary>
		public DocFormatter_Mode DocFormatterMode
		{
			// Uses handlesPlus, so InitHandlesPlus must have run first.
			get { return (DocFormatter_Mode)GetInteger(handlesPlus[(int)HandlesPlus.DocFormatterMode]); }
			set { SetInteger(handlesPlus[(int)HandlesPlus.DocFormatterMode], (int)value); }
		}

		/// <summary>
		/// Created during type initialisation through the private parameterless constructor, so it
		/// holds number zero before any other member runs; Dispose never deletes it, which keeps
		/// Base usable for the whole process.
		/// </summary>
		private static Settings baseSID = new Settings();
		/// <summary>
		/// Returned by Default and built once with the type.
		/// </summary>
		private static DefaultValues valueArray = new DefaultValues();

		/// <summary>
		/// Null until InitHandles runs; then one handle per settingNames entry, indexed by Handles.
		/// Shared across all instances, because a handle addresses the setting in every collection.
		/// </summary>
		internal static IntPtr[] handles;
		/// <summary>
		/// Null until InitHandlesPlus runs; then one handle per settingNamesPlus entry, indexed by
		/// HandlesPlus.
		/// </summary>
		internal static IntPtr[] handlesPlus;

		/// <summary>
		/// Position matters: entry i is resolved into handles[i], and Handles names those
		/// positions, so the 72 names here line up with members 0 to 71. A new known setting needs
		/// its name appended here and a member with the next number, 72, added to Handles;
		/// otherwise the properties read the wrong setting.
		/// </summary>
		internal static readonly string[] settingNames = new string[] {
			// OCR operation timeout in seconds
			"Kernel.TimeOut",

			// In OCR mode, to enable or disable detection of non grid tables
			"Kernel.Decomp.EnableNonGrid",
			// In OCR mode, TRUE to consider the whole page as single column, in order to simplify text layout
			"Kernel.Decomp.ForceSingleColumn",

			// Document page description picture type applied for HTM exports.
			"Kernel.Decomp.PageDesc",

			// Downsample the page image for engine user's viewing.
			"Kernel.Img.ViewDownsample",
			// To make the engine keep the original version of all processed images.
			"Kernel.Img.KeepOriginalImage",

			// To make the engine perform many improvements in images coming from fax.
			"Kernel.Img.FaxCorrectionEnabled",

			// Image information of image generated by the engine for viewing.
			"Kernel.Img.Thumbnail.BitsPerPixel",
			"Kernel.Img.Thumbnail.Size.X",
			"Kernel.Img.Thumbnail.Size.Y",
			// Background color of image generated by the engine for viewing.
			"Kernel.Img.Thumbnail.Color",

			// Image conversion mode for images of binary type.
			"Kernel.Img.Binarization.SecondaryMode",
			// Brightness level used for image conversion, used in case it is selected IMG_CNV_BINARY.
			"Kernel.Img.Binarization.Brightness",
			// Threshold level used for image conversion, used in case it is selected IMG_CNV_THRESHOLD.
			"Kernel.Img.Binarization.Threshold",
			// Image invert color mode.
			"Kernel.Img.Invert",
			// Mode of deskewing images in binary type.
			"Kernel.Img.Deskew.Mode",
			// The slope threshol in x/1000, i.e., 10 means 10/1000.
			"Kernel.Img.Deskew.Slope",
			// The default anticlockwise rotation of images.
			"Kernel.Img.Rotation",
			// Line order in image.
			"Kernel.Img.LineOrder",
			// Padding in image.
			"Kernel.Img.Padding",
			// RGB coordinates order in image.
			"Kernel.Img.RGBOrder",
			// Stretch mode to resize image, valid only for those conversions which don't have their own stretch.
			"Kernel.Img.StretchMode",
			// Defines resolution enhancement mode.
			"Kernel.Img.ResolutionEnhancement",
			// Tells whether to despeckle as part of the conversion process or not.
			"Kernel.Img.DespeckleMode",
			// Image conversion mode.
			"Kernel.Img.Binarization.PrimaryMode",
			// Document decomposition mode.
			"Kernel.Decomp.Method",
			// Primary recognition module used during page recognition process.
			"Kernel.OcrMgr.DefaultRecognitionModule",
			// Dropout settings for each color component.
			"Kernel.Img.DropoutColor.Red",
			"Kernel.Img.DropoutColor.Green",
			"Kernel.Img.DropoutColor.Blue",
			// Specifies tradeoff.
			"Kernel.OcrMgr.TradeOff",
			// Filling method for shadowed character.
			"Kernel.OcrMgr.DefaultFillingMethod",
			// Color customization on output.
			"Kernel.OcrMgr.RetainColor",
			// Allows OMR marks to be recognized even if they are not completely surrounded by check box.
			"Kernel.Ocr.OMR.Fill",
			// Frame of checkbox OMR element.
			"Kernel.Ocr.OMR.Frame",
			// Sense of checkbox OMR element.
			"Kernel.Ocr.OMR.Sense",
			// Handwriting recognition profile.
			"Kernel.Ocr.HNR.Database",
			// Structure box data.
			"Kernel.Ocr.HNR.box_height",
			"Kernel.Ocr.HNR.box_space",
			"Kernel.Ocr.HNR.box_width",
			// Allows handwriting recognition with or without spaces.
			"Kernel.Ocr.HNR.Spaces",
			// JPEG quality.
			"Kernel.Imf.JPG.Quality",
			// BAR_TYPE Flags array of zone selection.
			"Kernel.OcrMgr.BarTypes",
			// Specifies the user interface language of the engine (CSDK-only).
			"Global.UILanguage",
			// tells whether to use word and character text attributes from PDF files for creating DTxt.
			"Kernel.Imf.PDF.UseTagInfo",
			// Character recognition filter for ASCII (single-byte) languages.
			"Kernel.Chr.DefaultFilter",
			// The name of the user-trainable file.
			"Kernel.OcrMgr.Training.FileName",
			// OCR languages specification.
			"Kernel.Languages",
			// Unicode languages specification if Kernel.Languages are not enough.
			"Kernel.Chr.LanguagesPlus",
			// Character recognition filter for double-byte or multi-byte languages.
			"Kernel.Chr.FilterPlus",
			// Direct text output format.
			"Kernel.DTXT.DirectTxtFormat",
			// Returned by RecGetStatistics.Rejected.
			"Kernel.Chr.Rejected",
			// Returned by RecGetStatistics.Missing.
			"Kernel.Chr.Missing",
			// enables spell checking.
			"Kernel.OcrMgr.Spell.SpellEnabled",
			// Language to be used for spell checking.
			"Kernel.OcrMgr.Spell.SpellLang",
			// Multiplier to set JPEG grayscale quality to a different level using the same base quality.
			"Kernel.Imf.JPG.GrayQualityMult",

			// JPEG 2000: Quality mode: TRUE=SlopeThr-based, FALSE=PSNRThr-based.
			"Kernel.Imf.JP2K.QualityModeIsSlopeThrBased",
			// JPEG 2000: Alternative configuration of encoding.
			"Kernel.Imf.JP2K.AlternativeCfg",
			// JPEG 2000: Color slope threshold min (used in lossy mode and when Alternative config is set).
			"Kernel.Imf.JP2K.ColorSlopeThrMin",
			// JPEG 2000: Color slope threshold max (used in lossy mode and when Alternative config is set).
			"Kernel.Imf.JP2K.ColorSlopeThrMax",
			// JPEG 2000: Grayscale slope threshold min (used in lossy mode and when Alternative config is set).
			"Kernel.Imf.JP2K.GraySlopeThrMin",
			// JPEG 2000: Grayscale slope threshold max (used in lossy mode and when Alternative config is set).
			"Kernel.Imf.JP2K.GraySlopeThrMax",
			// Quality and speed settings of JPEG coding (e.g. DCT or arithmetic coding, with or without optimized huffman or trellization).
			"Kernel.Imf.JPG.JPGCodingFlags",
			// Number of threads of the recognition.            
			"Kernel.RPP.RecThreadCount",
			// WMP quality (used in lossy mode) in percent.
			"Kernel.Imf.WMP.Quality",

			// PDF recognition mode.
			"Kernel.OcrMgr.PDF.RecognitionMode",
			// PDF processing mode.
			"Kernel.OcrMgr.PDF.ProcessingMode",
			// PDF encryption setting.
			"Kernel.Imf.PDF.PDFSecurity.Type",
			// DirectText PDF black and white image quality.
			"Kernel.DTxt.PDF.BWQuality",
			// DirectText PDF color image quality.
			"Kernel.DTxt.PDF.ColorQuality",
			// DirectText PDF MRC level.
			"Kernel.DTxt.PDF.UseMRC",
			// PDF compatibility.
			"Kernel.Imf.PDF.Compatibility",
		};

		/// <summary>
		/// Four names resolved into handlesPlus in order, matching HandlesPlus members 0 to 3.
		/// </summary>
		internal static readonly string[] settingNamesPlus = new string[] {
            "APIPlus.Output.OutputLevel",
            "APIPlus.Output.TextFormat",
            "APIPlus.HPAGE.SaveFlags",
            "Formatter.df.mode",
        };

		/// <summary>
		/// Each member is an index into handles and must equal the position of its name in
		/// settingNames; nothing checks this at run time.
		/// </summary>
		internal enum Handles : int
		{
			TimeOut = 0,

			/// <summary>
			/// Resolves the Decomp EnableNonGrid name.
			/// </summary>
			NonGriddedTableDetection = 1,
			ForceSingleColumn = 2,

			PageDescription = 3,

			ImageDownsample = 4,
			PreserveOriginalImage = 5,

			FaxCorrection = 6,

			ThumbnailImageInfoBPP = 7,
			ThumbnailImageInfoX = 8,
			ThumbnailImageInfoY = 9,
			ThumbnailColor = 10,

			/// <summary>
			/// Index 11 holds the binarization SecondaryMode name.
			/// </summary>
			BinarizationMode = 11,
			Brightness = 12,
			Threshold = 13,
			InversionMode = 14,
			DeskewMode = 15,
			Slope = 16,
			RotationMode = 17,
			LineOrder = 18,
			Padding = 19,
			RGBOrder = 20,
			StretchMode = 21,
			ResolutionEnhancementMode = 22,
			Despeckle = 23,
			/// <summary>
			/// Index 24 holds the binarization PrimaryMode name.
			/// </summary>
			ConversionMode = 24,
			DecompositionMode = 25,

			DefaultRecognitionModule = 26,
			DropoutColorRed = 27,
			DropoutColorGreen = 28,
			DropoutColorBlue = 29,
			RMTradeOff = 30,
			DefaultFillingMethod = 31,
			RetainColor = 32,
			
			OMRFill = 33,
			OMRFrame = 34,
			OMRSense = 35,
			
			/// <summary>
			/// Index 36 holds the HNR Database name.
			/// </summary>
			HNRStyle = 36,
			HNRBoxHeight = 37,
			/// <summary>
			/// HNRBoxSpace is 38 and HNRBoxWidth 39 because box_space precedes box_width in
			/// settingNames.
			/// </summary>
			HNRBoxSpace = 38,
			HNRBoxWidth = 39,
			HNRSpaces = 40,

			JPGQuality = 41,

			BarTypes = 42,

			/// <summary>
			/// Index 43 holds Global.UILanguage, read through the base collection by the static
			/// UILanguage property.
			/// </summary>
			UILanguage = 43,

			PDFTagInfo = 44,

			DefaultFilter = 45,

			TrainingFileName = 46,
			
			Languages = 47,
			LanguagesPlus = 48,
			FilterPlus = 49,
			DTXTFormat = 50,

			/// <summary>
			/// Index 51 holds the Chr Rejected name, read as a character code.
			/// </summary>
			RejectedSymbol = 51,
			MissingSymbol = 52,

			Spell = 53,
			SpellLanguage = 54,

			JPGGrayQualityMult = 55,

			JP2KQualityModeIsSlopeThrBased = 56,
			JP2KAlternativeCfg = 57,
			JP2KColorSlopeThrMin = 58,
			JP2KColorSlopeThrMax = 59,
			JP2KGraySlopeThrMin = 60,
			JP2KGraySlopeThrMax = 61,

			JPGCodingFlags = 62,

			/// <summary>
			/// Index 63 holds the RPP RecThreadCount name.
			/// </summary>
			OCRThreadCount = 63,

			WMPQuality = 64,

			PDFRecognitonMode = 65,
			PDFProcessingMode = 66,
			/// <summary>
			/// Index 67 holds the PDFSecurity Type name.
			/// </summary>
			ImfPDFEncryption = 67,

			DTxtPDFBWQuality = 68,
			DTxtPDFColorQuality = 69,
			DTxtMRCLevel = 70,

			/// <summary>
			/// Last member; it must stay equal to the index of the last name in settingNames.
			/// </summary>
			PDFCompatibility = 71,
        };

		/// <summary>
		/// Each member indexes handlesPlus and must match the position of its name in
		/// settingNamesPlus.
		/// </summary>
		internal enum HandlesPlus : int
		{
			OutputLevel = 0,
			TextFormat = 1,
			HPAGESaveFlags = 2,
			/// <summary>
			/// Index 3 holds the Formatter df mode name.
			/// </summary>
			DocFormatterMode = 3,
		};

		#endregion
	}
}
