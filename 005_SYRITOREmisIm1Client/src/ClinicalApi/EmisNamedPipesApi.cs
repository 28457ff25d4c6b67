/*
 * Talks to the clinical system over a named pipe as a fixed conversation: each public operation
 * requests the server's public key, subscribes, does its own request, and then unsubscribes in a
 * finally block. Every request is serialized to XML and sent through the pipe client.
 * SendAndWaitForResponse registers a callback for that interaction and then polls a volatile flag
 * for up to ten seconds. When the pipe handler invokes the callback, it stores the event code and
 * description into fields that all requests share. The public key, subscriber identifier and user
 * details taken from earlier responses are inputs to the builders of later requests, so the key
 * request must come before subscribe, and subscribe before swap patient or unsubscribe.
 */
using System;
using System.Diagnostics;
using System.Threading;
using SYRITOR.Emis.Im1.Client.EmisClient;
using SYRITOR.Emis.Im1.Client.EmisClient.Cryptography;
using SYRITOR.Emis.Im1.Client.EmisClient.Requests;
using SYRITOR.Emis.Im1.Client.EmisClient.Responses;
using SYRITOR.Emis.Im1.Client.Logging;
using SYRITOR.Emis.Im1.Client.Services.NamedPipes;
using SYRITOR.Emis.Im1.Client.Services.NamedPipes.Models;
using SYRITOR.Emis.Im1.Client.Settings;
using SYRITOR.Emis.Im1.Client.TransactionIM.Helpers;

namespace SYRITOR.Emis.Im1.Client.ClinicalApi
{
    /// <summary>
    /// Instances are only made through Create, which gives each one its own symmetric key token.
    /// The response fields are rewritten by every request, so one instance carries one conversation
    /// at a time.
    /// </summary>
    internal class EmisNamedPipesApi : IEmisNamedPipesApi
    {

        /// <summary>
        /// Holds the user fields copied out of the decrypted subscription details. It stays empty
        /// when the subscribe response carries no encrypted data.
        /// </summary>
        private class UserDetails : IUserDetails
        {
            public String DisplayName { get; set; }

            public String SmartcardToken { get; set; }

            public String UserLogOnName { get; set; }
        }

        private readonly IEmisClinicalApiSettings _settings;

        private readonly IEmisApiLogger _logger;

        /// <summary>
        /// Token for a symmetric key generated once per instance. It is passed to every message
        /// builder, and GetUserDetails turns it back into the key that decrypts the subscription
        /// details.
        /// </summary>
        private readonly String _symmetricKeyToken;

        /// <summary>
        /// Set by SubscribeResponseReceived. The log-on name is needed to build the swap patient
        /// and unsubscribe requests, and Unsubscribe passes null when this is still unset.
        /// </summary>
        private IUserDetails _userDetails;

        /// <summary>
        /// Written by the response callback and polled by the wait loop without taking the lock.
        /// Volatile makes the loop see the change instead of spinning on a stale value.
        /// </summary>
        private volatile Boolean _awaitingResponse;

        /// <summary>
        /// Guards the interaction id together with the reset of the response fields, so a callback
        /// for an earlier interaction cannot run between the reset and the new id being set.
        /// </summary>
        private readonly Object _responseLock = new Object();

        /// <summary>
        /// Only a callback carrying this id may record a response. It is set back to null after
        /// each wait, so callbacks that arrive after a timeout are dropped.
        /// </summary>
        private Guid? _currentInteractionId;

        /// <summary>
        /// Event code of the last recorded response; null means no response arrived within the
        /// wait.
        /// </summary>
        private Int32? _response;

        private String _responseMessage;

        /// <summary>
        /// Comes from the subscribe response and is cleared by the unsubscribe response.
        /// </summary>
        private Guid? _subscriberIdentifier;

        /// <summary>
        /// String form of the server's key from the key response, handed to both message builders.
        /// </summary>
        private String _publicKey;

