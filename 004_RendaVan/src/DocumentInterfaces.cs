/*
 * Declares managed views of COM interfaces so .NET code can drive a document object through
 * IDocument and receive its callbacks through IDocumentCheckEvents and IDocumentEvents. The
 * runtime uses the attributes to marshal each call: strings travel as BSTRs, object parameters as
 * VARIANTs, and interface-typed parameters and results as COM interface pointers. No interface
 * here has an implementation; calls reach whatever COM object stands behind it. The delegate types
 * at the end repeat the event method signatures one for one, so a handler for each callback can be
 * written against the same parameter lists.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace RendaVan { 
	/// <summary>
	/// Being dual, the interface can be called through its vtable or late bound through IDispatch,
	/// so both the declaration order of members and each DispId must stay as they are; reordering
	/// members shifts vtable slots and changes which method a call reaches, and renumbering a
	/// DispId does the same for late-bound calls.
	/// </summary>
	[	
		ComImport,
		TypeLibType(((short) (TypeLibTypeFlags.FDispatchable 
							| TypeLibTypeFlags.FDual 
							| TypeLibTypeFlags.FNonExtensible))), 
		DefaultMember("Engine"),
		Guid("E9CAA62F-7A33-4717-A5E2-F9A6CC35B426")
	]
	public interface IDocument
	{
		[DispId(54)] 
		void Open([In, MarshalAs(UnmanagedType.BStr)] string DocName);

		[DispId(55)] 
		void Close();

		/// <summary>
		/// Optional object parameters marshal as VARIANT; when a caller omits one, C# passes
		/// Type.Missing, which COM interop sends as a VT_ERROR VARIANT holding
		/// DISP_E_PARAMNOTFOUND, so the callee can tell an omitted argument from a supplied one.
		/// </summary>
		[DispId(56)] 
		void Save([In, Optional, MarshalAs(UnmanagedType.Struct)] object DocName);

		[DispId(57)] 
		void SetDefaults();

		[DispId(58)] 
		void LoadSettings([In, MarshalAs(UnmanagedType.BStr)] string SettingFile);

		[DispId(59)] 
		void SaveSettings([In, MarshalAs(UnmanagedType.BStr)] string SettingFile);

		[DispId(60)] 
		void ClearModified();

		/// <summary>
		/// The -1 and empty-string defaults are C# optional values compiled into each call site, so
		/// changing them here only affects callers that are recompiled.
		/// </summary>
		[DispId(61)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Page LoadImage(
			[In, MarshalAs(UnmanagedType.BStr)] string FileName = "", 
			[In] int InsertPos = -1, 
			[In] int IMAGEINDEX = -1);

		[DispId(62)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Page ScanImage(
			[In, MarshalAs(UnmanagedType.Interface)] Scanner UsedScanner,
			[In] int InsertPos = -1);

		[DispId(63)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Page LoadBitmap(
			[In, MarshalAs(UnmanagedType.Interface)] MemoryBitmap Bitmap,
			[In] int InsertPos = -1);

		/// <summary>
		/// Only FileName and Format are required; the five trailing VARIANTs can each be omitted
		/// independently, and named arguments let a caller pass Range without giving MultiPage.
		/// </summary>
		[DispId(64)] 
		void SaveImages(
			[In, MarshalAs(UnmanagedType.BStr)] string FileName,
			[In] IMF_FORMAT Format,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object MultiPage,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Range,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object NumberingBase,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object NumberingDigits,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object IMAGEINDEX );

		[DispId(65)] 
		void ImagePreprocess(
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Pages);

		/// <summary>
		/// Embedded is a System.Boolean in a COM interface, so by default it marshals as a two-byte
		/// VARIANT_BOOL rather than a four-byte Win32 BOOL.
		/// </summary>
		[DispId(66)] 
		void SetPreprocessTemplate(
			[In, MarshalAs(UnmanagedType.BStr)] string Name,
			[In] bool Embedded );

		/// <summary>
		/// Both results come back through out parameters; the BSTR the callee returns for Name is
		/// converted to a managed string and then freed by the marshaler.
		/// </summary>
		[DispId(67)]
		void GetPreprocessTemplate(
			[Out, MarshalAs(UnmanagedType.BStr)] out string Name,
			out bool Embedded );

		[DispId(68)]
		void ApplyPreprocessTemplate(
			[In, MarshalAs(UnmanagedType.BStr)] string Name,
			[In] bool Embedded,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Pages );

		[DispId(69)] 
		void LocateZones(
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Pages);

		[DispId(70)] 
		void CDImport(
			[In] CD_TYPE Type,
			[In, MarshalAs(UnmanagedType.BStr)] string Name,
			[In, MarshalAs(UnmanagedType.BStr)] string FileName);

		[DispId(71)] 
		void CDExport(
			[In] CD_TYPE Type,
			[In, MarshalAs(UnmanagedType.BStr)] string Name,
			[In, MarshalAs(UnmanagedType.BStr)] string FileName);

		[DispId(72)] 
		void CDRemove(
			[In] CD_TYPE Type,
			[In, MarshalAs(UnmanagedType.BStr)] string Name);
	
		/// <summary>
		/// CDCount, CDName and CDNameEx all take a CD_TYPE, so a caller walking entries by index
		/// passes the same CD_TYPE to the count and to each name lookup.
		/// </summary>
		[DispId(73)] 
		int CDCount(
			[In] CD_TYPE Type );

		[DispId(74)] 
		[return: MarshalAs(UnmanagedType.BStr)]
		string CDName(
			[In] CD_TYPE Type,
			[In] int Index);
	
		[DispId(75)] 
		void CDSetData(
			[In] CD_TYPE Type,
			[In, MarshalAs(UnmanagedType.BStr)] string Name,
			[In, MarshalAs(UnmanagedType.Struct)] object Data );

		[DispId(76)] 
		[return: MarshalAs(UnmanagedType.Struct)]
		object CDGetData(
			[In] CD_TYPE Type,
			[In, MarshalAs(UnmanagedType.BStr)] string Name );
	
		[DispId(77)] 
		void ApplyZoneTemplate(
			[In, MarshalAs(UnmanagedType.BStr)] string Name,
			[In] bool Embedded,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Pages );

		[DispId(78)] 
		void ApplyFormTemplate(
			[In, MarshalAs(UnmanagedType.BStr)] string Name,
			[In] bool Embedded,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Pages );

		[DispId(79)] 
		void SetTrainingData(
			[In, MarshalAs(UnmanagedType.BStr)] string Name,
			[In] bool Embedded );

		[DispId(80)] 
		void GetTrainingData(
			[Out, MarshalAs(UnmanagedType.BStr)] out string Name,
			out bool Embedded );

		[DispId(81)] 
		void GetUserDictionary(
			[Out, MarshalAs(UnmanagedType.BStr)] out string Name,
			out bool Embedded,
			[Out, Optional, MarshalAs(UnmanagedType.Struct)] out object SectionName );

		[DispId(82)] 
		void SetUserDictionary(
			[In, MarshalAs(UnmanagedType.BStr)] string Name,
			[In] bool Embedded,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object SectionName );

		[DispId(83)] 
		void Recognize(
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Pages );

		/// <summary>
		/// DefaultParameterValue gives the marshaler the value to send for FileName when a caller
		/// leaves it out, while an omitted Pages goes as a missing VARIANT like the other optional
		/// objects.
		/// </summary>
		[DispId(84)] 
		void ConvertResults(
			[In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string FileName,
			[In, Optional, MarshalAs(UnmanagedType.Interface)] Converter Converter,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Pages );

		[DispId(85)] 
		void ExecuteWorkflow([In, MarshalAs(UnmanagedType.BStr)] string FileName );

		[DispId(86)] 
		void SetDropoutColorWeights([In] int Red, [In] int Green, [In] int Blue );

		[DispId(87)] 
		void GetDropoutColorWeights([Out] out int Red, out int Green, out int Blue );

		/// <summary>
		/// ComAliasName only records in the type library that Color is an OLE_COLOR; at run time it
		/// is a plain 32-bit unsigned value passed by value.
		/// </summary>
		[DispId(88)] 
		void SetThumbnailImgInfo(
			[In, MarshalAs(UnmanagedType.Interface)] ImageInfo Info,
			[In] [ComAliasName("stdole.OLE_COLOR")] uint Color );

		[DispId(89)] 
		void GetThumbnailImgInfo(
			[Out, MarshalAs(UnmanagedType.Interface)] out ImageInfo Info,
			[ComAliasName("stdole.OLE_COLOR"), Out] out uint Color );

		[DispId(90)] 
		void ProcessPages(
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Images,
			[In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string OutputFileName,
			[In, Optional, MarshalAs(UnmanagedType.Interface)] Converter Converter );

		[DispId(93)] 
		void SetZoneTemplate(
			[In, MarshalAs(UnmanagedType.BStr)] string Name,
			[In] bool Embedded );

		[DispId(94)] 
		void GetZoneTemplate
			([Out, MarshalAs(UnmanagedType.BStr)] out string Name, 
			out bool Embedded );

		/// <summary>
		/// Where CDName returns only the name, CDNameEx returns the name and FullPath together
		/// through two out BSTRs.
		/// </summary>
		[DispId(97)] 
		void CDNameEx(
			[In] CD_TYPE Type,
			[In] int Index, 
			[Out, MarshalAs(UnmanagedType.BStr)] out string Name,
			[Out, MarshalAs(UnmanagedType.BStr)] out string FullPath );

		[DispId(99)] 
		void EnableUIMode([In] bool Enable);

		/// <summary>
		/// WordList is declared as object, so it travels as a VARIANT, and the result arrives as a
		/// COM interface pointer wrapped for managed use.
		/// </summary>
		[DispId(109)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SearchText GetFindText([In] int Page, [In] int Position, [In, MarshalAs(UnmanagedType.Struct)] object WordList, [In] FINDTEXTFLAG Flags, [In] int WordEnvLen);

		[DispId(112)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetDocumentProperty([In] DOCUMENT_PROPERTY Type);

		[DispId(113)] 
		void SetDocumentProperty([In] DOCUMENT_PROPERTY Type, [In, MarshalAs(UnmanagedType.BStr)] string Value);

		[DispId(117)] 
		void CleanBuffers();
	}

	/// <summary>
	/// Based on IUnknown, so the document object calls it only through its vtable, with no DispIds;
	/// an implementing class must keep Check's signature exactly as declared.
	/// </summary>
	[
		ComImport,
		InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
		Guid("DB6521E0-D772-427B-A833-97F60CE53F94"),
		TypeLibType(TypeLibTypeFlags.FOleAutomation)
	]
	public interface IDocumentCheckEvents
	{
		/// <summary>
		/// Opinion is passed by reference in both directions, so a handler reads the incoming
		/// value, may overwrite it, and the changed value returns to the caller.
		/// </summary>
		void Check(
			[In, MarshalAs(UnmanagedType.Interface)] Document Document, 
			[In] int Page, 
			[In] int Zone, 
			[In, MarshalAs(UnmanagedType.BStr)] string Word, 
			[In, Out] ref CHECKWORDRETURNCODE Opinion );
	}

	/// <summary>
	/// Also vtable-only, so callbacks reach these methods by slot position; inserting or reordering
	/// methods here would route each notification to the wrong handler.
	/// </summary>
	[
		ComImport,
		InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
		TypeLibType(TypeLibTypeFlags.FOleAutomation),
		Guid("EDD5CBB2-C29D-43B2-AC44-F073DE5731DD")
	]
	public interface IDocumentEvents
	{
		/// <summary>
		/// Every notification in this interface carries the Document together with an int UniqueID.
		/// </summary>
		void DocumentLoaded([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);

		void DocumentSaved([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);

		void DocumentClosed([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);

		void ThumbnailsChanged(
			[In, MarshalAs(UnmanagedType.Interface)] Document Document, 
			[In] int UniqueID, 
			[In] int Width, [In] int Height, 
			[In, ComAliasName("stdole.OLE_COLOR")] uint BackColor);

		void StatisticsChanged([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);

		void TitleChanged([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID, [In, MarshalAs(UnmanagedType.BStr)] string Title);

		void ZoningSettingsChanged([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);

		/// <summary>
		/// CanContinue is a ref bool, so the handler's assignment flows back to the caller; as a
		/// Boolean in a COM interface it marshals as VARIANT_BOOL.
		/// </summary>
		void CanContinue(
			[In, MarshalAs(UnmanagedType.Interface)] Document Document, 
			[In] int UniqueID, 
			[In, Out] ref bool CanContinue);
	}

	/// <summary>
	/// ComVisible(false) keeps these delegates out of any type library exported from the assembly;
	/// their parameter lists and marshaling attributes copy the matching event methods so a sink
	/// can forward each call unchanged.
	/// </summary>
	[ComVisible(false)]
	public delegate void IDocumentCheckEvents_CheckEventHandler(
		[In, MarshalAs(UnmanagedType.Interface)] Document Document, 
		[In] int Page, 
		[In] int Zone, 
		[In, MarshalAs(UnmanagedType.BStr)] string Word, 
		[In, Out] ref CHECKWORDRETURNCODE Opinion);

	[ComVisible(false)]
	public delegate void IDocumentEvents_DocumentLoadedEventHandler(
		[In, MarshalAs(UnmanagedType.Interface)] Document Document,
		[In] int UniqueID);

	[ComVisible(false)]
	public delegate void IDocumentEvents_DocumentSavedEventHandler(
		[In, MarshalAs(UnmanagedType.Interface)] Document Document,
		[In] int UniqueID);

	[ComVisible(false)]
	public delegate void IDocumentEvents_DocumentClosedEventHandler(
		[In, MarshalAs(UnmanagedType.Interface)] Document Document,
		[In] int UniqueID);

	[ComVisible(false)]
	public delegate void IDocumentEvents_ThumbnailsChangedEventHandler(
		[In, MarshalAs(UnmanagedType.Interface)] Document Document, 
		[In] int UniqueID, 
		[In] int Width, 
		[In] int Height,
		[In, ComAliasName("stdole.OLE_COLOR")] uint BackColor);

	[ComVisible(false)]
	public delegate void IDocumentEvents_StatisticsChangedEventHandler(
		[In, MarshalAs(UnmanagedType.Interface)] Document Document,
		[In] int UniqueID);

	[ComVisible(false)]
	public delegate void IDocumentEvents_TitleChangedEventHandler(
		[In, MarshalAs(UnmanagedType.Interface)] Document Document, 
		[In] int UniqueID, 
		[In, MarshalAs(UnmanagedType.BStr)] string Title);

	[ComVisible(false)]
	public delegate void IDocumentEvents_ZoningSettingsChangedEventHandler(
		[In, MarshalAs(UnmanagedType.Interface)] Document Document,
		[In] int UniqueID);

	/// <summary>
	/// The ref parameter keeps the same in-out behaviour as IDocumentEvents.CanContinue, so a
	/// delegate invoked from a sink can change the value the caller sees.
	/// </summary>
	[ComVisible(false)]
	public delegate void IDocumentEvents_CanContinueEventHandler(
		[In, MarshalAs(UnmanagedType.Interface)] Document Document, 
		[In] int UniqueID, 
		[In, Out] ref bool CanContinue);
}
