using System;
using System.Runtime.InteropServices;
using RendaVan;

namespace RendaVan
{
	/// <summary>
	/// DDocumentsEvents_DocumentAddedEventHandler Delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDocumentsEvents_DocumentAddedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);
}
