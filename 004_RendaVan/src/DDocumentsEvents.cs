/*
 * Declares the dispatch interface for events about the document collection, each passing a
 * Document with its UniqueID; the DDocumentsEvents_ delegates share these signatures.
 */
using System;
using System.Runtime.InteropServices;
using RendaVan;

namespace RendaVan
{
	/// <summary>
	/// The DDocumentsEvents dispatch interface.
	/// </summary>
	[ComImport, Guid("DBB34692-F21B-4C7D-9289-2E283F36C68B"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DDocumentsEvents
	{
		[DispId(100)]
		void DocumentAdded([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);

		[DispId(101)]
		void DocumentRemoved([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);

		/// <summary>
		/// Shares its name with DDocumentEvents.DocumentClosed but has DispId 102 here instead of
		/// 103, because each interface numbers its members on its own.
		/// </summary>
		[DispId(102)]
		void DocumentClosed([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);

		[DispId(103)]
		void WaitForUIMode([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);

		/// <summary>
		/// Stop is passed by reference, so a handler can set it and the caller reads the new value
		/// back.
		/// </summary>
		[DispId(104)]
		void EnterUIMode([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID, [In, Out] ref bool Stop);

		[DispId(105)]
		void LeaveUIMode([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);

		[DispId(106)]
		void DocumentActivated([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);

		[DispId(107)]
		void DocumentTitleChanged([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID, [In, MarshalAs(UnmanagedType.BStr)] string Title);

		/// <summary>
		/// Both working file paths cross as BSTRs and arrive as managed strings.
		/// </summary>
		[DispId(108)]
		void DocumentChanged([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID, [In, MarshalAs(UnmanagedType.BStr)] string OldWorkingFile, [In, MarshalAs(UnmanagedType.BStr)] string NewWorkingFile);
	}
}
