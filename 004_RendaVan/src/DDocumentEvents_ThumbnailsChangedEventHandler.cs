using System;
using System.Runtime.InteropServices;
using RendaVan;

namespace RendaVan
{
	/// <summary>
	/// DDocumentEvents_ThumbnailsChangedEventHandler Delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDocumentEvents_ThumbnailsChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID, [In] int Width, [In] int Height, [In, ComAliasName("stdole.OLE_COLOR")] uint BackColor);
}
