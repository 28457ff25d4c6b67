/*
 * Declares a COM-imported in-memory bitmap whose two methods mirror each other: GetBitmap hands
 * out the pixel data and palette as VARIANT-marshaled objects plus an ImageInfo interface, and
 * PutBitmap takes the same three back.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RendaVan
{
	[ComImport]
	[Guid("0BBB84F6-6F62-4907-B9E0-A7CE1C5798F8")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MemoryBitmapClass: IMemoryBitmap, MemoryBitmap
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void GetBitmap(
			[MarshalAs(UnmanagedType.Struct)] out object Bitmap,
			[MarshalAs(UnmanagedType.Interface)] out ImageInfo ImgInfo,
			[MarshalAs(UnmanagedType.Struct)] out object Palette);

		/// <summary>
		/// Palette is optional here, so a caller can pass only ImgInfo and Bitmap.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void PutBitmap(
			[In] [MarshalAs(UnmanagedType.Interface)] ImageInfo ImgInfo,
			[In] [MarshalAs(UnmanagedType.Struct)] object Bitmap,
			[In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Palette);
	}
}
