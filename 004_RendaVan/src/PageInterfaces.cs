/*
 * Declares managed views of COM dispatch interfaces for page, zone, bitmap and module collections,
 * plus the flat records they pass by value, so .NET code can call the native objects through
 * runtime-callable wrappers. Each interface is ComImport with a fixed GUID and dual flags:
 * early-bound calls use vtable slots in declaration order, and late-bound calls use the listed
 * DispIds, so both must match the native type library. Collection interfaces expose a DispId -4
 * enumerator so foreach works. IPage methods exchange the IPRO structs, whose sequential,
 * 4-byte-packed layouts must mirror the native records field for field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
using System.Reflection;

namespace RendaVan {
  /// <summary>
  /// Because the interface is dual, reordering, inserting or removing members shifts every later
  /// vtable slot and sends early-bound calls to the wrong native method.
  /// </summary>
  [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("ae2da741-6878-4afa-b149-213b7810788c")]
  public interface IMemoryBitmaps : IEnumerable {
    /// <summary>
    /// DispId -4 is the standard COM new-enum id; the custom marshaler wraps the returned
    /// IEnumVARIANT as an IEnumerator, and "new" hides IEnumerable.GetEnumerator so foreach binds
    /// to this one.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
    /// <summary>
    /// Bitmap and Palette are marshaled as VARIANTs, so any value a VARIANT can hold crosses the
    /// boundary; the native side decides which ones it accepts and signals a rejection as a COM
    /// failure, surfaced as an exception.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(50)] [return: MarshalAs(UnmanagedType.Interface)]
    MemoryBitmap Add([In, MarshalAs(UnmanagedType.Interface)] ImageInfo ImgInfo, [In, MarshalAs(UnmanagedType.Struct)] object Bitmap, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Palette);
    /// <summary>
    /// Item is also a VARIANT, so the native side receives whatever kind of value the caller
    /// passes.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(51)]
    void Remove([MarshalAs(UnmanagedType.Struct), In] object Item);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(52)]
    void RemoveAll();
  }

  [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("5542037d-6bd9-4a3a-ab67-459f555ede81")]
  public interface IModuleInfos : IEnumerable {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
  }

  [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("9f9df34f-5443-4680-9522-7dc28ddbfc7e")]
  public interface IOCRZone {
    /// <summary>
    /// Index is passed straight to the native side; its valid range is fixed there, and an
    /// out-of-range value comes back as a COM error raised as an exception.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(102)]
    IPRORECT Rect([In] int Index);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(103)]
    IPROPOINT Point([In] int Index);
  }

  [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("cdf37d13-c2c4-4757-9f62-f103187dc15c")]
  public interface IOCRZones : IEnumerable {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
    /// <summary>
    /// Looks up a zone by the integer ID passed in, not by position in the enumeration.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(110)] [return: MarshalAs(UnmanagedType.Interface)]
    OCRZone ItemByUniqueID([In] int ID);
  }

  /// <summary>
  /// The dual and nonextensible flags mean late-bound callers can only reach the members declared
  /// below.
  /// </summary>
  [ComImport, DefaultMember("PageNumber"), Guid("227f6edc-5161-4f4c-9bbf-2dbb9b539042"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
  public interface IPage {
    /// <summary>
    /// Both arguments are optional VARIANTs, so either may be omitted and the native side chooses
    /// what to return.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [return: MarshalAs(UnmanagedType.Interface)]
    Characters Characters([In, MarshalAs(UnmanagedType.Struct), Optional] object OCRZoneIndex, [In, MarshalAs(UnmanagedType.Struct), Optional] object CellNumber);
    /// <summary>
    /// Returns a SAFEARRAY of VT_RECORD elements unpacked as IPROCHARACTER values, so that struct's
    /// layout must match the native record exactly or every element after the first is misread.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(IPROCHARACTER))]
    Array CharacterArray([MarshalAs(UnmanagedType.Struct), In, Optional] object OCRZoneIndex, [MarshalAs(UnmanagedType.Struct), In, Optional] object CellNumber);
    /// <summary>
    /// The default values are compiled into each caller, so changing them here has no effect on
    /// callers until they are rebuilt.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
    void SaveImage([MarshalAs(UnmanagedType.BStr), In] string FileName, [In] IMF_FORMAT Format, [In] IMAGEINDEX IMAGEINDEX = RendaVan.IMAGEINDEX.II_CURRENT, [In] bool Append = true);
    /// <summary>
    /// Rect is passed by reference but marked In, so the caller supplies the area.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
    void SaveImageArea([MarshalAs(UnmanagedType.BStr), In] string FileName, [In] IMF_FORMAT Format, [In] ref IPRORECT Rect, [In] IMAGEINDEX IMAGEINDEX = RendaVan.IMAGEINDEX.II_CURRENT, [In] bool Append = true);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)] [return: MarshalAs(UnmanagedType.Interface)]
    RemovedLines RemoveLines();
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
    void ImagePreprocess();
    [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
    void ApplyPreprocessTemplate([MarshalAs(UnmanagedType.BStr), In] string Name, [In] bool Embedded);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
    void ApplyZoneTemplate([MarshalAs(UnmanagedType.BStr), In] string Name, [In] bool Embedded);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
    void ApplyFormTemplate([MarshalAs(UnmanagedType.BStr), In] string Name, [In] bool Embedded);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
    void SaveFormTemplate([MarshalAs(UnmanagedType.BStr), In] string Name, [In] bool Embedded);
    /// <summary>
    /// The rectangle comes back through the out parameter while the zone type is the return value;
    /// x and y are pixel coordinates of the point to analyse.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
    ZONETYPE RecommendUserZone([In] int x, [In] int y, out IPRORECT Rect);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
    void LocateZones();
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
    void CreateFormTemplate();
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
    void Recognize();
    /// <summary>
    /// FileName defaults to an empty string and Converter may be omitted; both are passed as they
    /// are to the native side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
    void ConvertResults([MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string FileName, [In, Optional, MarshalAs(UnmanagedType.Interface)] Converter Converter);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)]
    void CDRemove([In] CD_TYPE Type, [MarshalAs(UnmanagedType.BStr), In] string Name);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
    int CDCount([In] CD_TYPE Type);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)] [return: MarshalAs(UnmanagedType.BStr)]
    string CDName([In] CD_TYPE Type, [In] int Index);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)]
    void CDSetData([In] CD_TYPE Type, [MarshalAs(UnmanagedType.BStr), In] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Data);
    /// <summary>
    /// Data is returned as a VARIANT, so the caller must cast to whatever type was stored for that
    /// Type and Name.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)] [return: MarshalAs(UnmanagedType.Struct)]
    object CDGetData([In] CD_TYPE Type, [MarshalAs(UnmanagedType.BStr), In] string Name);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22)]
    void CopyPage([MarshalAs(UnmanagedType.Interface), In] Document Document, [MarshalAs(UnmanagedType.Struct), In, Optional] object PageIndex);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)]
    void MovePage([MarshalAs(UnmanagedType.Interface), In] Document Document, [MarshalAs(UnmanagedType.Struct), In, Optional] object PageIndex);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)]
    void DetectFillingMethod();
    /// <summary>
    /// The three weights come back as separate out ints, and Rect limits detection to the given
    /// area.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25)]
    void DetectDropoutColorWeights(out int WRed, out int WGreen, out int WBlue, [In] ref IPRORECT Rect, [In] IMAGEINDEX CSImgIndex = IMAGEINDEX.II_CURRENT);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x26)]
    IPROFRAME GetFrameInfo([In] int Index, [In] IMAGEINDEX Image = IMAGEINDEX.II_CURRENT);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x27)]
    void ConvertToDirectTXT([MarshalAs(UnmanagedType.BStr), In] string FileName, [In] DTXTOUTPUTFORMATS Format);
  }

  /// <summary>
  /// Constants are copied into callers at compile time, so callers keep the values 9 and 0 until
  /// recompiled.
  /// </summary>
  public static class RENDAVANVERSION {
    public const ushort RENDAVANLIB_VERSION_MAJOR = 9;
    public const ushort RENDAVANLIB_VERSION_MINOR = 0;
  }

  /// <summary>
  /// Marshaled size: sixteen 4-byte fields give 64 bytes, then two SAFEARRAY pointers; on 64-bit
  /// that is 64+8+8=80, CertainWord takes 80–82, Pack 4 pads to 84, and padding ends at 88; on
  /// 32-bit it ends at 80.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack=4), Guid("5db72206-f009-49a8-8907-13f544010e28")]
  public struct IPROCHARACTER {
    public int left;
    public int top;
    public int Width;
    public int Height;
    public int Code;
    public int BaseLine;
    public int Confidence;
    public int FontSize;
    public int Font;
    public int Data;
    public int Language;
    public int Language2;
    /// <summary>
    /// OLE_COLOR is a 32-bit unsigned value, hence uint rather than int.
    /// </summary>
    [ComAliasName("stdole.OLE_COLOR")]
    public uint ForeColor;
    [ComAliasName("stdole.OLE_COLOR")]
    public uint BackColor;
    public int SpaceCount;
    public int SpaceType;
    /// <summary>
    /// Guesses is a SAFEARRAY of 16-bit integers and Suggestions a SAFEARRAY of BSTRs; either may
    /// be null when the native side supplies none.
    /// </summary>
    [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I2)]
    public Array Guesses;
    [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
    public Array Suggestions;
    /// <summary>
    /// CertainWord is a 2-byte field, so Pack 4 leaves a 2-byte gap before the hidden padding
    /// field.
    /// </summary>
    public short CertainWord;
    /// <summary>
    /// Hidden from type-library browsers, it still takes 4 bytes in the layout and must stay so the
    /// struct size matches the native record.
    /// </summary>
    [TypeLibVar(TypeLibVarFlags.FHidden)]
    public int padding;
  }

  /// <summary>
  /// Unlike IPROCHARACTER, top comes before left here, as in IPRORECT; swapping them would silently
  /// transpose coordinates.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack=4), Guid("b8717440-b893-427e-adde-03e44f002365")]
  public struct IPROFRAME {
    public int top;
    public int left;
    public int Width;
    public int Height;
    [ComAliasName("stdole.OLE_COLOR")]
    public uint BackColor;
    [ComAliasName("stdole.OLE_COLOR")]
    public uint leftcolor;
    [ComAliasName("stdole.OLE_COLOR")]
    public uint topcolor;
    [ComAliasName("stdole.OLE_COLOR")]
    public uint rightcolor;
    [ComAliasName("stdole.OLE_COLOR")]
    public uint bottomcolor;
    /// <summary>
    /// Eight single-byte fields follow five 4-byte colors, giving 16+20+8=44 bytes with no tail
    /// padding under Pack 4.
    /// </summary>
    public byte leftstyle;
    public byte topstyle;
    public byte rightstyle;
    public byte bottomstyle;
    public byte leftwidth;
    public byte topwidth;
    public byte rightwidth;
    public byte bottomwidth;
  }

  /// <summary>
  /// Two 4-byte fields, 8 bytes in total.
  /// </summary>
  [Guid("7b4cb225-ce64-4b52-bfe7-33bb2bfad6cf"), StructLayout(LayoutKind.Sequential, Pack=4)]
  public struct IPROPOINT {
    public int x;
    public int y;
  }

  /// <summary>
  /// Field order is top, left, Width, Height; GetFrameInfo, SaveImageArea and RecommendUserZone
  /// depend on this 16-byte layout.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack=4), Guid("00c69b14-ff9e-4709-b197-8a87b9f57154")]
  public struct IPRORECT {
    public int top;
    public int left;
    public int Width;
    public int Height;
  }

  /// <summary>
  /// Width and height in cx and cy, 8 bytes in total.
  /// </summary>
  [Guid("72e85a04-2465-4fa1-af50-1d080d55c160"), StructLayout(LayoutKind.Sequential, Pack=4)]
  public struct IPROSIZE {
    public int cx;
    public int cy;
  }
}
