/*
 * String keys for workflow step parameters, grouped by step kind under the section comments. The
 * keys are public constants on a static class, so nothing holds state and there is no order of
 * calls to keep. Because they are C# constants, each value is copied into every assembly that uses
 * it when that assembly is compiled. Changing a value here therefore has no effect on an already
 * built consumer until it is recompiled. Constants can also appear in switch case labels and
 * attribute arguments, which a static readonly field could not.
 */
namespace RendaVan
{
    /// <summary>
    /// No two values in this class are equal, so wherever keys are compared as strings, each
    /// parameter stays distinct. A new key that repeats an existing value could not be told apart
    /// from it.
    /// </summary>
    public static class WFStepParameters
    {
        /// <summary>
        /// The first three keys share the "sil" prefix and the next four share "sol". Both groups
        /// carry a user, a password and a prompt path key, each pair under different strings.
        /// </summary>
        public const string SP_ILN_PROMPTPATH                   = "silPPATH";
        public const string SP_ILN_USER                         = "silUSER";
        public const string SP_ILN_PASSWORD                     = "silPWD";
        /// <summary>
        /// The password keys are parameter names, not passwords themselves.
        /// </summary>
        public const string SP_OLN_USER                         = "solUSER";
        public const string SP_OLN_PASSWORD                     = "solPWD";
        public const string SP_OLN_URI                          = "solURI";
        public const string SP_OLN_PROMPTPATH                   = "solPRPATH";
        /// <summary>
        /// Most keys in this block begin with "sli". Many of its options (deskew, despeckle,
        /// downsample, double page, rotation, punch holes, blank pages, autocrop, border) also
        /// appear in the SCAN block under "ssc" strings. That lets the two sources hold different
        /// values for the same option.
        /// </summary>
        public const string SP_LDI_PROMPTPATH                   = "sliPrPath";
        public const string SP_LDI_PROMPTFORINPUT               = "sliPrInput";
        public const string SP_LDI_SHOWOPENDLG                  = "sliShDlg";
        public const string SP_LDI_NEWPAGEINDEX                 = "sliNewPgI";
        public const string SP_LDI_NEWPAGEPOS                   = "sliNewPgP";
        public const string SP_LDI_DOPREVIEW                    = "sliPREVIEW";
        public const string SP_LDI_ADVANCED                     = "sliADVANCED";
        public const string SP_LDI_DESKEW                       = "sliDDeskew";
        public const string SP_LDI_DESPECKLE                    = "sliDespckle";
        /// <summary>
        /// Dithering for despeckle is a key of its own, next to the plain despeckle key rather than
        /// folded into it.
        /// </summary>
        public const string SP_LDI_DESPECKLEDITHERING           = "sliDespckleDithering";
        public const string SP_LDI_DOWNSAMPLE                   = "sliDSample";
        public const string SP_LDI_DOUBLEPAGE                   = "sliDblPg";
        public const string SP_LDI_PAGEROTATION                 = "sliPgRot";
        public const string SP_LDI_OPENPDFASIMAGE               = "sliPDFAsImg";
        public const string SP_LDI_IGNOREPDFTAGS                = "sliIgnPDFTags";
        public const string SP_LDI_PDFPASSWORD                  = "sliPDFPwd";
        public const string SP_LDI_LANGUAGES                    = "sliLang";
        public const string SP_LDI_LEGALPLEADING                = "sliLegalPleading";
        public const string SP_LDI_DIGITALCAMERA                = "sliDDigitalCamera";
        public const string SP_LDI_SINGLESEL                    = "sliSingleSelect";
        /// <summary>
        /// The punch hole, blank page, autocrop and border keys here have SCAN counterparts at the
        /// end of that block, under different strings.
        /// </summary>
        public const string SP_LDI_REMOVEPUNCHHOLES				= "sliREMOVEPUNCHHOLES";
        public const string SP_LDI_REMOVEBLANKPAGES				= "sliREMOVEBLANKPAGES";
		/// <summary>
		/// The sensitivity key is kept apart from the remove blank pages switch, so its value can
		/// be stored whatever that switch holds.
		/// </summary>
		public const string SP_LDI_BLANKPAGESENSITIVITY			= "sliBLANKPAGESENSITIVITY";
		public const string SP_LDI_AUTOCROP				        = "sliAUTOCROP";
		public const string SP_LDI_REMOVEBORDER			        = "sliREMOVEBORDER";
		/// <summary>
		/// These three "slo" keys name prompt and recover options for their step.
		/// </summary>
		public const string SP_LOP_PROMPTFORINPUT               = "sloPromptForInput";
        public const string SP_LOP_PROMPTPATH                   = "sloPromptPath";
        public const string SP_LOP_RECOVER                      = "sloRecover";

