/*
 * Client end of a Windows named pipe. Connect opens the pipe through the Win32 CreateFile call in
 * overlapped mode and wraps the handle in an asynchronous FileStream. It then starts a background
 * thread whose Read loop decodes incoming bytes as UTF-8 and raises MessageReceived, which Connect
 * wires to PipeMessageHandler. SendMessage writes UTF-8 text on the same stream, reconnecting
 * first if needed. A static current instance is shared through Instance; Close and Dispose stop
 * the reader and release the stream and handle, and the reader thread closes the client itself
 * when the pipe ends.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using System.IO;
using SYRITOR.Emis.Im1.Client.TransactionIM.Helpers;
using SYRITOR.Emis.Im1.Client.Logging;

namespace SYRITOR.Emis.Im1.Client.Services.NamedPipes
{
    internal sealed class PipeClient : IDisposable
    {
        public delegate void MessageReceivedHandler(string message);
        public event MessageReceivedHandler MessageReceived = delegate { };
        /// <summary>
        /// Win32 access rights and flags for CreateFile. The overlapped flag matches the
        /// asynchronous FileStream opened on the handle.
        /// </summary>
        public const uint GenericRead = (0x80000000);
        public const uint GenericWrite = (0x40000000);
        public const uint OpenExisting = 3;
        public const uint FileFlagOverlapped = (0x40000000);
        /// <summary>
        /// Size of each read. An incoming message longer than this is raised as several
        /// MessageReceived calls.
        /// </summary>
        public const int BufferSize = 4096;
        FileStream stream;
        SafeFileHandle handle;
        Thread readThread;
        private IEmisApiLogger _logger;
        static PipeClient _instance;


        #region Kernel Libraries
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern SafeFileHandle CreateFile(String pipeName,
                                                       UInt32 dwDesiredAccess,
                                                       UInt32 dwShareMode,
                                                       IntPtr lpSecurityAttributes,
                                                       UInt32 dwCreationDisposition,
                                                       UInt32 dwFlagsAndAttributes,
                                                       IntPtr hTemplate);
        #endregion

        /// <summary>
        /// Returns the existing client while its pipe name still equals DefaultPipeName. Otherwise,
        /// for example after DefaultPipeName is changed, a client is opened on the new name and the
        /// old one is closed.
        /// </summary>
        public static PipeClient Instance(IEmisApiLogger logger)
        {
            if (_instance != null && _instance.PipeName == DefaultPipeName)
                return _instance;
            // The new client is current before the old one closes, so closing the old one keeps
            // the callbacks that wait for replies on the new pipe.
            var previous = _instance;
            _instance = new PipeClient(logger);
            if (previous != null)
                previous.Close();
            return _instance;
        }

        public static bool IsAnyInstance
        {
            get
            {
                return _instance != null;
            }
        }

        /// <summary>
        /// Sets the default Pipe Name for Windows Client and sets the Service Name for Mac clients
        /// </summary>
        public static string DefaultPipeName { get; set; }

        /// <summary>
        /// To override the default pipe name or service name 
        /// </summary>
        public string PipeName { get; set; }

        public PipeClient(IEmisApiLogger logger)
        {
            _logger = logger;
            Connect();
        }

        public void Connect()
        {
            // PipeName is filled only while blank, so once set, later changes to DefaultPipeName
            // do not move an existing client.
            if (string.IsNullOrWhiteSpace(PipeName))
                PipeName = DefaultPipeName;
            // Share mode 0 opens the pipe without sharing it with other openers of the same name.
            handle = CreateFile(PipeName,
                                GenericRead | GenericWrite,
                                0,
                                IntPtr.Zero,
                                OpenExisting,
                                FileFlagOverlapped,
                                IntPtr.Zero);

            //could not create handle - server probably not running
            if (handle.IsInvalid)
            {
                // Leaves stream null with no handler or thread; SendMessage checks for this and
                // logs the failure.
                return;
            }
            stream = new FileStream(handle, FileAccess.ReadWrite, BufferSize, true);
            // Each successful connect adds the handler once, and Close removes it once.
            MessageReceived += PipeMessageHandler.MessageReceived;
            // A background thread, so a read blocked on the pipe does not keep the process alive.
            readThread = new Thread(Read) { IsBackground = true };
            readThread.Start();

        }

        /// <summary>
        /// Checks only that a stream exists and is usable, not that the server end is still there.
        /// A lost server shows up when the reader thread reads zero bytes and closes the client.
        /// </summary>
        public bool IsConnected()
        {
            return (stream != null && stream.CanRead && stream.CanWrite);
        }

        public void Read()
        {
            try
            {
                var readBuffer = new byte[BufferSize];
                var encoder = new UTF8Encoding();
                while (true)
                {
                    var bytesRead = 0;
                    try
                    {
                        // Blocks until data arrives or the pipe ends. Any exception, including one
                        // from Close disposing the stream, ends the loop.
                        bytesRead = stream.Read(readBuffer, 0, BufferSize);
                    }
                    catch
                    {
                        break; //stream probably disposed
                    }
                    //0 bytes read means pipe was disconnected
                    if (bytesRead <= 0)
                        break;
                    // One event per read, carrying only the bytes this read returned, decoded on
                    // their own.
                    MessageReceived?.Invoke(encoder.GetString(readBuffer, 0, bytesRead));

                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            finally
            {
                // The client closes itself however the loop ends, so a server disconnect also
                // unsubscribes the handler and releases the pipe.
                Close();
            }
        }

        public void SendMessage(string message)
        {
            // Reconnects when the stream is gone, for example after the reader thread closed the
            // client.
            if (!IsConnected())
                Connect();
            if (stream == null || handle.IsInvalid)
            {
                // GetLastWin32Error gives the code saved by the last platform call made with
                // SetLastError.
                var errMsg = $"Error occurred while connecting to the NamedPipe. Error Code: {Marshal.GetLastWin32Error().ToString()}";
                errMsg += $"\nEnsure whether the pipe name is valid or EmisWeb client is listening to the pipe";
                _logger.Error(new Exception(errMsg));
                return;
            }

            //setup a new StreamWriter and set AutoFlush
            var serverWriter = new StreamWriter(stream, new UTF8Encoding()) { AutoFlush = true };
            // The writer is not disposed, because disposing it would also close the shared pipe
            // stream. AutoFlush sends the text out during this Write.
            serverWriter.Write(message);
        }

        public void Close()
        {
            //Unsubscribe event receivers and dispose; the callbacks are the current pipe's
            if (_instance == this)
                PipeMessageHandler.RemoveAllEvents();
            // The handler is removed whether or not this client is the current instance.
            MessageReceived -= PipeMessageHandler.MessageReceived;
            Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// If aborting the reader thread throws, the error is logged and the finally block still
        /// disposes the stream and handle. All three fields are set to null, so a repeated dispose
        /// skips them.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    //Abort thread, dispose stream and handle
                    if (readThread != null)
                    {
                        readThread.Abort();
                        readThread = null;
                    }
                }
                catch (Exception e)
                {
                    _logger.Error(e);
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Dispose();
                        stream = null;
                    }
                    if (handle != null)
                    {
                        handle.Dispose();
                        handle = null;
                    }
                }
            }
        }
    }
}
