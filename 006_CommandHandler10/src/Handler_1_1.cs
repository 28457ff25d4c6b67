/*
 * Protocol 1.1: the commands of 1.0 under version 1.1.
 */
using System.Threading;

namespace CommandHandler_1_1
{
    public class Handler_1_1 : CommandHandler_1_0.Handler_1_0
    {
        /// <summary>
        /// Passes the store lock and both flags unchanged, so every command behaves as in the base
        /// class.
        /// </summary>
        public Handler_1_1(Mutex storeLock, bool bRestricted, bool bOEM) : base(storeLock, bRestricted, bOEM) { }

        /// <summary>
        /// Overriding only this reports 1.1 while keeping the inherited command handling.
        /// </summary>
        public override void GetVersion(out int VerMajor, out int VerMinor)
        {
            VerMajor = 1;
            VerMinor = 1;
        }
    }
}
