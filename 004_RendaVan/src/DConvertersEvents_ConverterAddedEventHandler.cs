using System;
using System.Runtime.InteropServices;
using RendaVan;

namespace RendaVan
{
	/// <summary>
	/// DConvertersEvents_ConverterAddedEventHandler Delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void DConvertersEvents_ConverterAddedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string ConverterName);
}