        /* SCAN */
        public const string SP_SCI_USEENGINESCANNERS            = "sscUseEngScans";
        /// <summary>
        /// Most SCAN values begin with "ssc", but the new page index key below is "sccNewPgI". Code
        /// that matches keys by prefix would treat it differently from its neighbours.
        /// </summary>
        public const string SP_SCI_SCANNERNAME                  = "sscSCNAME";
        public const string SP_SCI_SCANNERINI                   = "sscINI";
        public const string SP_SCI_SOURCE                       = "sscSRC";
        /// <summary>
        /// Mode, page size and orientation are single keys, while resolution and brightness are
        /// split per colour depth below.
        /// </summary>
        public const string SP_SCI_MODE                         = "sscMODE";
        public const string SP_SCI_PAGESIZE                     = "sscPGSIZE";
        public const string SP_SCI_ORIENTATION                  = "sscORIENT";
        /// <summary>
        /// Resolution has one key per colour depth (binary, gray, color), so a scan step can store
        /// three resolutions at once.
        /// </summary>
        public const string SP_SCI_RESOLUTION_BINARY            = "sscRESBIN";
        public const string SP_SCI_RESOLUTION_GRAY              = "sscRESGRY";
        public const string SP_SCI_RESOLUTION_COLOR             = "sscRESCLR";
        /// <summary>
        /// Brightness has the same three per-depth keys.
        /// </summary>
        public const string SP_SCI_BRIGHTNESS_BINARY            = "sscBRTBIN";
        public const string SP_SCI_BRIGHTNESS_GRAY              = "sscBRTGRY";
        public const string SP_SCI_BRIGHTNESS_COLOR             = "sscBRTCLR";
        /// <summary>
        /// Each of the three brightness keys has an automatic counterpart, giving six brightness
        /// keys in all.
        /// </summary>
        public const string SP_SCI_BRIGHTNESS_BINARY_AUTO       = "sscBRTBINAUTO";
        public const string SP_SCI_BRIGHTNESS_GRAY_AUTO         = "sscBRTGRYAUTO";
        public const string SP_SCI_BRIGHTNESS_COLOR_AUTO        = "sscBRTCLRAUTO";
        /// <summary>
        /// Contrast has only gray and color keys, with no binary one.
        /// </summary>
        public const string SP_SCI_CONTRAST_GRAY                = "sscCONGRY";
        public const string SP_SCI_CONTRAST_COLOR               = "sscCONCLR";
        public const string SP_SCI_DUPLEX                       = "sscDUPLEX";
        /// <summary>
        /// Auto scan and its time setting sit under two separate keys.
        /// </summary>
        public const string SP_SCI_AUTOSCAN                     = "sscAUTOSC";
        public const string SP_SCI_AUTOSCANTIME                 = "sscAUTOSCT";
        public const string SP_SCI_DOWNSAMPLE                   = "sscDS";
        public const string SP_SCI_DOUBLEPAGE                   = "sscDP";
        public const string SP_SCI_PAGEROTATION                 = "sscPGROT";
        public const string SP_SCI_PROMPTFORPAGES				= "sscPRPG";
        /// <summary>
        /// The value is "sccNewPgI", which begins differently from the surrounding "ssc" values. It
        /// is still distinct from the load key "sliNewPgI".
        /// </summary>
        public const string SP_SCI_NEWPAGEINDEX                 = "sccNewPgI";
        public const string SP_SCI_NEWPAGEPOS                   = "sscNEWPGP";
        public const string SP_SCI_UIENABLED                    = "sscUIENA";
        public const string SP_SCI_DESKEW                       = "sscDESK";
        public const string SP_SCI_DESPECKLE                    = "sscDESP";
        public const string SP_SCI_DESPECKLEDITHERING           = "sscDespckleDithering";
        public const string SP_SCI_LEGALPLEADING                = "sscLEGALP";
        public const string SP_SCI_DIGITALCAMERA                = "sscDIGITALCAMERA";
        /// <summary>
        /// These keys mirror the punch hole, blank page, sensitivity, autocrop and border keys of
        /// the load group, with shorter values.
        /// </summary>
        public const string SP_SCI_REMOVEPUNCHHOLES				= "sscREMPUNCH";
        public const string SP_SCI_REMOVEBLANKPAGES				= "sscREMBLANKPAGES";
        public const string SP_SCI_BLANKPAGESENSITIVITY			= "sscBLANKPAGESENS";
        public const string SP_SCI_AUTOCROP         			= "sscAUTOCROP";
        public const string SP_SCI_REMOVEBORDER                 = "sscREMOVEBORDER";

