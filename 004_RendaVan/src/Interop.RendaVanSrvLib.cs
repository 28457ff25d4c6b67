/*
 * Declares ComImport wrapper classes for a second COM library: collections of sections, UI
 * languages, user zones and vertical dictionaries, a single user zone, and the workflow
 * description object that WFHandlerClass returns. Each extern member is forwarded by the runtime
 * to the COM object, with strings marshaled as BSTR and untyped values as VARIANT. Every
 * collection class here exposes a DispId -4 GetEnumerator through the same custom marshaler, so
 * callers can enumerate it with foreach. Most other members add, remove or adjust items, or read
 * and write named values on the workflow description.
 */
namespace RendaVan
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    /// <summary>
    /// ClassInterfaceType.None suppresses a generated class interface, so calls reach the COM
    /// object only through IUDSections and UDSections.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("214FD691-A4A1-4EE6-BF54-F8406D73FAFE")]
    public class  UDSectionsClass : IUDSections, UDSections, System.Collections.IEnumerable
    {
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
		[return : MarshalAs(UnmanagedType.CustomMarshaler, 
			MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// The new section name is sent as a BSTR, and the created item comes back as a UDSection
		/// interface wrapper.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern UDSection Add([In] [MarshalAs(UnmanagedType.BStr)] string NewSection);
		
		/// <summary>
		/// Item is marshaled as a VARIANT, so the COM side decides which kinds of value it accepts
		/// to identify the entry.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Remove([In] [MarshalAs(UnmanagedType.Struct)] object Item);
		
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RemoveAll();
    }
    
    /// <summary>
    /// Apart from enumeration, this class declares no members of its own; anything further comes
    /// from its interfaces.
    /// </summary>
    [Guid("6E90575A-061B-40C0-A5E2-FF62643F33E3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class  UILanguagesClass : IUILanguages, UILanguages, System.Collections.IEnumerable
    {
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
		[return : MarshalAs(UnmanagedType.CustomMarshaler, 
			MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Geometry crosses the boundary as the IPRORECT and IPROPOINT value types. Rect and Point
    /// return a copy selected by Index, while the mutating calls take their argument by reference.
    /// </summary>
    [Guid("0593F895-68BC-4C27-8BD5-C49EBDD03F23")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class  UserZoneClass : IUserZone, UserZone
    {
        [DispId(102)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IPRORECT Rect([In()] int Index);

        [DispId(103)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IPROPOINT Point([In()] int Index);

        /// <summary>
        /// Passed by reference to match the unmanaged signature; the [In] attribute marks the
        /// rectangle as input only.
        /// </summary>
        [DispId(105)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddRect([In()] ref IPRORECT Rect);

        [DispId(106)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SubRect([In()] ref IPRORECT Rect);

        [DispId(107)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Shift([In()] ref IPROPOINT Shift);

        /// <summary>
        /// Percent is a single-precision float passed unchanged.
        /// </summary>
        [DispId(108)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Scale([In()] float Percent);
    }
    
    /// <summary>
    /// Extends plain enumeration with template saving, adding and removing zones, and bulk shift,
    /// scale and selection operations.
    /// </summary>
    [Guid("EC43CE98-EB01-4B77-8CC4-78451E9A82C3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class  UserZonesClass : IUserZones, UserZones, System.Collections.IEnumerable
    {
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
		[return : MarshalAs(UnmanagedType.CustomMarshaler, 
			MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// ToFile defaults to true, so a call that gives only FileName passes true.
        /// </summary>
        [DispId(103)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveTemplate([In()] [MarshalAs(UnmanagedType.BStr)] string FileName, [In()] bool ToFile = true);
        
        [DispId(104)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RestoreUserZones();
        
        [DispId(105)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Interface)]
        public virtual extern UserZone Add([Optional()] [In()] ZONETYPE Type, [In()] int Index = -1);
        
        [DispId(106)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object Item);
        
        [DispId(107)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
        
        /// <summary>
        /// Takes one IPROPOINT by reference and applies it at collection level, in contrast to
        /// UserZone.Shift, which moves a single zone.
        /// </summary>
        [DispId(108)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShiftZones([In()] ref IPROPOINT Shift);
        
        [DispId(109)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ScaleZones([In()] float Percent);
        
        /// <summary>
        /// Looks up by a unique integer identifier, as distinct from the positional Index used by
        /// Add.
        /// </summary>
        [DispId(110)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Interface)]
        public virtual extern UserZone ItemByUniqueID([In()] int ID);
        
        [DispId(111)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SelectAll();
        
        [DispId(112)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeselectAll();
    }
    
    /// <summary>
    /// EnableAll and DisableAll act on the whole collection in one call.
    /// </summary>
    [Guid("5F65CD6A-78BF-4419-B7AF-D98566A2D67A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class  VerticalDictionariesClass : IVerticalDictionaries, VerticalDictionaries, System.Collections.IEnumerable
    {
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
		[return : MarshalAs(UnmanagedType.CustomMarshaler, 
			MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EnableAll();

        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisableAll();
    }
    
    /// <summary>
    /// DefaultMember names FriendlyName, which comes from the implemented interfaces, not from this
    /// class body. The class also exposes an enumerator.
    /// </summary>
    [Guid("2424E27C-8A71-47B8-9EB2-1D1A9DE53B97")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [DefaultMember("FriendlyName")]
    public class  WFDescInfoClass : IWFDescInfo, WFDescInfo, System.Collections.IEnumerable
    {
        /// <summary>
        /// Takes a page position; PageInWFByID below does the same check by unique identifier
        /// instead.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool PageInWF([In()] int PageIndex);
        
        /// <summary>
        /// Value is marshaled as a VARIANT and read back by name through GetMetaData.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMetaData([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object Value);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetMetaData([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Returns a VARIANT that the caller must cast to the expected type.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Struct)]
        public virtual extern object QueryWFParam([In()] [MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Returns the step type directly and fills two out arguments: whether the step is
        /// user-interactive and the step's interface identifier as a string.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern WFSTEP_TYPE QueryStepInfo([In()] int StepIndex, out bool UserInteractive, [MarshalAs(UnmanagedType.BStr)] out string StepIID);

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrintBarcode();
        
        /// <summary>
        /// The string is passed by reference with both [In] and [Out], so the COM side can write a
        /// value back into the caller's variable.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveBarcode([In()] [MarshalAs(UnmanagedType.BStr)] [Out()] ref string FileName);
        
        /// <summary>
        /// The severity is delivered only through the out parameter, not as a return value.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void QueryInfoTagsSeverity([Out()] out WFSEVERITY WFISeverity);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool PageInWFByID([In()] int UniqueID);
        
        /// <summary>
        /// The step is chosen by a CLSID string; AddWFObject below takes the same kind of string
        /// for objects.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Interface)]
        public virtual extern WFStep AddWFStep([In()] [MarshalAs(UnmanagedType.BStr)] string StepCLSID);
        
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Interface)]
        public virtual extern WFObject AddWFObject([In()] [MarshalAs(UnmanagedType.BStr)] string ObjectCLSID);
        
        /// <summary>
        /// Both FileName and FriendlyName travel as BSTR strings.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save([In()] [MarshalAs(UnmanagedType.BStr)] string FileName, [In()] [MarshalAs(UnmanagedType.BStr)] string FriendlyName);
        
        /// <summary>
        /// Uses the same DispId -4 and custom marshaler as the other collections, so the
        /// description can be enumerated with foreach.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
		[return : MarshalAs(UnmanagedType.CustomMarshaler, 
			MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
}
