/*
 * The small classes that SettingCollection and Page hand out, written from their callers: the settings
 * node a collection is (its engine number), one setting of a collection, the image of a page, the views a collection returns for its languages, code
 * pages, bar types, output formats, spelling languages and vertical dictionaries (each bound to the
 * collection), a scanner, and the arguments of the process and progress events.
 */
using System;
using System.Collections.Generic;
using Normenex.OmniPage.CSDK.ArgTypes;

namespace Normenex.OmniPage.CSDK.Objects
{
    /// <summary>A node of the engine's settings: a collection, known by its number (0, the base one, by default).</summary>
    public abstract class SettingNode
    {
        internal int settingID;
    }

    /// <summary>One setting, found by name, as a settings collection holds it.</summary>
    public class SettingItem
    {
        private readonly SettingCollection settings;
        private readonly IntPtr handle;

        internal SettingItem(SettingCollection settings, string name)
        {
            this.settings = settings;
            CSDKException.Check(RecAPI.kRecSettingGetHandle(name, out handle));
        }

        public bool BoolValue
        {
            get
            {
                CSDKException.Check(RecAPI.kRecSettingGetInt(settings.settingID, handle, out int value));
                return value != 0;
            }
            set { CSDKException.Check(RecAPI.kRecSettingSetInt(settings.settingID, handle, value ? 1 : 0)); }
        }
    }

    /// <summary>One image of a page; the page tells it when its image changed.</summary>
    public class Image
    {
        internal Page page;
        internal IMAGEINDEX imageindex;

        internal Image(Page page, IMAGEINDEX imageindex)
        {
            this.page = page;
            this.imageindex = imageindex;
        }

        /// <summary>Raised when an edit through this image changed the page's image.</summary>
        public event Action ImageChanged;

        internal void FireImageChanged()
        {
            ImageChanged?.Invoke();
        }
    }

    /// <summary>A view bound to one settings collection.</summary>
    public abstract class SettingView
    {
        internal SettingCollection settings;

        internal SettingView(SettingCollection settings)
        {
            this.settings = settings;
        }
    }

    public class Languages : SettingView
    {
        internal Languages(SettingCollection settings) : base(settings) { }

        /// <summary>The languages whose entry in an enable array is set.</summary>
        public static LANGUAGES[] Convert(LANG_ENA[] enabled)
        {
            var languages = new List<LANGUAGES>();
            for (int i = 0; i < enabled.Length; i++)
                if (enabled[i] != 0)
                    languages.Add((LANGUAGES)i);
            return languages.ToArray();
        }
    }

    public class CodePages : SettingView
    {
        internal CodePages(SettingCollection settings) : base(settings) { }
    }

    public class BarTypes : SettingView
    {
        internal BarTypes(SettingCollection settings) : base(settings) { }
    }

    public class OutputFormats : SettingView
    {
        internal OutputFormats(SettingCollection settings) : base(settings) { }
    }

    public class SpellLanguages : SettingView
    {
        internal SpellLanguages(SettingCollection settings) : base(settings) { }
    }

    public class VerticalDictionaries : SettingView
    {
        internal VerticalDictionaries(SettingCollection settings) : base(settings) { }
    }

    /// <summary>A scanner known to the engine by name, used through a settings collection.</summary>
    public class Scanner
    {
        public SettingCollection Settings { get; private set; }
        public string Name { get; private set; }

        public Scanner(SettingCollection settings, string name)
        {
            Settings = settings;
            Name = name;
        }

        /// <summary>Setting true makes this the scanner the collection scans with.</summary>
        public bool Selected
        {
            set
            {
                if (value)
                    CSDKException.Check(RecAPI.kRecSetScannerSelected(Settings.settingID, Name));
            }
        }
    }

    /// <summary>ProcessEvent: whether to go on, and the file to go on with.</summary>
    public class ProcessEventArgs : EventArgs
    {
        public bool Continue { get; set; }
        public string FileName { get; set; }
    }

    /// <summary>ProgressEvent: the engine's progress, and the code to answer it with.</summary>
    public class ProgressEventArgs : EventArgs
    {
        public PROGRESSMONITOR Monitor { get; set; }
        public RECERR Error { get; set; }
    }
}
