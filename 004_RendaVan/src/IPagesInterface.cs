/*
 * Declares the managed view of a COM page collection and its outgoing event interface, so .NET
 * code can call an unmanaged page-list object and receive its notifications. The runtime forwards
 * calls on IPages to the COM object through its vtable or through IDispatch by DispId, converting
 * arguments as the MarshalAs attributes specify. IPagesEvents is the sink whose methods the COM
 * side invokes, and the ten ComVisible(false) delegates repeat those same signatures for managed
 * handlers.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace RendaVan
{
	/// <summary>
	/// The interface is dual, so its methods take vtable slots in declaration order after the
	/// IUnknown and IDispatch members; inserting, removing or reordering members breaks early-bound
	/// calls even when the DispIds are right. GetEnumerator uses DISPID_NEWENUM (unchecked
	/// 0xfffffffc, which is -4 as an int), and EnumeratorToEnumVariantMarshaler wraps the returned
	/// IEnumVARIANT as an IEnumerator so foreach works; the new modifier makes this marshaled
	/// version replace the inherited IEnumerable.GetEnumerator.
	/// </summary>
	[ComImport, Guid("93853645-9551-41dd-b65a-4814b5d78515"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPages : System.Collections.IEnumerable
	{
		// Interface IEnumerable

		[DispId(unchecked((int)0xfffffffc)), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		// Interface Pages

		[DispId(5)]
		void Remove([In, MarshalAs(UnmanagedType.Struct)] object Item);
		/// <summary>
		/// Both positions are marshaled as VARIANTs, so the compiler does not check their type.
		/// </summary>
		[DispId(6)]
		void MoveAt([In, MarshalAs(UnmanagedType.Struct)] object OldPosition, [In, MarshalAs(UnmanagedType.Struct)] object NewPosition);

		[DispId(7)]
		void SelectAll();
		[DispId(8)]
		void DeselectAll();

		/// <summary>
		/// PageIndex is an optional VARIANT that C# callers may leave out. Document is passed as a
		/// COM interface pointer. MovePages and the CopyAll, MoveAll, CopySelected and MoveSelected
		/// variants use the same parameter pattern.
		/// </summary>
		[DispId(9)]
		void CopyPages([In] PAGESTATE PageFlags, [In] PAGESTATE Mask, [In, MarshalAs(UnmanagedType.Interface)] Document Document, [Optional, In(), MarshalAs(UnmanagedType.Struct)] object PageIndex);
		[DispId(10)]
		void MovePages([In] PAGESTATE PageFlags, [In] PAGESTATE Mask, [In, MarshalAs(UnmanagedType.Interface)] Document Document, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PageIndex);

		/// <summary>
		/// Methods taking PageFlags and Mask pass both PAGESTATE values unchanged to the COM
		/// object, which decides how they select pages.
		/// </summary>
		[DispId(11)]
		void RemovePages([In] PAGESTATE PageFlags, [In] PAGESTATE Mask);
		[DispId(12)]
		void RemoveAllPages();
		
        [DispId(13)]
		void CopyAllPages([In, MarshalAs(UnmanagedType.Interface)] Document Document, [Optional, In(), MarshalAs(UnmanagedType.Struct)] object PageIndex);
		[DispId(14)]
		void MoveAllPages([In, MarshalAs(UnmanagedType.Interface)] Document Document, [Optional, In(), MarshalAs(UnmanagedType.Struct)] object PageIndex);

		[DispId(15)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Page ItemByUniqueID([In] int ID);
		[DispId(16)]
		int CountByState([In] PAGESTATE PageFlags, [In] PAGESTATE Mask);
		/// <summary>
		/// Indices and UniqueIDs return a SAFEARRAY of VT_I4, which arrives as a System.Array of
		/// int. Because the static type is Array, callers cast it or use GetValue.
		/// </summary>
		[DispId(17)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
		Array Indices([In] PAGESTATE PageFlags, [In] PAGESTATE Mask);
		[DispId(18)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
		Array UniqueIDs([In] PAGESTATE PageFlags, [In] PAGESTATE Mask);

		[DispId(19)]
		void SelectPages([In] PAGESTATE PageFlags, [In] PAGESTATE Mask);
		[DispId(20)]
		void RemoveSelectedPages();
		
        [DispId(21)]
		void CopySelectedPages([In, MarshalAs(UnmanagedType.Interface)] Document Document, [Optional, In(), MarshalAs(UnmanagedType.Struct)] object PageIndex);
		[DispId(22)]
		void MoveSelectedPages([In, MarshalAs(UnmanagedType.Interface)] Document Document, [Optional, In(), MarshalAs(UnmanagedType.Struct)] object PageIndex);

		/// <summary>
		/// An HRESULT failure from the COM object surfaces here as an exception, since no method is
		/// declared PreserveSig.
		/// </summary>
		[DispId(26)]
		void Undo();
		[DispId(27)]
		void Redo();
	}

	/// <summary>
	/// The delegates mirror the IPagesEvents signatures one for one and are hidden from COM, so
	/// keep each delegate in step with its interface method.
	/// </summary>
	[ComVisible(false)]
	public delegate void IPagesEvents_ActivePageChangedEventHandler ([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int OldPageUniqueID, [In] int NewPageUniqueID, [In] int OldPageIndex, [In] int NewPageIndex);
	[ComVisible(false)]
	public delegate void IPagesEvents_ImageChangedEventHandler ([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int PageIndex);
	[ComVisible(false)]
	public delegate void IPagesEvents_PageInsertedEventHandler ([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int PageIndex);
	[ComVisible(false)]
	public delegate void IPagesEvents_PageMovedEventHandler ([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int OldPageIndex, [In] int NewPageIndex);
	[ComVisible(false)]
	public delegate void IPagesEvents_PageRemovedEventHandler ([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int PageIndex);
	[ComVisible(false)]
	public delegate void IPagesEvents_PageStateChangedEventHandler ([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int PageIndex, [In] PAGESTATE OldPageState, [In] PAGESTATE NewPageState);
	[ComVisible(false)]
	public delegate void IPagesEvents_PagesMovedEventHandler ([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array PageUniqueIDs, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array OldPageIndices, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array NewPageIndices);
	[ComVisible(false)]
	public delegate void IPagesEvents_PagesRemovedEventHandler ([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array PageUniqueIDs, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array PageIndices);
	[ComVisible(false)]
	public delegate void IPagesEvents_PagesReorderedEventHandler ([In, MarshalAs(UnmanagedType.Interface)] Pages Pages);
	[ComVisible(false)]
	public delegate void IPagesEvents_StatisticsChangedEventHandler ([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int PageIndex);

	/// <summary>
	/// This interface derives from IUnknown only, so the COM source calls it strictly by vtable
	/// position. The method order below must match the unmanaged definition, unlike the delegate
	/// order above.
	/// </summary>
	[ComImport, Guid("C43D99DC-3079-480A-9A04-BC950A4277C4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IPagesEvents
	{
		void PageStateChanged([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int PageIndex, [In] PAGESTATE OldPageState, [In] PAGESTATE NewPageState);
		void ActivePageChanged([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int OldPageUniqueID, [In] int NewPageUniqueID, [In] int OldPageIndex, [In] int NewPageIndex);
		void StatisticsChanged([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int PageIndex);
		void PageInserted([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int PageIndex);
		void PageRemoved([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int PageIndex);
		void PagesRemoved([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array PageUniqueIDs, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array PageIndices);
		void PageMoved([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int OldPageIndex, [In] int NewPageIndex);
		void PagesMoved([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array PageUniqueIDs, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array OldPageIndices, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array NewPageIndices);
		void ImageChanged([In, MarshalAs(UnmanagedType.Interface)] Pages Pages, [In] int PageUniqueID, [In] int PageIndex);
		void PagesReordered([In, MarshalAs(UnmanagedType.Interface)] Pages Pages);
	}
}
