/*
 * Turns native RECERR return codes into exceptions and exposes the engine's last-error details.
 * Check records each code in the thread-static Engine.RECERR. For a negative code it reads the
 * native last error and UI text, then throws a CSDKException carrying them. The static getters
 * query the same native last-error state on demand.
 */
using System;
using Normenex.OmniPage.CSDK.ArgTypes;
using Normenex.OmniPage.CSDK.CAPI;

namespace Normenex.OmniPage.CSDK.Objects
{
    public class CSDKException : Exception
	{
        public CSDKException(RECERR error, int extended, string info, string xml, string message)
			: base(message)
		{
			// HResult holds the RECERR itself, and Code casts it back.
			base.HResult = (int)error;
            ExtendedCode = extended;
            ExtendedInfo = info;
            Xml = xml;
        }

        public int ExtendedCode { get; internal set; }

        public RECERR Code { get { return (RECERR)HResult; } }

        public string ExtendedInfo { get; internal set; }

        public string Xml { get; internal set; }

        /// <summary>
        /// The text is fetched from the native engine on every read, using the stored code and
        /// extended details, so the message given to the constructor is not what this returns.
        /// </summary>
        public override string Message
        {
            get
            {
                string message = null;
                RecAPI.kRecGetErrorUIText((RECERR)HResult, ExtendedCode, ExtendedInfo, out message);
                return message;
            }
        }

        #region static methods
        /// <summary>
        /// Only negative codes count as failures, and zero or positive codes return true. The code
        /// is stored in Engine.RECERR before the test, even on success, so GetMessage reflects the
        /// latest call on this thread. With raise false, a failure returns false instead of
        /// throwing.
        /// </summary>
        public static bool Check(RECERR recerr, bool raise = true)
        {
            Engine.RECERR = recerr;
            if ((int)recerr < 0)
            {
                if (raise)
                {
                    string message = null;
                    string info = null;
                    string xml = null;
                    int extended = 0;
                    RecAPI.kRecGetLastError(out extended, out info, out xml);
                    RecAPI.kRecGetErrorUIText(recerr, extended, info, out message);
                    throw new CSDKException(recerr, extended, info, xml, message);
                }
                else
                    return false;
            }
            return true;
        }

        public static RETCODEINFO GetErrorInfo(RECERR error, out string symbol)
        {
            return RecAPI.kRecGetErrorInfo(error, out symbol);
        }

        public static int GetExtendedCode()
        {
            int code;
            RecAPI.kRecGetLastError(out code);
            return code;
        }

        public static string GetExtendedInfo()
        {
            string code;
            RecAPI.kRecGetLastError(out code);
            return code;
        }

        public static string GetXML()
        {
            string xml;
            RecAPI.kRecGetLastErrorEx(out xml);
            return xml;
        }

        public static string GetMessage()
        {
            string message;
            RecAPI.kRecGetErrorUIText(Engine.RECERR, GetExtendedCode(), GetExtendedInfo(), out message);
            return message;
        }
        #endregion
    }
}
