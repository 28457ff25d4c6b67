/*
 * The licence server's SOAP contract, as Service1SoapClient calls it.
 */
namespace CommandHandler_1_0.ServiceReference1
{
    /// <summary>
    /// ConfigurationName is the contract name that the client endpoint in the application
    /// configuration refers to.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://licensing.normenex.com/", ConfigurationName="ServiceReference1.Service1Soap")]
    public interface Service1Soap
    {
        /// <summary>
        /// Each action is the contract namespace followed by the operation name, and ReplyAction
        /// "*" accepts a reply whatever action it carries. Each operation takes one request message
        /// object and returns one response message object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.normenex.com/ActivateLic", ReplyAction="*")]
        ActivateLicResponse ActivateLic(ActivateLicRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.normenex.com/DeactivateSN", ReplyAction="*")]
        DeactivateSNResponse DeactivateSN(DeactivateSNRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.normenex.com/CheckBlacklist", ReplyAction="*")]
        CheckBlacklistResponse CheckBlacklist(CheckBlacklistRequest request);
    }
}
