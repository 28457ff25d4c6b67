using System;
using System.Runtime.InteropServices;
using System.Collections;
using RendaVan;

namespace RendaVan
{

	/// <summary>
	/// The CoClass ConverterClass.
	/// </summary>
	[ComImport, Guid("24C15D09-EA66-4802-8EC4-0A8F19E29A39")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ConverterClass : IConverter, Converter, IEnumerable
	{
		// Wrapper method for IEnumerable.GetEnumerator.
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern IEnumerator GetEnumerator();

		// Wrapper method for IConverter.SetDefaults.
		[DispId(5)]
		public virtual extern void SetDefaults();

		// Wrapper method for IConverter.LoadSettings.
		[DispId(6)]
		public virtual extern void LoadSettings([In, MarshalAs(UnmanagedType.BStr)] string FileName);

		// Wrapper method for IConverter.SaveSettings.
		[DispId(7)]
		public virtual extern void SaveSettings([In, MarshalAs(UnmanagedType.BStr)] string FileName);

		// Wrapper method for IConverter.Item.
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(13)]
		public virtual extern ConverterProperty Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

		// Wrapper method for IConverter.CloneAt.
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(17)]
		public virtual extern Converter CloneAt([In, MarshalAs(UnmanagedType.Interface)] SettingManager SettingManager);

		// Wrapper method for IConverter.CopyTo.
		[DispId(18)]
		public virtual extern void CopyTo([In, MarshalAs(UnmanagedType.Interface)] SettingManager SettingManager);

		// Wrapper method for IConverter.CopyFrom.
		[DispId(19)]
		public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] SettingManager SettingManager);

		// Wrapper method for IConverter.GetChildConverters.
		[DispId(20)]
		public virtual extern void GetChildConverters([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out System.Array Names, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out System.Array SubPathes);

		// Wrapper method for IConverter.SetChildConverters.
		[DispId(21)]
		public virtual extern void SetChildConverters([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] System.Array Names, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] System.Array SubPathes);
	}
}
