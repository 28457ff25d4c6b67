/*
 * STAND-IN for the COM interop library VisualsLib of the OCR visual controls, which are the host
 * and are not rebuilt here. It declares only the interfaces, event interfaces, enum and coclasses
 * that the AxVisualsLib wrappers (012) call, so that they compile. No COM server stands behind
 * them: AxHost cannot create these controls on this machine, and the coclasses carry no real CLSID.
 */
namespace VisualsLib
{
    public interface ICmc
    {
        void Attach(object converter);
        void Detach();
        void ShowCtrl(int parentWndHandle);
        object CreateConverter(int parentWndHandle);
    }

    public interface IFmc
    {
        string OCRFontNames { get; set; }
        void Attach(object document);
        void Detach();
        void ShowCtrl(int parentWndHandle);
    }

    public interface IBff
    {
        void Attach(object engine);
        void Detach();
        string ShowCtrl(int parentWndHandle);
        void SetFilters(string filters);
    }

    public enum UNITTYPE
    {
    }

    public interface ISpc
    {
        bool MultiPageInterface { get; set; }
        bool ShowBrightness { get; set; }
        bool ShowAutoBrightness { get; set; }
        bool ShowContrast { get; set; }
        bool ShowPaperSource { get; set; }
        bool ShowPaperSize { get; set; }
        bool ShowResolution { get; set; }
        bool ShowOrientation { get; set; }
        bool ShowADF { get; set; }
        bool ShowDuplexMode { get; set; }
        bool ShowUIMode { get; set; }
        bool ShowColorMode { get; set; }
        bool ShowDropoutColor { get; set; }
        bool ShowScanArea { get; set; }
        UNITTYPE MeasurementUnits { get; set; }
        void Attach(object scanner);
        void Detach();
        void ShowCtrl(int hParentHWND);
    }

    public interface _ITecEvents
    {
        void SelChange();
        void CharacterProperties(object @char);
        void PopupRect();
        void TrainingDataChange();
        void UserDictRequired();
    }

    public interface ICmnVisualUIHelperCallback
    {
        void SetMessageString(string messageString);
        void SetHelp(int iD);
        void SetToolTip(int iD, ref string toolTip);
        void EnterModal(ref bool cancel);
        void LeaveModal();
    }

    /// <summary>The text editor control's coclass; AxTec takes its CLSID from it.</summary>
    public class Tec
    {
    }

    /// <summary>The workflow control's coclass; AxWfc takes its CLSID from it.</summary>
    public class Wfc
    {
    }
}
