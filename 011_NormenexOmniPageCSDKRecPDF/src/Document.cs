/*
 * Wraps one natively opened PDF so that its path, page count and text presence can be queried, and
 * closes it either at once or, when an operation is still using it, later. Every query takes the
 * read lock, rejects a disposed object and then calls the native engine with the handle. Dispose
 * takes the write lock, so it waits for running queries. If the document belongs to an operation
 * that is still open, Dispose only hands the document to that operation, whose own Dispose later
 * calls this Dispose again to close the handle. Instances are created only inside this assembly,
 * through the internal constructor.
 */
using Normenex.OmniPage.CSDK.ArgTypes;
using System;

namespace Normenex.OmniPage.CSDK.RecPDF
{
    /// <summary>
    /// Represents a PDF Document
    /// </summary>
    public sealed class Document : IDisposable
    {
        /* private data */

        /// <summary>
        /// AsyncLock - the protection for the handle, settings changes, and disposing
        /// </summary>
        private System.Threading.ReaderWriterLockSlim readWriteLock_ = new System.Threading.ReaderWriterLockSlim();
        /// <summary>
        /// This flag shows if the document is deleted, but this operation is registered and will be freed in future
        /// </summary>
        private bool registeredToDispose_ = false;
        /// <summary>
        /// reference to document handle
        /// </summary>
        private DocumentHandle documentHandle_ = new DocumentHandle(); 

        #region private util function
        /// <summary>
        /// Returns 'true' if the object disposed
        /// </summary>
        /// <remarks>
        /// Be sure to call this method only under the lock!
        /// </remarks>
        private bool IsDisposed
        {
            // A registered document counts as disposed even though its native handle is still
            // open, so every public member rejects it from the moment Dispose has handed it to an
            // operation.
            get { return registeredToDispose_ || documentHandle_.IsClosed; }
        }
        /// <summary>
        /// Returns 'true' if the handle of the object is really closed
        /// </summary>
        private bool IsReallyDisposed
        {
            // Unlike IsDisposed, this ignores the registration flag; Dispose relies on that so the
            // second, deferred call still reaches the close.
            get { return documentHandle_.IsClosed; }
        }
        /// <summary>
        /// Checks whether the object is already disposed.
        /// </summary>
        /// <exception cref="ObjectDisposedException">Thrown if the object has been disposed.</exception>
        private void CheckDisposedState()
        {
            // Callers hold the lock here, so the flag and the handle state cannot change between
            // this check and the native call made inside the same lock.
            if (IsDisposed)
                throw new ObjectDisposedException("Normenex.OmniPage.CSDK.RecPDF.Document");
        }
        /// <summary>
        /// This method gets the current operation
        /// </summary>
        /// <returns>The operation or null if there is no operation</returns>
        /// <exception cref="RecAPIError">Thrown if getting of the RecAPI's error occurred.</exception>
        /// <exception cref="ObjectDisposedException">Thrown if the object has been disposed.</exception>
        private Operation GetOperation()
        {
            OperationHandle operationHandle;
            // The engine reports the operation the document currently belongs to; an invalid
            // handle means it belongs to none.
            ErrorCheck.RecAPI(PInvoke.rPdfGetOp(documentHandle_, out operationHandle));
            // An invalid handle becomes null; any other handle is looked up through the manager to
            // obtain the managed Operation.
            if (operationHandle.IsInvalid)
                return null;
            else
                return RecPDF.Manager.GetOperationByHandle(operationHandle);
        }
        #endregion

