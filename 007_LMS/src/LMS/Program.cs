/*
 * Parses command-line switches, then either runs the license manager as a foreground process with
 * an optional window or hands control to the Windows service host. In foreground mode, AppContext
 * initializes the manager and stops early on failure. Once ready, it signals an event handle
 * passed on the command line. It ends the message loop when the manager raises its quit event. The
 * process exit code is the initialization result, which stays NU_INITIALIZE_FAIL in service mode
 * or with rejected switches.
 */
#region Using directives

using System;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.ServiceProcess;
using System.Windows.Forms;
using NormenexLicensing;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

using AssemblyResolver;
#endregion

namespace LMS {
    static class Program {
        /// <summary>
        /// The static constructor hooks assembly resolution before Main or any other member of
        /// Program runs.
        /// </summary>
        static Program() {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolver.AssemblyResolver.CurrentDomain_AssemblyResolve);
        }

        public static bool _No_Service;
        public static bool _OEM_Mode;
        public static bool _Restricted_Mode;
        public static bool _Hide_UI;
        public static int _Portnumber;
        static public IntPtr _hOperateHandle = IntPtr.Zero;

        /// <summary>
        /// Resets all flags, then matches each argument case-insensitively after trimming any '/'
        /// or '-' from both ends; unknown arguments are ignored. For example, "-oem:5000" sets OEM
        /// mode and port 5000, while "/oem:x" sets OEM mode but leaves the port at -1. Restricted
        /// mode follows from OEM mode or from missing administrator rights.
        /// </summary>
        private static void ProcessCommandLine(string[] args) {
            _No_Service = false;
            _OEM_Mode = false;
            _Restricted_Mode = false;
            _Hide_UI = false;
            _Portnumber = -1;

            char[] delimiterChars = { '/', '-' };

            foreach (string str in args) {
                string cmd = str.Trim(delimiterChars);
                if (String.Compare(cmd, "noservice", true) == 0) {
                    _No_Service = true;
                }
                else if (String.Compare(cmd, "ns", true) == 0) {
                    _No_Service = true;
                }
                else if (cmd.ToLower().StartsWith("oem:")) {
                    _OEM_Mode = true;
                    int newPortNum;
                    if (Int32.TryParse(cmd.Substring(4), out newPortNum))
                        _Portnumber = newPortNum;
                }
                else if (String.Compare(cmd, "hide", true) == 0) {
                    _Hide_UI = true;
                }
                else if (String.Compare(cmd, "h", true) == 0) {
                    _Hide_UI = true;
                }
                else if (cmd.ToLower().StartsWith("hs:")) {
                    // If the value after "hs:" does not parse as an integer, the handle stays
                    // zero, and no event is signalled later.
                    _hOperateHandle = IntPtr.Zero;
                    int opHandle;
                    if (Int32.TryParse(cmd.Substring(3), out opHandle)) {
                        _hOperateHandle = (IntPtr)opHandle;
                    }
                }
            }

            if (_OEM_Mode || !RunAsAdministrator())
                _Restricted_Mode = true;
        }

        /// <summary>
        /// Determine whether we are running with administrative privileges
        /// </summary>
        public static bool RunAsAdministrator() {
            // Setting the WindowsPrincipal policy makes Thread.CurrentPrincipal represent the
            // current Windows identity, so the cast and role check reflect the process's real
            // account.
            AppDomain myDomain = Thread.GetDomain();
            myDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
            WindowsPrincipal myPrincipal = (WindowsPrincipal)Thread.CurrentPrincipal;
            bool bRole = myPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
            return bRole;
        }

        /// <summary>
        /// Win32 SetEvent, used to signal the handle passed with hs: once initialization succeeds.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern bool SetEvent(IntPtr hEvent);

        private class AppContext : ApplicationContext {
            private AppContext(bool bShowUI) {
                m_mainWnd = null;
                m_LicenceMgr = new NormenexLicenceManager();
                m_LicenceMgr.RaiseLMSQuitEvent += HandleLMSQuit;
                // Starts the manager with the fixed arguments "/s" and "0"; a result of zero
                // counts as success.
                m_error = m_LicenceMgr.Init(null, new string[] { "/s", "0" });

                m_bInitialized = (m_error == 0);

                InternalLog.Log.TraceEvent(TraceEventType.Information, 0, "AppContext: Init ends.");

                // signal _hOperateHandle to let a waiting caller know that the service has successfully initialized
                if (!m_bInitialized) {
                    InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                        "AppContext: Init fails: {0}.", m_error);

                    // On failure the manager is shut down and no window is created; m_bInitialized
                    // stays false, so Main skips the message loop.
                    m_LicenceMgr.Exit();
                    return;
                }
                else {
                    InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                        "AppContext: Init OK.");


                    // Only a positive handle is signalled, telling whoever waits on it that
                    // initialization succeeded.
                    if (_hOperateHandle.ToInt32() > 0) {
                        bool b = SetEvent(_hOperateHandle);
                        InternalLog.Log.TraceEvent(TraceEventType.Information, 0,
                            "AppContext: SetEvent: {0}", b.ToString());
                    }
                }

                if (bShowUI) {
                    InternalLog.Log.TraceEvent(TraceEventType.Information, 0, "AppContext: UI shown");
                    m_mainWnd = new MainWindow(m_LicenceMgr);
                    m_mainWnd.Show();
                }
            }

            /// <summary>
            /// Runs when the manager raises its quit event, on the client's or the timer's thread. It
            /// clears the window's manager reference so FormClosing skips Exit, and queues Close on
            /// the window's own thread. Then it ends this context's loop and all message loops.
            /// </summary>
            void HandleLMSQuit(object sender, EventArgs e) {
                if (m_mainWnd != null) {
                    m_mainWnd.m_LicenceMgr = null;

                    m_mainWnd.BeginInvoke(new Action(m_mainWnd.Close));
                }
                ExitThread();
                Application.Exit();
            }

            NormenexLicenceManager m_LicenceMgr;
            public bool m_bInitialized = false;
            private MainWindow m_mainWnd;

            /// <summary>
            /// Static so Main can return the constructor's result as the exit code.
            /// </summary>
            public static ErrorCode m_error;

            [STAThread]
            static int Main(string[] args) {
                // This default remains the exit code whenever the AppContext constructor never
                // runs.
                m_error = ErrorCode.NU_INITIALIZE_FAIL;
                        
                ProcessCommandLine(args);
                if (_No_Service) {
                    AppContext appContext = new AppContext(!_Hide_UI);
                    if (appContext.m_bInitialized) {
                        Application.Run(appContext);
                    }
                }
                else if (!_No_Service && !_OEM_Mode && !_Restricted_Mode && !_Hide_UI) {
                    // Service mode runs only when no flag-setting switch was given and the process
                    // has administrator rights; without those rights restricted mode is set, and
                    // the error branch runs.
                    ServiceBase.Run(new LicenceMgrService());
                }
                else {
                    // Also reached when the process lacks administrator rights and was started
                    // without a foreground switch.
                    Console.WriteLine("Wrong command line parameters!!!");
                }

                return (Int32)m_error;
            }

        } // class
    }
}
