/*
 * Declares the managed face of a COM engine and the types passed to it. EngineClass is marked
 * ComImport, so its extern methods have no managed body and the runtime forwards each call to the
 * COM object registered under the class Guid. Strings cross the boundary as BSTRs. The enums,
 * constants and fixed-layout struct below supply the values used at that boundary.
 */
using System;
using System.Runtime.InteropServices;
namespace RendaVan
{
    /// <summary>
    /// ComSourceInterfaces takes a list of event interface names separated by \0 and ending in a
    /// double \0. ClassInterfaceType.None means no class interface is generated, so callers reach
    /// members through the implemented interfaces.
    /// </summary>
    [Guid("986A0BB2-D764-4BF7-8F23-6CEDC2700EB1")]
    [ComSourceInterfaces("RendaVan.DEngineEvents\0RendaVan.IEngineEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class EngineClass : IEngine, Engine, DEngineEvents_Event, IEngineEvents_Event
    {
        /// <summary>
        /// Each DispId is the dispatch identifier of a member, so changing one makes late-bound
        /// calls reach a different member.
        /// </summary>
        [DispId(22)]
        public extern virtual void SetDialogFolderPath([In] DIALOG_FOLDER Type, [In][MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string GetDialogFolderPath([In] DIALOG_FOLDER Type);
        /// <summary>
        /// The empty-string defaults are optional parameters, so the C# compiler inserts them at
        /// each call site that omits an argument.
        /// </summary>
        [DispId(50)]
        public extern virtual void Init([In][MarshalAs(UnmanagedType.BStr)] string CompanyName = "", [In][MarshalAs(UnmanagedType.BStr)] string ProductName = "", [In][MarshalAs(UnmanagedType.BStr)] string OEMLicenseFileName = "", [In][MarshalAs(UnmanagedType.BStr)] string OEMLicenseKey = "");
        [DispId(51)]
        public extern virtual void SetDefaults();
        [DispId(52)]
        public extern virtual void SaveSettings([In][MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(53)]
        public extern virtual void LoadSettings([In][MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(54)]
        public extern virtual void LoadLicenseFile([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In] int OEMID, [In] int OEMPW);
        [DispId(55)]
        public extern virtual bool IsMultiPageFormat([In] IMF_FORMAT ImgFileFormat);
        [DispId(56)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string GetErrorInfo([In] int Error, [MarshalAs(UnmanagedType.BStr), Out] out string Name);
        [DispId(57)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual WFDescInfo GetWFFileInfo([In][MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(58)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual Links Links([In] LINKTYPE Type);
        [DispId(59)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual WFDescInfo GetEmptyWFInfo();
    }
    public enum FILLAREA_FLAGS
    {
        FILL_INSIDE,
        FILL_OUTSIDE,
        FILL_FLEXIBLEBPS
    }
    /// <summary>
    /// Members have implicit values counted from 0, so FM_SIZE is 17, the number of members before
    /// it, and inserting a member shifts every later value.
    /// </summary>
    public enum FILLINGMETHOD
    {
        FM_DEFAULT,
        FM_OMNIFONT,
        FM_DRAFTDOT9,
        FM_BARCODE,
        FM_OMR,
        FM_HANDPRINT,
        FM_BRAILLE,
        FM_DRAFTDOT24,
        FM_OCRA,
        FM_OCRB,
        FM_MICR,
        FM_BARCODE2D,
        FM_DOTDIGIT,
        FM_DASHDIGIT,
        FM_RESERVED_2,
        FM_CMC7,
        FM_NO_OCR,
        FM_SIZE
    }
    /// <summary>
    /// Sequential layout with Pack=4 fixes field order and alignment, so the trailing short is
    /// padded to a 4-byte boundary.
    /// </summary>
    [Guid("D284F6C4-2AB9-4F72-A028-CA72FDC738F7")]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct FINDTEXTCONTEXT
    {
        public int Page;
        public int Position;
        public int ValidLetters;
        /// <summary>
        /// ByValArray places 256 IPRORECT values inline in the struct instead of passing a pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public IPRORECT[] Boxes;
        public int TextStart;
        public int TextLen;
        public short Fuzzy;
    }
    /// <summary>
    /// The values are distinct powers of two, so flags combine by OR; for example FTF_WHOLEWORD |
    /// FTF_MATCHCASE is 3.
    /// </summary>
    [Guid("23FDE3EB-E0C1-4C7F-8A96-3C84D2D8472C")]
    public enum FINDTEXTFLAG
    {
        FTF_DEFAULT = 0,
        FTF_WHOLEWORD = 1,
        FTF_MATCHCASE = 2,
        FTF_FUZZYMATCH = 4,
        FTF_BACKWARD = 8
    }
    public enum FindTextAction
    {
        FT_HIGHLIGHT,
        FT_STRIKEOUT,
        FT_MARKFORREDACT
    }
    /// <summary>
    /// These are int constants, not enum members, so they can be used wherever an int is expected.
    /// </summary>
    public static class FindTextPosition
    {
        public const int FINDTEXT_FIRST = 0;
        public const int FINDTEXT_LAST = -1;
    }
    [Guid("B9D63ABB-658C-41DA-B2C0-5BA91972A4D3")]
    public enum HELPCALLER
    {
        HLPC_WFA,
        HLPC_WFW,
        HLPC_TEC,
        HLPC_IVC,
        HLPC_TVC,
        HLPC_DMC,
        HLPC_SPC,
        HLPC_CMC
    }
}
