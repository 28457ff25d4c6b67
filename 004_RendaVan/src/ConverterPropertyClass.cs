using System;
using System.Runtime.InteropServices;
using System.Collections;
using RendaVan;

namespace RendaVan
{

	/// <summary>
	/// The CoClass ConverterPropertyClass.
	/// </summary>
	[ComImport, Guid("5D921FF0-4E90-455A-88E8-D61B2ED2D7D3")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ConverterPropertyClass : IConverterProperty, ConverterProperty, IEnumerable
	{
		// Wrapper method for IEnumerable.GetEnumerator.
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern IEnumerator GetEnumerator();
	}
}
