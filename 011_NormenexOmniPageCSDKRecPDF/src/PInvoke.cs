/*
 * Declares the native PDF library's entry points, plus thin wrappers that turn managed arguments
 * into the form those entry points take. Documents, operations and file enumerators come back as
 * SafeHandle subclasses through out parameters, so the handle classes own the native handles and
 * release them later. Page edits each take an OperationHandle together with a DocumentHandle, and
 * rPdfOpExecute and rPdfOpCancel take the operation itself. Wrappers that take arrays pass the
 * array's own length as the native count argument, so the caller never supplies a count that could
 * disagree with the array. Every call returns a RECERR, which ErrorCheck can test.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

using Normenex.OmniPage.CSDK.ArgTypes;

namespace Normenex.OmniPage.CSDK.RecPDF
{
    /// <summary>
    /// Function declarations for the API functions.
    /// </summary>
    internal class PInvoke
    {
        /// <summary>
        /// Bound to KernelAPI.dll rather than recpdf.dll, with ANSI charset; it takes a raw pointer
        /// to a natively allocated array.
        /// </summary>
        [DllImport("KernelAPI.dll",
            EntryPoint = "kRecFree",
            CharSet = CharSet.Ansi,
            CallingConvention = CallingConvention.StdCall)]
        internal static extern RECERR _kRecFree(IntPtr pArray);

        [DllImport("recpdf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR rPdfInit();

        [DllImport("recpdf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR rPdfQuit();

        /// <summary>
        /// The W entry point with CharSet.Unicode marshals both strings as UTF-16; the
        /// parameterless DocumentHandle constructor creates an owning handle, so the document
        /// returned here is closed through its ReleaseHandle.
        /// </summary>
        [DllImport("recpdf.dll", EntryPoint = "rPdfOpenW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR rPdfOpen(string fileName, string password, out DocumentHandle handle);

        [DllImport("recpdf.dll", EntryPoint = "rPdfCompactW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR rPdfCompact(string sourceFileName, string destinationFileName);

        [DllImport("recpdf.dll", EntryPoint = "rPdfUndoLastUpdate", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR rPdfUndoLastUpdate_(IntPtr fileName, IntPtr password);
        /// <summary>
        /// This entry point is bound without a W variant and takes pointers, so both strings become
        /// UTF8String objects whose Ptr is passed; the nested using blocks keep both alive until
        /// the native call returns and dispose them afterwards.
        /// </summary>
        public static RECERR rPdfUndoLastUpdate(string fileName, string password)
        {
            using (UTF8String fileNameUTF8String = new UTF8String(fileName))
            {
                using (UTF8String passwordUTF8String = new UTF8String(password))
                {
                    return PInvoke.rPdfUndoLastUpdate_(fileNameUTF8String.Ptr, passwordUTF8String.Ptr);
                }
            }
        }

        /// <summary>
        /// Takes a raw IntPtr because DocumentHandle.ReleaseHandle passes its handle field straight
        /// here; the reliability contract and suppressed security check fit that release path.
        /// </summary>
        [DllImport("recpdf.dll", CallingConvention = CallingConvention.StdCall)]
        [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success),
        SuppressUnmanagedCodeSecurity]
        public static extern RECERR rPdfClose(IntPtr handle);

        [DllImport("recpdf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR rPdfGetOp(DocumentHandle handle, out OperationHandle ophandle);

        /// <summary>
        /// MarshalAs I1 reads the native result as a one-byte bool instead of the default four-byte
        /// Win32 BOOL; position selects the page to test.
        /// </summary>
        [DllImport("recpdf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR rPdfFileHasText(
            DocumentHandle handle, uint position, [MarshalAs(UnmanagedType.I1)] out bool hasText);

        /// <summary>
        /// The count arrives as UIntPtr, which is pointer-sized, so it is 32 or 64 bits wide
        /// depending on the process.
        /// </summary>
        [DllImport("recpdf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR rPdfGetPageCount(DocumentHandle handle, out UIntPtr attribs); 
        
        [DllImport("recpdf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR rPdfOpStart(out OperationHandle ophandle);

        [DllImport("recpdf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR rPdfOpAddFile(OperationHandle operation, DocumentHandle docHandle);

        /// <summary>
        /// Returns the first document added to the operation, the total file count and an
        /// enumerator; later documents come from rPdfOpGetNextFile with that enumerator, which
        /// FileEnumeratorHandle closes on release.
        /// </summary>
        [DllImport("recpdf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR rPdfOpGetFirstFile(OperationHandle ophandle, out DocumentHandle handle,
                                out UIntPtr numfiles, out FileEnumeratorHandle enumerator);

        [DllImport("recpdf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR rPdfOpGetNextFile(FileEnumeratorHandle enumerator, out DocumentHandle handle);

        /// <summary>
        /// Takes a raw IntPtr because FileEnumeratorHandle.ReleaseHandle passes its handle field
        /// here.
        /// </summary>
        [DllImport("recpdf.dll", CallingConvention = CallingConvention.StdCall),
        SuppressUnmanagedCodeSecurity,
        ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
        public static extern RECERR rPdfOpCloseFileEnumeration(IntPtr enumerator);

        [DllImport("recpdf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR rPdfOpRotatePage(
                    OperationHandle operation, DocumentHandle handle, uint position, Rotation rotation);

        [DllImport("recpdf.dll", EntryPoint = "rPdfOpDeletePages", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR rPdfOpDeletePages_(OperationHandle operation, DocumentHandle handle,
                    [In] UIntPtr[] pageIndexArray, uint numPages);
        /// <summary>
        /// Each page index is a pointer-sized UIntPtr element, and numPages is the array length:
        /// {2, 5} sends a count of 2. An empty array sends 0, and a null array throws
        /// NullReferenceException before any native call.
        /// </summary>
        public static RECERR rPdfOpDeletePages(
                    OperationHandle operation, DocumentHandle handle, UIntPtr[] pageIndexArray)
        {
            return PInvoke.rPdfOpDeletePages_(operation, handle, pageIndexArray, (uint)pageIndexArray.Length);
        }

        [DllImport("recpdf.dll", EntryPoint = "rPdfOpCopyPages", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR rPdfOpCopyPages_(OperationHandle ophandle, DocumentHandle handle,
            uint destposition, DocumentHandle srchandle, [In] UIntPtr[] otherPositions, uint pages);
        /// <summary>
        /// Copies the pages listed in otherPositions from otherHandle into handle at position; the
        /// page count is taken from otherPositions.Length, so a null array throws before the native
        /// call.
        /// </summary>
        public static RECERR rPdfOpCopyPages(
                OperationHandle ophandle, DocumentHandle handle, uint position,
                DocumentHandle otherHandle, UIntPtr[] otherPositions)
        {
            return PInvoke.rPdfOpCopyPages_(ophandle, handle, position, otherHandle, otherPositions, (uint)otherPositions.Length);
        }

        [DllImport("recpdf.dll", EntryPoint = "rPdfOpInsertHPAGEs", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR rPdfOpInsertHPAGEs_(OperationHandle ophandle, DocumentHandle handle,
            uint destposition, [In] IntPtr[] srcpages, uint pagecount, [MarshalAs(UnmanagedType.I1)] bool imageOnly);
        /// <summary>
        /// srcpages holds native page handles as IntPtr values, and their count is the array
        /// length; imageOnly is marshaled as a single byte.
        /// </summary>
        public static RECERR rPdfOpInsertHPAGEs(
                OperationHandle ophandle, DocumentHandle handle, uint position, IntPtr[] srcpages, bool imageOnly)
        {
            return PInvoke.rPdfOpInsertHPAGEs_(ophandle, handle, position, srcpages, (uint)srcpages.Length, imageOnly);
        }

        [DllImport("recpdf.dll", EntryPoint = "rPdfOpMergeTextToPages", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR rPdfOpMergeTextToPages_(OperationHandle ophandle, DocumentHandle handle,
            uint destposition, [In] IntPtr[] srcpages, uint srcpagecount);
        /// <summary>
        /// Uses the same layout as the insert wrapper without the imageOnly flag: page handles in
        /// srcpages, and a count taken from srcpages.Length.
        /// </summary>
        public static RECERR rPdfOpMergeTextToPages(
                OperationHandle ophandle, DocumentHandle handle, uint destposition, IntPtr[] srcpages)
        {
            return PInvoke.rPdfOpMergeTextToPages_(ophandle, handle, destposition, srcpages, (uint)srcpages.Length);
        }

        [DllImport("recpdf.dll", EntryPoint = "rPdfOpMovePages", CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR rPdfOpMovePages_(OperationHandle ophandle, DocumentHandle handle,
            uint destposition, [In] UIntPtr[] otherPositions, uint pages);
        /// <summary>
        /// Unlike the copy call, this takes no second document, so the listed positions are moved
        /// within handle to position.
        /// </summary>
        public static RECERR rPdfOpMovePages(
                OperationHandle ophandle, DocumentHandle handle, uint position, UIntPtr[] otherPositions)
        {
            return PInvoke.rPdfOpMovePages_(ophandle, handle, position, otherPositions, (uint)otherPositions.Length);
        }

        /// <summary>
        /// Takes a raw IntPtr because OperationHandle.ReleaseHandle passes its handle field here.
        /// </summary>
        [DllImport("recpdf.dll", CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
        [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
        public static extern RECERR rPdfOpCancel(IntPtr ophandle);

        [DllImport("recpdf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern RECERR rPdfOpExecute(OperationHandle ophandle);

        /// <summary>
        /// All seven private declarations bind the same rPdfGetPDFSecurityInfoW entry point and
        /// differ only in which outputs are out parameters and which are IntPtr. Passing
        /// IntPtr.Zero in an IntPtr slot sends a null pointer, so the native side gets no place to
        /// write that output. Encryption and key size always travel together, as do the two
        /// password flags.
        /// </summary>
        [DllImport("recpdf.dll", EntryPoint = "rPdfGetPDFSecurityInfoW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR rPdfGetPDFSecurityInfo_(string fileName, out Encryption encryption, out UIntPtr keySize, out Restrictions restrictions, [MarshalAs(UnmanagedType.I1)] out bool hasMasterPassword, [MarshalAs(UnmanagedType.I1)] out bool hasUserPassword);

        [DllImport("recpdf.dll", EntryPoint = "rPdfGetPDFSecurityInfoW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR rPdfGetPDFSecurityInfo_(string fileName, IntPtr encryption, IntPtr keySize, out Restrictions restrictions, [MarshalAs(UnmanagedType.I1)] out bool hasMasterPassword, [MarshalAs(UnmanagedType.I1)] out bool hasUserPassword);

        [DllImport("recpdf.dll", EntryPoint = "rPdfGetPDFSecurityInfoW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR rPdfGetPDFSecurityInfo_(string fileName, out Encryption encryption, out UIntPtr keySize, IntPtr restrictions, [MarshalAs(UnmanagedType.I1)] out bool hasMasterPassword, [MarshalAs(UnmanagedType.I1)] out bool hasUserPassword);

        [DllImport("recpdf.dll", EntryPoint = "rPdfGetPDFSecurityInfoW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR rPdfGetPDFSecurityInfo_(string fileName, IntPtr encryption, IntPtr keySize, IntPtr restrictions, [MarshalAs(UnmanagedType.I1)] out bool hasMasterPassword, [MarshalAs(UnmanagedType.I1)] out bool hasUserPassword);

        [DllImport("recpdf.dll", EntryPoint = "rPdfGetPDFSecurityInfoW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR rPdfGetPDFSecurityInfo_(string fileName, out Encryption encryption, out UIntPtr keySize, out Restrictions restrictions, IntPtr hasMasterPassword, IntPtr hasUserPassword);

        [DllImport("recpdf.dll", EntryPoint = "rPdfGetPDFSecurityInfoW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR rPdfGetPDFSecurityInfo_(string fileName, out Encryption encryption, out UIntPtr keySize, IntPtr restrictions, IntPtr hasMasterPassword, IntPtr hasUserPassword);

        [DllImport("recpdf.dll", EntryPoint = "rPdfGetPDFSecurityInfoW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR rPdfGetPDFSecurityInfo_(string fileName, IntPtr encryption, IntPtr keySize, out Restrictions restrictions, IntPtr hasMasterPassword, IntPtr hasUserPassword);

        /// <summary>
        /// The public overloads choose a declaration by which outputs the caller asks for. This one
        /// requests every output.
        /// </summary>
        public static RECERR rPdfGetPDFSecurityInformation(string fileName, out Encryption encryption, out UIntPtr keySize, out Restrictions restrictions, out bool hasMasterPassword, out bool hasUserPassword)
        {
            return PInvoke.rPdfGetPDFSecurityInfo_(fileName, out encryption, out keySize, out restrictions, out hasMasterPassword, out hasUserPassword);
        }

        public static RECERR rPdfGetPDFSecurityInformation(string fileName, out Encryption encryption, out UIntPtr keySize, out Restrictions restrictions)
        {
            // The two password flags are sent as null pointers, so only encryption, key size and
            // restrictions are returned.
            return PInvoke.rPdfGetPDFSecurityInfo_(fileName, out encryption, out keySize, out restrictions, IntPtr.Zero, IntPtr.Zero);
        }

        public static RECERR rPdfGetPDFSecurityInformation(string fileName, out Encryption encryption, out UIntPtr keySize, out bool hasMasterPassword, out bool hasUserPassword)
        {
            return PInvoke.rPdfGetPDFSecurityInfo_(fileName, out encryption, out keySize, IntPtr.Zero, out hasMasterPassword, out hasUserPassword);
        }

        public static RECERR rPdfGetPDFSecurityInformation(string fileName, out Encryption encryption, out UIntPtr keySize)
        {
            return PInvoke.rPdfGetPDFSecurityInfo_(fileName, out encryption, out keySize, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
        }

        public static RECERR rPdfGetPDFSecurityInformation(string fileName, out Restrictions restrictions, out bool hasMasterPassword, out bool hasUserPassword)
        {
            return PInvoke.rPdfGetPDFSecurityInfo_(fileName, IntPtr.Zero, IntPtr.Zero, out restrictions, out hasMasterPassword, out hasUserPassword);
        }

        public static RECERR rPdfGetPDFSecurityInformation(string fileName, out Restrictions restrictions)
        {
            // Only restrictions are requested; the other four outputs are sent as null pointers.
            return PInvoke.rPdfGetPDFSecurityInfo_(fileName, IntPtr.Zero, IntPtr.Zero, out restrictions, IntPtr.Zero, IntPtr.Zero);
        }

        public static RECERR rPdfGetPDFSecurityInformation(string fileName, out bool hasMasterPassword, out bool hasUserPassword)
        {
            return PInvoke.rPdfGetPDFSecurityInfo_(fileName, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, out hasMasterPassword, out hasUserPassword);
        }

        [DllImport("recpdf.dll", EntryPoint = "rPdfGetPathW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern RECERR rPdfGetPath_(DocumentHandle handle, StringBuilder buffer, uint bufferSize);
        /// <summary>
        /// Each call allocates a 65536-character StringBuilder and passes its capacity as
        /// bufferSize. path is set from the buffer even when rc reports an error, so callers check
        /// rc before using it.
        /// </summary>
        public static RECERR rPdfGetPath(DocumentHandle handle, out string path)
        {
            RECERR rc;
            StringBuilder sb = new StringBuilder(65536);
            rc = PInvoke.rPdfGetPath_(handle, sb, (uint)sb.Capacity);
            path = sb.ToString();
            return rc;
        }
    }
}
