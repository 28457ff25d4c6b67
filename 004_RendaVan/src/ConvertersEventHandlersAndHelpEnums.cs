/*
 * Declares two delegates that carry a converter name as a BSTR, plus three plain enums used as
 * help-type, help-topic and style selectors. The delegates take the same single string argument as
 * the methods of IConvertersEvents, and their ComVisible(false) attribute keeps them out of any
 * exported COM type library. None of the enum members has an explicit value, so each one's number
 * is its position counted from zero.
 */
using System;
using System.Runtime.InteropServices;

namespace RendaVan
{
	/// <summary>
	/// The parameter is marshaled as a BSTR, so a native caller must pass a COM string rather than
	/// a char pointer.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)] 
	public delegate void IConvertersEvents_ConverterAddedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string ConverterName);
	[System.Runtime.InteropServices.ComVisibleAttribute(false)] 
	public delegate void IConvertersEvents_ConverterRemovedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string ConverterName);

    /// <summary>
    /// HLPT_TOPIC is 0 and HLPT_CONTEXT is 1.
    /// </summary>
    [Guid("908AE50B-A188-4FF4-B43D-3A41E0002FB5")]
    public enum HELPTYPE
    {
        HLPT_TOPIC,
        HLPT_CONTEXT
    }

    /// <summary>
    /// Values run from 0 for HT_WFA_LOADIMGDLG to 65 for HT_CMC_LAUNCHWITHDLG. Inserting or
    /// reordering a member shifts every later number and breaks any caller that stored or compiled
    /// against the old values.
    /// </summary>
    [Guid("CBA3FD6F-C43A-4B24-B05C-8CA248C33722")]
    public enum HELPTOPIC
    {
        HT_WFA_LOADIMGDLG,
        HT_WFA_SCANIMGDLG,
        HT_WFA_OPENOPDDLG,
        HT_WFA_ENHANCEIMGDLG,
        HT_WFA_ZONEIMGDLG,
        HT_WFA_RECOGNIZEDLG,
        HT_WFA_PROOFDLG,
        HT_WFA_SAVEDLG,
        HT_WFA_SENDMAILDLG,
        HT_WFA_SAVEOPDDLG,
        HT_WFA_FONTMATCHINGDLG,
        HT_WFA_BROWSEFOLDERDLG,
        HT_WFW_PDFPASSWORDDLG,
        HT_WFW_SCANDOUBLESIDEDDLG,
        HT_WFW_SCANFLATBEDDLG,
        HT_WFW_IMGENHANCEMENT,
        HT_WFW_IMGENHANCEMENT_Tools,
        HT_WFW_IMGENHANCEMENT_OCR,
        HT_TEC_VIEW,
        HT_TEC_FONTDLG,
        HT_TEC_PARAGRAPHDLG,
        HT_TEC_TABSDLG,
        HT_TEC_BORDERSDLG,
        HT_TEC_SHADINGDLG,
        HT_TEC_SHADOWDLG,
        HT_TEC_DROPCAPDLG,
        HT_TEC_STYLEDLG,
        HT_TEC_NEWSTYLEDLG,
        HT_TEC_FINDDLG,
        HT_TEC_REPLACEDLG,
        HT_TEC_TTSDLG,
        HT_TEC_HLINKDLG,
        HT_TEC_LINKFILEDLG,
        HT_TEC_LANGUAGEDLG,
        HT_TEC_FORMATLINEDLG,
        HT_TEC_BULLETSDLG,
        HT_TEC_NUMBERINGDLG,
        HT_TEC_CUSTOMBULDLG,
        HT_TEC_CUSTOMNUMDLG,
        HT_TEC_FORMPROPS_SIZEPOSDLG,
        HT_TEC_FORMPROPS_FILLTEXTDLG,
        HT_TEC_FORMPROPS_COMBDLG,
        HT_TEC_FORMPROPS_COMBELDLG,
        HT_TEC_FORMPROPS_CHECKBOXDLG,
        HT_TEC_FORMPROPS_CIRCLETEXTDLG,
        HT_TEC_FORMPROPS_TABLECOLDLG,
        HT_TEC_FORMPROPS_TABLEROWDLG,
        HT_TEC_EDITPICTUREWITHDLG,
        HT_TEC_OCRPROOFREADERDLG,
        HT_TEC_TRAINCHARDLG,
        HT_TEC_CHECKTRAININGDLG,
        HT_TEC_EDITTRAININGDLG,
        HT_TEC_APPLYTRAININGDLG,
        HT_TEC_CHARACTERMAPDLG,
        HT_IVC_VIEW,
        HT_TVC_VIEW,
        HT_DMC_VIEW,
        HT_DMC_EDITNOTEDLG,
        HT_DMC_GOTOPAGEDLG,
        HT_SPC_SCANNERPROPSDLG,
        HT_SPC_SCANNERPROPSDLG_GENERAL,
        HT_SPC_SCANNERPROPSDLG_ADVANCED,
        HT_SPC_SCANNERPROPSDLG_CUSTOMPS,
        HT_CMC_CONVOPTIONSDLG,
        HT_CMC_SAVECONVERTERDLG,
        HT_CMC_LAUNCHWITHDLG
    }

    /// <summary>
    /// Unlike the two enums above, this one has no Guid attribute. STYLE_EURO is 0 and STYLE_US is
    /// 1.
    /// </summary>
    public enum HNR_STYLE
    {
        STYLE_EURO,
        STYLE_US
    }
}
