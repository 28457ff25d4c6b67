using System;
using System.Runtime.InteropServices;
using RendaVan;

namespace RendaVan
{
	/// <summary>
	/// DDocumentEvents_CanContinueEventHandler Delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDocumentEvents_CanContinueEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID, [In, Out] ref bool CanContinue);
}
