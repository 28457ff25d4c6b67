/*
 * Builds the subscribe, unsubscribe and swap-patient requests sent over the named pipe; only
 * subscribe returns the base request type.
 */
using SYRITOR.Emis.Im1.Client.EmisClient.Requests;

namespace SYRITOR.Emis.Im1.Client.Services.NamedPipes
{
    interface INamedPipesMessageBuilderService
    {
        TransactionIMBaseRequest SubscribeRequest();

        TransactionIMProcessRequest UnsubscribeRequest();

        TransactionIMProcessRequest SwapPatientRequest(string patientNumber);
    }
}
