/*
 * The small classes that SettingCollection and Page hand out, written from their callers: the settings
 * node a collection is (its engine number), the views a collection returns for its languages, code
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
