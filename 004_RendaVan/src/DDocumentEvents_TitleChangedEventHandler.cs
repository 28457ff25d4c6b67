using System;
using System.Runtime.InteropServices;
using RendaVan;

namespace RendaVan
{
	/// <summary>
	/// DDocumentEvents_TitleChangedEventHandler Delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDocumentEvents_TitleChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID, [In, MarshalAs(UnmanagedType.BStr)] string Title);
}
