using System;
using System.Runtime.InteropServices;
using System.Collections;
using RendaVan;

namespace RendaVan
{

	/// <summary>
	/// The CoClass ConvertersClass.
	/// </summary>
	[ComImport, Guid("A06C7F44-095F-4A54-A8CC-524431DBF0A8")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("RendaVan.DConvertersEvents\0RendaVan.IConvertersEvents\0\0")]
	public class ConvertersClass : IConverters, Converters, DConvertersEvents_Event, IConvertersEvents_Event, IEnumerable
	{
		// Wrapper method for IEnumerable.GetEnumerator.
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern IEnumerator GetEnumerator();

		// Wrapper method for IConverters.SetDefaults.
		[DispId(3)]
		public virtual extern void SetDefaults();

		// Wrapper method for IConverters.LoadSettings.
		[DispId(4)]
		public virtual extern void LoadSettings([In, MarshalAs(UnmanagedType.BStr)] string FileName);

		// Wrapper method for IConverters.SaveSettings.
		[DispId(5)]
		public virtual extern void SaveSettings([In, MarshalAs(UnmanagedType.BStr)] string FileName);

		// Wrapper method for IConverters.RemoveClonedConverter.
		[DispId(6)]
		public virtual extern void RemoveClonedConverter([In, MarshalAs(UnmanagedType.Struct)] object Item);

		// Wrapper method for IConverters.CloneConverter.
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(7)]
		public virtual extern Converter CloneConverter([In, MarshalAs(UnmanagedType.Interface)] Converter Source, [In, MarshalAs(UnmanagedType.BStr)] string Name);
	}
}
