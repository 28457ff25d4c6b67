using System;
using System.Runtime.InteropServices;
using RendaVan;

namespace RendaVan
{
	/// <summary>
	/// DDocumentEvents_ZoningSettingsChangedEventHandler Delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDocumentEvents_ZoningSettingsChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);
}
