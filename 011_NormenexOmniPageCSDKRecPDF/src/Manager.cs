/*
 * The process-wide PDF manager that RecPDF.Initialize creates. It starts the native PDF library, opens
 * documents, starts operations and runs the file-level calls (compact, undo the last update, security
 * information). Every Document and Operation it makes is kept by its native handle, so that handles
 * the engine hands back (a document's operation, an operation's documents) map to the same managed
 * objects. Dispose quits the library and lets RecPDF.Initialize create a new manager.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Normenex.OmniPage.CSDK.RecPDF
{
    /// <summary>
    /// The PDF.Net manager.
    /// </summary>
    public sealed class Manager : IDisposable
    {
        private readonly ConcurrentDictionary<IntPtr, Document> documents_ = new ConcurrentDictionary<IntPtr, Document>();
        private readonly ConcurrentDictionary<IntPtr, Operation> operations_ = new ConcurrentDictionary<IntPtr, Operation>();
        private bool disposed_ = false;

        internal Manager()
        {
            ErrorCheck.RecAPI(PInvoke.rPdfInit());
        }

        /// <summary>
        /// Opens a PDF document, with its password or null.
        /// </summary>
        public Document OpenDocument(string fileName, string password = null)
        {
            if (fileName == null)
                throw new ParameterIsNullException("fileName");
            var document = new Document(fileName, password);
            documents_[document.SafeHandle.DangerousGetHandle()] = document;
            return document;
        }

        /// <summary>
        /// Starts an operation on the given documents.
        /// </summary>
        public Operation StartOperation(IEnumerable<Document> documents)
        {
            var operation = new Operation(documents);
            operations_[operation.SafeHandle.DangerousGetHandle()] = operation;
            return operation;
        }

        public Operation StartOperation(params Document[] documents)
        {
            return StartOperation((IEnumerable<Document>)documents);
        }

        /// <summary>
        /// Writes a compacted copy of a PDF file.
        /// </summary>
        public void Compact(string sourceFileName, string destinationFileName)
        {
            ErrorCheck.RecAPI(PInvoke.rPdfCompact(sourceFileName, destinationFileName));
        }

        /// <summary>
        /// Removes the last incremental update of a PDF file.
        /// </summary>
        public void UndoLastUpdate(string fileName, string password)
        {
            ErrorCheck.RecAPI(PInvoke.rPdfUndoLastUpdate(fileName, password));
        }

        /// <summary>
        /// Reads how a PDF file is protected.
        /// </summary>
        public void GetSecurityInformation(string fileName, out Encryption encryption, out UIntPtr keySize, out Restrictions restrictions,
            out bool hasMasterPassword, out bool hasUserPassword)
        {
            ErrorCheck.RecAPI(PInvoke.rPdfGetPDFSecurityInformation(fileName, out encryption, out keySize, out restrictions,
                out hasMasterPassword, out hasUserPassword));
        }

        internal Document GetDocumentByHandle(DocumentHandle handle)
        {
            documents_.TryGetValue(handle.DangerousGetHandle(), out Document document);
            return document;
        }

        internal Operation GetOperationByHandle(OperationHandle handle)
        {
            operations_.TryGetValue(handle.DangerousGetHandle(), out Operation operation);
            return operation;
        }

        /// <summary>
        /// Quits the PDF library; RecPDF.Initialize can then create a new manager.
        /// </summary>
        public void Dispose()
        {
            if (disposed_)
                return;
            disposed_ = true;
            documents_.Clear();
            operations_.Clear();
            RecPDF.RemoveLink();
            ErrorCheck.RecAPI(PInvoke.rPdfQuit());
        }
    }

    /// <summary>
    /// The category of a PDFException.
    /// </summary>
    public enum ErrorType
    {
        RECAPIError,
        ParameterIsNull,
        AlreadyInitialized,
    }

    /// <summary>
    /// Page rotation of Operation.RotatePage.
    /// </summary>
    public enum Rotation { }

    /// <summary>
    /// The encryption of a PDF file.
    /// </summary>
    public enum Encryption { }

    /// <summary>
    /// What a PDF file's permissions forbid.
    /// </summary>
    [Flags]
    public enum Restrictions { }
}