        public static IEmisNamedPipesApi Create(IEmisClinicalApiSettings settings, IEmisApiLogger logger)
        {
            // A fresh symmetric key is generated here, so subscription data encrypted for one
            // instance can only be decrypted by that instance.
            var symmetricKeyToken = CryptoHelper.GetSymmetricKeyToken(CryptoHelper.GenerateNewSymmetricKey());
            return new EmisNamedPipesApi(settings, logger, symmetricKeyToken);
        }

        private EmisNamedPipesApi(IEmisClinicalApiSettings settings, IEmisApiLogger logger, string symmetricKeyToken)
        {
            _settings = settings;
            _logger = logger;
            _symmetricKeyToken = symmetricKeyToken;

            // Assigned on PipeClient rather than on an instance, so the pipe name is shared and
            // not kept per api object.
            PipeClient.DefaultPipeName = _settings.ServerPipeName;
        }

        /// <summary>
        /// Makes two round trips: the key request, then a subscribe request built from the key
        /// received. It returns true for outcome 0 or -8. If no reply arrives within the wait,
        /// _response stays null and the outcome becomes 999, so the call returns false.
        /// </summary>
        private Boolean Subscribe(out String error, out Int32 outcome)
        {
            _logger.Method();

            var transactionImKeyRequest = new TransactionIMKeyRequest();
            var serializedRequest = XmlSerializationHelper.SerializeObjectToXmlString<TransactionIMBaseRequest>(transactionImKeyRequest);
            _logger.Info("Sending key request message");
            // PublicKeyReceived fills _publicKey, which the subscribe builder below depends on, so
            // these two requests must stay in this order.
            SendAndWaitForResponse(serializedRequest, transactionImKeyRequest.InteractionId, PublicKeyReceived);
            _logger.Info("Key response message type" + EnumHelper.GetDescription(transactionImKeyRequest.MessageType));

            var subscribeRequest = NamedPipesMessageBuilderService
                .CreatePreSubscribeMessageService(_settings, _logger, _symmetricKeyToken, _publicKey, _subscriberIdentifier)
                .SubscribeRequest();

            serializedRequest = XmlSerializationHelper.SerializeObjectToXmlString<TransactionIMBaseRequest>(subscribeRequest);
            _logger.Info("Sending subscribe request message");
            SendAndWaitForResponse(serializedRequest, subscribeRequest.InteractionId, SubscribeResponseReceived);
            _logger.Info(String.Format("Subscribe response message type {0}, response code {1}, message {2}",
                EnumHelper.GetDescription(subscribeRequest.MessageType), _response, _responseMessage));

            // Example: a subscribe that times out leaves _response null, giving outcome 999 and
            // the error String.Empty that SendAndWaitForResponse set.
            outcome = _response ?? 999;
            error = _responseMessage;

            return (outcome == 0 || outcome == -8);
        }

        /// <summary>
        /// Success here means only event code 0. It uses whatever subscriber id and log-on name the
        /// last subscribe left behind.
        /// </summary>
        private Boolean Unsubscribe(out String error, out Int32 outcome)
        {
            _logger.Method();

            var unsubscribeRequest = NamedPipesMessageBuilderService
                .CreatePostSubscribeMessageService(_settings, _logger, _symmetricKeyToken, _publicKey, _subscriberIdentifier, 
                    _userDetails == null ? null : _userDetails.UserLogOnName).UnsubscribeRequest();

            var serializedRequest = XmlSerializationHelper.SerializeObjectToXmlString<TransactionIMBaseRequest>(unsubscribeRequest);
            _logger.Info("Sending unsubscribe request message");
            SendAndWaitForResponse(serializedRequest, unsubscribeRequest.InteractionId, UnsubscribeResponseReceived);
            _logger.Info(String.Format("Unsubscribe response message type {0}, response code {1}, message {2}",
                EnumHelper.GetDescription(unsubscribeRequest.MessageType), _response, _responseMessage));

            outcome = _response ?? 999;
            error = _responseMessage;

            return (outcome == 0);
        }

