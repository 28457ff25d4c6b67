/*
 * STAND-IN for the COM interop library MediumWeightVisualsLib of the OCR visual controls, which
 * are the host and are not rebuilt here. It declares only the interfaces, event interfaces, enums
 * and coclasses that the AxMediumWeightVisualsLib wrappers (009) call, so that they compile. No COM
 * server stands behind them; colours are OLE colours (uint), as the wrappers convert them.
 */
namespace MediumWeightVisualsLib
{
    public enum UNITTYPE { }
    public enum CHARACTERBARRANGE { }
    public enum FONTVIEWCOMMAND { }
    public enum THUMBNAILVIEWCOMMAND { }
    public enum DETAILVIEWCOLUMNORDER { }
    public enum DETAILVIEWCOMMAND { }
    public enum WFINFOVIEWCOLUMNORDER { }
    public enum WFINFOVIEWCOMMAND { }
    public enum WFINFOVIEWSEVERITY { }
    public enum WORKFLOWBARCOMMAND { }
    public enum WORKFLOWBARMODE { }

    /// <summary>
    /// Like every interface in this stub, it carries no Guid or ComImport attribute, whereas a
    /// type-library import marks each interface with its IID, so Type.GUID here is one the runtime
    /// derives rather than the control's.
    /// </summary>
    public interface IDetailView
    {
        DETAILVIEWCOLUMNORDER Columns { get; set; }
        bool EnablePageDrag { get; set; }
        bool EnablePageDropSameDoc { get; set; }
        bool EnablePageDropOtherDoc { get; set; }
        uint BackColor { get; set; }
        uint TextColor { get; set; }
        bool BorderVisible { get; set; }
        bool EnableTooltips { get; set; }
        void Attach(object document);
        void Detach();
        void GetCommandState(DETAILVIEWCOMMAND command, out bool @checked, out bool enabled);
        void ExecuteCommand(DETAILVIEWCOMMAND command);
    }

    public interface IThumbnailView
    {
        UNITTYPE MeasurementUnits { get; set; }
        bool EnableAlphaBlend { get; set; }
        bool EnableTooltips { get; set; }
        bool BorderVisible { get; set; }
        uint BackgroundColor { get; set; }
        bool EnableMulticolumn { get; set; }
        bool EnablePageDrag { get; set; }
        bool EnablePageDropFromSameDocument { get; set; }
        bool EnablePageDropFromOtherDocument { get; set; }
        uint IconBackgroundColor { get; set; }
        bool OneClickActivate { get; set; }
        void Attach(object garsavikObject);
        void Detach();
        void UpdateCtrl();
        void GetCommandState(THUMBNAILVIEWCOMMAND command, out bool @checked, out bool enabled);
        void ExecuteCommand(THUMBNAILVIEWCOMMAND command);
    }

    /// <summary>The thumbnail view coclass, as IDocumentView hands it out.</summary>
    public interface ThumbnailView : IThumbnailView { }

    public interface IDocumentView
    {
        bool BorderVisible { get; set; }
        uint BackgroundColor { get; set; }
        UNITTYPE MeasurementUnits { get; set; }
        uint IconBackgroundColor { get; set; }
        int Count { get; }
        bool EnableTooltips { get; set; }
        ThumbnailView ThumbnailView { get; }
        bool EnableAlphaBlend { get; set; }
        bool EnableMulticolumn { get; set; }
        bool EnablePageDrag { get; set; }
        bool EnablePageDropFromSameDocument { get; set; }
        bool EnablePageDropFromOtherDocument { get; set; }
        int Current { get; }
        bool OneClickActivate { get; set; }
        void SetTitle(object document, string title);
        void Attach(object garsavikObject);
        void Detach();
        void UpdateCtrl();
        void GetCommandState(THUMBNAILVIEWCOMMAND command, out bool @checked, out bool enabled);
        void ExecuteCommand(THUMBNAILVIEWCOMMAND command);
        void DetachAll(bool closeAll);
        object Add(string name);
        void Remove(object document, bool close);
        void Select(object document);
        string GetTitle(object document);
    }

