/*
 * The event data of the converters, dictionary, language and setting views, named by the delegates in
 * AxEventHandlers.cs. No wrapper of those views is in the sources, so nothing fills them.
 */
namespace AxMediumWeightVisualsLib
{
    public class _IConvertersViewEvents_AddConverterEvent { }
    public class _IConvertersViewEvents_CloneConverterEvent { }
    public class _IConvertersViewEvents_EditConverterEvent { }
    public class _IConvertersViewEvents_RemoveConverterEvent { }
    public class _IConvertersViewEvents_SelectConverterEvent { }
    public class _IDictionaryViewEvents_AddDictionaryEvent { }
    public class _IDictionaryViewEvents_DictionaryChangedEvent { }
    public class _IDictionaryViewEvents_DictionaryChangingEvent { }
    public class _ILanguageViewEvents_AddLanguageEvent { }
    public class _ILanguageViewEvents_LanguageChangedEvent { }
    public class _ILanguageViewEvents_LanguageChangingEvent { }
    public class _ISettingViewEvents_AddNodeEvent { }
    public class _ISettingViewEvents_InputErrorEvent { }
    public class _ISettingViewEvents_TranslateValuesEvent { }
}
