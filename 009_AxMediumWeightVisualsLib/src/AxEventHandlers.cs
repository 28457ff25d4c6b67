/*
 * Declares the handler delegate types for events raised by several ActiveX views and bars in this
 * library. Each takes the sending object and one event-argument object specific to that event,
 * following the usual .NET (sender, e) pattern, so a control wrapper can expose each COM event as
 * a typed .NET event. The name prefix gives the COM events interface the delegate belongs to, and
 * the part after it gives the event.
 */
namespace AxMediumWeightVisualsLib
{
    /// <summary>
    /// The converter view's add, clone, edit, remove and select events each get their own delegate
    /// type, so every subscriber receives its matching argument class.
    /// </summary>
    public delegate void _IConvertersViewEvents_AddConverterEventHandler(object sender, _IConvertersViewEvents_AddConverterEvent e);
    public delegate void _IConvertersViewEvents_CloneConverterEventHandler(object sender, _IConvertersViewEvents_CloneConverterEvent e);
    public delegate void _IConvertersViewEvents_EditConverterEventHandler(object sender, _IConvertersViewEvents_EditConverterEvent e);
    public delegate void _IConvertersViewEvents_RemoveConverterEventHandler(object sender, _IConvertersViewEvents_RemoveConverterEvent e);
    public delegate void _IConvertersViewEvents_SelectConverterEventHandler(object sender, _IConvertersViewEvents_SelectConverterEvent e);
    /// <summary>
    /// The detail, document and thumbnail views each declare their own RemovePages delegate with a
    /// different argument type. They are distinct delegate types, so a handler method fits another
    /// view's event only if its parameter types match that delegate.
    /// </summary>
    public delegate void _IDetailViewEvents_RemovePagesEventHandler(object sender, _IDetailViewEvents_RemovePagesEvent e);
    /// <summary>
    /// The dictionary view has an add event plus a changing and changed pair, each with its own
    /// argument type.
    /// </summary>
    public delegate void _IDictionaryViewEvents_AddDictionaryEventHandler(object sender, _IDictionaryViewEvents_AddDictionaryEvent e);
    public delegate void _IDictionaryViewEvents_DictionaryChangedEventHandler(object sender, _IDictionaryViewEvents_DictionaryChangedEvent e);
    public delegate void _IDictionaryViewEvents_DictionaryChangingEventHandler(object sender, _IDictionaryViewEvents_DictionaryChangingEvent e);
    /// <summary>
    /// Document view events cover closing, title changes, registering and unregistering, page
    /// removal and changes of the selected document.
    /// </summary>
    public delegate void _IDocumentViewEvents_CloseDocumentEventHandler(object sender, _IDocumentViewEvents_CloseDocumentEvent e);
    public delegate void _IDocumentViewEvents_DocumentTitleChangedEventHandler(object sender, _IDocumentViewEvents_DocumentTitleChangedEvent e);
    public delegate void _IDocumentViewEvents_RegisterDocumentEventHandler(object sender, _IDocumentViewEvents_RegisterDocumentEvent e);
    public delegate void _IDocumentViewEvents_RemovePagesEventHandler(object sender, _IDocumentViewEvents_RemovePagesEvent e);
    public delegate void _IDocumentViewEvents_SelectedDocumentChangedEventHandler(object sender, _IDocumentViewEvents_SelectedDocumentChangedEvent e);
    public delegate void _IDocumentViewEvents_UnregisterDocumentEventHandler(object sender, _IDocumentViewEvents_UnregisterDocumentEvent e);
    /// <summary>
    /// The language view follows the same add, changing and changed shape as the dictionary view.
    /// </summary>
    public delegate void _ILanguageViewEvents_AddLanguageEventHandler(object sender, _ILanguageViewEvents_AddLanguageEvent e);
    public delegate void _ILanguageViewEvents_LanguageChangedEventHandler(object sender, _ILanguageViewEvents_LanguageChangedEvent e);
    public delegate void _ILanguageViewEvents_LanguageChangingEventHandler(object sender, _ILanguageViewEvents_LanguageChangingEvent e);
    /// <summary>
    /// Setting view events for adding a node, reporting an input error and translating values.
    /// </summary>
    public delegate void _ISettingViewEvents_AddNodeEventHandler(object sender, _ISettingViewEvents_AddNodeEvent e);
    public delegate void _ISettingViewEvents_InputErrorEventHandler(object sender, _ISettingViewEvents_InputErrorEvent e);
    public delegate void _ISettingViewEvents_TranslateValuesEventHandler(object sender, _ISettingViewEvents_TranslateValuesEvent e);
    /// <summary>
    /// A fourth page-removal delegate, separate from those for the detail and document views.
    /// </summary>
    public delegate void _IThumbnailViewEvents_RemovePagesEventHandler(object sender, _IThumbnailViewEvents_RemovePagesEvent e);
    /// <summary>
    /// Info view events for displaying a string and setting a severity.
    /// </summary>
    public delegate void _IWFInfoViewEvents_DisplayStringEventHandler(object sender, _IWFInfoViewEvents_DisplayStringEvent e);
    public delegate void _IWFInfoViewEvents_SetSeverityEventHandler(object sender, _IWFInfoViewEvents_SetSeverityEvent e);
    /// <summary>
    /// Workflow bar events for adding a command, advising a size, selecting a command and starting
    /// a workflow.
    /// </summary>
    public delegate void _IWorkflowBarEvents_AddingCommandEventHandler(object sender, _IWorkflowBarEvents_AddingCommandEvent e);
    public delegate void _IWorkflowBarEvents_AdviseSizeEventHandler(object sender, _IWorkflowBarEvents_AdviseSizeEvent e);
    public delegate void _IWorkflowBarEvents_CommandSelectedEventHandler(object sender, _IWorkflowBarEvents_CommandSelectedEvent e);
    public delegate void _IWorkflowBarEvents_StartingWorkflowEventHandler(object sender, _IWorkflowBarEvents_StartingWorkflowEvent e);
}