    public interface IFontView
    {
        bool BorderVisible { get; set; }
        void Attach(object settingManager);
        void Detach();
        void GetCommandState(FONTVIEWCOMMAND command, out bool @checked, out bool enabled);
        void ExecuteCommand(FONTVIEWCOMMAND command);
    }

    public interface IWFInfoView
    {
        bool BorderVisible { get; set; }
        WFINFOVIEWCOLUMNORDER Columns { get; set; }
        bool Errors { get; set; }
        bool Warnings { get; set; }
        bool Info { get; set; }
        bool Buttons { get; set; }
        bool Progress { get; set; }
        WFINFOVIEWSEVERITY Severity { get; }
        void Attach(object document);
        void Detach();
        void GetCommandState(WFINFOVIEWCOMMAND command, out bool @checked, out bool enabled);
        void ExecuteCommand(WFINFOVIEWCOMMAND command);
    }

    public interface IWorkflowBar
    {
        WORKFLOWBARMODE Mode { get; set; }
        bool Compact { get; set; }
        int ButtonWidth { get; set; }
        string Workflow { get; }
        bool CompactButton { get; set; }
        void Attach(object document);
        void Detach();
        void AttachEngine(object engine);
        void DetachEngine();
        void GetIdealSize(out int width, out int height);
        void AdviseSize(int width, int height);
        void GetCommandState(WORKFLOWBARCOMMAND command, out bool @checked, out bool enabled);
        void ExecuteCommand(WORKFLOWBARCOMMAND command);
    }

    /// <summary>
    /// Event interfaces here lack the IDispatch interface type and dispatch IDs that a type-library
    /// import gives a source interface, so an AxHost connection point cookie would look for a
    /// connection point by a derived GUID rather than the control's IID; the multicasters can still
    /// be called directly from managed code.
    /// </summary>
    public interface _ICharacterBarEvents
    {
        void SetLineCount(int count);
        void Character(ushort character);
        void AddRange(CHARACTERBARRANGE range, ref bool cancel);
        void RangeChanged(CHARACTERBARRANGE range, bool enabled);
        void RangeChanging(CHARACTERBARRANGE range, bool enabled, ref bool cancel);
    }

    public interface _IDocumentViewEvents
    {
        void SelectedDocumentChanged(int index, object document);
        void DocumentTitleChanged(int index, object document, string title);
        void CloseDocument(int index, object document);
        void RegisterDocument(string workingFileName);
        void UnregisterDocument(string workingFileName);
        void RemovePages(object document, ref bool cancel);
    }

    public interface _IFontViewEvents
    {
        void AddFont(string fontName, ref bool cancel);
        void FontChanged(string fontName, bool enabled);
        void FontChanging(string fontName, bool enabled, ref bool cancel);
    }

    public interface _IThumbnailViewEvents
    {
        void RemovePages(object document, ref bool cancel);
    }

    public interface _IDetailViewEvents
    {
        void RemovePages(object document, ref bool cancel);
    }

    public interface _IWFInfoViewEvents
    {
        void SetSeverity(WFINFOVIEWSEVERITY severity);
        void DisplayString(int code, ref string text);
    }

    public interface _IWorkflowBarEvents
    {
        void AdviseSize(int width, int height);
        void AddingCommand(WORKFLOWBARCOMMAND command, ref bool cancel);
        void CommandSelected(WORKFLOWBARCOMMAND command);
        void StartingWorkflow(object wFHandler, WORKFLOWBARMODE mode, object type, bool continued, ref bool skipDefault, ref bool cancel);
    }

    /// <summary>The character bar control's coclass; AxCharacterBar takes its CLSID from it.</summary>
    public class CharacterBar
    {
    }
}
