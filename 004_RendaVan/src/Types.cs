/*
 * Declares managed views of existing COM interfaces for converter collections, background zones,
 * barcode types, converter properties and characters. ComImport means the runtime creates no
 * implementation and forwards calls to the native object. Early-bound calls use the interface slot
 * given by each member's declaration order, while late-bound callers use the DispIds. Most of the
 * collection interfaces expose an enumerator at DispId -4, which lets foreach and scripting For
 * Each walk them.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace RendaVan
{
	/// <summary>
	/// The interface is dual, so each member has both a vtable slot and a DispId. Reordering
	/// members here changes which native method an early-bound call reaches, even though the
	/// DispIds stay the same.
	/// </summary>
	[	
	ComImport,
	Guid("29B9B984-A2D9-4EFC-B3A8-06D67E9CB32C"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)
	]
	public interface IConverters : IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler bridges the native
		/// IEnumVARIANT and the managed IEnumerator. The new modifier hides
		/// IEnumerable.GetEnumerator so that these attributes apply to the call.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc((short)(TypeLibFuncFlags.FHidden|TypeLibFuncFlags.FRestricted))]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(3)]
		void SetDefaults();

		[DispId(4)]
		void LoadSettings([In, MarshalAs(UnmanagedType.BStr)] string FileName);

		[DispId(5)]
		void SaveSettings([In, MarshalAs(UnmanagedType.BStr)] string FileName);

		/// <summary>
		/// UnmanagedType.Struct on an object parameter sends it as a VARIANT, so the boxed value's
		/// type decides the variant type the native side receives.
		/// </summary>
		[DispId(6)]
		void RemoveClonedConverter(
			[In, MarshalAs(UnmanagedType.Struct)] object Item);

		[DispId(7)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Converter CloneConverter([In, MarshalAs(UnmanagedType.Interface)] 
				Converter Source, [In, MarshalAs(UnmanagedType.BStr)] string Name);
	};

	/// <summary>
	/// This interface derives from IUnknown only, so it has no DispIds, and calls are matched
	/// purely by slot. ConverterAdded must stay first and ConverterRemoved second.
	/// </summary>
	[
	ComImport(),
	Guid("D76679FB-1A14-4386-A109-01690A417EB0"),
	TypeLibType(TypeLibTypeFlags.FOleAutomation),
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
	DefaultMember("ConverterAdded")
	]
	public interface IConvertersEvents
	{
		void ConverterAdded([In, MarshalAs(UnmanagedType.BStr)] string ConverterName);
        void ConverterRemoved([In, MarshalAs(UnmanagedType.BStr)] string ConverterName);
    };

	[
	ComImport(),
	Guid("7ADE538A-D661-4F1F-8C13-EC4B8BA6BCB2"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)
	]
	public interface IBackgroundZones : IEnumerable
	{
		[DispId(-4)]
		[TypeLibFunc((short)(TypeLibFuncFlags.FHidden|TypeLibFuncFlags.FRestricted))]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// The ID is passed as a 32-bit integer by value.
		/// </summary>
		[DispId(110)]
		[return: MarshalAs(UnmanagedType.Interface)]
		BackgroundZone ItemByUniqueID([In] int ID);
	};

	[
	ComImport(),
	Guid("6D4A325D-839F-4EC6-B2F7-1B050766AA6C"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)
	]
	public interface IBackgroundZone
	{
		/// <summary>
		/// No MarshalAs is given on the return values, so IPRORECT and IPROPOINT use default
		/// interop marshaling.
		/// </summary>
		[DispId(102)]
		IPRORECT Rect([In] int Index);
		[DispId(103)]
		IPROPOINT Point([In] int Index);
	};

	[
	ComImport(),
	Guid("D8D4279B-D426-41E8-8D4D-79D2D0A269E7"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)
	]
	public interface IBarcodeTypes : IEnumerable
	{
		[DispId(-4)]
		[TypeLibFunc((short)(TypeLibFuncFlags.FHidden|TypeLibFuncFlags.FRestricted))]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(4)]
		void EnableAll();

		[DispId(5)]
		void DisableAll();
	};

	[
	ComImport(),
	Guid("F00D84BF-6EF0-408F-8563-C6E0D2011ACF"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)
	]
	public interface IConverterEnumValues : IEnumerable
	{
		[DispId(-4)]
		[TypeLibFunc((short)(TypeLibFuncFlags.FHidden|TypeLibFuncFlags.FRestricted))]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
	};

	[
	ComImport(),
	Guid("D5AFE63C-040E-4267-9CBE-933F7C402E63"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)
	]
	public interface IConverterProperty : IEnumerable
	{
		[DispId(-4)]
		[TypeLibFunc((short)(TypeLibFuncFlags.FHidden|TypeLibFuncFlags.FRestricted))]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
	};

	[
	ComImport(),
	Guid("CB3B2B71-3DBA-4260-B66C-8A310A67F264"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)
	]
	public interface IConverter : IEnumerable
	{
		[DispId(-4)]
		[TypeLibFunc((short)(TypeLibFuncFlags.FHidden|TypeLibFuncFlags.FRestricted))]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(5)]
		void SetDefaults();

		[DispId(6)]
		void LoadSettings([In, MarshalAs(UnmanagedType.BStr)] string FileName);

		[DispId(7)]
		void SaveSettings([In, MarshalAs(UnmanagedType.BStr)] string FileName);

		/// <summary>
		/// Index is sent as a VARIANT, so an integer or a string can be boxed into it, depending on
		/// what the native side accepts.
		/// </summary>
		[DispId(13)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ConverterProperty Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

		[DispId(17)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Converter CloneAt([In, MarshalAs(UnmanagedType.Interface)] SettingManager SettingManager);

		[DispId(18)]
		void CopyTo([In, MarshalAs(UnmanagedType.Interface)] SettingManager SettingManager);

		[DispId(19)]
		void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] SettingManager SettingManager);

		/// <summary>
		/// Both out parameters come back as SAFEARRAYs of BSTR, which the runtime turns into
		/// managed Arrays of strings.
		/// </summary>
		[DispId(20)]
		void GetChildConverters(
			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out Array Names,
			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out Array SubPathes);

		/// <summary>
		/// The caller must supply both arrays as SAFEARRAYs of BSTR. A managed array of non-string
		/// elements would not match the declared subtype.
		/// </summary>
		[DispId(21)]
		void SetChildConverters(
				[In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] Array Names,
				[In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] Array SubPathes);
	};

	[
	ComImport(),
	Guid("52A607C5-71DF-4964-8157-26952B651586"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable),
	DefaultMemberAttribute("left")
	]
	public interface ICharacter
	{
		/// <summary>
		/// Both values are returned through out parameters as 32-bit integers.
		/// </summary>
		[DispId(19)]
		void GetSpaceInfo(
			out int Count,
			out int Type);
	};

	[
	ComImport(),
	Guid("91021DF6-79AA-403B-8F89-1DE8E212E50B"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)
	]
	public interface ICharacters : IEnumerable
	{
		/// <summary>
		/// As with the other collections, FHidden and FRestricted keep this enumerator out of type
		/// browsers while still letting For Each reach it through DispId -4.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc((short)(TypeLibFuncFlags.FHidden|TypeLibFuncFlags.FRestricted))]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
	};
}
