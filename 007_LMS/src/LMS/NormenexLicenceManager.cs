/*
 * Runs the listening side of the licence service. Init waits a start-up delay, reads IP version,
 * host and port from the registry or app settings, checks that the host is this machine, picks an
 * address, binds, listens and starts an accept chain. In OEM mode it also arms a one-shot timer
 * that calls Exit if no client arrives. Each accepted socket gets a ClientHandler in m_clients, a
 * list guarded by synchronizationObject_. CloseClient and Exit tear clients down, and Exit then
 * raises RaiseLMSQuitEvent for the hosting code.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;

using NormenexLicensing;
using NLSCH;

#pragma warning disable 4014

namespace LMS
{
    public class NormenexLicenceManager
    {
        static public Mutex storeLock = new Mutex();
        /// <summary>
        /// One event is shared by every socket: CloseSocket waits on it for up to 10 seconds, and
        /// DisconnectCallback signals it when EndDisconnect completes. As an AutoResetEvent, each
        /// Set releases one waiter.
        /// </summary>
        static AutoResetEvent disconnectDoneEvent = new AutoResetEvent(false);

        private const int default_PortNum = 18018;

        private Socket m_socket;
        /// <summary>
        /// Live client handlers. Every access goes through synchronizationObject_, and CloseClient
        /// removes a handler when it closes its socket.
        /// </summary>
        private List<ClientHandler> m_clients;
        private object synchronizationObject_ = new object();

        public int m_PortNum = default_PortNum;
        public string m_Host = "localhost";
        /// <summary>
        /// 0 means no preference (IPv4 first, then a global IPv6 address) and 1 forces IPv6. Init
        /// rewrites 0 to 2 when it picks an IPv4 address from DNS, and to 1 when it falls back to
        /// IPv6.
        /// </summary>
        public int m_IPV6;
        /// <summary>
        /// Created and started only by Init in OEM mode; ClientHandler.StartClient stops it when a
        /// client connects.
        /// </summary>
        public System.Timers.Timer m_timerForNoConnection;
        /// <summary>
        /// The address the listener binds to; EndRemoteClient compares each client's remote address
        /// with it.
        /// </summary>
        public IPAddress m_ipAddr = IPAddress.Loopback;
        /// <summary>
        /// Copied from Program._No_Service in Init. When true, EndRemoteClient refuses any client
        /// whose address differs from m_ipAddr.
        /// </summary>
        public bool m_bLocalMode;

        public NormenexLicenceManager()
        {
            m_clients = new List<ClientHandler>();
            m_bLocalMode = false;
        }

        /// <summary>
        /// Delays start-up by the number of seconds given as '/s N' in the arguments, 10 by
        /// default. The loop stops one short of the end so args[i + 1] always exists. For example,
        /// { "/s", "3" } sleeps 3 s, while { "/s", "x" } fails to parse, keeps scanning and sleeps
        /// 10 s; '/s 0' or a negative value skips the sleep.
        /// </summary>
        private void Sleep(string[] args)
        {
            // Set a default value
            int delay = 10;

            if (args != null)
            {
                for (int i = 0; i < (args.Length - 1); i++)
                {
                    int newValue;
                    if (args[i] == "/s" && int.TryParse(args[i + 1], out newValue))
                    {
                        delay = newValue;
                        break;
                    }
                }
            }

            if (delay > 0)
            {
                Thread.Sleep(delay * 1000);
            }
        }

        public static bool IsLocalIpAddress(string host)
        {
            try
            {
                // Get the address of the specified host.
                IPAddress[] hostIP = Dns.GetHostAddresses(host);
                // Get the address of the local host.
                IPAddress[] localIP = Dns.GetHostAddresses(Dns.GetHostName());

                foreach (IPAddress hostAddr in hostIP)
                {
                    // Test if we are dealing with a loopback address.
                    // In that case, it is obvious that the host is local.
                    if (IPAddress.IsLoopback(hostAddr))
                    {
                        return true;
                    }
                    // Test if the host is a local address.
                    // In that case, it is also obvious that the host is local.
                    foreach (IPAddress localAddr in localIP)
                    {
                        if (hostAddr.Equals(localAddr))
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Prepares the listener and returns Ok, or the first error met. The order matters: port
        /// and host are needed before the address is chosen, and the socket family follows that
        /// address. Each setting falls back from the registry to app settings to a built-in
        /// default, each in its own try, so one missing value does not stop the others.
        /// </summary>
        public ErrorCode Init(Form mainWindow, string[] args)
        {
            Sleep(args);

            m_bLocalMode = Program._No_Service;

            // Removing the temporary files which are no more used.
            try
            {
                // Cleanup failures are ignored so that they never prevent start-up.
                CleanUnusedTemporaryFiles();
            }
            catch (Exception)
            {
            }

            try
            {
                InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                    "NormenexLicenseManager: Normenex Licensing Service Started.");

                // Getting IPAddress.
                // If IPv6 is not enforced, default is IPV4.
                try
                {
                    RegistryKey key = Registry.LocalMachine;
                    RegistryKey rlfManager = key.OpenSubKey("SOFTWARE\\Normenex\\Licensing");

                    if (rlfManager != null)
                    {
                        // The value is unboxed as an int, so a missing value or one not stored as
                        // a DWORD throws and the catch sets 0. When the key exists, app settings
                        // are not consulted.
                        m_IPV6 = (int)rlfManager.GetValue("IPV6");
                        InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                            "NormenexLicenseManager: Found IPV6 in the registry: {0}.", m_IPV6);
                        rlfManager.Close();
                    }
                    else
                    {
                        // Convert.ToInt32 of a missing setting (null) gives 0, and a non-numeric
                        // value throws and ends at 0 through the catch.
                        m_IPV6 =
                            Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings.Get("IPV6"));
                        InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                            "NormenexLicenseManager: Not found IPV6 in the registry. Use AppSettings: {0}.",
                            m_IPV6);
                    }
                    key.Close();
                }
                catch (Exception)
                {
                    m_IPV6 = 0;
                    InternalLog.Log.TraceEvent(TraceEventType.Warning, 0,
                        "NormenexLicenseManager: Not found IPV6 in the registry. Use default: 0.");
                }

                // Getting Host.
                try
                {
                    RegistryKey key = Registry.LocalMachine;
                    RegistryKey rlfManager = key.OpenSubKey("SOFTWARE\\Normenex\\Licensing");
                    if (rlfManager != null)
                    {
                        // A missing Host value, here or in app settings below, leaves m_Host null.
                        // IsLocalIpAddress then returns false, so Init returns RemoteClient.
                        m_Host = (string)rlfManager.GetValue("Host");
                        InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                            "NormenexLicenseManager: Found Host in the registry: {0}.", m_Host);
                        rlfManager.Close();
                    }
                    else
                    {
                        m_Host = System.Configuration.ConfigurationManager.AppSettings.Get("defaultHost");
                        InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                            "NormenexLicenseManager: Not found Host in the registry. Use AppSettings: {0}",
                            m_Host);
                    }
                    key.Close();
                }
                catch (Exception)
                {
                    // This literal applies only when reading throws; an absent key with no
                    // defaultHost setting yields null instead.
                    m_Host = "127.0.0.1";
                    InternalLog.Log.TraceEvent(TraceEventType.Warning, 0,
                        "NormenexLicenseManager: Not found Host in the registry. Use default: 127.0.0.1");
                }

                // Getting port number.
                // OEM port number is overriding PortNumber read from registry.
                // If OEM port number not specified, default is PortNumber
                if (Program._Portnumber > 0)
                {
                    // A positive port from Program wins, and the registry and app settings are
                    // then not read for the port at all.
                    m_PortNum = Program._Portnumber;
                    InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                        "NormenexLicenseManager: OEM Port number: {0}.", m_PortNum);
                }
                else
                {
                    // Default Value
                    m_PortNum = default_PortNum;

                    try
                    {
                        RegistryKey key = Registry.LocalMachine;
                        RegistryKey rlfManager = key.OpenSubKey("SOFTWARE\\Normenex\\Licensing");

                        if (rlfManager != null)
                        {
                            // As with IPV6, a missing or non-DWORD value throws and the catch
                            // restores 18018.
                            m_PortNum = (int)rlfManager.GetValue("PortNumber");
                            InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                                "NormenexLicenseManager: Found Port in the registry: {0}.", m_PortNum);
                            rlfManager.Close();

                        }
                        else
                        {
                            // Convert.ToInt16 limits this source to the Int16 range: '40000'
                            // overflows and the catch falls back to 18018. A missing setting
                            // converts to 0 and fails the check below.
                            m_PortNum =
                                Convert.ToInt16(System.Configuration.ConfigurationManager.AppSettings.Get("defaultPort"));
                            InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                                "NormenexLicenseManager: Not found Port in the registry. Use AppSettings: {0}.",
                                m_PortNum);
                        }
                        key.Close();
                    }
                    catch (Exception)
                    {
                        m_PortNum = default_PortNum;
                        InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                            "NormenexLicenseManager: Not found default Port. Using default 18018.");
                    }
                }

                // Port 0 comes from a PortNumber or defaultPort of 0 or a missing defaultPort, and
                // it stops initialization before any socket is made.
                if (m_PortNum == 0)
                {
                    InternalLog.Log.TraceEvent(TraceEventType.Error, 0,
                        "NormenexLicenseManager: Normenex Licensing Service cannot be started. Missing port number.");
                    return ErrorCode.NodeUnlocked;
                }

                // The configured host must resolve to this machine; otherwise Init refuses to
                // listen and returns RemoteClient.
                if (!IsLocalIpAddress(m_Host))
                {
                    return ErrorCode.RemoteClient;
                }
                // A literal IP address is used as given and skips family selection. When parsing
                // fails, TryParse sets m_ipAddr to null and the DNS lookup below must assign it.
                if (!IPAddress.TryParse(m_Host, out m_ipAddr))
                {
                    IPHostEntry ipHostInfo = Dns.GetHostEntry(m_Host);

                    IPAddress[] candidates = ipHostInfo.AddressList;

                    // Only m_IPV6 == 1 asks for IPv6; 0, 2 or any other value looks for IPv4. The
                    // first address of that family in DNS order is taken.
                    var addressFamily = (m_IPV6 == 1) ? AddressFamily.InterNetworkV6 : AddressFamily.InterNetwork;
                    bool bFound = false;
                    foreach (var candidate in candidates)
                    {
                        if (candidate.AddressFamily == addressFamily)
                        {
                            m_ipAddr = candidate;
                            InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                                "NormenexLicenseManager: Found Host in the registry: {0}.", m_ipAddr);
                            bFound = true;

                            if (m_IPV6 == 0)
                            {
                                m_IPV6 = 2;
                            }
                            break;
                        }
                    }

                    // With no preference and no IPv4 address, the first IPv6 address that is not
                    // link-local, multicast, site-local or Teredo is taken, and if none qualifies
                    // the IPv6 loopback set just before is kept. A host resolving only to ::1, for
                    // example, picks ::1 and sets m_IPV6 to 1. In the other cases with no match
                    // m_ipAddr stays null, and the socket creation below throws and ends in
                    // NodeUnlocked.
                    if ((m_IPV6 == 0) && !bFound)
                    {
                        addressFamily = AddressFamily.InterNetworkV6;
                        m_ipAddr = IPAddress.IPv6Loopback;
                        foreach (var candidate in candidates)
                        {
                            if ((candidate.AddressFamily == AddressFamily.InterNetworkV6)
                                && (!candidate.IsIPv6LinkLocal)
                                && (!candidate.IsIPv6Multicast)
                                && (!candidate.IsIPv6SiteLocal)
                                && (!candidate.IsIPv6Teredo))
                            {
                                m_ipAddr = candidate;
                                InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                                    "NormenexLicenseManager: Found Host in the registry: {0}.", m_ipAddr);
                                bFound = true;
                                m_IPV6 = 1;
                                break;
                            }
                        }
                    }
                }

                // Create the listening socket...
                InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                    "NormenexLicenseManager: Start listening socket.");
                // The socket family follows the chosen address, so an IPv6 address gets an IPv6
                // socket.
                m_socket = new Socket(m_ipAddr.AddressFamily, SocketType.Stream,
                    ProtocolType.Tcp);

                // Bind the listening socket to the port
                InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                    "NormenexLicenseManager: Create local endpoint.");
                IPEndPoint hostEndPoint = new IPEndPoint(m_ipAddr, m_PortNum);
                InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                    "NormenexLicenseManager: Bind local endpoint to socket.");
                m_socket.Bind(hostEndPoint);

                // Start listening...
                InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                    "NormenexLicenseManager: Start listening.");
                // Up to 10 pending connections may queue before AcceptConnection takes them.
                m_socket.Listen(10);
                InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                    "NormenexLicenseManager: Initialize accept method.");
                // Starts the accept chain; each AcceptConnection call re-arms it with the same
                // listener passed as state.
                m_socket.BeginAccept(new AsyncCallback(AcceptConnection),
                    m_socket);

                // In OEM Mode. Check if connection exists within the timeout.
                if (Program._OEM_Mode)
                {
                    // Read timout, default value is 300000
                    int timeOut = 300000;
                    try
                    {
                        RegistryKey key = Registry.LocalMachine;
                        RegistryKey rlfManager = key.OpenSubKey("SOFTWARE\\Normenex\\Licensing");
                        if (rlfManager != null)
                        {
                            // OEM_Timeout is in milliseconds. A missing or non-DWORD value throws
                            // and leaves 300000 (5 minutes), and an absent key does the same.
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

                    // One-shot timer (AutoReset false). Unless StartClient stops it first, it
                    // fires once after the timeout and Exit shuts the manager down. A timeout of
                    // zero or less makes the Interval setter throw, which the general catch turns
                    // into NodeUnlocked.
                    m_timerForNoConnection = new System.Timers.Timer();
                    m_timerForNoConnection.Interval = (double)timeOut;
                    m_timerForNoConnection.AutoReset = false;
                    m_timerForNoConnection.Elapsed += new System.Timers.ElapsedEventHandler(m_timerForNoConnection_Elapsed);
                    m_timerForNoConnection.Start();
                }
            }
            catch (SocketException e)
            {
                InternalLog.Log.TraceEvent(TraceEventType.Error, 0,
                    "NormenexLicenseManager: Normenex Licensing Service cannot be started. : {0} {1}",
                    e.SocketErrorCode.ToString(), e.Message);
                // A bind to a port already held elsewhere is reported as PortUsed; every other
                // socket error is NodeUnlocked.
                if (e.SocketErrorCode == SocketError.AddressAlreadyInUse)
                {
                    InternalLog.Log.TraceEvent(TraceEventType.Error, 0,
                            "NormenexLicenseManager: Port {0} is already in use.", m_PortNum);
                    return ErrorCode.PortUsed;
                }
                return ErrorCode.NodeUnlocked;
            }
            catch (Exception)
            {
                InternalLog.Log.TraceEvent(TraceEventType.Error, 0,
                    "NormenexLicenseManager: Normenex Licensing Service cannot be started.");
                return ErrorCode.NodeUnlocked;
            }

            InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                "NormenexLicenseManager: Service initialized.");
            return ErrorCode.Ok;
        }

        /// <summary>
        /// Runs on a thread-pool thread when no client connected within the OEM timeout. Exit
        /// closes any clients and raises the quit event, which the hosting service handles by
        /// stopping.
        /// </summary>
        private void m_timerForNoConnection_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stop this timer because it will raise much more events !
            InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                "Time out - stopping.");
            m_timerForNoConnection.Stop();
            Exit();
        }

        /// <summary>
        /// Empties the License Manager folder under the local application data folder. A file whose
        /// delete throws IOException is skipped and its companion is kept. After a successful
        /// delete, the directory named after the file plus 'Store' is removed recursively, so
        /// deleting '...\abc' also removes '...\abcStore'. Directory.Delete sits outside the try,
        /// so an exception there ends the whole cleanup, and Init ignores it.
        /// </summary>
        private static void CleanUnusedTemporaryFiles()
        {
            string commonPath = Path.Combine(Environment.GetFolderPath(
                    Environment.SpecialFolder.LocalApplicationData), @"Normenex" + @"\" +
                    "License Manager");

            if (Directory.Exists(commonPath))
            {
                string[] fichierTemp = Directory.GetFiles(commonPath);

                foreach (var aFichier in fichierTemp)
                {
                    try
                    {
                        File.Delete(aFichier);
                    }
                    catch (IOException)
                    {
                        continue;
                    }

                    // If there's no exception then we delete the Store content too.
                    Directory.Delete(aFichier + "Store", true);
                }
            }
        }

        public event EventHandler RaiseLMSQuitEvent;

        /// <summary>
        /// Copies the delegate to a local first, so a handler removed on another thread between the
        /// null check and the call cannot cause a NullReferenceException. The event is always
        /// raised with this as sender, whatever sender is passed.
        /// </summary>
        protected virtual void OnRaiseLMSQuitEvent(object sender, EventArgs e)
        {
            var ev = RaiseLMSQuitEvent;
            if (ev != null)
            {
                ev(this, e);
            }
        }

        /// <summary>
        /// Closes every client, then raises the quit event. The list is walked from the end because
        /// CloseClient removes each entry, which would shift later indices in a forward loop.
        /// CloseClient takes the same lock again, which Monitor allows on the same thread. The
        /// event is raised outside the lock, and any exception is swallowed so timers and handlers
        /// can call Exit without failing.
        /// </summary>
        public void Exit()
        {
            try
            {
                InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                    "NormenexLicenseManager: Normenex Licensing Service Stopped.");
                lock (synchronizationObject_)
                {
                    for (int i = m_clients.Count - 1; i >= 0; i--)
                    {
                        ClientHandler client = m_clients[i];
                        CloseClient(client);
                    }
                }

                OnRaiseLMSQuitEvent(this, new EventArgs());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Completes one accept on an I/O thread, and the client's thread starts before the handler
        /// joins m_clients. BeginAccept is re-armed only after this succeeds. An exception, such as
        /// EndAccept on a closed listener, skips it, and no further connections are accepted.
        /// </summary>
        private void AcceptConnection(IAsyncResult ar)
        {
            try
            {
                InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                    "NormenexLicenseManager: AcceptConnection");
                Socket listener = (Socket)ar.AsyncState;
                Socket clientSocket = listener.EndAccept(ar);
                
                var now = DateTime.Now;
                var msg = String.Format("NormenexLicenseManager: LMS Client {0}, connected at '{1}'.",
                    clientSocket.RemoteEndPoint, now.ToString("G"));
                InternalLog.Log.TraceEvent(TraceEventType.Information, 0, msg);
                var client = new ClientHandler();
                client.StartClient(clientSocket, this);

                lock (synchronizationObject_)
                {
                    m_clients.Add(client);
                }

                InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                    "NormenexLicenseManager: go on listening");
                listener.BeginAccept(new AsyncCallback(AcceptConnection),
                    listener);
            }
            catch (Exception e)
            { // Accept fails if the listener is closed 
                string exceptMess = e.Message;
                InternalLog.Log.TraceEvent(TraceEventType.Error, 0,
                    "NormenexLicenseManager: Connection closed unexpectedly...\n{0}",
                    exceptMess);
            }
        }

        /// <summary>
        /// A second call for the same handler, for example from the idle timer and then from Exit,
        /// does nothing because of the Contains check. The socket close, which can wait up to 10
        /// seconds, runs while the lock is held.
        /// </summary>
        public void CloseClient(ClientHandler client)
        {
            lock (synchronizationObject_)
            {
                // Check if the client is still in the clients Set 
                if (m_clients.Contains(client))
                {
                    client.CloseSocket();

                    m_clients.Remove(client);
                }
            }
        }

        /// <summary>
        /// Only a connected socket is shut down. LingerOption(true, 0) makes the close reset the
        /// connection and discard unsent data instead of lingering, and then Shutdown and
        /// BeginDisconnect run with reuse set. Socket and disposal errors are swallowed.
        /// </summary>
        public static void CloseSocket(Socket socket)
        {
            if (socket.Connected)
            {
                try
                { // The BeginDisconnect is wrapped in a try/catch to gracefully handle the client being disconnected 
                    socket.LingerState = new LingerOption(true, 0);
                    socket.Shutdown(SocketShutdown.Both);
                    socket.BeginDisconnect(true, new AsyncCallback(DisconnectCallback), socket);
                    disconnectDoneEvent.WaitOne(new TimeSpan(0, 0, 10)); // if we cannot disconnect within 10 seconds, something is wrong.
                }
                catch (SocketException)
                { // The BeginDisconnect did not succeed 
                }
                catch (ObjectDisposedException)
                { // The BeginDisconnect did not succeed 
                }
            }
        }

        /// <summary>
        /// Completes the disconnect and signals disconnectDoneEvent. If EndDisconnect throws, the
        /// event is not set, and CloseSocket waits out its 10 seconds unless another disconnect
        /// signals the shared event.
        /// </summary>
        private static void DisconnectCallback(IAsyncResult ar)
        {
            try
            {
                Socket client = (Socket)ar.AsyncState;

                // Complete the all the disconnect process 
                client.EndDisconnect(ar);
                disconnectDoneEvent.Set();
            }
            catch
            { }
        }

        public bool EndRemoteClient(ClientHandler client, bool bCanAcceptRemoteClients)
        {
            Socket socket = client.m_clientSocket;
            bool bEndLink = false;
            IPAddress remoteAddress = (socket.RemoteEndPoint as IPEndPoint).Address;
            // to avoid comparing IPV6 to IPV4
            if (!m_ipAddr.Equals(remoteAddress))
            {
                // IpAddr is loopback so receiving a request from an address different from that means that this is remote
                if (m_bLocalMode || (!bCanAcceptRemoteClients))
                {
                    CloseClient(client);
                    InternalLog.Log.TraceEvent(TraceEventType.Warning, 0,
                        "NormenexLicenseManager - EndConnectionIfNeeded: Remote client '{0}' was refused in 'Local Mode'.", remoteAddress);
                    bEndLink = true;
                }
            }
            return bEndLink;
        }
    }
}
