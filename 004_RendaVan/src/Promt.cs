/*
 * Declares the managed COM interop surface for the WF components. It has three coclass wrappers
 * whose extern methods the runtime forwards to the underlying COM object, and enums for origin,
 * processing mode, severity and step type. It also has a parameter struct marshaled as a BSTR name
 * plus a VARIANT value, and integer bit masks for step flags. The wrapper classes hold no managed
 * state, so every call crosses into COM with marshaling fixed by each member's attributes.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace RendaVan
{
	/// <summary>
	/// The Guid names the COM class the runtime creates for this wrapper, and
	/// ClassInterfaceType.None stops any extra class interface from being generated.
	/// </summary>
	[ComImport, Guid("A9026068-1018-4298-8C7A-C1F5539A0704"), ClassInterface(ClassInterfaceType.None)]
	public class WFInfoTagsClass : IWFInfoTags, WFInfoTags, IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard new-enum dispatch id. The custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator so foreach works, and the hidden and restricted flags
		/// keep it out of late-bound member lists.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
	}
	[Guid("87271588-6530-487F-9DC6-542D434B80BE")]
	public enum WFORIGIN
	{
		WO_UNKNOWN,
		WO_USERDEFINED,
		WO_INSTANT,
		/// <summary>
		/// WO_SIZE is 3, the count of the members before it, so it marks a bound rather than an
		/// origin.
		/// </summary>
		WO_SIZE
	}
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("CAE5ABD9-17A6-4688-A477-F5132CFC8E1D")]
	public class WFObjectsClass : IWFObjects, WFObjects, IEnumerable
	{
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")][TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// Looks up one object by its integer unique ID, and the result arrives as a COM interface
		/// pointer.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern WFObject ItemByUniqueID([In] int ID);
	}
	/// <summary>
	/// Sequential layout with Pack = 8 fixes field order and alignment for the native side, and
	/// Value can carry any type a VARIANT supports.
	/// </summary>
	[Guid("7562BB6D-7FD5-4EE9-ABFA-2BEFBA993D4D"), StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct WFPARAMETER
	{
		[MarshalAs(UnmanagedType.BStr)]
		public string Name;
		[MarshalAs(UnmanagedType.Struct)]
		public object Value;
	}
	[Guid("BFBF7152-87FB-49A0-8B41-E75F0C3BCA84")]
	public enum WFPROCMODE
	{
		WPM_UNKNOWN,
		WPM_FLAT_MODE,
		WPM_REAL_MODE,
		WPM_LINEAR_MODE,
		/// <summary>
		/// WPM_SIZE is 4, the count of the members before it.
		/// </summary>
		WPM_SIZE
	}
	[Guid("2EB7E54C-1F8E-4060-81AA-BA1B285F239C")]
	public enum WFSEVERITY
	{
		/// <summary>
		/// Severities are single bits 1, 2 and 4 so they can be combined, and WFS_ALL = 7 is 1|2|4.
		/// </summary>
		WFS_UNKNOWN,
		WFS_INFO,
		WFS_WARNING = 2,
		WFS_ERROR = 4,
		WFS_ALL = 7
	}
	[Guid("BF35B342-8429-4961-9EE7-CF8A0E8DEB2E")]
	public enum WFSTEP_TYPE
	{
		WFSTEP_UNKNOWN,
		WFSTEP_LOADIMAGE,
		WFSTEP_OPENOPD,
		WFSTEP_SCANIMAGE,
		WFSTEP_EXPORTDOC,
		WFSTEP_ZONETEMP,
		WFSTEP_RECOGNIZE,
		WFSTEP_SAVEOPD,
		WFSTEP_PROOF,
		WFSTEP_IMGPREPROCESS,
		WFSTEP_DOCTODOC,
		WFSTEP_QUICKCONVERT,
		WFSTEP_LOADCAMERAIMAGE,
		WFSTEP_MARKTEXT,
		WFSTEP_FORMDATAEXT
	}
	/// <summary>
	/// PageBusy has DispId 0, the dispatch value id, and DefaultMember makes it the default member
	/// for late-bound callers.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), DefaultMember("PageBusy"), Guid("18BD60C8-AB7E-48E5-AFE0-5920EBC6CE9B")]
	public class WFProcInfoClass : IWFProcInfo, WFProcInfo
	{
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool PageBusy([In] int PageIndex);
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool WFStepBusy([In] int StepIndex);
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int PageProcType([In] int PageIndex, [MarshalAs(UnmanagedType.Struct)] out object StepType);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool ActiveUIStep([In] int StepIndex);
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsWFStepBusyEx([In, MarshalAs(UnmanagedType.BStr)] string clsid, [In, MarshalAs(UnmanagedType.BStr)] string IID, [In] WFSTEP_TYPE StepType);
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int QueryNewDocPage([In] int Position);
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool PageBusyByID([In] int UniqueID);
		/// <summary>
		/// Same as PageProcType, but the page is chosen by unique ID instead of position.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		public virtual extern int PageProcTypeByID([In] int UniqueID, [MarshalAs(UnmanagedType.Struct)] out object StepType);
	}
	public static class WFStepFlag
	{
		/// <summary>
		/// 268435456 is 0x10000000 and 536870912 is 0x20000000, above the highest CWFF bit (8192 =
		/// 0x2000), so both can be OR'ed with CWFF masks without overlap.
		/// </summary>
		public const int IWFT_WFS_DIRECT = 268435456;
		public const int IWFT_WFS_SEPARATE = 536870912;
		/// <summary>
		/// Each CWFF value is a distinct power of two, and zero sets no bit, so test membership
		/// with (flags &amp; mask) != 0.
		/// </summary>
		public const int CWFF_UNKNOWN = 0;
		public const int CWFF_INPUTLINK = 1;
		public const int CWFF_QUICKCONV = 2;
		public const int CWFF_LOADIMG = 4;
		public const int CWFF_PREPROCIMG = 8;
		public const int CWFF_ZONEIMG = 16;
		public const int CWFF_RECOGNIZE = 32;
		public const int CWFF_PROOFREAD = 64;
		public const int CWFF_EXPORTDOC = 128;
		public const int CWFF_OUTPUTLINK = 256;
		public const int CWFF_SCANIMAGE = 512;
		public const int CWFF_LOADOPD = 1024;
		public const int CWFF_SAVEOPD = 2048;
		public const int CWFF_MARKTEXT = 4096;
		public const int CWFF_FORMDATAEXT = 8192;
	}
}
