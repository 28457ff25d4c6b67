using System;
using System.Runtime.InteropServices;
using RendaVan;

namespace RendaVan
{
	/// <summary>
	/// DDocumentsEvents_DocumentClosedEventHandler Delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDocumentsEvents_DocumentClosedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);
}