        /// <summary>
        /// Returns the details captured during subscribe; there is no separate request for the
        /// user. Example: a subscribe code of -8 passes Subscribe, so result is set, but
        /// HandleResponse maps -8 to outcome -1 and the call returns false.
        /// </summary>
        public Boolean GetCurrentUser(out IUserDetails result, out String error, out Int32 outcome)
        {
            result = null;

            try
            {
                _logger.Info(">> Using IM1");
                _logger.Method();

                if (!Subscribe(out error, out outcome))
                    return false;

                // Assigned before HandleResponse, so the caller still receives the details when
                // the outcome is not success.
                result = _userDetails;
                HandleResponse(out error, out outcome);
                return (outcome == 1);
            }
            catch (Exception e)
            {
	            HandleInternalException(e, out error, out outcome);
            }
            finally
            {
                // The unsubscribe outcome is discarded. It runs even when Subscribe failed or
                // threw, and it overwrites the response fields only after this method's out values
                // are already set.
                String error2;
                Int32 outcome2;
                Unsubscribe(out error2, out outcome2);
            }

            // Reached only after an exception has been caught and mapped to outcome -1.
            return false;
        }

        /// <summary>
        /// Subscribes, sends the swap patient request for the given NHS number, and maps its event
        /// code; the finally block always unsubscribes.
        /// </summary>
        public Boolean SwapPatient(String nhsNumber, out String error, out Int32 outcome)
        {
            try
            {
                _logger.Info(">> Using IM1");
                _logger.Method();

                if (!Subscribe(out error, out outcome))
                    return false;

                var swapPatientRequest = NamedPipesMessageBuilderService
                    .CreatePostSubscribeMessageService(_settings, _logger, _symmetricKeyToken, _publicKey, _subscriberIdentifier, 
                        _userDetails.UserLogOnName).SwapPatientRequest(nhsNumber);

                var serializedRequest = XmlSerializationHelper.SerializeObjectToXmlString<TransactionIMBaseRequest>(swapPatientRequest);
                _logger.Info("Sending swap patient request message");
                SendAndWaitForResponse(serializedRequest, swapPatientRequest.InteractionId, SwapPatientResponseReceived);
                _logger.Info(String.Format("Swap patient response message type {0}, response code {1}, message {2}",
                    EnumHelper.GetDescription(swapPatientRequest.MessageType), _response, _responseMessage));

                // Event code -24 is rewritten to 1 before mapping, so it is reported as success.
                if (_response != null && _response == -24)
                {
                    _response = 1;
                }

                HandleResponse(out error, out outcome);
                return (outcome == 1);
            }
            catch (Exception e)
            {
                HandleInternalException(e, out error, out outcome);
            }
            finally
            {
                String error2;
                Int32 outcome2;
                Unsubscribe(out error2, out outcome2);
            }

            return false;
        }

        /// <summary>
        /// Blocks the caller until the callback for this interaction records a response, or until
        /// ten seconds pass. It never throws on timeout; the caller detects a timeout because
        /// _response is still null.
        /// </summary>
        private void SendAndWaitForResponse(String message, Guid interactionId, Action<TransactionIMBaseResponse> response)
        {
            // The fields are reset before the callback is registered and the message is sent. If
            // this order were swapped, a fast reply could be recorded and then wiped by the reset.
            lock (_responseLock)
            {
                _currentInteractionId = interactionId;
                _awaitingResponse = true;
                _responseMessage = String.Empty;
                _response = null;
            }

            PipeMessageHandler.AddCallback(interactionId, r =>
            {
                lock (_responseLock)
                {
                    // Drops any callback for an interaction that is no longer awaited, for example
                    // one that arrives after its wait timed out.
                    if (_currentInteractionId == interactionId)
                        response(r);
                }
            });

            _logger.Info("Sending message to pipe");
            PipeClient.Instance(_logger).SendMessage(message);
            _logger.Info("Message sent to pipe, awaiting response");

            var timer = new Stopwatch();
            timer.Start();
            // Checks every 5 ms. Example: a reply recorded 120 ms after sending ends the loop at
            // about 120 to 125 ms; with no reply the loop exits once 10,000 ms have elapsed.
            while (_awaitingResponse && timer.ElapsedMilliseconds < 10 * 1000)
            {
                Thread.Sleep(5);
            }
            timer.Stop();

            lock (_responseLock)
            {
                // Clearing the id under the lock means that from here on, a late reply for this
                // interaction cannot change the fields the caller is about to read.
                _currentInteractionId = null;
            }

            var response2 = !_awaitingResponse ? string.Empty : "no ";
            _logger.Info(String.Format("Stopping waiting, {0}response received after {1}ms", response2, timer.ElapsedMilliseconds));
        }

