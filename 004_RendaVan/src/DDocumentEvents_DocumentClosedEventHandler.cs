using System;
using System.Runtime.InteropServices;
using RendaVan;

namespace RendaVan
{
	/// <summary>
	/// DDocumentEvents_DocumentClosedEventHandler Delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDocumentEvents_DocumentClosedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);
}
