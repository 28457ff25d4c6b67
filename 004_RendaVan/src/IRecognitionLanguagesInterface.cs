/*
 * Declares the COM language-list interface as an enumerable collection, plus the IUnknown-based
 * sink through which the unmanaged side reports a language together with an enabled flag.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace RendaVan
{
	[ComImport, Guid("9DAD422E-04DF-4FAB-BF06-E51AE186156C"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IRecognitionLanguages : System.Collections.IEnumerable
	{
		// Interface IEnumerable

		[DispId(unchecked((int)0xfffffffc)), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		// Interface IRecognitionLanguages

		[DispId(50)]
		void DisableAll();
		[DispId(51)]
		void EnableAll();
		/// <summary>
		/// DispIds 4 and 5 follow 50 and 51 in declaration. This works because dispatch uses the
		/// DispId while the vtable uses declaration order. Both calls take a SAFEARRAY of VT_UI2
		/// (ushort values) and return a VT_BOOL SAFEARRAY.
		/// </summary>
		[DispId(4)]
		[return:MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)]
		Array SupportedCharacters([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI2)] Array Characters);
		[DispId(5)]
		[return:MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)]
		Array EnabledCharacters([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI2)] Array Characters);
	}

	[ComImport, Guid("2D44E4CF-B3B3-40D1-BDA2-ADAA4D06149C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IRecognitionLanguagesEvents
	{
		/// <summary>
		/// As an IUnknown-only sink, this single method is called by vtable position.
		/// </summary>
		void LanguageChanged ([In] LANGUAGES Language, [In] bool Enabled);
	}
}
