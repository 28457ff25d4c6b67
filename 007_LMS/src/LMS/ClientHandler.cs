/*
 * Serves one accepted connection. StartClient records the socket and its manager, starts a thread
 * running DoCommunication, and in OEM mode stops the manager's start-up timer and arms an idle
 * timer for this client. The thread loops: receive a message through EncDec, restart the idle
 * timer, pass the text to a CommandHandler built with this handler, and send back any non-blank
 * reply. A receive or send error ends the loop, and the idle timer's expiry disconnects this
 * client and exits the whole manager.
 */
using System;
using System.Net.Sockets;
using System.Threading;

using NormenexLicensing;
using NLSCH;
using System.Diagnostics;
using Microsoft.Win32;

namespace LMS
{
    public class ClientHandler
    {
        /// <summary>
        /// Public so that EndRemoteClient can read the remote address.
        /// </summary>
        public Socket m_clientSocket;
        private NormenexLicenceManager m_LicenceMgr;
        /// <summary>
        /// Stays null unless OEM mode is on.
        /// </summary>
        private System.Timers.Timer m_timerForLivingConnection;

        public ClientHandler()
        {
            m_clientSocket = null;
            m_LicenceMgr = null;
        }

        /// <summary>
        /// Runs on the thread started by StartClient and returns only when a receive or send
        /// throws. A NotConnected socket error is logged as a lost connection, and any other error
        /// is logged with its message.
        /// </summary>
        private void DoCommunication()
        {
            EncDec m_EncDec = new EncDec(m_clientSocket);
            var m_cmdHandler = new CommandHandler(this);

            while (true)
            {
                string input = null;
                try
                {
                    input = m_EncDec.ReceiveString();
                }
                catch (MessageSendingException eS)
                {
                    // If the socket has been closed on properly well closed, error code is -1. No more need to log that sort of errors...
                    if (eS.InnerException is SocketException)
                    {
                        SocketException se = eS.InnerException as SocketException;
                        if (se != null)
                        {
                            if (se.SocketErrorCode == SocketError.NotConnected)
                            {
                                InternalLog.Log.TraceEvent(TraceEventType.Information, 0, "Connection lost.");
                                break;
                            }
                        }
                    }
                    // This is not, log it and stop.
                    InternalLog.Log.TraceEvent(TraceEventType.Error, 0, eS.Message);
                    break;
                }
                catch (Exception e)
                {
                    InternalLog.Log.TraceEvent(TraceEventType.Error, 0, e.Message);
                    break;
                }

                // Something just happend in the socket, stop the existing timer, then restart it.
                // If no more message from now on the socket will be closed after the amount of time on this timer
                if (m_timerForLivingConnection != null)
                {
                    // Stop then Start restarts the full interval: with 300000 ms, a message at 100
                    // s moves expiry to 400 s. The null check covers non-OEM clients, and also the
                    // moment before StartClient has created the timer, since this thread is
                    // already running by then.
                    m_timerForLivingConnection.Stop();
                    m_timerForLivingConnection.Start();
                }

                string output = m_cmdHandler.ProcessInput(input);
                try
                {
                    // A null or whitespace reply sends nothing, and the loop goes back to waiting
                    // for the next message.
                    if (!string.IsNullOrWhiteSpace(output))
                    {
                        m_EncDec.SendString(output);
                    }
                }
                catch (MessageSendingException eS)
                {
                    // If the socket has been closed on properly well closed, error code is -1. We don't need no more to log that...
                    if (eS.InnerException is SocketException)
                    {
                        SocketException se = eS.InnerException as SocketException;
                        if (se != null)
                        {
                            if (se.SocketErrorCode == SocketError.NotConnected)
                            {
                                InternalLog.Log.TraceEvent(TraceEventType.Error, 0, "Connection lost before sending answer.");
                                break;
                            }
                        }
                    }
                    // Nope it's not that, log it and stop.
                    InternalLog.Log.TraceEvent(TraceEventType.Error, 0, eS.Message);
                    break;
                }
                catch (Exception e)
                {
                    InternalLog.Log.TraceEvent(TraceEventType.Error, 0, e.Message);
                    break;
                }
            }
        }

