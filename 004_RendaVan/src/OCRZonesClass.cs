/*
 * Declares a COM-imported zone collection that supports foreach through the DispId -4 enumerator,
 * which a custom marshaler wraps as an IEnumerator. It also supports lookup by ID; both calls run
 * on the COM object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace RendaVan
{
	[ComImport]
	[Guid("87800F8A-FE70-44BC-95C2-6016EFC9E509")]
	[ClassInterface(ClassInterfaceType.None)]
	public class OCRZonesClass: IOCRZones, OCRZones, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// Looks a zone up by an int ID rather than by position and returns it as an OCRZone
		/// interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(110)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OCRZone ItemByUniqueID([In] int ID);
	}
}
