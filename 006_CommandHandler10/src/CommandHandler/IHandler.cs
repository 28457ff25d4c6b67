/*
 * A version-specific command handler, created by CommandHandlerFactory.
 */
namespace CommandHandler
{
    public interface IHandler
    {
        void GetVersion(out int VerMajor, out int VerMinor);
        string HandleCommand(string data);
        bool CanAcceptRemoteClients();
    }
}
