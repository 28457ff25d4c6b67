using System;
using System.Runtime.InteropServices;
using RendaVan;

namespace RendaVan
{
	/// <summary>
	/// DDocumentEvents_DocumentLoadedEventHandler Delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDocumentEvents_DocumentLoadedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);
}
