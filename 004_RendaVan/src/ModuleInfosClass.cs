/*
 * Exposes a COM collection of module information for foreach use; the DispId -4 GetEnumerator has
 * its COM enumerator wrapped as an IEnumerator by a custom marshaler.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace RendaVan
{
	[ComImport]
	[Guid("6F703A46-C4B4-4B08-8995-BA1AEB569A67")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ModuleInfosClass: IModuleInfos, ModuleInfos, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
	}


}
