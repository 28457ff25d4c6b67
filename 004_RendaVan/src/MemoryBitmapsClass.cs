/*
 * Declares a COM-imported collection of in-memory bitmaps. Callers enumerate it through the DispId
 * -4 enumerator, which a custom marshaler turns into an IEnumerator. Entries are added from image
 * info, bitmap data and an optional palette, and removed singly or all at once; every call is
 * dispatched to the COM object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace RendaVan
{
	[ComImport]
	[Guid("3E7E77DE-C983-4186-9926-43D2A956C371")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MemoryBitmapsClass: IMemoryBitmaps, MemoryBitmaps, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// Takes the same arguments as MemoryBitmap.PutBitmap and returns the new entry as a
		/// MemoryBitmap interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(50)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MemoryBitmap Add(
			[In] [MarshalAs(UnmanagedType.Interface)] ImageInfo ImgInfo,
			[In] [MarshalAs(UnmanagedType.Struct)] object Bitmap,
			[In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Palette);

		/// <summary>
		/// Item is marshaled as a VARIANT, so whatever the COM side accepts as an item key or
		/// reference can be passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(51)]
		public virtual extern void Remove([In] [MarshalAs(UnmanagedType.Struct)] object Item);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(52)]
		public virtual extern void RemoveAll();
	}
}