        /* EXPORT */
        public const string SP_EXP_USEENGINECONVERTERS          = "sxpUseEngConvs";
        /// <summary>
        /// The converter name and the engine converter switch are separate keys.
        /// </summary>
        public const string SP_EXP_CONVERTERNAME                = "sxpConvName";
        public const string SP_EXP_FILEOPTIONS                  = "sxpFileOpt";
        public const string SP_EXP_FORMATTINGLEVEL              = "sxpFmtLev";
        /// <summary>
        /// Page range and the input and output file name keys are stored as separate entries.
        /// </summary>
        public const string SP_EXP_PAGERANGE                    = "sxpPgRng";
        public const string SP_EXP_FILENAMEIN                   = "sxpFNameIn";
        public const string SP_EXP_FILENAMEOUT                  = "sxpFNameOut";
        /// <summary>
        /// The keys named HAS... below are separate entries from the values they sit beside; for
        /// example, the time stamp switch and the time stamp type and value use three different
        /// keys.
        /// </summary>
        public const string SP_EXP_HASPROMPTFORDEST             = "sxpHPrDest";
        public const string SP_EXP_PROMPTPATH                   = "sxpPrPath";
        public const string SP_EXP_HASSAVEANDLAUNCH             = "sxpHSaveLaunch";
        /// <summary>
        /// HASTIMESTAMP, TIMESTAMPTYPE and TIMESTAMP differ only after the shared "sxp" prefix, so
        /// a change to any one string must keep all three distinct.
        /// </summary>
        public const string SP_EXP_HASTIMESTAMP                 = "sxpHTStamp";
        public const string SP_EXP_TIMESTAMPTYPE                = "sxpTStampType";
        public const string SP_EXP_TIMESTAMP                    = "sxpTStamp";
        public const string SP_EXP_HASFOLDERNOTES				= "sxpFOLDERNOTES";
        public const string SP_EXP_HASPPLAUNCH					= "sxpPPLAUNCH";
        /// <summary>
        /// Four prompt keys (overwrite, append, convert, password) use short values that all start
        /// with "sxpPR".
        /// </summary>
        public const string SP_EXP_OVERWRITEPROMPT              = "sxpPROWR";
        public const string SP_EXP_APPENDPROMPT                 = "sxpPRAPP";
        public const string SP_EXP_CONVERTPROMPT                = "sxpPRCON";
        public const string SP_EXP_PASSWORDPROMPT               = "sxpPRPAS";
        public const string SP_EXP_SKIPSINGLEOUTPUTNUMBERING    = "sxpSSON";
        /// <summary>
        /// Barcode separation, including the separator, the barcode text and post separation each
        /// have their own key.
        /// </summary>
        public const string SP_EXP_BARCODESEPARATION            = "sxpBarSep";
        public const string SP_EXP_INCLUDEBARCODESEPARATOR      = "sxpIncBar";
        public const string SP_EXP_BARCODETEXT                  = "sxpBarText";
        public const string SP_EXP_GENERATEOUTPUT               = "sxpGenerateOutput";
        /// <summary>
        /// The value "sxpPostBarSep" contains "BarSep", as does the barcode separation value, but
        /// the full strings differ.
        /// </summary>
        public const string SP_EXP_POSTBARCODESEPARATION        = "sxpPostBarSep";
        //historical support for a (TWAIN) custom export process to manage new Barcode Aux settings
        public const string SP_EXP_BARCODEPAGEIMAGEINDEX        = "sxpBarCoord";

