/*
 * Declares a dual COM interface imported from the type library, with one method, Image, that
 * returns a COM IStream.
 */
#pragma warning disable 108

using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RendaVan
{
    [Guid("37EBAFD3-CB07-4D3E-82ED-2DBCDD5C7E3F")]
    [ComImport, ComVisible(true)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMember("Name")]
    public interface ILink
    {
        /// <summary>
        /// Dispatch id 5 must match the type library; the Large flag chooses which of two streams
        /// comes back.
        /// </summary>
        [DispId(5)]
        System.Runtime.InteropServices.ComTypes.IStream Image([In] bool Large);
    }
}
