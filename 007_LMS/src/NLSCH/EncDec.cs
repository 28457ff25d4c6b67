/*
 * The message channel of a client socket: UTF-8 text messages, each ending in "<EOF>". Socket
 * errors, and the peer closing the connection (NotConnected), come out as MessageSendingException.
 */
using System;
using System.Net.Sockets;
using System.Text;

namespace NLSCH
{
    public class EncDec
    {
        private const string EOF = "<EOF>";
        private readonly Socket m_socket;
        private readonly StringBuilder m_pending = new StringBuilder();
        private readonly Decoder m_decoder = Encoding.UTF8.GetDecoder();

        public EncDec(Socket socket)
        {
            m_socket = socket;
        }

        /// <summary>Returns the next message, "<EOF>" included; text after it waits for the next call.</summary>
        public string ReceiveString()
        {
            var buffer = new byte[4096];
            var chars = new char[4096];
            int end;
            while ((end = m_pending.ToString().IndexOf(EOF, StringComparison.Ordinal)) < 0)
            {
                int read = Call(() => m_socket.Receive(buffer), "receive");
                if (read == 0)
                    throw new MessageSendingException("The connection was closed.", new SocketException((int)SocketError.NotConnected));
                m_pending.Append(chars, 0, m_decoder.GetChars(buffer, 0, read, chars, 0));
            }
            string message = m_pending.ToString(0, end + EOF.Length);
            m_pending.Remove(0, message.Length);
            return message;
        }

        public void SendString(string message)
        {
            Call(() => m_socket.Send(Encoding.UTF8.GetBytes(message)), "send");
        }

        private static int Call(Func<int> io, string what)
        {
            try { return io(); }
            catch (SocketException e) { throw new MessageSendingException("Could not " + what + ": " + e.Message, e); }
            catch (ObjectDisposedException e) { throw new MessageSendingException("Could not " + what + ": " + e.Message, new SocketException((int)SocketError.NotConnected)); }
        }
    }

    public class MessageSendingException : Exception
    {
        public MessageSendingException(string message, Exception inner) : base(message, inner) { }
    }
}
