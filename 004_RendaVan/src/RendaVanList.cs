/*
 * Declares managed views of COM dual dispatch interfaces so that .NET code can call objects
 * supplied by a COM server; nothing here holds state or logic, and each call is forwarded by the
 * runtime to the object behind the interface. Collection-style interfaces inherit IEnumerable and
 * redeclare GetEnumerator at dispatch ID -4, so foreach walks the server's IEnumVARIANT. Strings
 * cross as BSTRs and object arguments as VARIANTs. A failing HRESULT from the server surfaces as a
 * .NET exception instead of a return value, so callers handle errors with try/catch.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Collections;

namespace RendaVan
{
    /// <summary>
    /// The Guid must equal the interface ID the server exposes, or casting a COM object to this
    /// interface fails. Without an explicit InterfaceType the interface is treated as dual, so
    /// calls bind by declaration position; reordering or inserting members changes which server
    /// method runs.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("3BBF51DA-83D4-4EF7-AC13-478D72CDCEB9")]
    public interface ISettingNode : IEnumerable
    {
        /// <summary>
        /// The -1 default is what C# callers send when they omit Index; how -1 is read is up to the
        /// server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object DefaultValue([In] int Index = -1);
        /// <summary>
        /// Value is packed into a VARIANT, so any boxed type the server accepts can be passed; a
        /// mismatch is reported by the server as a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void SetValue([In] int Index, [In] [MarshalAs(UnmanagedType.Struct)] object Value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValue([In] int Index = -1);
        /// <summary>
        /// The enum argument is marshaled as its underlying integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        bool IsFlagSet([In] STSAPICONSTANTS Flag);
        /// <summary>
        /// The custom marshaler wraps the returned IEnumVARIANT as an IEnumerator; `new` hides
        /// IEnumerable.GetEnumerator so foreach binds to this member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Omitting Full and Append sends true for both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        void Save([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool Full = true, [In] bool Append = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(51)]
        void SetToDefault([In] bool Recursive = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(52)]
        void SetToDefaultAt([In] int Index);
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper typed as
        /// SettingNode, so the new node can be used directly for further calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(53)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SettingNode AddBasicSetting([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.Struct)] object DefaultValue, [In] int Flags = 0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(54)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SettingNode AddArraySetting([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.Struct)] object DefaultValues, [In] int Flags = 0);
        /// <summary>
        /// EnumValues and EnumNames travel as VARIANTs, which lets callers pass arrays; their
        /// pairing and length rules are enforced by the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(55)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SettingNode AddEnumSetting([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] int DefaultValue, [In] [MarshalAs(UnmanagedType.Struct)] object EnumValues, [In] [MarshalAs(UnmanagedType.Struct)] object EnumNames, [In] int Flags = 0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(56)]
        void DeleteSetting([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] bool Recursive = true);
        /// <summary>
        /// Both results come back as VARIANT-wrapped objects, so callers cast them to the array
        /// type the server returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(57)]
        void GetEnumInfo([MarshalAs(UnmanagedType.Struct)] out object EnumValues, [MarshalAs(UnmanagedType.Struct)] out object EnumNames);
    }

    /// <summary>
    /// Only enumeration is exposed, so items are read solely through foreach or GetEnumerator.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("3FCBEB4F-BB5F-4C7E-82AF-C4A8ED44AE4B")]
    public interface ISpellLanguages : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Members take the implicit values 0 and 1 and are marshaled as integers, so their order must
    /// not change.
    /// </summary>
    [Guid("A19320AF-CFAF-4661-9566-2AA953BEC288")]
    public enum ITEMATTRIBUTE
    {
        /// <summary>
        /// Also the default Attribute for IUDItems.Remove.
        /// </summary>
        WALITERAL,
        WAREGEXP
    }

    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("51B1E20B-CA4E-48BF-B33B-3C964A090F78")]
    public interface ITableCell
    {
        /// <summary>
        /// IPRORECT is returned by value, so changing the result does not alter the cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(103)]
        IPRORECT Rect([In] CELLMAPPING Mapping);
    }

    /// <summary>
    /// Enumeration plus grid editing; column and row arguments are integer indexes whose valid
    /// range the server checks.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("0E0D8968-B919-4087-BA58-4CE7E14686BB")]
    public interface ITableCells : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(103)]
        void LocateCells();
        /// <summary>
        /// Sets the grid to the given column and row counts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(104)]
        void SetGrid([In] int Columns, [In] int Rows);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(105)]
        int GetColumnWidth([In] int Column);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(106)]
        void SetColumnWidth([In] int Column, [In] int Width);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(107)]
        int GetRowHeight([In] int Row);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(108)]
        void SetRowHeight([In] int Row, [In] int Height);
        /// <summary>
        /// Omitting Row sends -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(109)]
        void MergeColumns([In] int Start, [In] int End, [In] int Row = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(110)]
        void MergeRows([In] int Start, [In] int End, [In] int Column = -1);
        /// <summary>
        /// Omitting Position and Row sends -1 for each.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(111)]
        void SplitColumn([In] int Column, [In] int Position = -1, [In] int Row = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(112)]
        void SplitRow([In] int Row, [In] int Position = -1, [In] int Column = -1);
    }

    /// <summary>
    /// Unlike the other enumerators, GetEnumerator here is flagged restricted but not hidden;
    /// managed binding is the same.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("DD60607B-FF51-407A-8CF5-39F86248F89B")]
    public interface IUDItems : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Flag selects how Item is stored, as a literal (0) or as a regular expression (1).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UDItem Add([In] [MarshalAs(UnmanagedType.BStr)] string Item, [In] ITEMATTRIBUTE Flag);
        /// <summary>
        /// Item is a VARIANT, so the server decides which kinds of key it accepts; Attribute
        /// defaults to WALITERAL when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Remove([In] [MarshalAs(UnmanagedType.Struct)] object Item, [In] ITEMATTRIBUTE Attribute = ITEMATTRIBUTE.WALITERAL);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void RemoveAll();
    }

    /// <summary>
    /// DefaultMember names UDSections as the member that reflection-based late binding resolves
    /// when no member name is given.
    /// </summary>
    [ComImport()]
    [DefaultMember("UDSections")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("E84D8F5C-5251-40A1-B598-8F21E8DC4659")]
    public interface IUDManager
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        void Save();
        /// <summary>
        /// Document is marked optional, so C# callers may leave it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(51)]
        void SaveAs([In] [MarshalAs(UnmanagedType.BStr)] string UDName, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] Document Document);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(52)]
        void Close();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(53)]
        void Create();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(54)]
        void Open([In] [MarshalAs(UnmanagedType.BStr)] string UDName, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] Document Document);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(55)]
        void Export([In] [MarshalAs(UnmanagedType.BStr)] string UDName, [In] UDSAVESTYLE Style);
        /// <summary>
        /// The default Section is the string "0", not a number, and is sent as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(56)]
        void Import([In] [MarshalAs(UnmanagedType.BStr)] string UDName, [In] bool KeepSections, [In] [MarshalAs(UnmanagedType.BStr)] string Section = "0");
    }

    /// <summary>
    /// Enumeration and editing of sections; Add returns the new section wrapped as UDSection.
    /// </summary>
    [ComImport]
    [Guid("9909CA75-2BB7-4513-9F38-2EB1FDD15C87")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IUDSections : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UDSection Add([In] [MarshalAs(UnmanagedType.BStr)] string NewSection);
        /// <summary>
        /// Item is a VARIANT, so the kind of key accepted is up to the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Remove([In] [MarshalAs(UnmanagedType.Struct)] object Item);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void RemoveAll();
    }

    /// <summary>
    /// Enumeration-only, like ISpellLanguages.
    /// </summary>
    [ComImport()]
    [Guid("901F9801-11FB-4F45-851E-C2E8407B3512")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IUILanguages : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Rect and Point return structs by value, so editing them does not change the zone; use
    /// AddRect, SubRect, Shift and Scale to change it.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("67E77F55-70AC-4BEF-8B8F-82A80EFF3C95")]
    public interface IUserZone
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(102)]
        IPRORECT Rect([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(103)]
        IPROPOINT Point([In] int Index);
        /// <summary>
        /// The rectangle is passed by reference with an In marshaling direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(105)]
        void AddRect([In] ref IPRORECT Rect);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(106)]
        void SubRect([In] ref IPRORECT Rect);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(107)]
        void Shift([In] ref IPROPOINT Shift);
        /// <summary>
        /// Percent is a single-precision float.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(108)]
        void Scale([In] float Percent);
    }

    /// <summary>
    /// Enumeration plus editing of the whole zone set; ShiftZones and ScaleZones take the same
    /// kinds of argument as the single-zone Shift and Scale.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("7A7984DF-638D-4F29-9E34-1D7551C8262E")]
    public interface IUserZones : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Omitting ToFile sends true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(103)]
        void SaveTemplate([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool
                ToFile = true);
        /// <summary>
        /// The bool result is marshaled as a VARIANT_BOOL, the default for COM interface methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(104)]
        bool RestoreUserZones();
        /// <summary>
        /// With no arguments this sends ZONETYPE.WT_FLOW and an Index of -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(105)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UserZone Add([In] ZONETYPE Type = ZONETYPE.WT_FLOW, [In] int Index = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(106)]
        void Remove([In] [MarshalAs(UnmanagedType.Struct)] object Item);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(107)]
        void RemoveAll();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(108)]
        void ShiftZones([In] ref IPROPOINT Shift);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(109)]
        void ScaleZones([In] float Percent);
        /// <summary>
        /// Looks up a zone by ID rather than by position, and returns it wrapped as UserZone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(110)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UserZone ItemByUniqueID([In] int ID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(111)]
        void SelectAll();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(112)]
        void DeselectAll();
    }

    /// <summary>
    /// Enumeration plus two bulk switches; there are no per-item add or remove members.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("F3E91B1C-2E87-48C8-A527-89C83DEF2D47")]
    public interface IVerticalDictionaries : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// EnableAll and DisableAll take no arguments and act on the whole collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        void EnableAll();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(51)]
        void DisableAll();
    }
}
