using System;
using System.Runtime.InteropServices;
using RendaVan;

namespace RendaVan
{
	/// <summary>
	/// DConvertersEvents_ConverterRemovedEventHandler Delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void DConvertersEvents_ConverterRemovedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string ConverterName);
}
