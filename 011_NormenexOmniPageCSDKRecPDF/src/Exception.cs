/*
 * Defines the wrapper's exception hierarchy: an abstract base that records an ErrorType category,
 * and three concrete exceptions for a failing engine result code, a null argument and a second
 * manager initialization. The constructors are internal, so only this assembly raises these
 * exceptions, and each subclass passes its own fixed ErrorType to the base.
 */
using Normenex.OmniPage.CSDK.ArgTypes;
using System;

namespace Normenex.OmniPage.CSDK.RecPDF
{
    /* expection classes */

    /// <summary>
    /// The base exception for the RecPDF.Net of the OmniPage® Capture SDK library.
    /// </summary>
    public abstract class PDFException : ApplicationException
    {
        /// <summary>
        /// Set once by the base constructor; it lets a catch block on PDFException tell the
        /// subclasses apart without type tests.
        /// </summary>
        public ErrorType ErrorType { get; internal set; }
        /// <summary>
        /// Creates a RecPDF.Net exception.
        /// </summary>
        internal PDFException(ErrorType errorType)
        {
            ErrorType = errorType;
        }
    }

    /// <summary>
    /// The exception of the RecAPI of the OmniPage® Capture SDK library.
    /// </summary>
    public class RecAPIError : PDFException
    {
        /// <summary>
        /// RecSDK-related error code.
        /// </summary>
        public RECERR ErrorCode { get; internal set; }
        /// <summary>
        /// Creates a RecAPI exception.
        /// </summary>
        internal RecAPIError(RECERR errorCode):base(ErrorType.RECAPIError)
        {
            // Keeps the raw engine code, for example the one the Operation constructor receives
            // from a failed file add.
            ErrorCode = errorCode;
        }
    }

    /// <summary>
    /// The exception of NULL parameter error.
    /// </summary>
    public class ParameterIsNullException : PDFException
    {
        /// <summary>
        /// NULL parameter name.
        /// </summary>
        public string ParameterName { get; internal set; }
        /// <summary>
        /// Creates an exception of NULL parameter.
        /// </summary>
        internal ParameterIsNullException(string parameter)
            : base(ErrorType.ParameterIsNull)
        {
            ParameterName = parameter;
        }
    }


    /// <summary>
    /// The exception for the RecPDF.Net of the OmniPage® Capture SDK library if the caller tries to create 
    /// one more PDF.Net manager.
    /// </summary>
    public class AlreadyInitializedException : PDFException
    {
        /// <summary>
        /// Creates the exception of collision during an attempt to create one more PDFNet manager.
        /// </summary>
		internal AlreadyInitializedException() : base(ErrorType.AlreadyInitialized) {}
    }

}
