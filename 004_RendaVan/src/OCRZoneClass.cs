/*
 * Declares a COM-imported zone whose Rect and Point each take an int Index and return an IPRORECT
 * or IPROPOINT from the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RendaVan
{
	[ComImport]
	[Guid("0BDBFEEE-B693-4A01-AADB-C7115F946FBF")]
	[ClassInterface(ClassInterfaceType.None)]
	public class OCRZoneClass: IOCRZone, OCRZone
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(102)]
		public virtual extern IPRORECT Rect([In] int Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(103)]
		public virtual extern IPROPOINT Point([In] int Index);
	}
}
