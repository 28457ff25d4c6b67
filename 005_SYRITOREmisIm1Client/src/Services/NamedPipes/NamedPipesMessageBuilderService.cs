/*
 * Builds the encrypted request objects sent over the named-pipe channel: one subscription request
 * and two process requests (unsubscribe and swap patient). Each builder turns the stored key token
 * into a symmetric key and encrypts a request body with Triple DES. Only the subscription request
 * also RSA-encrypts that symmetric key with the supplied public key and sends it alongside the
 * data. Every value is fixed at construction, so one instance reuses the same key token,
 * subscriber identifier and user log-on name for every request it builds. The two factories differ
 * only in that the pre-subscribe one stores an empty user log-on name.
 */
using System;
using System.Security.Cryptography;
using SYRITOR.Emis.Im1.Client.EmisClient;
using SYRITOR.Emis.Im1.Client.EmisClient.Cryptography;
using SYRITOR.Emis.Im1.Client.EmisClient.Requests;
using SYRITOR.Emis.Im1.Client.Logging;
using SYRITOR.Emis.Im1.Client.Settings;
using SYRITOR.Emis.Im1.Client.TransactionIM.Helpers;

namespace SYRITOR.Emis.Im1.Client.Services.NamedPipes
{
    internal class NamedPipesMessageBuilderService : INamedPipesMessageBuilderService
    {
        private readonly IEmisClinicalApiSettings _settings;
        private readonly IEmisApiLogger _logger;
        /// <summary>
        /// Converted to a key by CryptoHelper on every call, so each message built by this instance
        /// is encrypted under the same symmetric key.
        /// </summary>
        private readonly string _symmetricKeyToken;
        private readonly string _publicKey;
        /// <summary>
        /// Nullable; the process requests send Guid.Empty when it is null.
        /// </summary>
        private readonly Guid? _subscriberIdentifier;
        private readonly string _userLogOnName;

        /// <summary>
        /// Reached only through the two factories, which check settings for null; the logger, key
        /// token, public key and user name are not checked.
        /// </summary>
        private NamedPipesMessageBuilderService(
            IEmisClinicalApiSettings settings,
            IEmisApiLogger logger, 
            string symmetricKeyToken,
            string publicKey, 
            Guid? subscriberIdentifier,
            string userLogOnName)
        {
            _settings = settings;
            _logger = logger;
            _symmetricKeyToken = symmetricKeyToken;
            _publicKey = publicKey;
            _subscriberIdentifier = subscriberIdentifier;
            _userLogOnName = userLogOnName;
        }

        /// <summary>
        /// The user log-on name given here is written into the Unsubscribe and SwapPatient
        /// payloads.
        /// </summary>
        public static INamedPipesMessageBuilderService CreatePostSubscribeMessageService(
            IEmisClinicalApiSettings settings,
            IEmisApiLogger logger,
            string symmetricKeyToken,
            string publicKey,
            Guid? subscriberIdentifier,
            string userLogOnName)
        {
            if (settings == null)
                throw new ArgumentNullException("settings");

            return new NamedPipesMessageBuilderService(settings, logger, symmetricKeyToken,
                publicKey, subscriberIdentifier, userLogOnName);
        }

        public static INamedPipesMessageBuilderService CreatePreSubscribeMessageService(
            IEmisClinicalApiSettings settings,
            IEmisApiLogger logger,
            string symmetricKeyToken,
            string publicKey,
            Guid? subscriberIdentifier)
        {
            if (settings == null)
                throw new ArgumentNullException("settings");
            
            // With an empty user name, any Unsubscribe or SwapPatient request built from this
            // instance carries an empty UserLogOnName.
            return new NamedPipesMessageBuilderService(settings, logger, symmetricKeyToken, publicKey,
                subscriberIdentifier, string.Empty);
        }

        /// <summary>
        /// Only this request carries the symmetric key itself, RSA-encrypted with the public key,
        /// next to the Triple-DES payload holding the application identifier; it sets no subscriber
        /// identifier.
        /// </summary>
        public TransactionIMBaseRequest SubscribeRequest()
        {
            var emisPublicKeyParams = CryptoHelper.GetPublicKey(_publicKey);

            var symmetricKey = CryptoHelper.GetSymmetricKeyFromToken(_symmetricKeyToken);

            var encryptedSymmetricKey = AsymmetricCipher.EncryptUsingRsa(symmetricKey, emisPublicKeyParams);

            var encryptedData = SymmetricCipher.EncryptUsingTripleDes(new SubscriptionRequest
            {
                ApplicationIdentifier = _settings.ApplicationIdentifier
            }, symmetricKey);

            return new TransactionIMSubscriptionRequest
            {
                EncryptedData = encryptedData,
                EncryptedSymmetricKey = encryptedSymmetricKey
            };
        }

        /// <summary>
        /// Unlike SubscribeRequest, the symmetric key is not included, only the data encrypted with
        /// it plus the subscriber identifier.
        /// </summary>
        public TransactionIMProcessRequest UnsubscribeRequest()
        {
            var symmetricKey = CryptoHelper.GetSymmetricKeyFromToken(_symmetricKeyToken);

            var encryptedData = SymmetricCipher.EncryptUsingTripleDes(new UnsubscribeRequest
            {
                UserLogOnDetails = new UserLogOnDetails
                {
                    UserLogOnName = _userLogOnName
                }
            }, symmetricKey);

            return new TransactionIMProcessRequest(MessageType.Unsubscribe)
            {
                EncryptedData = encryptedData,
                SubscriberIdentifier = _subscriberIdentifier ?? Guid.Empty
            };
        }

        /// <summary>
        /// The patient number is sent unchanged as the identifier token, tagged with the type
        /// chosen by GetPatientIdentifierType.
        /// </summary>
        public TransactionIMProcessRequest SwapPatientRequest(string patientNumber)
        {
            var symmetricKey = CryptoHelper.GetSymmetricKeyFromToken(_symmetricKeyToken);

            var encryptedData = SymmetricCipher.EncryptUsingTripleDes(new SwapPatientRequest
            {
                UserLogOnDetails = new UserLogOnDetails
                {
                    UserLogOnName = _userLogOnName
                },
                PatientIdentifier = new PatientIdentifier
                {
                    PatientIdentificationType = GetPatientIdentifierType(patientNumber),
                    PatientIdentifierToken = patientNumber
                }
            }, symmetricKey);

            return new TransactionIMProcessRequest(MessageType.SwapPatient)
            {
                EncryptedData = encryptedData,
                SubscriberIdentifier = _subscriberIdentifier ?? Guid.Empty
            };
        }

        /// <summary>
        /// Anything that parses as a GUID, e.g. "3f2504e0-4f89-11d3-9a0c-0305e82c3301", becomes
        /// InternalGuid; every other string, including "9434765919", an empty string or null,
        /// becomes NhsNumber without any format check.
        /// </summary>
        private PatientIdentificationType GetPatientIdentifierType(string patientNumber)
        {
            return Guid.TryParse(patientNumber, out Guid guidValue)
                ? PatientIdentificationType.InternalGuid
                : PatientIdentificationType.NhsNumber;
        }
    }
}