        /* AUTOMATIC PAGE ANALYSIS*/
        public const string SP_ATM_TEMPFILENAME                 = "atmZoneTemplateFile";
        /// <summary>
        /// This block's values begin with "atm" rather than the leading "s" used elsewhere in the
        /// class.
        /// </summary>
        public const string SP_ATM_MANZONE                      = "atmManualZone";
        public const string SP_ATM_TRYASFORM                    = "atmTryAsForm";
        public const string SP_ATM_FALLBACKONFAIL               = "atmFallBackOnFail";
        public const string SP_ATM_SKIPZONELESSPAGE             = "atmSkipZonelessPage";
        public const string SP_ATM_POPBKGNDZONES                = "atmPopBkgndZones";
        
        /* RECOGNIZE */
        public const string SP_RCI_AUTOLANGUAGE                 = "srcALang";
        /// <summary>
        /// Three language keys are kept apart: automatic language, the language list and language
        /// auto detection.
        /// </summary>
        public const string SP_RCI_LANGUAGES                    = "srcLang";
        public const string SP_RCI_AUTODETECTLANG               = "srcADLang";
        public const string SP_RCI_USERDICT                     = "srcUDict";
        public const string SP_RCI_PROFDICT                     = "srcPDict";
        public const string SP_RCI_REJECTCHARS                  = "srcRejCh";
        public const string SP_RCI_ADDITIONALCHARS              = "srcAddCh";
        public const string SP_RCI_PAGELAYOUT                   = "srcPgLay";
        public const string SP_RCI_CUSTOMLAYOUT                 = "srcCLOut";
        /// <summary>
        /// Colour preservation is split into separate keys for graphics and for text.
        /// </summary>
        public const string SP_RCI_PRESERVCOLORGRAPH            = "srcPColG";
        public const string SP_RCI_PRESERVCOLORTEXT             = "srcPColT";
        public const string SP_RCI_LOOKFORHEADERFOOTER          = "srcLHdFt";
        public const string SP_RCI_LOOKFORHYPERLINK             = "srcLHypL";
        public const string SP_RCI_FONTNAMES                    = "srcFtNam";
        public const string SP_RCI_OPTIMIZESPEED                = "srcOptSp";       
        public const string SP_RCI_RERECOGNIZE                  = "srcReRec";
        /// <summary>
        /// Font names, PDF fonts, the full page zone and barcode types each have their own key.
        /// </summary>
        public const string SP_RCI_USEPDFFONTS                  = "srcPDFFonts";
        public const string SP_RCI_INSERTFULLPAGEZONE           = "srcFullPageZone";     
        public const string SP_RCI_BARTYPES                     = "srcBars";

