/*
 * Maps a requested protocol version to a command handler that is given the store lock and mode
 * flags; only 1.0 and 1.1 are known, and any other pair returns null.
 */
using System.Threading;

namespace CommandHandler
{
    public static class CommandHandlerFactory
    {
        public static IHandler Create(int iVerMajor, int iVerMinor, Mutex storeLock, bool bRestricted, bool bOEM)
        {
            if (iVerMajor == 1 && iVerMinor == 0)
                return new CommandHandler_1_0.Handler_1_0(storeLock, bRestricted, bOEM);
            else if (iVerMajor == 1 && iVerMinor == 1)
                return new CommandHandler_1_1.Handler_1_1(storeLock, bRestricted, bOEM);

            return null;
        }
    }
}
