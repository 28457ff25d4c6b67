/*
 * Exposes a COM collection coclass so that it can be enumerated with foreach. GetEnumerator
 * carries DispId -4, the COM DISPID_NEWENUM slot, and a custom marshaler wraps the COM enumerator
 * (IEnumVARIANT) as a .NET IEnumerator.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RendaVan
{
	[ComImport]
	[Guid("818B5042-3950-4155-965D-E5DEBC9E0529")]
	[ClassInterface(ClassInterfaceType.None)]
	public class LinksClass: ILinks, Links, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
	}
}
