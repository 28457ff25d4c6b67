/*
 * Three SafeHandle subclasses own native document, operation and file-enumerator handles. A zero
 * handle counts as invalid, and release calls the matching native close, cancel or
 * enumeration-close function. Release reports success unless that call returns an error code.
 */
using System;
using System.Runtime.InteropServices;

namespace Normenex.OmniPage.CSDK.RecPDF
{
	public class DocumentHandle : SafeHandle
	{
		public DocumentHandle() : base(IntPtr.Zero, true)
		{
		}

		/// <summary>
		/// Passing false makes the SafeHandle wrap a native handle without releasing it.
		/// </summary>
		public DocumentHandle(bool owned) : base(IntPtr.Zero, owned)
		{
		}
		
		public override bool IsInvalid
		{
			get 
			{
                return (handle == IntPtr.Zero);
			}
		}

		protected override bool ReleaseHandle()
		{
            return(!ErrorCheck.IsRecAPIError(PInvoke.rPdfClose(handle)));
		}
	}

	public class OperationHandle : SafeHandle
	{
		public OperationHandle() : base(IntPtr.Zero, true)
		{
		}

		public OperationHandle(bool owned) : base(IntPtr.Zero, owned)
		{
		}
		
		public override bool IsInvalid
		{
			get 
			{
				return (handle == IntPtr.Zero);
			}
		}

		/// <summary>
		/// Releasing an operation cancels it, so an operation whose handle is disposed or finalized
		/// is passed to rPdfOpCancel rather than executed.
		/// </summary>
		protected override bool ReleaseHandle()
		{
            return(!ErrorCheck.IsRecAPIError(PInvoke.rPdfOpCancel(handle)));
		}
	}

	public class FileEnumeratorHandle : SafeHandle
	{
		public FileEnumeratorHandle() : base(IntPtr.Zero, true)
		{
		}

		public FileEnumeratorHandle(bool owned) : base(IntPtr.Zero, owned)
		{
		}
		
		public override bool IsInvalid
		{
			get 
			{
				return (handle == IntPtr.Zero);
			}
		}

		protected override bool ReleaseHandle()
		{
			return(!ErrorCheck.IsRecAPIError(PInvoke.rPdfOpCloseFileEnumeration(handle)));
		}
	}
}
