using System;
using System.Runtime.InteropServices;
using RendaVan;

namespace RendaVan
{
	/// <summary>
	/// DDocumentCheckEvents_CheckEventHandler Delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDocumentCheckEvents_CheckEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int Page, [In] int Zone, [In, MarshalAs(UnmanagedType.BStr)] string Word, [In, Out] ref CHECKWORDRETURNCODE Opinion);
}
