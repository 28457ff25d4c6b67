using System;
using System.Runtime.InteropServices;
using RendaVan;

namespace RendaVan
{
	/// <summary>
	/// DDocumentsEvents_DocumentChangedEventHandler Delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDocumentsEvents_DocumentChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document Document, [In] int UniqueID, [In, MarshalAs(UnmanagedType.BStr)] string OldWorkingFile, [In, MarshalAs(UnmanagedType.BStr)] string NewWorkingFile);
}
