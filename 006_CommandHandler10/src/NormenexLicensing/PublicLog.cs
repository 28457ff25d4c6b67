/*
 * The public log: a text file of error codes and messages that programs read back (GL) and clear
 * (CL). Every access holds the shared store lock.
 */
using System;
using System.IO;
using System.Threading;

namespace NormenexLicensing
{
    public class PublicLog
    {
        private readonly Mutex m_lock;
        internal readonly string FullPath;

        public PublicLog(string fullPath, Mutex storeLock)
        {
            FullPath = fullPath;
            m_lock = storeLock;
        }

        /// <summary>
        /// Restricted mode logs to the user's application data, otherwise to the machine-wide one.
        /// </summary>
        public static string GetFullPath(bool restricted)
        {
            var folder = restricted ? Environment.SpecialFolder.LocalApplicationData : Environment.SpecialFolder.CommonApplicationData;
            return Path.Combine(Environment.GetFolderPath(folder), "Normenex", "Licensing", "PublicLog.txt");
        }

        public void Log(ErrorCode code, string message)
        {
            Locked(() =>
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FullPath));
                File.AppendAllText(FullPath, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} ({2}): {3}{4}",
                    DateTime.Now, code, (int)code, message, Environment.NewLine));
            });
        }

        public string ReadLog()
        {
            string text = "";
            Locked(() => { if (File.Exists(FullPath)) text = File.ReadAllText(FullPath); });
            return text;
        }

        public void Clear()
        {
            Locked(() => { if (File.Exists(FullPath)) File.Delete(FullPath); });
        }

        private void Locked(Action action)
        {
            m_lock.WaitOne();
            try { action(); }
            finally { m_lock.ReleaseMutex(); }
        }
    }
}
