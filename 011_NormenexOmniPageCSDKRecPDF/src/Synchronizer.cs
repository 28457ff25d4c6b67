/*
 * Provides a counting extension for sequences and three disposable wrappers around a
 * ReaderWriterLockSlim. Each wrapper enters a read, write or upgradeable-read mode in its
 * constructor and leaves it in Dispose, so a using block releases the lock even when its body
 * throws. Document and Operation use the read and write wrappers around their native calls.
 */
using Normenex.OmniPage.CSDK.ArgTypes;
using System;
using System.Collections.Generic;

namespace Normenex.OmniPage.CSDK.RecPDF
{
    /// <summary>
    /// Enumeration extensions
    /// </summary>
    static class EnumeratableCounter
    {
        /// <summary>
        /// Verify collection function
        /// </summary>
        public static bool IsEnumerableLengthAtLeast<T>(this IEnumerable<T> documents, int n)
        {
            // Stops after n successful MoveNext calls, so a long or endless sequence is not walked
            // to its end. For a two-item list and n = 3, the third MoveNext returns false and the
            // result is false.
            IEnumerator<T> enumerator = documents.GetEnumerator();
            // With n of zero or less the loop never runs and the result is true, even for an empty
            // sequence.
            for (int i = 0; i < n; ++i)
	            if (!enumerator.MoveNext())
                    return false;
            return true;
        }
    }
    /// <summary>
    /// Read-lock wrapper
    /// </summary>
    /// <remarks>
    /// The wrapper is invoked when the current thread enters read section, and implicitly
    /// close read section automatically after out of using-scope.
    /// </remarks>
    internal sealed class EnterReadLock : IDisposable
    {
        private System.Threading.ReaderWriterLockSlim readWriteLock_;
        /// <summary>
        /// Started when get into read section during concurrent access.
        /// </summary>
        public EnterReadLock(System.Threading.ReaderWriterLockSlim rwLock)
        {
            readWriteLock_ = rwLock;
            // Blocks while another thread holds the write lock. Under the lock's default
            // no-recursion policy, a thread that already holds the write lock gets a
            // LockRecursionException instead.
            readWriteLock_.EnterReadLock();
        }
        /// <summary>
        /// Frees resources of current object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Called when exit read section
        /// </summary>
        private void Dispose(bool cleanManaged)
        {
            // Only the Dispose path exits the lock: the finalizer runs on another thread, which
            // does not hold it.
            if (!cleanManaged)
                return;
            readWriteLock_.ExitReadLock();
            readWriteLock_ = null;
        }
        /// <summary>
        /// Current section destructor
        /// </summary>
        ~EnterReadLock()
        {
            Dispose(false);
        }
    }

    /// <summary>
    /// Write-lock wrapper
    /// </summary>
    /// <remarks>
    /// The wrapper is invoked when the current thread enters write section, and implicitly
    /// closes write section automatically after out of using-scope.
    /// </remarks>
    internal sealed class EnterWriteLock : IDisposable
    {
        private System.Threading.ReaderWriterLockSlim readWriteLock_;
        /// <summary>
        /// Started when get into write section during concurrent access
        /// </summary>
        /// <remarks>
        /// Write section is the exclusive protection section, so when trying to enter into this section when any other process open any section.
        /// </remarks>
        public EnterWriteLock(System.Threading.ReaderWriterLockSlim rwLock)
        {
            readWriteLock_ = rwLock;
            // Waits until every reader and any other writer have left; this is what lets Execute
            // and Dispose wait for edits that are being queued.
            readWriteLock_.EnterWriteLock();
        }
        /// <summary>
        /// Frees resources of current object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Called when exit write section.
        /// </summary>
        private void Dispose(bool cleanManaged)
        {
            if (!cleanManaged)
                return;
            readWriteLock_.ExitWriteLock();
            readWriteLock_ = null;
        }
        /// <summary>
        /// Current section destructor
        /// </summary>
        ~EnterWriteLock()
        {
            Dispose(false);
        }
    }

    /// <summary>
    /// Upgradeable read-lock wrapper
    /// </summary>
    /// <remarks>
    /// The indentifies that the external process is going to modify the object.
    /// The current thread can upgrade to write-lock with 'ReaderWriterLockSlim.EnterWriteLock()'
    /// and downgrade it back with 'ReaderWriterLockSlim.ExitWriteLock()'
    /// </remarks>
    internal sealed class EnterUpgradeableReadLock : IDisposable
    {
        private System.Threading.ReaderWriterLockSlim readWriteLock_;
        /// <summary>
        /// Started when get into upgradeable read section during concurrent access
        /// </summary>
        public EnterUpgradeableReadLock(System.Threading.ReaderWriterLockSlim rwLock)
        {
            readWriteLock_ = rwLock;
            // Only one thread at a time may hold upgradeable mode, while ordinary readers can
            // still enter alongside it.
            readWriteLock_.EnterUpgradeableReadLock();
        }
        /// <summary>
        /// Frees resources of current object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Called when exit upgradeable read section.
        /// </summary>
        private void Dispose(bool cleanManaged)
        {
            if (!cleanManaged)
                return;
            readWriteLock_.ExitUpgradeableReadLock();
            readWriteLock_ = null;
        }
        /// <summary>
        /// Current section destructor
        /// </summary>
        ~EnterUpgradeableReadLock()
        {
            Dispose(false);
        }
    }
} // namespace Normenex.OmniPage.CSDK.RecPDF
