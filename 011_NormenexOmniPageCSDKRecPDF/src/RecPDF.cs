/*
 * Holds the single process-wide Manager. Initialize creates it under a lock, the Manager property
 * returns it, and RemoveLink clears it so that Initialize can succeed again. Reading Manager takes
 * no lock and relies on the volatile field.
 */
using Normenex.OmniPage.CSDK.ArgTypes;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Collections.Concurrent;

namespace Normenex.OmniPage.CSDK.RecPDF
{
    /// <summary>
    /// Represents a PDFNet manager
    /// </summary>
    public static class RecPDF
    {
        /// <summary>
        /// Returns the PDF.Net manager
        /// </summary>
        public static Manager Manager
        {
            // Returns null before Initialize has been called and after RemoveLink.
            get { return manager_; }
        }
        /// <summary>
        /// Releases reference of the current manager
        /// </summary>
        internal static void RemoveLink()
        {
            lock (synchronizationObject_)
            {
                // Only the reference is dropped; the Manager object itself is not disposed here.
                manager_ = null;
            }
        }
        /// <summary>
        /// Creates a PDF.Net manager
        /// </summary>
        /// <exception cref="AlreadyInitializedException">Thrown if the PDF.Net is already initialized.</exception>
        /// <returns>PDF.Net manager instance.</returns>
        public static Manager Initialize()
        {
            // The lock makes the check and the assignment one step, so when two threads call
            // Initialize at once, one gets the manager and the other gets
            // AlreadyInitializedException.
            lock (synchronizationObject_)
            {
                // Only the one manager is available
                if (manager_ != null)
                    throw new AlreadyInitializedException();
                // create manager instance and keep 
                // the link in volatile field
                manager_ = new Manager();
                return manager_;
            }
        }
        /// <summary>
        /// Current reference to the PDF.Net manager
        /// </summary>
        private static volatile Manager manager_ = null; // reference to manager
        /// <summary>
        /// Synchronization object. 
        /// </summary>
        private static Object synchronizationObject_ = new Object(); // syn. object
    } // RecPDF
} // namespace Normenex.OmniPage.CSDK.RecPDF
