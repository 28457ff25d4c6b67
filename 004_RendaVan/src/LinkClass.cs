/*
 * Declares a COM-imported coclass implementing ILink and Link. Its one declared member, Image, has
 * no managed body and runs on the COM object, returning an IStream; DefaultMember makes Name the
 * default member.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace RendaVan
{
	[ComImport]
	[Guid("E707957D-A809-4D46-AFE8-AE362B09CC49")]
	[ClassInterface(ClassInterfaceType.None)]
	[DefaultMember("Name")]
	public class LinkClass: ILink, Link
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern IStream Image([In] bool Large);
	}


}
