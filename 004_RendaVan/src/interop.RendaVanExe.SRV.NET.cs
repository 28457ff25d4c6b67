namespace RendaVan
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// Values start at 1, so default(PROPERTYTYPE), which is 0, matches no member. A field of this
    /// type that is never assigned therefore holds a value none of the names describe, and code
    /// that maps every member has to allow for it. The Guid attribute gives the enum a fixed
    /// identity in the type library.
    /// </summary>
    [Guid("FCA09A4C-2781-4105-BCED-6BC2D9B496D0")]
    public enum PROPERTYTYPE
    {
        
        PROPERTY_BOOL = 1,
        
        PROPERTY_STRING = 2,
        
        PROPERTY_LONG = 3,
        
        PROPERTY_DOUBLE = 4,
        
        PROPERTY_ENUM = 5,
        
        PROPERTY_GROUP = 6,
    }
    
    /// <summary>
    /// The numbers are positions, not resolutions: casting R2_DPI_72 to int gives 2, and R2_DPI_300
    /// gives 6. Code that needs a dots-per-inch figure has to map each member rather than use its
    /// value. Zero is R2_DPI_NONE, so a default-initialised value of this type means that member.
    /// </summary>
    public enum R2_PICTURES_DPI
    {
        
        R2_DPI_NONE = 0,
        
        R2_DPI_ORIGINAL = 1,
        
        R2_DPI_72 = 2,
        
        R2_DPI_100 = 3,
        
        R2_DPI_150 = 4,
        
        R2_DPI_200 = 5,
        
        R2_DPI_300 = 6,
    }
    
    /// <summary>
    /// Zero is R2_TR_NONE, so an unset field of this type reads as that member.
    /// </summary>
    public enum R2_TABLES_RETENTION
    {
        
        R2_TR_NONE = 0,
        
        R2_TR_RETAIN = 1,
        
        R2_TR_TO_TABBED = 2,
        
        R2_TR_TO_SPACES = 3,
        
        /// <summary>
        /// R2_TR_NUMBEROF is 4, the same as the count of members 0 to 3 above it. If a member is
        /// inserted before it, its value must rise by one for that equality to hold.
        /// </summary>
        R2_TR_NUMBEROF = 4,
    }
    
    /// <summary>
    /// Zero is R2_HR_NONE, the value an unset field of this type takes.
    /// </summary>
    public enum R2_HEADERS_RETENTION
    {
        
        R2_HR_NONE = 0,
        
        R2_HR_AUTO = 1,
        
        R2_HR_BOXES = 2,
        
        R2_HR_TABBEDBOX = 3,
        
        R2_HR_TABBED = 4,
        
        R2_HR_CONVERT = 5,
        
        /// <summary>
        /// R2_HR_NUMBEROF is 6, the count of members 0 through 5 before it. As with R2_TR_NUMBEROF,
        /// it stays equal to that count only if it is raised whenever a member is added ahead of
        /// it.
        /// </summary>
        R2_HR_NUMBEROF = 6,
    }
    
    /// <summary>
    /// Zero is R2_PB_NEVER, so an unset value of this type is read as that member. Unlike the table
    /// and header enums, this one ends without a count member.
    /// </summary>
    public enum R2_PAGEBREAKS
    {
        
        R2_PB_NEVER = 0,
        
        R2_PB_ALWAYS = 1,
        
        R2_PB_AUTO = 2,
    }
    
    /// <summary>
    /// Zero is R2_BPP_ORIGINAL, the member a default-initialised value of this type holds.
    /// </summary>
    public enum R2_PICTURES_BPP
    {
        
        R2_BPP_ORIGINAL = 0,
        
        R2_BPP_BLACKANDWHITE = 1,
        
        R2_BPP_GRAYSCALE = 2,
        
        /// <summary>
        /// R2_BPP_24BPP has the value 3, not 24, so a member's number cannot be used as a bit
        /// depth; every member here is a position, not a depth.
        /// </summary>
        R2_BPP_24BPP = 3,
    }

    /// <summary>
    /// ComImport makes the runtime obtain this object through COM. ClassInterfaceType.None means no
    /// class interface is generated, so callers reach these members through IPage and Page.
    /// DefaultMember names PageNumber as the member used when late-bound code invokes the object
    /// without a member name. Each DispId fixes the dispatch number a late-bound caller uses, so
    /// renumbering one breaks such callers without any compile error. Characters, the first method,
    /// returns a Characters interface wrapped as a managed object and takes the same two optional
    /// VARIANT arguments as CharacterArray.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("35C181B5-D300-4B3E-A79F-FADBB0C86AA5")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("PageNumber")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class PageClass : IPage, Page
    {
        
        // Methods:
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Characters Characters([System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object OCRZoneIndex, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object CellNumber) ;
        
        /// <summary>
        /// The result arrives as a SAFEARRAY of VT_RECORD elements, each converted to an
        /// IPROCHARACTER struct, so the System.Array returned holds that struct type and its
        /// elements must be cast to it. OCRZoneIndex and CellNumber are optional VARIANTs: a C#
        /// caller that omits them passes Type.Missing, which COM receives as a missing argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(IPROCHARACTER))]
        public virtual extern System.Array CharacterArray([System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object OCRZoneIndex, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object CellNumber) ;
        
        /// <summary>
        /// FileName crosses as a BSTR and Format as its integer enum value. IMAGEINDEX is optional
        /// with no stated default, so omitting it passes the enum's zero value. Append defaults to
        /// true, so a call that gives only FileName and Format sends Append as true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveImage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string FileName, [System.Runtime.InteropServices.InAttribute()] IMF_FORMAT Format, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.InAttribute()] IMAGEINDEX IMAGEINDEX, [System.Runtime.InteropServices.InAttribute()] bool Append = true) ;
        
        /// <summary>
        /// Arguments are handled as in SaveImage, plus Rect, which is passed by reference with only
        /// the In direction set. An omitted IMAGEINDEX again becomes its zero value, and an omitted
        /// Append becomes true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveImageArea([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string FileName, [System.Runtime.InteropServices.InAttribute()] IMF_FORMAT Format, [System.Runtime.InteropServices.InAttribute()] ref IPRORECT Rect, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.InAttribute()] IMAGEINDEX IMAGEINDEX, [System.Runtime.InteropServices.InAttribute()] bool Append = true) ;
        
        /// <summary>
        /// The returned COM interface is wrapped as a RemovedLines object. That runtime wrapper
        /// keeps a reference to the COM object until it is released or collected.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern RemovedLines RemoveLines() ;
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ImagePreprocess() ;
        
        /// <summary>
        /// Name crosses as a BSTR. Embedded is a bool, which COM interface marshaling sends as
        /// VARIANT_BOOL by default. ApplyZoneTemplate, ApplyFormTemplate and SaveFormTemplate below
        /// take the same two arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ApplyPreprocessTemplate([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string Name, [System.Runtime.InteropServices.InAttribute()] bool Embedded) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ApplyZoneTemplate([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string Name, [System.Runtime.InteropServices.InAttribute()] bool Embedded) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ApplyFormTemplate([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string Name, [System.Runtime.InteropServices.InAttribute()] bool Embedded) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveFormTemplate([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string Name, [System.Runtime.InteropServices.InAttribute()] bool Embedded) ;
        
        /// <summary>
        /// x and y go in by value. Rect is an out struct: the caller gets whatever the callee
        /// writes, and C# does not require it to be set before the call. The ZONETYPE result comes
        /// back as the enum's integer value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ZONETYPE RecommendUserZone([System.Runtime.InteropServices.InAttribute()] int x, [System.Runtime.InteropServices.InAttribute()] int y, out IPRORECT Rect) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void LocateZones() ;
        
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CreateFormTemplate() ;
        
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Recognize() ;
        
        /// <summary>
        /// FileName carries DefaultParameterValue, so an omitted FileName is sent as that default
        /// string. Converter is an optional interface parameter with no default, so omitting it
        /// passes null, which crosses as a null interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ConvertResults([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string FileName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] Converter Converter) ;
        
        /// <summary>
        /// CDRemove, CDSetData and CDGetData each take a CD_TYPE and a Name BSTR. CDCount takes
        /// only the type, and CDName takes a type and an int Index, so the names these methods work
        /// with are keyed per CD_TYPE.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CDRemove([System.Runtime.InteropServices.InAttribute()] CD_TYPE Type, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string Name) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int CDCount([System.Runtime.InteropServices.InAttribute()] CD_TYPE Type) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string CDName([System.Runtime.InteropServices.InAttribute()] CD_TYPE Type, [System.Runtime.InteropServices.InAttribute()] int Index) ;
        
        /// <summary>
        /// Data is marshaled as a VARIANT, because UnmanagedType.Struct on an object parameter
        /// means VARIANT. It has to hold a managed value that COM interop can turn into one, or the
        /// call fails before it reaches the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CDSetData([System.Runtime.InteropServices.InAttribute()] CD_TYPE Type, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string Name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object Data) ;
        
        /// <summary>
        /// The VARIANT result comes back as object, so the caller casts it to the type it expects.
        /// A VT_EMPTY result surfaces as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object CDGetData([System.Runtime.InteropServices.InAttribute()] CD_TYPE Type, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string Name) ;
        
        /// <summary>
        /// Document crosses as an interface pointer. PageIndex is an optional VARIANT, so leaving
        /// it out passes Type.Missing and leaves the choice of position to the COM side. MovePage
        /// below takes the same arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CopyPage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] Document Document, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] object PageIndex) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MovePage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] Document Document, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] object PageIndex) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DetectFillingMethod() ;
        
        /// <summary>
        /// The three weights come back through out ints, so callers need not initialise them. Rect
        /// is an in-only reference as in SaveImageArea, and an omitted CSImgIndex becomes the zero
        /// IMAGEINDEX value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DetectDropoutColorWeights(out int WRed, out int WGreen, out int WBlue, [System.Runtime.InteropServices.InAttribute()] ref IPRORECT Rect, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.InAttribute()] IMAGEINDEX CSImgIndex) ;
        
        /// <summary>
        /// IPROFRAME is returned by value as a struct. Index is a plain int, and an omitted Image
        /// is passed as the zero IMAGEINDEX value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IPROFRAME GetFrameInfo([System.Runtime.InteropServices.InAttribute()] int Index, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.InAttribute()] IMAGEINDEX Image) ;
        
        /// <summary>
        /// FileName is a BSTR, and Format is a DTXTOUTPUTFORMATS passed as its integer value.
        /// Because these signatures do not preserve the HRESULT, a failing HRESULT from any method
        /// in this class is thrown as an exception rather than returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ConvertToDirectTXT([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string FileName, [System.Runtime.InteropServices.InAttribute()] DTXTOUTPUTFORMATS Format) ;
    }
    
    /// <summary>
    /// ComSourceInterfaces lists DPagesEvents and IPagesEvents as event sources, with a null
    /// character separating the names and two ending the list. The class implements their _Event
    /// interfaces so managed handlers can subscribe to COM events. GetEnumerator uses DispId -4,
    /// the standard COM id for a new enumerator. Its custom marshaler turns the returned
    /// IEnumVARIANT into an IEnumerator, which is what lets foreach walk the collection.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3C42041A-8ADE-4B8D-9E88-C789C3DF51BD")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("RendaVan.DPagesEvents\0RendaVan.IPagesEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class PagesClass : IPages, Pages, DPagesEvents_Event, IPagesEvents_Event, System.Collections.IEnumerable
    {
        
        // Methods:
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator() ;
        
        /// <summary>
        /// Item is a VARIANT, so any value COM interop can convert is passed through unchecked;
        /// which values are accepted is decided by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object Item) ;
        
        /// <summary>
        /// OldPosition and NewPosition are both VARIANTs, sent as given with no check on the
        /// managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MoveAt([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object OldPosition, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object NewPosition) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SelectAll() ;
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeselectAll() ;
        
        /// <summary>
        /// CopyPages, MovePages, RemovePages, CountByState, Indices, UniqueIDs and SelectPages each
        /// take a pair of PAGESTATE values, PageFlags and Mask. The pair is passed through
        /// unchanged as integers, and the COM object interprets it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CopyPages([System.Runtime.InteropServices.InAttribute()] PAGESTATE PageFlags, [System.Runtime.InteropServices.InAttribute()] PAGESTATE Mask, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] Document Document, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] object PageIndex) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MovePages([System.Runtime.InteropServices.InAttribute()] PAGESTATE PageFlags, [System.Runtime.InteropServices.InAttribute()] PAGESTATE Mask, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] Document Document, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] object PageIndex) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemovePages([System.Runtime.InteropServices.InAttribute()] PAGESTATE PageFlags, [System.Runtime.InteropServices.InAttribute()] PAGESTATE Mask) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAllPages() ;
        
        /// <summary>
        /// CopyAllPages and MoveAllPages take the same Document and optional PageIndex as CopyPage
        /// on PageClass, but no flag pair.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CopyAllPages([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] Document Document, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] object PageIndex) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MoveAllPages([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] Document Document, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] object PageIndex) ;
        
        /// <summary>
        /// ID is a plain int, the same element type that UniqueIDs returns, and the result is the
        /// Page interface wrapped as a managed object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Page ItemByUniqueID([System.Runtime.InteropServices.InAttribute()] int ID) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int CountByState([System.Runtime.InteropServices.InAttribute()] PAGESTATE PageFlags, [System.Runtime.InteropServices.InAttribute()] PAGESTATE Mask) ;
        
        /// <summary>
        /// Indices and UniqueIDs return SAFEARRAYs of VT_I4, surfacing as System.Array with Int32
        /// elements. Casting the result to int[] works only when the array's lower bound is zero.
        /// Array.GetValue with GetLowerBound and GetUpperBound works whatever the bounds are.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)]
        public virtual extern System.Array Indices([System.Runtime.InteropServices.InAttribute()] PAGESTATE PageFlags, [System.Runtime.InteropServices.InAttribute()] PAGESTATE Mask) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)]
        public virtual extern System.Array UniqueIDs([System.Runtime.InteropServices.InAttribute()] PAGESTATE PageFlags, [System.Runtime.InteropServices.InAttribute()] PAGESTATE Mask) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SelectPages([System.Runtime.InteropServices.InAttribute()] PAGESTATE PageFlags, [System.Runtime.InteropServices.InAttribute()] PAGESTATE Mask) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveSelectedPages() ;
        
        /// <summary>
        /// Document and PageIndex are marshaled as in CopyAllPages: an interface pointer and an
        /// optional VARIANT that becomes Type.Missing when omitted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CopySelectedPages([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] Document Document, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] object PageIndex) ;
        
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MoveSelectedPages([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] Document Document, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] object PageIndex) ;
        
        /// <summary>
        /// Undo and Redo take no arguments and return nothing, so the only sign of a failure on the
        /// COM side is the exception raised from its HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Undo() ;
        
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Redo() ;
    }
}