        #region public interface
        /// <summary>
        /// Gets the full path to file
        /// </summary>
        /// <exception cref="RecAPIError">Thrown if getting of the RecAPI's error occurred.</exception>
        /// <exception cref="ObjectDisposedException">Thrown if the object has been disposed.</exception>
        public string Path
        {
            get
            {
                // The read lock lets several queries run at once, but it keeps Dispose, which
                // needs the write lock, from closing the handle during the native call.
                using (new EnterReadLock(readWriteLock_))
                {
                    CheckDisposedState();
                    string path;
                    ErrorCheck.RecAPI(PInvoke.rPdfGetPath(documentHandle_, out path));
                    return path;
                }
            }
        }
        /// <summary>
        /// Get indication if the whole file has text
        /// </summary>
        /// <exception cref="RecAPIError">Thrown if getting of the RecAPI's error occurred.</exception>
        /// <exception cref="ObjectDisposedException">Thrown if the object has been disposed.</exception>
        public bool HasText
        {
            get
            {
                using (new EnterReadLock(readWriteLock_))
                {
                    CheckDisposedState();
                    bool result;
                    // uint.MaxValue goes where HasPageText passes a page number to the same native
                    // call; this property's contract is the whole-file answer.
                    ErrorCheck.RecAPI(PInvoke.rPdfFileHasText(documentHandle_, uint.MaxValue, out result));
                    return result;
                }
            }
        }
        /// <summary>
        /// Returns page count.
        /// </summary>
        /// <exception cref="RecAPIError">Thrown if getting of the RecAPI's error occurred.</exception>
        /// <exception cref="ObjectDisposedException">Thrown if the object has been disposed.</exception>
        public uint PageCount
        {
            get
            {
                using (new EnterReadLock(readWriteLock_))
                {
                    CheckDisposedState();
                    UIntPtr count;
                    ErrorCheck.RecAPI(PInvoke.rPdfGetPageCount(documentHandle_, out count));
                    // The engine returns a pointer-sized count, which is narrowed to uint for the
                    // public property.
                    return (uint)count;
                }
            }
        }
        /// <summary>
        /// Represents a link to the current operation of the document. 
        /// If there is no operation, the value is 'null'
        /// </summary>
        /// <exception cref="RecAPIError">Thrown if getting of the RecAPI's error occurred.</exception>
        /// <exception cref="ObjectDisposedException">Thrown if the object has been disposed.</exception>
        public Operation Operation
        {
            get
            {
                using (new EnterReadLock(readWriteLock_))
                {
                    CheckDisposedState();
                    // GetOperation returns null when the document is in no operation, and this
                    // property passes that null through.
                    return GetOperation();
                }
            }
        }
        /// <summary>
        /// Checks whether the document contains text on a certain page
        /// </summary>
        /// <param name="position">Page number.</param>
        public bool HasPageText(uint position)
        {
            using (new EnterReadLock(readWriteLock_))
            {
                // position is passed to the engine without a range check here.
                CheckDisposedState();
                bool result;
                ErrorCheck.RecAPI(PInvoke.rPdfFileHasText(documentHandle_, position, out result));
                return result;
            }
        }
        /// <summary>
        /// Represents a low-level handle of RecSDK's document
        /// </summary>
        /// <exception cref="ObjectDisposedException">Thrown if the object has been disposed.</exception>
        public DocumentHandle SafeHandle
        {
            get
            {
                // The lock is entered directly rather than through EnterReadLock, and it guards
                // only the disposed check and the read of the field; the caller uses the returned
                // handle after the lock has been released.
                readWriteLock_.EnterReadLock();

                try
                {
                    CheckDisposedState();
                    return documentHandle_;
                }
                finally
                {
                    readWriteLock_.ExitReadLock();
                }
            }
        }
        #endregion

        #region private ctors
        /// <summary>
        /// Opens a PDF document
        /// </summary>
        /// <remarks>
        /// Public clients can't create instances of this class
        /// </remarks>
        internal Document(string fileName, string password)
        {
            DocumentHandle newDocumentHandle;            
            // The engine opens the file with the given password and returns the handle through an
            // out parameter; the placeholder handle from the field initializer is then replaced.
            ErrorCheck.RecAPI(PInvoke.rPdfOpen(fileName, password, out newDocumentHandle));
            documentHandle_ = newDocumentHandle;
        }
        #endregion

        #region Disposing
        /// <summary>
        /// Destroys the object.
        /// </summary>
        /// <remarks>
        /// Releases all unmanaged resources associated with the document.
        /// </remarks>
        public void Dispose()
        {
            // The write lock waits for every running query to leave, so no native call is using
            // the handle while it is closed or handed over.
            readWriteLock_.EnterWriteLock();
            try
            {
                // Once the handle is closed, every further call does nothing.
                if (!IsReallyDisposed)
                {
                    // Only the first call may defer. When the flag is already set, this is the
                    // deferred call from Operation.Dispose, and it falls through to close the
                    // handle.
                    if (!registeredToDispose_) // if it is not registered
                    {
                        // If the document is part of a still-open operation, it is registered
                        // there and kept open. RegisterDocumentToDispose returns false once the
                        // operation's handle is closed, for example after Execute, and the handle
                        // is then closed here straight away.
                        Operation active = GetOperation(); // Get an operation if there is one
                        if (active != null) 
                            if (active.RegisterDocumentToDispose(this))
                            {
                                registeredToDispose_ = true;
                                // Returning inside the try still releases the lock in the finally
                                // block, but it skips GC.SuppressFinalize below.
                                return;
                            }
                    }
                    // Reached when there is no active operation, when the operation refused the
                    // registration, or when this is the deferred call. After the flag is cleared,
                    // IsDisposed stays true through the closed handle alone.
                    documentHandle_.Close(); 
                    registeredToDispose_ = false;
                }
            }
            finally
            {
                readWriteLock_.ExitWriteLock();
            }
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
