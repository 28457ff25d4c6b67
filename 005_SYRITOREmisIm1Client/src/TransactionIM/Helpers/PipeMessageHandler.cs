/*
 * Routes replies arriving as XML to callbacks registered under their interaction id. All state is
 * static, so registrations from every caller share one dictionary.
 */
using System;
using System.Collections.Generic;
using SYRITOR.Emis.Im1.Client.EmisClient.Responses;

namespace SYRITOR.Emis.Im1.Client.TransactionIM.Helpers
{
    internal static class PipeMessageHandler
    {
        
        public static event Action<string> InvalidDataReceived = message =>
        {
        };

        /// <summary>
        /// Dictionary.Add throws if a callback is already registered under the same id.
        /// </summary>
        public static void AddCallback(Guid interactionId, Action<TransactionIMBaseResponse> transactionIMBaseResponse)
        {
            EventReceived.Add(interactionId, transactionIMBaseResponse);
        }

        private static Dictionary<Guid, Action<TransactionIMBaseResponse>> EventReceived = new Dictionary<Guid, Action<TransactionIMBaseResponse>>();

        public static void MessageReceived(string message)
        {
            var imBaseResponse = XmlHelper.Deserialize<TransactionIMBaseResponse>(message);
            // Unparsable XML raises InvalidDataReceived and discards every pending callback.
            if (imBaseResponse == null)
            {
                InvalidDataReceived?.Invoke(message);
                RemoveAllEvents();
                return;
            }

            // A matching callback runs once and is then removed; replies with unknown ids are
            // ignored.
            if (EventReceived.ContainsKey(imBaseResponse.InteractionId))
            {
                EventReceived[imBaseResponse.InteractionId](imBaseResponse);
                EventReceived.Remove(imBaseResponse.InteractionId);
            }
        }

        public static void RemoveAllEvents()
        {
            EventReceived.Clear();
            InvalidDataReceived -= InvalidDataReceived;
        }
    }
}
