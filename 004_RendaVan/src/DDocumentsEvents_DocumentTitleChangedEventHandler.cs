using System;
using System.Runtime.InteropServices;
using RendaVan;

namespace RendaVan
{
	/// <summary>
	/// DDocumentsEvents_DocumentTitleChangedEventHandler Delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDocumentsEvents_DocumentTitleChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID, [In, MarshalAs(UnmanagedType.BStr)] string Title);
}