        /// <summary>
        /// The thread starts first, so the client is served even if the OEM timer setup below
        /// throws; such a failure is only logged.
        /// </summary>
        public void StartClient(Socket clientSocket, NormenexLicenceManager lmService)
        {
            try
            {
                m_clientSocket = clientSocket;
                m_LicenceMgr = lmService;

                Thread thread = new Thread(new ThreadStart(DoCommunication));
                thread.Start();
                // In OEM Mode. Check if connection exists within the timeout. And close connection if no more messages within the timeout.
                if (Program._OEM_Mode)
                {
                    // Stopping the manager's no-client timer means the first connection cancels
                    // the start-up shutdown; nothing here restarts it when clients leave.
                    m_LicenceMgr.m_timerForNoConnection.Stop();

                    // Read timout, default value is 300000
                    int timeOut = 300000;
                    try
                    {
                        RegistryKey key = Registry.LocalMachine;
                        RegistryKey rlfManager = key.OpenSubKey("SOFTWARE\\Normenex\\Licensing");
                        if (rlfManager != null)
                        {
                            // Reads the same OEM_Timeout value with the same 300000 ms default as
                            // Init, so the idle limit matches the start-up wait unless the
                            // registry changed in between.
                            timeOut = (int)rlfManager.GetValue("OEM_Timeout");
                            InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                                "ClientHandler: Found timeout in the registry.");
                            rlfManager.Close();
                        }
                        key.Close();
                    }
                    catch (Exception)
                    {
                        InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                            "ClientHandler: Not found timeout in the registry. Use default.");
                    }
                    // One-shot idle timer that DoCommunication restarts on every received message.
                    m_timerForLivingConnection = new System.Timers.Timer();
                    m_timerForLivingConnection.Interval = (double)timeOut;
                    m_timerForLivingConnection.AutoReset = false;
                    m_timerForLivingConnection.Elapsed += new System.Timers.ElapsedEventHandler(m_timerForLivingConnection_Elapsed);
                    m_timerForLivingConnection.Start();
                }
            }
            catch (Exception e)
            {
                string exceptMess = e.Message;
                InternalLog.Log.TraceEvent(TraceEventType.Error, 0,
                    "ClientHandler - StartClient: Connection closed unexpectedly...\n{0}", exceptMess);
            }
        }

        /// <summary>
        /// Fires on a thread-pool thread after one idle period. Disconnect(true) closes this client
        /// and then calls Exit, so one idle client in OEM mode closes all other clients and stops
        /// the manager.
        /// </summary>
        private void m_timerForLivingConnection_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stop this timer because it will raise much more events !
            InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                "Time out - stopping.");
            m_timerForLivingConnection.Stop();
            InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                "Time out - disconnecting.");
            Disconnect(true);
            InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                "Time out - disconnected.");
        }

        /// <summary>
        /// Returns false when EndRemoteClient refused this client; its socket is then already
        /// closed and it is out of the manager's list.
        /// </summary>
        public bool CanConnect(bool bCanAcceptRemoteClients)
        {
            return !m_LicenceMgr.EndRemoteClient(this, bCanAcceptRemoteClients);
        }

        /// <summary>
        /// Logs the local endpoint before handing the socket to the shared CloseSocket, which may
        /// block for up to 10 seconds.
        /// </summary>
        public void CloseSocket()
        {
            InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                "Closing sockent {0}.", m_clientSocket.LocalEndPoint.ToString());
            NormenexLicenceManager.CloseSocket(m_clientSocket);
            InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                "Socket closed.");
        }

        /// <summary>
        /// CloseClient does nothing if the manager already removed this handler. With bCloseLMS
        /// true, Exit then closes every remaining client and raises the quit event.
        /// </summary>
        public void Disconnect(bool bCloseLMS)
        {
            InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                "Closing client.");
            m_LicenceMgr.CloseClient(this);
            InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                "Client closed.");

            if (bCloseLMS)
            {
                InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                    "Exiting.");
                m_LicenceMgr.Exit();
            }
        }
    }
}
#pragma warning restore 4014
