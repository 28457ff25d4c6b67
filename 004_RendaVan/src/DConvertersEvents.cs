/*
 * Declares the late-bound event interface that ConvertersClass lists as a source; the object calls
 * a sink's members by DispId.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using RendaVan;

namespace RendaVan
{
	/// <summary>
	/// The DConvertersEvents dispatch interface.
	/// </summary>
	[ComImport, Guid("E4E9DCF2-0DD7-45E1-ABD4-0C653D53A63F"), TypeLibType(TypeLibTypeFlags.FDispatchable), DefaultMember("ConverterAdded"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DConvertersEvents
	{
		/// <summary>
		/// DispId 0 is also named by DefaultMember, making this the interface's default member.
		/// </summary>
		[DispId(0)]
		void ConverterAdded([In, MarshalAs(UnmanagedType.BStr)] string ConverterName);

		[DispId(1)]
		void ConverterRemoved([In, MarshalAs(UnmanagedType.BStr)] string ConverterName);
	}
}
