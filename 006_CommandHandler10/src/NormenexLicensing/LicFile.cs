/*
 * One licence as the licence server issues it and the store keeps it: a line of
 * Name=Value pairs separated by ';' (Serial, Product, Version, Expires, Offline, Features, Customer; the
 * store adds Pages, the processed-page count).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace NormenexLicensing
{
    public class LicFile
    {
        private readonly Dictionary<string, string> m_values;

        internal LicFile(string text)
        {
            m_values = text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Split(new[] { '=' }, 2))
                .ToDictionary(p => p[0].Trim(), p => p.Length > 1 ? p[1].Trim() : "");
            if (GetSerial().Length == 0)
                throw new CommandHandler_1_0.CorruptionException("A licence has no serial.");
        }

        public string GetSerial() { return this["Serial"]; }

        internal string this[string name]
        {
            get { string v; return m_values.TryGetValue(name, out v) ? v : ""; }
            set { m_values[name] = value; }
        }

        internal string[] Features
        {
            get { return this["Features"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries); }
        }

        /// <summary>Days from today to the date in the named field; a missing or bad date counts as past.</summary>
        internal int DaysUntil(string name)
        {
            DateTime date;
            if (!DateTime.TryParseExact(this[name], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return -1;
            return (date - DateTime.Today).Days;
        }

        public override string ToString()
        {
            return string.Join(";", m_values.Select(kv => kv.Key + "=" + kv.Value));
        }
    }
}