        /* SAVE OUTPUT */
        public const string SP_SOP_PROMPTFORINPUT               = "ssoPromptForInput";
        /// <summary>
        /// The save output prompt keys use "ssoPrompt..." values. They differ from the
        /// "sloPrompt..." values of the earlier group only in the third letter.
        /// </summary>
        public const string SP_SOP_PROMPTPATH                   = "ssoPromptPath";
        public const string SP_SOP_FILENAME                     = "ssoFileName";
        /// <summary>
        /// The time stamp folder switch and the folder value use separate keys.
        /// </summary>
        public const string SP_SOP_ADDTIMESTAMPFOLDER           = "ssoAddTimeStampFolder";
        public const string SP_SOP_TIMESTAMPFOLDER              = "ssoTimeStampFolder";
        public const string SP_SOP_EXTENDEDFORMAT               = "ssoExtendedFormat";
        /// <summary>
        /// Save to source is its own key, separate from the file name key.
        /// </summary>
        public const string SP_SOP_SAVETOSOURCE               	= "ssoSaveToSource";

        /* IMAGE PRE-PROCESS */
        public const string SP_IPP_MANUAL                       = "sipMANUAL";
        /// <summary>
        /// This block holds a manual switch, a file name and an initial directory key.
        /// </summary>
        public const string SP_IPP_FILENAME                     = "sipFILENAME";
        public const string SP_IPP_INITDIR                      = "sipINITDIR";

        /* DOC2DOC */
        public const string SP_D2D_PROMPT_FOR_INPUT             = "sddPrInput";
        /// <summary>
        /// Input and output each have a prompt switch key and a path key, making four keys in all.
        /// </summary>
        public const string SP_D2D_PROMPT_INPUT_PATH            = "sddPrInputPath";
        public const string SP_D2D_PROMPT_FOR_OUTPUT            = "sddPrOutput";
        public const string SP_D2D_PROMPT_OUTPUT_PATH           = "sddPrOutputPath";

        /* QUICK CONVERT */
        public const string SP_QC_FILENAME                      = "sqcFILENAME";
        /// <summary>
        /// The overwrite prompt key here is separate from the export step's overwrite prompt key.
        /// </summary>
        public const string SP_QC_OVERWRITEPROMPT               = "sqcOWRPR";

        /* FORM DESIGNER - FORM EXTRACTION*/
        public const string SP_FDE_FORMTEMPLATENAME             = "sfdeTempName";
        /// <summary>
        /// The template name and its pages are two keys.
        /// </summary>
        public const string SP_FDE_TEMPLATEPAGES                = "sfdeTempPages";

        /* Text Marking */
        public const string SP_TM_REDACTDOCUMENT                = "stmRedactDocument";
        /// <summary>
        /// The redact, strikeout and highlight lists each use their own key. Match case and whole
        /// word are separate keys that sit beside those lists.
        /// </summary>
        public const string SP_TM_REDACTTEXT                    = "stmRedactText";
        public const string SP_TM_REDACTLIST                    = "stmRedactList";
        public const string SP_TM_STRIKEOUTLIST                 = "stmStrikeoutList";
        public const string SP_TM_HIGHLIGHTLIST                 = "stmHighlightList";
        public const string SP_TM_MATCHCASE                     = "stmMatchCase";
        public const string SP_TM_WHOLEWORD                     = "stmWholeWord";
        /// <summary>
        /// The bookmark page key also belongs to this block.
        /// </summary>
        public const string SP_TM_BOOKMARKPAGE                  = "stmBookmarkPage";

        /* Proof Read */
        public const string SP_PRO_AUTOPROOFREAD                = "sprAutoPR";
        /// <summary>
        /// Auto proof read, proof mode, non-dictionary word marking and the training data file each
        /// use their own "spr" key.
        /// </summary>
        public const string SP_PRO_PROOFMODE                    = "sprPrMode";
        public const string SP_PRO_MARKNONDICTWORDS             = "sprMarkNDictW";
        public const string SP_PRO_USEINTELIFIX                 = "sprUseIFix";
        public const string SP_PRO_TRAININGDATAFILE             = "sprTrFile";
    }
}
