/*
 * Declares the dispatch interface for per-document events, each passing the Document and its
 * UniqueID; sinks are called by these DispIds, so the numbers must stay as declared.
 */
using System;
using System.Runtime.InteropServices;
using RendaVan;

namespace RendaVan
{
	/// <summary>
	/// The DDocumentEvents dispatch interface.
	/// </summary>
	[ComImport, Guid("435069DC-62D4-4FF8-B4B7-5405B248C30E"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DDocumentEvents
	{
		[DispId(100)]
		void DocumentLoaded([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);

		[DispId(101)]
		void DocumentSaved([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);

		/// <summary>
		/// DispId 102 is not used in this interface, so a call with 103 lands here.
		/// </summary>
		[DispId(103)]
		void DocumentClosed([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);

		/// <summary>
		/// BackColor crosses as an unsigned 32-bit value under the stdole.OLE_COLOR alias.
		/// </summary>
		[DispId(104)]
		void ThumbnailsChanged([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID, [In] int Width, [In] int Height, [In, ComAliasName("stdole.OLE_COLOR")] uint BackColor);

		[DispId(105)]
		void StatisticsChanged([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);

		[DispId(106)]
		void TitleChanged([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID, [In, MarshalAs(UnmanagedType.BStr)] string Title);

		[DispId(107)]
		void ZoningSettingsChanged([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);

		/// <summary>
		/// CanContinue is by reference, so a handler may change it and the new value goes back to
		/// whoever raised the event.
		/// </summary>
		[DispId(120)]
		void CanContinue([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID, [In, Out] ref bool CanContinue);
	}
}
