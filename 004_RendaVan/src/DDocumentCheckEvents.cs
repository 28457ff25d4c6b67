/*
 * Declares the dispatch event interface that reports one Word with its Document, Page and Zone to
 * a sink.
 */
using System;
using System.Runtime.InteropServices;
using RendaVan;

namespace RendaVan
{
	/// <summary>
	/// The DDocumentCheckEvents dispatch interface.
	/// </summary>
	[ComImport, Guid("3E42A0AD-5820-4DFC-94BB-20AE944A634B"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DDocumentCheckEvents
	{
		/// <summary>
		/// Opinion is passed by reference, so a handler's assignment is returned to the caller.
		/// </summary>
		[DispId(200)]
		void Check([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int Page, [In] int Zone, [In, MarshalAs(UnmanagedType.BStr)] string Word, [In, Out] ref CHECKWORDRETURNCODE Opinion);
	}
}
