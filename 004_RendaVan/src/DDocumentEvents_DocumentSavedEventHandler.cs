using System;
using System.Runtime.InteropServices;
using RendaVan;

namespace RendaVan
{
	/// <summary>
	/// DDocumentEvents_DocumentSavedEventHandler Delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDocumentEvents_DocumentSavedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);
}
