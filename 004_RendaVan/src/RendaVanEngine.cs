/*
 * Describes, in managed terms, the COM interfaces of an imaging engine so that .NET code can drive
 * it: IEngine for setup, settings, licensing and lookups, IDocuments as an enumerable collection
 * of Document objects, and IImage for per-image analysis, cleanup, conversion and rendering. The
 * engine reports back through two callback interfaces, IDocumentsEvents and IEngineEvents, and
 * each of their methods has a matching delegate with the same parameters. No state is held on the
 * managed side. Each call crosses to the COM object through the runtime's wrapper, so the declared
 * signatures, marshalling attributes and member order are the contract, and they must match the
 * engine's type library exactly.
 */
namespace RendaVan {
    using System;
    
    
    /// <summary>
    /// Callback interface for document lifecycle notices. Because it is IUnknown-based rather than
    /// dual, the runtime binds each method to a vtable slot by its position in the declaration.
    /// Reordering, inserting or removing a method would shift every later slot and send callbacks
    /// to the wrong method. Each method receives the affected Document as an interface pointer
    /// together with an int UniqueID.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("95791057-04ED-46B3-BDE2-EB988792CA44")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface IDocumentsEvents {
        
        /// <summary>
        /// InternalCall with no body is the pattern for ComImport interfaces, where the runtime
        /// supplies the implementation that forwards the call across COM.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DocumentAdded([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Document Document, [System.Runtime.InteropServices.In()] int UniqueID);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DocumentRemoved([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Document Document, [System.Runtime.InteropServices.In()] int UniqueID);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DocumentClosed([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Document Document, [System.Runtime.InteropServices.In()] int UniqueID);
        
        /// <summary>
        /// WaitForUIMode, EnterUIMode and LeaveUIMode form a group of notices that carry the same
        /// Document and UniqueID pair as the other lifecycle events.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForUIMode([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Document Document, [System.Runtime.InteropServices.In()] int UniqueID);
        
        /// <summary>
        /// Stop is marked In and Out and passed by ref, so the value a handler assigns is
        /// marshalled back to the engine after the call returns. It is the only parameter in this
        /// interface through which a handler can send data back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EnterUIMode([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Document Document, [System.Runtime.InteropServices.In()] int UniqueID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool Stop);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LeaveUIMode([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Document Document, [System.Runtime.InteropServices.In()] int UniqueID);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DocumentActivated([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Document Document, [System.Runtime.InteropServices.In()] int UniqueID);
        
        /// <summary>
        /// Title arrives as a BSTR and is turned into a managed string before the handler sees it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DocumentTitleChanged([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Document Document, [System.Runtime.InteropServices.In()] int UniqueID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Title);
        