        private void PublicKeyReceived(TransactionIMBaseResponse publicKeyReceived)
        {
            _logger.Method();

            // A response of another type leaves _publicKey as it was, but its code and message are
            // still recorded.
            var publicKeyMessage = publicKeyReceived as TransactionIMKeyResponse;
            if (publicKeyMessage != null)
            {
                _publicKey = CryptoHelper.GetPublicKeyString(publicKeyMessage.PublicKey);
            }

            ResponseReceived(publicKeyReceived);
        }

        private void SubscribeResponseReceived(TransactionIMBaseResponse response)
        {
            _logger.Method();

            // Only a TransactionIMResponse supplies user details and a subscriber id; other
            // response types record just the code and message.
            var subscribeResponse = response as TransactionIMResponse;
            if (subscribeResponse != null)
            {
                _userDetails = GetUserDetails(subscribeResponse);
                _subscriberIdentifier = subscribeResponse.SubscriberIdentifier;
            }

            ResponseReceived(response);
        }

        private void SwapPatientResponseReceived(TransactionIMBaseResponse response)
        {
            _logger.Method();

            ResponseReceived(response);
        }

        private void UnsubscribeResponseReceived(TransactionIMBaseResponse response)
        {
            _logger.Method();

            // Cleared before the code is recorded, so the wait loop cannot end while the old id is
            // still present.
            _subscriberIdentifier = null;

            ResponseReceived(response);
        }

        /// <summary>
        /// The flag is cleared last, so by the time the wait loop sees it cleared, the code and
        /// message are already stored.
        /// </summary>
        private void ResponseReceived(TransactionIMBaseResponse response)
        {
            _response = response.EventCode;
            _responseMessage = response.EventDescription;
            _awaitingResponse = false;
        }

        /// <summary>
        /// With no encrypted data it returns empty details rather than failing. Otherwise it
        /// rebuilds the instance's symmetric key from its token and decrypts the data with Triple
        /// DES into SubscriptionDetails.
        /// </summary>
        private IUserDetails GetUserDetails(TransactionIMResponse subscribeResponse)
        {
            _logger.Method();

            var encryptedData = subscribeResponse.EncryptedData;
            if (encryptedData == null)
            {
                return new UserDetails();
            }

            var symmetricKey = CryptoHelper.GetSymmetricKeyFromToken(_symmetricKeyToken);

            var unEncryptedMessage = SymmetricCipher.DecryptUsingTripleDes<SubscriptionDetails>(encryptedData, symmetricKey);
            _logger.Info("User login name: " + unEncryptedMessage.UserDetails.UserLogOnDetails.UserLogOnName);

            var result = new UserDetails
            {
                DisplayName = unEncryptedMessage.UserDetails.DisplayName,
                SmartcardToken = unEncryptedMessage.UserDetails.UserLogOnDetails.SmartcardToken,
                UserLogOnName = unEncryptedMessage.UserDetails.UserLogOnDetails.UserLogOnName
            };

            return result;
        }

        /// <summary>
        /// Every caught exception becomes outcome -1, with the message and the stack trace joined
        /// into the error text.
        /// </summary>
        private void HandleInternalException(Exception ex, out String error, out Int32 outcome)
        {
            _logger.Error(ex);
            error = "EMIS IM1 - PIPE: " + ex.Message + " - " + ex.StackTrace;
            outcome = -1;
        }

        /// <summary>
        /// Event codes 0 and 1 become outcome 1 with an empty error. A null code or any other code
        /// becomes outcome -1, with the response description appended to the error text.
        /// </summary>
        private void HandleResponse(out String error, out Int32 outcome)
        {
            if (_response == null || (_response != 0 && _response != 1))
            {
                outcome = -1;
                error = "EMIS IM1 - PIPE Response: " + _responseMessage;
            }
            else
            {
                outcome = 1;
                error = String.Empty;
            }
        }
    }
}
