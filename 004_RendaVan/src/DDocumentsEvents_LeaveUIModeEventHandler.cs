using System;
using System.Runtime.InteropServices;
using RendaVan;

namespace RendaVan
{
	/// <summary>
	/// DDocumentsEvents_LeaveUIModeEventHandler Delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDocumentsEvents_LeaveUIModeEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID);
}
