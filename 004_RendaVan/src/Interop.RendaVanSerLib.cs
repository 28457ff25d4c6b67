/*
 * Declares the managed side of a workflow-handler COM library: three enums whose numbers must
 * match the unmanaged definitions, a static set of option bit constants, and WFHandlerClass, a
 * ComImport class whose extern members are forwarded by the runtime to the underlying COM object.
 * A caller typically builds a workflow through the handler's parameter and creation calls,
 * receives a WFDescInfo describing it, then starts, pauses or stops execution. UISTEP_IVMODE
 * values travel into UIStepIntervention. Enumeration of the handler goes through the COM
 * enumerator exposed by GetEnumerator.
 */
namespace RendaVan
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    /// <summary>
    /// The Guid attribute gives the enum a fixed identity on the COM side, and each value crosses
    /// the boundary as its number, so renumbering a member changes what the unmanaged code
    /// receives.
    /// </summary>
    [Guid("283A1A99-D3DA-4077-8316-52C90793BCF3")]
    public enum UISTEP_IVMODE
    {
        
        IVM_UNKNOWN = 0,
        
        IVM_MPROC_THIS = 1,
        
        IVM_CANCEL_THIS = 2,
        
        IVM_MPROC_ALL = 3,
        
        IVM_CANCEL_ALL = 4,
        
        /// <summary>
        /// Equals the count of the preceding members (0 through 4), one past the last real mode.
        /// </summary>
        IVM_SIZE = 5,
    }
    
    /// <summary>
    /// The values run contiguously from 0 to 21 and must keep these numbers to stay in step with
    /// the unmanaged enum of the same Guid.
    /// </summary>
    [Guid("28031955-AE8C-4BF4-BA02-A90D6113BE23")]
    public enum UNDOREDOTYPE
    {
        
        URT_NONE = 0,
        
        URT_REMOVEPAGE = 1,
        
        URT_MOVEPAGE = 2,
        
        URT_INSERTPAGE = 3,
        
        URT_FINDADDITIONALZONES = 4,
        
        URT_DELETEZONE = 5,
        
        URT_FORMATTERCMD = 6,
        
        URT_CHANGETABLELINE = 7,
        
        URT_ZONESHAPECHANGE = 8,
        
        URT_CONTENTCHANGE = 9,
        
        URT_ZONETYPECHANGE = 10,
        
        URT_NEWZONE = 11,
        
        URT_ADDRECT = 12,
        
        URT_SUBRECT = 13,
        
        URT_NEWHORIZONTALTABLELINE = 14,
        
        URT_NEWVERTICALTABLELINE = 15,
        
        URT_MOVEHORIZONTALTABLELINE = 16,
        
        URT_MOVEVERTICALTABLELINE = 17,
        
        URT_DELETEHORIZONTALTABLELINE = 18,
        
        URT_DELETEVERTICALTABLELINE = 19,
        
        URT_DELETEALLTABLELINEREMOVECELLS = 20,
        
        URT_DELETEALLTABLELINE = 21,
    }
    
    /// <summary>
    /// Each value is a plain number shared with the COM library, so members must not be reordered
    /// or renumbered.
    /// </summary>
    [Guid("84BA0DAF-CDCE-4673-9BBC-EF9458237D86")]
    public enum WFEXEC_STATE
    {
        
        WFES_UNKNOWN = 0,
        
        WFES_INVALIDWF = 1,
        
        WFES_INACTIVE = 2,
        
        WFES_ACTIVE = 3,
        
        WFES_PAUSED = 4,
        
        WFES_STOPPED = 5,
        
        WFES_CANCELLED = 6,
        
        WFES_CANCELLING = 7,
        
        WFES_PAUSING = 8,
        
        WFES_WAITINGFORUSER = 9,
        
        WFES_FAILURE = 10,
        
        /// <summary>
        /// One past WFES_FAILURE (10), so it equals the number of the other states.
        /// </summary>
        WFES_SIZE = 11,
    }
    
    /// <summary>
    /// Each option is a distinct single bit (1, 2, 4, 8, 16), so several can be combined with
    /// bitwise OR; for example WFHOPT_CREATE_WATCHDOG_THREAD | WFHOPT_SEL_ALL_NEW_DOC_PAGES gives
    /// 12.
    /// </summary>
    public static class WFHOption
    {

        public const uint WFHOPT_USE_WFPARAMS_INSTEAD_SID = 1;

        public const uint WFHOPT_USE_SID_INSTEAD_WFPARAMS = 2;

        public const uint WFHOPT_CREATE_WATCHDOG_THREAD = 4;

        public const uint WFHOPT_SEL_ALL_NEW_DOC_PAGES = 8;

        public const uint WFHOPT_SEL_FIRST_NEW_DOC_PAGE = 16;

        [MarshalAs(UnmanagedType.BStr)]
        public const string MDN_CURRENTWFHOPT = "crwfhopt";
    }
    
	/// <summary>
	/// ComImport with ClassInterfaceType.None means no class interface is generated: the runtime
	/// creates the COM object under this Guid and routes each extern call through the implemented
	/// interfaces. The ComSourceInterfaces string lists two event source interfaces, separated by
	/// null characters and ended by a double null. DefaultMember names Running, which is not
	/// declared in this class body.
	/// </summary>
	[Guid("993371E1-E246-4402-A13B-247A1D4CF9E8")]
    [ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("RendaVan.DWFHandlerEvents\0RendaVan.IWFHandlerEvents\0\0")]
	[DefaultMember("Running")]
	[ComImport()]
	public class WFHandlerClass : IWFHandler, WFHandler, DWFHandlerEvents_Event, IWFHandlerEvents_Event, System.Collections.IEnumerable {
		
		/// <summary>
		/// Value is marshaled as a VARIANT, so it must be a value the runtime can convert to one;
		/// Name travels as a BSTR.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetTempParam([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.Struct)] object Value, [In] bool ForceUse);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetTempParam([In] [MarshalAs(UnmanagedType.BStr)] string Name);
		
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ClearTempParams();
		
		/// <summary>
		/// Unlike SetTempParam this takes no ForceUse flag, and the value is likewise passed as a
		/// VARIANT.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetWFParam([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.Struct)] object Value);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetWFParam([In] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// The two link type interface identifiers are passed as BSTR strings rather than Guid
        /// values, so they must be in a string form the COM side accepts.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void CreateWF([In] int WFType, [In] [MarshalAs(UnmanagedType.BStr)] string InLinkTypeIID, [In] [MarshalAs(UnmanagedType.BStr)] string OutLinkTypeIID);

        /// <summary>
        /// The ApplyTempParams flag is passed straight through. The result comes back as a COM
        /// interface pointer wrapped by the runtime as a WFDescInfo.
        /// </summary>
        [DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern WFDescInfo FinalizeWF([In] bool ApplyTempParams);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern WFDescInfo LoadWF([In] [MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SaveWF([In] [MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern WFProcInfo StartWorkflow([In] bool SyncMode, [In] WFPROCMODE procMode);

        [DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StopWorkflow();
		
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void PauseWorkflow([In] bool SyncMode);

		/// <summary>
		/// StepIndex selects a step and Mode takes a UISTEP_IVMODE value, which crosses as its
		/// underlying number.
		/// </summary>
		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UIStepIntervention([In] int StepIndex, [In] UISTEP_IVMODE Mode);
	 
		/// <summary>
		/// Both arguments are integer flag sets passed unchanged, one for the states required to be
		/// set and one for those required to be clear.
		/// </summary>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AddPagesByState([In] int PageStateFlagSet, [In] int PageStateFlagNotSet);

		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AddPageByIndex([In] int PageIndex);
		
		/// <summary>
		/// Both arguments are VARIANTs; ImgPageList is marked optional, so callers may leave it
		/// out.
		/// </summary>
		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AddWFInput([In] [MarshalAs(UnmanagedType.Struct)] object InputObj, [In] [MarshalAs(UnmanagedType.Struct)] [Optional] object ImgPageList);

		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AddWFOutput([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] [MarshalAs(UnmanagedType.BStr)] string ConverterName);
		
		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool QueryStepSupport([In] [MarshalAs(UnmanagedType.BStr)] string clsid, [In] [MarshalAs(UnmanagedType.BStr)] string IID);

        [DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RemoveAllWFObjects();

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern WFDescInfo CreateNewWF();
        
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator identifier. The custom marshaler turns the
        /// COM enumerator into a .NET IEnumerator so foreach works over the handler; the member is
        /// hidden and restricted in the type library.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
		[return : MarshalAs(UnmanagedType.CustomMarshaler, 
			MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}

}
