/*
 * Starts and stops the native OCR engine and holds its process-wide settings and native entry
 * points. SetLicenseKey only records licence data. Init then extends PATH if needed, applies that
 * licence once, initialises the engine, reads the native temp path and creates an EngineQuit
 * object whose finalizer shuts the engine down. ForceQuit drops that object and forces a
 * collection so the shutdown runs. PageCache uses the page-file and serialization entry points
 * declared here to write idle pages out and reopen them.
 */
using System;
using System.Runtime.InteropServices;
using Normenex.OmniPage.CSDK.ArgTypes;
using Normenex.OmniPage.CSDK.CAPI;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;

namespace Normenex.OmniPage.CSDK.Objects
{
    /// <summary>
    /// Shuts the engine down from its finalizer; ReleaseHandle does nothing and IsInvalid is always
    /// false. Deriving from SafeHandle makes it a critical finalizable object, so the runtime runs
    /// this finalizer after the ordinary finalizers of objects collected in the same pass.
    /// </summary>
    internal class EngineQuit : System.Runtime.InteropServices.SafeHandle
    {
        /// <summary>
        /// True when Init also started the plus API, so the finalizer must quit it before kRecQuit.
        /// </summary>
        internal bool full;
        /// <summary>
        /// Count of scanner sessions to close; the finalizer calls kRecScanQuit once for each
        /// before quitting the engine.
        /// </summary>
        internal int scanquit = 0;

        public EngineQuit(bool apiplus)
            : base(IntPtr.Zero, true)
        {
            full = apiplus;
        }

        public override bool IsInvalid
        {
            get
            {
                return false;
            }
        }

        protected override bool ReleaseHandle()
        {
            // do nothing here
            return true;
        }

        ~EngineQuit()
        {
            lock (this)
            {
                while (scanquit > 0)
                {
                    RecAPI.kRecScanQuit();
                    scanquit--;
                }
            }
            // Shutdown order is scanner sessions first, then the plus API, then the core engine.
            if (full)
                RecAPIPlus.RecQuitPlus();
            RecAPI.kRecQuit();
        }
    }

    /// <summary>
    /// Calls kRecScanQuit once when finalized; like EngineQuit it wraps no real handle, so
    /// IsInvalid is always false and ReleaseHandle does nothing.
    /// </summary>
    internal class ScanQuit : System.Runtime.InteropServices.SafeHandle
    {
        public ScanQuit()
            : base(IntPtr.Zero, true)
        {

        }

        public override bool IsInvalid
        {
            get
            {
                return false;
            }
        }

        protected override bool ReleaseHandle()
        {
            return true;
        }

        ~ScanQuit()
        {
            RecAPI.kRecScanQuit();
        }
    }

    public static class Engine
    {
        /// <summary>
        /// Thread-static, so each thread keeps the last code it passed through CSDKException.Check.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [ThreadStatic]
        static RECERR recErr;
        /// <summary>
        /// Native temp directory read by Init; GetTempFileName builds names inside it, so it is
        /// null until Init has run.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static string TempPath = null;
        /// <summary>
        /// Keeps the shutdown object alive; once ForceQuit clears it, the object's finalizer can
        /// run and quit the engine.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static EngineQuit enginequit = null;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static string LicenseFile = null;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static string LicenseKey = null;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static string LicenseVersion = null;
        /// <summary>
        /// License and LicenseEx choose which licence call Init makes; each SetLicenseKey overload
        /// sets one and clears the other, and Init clears both after use.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static bool License = false;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static bool LicenseEx = false;

        [Flags]
        internal enum FILEOPENFLAGS
        {
            RC_CREATE = 0x0001,        /* Creates new file - always works */
            RC_READ = 0x0002,        /* Read access */
            RC_WRITE = 0x0004,        /* Write, open for append,
    								 * truncate and create the file
    								 * only if it's missing */
            RC_READWRITE = 0x0006,        /* RC_READ | RC_WRITE */
        }

        internal enum PAGE_SFLAGS
        {
            SFLAGS_SAVELETTERS = 0,
            SFLAGS_SAVEFRAMES = 1,
        }

