/*
 * Builds a batch of page edits on a native operation handle and runs it once. The constructor
 * starts the native operation and adds each given document. After that, each public method checks
 * its arguments, takes the read lock, makes sure the handle is still open and queues one edit with
 * the engine, so several threads can queue edits at the same time. Execute takes the write lock,
 * runs the queued edits and then marks the handle invalid whether or not the run succeeded, so
 * every later call throws ObjectDisposedException. Documents disposed while they belong to this
 * operation are stored here and closed when the operation itself is disposed.
 */
using Normenex.OmniPage.CSDK.ArgTypes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Normenex.OmniPage.CSDK.RecPDF
{
    /// <summary>
    /// Represents an operation on PDF documents
    /// </summary>
    public sealed class Operation : IDisposable
    {
        /* private members */

        /// <summary>
        /// Reference to a native operation handle
        /// </summary>
        private OperationHandle operationHandle_ = new OperationHandle();
        /// <summary>
        /// Lock of current object
        /// </summary>
        private System.Threading.ReaderWriterLockSlim readWriteLock_ = new System.Threading.ReaderWriterLockSlim();
        /// <summary>
        /// The list of the freeing documents.
        /// </summary>
        private List<Document> documentsToFree_ = new List<Document>();

        #region ctors
        /// <summary>
        /// Creates a new operation
        /// </summary>
        /// <param name="documents"></param>
        internal Operation(IEnumerable<Document> documents)
        {
            // The native operation is started before any document is validated, so every failure
            // below must close the handle again or it would be left open.
            ErrorCheck.RecAPI(PInvoke.rPdfOpStart(out operationHandle_));

            try
            {
                // A null sequence makes foreach throw; the catch below closes the handle for that
                // case too before rethrowing.
                foreach (var document in documents)
                {
                    if (document == null)
                        throw new ParameterIsNullException("documents");

                    // SafeHandle throws ObjectDisposedException for a disposed or registered
                    // document; that exception also reaches the catch, which closes the operation.
                    RECERR recErr = PInvoke.rPdfOpAddFile(operationHandle_, document.SafeHandle);
                    // The result code is tested here instead of being passed to ErrorCheck.RecAPI,
                    // so that the handle is closed before the RecAPIError leaves.
                    if (ErrorCheck.IsRecAPIError(recErr))
                    {
                        operationHandle_.Close();
                        throw new RecAPIError(recErr);
                    }
                }
            }
            catch (Exception e)
            {
                // Closing again here does no harm when the branch above already closed the handle,
                // because a second Close on a SafeHandle does nothing.
                operationHandle_.Close();
                throw e;
            }
        }
        #endregion

        #region private util functions
        /// <summary>
        /// Collects the documents of the finalized operation in the array.
        /// </summary>
        /// <param name="rc">The first file open handle.</param>
        /// <param name="enumerator">The file how enumerator.</param>
        /// <param name="numFiles">The file count.</param>
        /// <param name="docHandle">The first file document handle.</param>
        /// <exception cref="RecAPIError">Thrown if getting of the RecAPI's error occurred.</exception>
        /// <returns>The list of the documents.</returns>
        private static IList<Document> CollectDocuments(RECERR rc, FileEnumeratorHandle enumerator, UIntPtr numFiles, DocumentHandle docHandle)
        {
            List<Document> doc_list = new List<Document>();

            // The count arrives pointer-sized and is narrowed to uint and then to int to
            // preallocate the list.
            doc_list.Capacity = (int)(uint)numFiles;

            // With a count of zero, the first handle is ignored and an empty list is returned.
            if ((uint)numFiles > 0)
            {
                // The handle that came with the count is the first document in enumeration order.
                doc_list.Add(RecPDF.Manager.GetDocumentByHandle(docHandle));

                // The first document is already in the list, so the loop fetches the remaining
                // count minus one. For three files it runs for i = 1 and i = 2, calls
                // rPdfOpGetNextFile twice and yields three documents.
                for (uint i = 1; (ulong)i < (uint)numFiles; ++i)
                {
                    // docHandle is reused as the out target, so each step overwrites the previous
                    // handle after it has been mapped.
                    ErrorCheck.RecAPI(PInvoke.rPdfOpGetNextFile(enumerator, out docHandle));
                    // Each native handle is mapped to its managed Document through the manager.
                    doc_list.Add(RecPDF.Manager.GetDocumentByHandle(docHandle));
                }
            }
            
            return doc_list;
        }
        /// <summary>
        /// Returns 'true' if the object disposed
        /// </summary>
        private bool IsDisposed
        {
            // Besides Dispose, Execute also ends this state by marking the handle invalid, after
            // which IsClosed reports true.
            get { return operationHandle_.IsClosed; }
        }
        /// <summary>
        /// Checks whether the object is already disposed.
        /// </summary>
        /// <exception cref="ObjectDisposedException"></exception>
        private void CheckDisposedState()
        {
            if (IsDisposed)
                throw new ObjectDisposedException("Normenex.OmniPage.CSDK.RecPDF.Operation");
        }

        /// <summary>
        /// Called by Document.Dispose while it holds the document's write lock; a true result means
        /// this operation now owns the document's final close.
        /// </summary>
        internal bool RegisterDocumentToDispose(Document document)
        {
            // The write lock keeps this change to the list apart from Dispose, which walks and
            // clears the same list under the same lock.
            using (new EnterWriteLock(readWriteLock_))
            {
                // After Execute or Dispose, false tells the document to close its own handle
                // immediately.
                if (IsDisposed)
                    return false;
                documentsToFree_.Add(document);
                return true;
            }
        }
        #endregion

        #region public properties
        /// <summary>
        /// Returns the list of all documents.
        /// </summary>        
        public IList<Document> Documents
        {
            get
            {
                using (new EnterReadLock(readWriteLock_))
                {
                    CheckDisposedState();

                    var first_handle = new DocumentHandle();
                    UIntPtr num_files;
                    var enumerator = new FileEnumeratorHandle();
                    RECERR rc;

                    // One native call returns the first file, the total count and an enumerator.
                    // The result code is checked only inside the try, so the finally block closes
                    // the enumerator even when the call failed.
                    rc = PInvoke.rPdfOpGetFirstFile(operationHandle_, out first_handle, out num_files, out enumerator);
                    try
                    {
                        ErrorCheck.RecAPI(rc);
                        return CollectDocuments(rc, enumerator, num_files, first_handle);
                    }
                    finally
                    {
                        // The enumerator is released on both paths; CollectDocuments has already
                        // pulled every remaining handle from it by this point.
                        enumerator.Close();
                    }

                }
            }
        }

        /// <summary>        
        /// Represents a low-level handle of RecSDK's operation
        /// </summary>
        /// <exception cref="ObjectDisposedException">Thrown if the object has been disposed.</exception>
        public OperationHandle SafeHandle
        {
            get
            {
                // Only the disposed check and the read of the field run under the lock. After
                // Execute the check throws, so this property never returns the handle of an
                // executed operation.
                readWriteLock_.EnterReadLock(); // no need to use Sync-pattern

                try
                {
                    CheckDisposedState();
                    return operationHandle_;
                }
                finally
                {
                    readWriteLock_.ExitReadLock(); // release the read-lock regardless of the outcome.
                }
            }
        }
        #endregion

        #region private operation methods
        /// <summary>
        /// Shared by CopyPage and AppendPage, which have already rejected a null destination or a
        /// null position list.
        /// </summary>
        private
        void CopyPages(Document destination, UInt32 destPosition, Document source, IEnumerable<UIntPtr> srcPositions)
        {
            using (new EnterReadLock(readWriteLock_))
            {
                CheckDisposedState();

                // A null source means that pages are copied within the destination itself.
                if (source == null)
                    source = destination;

                // The sequence is materialised once, inside the lock, so a lazy enumerable is
                // evaluated exactly once and the engine receives a plain array.
                UIntPtr[] srcPositionsTable = srcPositions.ToArray();

                // Each document's SafeHandle takes that document's own read lock and throws if the
                // document is disposed or only registered for disposal.
                ErrorCheck.RecAPI(PInvoke.rPdfOpCopyPages(operationHandle_, destination.SafeHandle, destPosition, source.SafeHandle, srcPositionsTable));
            }
        }
        /// <summary>
        /// Takes page handles as IntPtr values rather than page positions in a PDF, and forwards
        /// imageOnly to the engine unchanged.
        /// </summary>
        private
        void InsertHPAGEs(Document destination, UInt32 destPosition, IEnumerable<IntPtr> srcPages, bool imageOnly)
        {
            using (new EnterReadLock(readWriteLock_))
            {
                CheckDisposedState();

                // This repeats the check made by InsertImage and AppendImage, so it fails only for
                // a caller that bypasses them.
                if (destination == null)
                    throw new ParameterIsNullException("destination");

                IntPtr[] srcPagesTable = srcPages.ToArray();

                ErrorCheck.RecAPI(PInvoke.rPdfOpInsertHPAGEs(operationHandle_, destination.SafeHandle, destPosition, srcPagesTable, imageOnly));
            }
        }
        /// <summary>
        /// Unlike InsertHPAGEs, this has no imageOnly switch; the engine receives only the
        /// destination, its position and the page handles.
        /// </summary>
        private
        void MergeTextToPages(Document destination, UInt32 destPosition, IEnumerable<IntPtr> srcPages)
        {
            using (new EnterReadLock(readWriteLock_))
            {
                CheckDisposedState();

                if (destination == null)
                    throw new ParameterIsNullException("destination");

                IntPtr[] srcPagesTable = srcPages.ToArray();

                ErrorCheck.RecAPI(PInvoke.rPdfOpMergeTextToPages(operationHandle_, destination.SafeHandle, destPosition, srcPagesTable));
            }
        }
        /// <summary>
        /// The destination is not null-checked here; both DeletePage overloads check it first.
        /// </summary>
        private
        void DeletePages(Document destination, IEnumerable<UIntPtr> destPositions)
        {
            using (new EnterReadLock(readWriteLock_))
            {
                CheckDisposedState();

                UIntPtr[] destPositionsTable = destPositions.ToArray();

                ErrorCheck.RecAPI(PInvoke.rPdfOpDeletePages(operationHandle_, destination.SafeHandle, destPositionsTable));
            }
        }
        /// <summary>
        /// One document is both source and target, so only one SafeHandle is passed to the engine.
        /// </summary>
        private
        void MovePages(Document document, UInt32 destPosition, IEnumerable<UIntPtr> srcPositions)
        {
            using (new EnterReadLock(readWriteLock_))
            {
                CheckDisposedState();

                UIntPtr[] srcPositionsTable = srcPositions.ToArray();

                ErrorCheck.RecAPI(PInvoke.rPdfOpMovePages(operationHandle_, document.SafeHandle, destPosition, srcPositionsTable));
            }
        }
        #endregion

        #region public operation methods
        /// <summary>
        /// Move pages within the docuemnt.
        /// </summary>
        /// <param name="document">The document represents a destination of the operation.</param>
        /// <param name="destPosition">The destination page number.</param>
        /// <param name="srcPositions">The array of page numbers.</param>
        public void MovePage(Document document, uint destPosition, params UIntPtr[] srcPositions)
        {
            // In each public pair, the params overload and the IEnumerable overload differ only in
            // how the positions arrive. Both validate the same arguments and call the same private
            // helper.
            if (document == null)
                throw new ParameterIsNullException("document");
            if (srcPositions == null)
                throw new ParameterIsNullException("srcPositions");

            MovePages(document, destPosition, srcPositions);
        }

        /// <summary>
        /// Move pages within the docuemnt.
        /// </summary>
        /// <param name="document">The document represents a destination of the operation.</param>
        /// <param name="destPosition">The destination page number.</param>
        /// <param name="srcPositions">The array of page numbers.</param>
        public void MovePage(Document document, uint destPosition, IEnumerable<UIntPtr> srcPositions)
        {
            if (document == null)
                throw new ParameterIsNullException("document");
            if (srcPositions == null)
                throw new ParameterIsNullException("srcPositions");

            MovePages(document, destPosition, srcPositions);
        }

        /// <summary>
        /// Add a document to current operation.
        /// </summary>
        /// <param name="document">The document instance.</param>
        /// <seealso cref="Document"/>
        /// <seealso cref="Operation"/>
        /// <exception cref="ParameterIsNullException">If the 'document' is 'null'.</exception>
        /// <exception cref="ObjectDisposedException">Thrown if the object has been disposed.</exception>
        public void AddDocument(Document document)
        {
            // The argument is checked before the lock, so a null document fails without waiting
            // for a running Execute or Dispose.
            if (document == null)
                throw new ParameterIsNullException("document");

            using (new EnterReadLock(readWriteLock_))
            {
                CheckDisposedState();

                // This uses the same native call as the constructor. A failure here does not close
                // the operation.
                ErrorCheck.RecAPI(PInvoke.rPdfOpAddFile(operationHandle_, document.SafeHandle));
            }
        }
        /// <summary>
        /// Appends pages from the source file to the destination document
        /// </summary>
        /// <param name="destination">The destination document</param>
        /// <param name="destPosition">The position in the destination document where 
        /// the pages of the source document are inserted before.</param>
        /// <param name="source">Source document. If it is null, use the destination instead.</param>
        /// <param name="srcPositions">The position in the source document where 
        /// the pages of the destination document are inserted before.</param>
        /// <seealso cref="Document"/>
        /// <exception cref="ParameterIsNullException">If the 'destination' or 'srcPositions' is 'null'</exception>
        public void CopyPage(Document destination, UInt32 destPosition, Document source, params UIntPtr[] srcPositions)
        {
            // source is not checked, because CopyPages uses the destination in place of a null
            // source.
            if (destination == null)
                throw new ParameterIsNullException("destination");
            if (srcPositions == null)
                throw new ParameterIsNullException("srcPositions");

            CopyPages(destination, destPosition, source, srcPositions);
        }
        /// <summary>
        /// Appends pages from the source file to the destination document
        /// </summary>
        /// <param name="destination">The destination document</param>
        /// <param name="destPosition">The position in the destination document where 
        /// the pages of the source document are inserted before.</param>
        /// <param name="source">Source document. If it is null, use the destination instead.</param>
        /// <param name="srcPositions">The position in the source document where 
        /// the pages of the destination document are inserted before.</param>
        /// <seealso cref="Document"/>
        /// <exception cref="ParameterIsNullException">If the 'destination' or 'srcPositions' is 'null'</exception>
        public void CopyPage(Document destination, UInt32 destPosition, Document source, IEnumerable<UIntPtr> srcPositions)
        {
            if (destination == null)
                throw new ParameterIsNullException("destination");
            if (srcPositions == null)
                throw new ParameterIsNullException("srcPositions");

            CopyPages(destination, destPosition, source, srcPositions);
        }

        /// <summary>
        /// Appends pages from the source file to the destination document
        /// </summary>
        /// <param name="destination">The destination document</param>
        /// <param name="source">Source document. If it is null, use the destination instead.</param>
        /// <param name="srcPositions">The position in the source document where 
        /// the pages of the destination document are inserted before.</param>
        /// <seealso cref="Document"/>
        /// <exception cref="ParameterIsNullException">If the 'destination' or 'srcPositions' is 'null'</exception>
        public void AppendPage(Document destination, Document source, params UIntPtr[] srcPositions)
        {
            if (destination == null)
                throw new ParameterIsNullException("destination");
            if (srcPositions == null)
                throw new ParameterIsNullException("srcPositions");

            // UInt32.MaxValue is passed as destPosition; this is the only difference from
            // CopyPage.
            CopyPages(destination, UInt32.MaxValue, source, srcPositions);
        }
        /// <summary>
        /// Appends pages from the source file to the destination document
        /// </summary>
        /// <param name="destination">The destination document</param>
        /// <param name="source">Source document. If it is null, use the destination instead.</param>
        /// <param name="srcPositions">The position in the source document where 
        /// the pages of the destination document are inserted before.</param>
        /// <seealso cref="Document"/>
        /// <exception cref="ParameterIsNullException">If the 'destination' or 'srcPositions' is 'null'</exception>
        public void AppendPage(Document destination, Document source, IEnumerable<UIntPtr> srcPositions)
        {
            if (destination == null)
                throw new ParameterIsNullException("destination");
            if (srcPositions == null)
                throw new ParameterIsNullException("srcPositions");

            CopyPages(destination, UInt32.MaxValue, source, srcPositions);
        }

        /// <summary>
        /// Removes pages from the destination document
        /// </summary>
        /// <param name="destination">The destination document</param>
        /// <param name="destPositions">The positions in the destination document 
        /// of those pags that are to be removed</param>
        /// <seealso cref="Document"/>
        /// <exception cref="ParameterIsNullException">If the 'destination' or 'destPositions' is 'null'</exception>
        public void DeletePage(Document destination, params UIntPtr[] destPositions)
        {
            if (destination == null)
                throw new ParameterIsNullException("destination");
            if (destPositions == null)
                throw new ParameterIsNullException("destPositions");

            DeletePages(destination, destPositions);
        }
        /// <summary>
        /// Removes pages from the destination document
        /// </summary>
        /// <param name="destination">The destination document</param>
        /// <param name="destPositions">The positions in the destination document 
        /// of those pags that are to be removed</param>
        /// <seealso cref="Document"/>
        /// <exception cref="ParameterIsNullException">If the 'destination' or 'destPositions' is 'null'</exception>
        public void DeletePage(Document destination, IEnumerable<UIntPtr> destPositions)
        {
            if (destination == null)
                throw new ParameterIsNullException("destination");
            if (destPositions == null)
                throw new ParameterIsNullException("destPositions");

            DeletePages(destination, destPositions);
        }

        /// <summary>
        /// Rotates a certain page in the destination document
        /// </summary>
        /// <param name="rotation">The rotation mode</param>
        /// <param name="destination">The destination document</param>
        /// <param name="destPosition">The position in the destination document 
        /// of the page to rotate</param>
        public void RotatePage(Rotation rotation, Document destination, uint destPosition)
        {
            // Unlike the other edits, this one has no private helper: it validates, locks and
            // queues a single page in one place.
            if (destination == null)
                throw new ParameterIsNullException("destination");

            using (new EnterReadLock(readWriteLock_))
            {
                CheckDisposedState();

                // rotation is forwarded unchanged, and destPosition is not range-checked here.
                ErrorCheck.RecAPI(PInvoke.rPdfOpRotatePage(operationHandle_, destination.SafeHandle, destPosition, rotation));
            }
        }

        /// <summary>
        /// Insert the pages as images to the destination document.
        /// </summary>
        /// <param name="destination">The destination document</param>
        /// <param name="destPosition">The position in the destination document where the pages 
        /// from the source page are inserted before</param>
        /// <param name="imageOnly">
        /// Is 'true' if OCR isn't performed on the page. OCR data isn't calculated and the 
        /// page will be exported without any text</param>
        /// <param name="srcPages">The array of hPages to insert</param>
        /// <seealso cref="Document"/>
        /// <exception cref="ParameterIsNullException">If the 'destination' or 'srcPages' is 'null'</exception>
        public void InsertImage(Document destination, UInt32 destPosition, bool imageOnly, params IntPtr[] srcPages)
        {
            if (destination == null)
                throw new ParameterIsNullException("destination");
            if (srcPages == null)
                throw new ParameterIsNullException("srcPages");

            InsertHPAGEs(destination, destPosition, srcPages, imageOnly);
        }
        /// <summary>
        /// Insert the pages as images to the destination document.
        /// </summary>
        /// <param name="destination">The destination document</param>
        /// <param name="destPosition">The position in the destination document where the pages 
        /// from the source page are inserted before</param>
        /// <param name="imageOnly">
        /// Is 'true' if OCR isn't performed on the page. OCR data isn't calculated and the 
        /// page will be exported without any text</param>
        /// <param name="srcPages">The array of hPages to insert</param>
        /// <seealso cref="Document"/>
        /// <exception cref="ParameterIsNullException">If the 'destination' or 'srcPages' is 'null'</exception>
        public void InsertImage(Document destination, UInt32 destPosition, bool imageOnly, IEnumerable<IntPtr> srcPages)
        {
            if (destination == null)
                throw new ParameterIsNullException("destination");
            if (srcPages == null)
                throw new ParameterIsNullException("srcPages");

            InsertHPAGEs(destination, destPosition, srcPages, imageOnly);
        }

        /// <summary>
        /// Add the pages as images to the destination document.
        /// </summary>
        /// <param name="destination">The destination document</param>
        /// <param name="imageOnly">
        /// Is 'true' if OCR isn't performed on the page. OCR data isn't calculated and the 
        /// page will be exported without any text</param>
        /// <param name="srcPages">The array of hPages to insert</param>
        /// <seealso cref="Document"/>
        /// <exception cref="ParameterIsNullException">If the 'destination' or 'srcPages' is 'null'</exception>
        public void AppendImage(Document destination, bool imageOnly, params IntPtr[] srcPages)
        {
            if (destination == null)
                throw new ParameterIsNullException("destination");
            if (srcPages == null)
                throw new ParameterIsNullException("srcPages");

            // As with AppendPage, UInt32.MaxValue is passed as destPosition; this is the only
            // difference from InsertImage.
            InsertHPAGEs(destination, UInt32.MaxValue, srcPages, imageOnly);
        }
        /// <summary>
        /// Add the pages as images to the destination document
        /// </summary>
        /// <param name="destination">The destination document</param>
        /// <param name="imageOnly">
        /// Is 'true' if OCR isn't performed on the page. OCR data isn't calculated and the 
        /// page will be exported without any text</param>
        /// <param name="srcPages">The array of hPages to insert</param>
        /// <seealso cref="Document"/>
        /// <exception cref="ParameterIsNullException">If the 'destination' or 'srcPages' is 'null'</exception>
        public void AppendImage(Document destination, bool imageOnly, IEnumerable<IntPtr> srcPages)
        {
            if (destination == null)
                throw new ParameterIsNullException("destination");
            if (srcPages == null)
                throw new ParameterIsNullException("srcPages");

            InsertHPAGEs(destination, UInt32.MaxValue, srcPages, imageOnly);
        }

        /// <summary>
        /// Add recognized text as invisible layer to pages of the destination document
        /// </summary>
        /// <param name="destination">The destination document</param>
        /// <param name="destPosition">The position in the destination document where the OCR
        /// layer from the source page is merged.</param>
        /// <param name="srcPages">The array of hPages to merge</param>
        /// <seealso cref="Document"/>
        /// <exception cref="ParameterIsNullException">If the 'destination' or 'srcPages' is 'null'</exception>
        public void MergeText(Document destination, uint destPosition, params IntPtr[] srcPages)
        {
            if (destination == null)
                throw new ParameterIsNullException("destination");
            if (srcPages == null)
                throw new ParameterIsNullException("srcPages");

            MergeTextToPages(destination, destPosition, srcPages);
        }
        /// <summary>
        /// Add recognized text as invisible layer to pages of the destination document
        /// </summary>
        /// <param name="destination">The destination document</param>
        /// <param name="destPosition">The position in the destination document where the OCR
        /// layer from the source page is merged.</param>
        /// <param name="srcPages">The array of hPages to merge</param>
        /// <seealso cref="Document"/>
        /// <exception cref="ParameterIsNullException">If the 'destination' or 'srcPages' is 'null'</exception>
        public void MergeText(Document destination, uint destPosition, IEnumerable<IntPtr> srcPages)
        {
            if (destination == null)
                throw new ParameterIsNullException("destination");
            if (srcPages == null)
                throw new ParameterIsNullException("srcPages");

            MergeTextToPages(destination, destPosition, srcPages);
        }

        /// <summary>
        /// Executes the operation.
        /// </summary>
        /// <exception cref="ObjectDisposedException">Thrown if the object has been disposed.</exception>
        public void Execute()
        {
            // The write lock waits until every edit being queued under a read lock has finished,
            // and it blocks new edits until the run ends.
            readWriteLock_.EnterWriteLock(); // no need to use Sync-pattern

            try
            {
                // A second Execute fails here, because the first one marked the handle invalid.
                CheckDisposedState();
                ErrorCheck.RecAPI(PInvoke.rPdfOpExecute(operationHandle_));
            }
            finally
            {
                // This runs in the finally block, so even a failed run leaves the handle unusable.
                // Marking the handle invalid rather than closing it means its release routine is
                // not called afterwards.
                operationHandle_.SetHandleAsInvalid();
                readWriteLock_.ExitWriteLock(); // release the write-lock regardless of the outcome.
            }
        }
        #endregion

        #region Disposing
        /// <summary>
        /// Destroys the Operation object.
        /// </summary>
        /// <remarks>
        /// Releases all unmanaged resources associated with the operation.
        /// </remarks>
        public void Dispose()
        {
            Dispose(true); // dispose managed and unmanaged objects
            // Prevent GC from calling the finalizer on an already disposed object.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool cleanManaged)
        {
            // The write lock waits for queued edits and for RegisterDocumentToDispose, so no
            // document is added to the list while the list is being walked.
            readWriteLock_.EnterWriteLock();

            try
            {
                // An executed operation is already invalid, so its handle is not closed again, but
                // its deferred documents are still freed below.
                if (!IsDisposed)
                {
                    operationHandle_.Close();
                }
            }
            catch
            {
            }

            // Each document in the list was registered by its own Dispose. Calling Dispose again
            // finds registeredToDispose_ set, skips the registration branch and closes the native
            // document handle.
            foreach (var document in documentsToFree_)
            {
                document.Dispose();
            }
            // After the list is cleared, a second Dispose finds the handle closed and the list
            // empty, so it does nothing.
            documentsToFree_.Clear();
            
            readWriteLock_.ExitWriteLock();
        }
        /// <summary>
        /// The finalizer takes the same path as Dispose, including the lock and the deferred
        /// documents.
        /// </summary>
        ~Operation() 
        {
            Dispose(false);
        }

        #endregion
    } // Operation
} // namespace Normenex.OmniPage.CSDK.RecPDF
