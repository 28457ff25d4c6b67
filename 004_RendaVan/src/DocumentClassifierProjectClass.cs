/*
 * Exposes a document-classifier project as a COM object, so every method here is an extern stub
 * whose work happens in the engine. The project can be enumerated, holds classes that are added by
 * name and found by unique ID, and keeps meta-word and stop-word lists for each language. Train
 * pairs with WaitForTrained, and the four Classify methods pair with WaitForClassification. Each
 * takes an Async flag that defaults to true, and each wait takes a millisecond timeout that
 * defaults to -1.
 */
namespace RendaVan {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// ComImport with ClassInterfaceType.None means that new-ing this class creates the COM object
    /// registered under this Guid and exposes only the listed interfaces. ComSourceInterfaces names
    /// the event interfaces as null-separated strings ending in a double null, which lets .NET
    /// event handlers attach to the object.
    /// </summary>
    [Guid("607E82DB-F586-4711-96C4-9AB954738F77")]
    [ComSourceInterfaces("RendaVan.DDocumentClassifierProjectEvents\0RendaVan.IDocumentClassifierProjectEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class DocumentClassifierProjectClass : IDocumentClassifierProject, DocumentClassifierProject, DDocumentClassifierProjectEvents_Event, IDocumentClassifierProjectEvents_Event, IEnumerable {
        
        /// <summary>
        /// DispId -4 is the COM new-enum member. The custom marshaler wraps the returned enumerator
        /// as an IEnumerator so that foreach works over the project, and the restricted and hidden
        /// flags keep the member out of view in the type library.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The SAFEARRAY of records arrives as an Array whose elements are DCMETAWORD structs, so
        /// cast each element to that type when reading it.
        /// </summary>
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(DCMETAWORD))]
        public virtual extern Array GetMetaWords([In()] LANGUAGES Language);
        
        /// <summary>
        /// MetaWords must hold DCMETAWORD elements, the record type declared for the SAFEARRAY.
        /// </summary>
        [DispId(8)]
        public virtual extern void SetMetaWords([In()] LANGUAGES Language, [In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(DCMETAWORD))] Array MetaWords);
        
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(DCMETAWORD))]
        public virtual extern Array GetDefaultMetaWords([In()] LANGUAGES Language);
        
        /// <summary>
        /// Stop words travel as a SAFEARRAY of BSTR, so the returned Array holds strings rather
        /// than the records used for meta words.
        /// </summary>
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        public virtual extern Array GetStopWords([In()] LANGUAGES Language);
        
        [DispId(11)]
        public virtual extern void SetStopWords([In()] LANGUAGES Language, [In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] Array StopWords);
        
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        public virtual extern Array GetDefaultStopWords([In()] LANGUAGES Language);
        
        [DispId(51)]
        public virtual extern void Save([In()] [MarshalAs(UnmanagedType.BStr)] string Project, [In()] [Optional()] [MarshalAs(UnmanagedType.Interface)] Document EmbeddingDocument);
        
        [DispId(52)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DocumentClassifierClass Add([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// IndexOrClass is sent as a VARIANT, so one call accepts either an index or a class
        /// object.
        /// </summary>
        [DispId(53)]
        public virtual extern void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object IndexOrClass);
        
        [DispId(54)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DocumentClassifierClass ItemByUniqueID([In()] [ComAliasName("RendaVan.LONG_PTR")] int ID);
        
        [DispId(55)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        public virtual extern Array Check();
        
        [DispId(56)]
        public virtual extern int CalculateBestConfidence([In()] double MisClassified, [In()] double FalseNegative, [In()] double FalsePositive);
        
        /// <summary>
        /// Because Async defaults to true, a plain Train() call takes the asynchronous path, and
        /// CancelAsynchronousCall and WaitForTrained are the members paired with it.
        /// </summary>
        [DispId(57)]
        public virtual extern void Train([In()] bool Async = true);
        
        [DispId(58)]
        public virtual extern void CancelAsynchronousCall();
        
        [DispId(59)]
        public virtual extern bool WaitForTrained([In()] int Milliseconds = -1);
        
        [DispId(60)]
        public virtual extern void ClearCache();
        
        /// <summary>
        /// Treshold and ProjectType are optional VARIANTs. When a C# caller leaves them out, the
        /// missing-argument marker is passed instead of null.
        /// </summary>
        [DispId(61)]
        public virtual extern DCMatchDecision GetDecision([In()] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierClass PredictedClass, [In()] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierClass TargetClass, [In()] int Confidence, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Treshold, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object ProjectType);
        
        [DispId(62)]
        public virtual extern DCMatchDecision GetDecisionByName([In()] [MarshalAs(UnmanagedType.BStr)] string PredictedClass, [In()] [MarshalAs(UnmanagedType.BStr)] string TargetClass, [In()] int Confidence, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Treshold, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object ProjectType);
        
        /// <summary>
        /// The prediction comes back through four out parameters: the class, an int confidence, a
        /// SAFEARRAY of DOCCLASSIFICATIONINFO records and a confident flag.
        /// </summary>
        [DispId(63)]
        public virtual extern void ClassifyPage([In()] [MarshalAs(UnmanagedType.Interface)] Page Page, [MarshalAs(UnmanagedType.Interface)] out DocumentClassifierClass PredictedClass, out int ConfidenceLevel, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(DOCCLASSIFICATIONINFO))] out Array Result, out bool Confident, [In()] bool Async = true);
        
        [DispId(64)]
        public virtual extern void ClassifyText([In()] [MarshalAs(UnmanagedType.BStr)] string Text, [MarshalAs(UnmanagedType.Interface)] out DocumentClassifierClass PredictedClass, out int ConfidenceLevel, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(DOCCLASSIFICATIONINFO))] out Array Result, out bool Confident, [In()] bool Async = true);
        
        /// <summary>
        /// Page selects one page of the named file, and the results arrive in the same four out
        /// parameters as ClassifyPage.
        /// </summary>
        [DispId(65)]
        public virtual extern void ClassifyFile([In()] [MarshalAs(UnmanagedType.BStr)] string File, [In()] int Page, [MarshalAs(UnmanagedType.Interface)] out DocumentClassifierClass PredictedClass, out int ConfidenceLevel, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(DOCCLASSIFICATIONINFO))] out Array Result, out bool Confident, [In()] bool Async = true);
        
        [DispId(66)]
        public virtual extern void ClassifyImage([In()] [MarshalAs(UnmanagedType.Interface)] ImageFile Image, [In()] int Page, [MarshalAs(UnmanagedType.Interface)] out DocumentClassifierClass PredictedClass, out int ConfidenceLevel, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(DOCCLASSIFICATIONINFO))] out Array Result, out bool Confident, [In()] bool Async = true);
        
        /// <summary>
        /// Returns the four results of an asynchronous Classify call together with a bool, and
        /// Milliseconds defaults to -1.
        /// </summary>
        [DispId(67)]
        public virtual extern bool WaitForClassification([MarshalAs(UnmanagedType.Interface)] out DocumentClassifierClass PredictedClass, out int ConfidenceLevel, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(DOCCLASSIFICATIONINFO))] out Array Result, out bool Confident, [In()] int Milliseconds = -1);
    }
}
