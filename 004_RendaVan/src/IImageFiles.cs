#pragma warning disable 108

using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Collections.Generic;

namespace RendaVan
{
    /// <summary>
    /// Collection of <see cref="IImageFile"/>
    /// </summary>
    [Guid("A8B4AFBA-7500-432C-B28C-9AD2C013B3D6")]
    [ComImport, ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IImageFiles : IEnumerable
    {
        /// <summary>
        /// Returns enumerator over the collection
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        /// <summary>
        /// Creates <see cref="IImageFile"/> from file and adds it to collection
        /// </summary>
        /// <param name="FileName">
        /// File name
        /// </param>
        /// <returns>
        /// <see cref="RendaVan.IImageFile"/>
        /// </returns>
        [DispId(50)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImageFile Add([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Removes <paramref name="Item"/> from collection
        /// </summary>
        /// <param name="Item">
        /// Safe array of long variants containing indices of removed elements
        /// </param>
        [DispId(51)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Item);

        /// <summary>
        /// Clears collection
        /// </summary>
        [DispId(52)]
        void RemoveAll();

        /// <summary>
        /// Creates image file from memory bitmap and adds it to collection
        /// </summary>
        /// <param name="FileName">
        /// Name of the new file
        /// </param>
        /// <param name="Format">
        /// New file format
        /// </param>
        /// <param name="Bitmap">
        /// Source bitmap
        /// </param>
        /// <returns>
        /// <see cref="RendaVan.IImageFile"/>
        /// </returns>
        [DispId(53)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImageFile CreateImageFromBitmap([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] IMF_FORMAT Format, [In, MarshalAs(UnmanagedType.Interface)] MemoryBitmap Bitmap);

        /// <summary>
        /// Creates image file from page of another image file and adds it to collection
        /// </summary>
        /// <param name="FileName">
        /// Name of the new file
        /// </param>
        /// <param name="Format">
        /// New file format
        /// </param>
        /// <param name="Image">
        /// Source image file
        /// </param>
        /// <param name="Page">
        /// Page on the source file to copy to the new file
        /// </param>
        /// <returns>
        /// <see cref="RendaVan.IImageFile"/>
        /// </returns>
        [DispId(54)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImageFile CreateImageFromPage([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] IMF_FORMAT Format, [In, MarshalAs(UnmanagedType.Interface)] ImageFile Image, [In, Optional, DefaultParameterValue(0)] int Page);
    }
}
