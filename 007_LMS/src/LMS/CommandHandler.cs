/*
 * Answers each client message, framed with a trailing "<EOF>". A version-select message picks a
 * version-specific handler through the factory. Two fixed messages disconnect the client or report
 * administrator rights. Everything else goes to the selected handler. A version must be selected
 * first: until then the handler is null, and forwarding ends in the logged ERROR<EOF> reply.
 */
using System;
using System.Linq;
using NormenexLicensing;

namespace LMS
{
    public class CommandHandler
    {
        int iVerMajor;
        int iVerMinor;

        public int VerMajor
        {
            get { return iVerMajor; }
            set { iVerMajor = value; }
        }
        public int VerMinor
        {
            get { return iVerMinor; }
            set { iVerMinor = value; }
        }

        private global::CommandHandler.IHandler m_currentCommandHandler;
        private ClientHandler m_clientHandler;


        /// <summary>
        /// The log path depends on whether the process lacks administrator rights, and the log is
        /// given the manager's static store lock.
        /// </summary>
        private PublicLog publicLog = new PublicLog(
             PublicLog.GetFullPath(!Program.RunAsAdministrator()),
             NormenexLicenceManager.storeLock
             );

        public CommandHandler(ClientHandler clientHandler)
        {
            m_clientHandler = clientHandler;
        }

        public string ProcessInput(string sInput)
        {
            string sReturn = "";

            // let's do some simple checking if the sInput might be valid
            if (sInput.Length == 0)
            {
                return "";
            }

            // Version select buffer
            if (sInput.StartsWith("SV") && sInput.EndsWith("<EOF>") && sInput.Length > 7)
            {
                string sVersion = sInput.Substring(2, sInput.Length - 7);
                                
                if (SelectVersion(sVersion))
                    sReturn = "OK<EOF>";
                else
                {
                    publicLog.Log(ErrorCode.NU_ESR_UNEXPECTED_COMMAND, 
                        string.Format("The program tried to use an invalid communication version ({0}). Probably the license manager service is out of date.", 
                        sVersion));
                    
                    sReturn = "ERROR<EOF>";
                }
            }
            else if (sInput.CompareTo("TP<EOF>") == 0) 
            {
                // Passes whether the process runs in foreground mode instead of as a service; the
                // reply is empty.
                m_clientHandler.Disconnect(Program._No_Service);
                sReturn = ""; 
            }
            else if (sInput.CompareTo("AM<EOF>") == 0)                                               // administrator mode?
            {
                sReturn = (Program.RunAsAdministrator()) ? "TRUE<EOF>" : "FALSE<EOF>";
            }
            else
                sReturn = HandleCommand(sInput);

            return sReturn;
        }


        /// <summary>
        /// Returns true only if the text has exactly two dot-separated numbers, the factory knows
        /// that pair, and the client handler allows the connection for a handler with that
        /// remote-client setting. Non-numeric or Int16-overflowing parts make Convert throw, and an
        /// unknown pair leaves a null handler whose call throws; both are caught and return false.
        /// The version fields keep whatever was parsed even when selection fails.
        /// </summary>
        public bool SelectVersion(string sVersion)
        {
            bool bReturnValue = false;

            try 
            {
                string[] sVersNumbers = sVersion.Split('.');
                if (sVersNumbers.Count() == 2)
                {
                    iVerMajor = Convert.ToInt16(sVersNumbers[0]);
                    iVerMinor = Convert.ToInt16(sVersNumbers[1]);
                    m_currentCommandHandler = global::CommandHandler.CommandHandlerFactory.Create(
                        iVerMajor, iVerMinor, NormenexLicenceManager.storeLock, Program._Restricted_Mode || Program._OEM_Mode, Program._OEM_Mode);

                    if (m_clientHandler.CanConnect(m_currentCommandHandler.CanAcceptRemoteClients()))
                        bReturnValue = true;
                }
            }
            catch (Exception) { return bReturnValue; }

            return bReturnValue;
        }

        public string HandleCommand(string command)
        {
            try
            {
                // Any exception, including the null handler before a successful version selection,
                // is logged and answered with ERROR<EOF>.
                return m_currentCommandHandler.HandleCommand(command);
            }
            catch
            {
                publicLog.Log(ErrorCode.NU_ESR_UNKNOWN_ERROR, "Unknown error.");
                return "ERROR<EOF>";
            }
        }        
    }
}
