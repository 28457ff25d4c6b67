using System;
using System.Runtime.InteropServices;
using System.Collections;
using RendaVan;

namespace RendaVan
{

	/// <summary>
	/// The CoClass ConverterEnumValuesClass.
	/// </summary>
	[ComImport, Guid("BCA56089-C878-40E6-89B4-4DDC98D35F54")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ConverterEnumValuesClass : IConverterEnumValues, ConverterEnumValues, IEnumerable
	{
		// Wrapper method for IEnumerable.GetEnumerator.
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[DispId(-4)]
		public virtual extern IEnumerator GetEnumerator();
	}
}
