/*
 * Declares the managed view of a COM classifier project and its event interface. The project
 * enumerates its classes and lets callers add a class by name, remove one, or find one by unique
 * ID. Each language has its own meta-word and stop-word lists, with separate getters for the
 * defaults. The project saves to a path and trains, optionally asynchronously. It classifies a
 * Page, text, a file page or an image page, either returning results through out parameters or
 * collecting them later with WaitForClassification. Events report class changes, training and
 * classification completion, and progress.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RendaVan
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("A980D441-0763-415E-81BE-D5E414A4E41F")]
    public interface IDocumentClassifierProject : IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the COM new-enum member; the custom marshaler adapts the returned
        /// IEnumVARIANT to IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Meta-word arrays are SAFEARRAYs of DCMETAWORD records per language, while stop-word
        /// arrays below are SAFEARRAYs of BSTR strings. GetDefault* reads the default lists
        /// separately from the current ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(DCMETAWORD))]
        Array GetMetaWords([In] LANGUAGES Language);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void SetMetaWords([In] LANGUAGES Language, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(DCMETAWORD))] Array MetaWords);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(DCMETAWORD))]
        Array GetDefaultMetaWords([In] LANGUAGES Language);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
        Array GetStopWords([In] LANGUAGES Language);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void SetStopWords([In] LANGUAGES Language, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] Array StopWords);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
        Array GetDefaultStopWords([In] LANGUAGES Language);

        /// <summary>
        /// EmbeddingDocument is Optional without a default, so a C# caller that omits it passes
        /// null for this interface-typed parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(51)]
        void Save([In] [MarshalAs(UnmanagedType.BStr)] string Project, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] Document EmbeddingDocument);

        /// <summary>
        /// Returns the new class object. Its unique ID is also delivered through the ClassAdded
        /// event.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(52)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DocumentClassifierClass Add([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Marshaled as a VARIANT, so the COM side decides which value kinds it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(53)]
        void Remove([In] [MarshalAs(UnmanagedType.Struct)] object IndexOrClass);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(54)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DocumentClassifierClass ItemByUniqueID([In] [ComAliasName("RendaVan.LONG_PTR")] int ID);

        /// <summary>
        /// Returns the project check result as a SAFEARRAY of strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(55)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
        Array Check();

        /// <summary>
        /// Takes three doubles and returns an int, the same type as the Confidence argument to
        /// GetDecision and the ConfidenceLevel outputs of the Classify methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(56)]
        int CalculateBestConfidence([In] double MisClassified, [In] double FalseNegative, [In] double FalsePositive);

        /// <summary>
        /// Async defaults to true when omitted. ProjectTrained reports a Success flag, and
        /// WaitForTrained returns a bool after waiting up to the given milliseconds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(57)]
        void Train([In] bool Async = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(58)]
        void CancelAsynchronousCall();

        /// <summary>
        /// Milliseconds defaults to -1 when the caller omits it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(59)]
        bool WaitForTrained([In] int Milliseconds = -1);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(60)]
        void ClearCache();

        /// <summary>
        /// Treshold and ProjectType are Optional object parameters marshaled as VARIANTs. When a C#
        /// caller omits them, Type.Missing is passed, which reaches COM as the parameter-not-found
        /// VARIANT. GetDecisionByName takes the same arguments but names the classes by string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61)]
        DCMatchDecision GetDecision([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierClass PredictedClass, [In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierClass TargetClass, [In] int Confidence, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Treshold, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object ProjectType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(62)]
        DCMatchDecision GetDecisionByName([In] [MarshalAs(UnmanagedType.BStr)] string PredictedClass, [In] [MarshalAs(UnmanagedType.BStr)] string TargetClass, [In] int Confidence, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Treshold, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object ProjectType);

        /// <summary>
        /// Returns the predicted class, its confidence level, a SAFEARRAY of DOCCLASSIFICATIONINFO
        /// records and a Confident flag through out parameters. Async defaults to true.
        /// ClassifyText, ClassifyFile and ClassifyImage share this output shape and differ only in
        /// their input.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(63)]
        void ClassifyPage([In] [MarshalAs(UnmanagedType.Interface)] Page Page, [MarshalAs(UnmanagedType.Interface)] out DocumentClassifierClass PredictedClass, out int ConfidenceLevel, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(DOCCLASSIFICATIONINFO))] out Array Result, out bool Confident, [In] bool Async = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64)]
        void ClassifyText([In] [MarshalAs(UnmanagedType.BStr)] string Text, [MarshalAs(UnmanagedType.Interface)] out DocumentClassifierClass PredictedClass, out int ConfidenceLevel, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(DOCCLASSIFICATIONINFO))] out Array Result, out bool Confident, [In] bool Async = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65)]
        void ClassifyFile([In] [MarshalAs(UnmanagedType.BStr)] string File, [In] int Page, [MarshalAs(UnmanagedType.Interface)] out DocumentClassifierClass PredictedClass, out int ConfidenceLevel, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(DOCCLASSIFICATIONINFO))] out Array Result, out bool Confident, [In] bool Async = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(66)]
        void ClassifyImage([In] [MarshalAs(UnmanagedType.Interface)] ImageFile Image, [In] int Page, [MarshalAs(UnmanagedType.Interface)] out DocumentClassifierClass PredictedClass, out int ConfidenceLevel, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(DOCCLASSIFICATIONINFO))] out Array Result, out bool Confident, [In] bool Async = true);

        /// <summary>
        /// Returns the same four outputs as the Classify methods plus a bool. The timeout defaults
        /// to -1 milliseconds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(67)]
        bool WaitForClassification([MarshalAs(UnmanagedType.Interface)] out DocumentClassifierClass PredictedClass, out int ConfidenceLevel, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(DOCCLASSIFICATIONINFO))] out Array Result, out bool Confident, [In] int Milliseconds = -1);
    }

    /// <summary>
    /// Outgoing interface that sinks implement; the six delegates below mirror these signatures for
    /// .NET handlers.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("FED6B1FE-130F-4349-88D1-F275C2FC84A9")]
    public interface IDocumentClassifierProjectEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClassAdded([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierClass Class, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClassRemoved([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierClass Class, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClassNameChanged([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierClass Class, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [In] [MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ProjectTrained([In] bool Success);

        /// <summary>
        /// Progress carries an overall percentage, a current percentage, and the file and page
        /// being processed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Progress([In] int OverallPercent, [In] int Percent, [In] [MarshalAs(UnmanagedType.BStr)] string File, [In] int Page);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClassificationReady([In] bool Success);
    }

    /// <summary>
    /// ComVisible(false) keeps these handler delegates out of COM's view; each matches one event
    /// method above parameter for parameter.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDocumentClassifierProjectEvents_ClassAddedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierClass Class, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

    [ComVisible(false)]
    public delegate void IDocumentClassifierProjectEvents_ClassNameChangedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierClass Class, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID, [In] [MarshalAs(UnmanagedType.BStr)] string Name);

    [ComVisible(false)]
    public delegate void IDocumentClassifierProjectEvents_ClassRemovedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] DocumentClassifierClass Class, [In] [ComAliasName("RendaVan.LONG_PTR")] int UniqueID);

    [ComVisible(false)]
    public delegate void IDocumentClassifierProjectEvents_ClassificationReadyEventHandler([In] bool Success);

    [ComVisible(false)]
    public delegate void IDocumentClassifierProjectEvents_ProgressEventHandler([In] int OverallPercent, [In] int Percent, [In] [MarshalAs(UnmanagedType.BStr)] string File, [In] int Page);

    [ComVisible(false)]
    public delegate void IDocumentClassifierProjectEvents_ProjectTrainedEventHandler([In] bool Success);
}
