/*
 * Converts between .NET strings and null-terminated UTF-8 buffers for native calls. UTF8String
 * copies a string into newly allocated unmanaged memory. UTF8StringBuilder allocates a fixed
 * buffer and decodes its contents on request, and UTF8StringReader decodes a buffer it does not
 * own. The first two free their memory in Dispose or in their finalizer.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Normenex.OmniPage.CSDK.RecPDF
{
    /// <summary>
    /// Represents an UTF-8 encoded string.
    /// </summary>
    internal class UTF8String : IDisposable
    {
        /// <summary>
        /// Returns a pointer
        /// </summary>
        public IntPtr Ptr { get; private set;}
        /// <summary>
        /// Constructs an UTF-8 string from .NET string.
        /// </summary>
        public UTF8String(string value)
        {
            // A null string yields a zero pointer and no allocation, so Dispose has nothing to
            // free.
            if (value == null)
            {
                Ptr = IntPtr.Zero;
            }
            else
            {
                // allocate dynamic memory for the string in unmanaged mode
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(value);
                // One extra byte holds the terminator. For "é" the encoder gives two bytes, so
                // three bytes are allocated and the third is set to zero.
                Ptr = Marshal.AllocHGlobal(strBytes.Length + 1);
                Marshal.Copy(strBytes, 0, Ptr, strBytes.Length);
                // The pointer arithmetic goes through long, so it works with both 32-bit and
                // 64-bit pointers.
                Marshal.WriteByte((IntPtr)((long)Ptr + strBytes.Length), 0);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void Dispose(bool managed)
        {
            if (Ptr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(Ptr); // release dynamic memory
                Ptr = IntPtr.Zero;
            }
        }

        ~UTF8String()
        {
            Dispose(false);
        }
    }

    /// <summary>
    /// Represents an dynamic string builder.
    /// </summary>
    internal class UTF8StringBuilder : IDisposable
    {
        /// <summary>
        /// Returns a pointer
        /// </summary>
        public IntPtr Ptr { get; private set; }
        /// <summary>
        /// Returns the dynamic string.
        /// </summary>
        public string String
        {
            get
            {
                // Only BufferSize bytes are read; the extra byte allocated past them is not.
                byte[] strBytes = new byte[BufferSize];
                Marshal.Copy(Ptr, strBytes, 0, (int)BufferSize);
                int endIndex = 0;
                // Decoding stops at the first zero byte. With BufferSize 8 and the bytes a, b, c,
                // 0 at the start, endIndex becomes 3 and the result is "abc". If none of the
                // BufferSize bytes is zero, endIndex stays 0 and the result is empty.
                for (int i = 0; i < BufferSize; i++)
                {
                    if (strBytes[i] == '\0')
                    {
                        endIndex = i;
                        break;
                    }
                }
                char[] strChars = System.Text.Encoding.UTF8.GetChars(strBytes, 0, endIndex);
                return new string(strChars);
            }
        }
        /// <summary>
        /// Returns the buffer size.
        /// </summary>
        public UInt32 BufferSize { get; private set; }
        /// <summary>
        /// Initializes a the dynamic string buffer.
        /// </summary>
        public UTF8StringBuilder(UInt32 size)
        {
            // One byte beyond size is allocated, while BufferSize records size itself.
            Ptr = Marshal.AllocHGlobal((int)size + 1);
            BufferSize = size;
        }

        ~UTF8StringBuilder()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        public void Dispose(bool managed)
        {
            if (Ptr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(Ptr); // release dynamic memory
                Ptr = IntPtr.Zero;
            }
        }
    } // UTF8StringBuilder

    /// <summary>
    /// Represents a wrapper over null-terminated UTF-8 string.
    /// </summary>
    internal class UTF8StringReader
    {
        /// <summary>
        /// Returns the begin of the string buffer pointer.
        /// </summary>
        public IntPtr Ptr { get; private set; }
        /// <summary>
        /// Returns the size of the string in bytes (without the terminating \0).
        /// </summary>
        public UInt32 StringSize { get; private set; }

        public string String { get; private set; }

        public UTF8StringReader(IntPtr ptr)
        {
            // Ptr keeps the caller's pointer, and this class never frees it.
            Ptr = ptr;
            // A zero pointer produces a null String and a size of 0 without reading any memory.
            if (ptr == IntPtr.Zero)
            {
                StringSize = 0;
                String = null;
                return;
            }
            // get string size
            while (Marshal.ReadByte(ptr) != 0)
            {
                ptr = (IntPtr)((long)ptr + 1);
            }
            // The scan advanced a copy of the pointer to the terminator, so its distance from Ptr
            // is the byte count. For the bytes h, i, 0 the count is 2 and String becomes "hi".
            StringSize = (uint)((long)ptr - (long)Ptr);

            // create the string
            byte[] string_bytes = new byte[StringSize];
            Marshal.Copy(Ptr, string_bytes, 0, (int)StringSize);
            char[] string_char = System.Text.Encoding.UTF8.GetChars(string_bytes, 0, (int)StringSize);
            String = new string(string_char);
        }
    } // class UTF8StringReader
}
