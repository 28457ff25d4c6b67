/*
 * Holds a single shared ClientCallback, created on the first read of Instance and reused after
 * that.
 */
namespace SYRITOR.Emis.Im1.Client.Services.NamedPipes
{
    internal class ClientCallback
    {
        private static ClientCallback _instance;

        public static ClientCallback Instance
        {
            get { return _instance ?? (_instance = new ClientCallback()); }
        }
    }
}