        /// <summary>
        /// Both the old and the new working-file names arrive as BSTR strings in a single call, so
        /// a handler can relate the previous name to the new one without keeping its own record.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DocumentChanged([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Document Document, [System.Runtime.InteropServices.In()] int UniqueID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string OldWorkingFile, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewWorkingFile);
    }
    
    /// <summary>
    /// The nine delegates that follow copy the nine IDocumentsEvents signatures one for one,
    /// including the marshalling attributes. ComVisible(false) keeps them out of anything exported
    /// to COM, so they serve only as managed handler types. If an event method's signature changes,
    /// its delegate must change the same way.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IDocumentsEvents_DocumentAddedEventHandler ([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Document Document, [System.Runtime.InteropServices.In()] int UniqueID);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IDocumentsEvents_DocumentRemovedEventHandler ([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Document Document, [System.Runtime.InteropServices.In()] int UniqueID);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IDocumentsEvents_DocumentClosedEventHandler ([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Document Document, [System.Runtime.InteropServices.In()] int UniqueID);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IDocumentsEvents_WaitForUIModeEventHandler ([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Document Document, [System.Runtime.InteropServices.In()] int UniqueID);
    
    /// <summary>
    /// Keeps the ref bool Stop parameter of EnterUIMode, so a managed handler bound through this
    /// delegate can still pass a value back.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IDocumentsEvents_EnterUIModeEventHandler ([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Document Document, [System.Runtime.InteropServices.In()] int UniqueID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool Stop);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IDocumentsEvents_LeaveUIModeEventHandler ([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Document Document, [System.Runtime.InteropServices.In()] int UniqueID);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IDocumentsEvents_DocumentActivatedEventHandler ([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Document Document, [System.Runtime.InteropServices.In()] int UniqueID);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IDocumentsEvents_DocumentTitleChangedEventHandler ([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Document Document, [System.Runtime.InteropServices.In()] int UniqueID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Title);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IDocumentsEvents_DocumentChangedEventHandler ([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Document Document, [System.Runtime.InteropServices.In()] int UniqueID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string OldWorkingFile, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewWorkingFile);
    
    /// <summary>
    /// Second IUnknown-based callback interface, with two methods. The same rule applies as for the
    /// document events: slot order follows declaration order, so these two methods must keep their
    /// order.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("722CB5B9-2983-496D-87BF-DABF9DE5B537")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface IEngineEvents {
        
        /// <summary>
        /// Path and Module arrive as BSTR strings, paired with a MODULESTATUS value that tells what
        /// state the named module is in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ModuleStateChange([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Module, MODULESTATUS Status);
        
        /// <summary>
        /// HandleCaller is declared as a 64-bit long and tagged with the LONG_PTR alias from the
        /// type library, so it carries a pointer-sized value. HELPCALLER and HELPTYPE describe
        /// where the request came from and which kind of help is wanted, and HelpItem is an int
        /// chosen in combination with them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Help(HELPCALLER HELPCALLER, [System.Runtime.InteropServices.ComAliasNameAttribute("RendaVan.LONG_PTR")] long HandleCaller, HELPTYPE HELPTYPE, int HelpItem);
    }
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IEngineEvents_ModuleStateChangeEventHandler ([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Module, MODULESTATUS Status);
    
    /// <summary>
    /// Mirrors IEngineEvents.Help parameter for parameter, including the LONG_PTR alias on
    /// HandleCaller.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IEngineEvents_HelpEventHandler (HELPCALLER HELPCALLER, [System.Runtime.InteropServices.ComAliasNameAttribute("RendaVan.LONG_PTR")] long HandleCaller, HELPTYPE HELPTYPE, int HelpItem);
    
    /// <summary>
    /// Dual, dispatchable collection interface. The vtable path binds methods by declaration order,
    /// while late-bound IDispatch callers bind them by DispId, so both the order and the ids must
    /// stay as they are. Inheriting IEnumerable lets managed code use foreach over the collection.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("347B38A4-2A0C-4A58-B47C-DBB9763AAAD1")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    public interface IDocuments : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard COM id for the new-enumerator member. The custom marshaler
        /// wraps the IEnumVARIANT returned by the engine as a System.Collections.IEnumerator, which
        /// is what makes foreach work. FHidden and FRestricted keep this member out of type-library
        /// browsing and scripting. The marshaler type name is split across two string literals that
        /// the compiler joins into one constant.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute((System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Takes no arguments and returns the new Document as an interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Document Add();
        
        /// <summary>
        /// Item is marshalled as a VARIANT, per UnmanagedType.Struct on an object, so the caller
        /// can pass any value that fits in a VARIANT. The engine decides which values it accepts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void Remove([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item);
        
        /// <summary>
        /// Looks a document up by an int; the document events carry an int parameter of the same
        /// name, UniqueID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Document ItemByUniqueID([System.Runtime.InteropServices.In()] int UniqueID);
    }
    
    /// <summary>
    /// Dual engine interface. Its DispIds do not follow declaration order (22 comes before 21, then
    /// 50 to 59), which is harmless for late binding but means vtable order and DispId must each be
    /// kept as declared.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("49051EE2-FE83-44EA-9B4B-40E1F98BF631")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    public interface IEngine {
        
        /// <summary>
        /// Setter for a folder path keyed by DIALOG_FOLDER. GetDialogFolderPath reads the value
        /// back for the same key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(22)]
        void SetDialogFolderPath([System.Runtime.InteropServices.In()] DIALOG_FOLDER Type, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(21)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetDialogFolderPath([System.Runtime.InteropServices.In()] DIALOG_FOLDER Type);
        
        /// <summary>
        /// All four BSTR parameters have C# default values, so callers may leave out any trailing
        /// ones. Defaults are built into each caller's call site, so changing them here affects
        /// only callers that are recompiled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(50)]
        void Init([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CompanyName = "", [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductName = "", [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string OEMLicenseFileName = "", [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string OEMLicenseKey = "");
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(51)]
        void SetDefaults();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(52)]
        void SaveSettings([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(53)]
        void LoadSettings([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// OEMID and OEMPW are passed as plain ints next to the license file name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(54)]
        void LoadLicenseFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.In()] int OEMID, [System.Runtime.InteropServices.In()] int OEMPW);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(55)]
        bool IsMultiPageFormat([System.Runtime.InteropServices.In()] IMF_FORMAT ImgFileFormat);
        
        /// <summary>
        /// Returns one string as the method result and a second string, Name, through the out
        /// parameter, both for the given int error. Both cross as BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(56)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetErrorInfo([System.Runtime.InteropServices.In()] int Error, [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Name);
        
        /// <summary>
        /// GetWFFileInfo reads a WFDescInfo for the file passed in. GetEmptyWFInfo, further down,
        /// returns one without taking a file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(57)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        WFDescInfo GetWFFileInfo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// Returns a Links collection chosen by LINKTYPE. The method shares its name with its
        /// return type, which C# allows because one is a member and the other is a type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(58)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Links Links([System.Runtime.InteropServices.In()] LINKTYPE Type);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(59)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        WFDescInfo GetEmptyWFInfo();
    }

    /// <summary>
    /// Dual interface for operations on one image. Many members take an IMAGEINDEX that defaults to
    /// II_CURRENT, so leaving it out targets the current image. DispId 70, on DetectPunchHoles, is
    /// declared between 63 and 64, so the vtable position and the dispatch id of each member are
    /// independent, and both must be kept.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("D55E80BF-0528-4EE3-B917-F7786FCE7288")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    public interface IImage {
        
        /// <summary>
        /// With no argument this behaves like ImageInfo(IMAGEINDEX.II_CURRENT), since the compiler
        /// fills in the default at the call site.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ImageInfo ImageInfo([System.Runtime.InteropServices.In()] IMAGEINDEX Image = IMAGEINDEX.II_CURRENT);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        bool Paletted([System.Runtime.InteropServices.In()] IMAGEINDEX Image = IMAGEINDEX.II_CURRENT);
        
        /// <summary>
        /// The palette comes back as a VARIANT wrapped in an object, so callers must cast it to
        /// whatever concrete type the engine returns. Paletted, just above, can be checked first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Palette([System.Runtime.InteropServices.In()] IMAGEINDEX Image = IMAGEINDEX.II_CURRENT);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(50)]
        bool MatchFileFormat([System.Runtime.InteropServices.In()] IMF_FORMAT ImgFileFormat);
        
        /// <summary>
        /// Rect is passed by reference as a pointer to an IPRORECT and marked In for direction. The
        /// result is a separate MemoryBitmap object rather than a change to the image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(51)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MemoryBitmap GetToMemory([System.Runtime.InteropServices.In()] IMAGEINDEX Image, [System.Runtime.InteropServices.In()] ref IPRORECT Rect);
        
        /// <summary>
        /// Takes the point by reference in the coordinate space of SrcImage and returns a new
        /// IPROPOINT by value in the space of DstImage. Passing the same index for both is allowed
        /// by the signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(52)]
        IPROPOINT TransformCoordinates([System.Runtime.InteropServices.In()] IMAGEINDEX SrcImage, [System.Runtime.InteropServices.In()] ref IPROPOINT Point, [System.Runtime.InteropServices.In()] IMAGEINDEX DstImage);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(53)]
        bool IsBlank();
        
        /// <summary>
        /// Returns an IMG_ROTATE value and puts an int Slope in the out parameter. Deskew takes an
        /// int Slope of the same type, so the detected slope can be passed straight to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(54)]
        IMG_ROTATE DetectSkew([System.Runtime.InteropServices.Out()] out int Slope);
        
        /// <summary>
        /// Acts on the image in place and returns nothing, as do most of the cleanup methods that
        /// follow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(55)]
        void Deskew([System.Runtime.InteropServices.In()] int Slope);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(56)]
        void Despeckle();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(57)]
        void Invert([System.Runtime.InteropServices.In()] ref IPRORECT Rect);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(58)]
        void Rotate([System.Runtime.InteropServices.In()] IMG_ROTATE Rotation);
        
        /// <summary>
        /// Only Conversion is required. For example, Convert2BW(c) is compiled as Convert2BW(c, 50,
        /// 127, IMG_RESENH.RE_NO), so a caller that passes 60 for Brightness still gets Threshold
        /// 127 and no resolution enhancement.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(59)]
        void Convert2BW([System.Runtime.InteropServices.In()] IMG_CONVERSION Conversion, [System.Runtime.InteropServices.In()] int Brightness = 50, [System.Runtime.InteropServices.In()] int Threshold = 127, [System.Runtime.InteropServices.In()] IMG_RESENH ResolEnh = IMG_RESENH.RE_NO);
        
        /// <summary>
        /// DC is a pointer-sized value, declared as long with the LONG_PTR alias. Unlike Invert or
        /// Fill, both rectangles here are passed by value, so the engine gets copies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(60)]
        void Render([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasNameAttribute("RendaVan.LONG_PTR")] long DC, [System.Runtime.InteropServices.In()] IPRORECT SourceRect, [System.Runtime.InteropServices.In()] IPRORECT DestRect, [System.Runtime.InteropServices.In()] IMAGEINDEX Image = IMAGEINDEX.II_CURRENT);
        
        /// <summary>
        /// Renders the SourceRect area into a new MemoryBitmap of DestSize. RenderToMemoryByParams,
        /// below, takes the same first three arguments plus stretch, line order, RGB order and
        /// Strict.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(61)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MemoryBitmap RenderToMemory([System.Runtime.InteropServices.In()] IPRORECT SourceRect, [System.Runtime.InteropServices.In()] IPROSIZE DestSize, [System.Runtime.InteropServices.In()] IMAGEINDEX Image = IMAGEINDEX.II_CURRENT);
        
        /// <summary>
        /// Both results come back through out parameters: Source as a BSTR and the page as an int.
        /// The out parameter is named PageNamber.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(62)]
        void GetOrigin([System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Source, [System.Runtime.InteropServices.Out()] out int PageNamber);
        
        /// <summary>
        /// Unlike the no-argument Despeckle, this form limits the work to the Rect passed by
        /// reference and takes a method and a level.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(63)]
        void DespeckleByMethod([System.Runtime.InteropServices.In()] ref IPRORECT Rect, [System.Runtime.InteropServices.In()] DESPECKLE_METHOD Method, [System.Runtime.InteropServices.In()] int Level);
        
        /// <summary>
        /// Takes and returns SAFEARRAYs of IPRORECT records. ROIs limits where to look, and
        /// MinDiameter and MaxDiameter bound the size range. The returned array has the same
        /// marshalled shape as the Holes parameter of RemovePunchHoles, so it can be passed
        /// straight on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(70)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(IPRORECT))]
        System.Array DetectPunchHoles([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(IPRORECT))] System.Array ROIs, [System.Runtime.InteropServices.In()] int MinDiameter, [System.Runtime.InteropServices.In()] int MaxDiameter);
        
        /// <summary>
        /// Holes uses the same SAFEARRAY-of-IPRORECT marshalling as the DetectPunchHoles result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(64)]
        void RemovePunchHoles([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(IPRORECT))] System.Array Holes);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(65)]
        void RemoveBorders([System.Runtime.InteropServices.In()] int MaxWidth);
        
        /// <summary>
        /// Flags is a plain int, not an enum, so valid values are not checked by the compiler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(66)]
        void AutoCrop([System.Runtime.InteropServices.In()] int LeftRightMargin, [System.Runtime.InteropServices.In()] int TopBottomMargin, [System.Runtime.InteropServices.In()] int Flags);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(67)]
        void Erode([System.Runtime.InteropServices.In()] ERO_DIL_TYPE Type);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(68)]
        void Dilate([System.Runtime.InteropServices.In()] ERO_DIL_TYPE Type);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(69)]
        void Convert([System.Runtime.InteropServices.In()] int BitsPerPixel, [System.Runtime.InteropServices.In()] int Flags);
        
        /// <summary>
        /// Color is a uint with the OLE_COLOR alias. The area to fill is given by reference, and
        /// its behaviour is chosen by a FILLAREA_FLAGS value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(71)]
        void Fill([System.Runtime.InteropServices.In()] ref IPRORECT Rect, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint Color, [System.Runtime.InteropServices.In()] FILLAREA_FLAGS Flags);
        
        /// <summary>
        /// Strict is the only parameter without an In attribute, though as a bool passed by value
        /// it still only flows into the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(72)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MemoryBitmap RenderToMemoryByParams([System.Runtime.InteropServices.In()] IPRORECT SourceRect, [System.Runtime.InteropServices.In()] IPROSIZE DestSize, [System.Runtime.InteropServices.In()] IMAGEINDEX Image, [System.Runtime.InteropServices.In()] IMG_STRETCHMODE StretchMode, [System.Runtime.InteropServices.In()] IMG_LINEORDER LineOrder, [System.Runtime.InteropServices.In()] IMG_RGBORDER RGBOrder, bool Strict);
        
        /// <summary>
        /// The source image is passed as an Image interface pointer, and both rectangles go by
        /// reference, one for where to read from and one for where to write to.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(73)]
        void Copy([System.Runtime.InteropServices.In()] ref IPRORECT RectTarget, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Image ImageSource, [System.Runtime.InteropServices.In()] ref IPRORECT RectSource);
        
        /// <summary>
        /// Takes the same target, source image and source rectangle as Copy, plus an OLE_COLOR
        /// value passed as a uint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(74)]
        void Merge([System.Runtime.InteropServices.In()] ref IPRORECT RectTarget, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Image ImageSource, [System.Runtime.InteropServices.In()] ref IPRORECT RectSource, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint Color);
    }
}
