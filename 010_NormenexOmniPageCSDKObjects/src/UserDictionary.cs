/*
 * Opens a user dictionary file in its own setting collection and edits it through native
 * maintenance calls keyed by that collection's settingID. Reading, adding, deleting, importing and
 * saving all use this maintenance mode, which the constructor must finish opening. Dispose, called
 * directly or from the finalizer, closes maintenance mode and releases the collection.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using Normenex.OmniPage.CSDK.ArgTypes;
using Normenex.OmniPage.CSDK.CAPI;
using System.Diagnostics;

namespace Normenex.OmniPage.CSDK.Objects
{
    public class UserDictionaryItem
    {
        public string Text { get; internal set; }
        public uint Attrib { get; internal set; }
        internal UserDictionaryItem(string text, uint attrib)
        {
            Text = text;
            Attrib = attrib;
        }
    }
    
    public class UserDictionary : IDisposable, IEnumerable
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal SettingCollection settings = null;

        public UserDictionary(string userdictionary)
        {
            try
            {
                // The dictionary file is attached to this collection and maintenance mode is
                // opened on it; if either step throws, Dispose releases what was created and the
                // exception is rethrown.
                settings = new SettingCollection(new SettingCollection());
                CSDKException.Check(RecAPI.kRecSetUserDictionary(settings.settingID, userdictionary));
                CSDKException.Check(RecAPI.kRecOpenMaintenanceUD(settings.settingID));
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Setting settings to null makes a second call a no-op. The finalizer passes false, and
        /// only an explicit Dispose suppresses finalization. The other members use settings, so
        /// they must not be called after this.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (settings != null)
            {
                RecAPI.kRecCloseMaintenanceUD(settings.settingID);
                settings.Dispose();
                settings = null;
            }

            if (disposing)
                GC.SuppressFinalize(this);
        }

        ~UserDictionary()
        {
            Dispose(false);
        }
        #endregion

        public bool Changed
        {
            get
            {
                bool changed = false;
                CSDKException.Check(RecAPI.kRecGetUDState(settings.settingID, out changed));
                return changed;
            }
        }

        public void Save(string userdictionary, UDSAVESTYLE style)
        {
            CSDKException.Check(RecAPI.kRecSaveUD(settings.settingID, userdictionary, style));
        }

        public void Import(string userdictionary)
        {
            CSDKException.Check(RecAPI.kRecAddListUD(settings.settingID, userdictionary, null, false));
        }

        public int Count
        {
            get
            {
                UIntPtr count = UIntPtr.Zero;
                CSDKException.Check(RecAPI.kRecGetItemCount(settings.settingID, out count));
                return (int)(uint)count;
            }
        }

        #region IEnumerable members

        /// <summary>
        /// All items are read in one native call and a snapshot list is enumerated, so changes made
        /// during enumeration do not affect it; pairs run only to the shorter of the two arrays.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            List<UserDictionaryItem> items = new List<UserDictionaryItem>();
            string[] strings = null;
            uint[] attribs = null;
            CSDKException.Check(RecAPI.kRecGetAllItemsUD(settings.settingID, out strings, out attribs));
            for (int i = 0; i < strings.Length && i < attribs.Length; i++ )
            {
                items.Add(new UserDictionaryItem(strings[i], attribs[i]));
            }
            return items.GetEnumerator();
        }
        #endregion

        public void Add(string item, uint itemattrib)
        {
            CSDKException.Check(RecAPI.kRecAddItemUD(settings.settingID, item, itemattrib));
        }

        public void Delete(string item, uint itemattrib)
        {
            CSDKException.Check(RecAPI.kRecDeleteItemUD(settings.settingID, item, itemattrib));
        }
    }
}