        [DllImport("KernelAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "kRecGetTmpPathW")]
        internal static extern RECERR kRecGetTmpPathW([Out] System.Text.StringBuilder filename, int len);

        [DllImport("KernelAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "kRecGetTmpFileNameW")]
        internal static extern RECERR kRecGetTmpFileNameW(string temppath, string prefix, string postfix, [Out] System.Text.StringBuilder pFileName, int len);

        [DllImport("KernelAPI.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "kRecFree")]
        internal static extern RECERR kRecFree(IntPtr ptr);

        [DllImport("RecDiag.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "kRecRemoveW")]
        internal static extern RECERR kRecRemoveW(string filename, out IntPtr bytes, out IntPtr length);

        [DllImport("KernelAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "kRecDuplicateImg")]
        internal static extern RECERR kRecDuplicateImg(int sid, IntPtr pagein, out IntPtr pageout);

        [DllImport("KernelAPI.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "RecTestAuthorized")]
        internal static extern int RecTestAuthorized(uint feature);

        [DllImport("KernelAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "kRecCreatePageFile")]
        internal static extern RECERR kRecCreatePageFile(int sid, IntPtr page, string filename);

        [DllImport("KernelAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "kRecOpenPageFileX")]
        internal static extern RECERR kRecOpenPageFileX(int sid, string filename, out IntPtr page, uint flags);

        [DllImport("KernelAPI.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "kRecClosePageFile")]
        internal static extern RECERR kRecClosePageFile(int sid, IntPtr page);

        [DllImport("KernelAPI.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "kRecClosePageFileNoSave")]
        internal static extern RECERR kRecClosePageFileNoSave(int sid, IntPtr page);

        [DllImport("KernelAPI.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "kRecSavePageFile")]
        internal static extern RECERR kRecSavePageFile(int sid, IntPtr page);

        [DllImport("KernelAPI.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "kRecGetSerializationFlag")]
        internal static extern RECERR kRecGetSerializationFlag(IntPtr page, PAGE_SFLAGS bit, [MarshalAs(UnmanagedType.Bool)]out bool value);

        [DllImport("KernelAPI.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "kRecSetSerializationFlag")]
        internal static extern RECERR kRecSetSerializationFlag(IntPtr hPage, PAGE_SFLAGS bit, [MarshalAs(UnmanagedType.Bool)] bool value);

        [DllImport("KernelAPI.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "kRecSetLicenseExW", CharSet = CharSet.Unicode)]
        internal static extern RECERR kRecSetLicenseEx(string filename, string version, string key);

        [DllImport("RecDiag.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "kRecOpenW")]
        internal static extern RECERR kRecOpenW(string filename, [MarshalAs(UnmanagedType.U4)] FILEOPENFLAGS flags, out IntPtr file);

        [DllImport("RecDiag.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "kRecClose")]
        internal static extern RECERR kRecClose(IntPtr file);

        [DllImport("RecDiag.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "kRecWrite")]
        internal static extern RECERR kRecWrite(IntPtr file, byte[] buffer, uint length, out uint written);

        #region internal stuff
        /// <summary>
        /// Asks the engine for a temp file name inside TempPath with the given prefix and postfix
        /// (none when omitted), through a 4096-character buffer.
        /// </summary>
        internal static string GetTempFileName(string prefix = null, string postfix = null)
        {
            StringBuilder sb = new StringBuilder(4096);
            kRecGetTmpFileNameW(TempPath, prefix, postfix, sb, sb.Capacity);
            return sb.ToString();
        }
        #endregion

        public static void Init(string companyName, string productName, bool apiplus = false, string csdkpath = null)
        {
            // The SDK folder is put at the front of PATH before any native call, so Windows can
            // find the DLLs when the first P/Invoke loads them.
            if(!string.IsNullOrEmpty(csdkpath))
            {
                bool set = true;
                string path = Environment.GetEnvironmentVariable("PATH");
                // Surrounding spaces and quotes are stripped and the path is lowered, so '
                // "C:\SDK\Bin" ' becomes c:\sdk\bin. Each PATH entry gets the same trim and is
                // compared in lower case, and the lowered path is prepended only when no entry
                // matches.
                csdkpath = csdkpath.Trim();
                csdkpath = csdkpath.Trim(new char[] { '"' });
                csdkpath = csdkpath.Trim();
                csdkpath = csdkpath.ToLower();
                foreach(string p in path.Split(new char[]{';'}))
                {
                    string _p = p.Trim();
                    _p = _p.Trim(new char[] { '"' });
                    _p = _p.Trim();
                    if (_p.ToLower() == csdkpath)
                    {
                        set = false;
                        break;
                    }
                }
                if(set)
                    Environment.SetEnvironmentVariable("PATH", csdkpath + ";" + path);
            }

            {
                RECERR recerr = (RECERR)0;
                // Applies the licence recorded by SetLicenseKey, if any. The flags are then
                // cleared, so a later Init applies no licence unless SetLicenseKey is called
                // again.
                if (Engine.License)
                {
                    recerr = RecAPI.kRecSetLicense(Engine.LicenseFile, Engine.LicenseKey);
                }
                else if (Engine.LicenseEx)
                {
                    recerr = kRecSetLicenseEx(Engine.LicenseFile, Engine.LicenseVersion, Engine.LicenseKey);
                }
                Engine.License = false;
                Engine.LicenseEx = false;
                // kRecInit runs only when the licence step returned zero or was skipped; otherwise
                // the licence code is what Check reports below.
                if (recerr == 0)
                    recerr = RecAPI.kRecInit(companyName, productName);

                {
                    // The temp path is read before the error check, so TempPath is set even when
                    // initialisation then throws.
                    StringBuilder tp = new StringBuilder(4096);
                    Engine.kRecGetTmpPathW(tp, tp.Capacity);
                    Engine.TempPath = tp.ToString();

                    CSDKException.Check(recerr);
                    // The plus API starts only after the core engine succeeded, and its failure
                    // also throws. If either check throws, no EngineQuit is created for this Init;
                    // when only the plus API fails, the core engine is quit here before throwing.
                    if (apiplus)
                    {
                        try
                        {
                            CSDKException.Check(RecAPIPlus.RecInitPlus(companyName, productName));
                        }
                        catch
                        {
                            RecAPI.kRecQuit();
                            throw;
                        }
                    }

                    Engine.enginequit = new EngineQuit(apiplus);
                }
            }
        }

        /// <summary>
        /// Clearing the reference and waiting for pending finalizers makes EngineQuit's finalizer
        /// run now and quit the engine, as long as nothing else still references that object.
        /// </summary>
        public static void ForceQuit()
        {
            enginequit = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public static void SetLicenseKey(string filename, string key)
        {
            Engine.LicenseFile = filename;
            Engine.LicenseKey = key;
            Engine.License = true;
            Engine.LicenseEx = false;
        }

        public static void SetLicenseKey(string filename, string version, string key)
        {
            Engine.LicenseFile = filename;
            Engine.LicenseVersion = version;
            Engine.LicenseKey = key;
            Engine.LicenseEx = true;
            Engine.License = false;
        }

        /// <summary>
        /// A zero result from RecTestAuthorized is mapped to a fixed negative RECERR, which makes
        /// Check throw; any other result passes.
        /// </summary>
        public static void TestAuthorized(uint feature)
        {
            RECERR nRet = (RECERR)0;
            if (RecTestAuthorized(feature) == 0)
                nRet = unchecked((RECERR)0x8004C413);
            CSDKException.Check(nRet);
        }

        public static string SerialNumber 
        {
            get
            {
                string serial;
                CSDKException.Check(RecAPI.kRecGetSerialNumber(out serial));
                return serial;
            }
        }

        public static int Version 
        { 
            get { return RecAPI.kRecGetVersion(); } 
        }

        public static KRECMODULEINFO[] ModulesInfo 
        {
            get
            {
                KRECMODULEINFO[] rmi;
                CSDKException.Check(RecAPI.kRecGetModulesInfo(out rmi));
                return rmi;
            }
        }

        /// <summary>
        /// Last code recorded by CSDKException.Check on the calling thread; GetMessage reads it.
        /// </summary>
        public static RECERR RECERR
        {
            get
            {
                return recErr;
            }
            set
            {
                recErr = value;
            }
        }
    }
}
