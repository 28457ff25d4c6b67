/*
 * Builds the SOAP request documents for each patient operation. Each public method nests three
 * layers of markup as strings, innermost first: an operation-specific content fragment, an ITK
 * payload with the request header, and an ITK distribution envelope, all wrapped in a SOAP
 * envelope. The settings supply the sender and receiver ODS codes, product name, user name, Cdb,
 * party key and smart card token. The finished string is parsed into an XmlDocument, so malformed
 * markup fails at build time rather than on the wire. Instances come only from Create, which
 * requires non-null settings.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using SYRITOR.Emis.Im1.Client.Logging;
using SYRITOR.Emis.Im1.Client.Settings;

namespace SYRITOR.Emis.Im1.Client.Services.Soap
{
    /// <seealso cref="ISoapMessageBuilderService" />
    internal class SoapMessageBuilderService : ISoapMessageBuilderService
    {
        /// <summary>
        /// Used for a Method() call at the start of every public builder and in LoadXml; this class
        /// does not check it for null.
        /// </summary>
        private readonly IEmisApiLogger _logger;
        /// <summary>
        /// Read on every build, so changes the settings object exposes after Create show up in
        /// later requests.
        /// </summary>
        private readonly IEmisSoapApiSettings _settings;

        /// <summary>
        /// Private so that Create, with its settings null check, is the only way to get an
        /// instance.
        /// </summary>
        private SoapMessageBuilderService(IEmisSoapApiSettings settings, IEmisApiLogger logger)
        {
            _settings = settings;
            _logger = logger;
        }

        /// <summary>
        /// Builds the medical record request for one NHS number. The same Action constant fills
        /// both the SOAP Action header and the ITK service attribute, and a fresh MessageId is made
        /// per call while the tracking id stays fixed. The content carries the smart card token,
        /// the local MAC address and the NHS number.
        /// </summary>
        public XmlDocument GetRecord(string nhsNumber)
        {
            _logger.Method();

            // The object initializers run in order, so the MessageId GUID is made first. The
            // nested helper calls then build the content, then the payload, then the ITK envelope,
            // while ItkEnvelope is being assigned.
            var xml = SoapMessageBuilderHelper.SoapEnvelope(new SoapMessageBuilderHelper.SoapEnvelopeOptions
            {
                MessageId = Guid.NewGuid().ToString(),
                Action = SoapMessageBuilderHelper.GetRecordAction,
                To = UrlHelper.BuildEmisUrl(_settings, false),
                ItkEnvelope = SoapMessageBuilderHelper.ItkDistributionEnvelope(
                    new SoapMessageBuilderHelper.ItkDistributionEnvelopeOptions
                    {
                        Action = SoapMessageBuilderHelper.GetRecordAction,
                        ProductName = _settings.ProductName,
                        ReceiverOds = _settings.SendToOds,
                        SenderOds = _settings.SentFromOds,
                        TrackingId = SoapMessageBuilderHelper.GetRecordActionTrackingId,
                        Payload = SoapMessageBuilderHelper.ItkPayload(
                            new SoapMessageBuilderHelper.ItkPayloadOptions
                            {
                                ExternalUserName = _settings.ExternalUserName,
                                Cdb = _settings.Cdb,
                                ExternalPartyKey = _settings.ExternalPartyKey,
                                ServiceCall = SoapMessageBuilderHelper.GetRecordServiceCall,
                                Content = SoapMessageBuilderHelper.GetRecordContent(_settings.SmartCardToken, nhsNumber)
                            })
                    })
            });

            // A parse failure throws XmlException here, so callers never receive a half-built
            // document.
            return LoadXml(xml);
        }

        /// <summary>
        /// Builds the request that files a record against a patient number. The xml argument is
        /// placed inside MrXml as raw markup, not escaped. It must therefore be a well-formed
        /// fragment, or LoadXml throws; for example "&lt;a&gt;1&lt;/a&gt;" becomes a child element
        /// of MrXml.
        /// </summary>
        public XmlDocument FileRecord(string xml, string patientNumber)
        {
            _logger.Method();

            var soapXml = SoapMessageBuilderHelper.SoapEnvelope(new SoapMessageBuilderHelper.SoapEnvelopeOptions
            {
                MessageId = Guid.NewGuid().ToString(),
                Action = SoapMessageBuilderHelper.FileRecordAction,
                To = UrlHelper.BuildEmisUrl(_settings, false),
                ItkEnvelope = SoapMessageBuilderHelper.ItkDistributionEnvelope(
                    new SoapMessageBuilderHelper.ItkDistributionEnvelopeOptions
                    {
                        Action = SoapMessageBuilderHelper.FileRecordAction,
                        ProductName = _settings.ProductName,
                        ReceiverOds = _settings.SendToOds,
                        SenderOds = _settings.SentFromOds,
                        TrackingId = SoapMessageBuilderHelper.FileRecordActionTrackingId,
                        Payload = SoapMessageBuilderHelper.ItkPayload(
                            new SoapMessageBuilderHelper.ItkPayloadOptions
                            {
                                ExternalUserName = _settings.ExternalUserName,
                                Cdb = _settings.Cdb,
                                ExternalPartyKey = _settings.ExternalPartyKey,
                                ServiceCall = SoapMessageBuilderHelper.FileRecordServiceCall,
                                Content = SoapMessageBuilderHelper.GetFileRecordContent(
                                    _settings.SmartCardToken,
                                    patientNumber,
                                    xml)
                            })
                    })
            });

            // Parsing here is also what checks that the embedded record xml nested cleanly into
            // the envelope.
            return LoadXml(soapXml);
        }

        /// <summary>
        /// Builds the changed-patients request. fromDate is escaped but otherwise passed through as
        /// given, so its format is entirely the caller's choice; nothing here parses or checks it.
        /// </summary>
        public XmlDocument GetChanges(string fromDate)
        {
            _logger.Method();

            var tmp = SoapMessageBuilderHelper.SoapEnvelope(new SoapMessageBuilderHelper.SoapEnvelopeOptions
            {
                MessageId = Guid.NewGuid().ToString(),
                Action = SoapMessageBuilderHelper.ChangesAction,
                To = UrlHelper.BuildEmisUrl(_settings, false),
                ItkEnvelope = SoapMessageBuilderHelper.ItkDistributionEnvelope(
                    new SoapMessageBuilderHelper.ItkDistributionEnvelopeOptions
                    {
                        Action = SoapMessageBuilderHelper.ChangesAction,
                        ProductName = _settings.ProductName,
                        ReceiverOds = _settings.SendToOds,
                        SenderOds = _settings.SentFromOds,
                        TrackingId = SoapMessageBuilderHelper.ChangesActionTrackingId,
                        Payload = SoapMessageBuilderHelper.ItkPayload(new SoapMessageBuilderHelper.ItkPayloadOptions
                        {
                            ExternalUserName = _settings.ExternalUserName,
                            Cdb = _settings.Cdb,
                            ExternalPartyKey = _settings.ExternalPartyKey,
                            ServiceCall = SoapMessageBuilderHelper.ChangesServiceCall,
                            Content = SoapMessageBuilderHelper.GetChangesContent(_settings.SmartCardToken, fromDate)
                        })
                    }),
            });

            // Same parse step as the other builders; tmp holds the full SOAP string.
            return LoadXml(tmp);
        }

        /// <summary>
        /// Builds the attachment list request for an NHS number. Its content fragment has the same
        /// three elements as GetRecord and GetDemographics, so only the action, tracking id and
        /// service call name tell these three requests apart.
        /// </summary>
        public XmlDocument GetAttachments(string nhsNumber)
        {
            _logger.Method();

            var xml = SoapMessageBuilderHelper.SoapEnvelope(new SoapMessageBuilderHelper.SoapEnvelopeOptions
            {
                MessageId = Guid.NewGuid().ToString(),
                Action = SoapMessageBuilderHelper.GetAttachmentsAction,
                To = UrlHelper.BuildEmisUrl(_settings, false),
                ItkEnvelope = SoapMessageBuilderHelper.ItkDistributionEnvelope(
                    new SoapMessageBuilderHelper.ItkDistributionEnvelopeOptions
                    {
                        Action = SoapMessageBuilderHelper.GetAttachmentsAction,
                        ProductName = _settings.ProductName,
                        ReceiverOds = _settings.SendToOds,
                        SenderOds = _settings.SentFromOds,
                        TrackingId = SoapMessageBuilderHelper.GetAttachmentsActionTrackingId,
                        Payload = SoapMessageBuilderHelper.ItkPayload(
                            new SoapMessageBuilderHelper.ItkPayloadOptions
                            {
                                ExternalUserName = _settings.ExternalUserName,
                                Cdb = _settings.Cdb,
                                ExternalPartyKey = _settings.ExternalPartyKey,
                                ServiceCall = SoapMessageBuilderHelper.GetAttachmentsServiceCall,
                                Content = SoapMessageBuilderHelper.GetAttachmentsContent(
                                    _settings.SmartCardToken,
                                    nhsNumber)
                            })
                    })
            });

            // Parsed into a new document for the caller.
            return LoadXml(xml);
        }

        /// <summary>
        /// Builds the single-attachment request. The content writes DocumentId before NhsNumber,
        /// unlike the argument order of this method.
        /// </summary>
        public XmlDocument GetAttachment(string nhsNumber, string documentId)
        {
            _logger.Method();

            var xml = SoapMessageBuilderHelper.SoapEnvelope(new SoapMessageBuilderHelper.SoapEnvelopeOptions
            {
                MessageId = Guid.NewGuid().ToString(),
                Action = SoapMessageBuilderHelper.GetAttachmentAction,
                To = UrlHelper.BuildEmisUrl(_settings, false),
                ItkEnvelope = SoapMessageBuilderHelper.ItkDistributionEnvelope(
                    new SoapMessageBuilderHelper.ItkDistributionEnvelopeOptions
                    {
                        Action = SoapMessageBuilderHelper.GetAttachmentAction,
                        ProductName = _settings.ProductName,
                        ReceiverOds = _settings.SendToOds,
                        SenderOds = _settings.SentFromOds,
                        TrackingId = SoapMessageBuilderHelper.GetAttachmentActionTrackingId,
                        Payload = SoapMessageBuilderHelper.ItkPayload(
                            new SoapMessageBuilderHelper.ItkPayloadOptions
                            {
                                ExternalUserName = _settings.ExternalUserName,
                                Cdb = _settings.Cdb,
                                ExternalPartyKey = _settings.ExternalPartyKey,
                                ServiceCall = SoapMessageBuilderHelper.GetAttachmentServiceCall,
                                Content = SoapMessageBuilderHelper.GetAttachmentContent(
                                    _settings.SmartCardToken,
                                    nhsNumber,
                                    documentId)
                            })
                    })
            });

            return LoadXml(xml);
        }

        /// <summary>
        /// Builds the patient search request. matchedTerms is escaped into MatchedTerms. The party
        /// key and user name from settings are also handed to SearchContent, and they already
        /// appear in the payload's RequestHeader.
        /// </summary>
        public XmlDocument Search(string matchedTerms)
        {
            _logger.Method();

            var xml = SoapMessageBuilderHelper.SoapEnvelope(new SoapMessageBuilderHelper.SoapEnvelopeOptions
            {
                MessageId = Guid.NewGuid().ToString(),
                Action = SoapMessageBuilderHelper.SearchAction,
                To = UrlHelper.BuildEmisUrl(_settings, false),
                ItkEnvelope = SoapMessageBuilderHelper.ItkDistributionEnvelope(
                    new SoapMessageBuilderHelper.ItkDistributionEnvelopeOptions
                    {
                        Action = SoapMessageBuilderHelper.SearchAction,
                        ProductName = _settings.ProductName,
                        ReceiverOds = _settings.SendToOds,
                        SenderOds = _settings.SentFromOds,
                        TrackingId = SoapMessageBuilderHelper.SearchActionTrackingId,
                        Payload = SoapMessageBuilderHelper.ItkPayload(
                            new SoapMessageBuilderHelper.ItkPayloadOptions
                            {
                                ExternalUserName = _settings.ExternalUserName,
                                Cdb = _settings.Cdb,
                                ExternalPartyKey = _settings.ExternalPartyKey,
                                ServiceCall = SoapMessageBuilderHelper.SearchServiceCall,
                                Content = SoapMessageBuilderHelper.SearchContent(
                                    _settings.SmartCardToken,
                                    matchedTerms,
                                    _settings.ExternalPartyKey,
                                    _settings.ExternalUserName)
                            })
                    })
            });

            // Parsed into a new document for the caller.
            return LoadXml(xml);
        }

        /// <summary>
        /// The only builder that passes true to the URL helper, so its To address can differ from
        /// every other request's. Its content is empty, so no smart card token, MAC address or
        /// patient identifier is sent and PatientAPI contains only whitespace.
        /// </summary>
        public XmlDocument GetSelectedPatient()
        {
            _logger.Method();

            var xml = SoapMessageBuilderHelper.SoapEnvelope(new SoapMessageBuilderHelper.SoapEnvelopeOptions
            {
                MessageId = Guid.NewGuid().ToString(),
                Action = SoapMessageBuilderHelper.GetSelectedPatientAction,
                To = UrlHelper.BuildEmisUrl(_settings, true),
                ItkEnvelope = SoapMessageBuilderHelper.ItkDistributionEnvelope(
                    new SoapMessageBuilderHelper.ItkDistributionEnvelopeOptions
                    {
                        Action = SoapMessageBuilderHelper.GetSelectedPatientAction,
                        ProductName = _settings.ProductName,
                        ReceiverOds = _settings.SendToOds,
                        SenderOds = _settings.SentFromOds,
                        TrackingId = SoapMessageBuilderHelper.GetSelectedPatientActionTrackingId,
                        Payload = SoapMessageBuilderHelper.ItkPayload(
                            new SoapMessageBuilderHelper.ItkPayloadOptions
                            {
                                ExternalUserName = _settings.ExternalUserName,
                                Cdb = _settings.Cdb,
                                ExternalPartyKey = _settings.ExternalPartyKey,
                                ServiceCall = SoapMessageBuilderHelper.GetSelectedPatientServiceCall,
                                Content = SoapMessageBuilderHelper.GetSelectedPatientContent()
                            })
                    })
            });

            // Parsed into a new document for the caller.
            return LoadXml(xml);
        }

        /// <summary>
        /// Builds the request for the demographics of the patient defined by NHS number.
        /// </summary>
        /// <param name="nhsNumber">The NHS number.</param>
        /// <returns>
        /// The SOAP request document
        /// </returns>
        public XmlDocument GetDemographics(string nhsNumber)
        {
            // The action used is the Trace constant and the service call is the patient
            // demographics one. The content has the same shape as GetRecord's.
            _logger.Method();

            var xml = SoapMessageBuilderHelper.SoapEnvelope(new SoapMessageBuilderHelper.SoapEnvelopeOptions
            {
                MessageId = Guid.NewGuid().ToString(),
                Action = SoapMessageBuilderHelper.GetDemographicsAction,
                To = UrlHelper.BuildEmisUrl(_settings, false),
                ItkEnvelope = SoapMessageBuilderHelper.ItkDistributionEnvelope(
                    new SoapMessageBuilderHelper.ItkDistributionEnvelopeOptions
                    {
                        Action = SoapMessageBuilderHelper.GetDemographicsAction,
                        ProductName = _settings.ProductName,
                        ReceiverOds = _settings.SendToOds,
                        SenderOds = _settings.SentFromOds,
                        TrackingId = SoapMessageBuilderHelper.GetDemographicsActionTrackingId,
                        Payload = SoapMessageBuilderHelper.ItkPayload(
                            new SoapMessageBuilderHelper.ItkPayloadOptions
                            {
                                ExternalUserName = _settings.ExternalUserName,
                                Cdb = _settings.Cdb,
                                ExternalPartyKey = _settings.ExternalPartyKey,
                                ServiceCall = SoapMessageBuilderHelper.GetDemographicsServiceCall,
                                Content = SoapMessageBuilderHelper.GetDemographicsContent(
                                    _settings.SmartCardToken,
                                    nhsNumber)
                            })
                    })
            });

            // Parsed into a new document for the caller.
            return LoadXml(xml);
        }

        /// <summary>
        /// Factory that returns the instance through its interface. Only settings is null-checked,
        /// throwing ArgumentNullException with the parameter name.
        /// </summary>
        public static ISoapMessageBuilderService Create(IEmisSoapApiSettings settings, IEmisApiLogger logger)
        {
            if (settings == null)
                throw new ArgumentNullException("settings");

            return new SoapMessageBuilderService(settings, logger);
        }

        /// <summary>
        /// Each call returns a new XmlDocument. XmlDocument.LoadXml throws XmlException for
        /// malformed input, for example an unescaped '&amp;' in raw embedded markup.
        /// </summary>
        private XmlDocument LoadXml(string xml)
        {
            _logger.Method();

            var xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(xml);
            return xmlDocument;
        }

        /// <summary>
        /// Pure string-building helpers with no state. Values placed in element text or attributes
        /// go through XmlHelper.EscapeXml, but the nested fragments (ItkEnvelope, Payload, Content,
        /// MrXml) are inserted verbatim so that they become child elements.
        /// </summary>
        internal static class SoapMessageBuilderHelper
        {
            /// <summary>
            /// Action identifiers. Each is written twice per request, as the SOAP Action header and
            /// as the ITK header service attribute, so the builders must pass the same constant to
            /// both options objects.
            /// </summary>
            public const string FileRecordAction = "emis:transactionim:records:req_FileRecord_V1_0";
            public const string ChangesAction = "emis:transactionim:demographics:req_Changes_V1_0";
            public const string GetAttachmentAction = "emis:transactionim:records:req_GetAttachment_V1_0";
            public const string GetAttachmentsAction = "emis:transactionim:records:req_GetAttachments_V1_0";
            public const string GetRecordAction = "emis:transactionim:records:req_GetRecord_V1_0";
            public const string SearchAction = "emis:transactionim:demographics:req_Search_V1_0";
            public const string GetSelectedPatientAction = "emis:transactionim:demographics:req_GetSelectedPatient_V1_0";
            public const string GetDemographicsAction = "emis:transactionim:demographics:req_Trace_V1_0";

            /// <summary>
            /// Tracking ids are fixed per operation, so every request of one kind carries the same
            /// value. Only the SOAP MessageId changes from call to call.
            /// </summary>
            public const string FileRecordActionTrackingId = "2A0E201D-F377-4749-9A3E-57E0E6C27E56";
            public const string ChangesActionTrackingId = "55C252D9-A31D-45CB-9A7C-904715BF8CC7";
            public const string GetAttachmentActionTrackingId = "F762B2EE-A81F-462B-BF52-633CB2C93952";
            public const string GetAttachmentsActionTrackingId = "9DA2CDD8-CBF5-4CDC-9920-FF91FA4F66F0";
            public const string GetRecordActionTrackingId = "4092F938-3B0D-4A4B-BA02-DC3C65DCE968";
            public const string SearchActionTrackingId = "607ED99D-7D76-4219-8E24-00616D230DD0";
            public const string GetSelectedPatientActionTrackingId = "95B59B5A-5907-4F57-BCC5-284A4B137CCB";
            public const string GetDemographicsActionTrackingId = "638AD70A-E79E-4A42-A211-2EBED8D2A63D";

            /// <summary>
            /// Written into MethodDefinition/Name in the payload. Each builder pairs one of these
            /// with the matching action constant.
            /// </summary>
            public const string FileRecordServiceCall = "Emis.Interop.PatientAPI.FileRecord";
            public const string ChangesServiceCall = "Emis.Interop.PatientAPI.GetChangedPatients";
            public const string GetAttachmentServiceCall = "Emis.Interop.PatientAPI.GetBase64AttachmentData";
            public const string GetAttachmentsServiceCall = "Emis.Interop.PatientAPI.GetAttachments";
            public const string GetRecordServiceCall = "Emis.Interop.PatientAPI.GetMedicalRecord";
            public const string SearchServiceCall = "Emis.Interop.PatientAPI.GetMatchedPatients";
            public const string GetSelectedPatientServiceCall = "Emis.Interop.PatientAPI.GetCurrentPatient";
            public const string GetDemographicsServiceCall = "Emis.Interop.PatientAPI.GetPatientDemographics";

            /// <summary>
            /// Wraps the ITK envelope in a SOAP 1.1 envelope with WS-Addressing headers.
            /// </summary>
            public static string SoapEnvelope(SoapEnvelopeOptions options)
            {
                var sb = new StringBuilder();
                sb.AppendLine("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">");
                sb.AppendLine("    <soap:Header>");
                // MessageId is not escaped. Guid.ToString() in its default format yields only hex
                // digits and hyphens, so nothing in it needs escaping.
                sb.AppendLine(
                    "        <MessageID xmlns=\"http://www.w3.org/2005/08/addressing\">" + options.MessageId +
                    "</MessageID>");
                // Action and To are escaped because they come from constants and settings and are
                // placed as element text.
                sb.AppendLine("        <Action xmlns=\"http://www.w3.org/2005/08/addressing\">" +
                              XmlHelper.EscapeXml(options.Action) + "</Action>");
                sb.AppendLine(
                    "        <To xmlns=\"http://www.w3.org/2005/08/addressing\">" + XmlHelper.EscapeXml(options.To) +
                    "</To>");
                // From is a fixed literal and is not taken from settings.
                sb.AppendLine(
                    "        <From xmlns=\"http://www.w3.org/2005/08/addressing\">http://127.0.0.1:4848/syncsoap/</From>");
                // ReplyTo uses the WS-Addressing anonymous address.
                sb.AppendLine("        <ReplyTo xmlns=\"http://www.w3.org/2005/08/addressing\">");
                sb.AppendLine(
                    "            <Address>http://www.w3.org/2005/08/addressing/anonymous</Address>");
                sb.AppendLine("        </ReplyTo>");
                sb.AppendLine("    </soap:Header>");
                sb.AppendLine("    <soap:Body>");
                // The ITK envelope string is inserted as markup, so it must already be
                // well-formed. The leading spaces only indent the first of its lines.
                sb.AppendLine("        " + options.ItkEnvelope);
                sb.AppendLine("    </soap:Body>");
                sb.AppendLine("</soap:Envelope>");

                // Every AppendLine uses Environment.NewLine, so line endings follow the host
                // platform; the XML parser treats them as whitespace.
                return sb.ToString();
            }

            /// <summary>
            /// Builds the ITK distribution envelope around a single payload. The header carries
            /// tracking id, service, receiver and sender ODS addresses and the audit identity, and
            /// the payload section holds the EWDS markup.
            /// </summary>
            public static string ItkDistributionEnvelope(ItkDistributionEnvelopeOptions options)
            {
                var sb = new StringBuilder();
                sb.AppendLine(
                    "<itk:DistributionEnvelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:itk=\"urn:nhs-itk:ns:201005\">");
                // TrackingId and Action become attribute values, so escaping also covers any
                // double quotes they contain.
                sb.AppendLine("    <itk:header trackingid=\"" + XmlHelper.EscapeXml(options.TrackingId) +
                              "\" service=\"" + XmlHelper.EscapeXml(options.Action) + "\">");
                sb.AppendLine("        <itk:addresslist>");
                // The receiver ODS code is appended to a fixed URN prefix inside the uri
                // attribute; the sender address below uses the same prefix.
                sb.AppendLine("            <itk:address uri=\"urn:nhs-uk:addressing:ods:" +
                              XmlHelper.EscapeXml(options.ReceiverOds) + "\" />");
                sb.AppendLine("        </itk:addresslist>");
                sb.AppendLine("        <itk:auditIdentity>");
                // ProductName is used as the audit identity uri attribute.
                sb.AppendLine("            <itk:id uri=\"" + XmlHelper.EscapeXml(options.ProductName) + "\" />");
                sb.AppendLine("        </itk:auditIdentity>");
                // The manifest count of 1 and the single manifest item match the single payload
                // written below.
                sb.AppendLine("        <itk:manifest count=\"1\">");
                // This manifest item id must equal the payload id written further down, because
                // the manifest entry refers to that payload. Change both together.
                sb.AppendLine(
                    "            <itk:manifestitem id=\"uuid_E808A967-49B2-498B-AD75-1D7A0F1262D7\" mimetype=\"application/xml\" />");
                sb.AppendLine("        </itk:manifest>");
                sb.AppendLine("        <itk:senderAddress uri=\"urn:nhs-uk:addressing:ods:" +
                              XmlHelper.EscapeXml(options.SenderOds) + "\" />");
                // The handling specification entries are fixed literals and are not filled from
                // options.
                sb.AppendLine("        <itk:handlingSpecification>");
                sb.AppendLine("            <itk:spec key=\"emis:BinarySecurityToken\" value=\"\" />");
                sb.AppendLine("            <itk:spec key=\"emis:MessageDigest\" value=\"\" />");
                sb.AppendLine("            <itk:spec key=\"emis:Signature\" value=\"\" />");
                sb.AppendLine("        </itk:handlingSpecification>");
                sb.AppendLine("    </itk:header>");
                sb.AppendLine("    <itk:payloads count=\"1\">");
                // Same id as the manifest item above.
                sb.AppendLine("        <itk:payload id=\"uuid_E808A967-49B2-498B-AD75-1D7A0F1262D7\">");
                // The payload is inserted as raw markup.
                sb.AppendLine("            " + options.Payload);
                sb.AppendLine("        </itk:payload>");
                sb.AppendLine("    </itk:payloads>");
                sb.AppendLine("</itk:DistributionEnvelope>");

                return sb.ToString();
            }

            /// <summary>
            /// Builds the EWDS request. The RequestHeader identifies the caller by Cdb, user name,
            /// party key and machine name, and the RequestBody names the method and embeds the
            /// operation content inside PatientAPI.
            /// </summary>
            public static string ItkPayload(ItkPayloadOptions options)
            {
                var sb = new StringBuilder();
                sb.AppendLine("<EWDS xmlns=\"urn:nhs-itk:ns:201005\">");
                sb.AppendLine("    <RequestHeader>");
                // Cdb, user name and party key are escaped as element text; they come from
                // settings through the options object.
                sb.AppendLine("        <CDB>" + XmlHelper.EscapeXml(options.Cdb) + "</CDB>");
                sb.AppendLine("        <ExternalUserName>" + XmlHelper.EscapeXml(options.ExternalUserName) +
                              "</ExternalUserName>");
                sb.AppendLine("        <ExternalPartyKey>" + XmlHelper.EscapeXml(options.ExternalPartyKey) +
                              "</ExternalPartyKey>");
                // APIVersion, Service and the method Version below are fixed literals for every
                // request.
                sb.AppendLine("        <APIVersion>1.0.0.0</APIVersion>");
                sb.AppendLine("        <Service>emis:interop:partnerapi</Service>");
                // The machine name is read from the environment each time a payload is built and
                // is concatenated without escaping.
                sb.AppendLine("        <MachineName>" + MachineNameHelper.GetMachineName() + "</MachineName>");
                sb.AppendLine("    </RequestHeader>");
                sb.AppendLine("    <RequestBody>");
                sb.AppendLine("        <RequestMethod>");
                sb.AppendLine("            <MethodDefinition>");
                // The service call name selects the remote method; it must pair with the action
                // used in the outer envelopes.
                sb.AppendLine("                <Name>" + XmlHelper.EscapeXml(options.ServiceCall) + "</Name>");
                sb.AppendLine("                <Version>1.0.0.0</Version>");
                sb.AppendLine("            </MethodDefinition>");
                sb.AppendLine("            <Content>");
                sb.AppendLine("                <PatientAPI>");
                // Content is inserted verbatim. An empty Content, as from
                // GetSelectedPatientContent, leaves PatientAPI with only whitespace.
                sb.AppendLine("                   " + options.Content);
                sb.AppendLine("                </PatientAPI>");
                sb.AppendLine("            </Content>");
                sb.AppendLine("        </RequestMethod>");
                sb.AppendLine("    </RequestBody>");
                sb.AppendLine("</EWDS>");

                return sb.ToString();
            }

            /// <summary>
            /// Content for filing a record. The element order is SmartCardTokenId, MacAddress,
            /// PatientNumber, then MrXml.
            /// </summary>
            public static string GetFileRecordContent(string smartCardToken, string patientNumber, string xml)
            {
                var sb = new StringBuilder();
                sb.AppendLine("<SmartCardTokenId>" + XmlHelper.EscapeXml(smartCardToken) + "</SmartCardTokenId>");
                // If no network interface qualifies, GetMacAddress returns null, and string
                // concatenation turns null into an empty string, giving an empty MacAddress
                // element.
                sb.AppendLine("<MacAddress>" + MacAddressHelper.GetMacAddress() + "</MacAddress>");
                sb.AppendLine("<PatientNumber>" + XmlHelper.EscapeXml(patientNumber) + "</PatientNumber>");
                // Raw insertion of the record markup; the only content value here that is not
                // escaped.
                sb.AppendLine("<MrXml>" + xml + "</MrXml>");

                return sb.ToString();
            }

            /// <summary>
            /// Content for the medical record request: token, MAC address, NHS number.
            /// </summary>
            public static string GetRecordContent(string smartCardToken, string nhsNumber)
            {
                var sb = new StringBuilder();
                sb.AppendLine("<SmartCardTokenId>" + XmlHelper.EscapeXml(smartCardToken) + "</SmartCardTokenId>");
                sb.AppendLine("<MacAddress>" + MacAddressHelper.GetMacAddress() + "</MacAddress>");
                sb.AppendLine("<NhsNumber>" + XmlHelper.EscapeXml(nhsNumber) + "</NhsNumber>");

                return sb.ToString();
            }

            /// <summary>
            /// Content for the demographics request, identical in shape to GetRecordContent.
            /// </summary>
            public static string GetDemographicsContent(string smartCardToken, string nhsNumber)
            {
                var sb = new StringBuilder();
                sb.AppendLine("<SmartCardTokenId>" + XmlHelper.EscapeXml(smartCardToken) + "</SmartCardTokenId>");
                sb.AppendLine("<MacAddress>" + MacAddressHelper.GetMacAddress() + "</MacAddress>");
                sb.AppendLine("<NhsNumber>" + XmlHelper.EscapeXml(nhsNumber) + "</NhsNumber>");

                return sb.ToString();
            }

            /// <summary>
            /// Content for the changed-patients request; the date string replaces the patient
            /// identifier.
            /// </summary>
            public static string GetChangesContent(string smartCardToken, string fromDate)
            {
                var sb = new StringBuilder();
                sb.AppendLine("<SmartCardTokenId>" + XmlHelper.EscapeXml(smartCardToken) + "</SmartCardTokenId>");
                sb.AppendLine("<MacAddress>" + MacAddressHelper.GetMacAddress() + "</MacAddress>");
                sb.AppendLine("<FromDate>" + XmlHelper.EscapeXml(fromDate) + "</FromDate>");

                return sb.ToString();
            }

            /// <summary>
            /// Content for the attachment list request, identical in shape to GetRecordContent.
            /// </summary>
            public static string GetAttachmentsContent(string smartCardToken, string nhsNumber)
            {
                var sb = new StringBuilder();
                sb.AppendLine("<SmartCardTokenId>" + XmlHelper.EscapeXml(smartCardToken) + "</SmartCardTokenId>");
                sb.AppendLine("<MacAddress>" + MacAddressHelper.GetMacAddress() + "</MacAddress>");
                sb.AppendLine("<NhsNumber>" + XmlHelper.EscapeXml(nhsNumber) + "</NhsNumber>");

                return sb.ToString();
            }

            /// <summary>
            /// Content for one attachment, with DocumentId ahead of NhsNumber.
            /// </summary>
            public static string GetAttachmentContent(string smartCardToken, string nhsNumber, string documentId)
            {
                var sb = new StringBuilder();
                sb.AppendLine("<SmartCardTokenId>" + XmlHelper.EscapeXml(smartCardToken) + "</SmartCardTokenId>");
                sb.AppendLine("<MacAddress>" + MacAddressHelper.GetMacAddress() + "</MacAddress>");
                sb.AppendLine("<DocumentId>" + XmlHelper.EscapeXml(documentId) + "</DocumentId>");
                sb.AppendLine("<NhsNumber>" + XmlHelper.EscapeXml(nhsNumber) + "</NhsNumber>");
                return sb.ToString();
            }

            /// <summary>
            /// Content for patient search. The element order is SmartCardTokenId, MacAddress, then
            /// MatchedTerms, with the terms escaped as element text.
            /// </summary>
            public static string SearchContent(string smartCardToken, string matchedTerms, string externalPartyKey, string externalUserGuid)
            {
                var sb = new StringBuilder();
                sb.AppendLine("<SmartCardTokenId>" + XmlHelper.EscapeXml(smartCardToken) + "</SmartCardTokenId>");
                sb.AppendLine("<MacAddress>" + MacAddressHelper.GetMacAddress() + "</MacAddress>");
                sb.AppendLine("<MatchedTerms>" + XmlHelper.EscapeXml(matchedTerms) + "</MatchedTerms>");
                return sb.ToString();
            }

            /// <summary>
            /// The selected-patient request sends no content fields. This empty string is inserted
            /// directly into PatientAPI.
            /// </summary>
            public static string GetSelectedPatientContent()
            {
                return string.Empty;
            }

            /// <summary>
            /// Property bag for SoapEnvelope. ItkEnvelope holds markup, while the other three are
            /// escaped on output, except MessageId.
            /// </summary>
            internal class SoapEnvelopeOptions
            {
                public string MessageId { get; set; }
                public string Action { get; set; }
                public string To { get; set; }
                public string ItkEnvelope { get; set; }
            }

            /// <summary>
            /// Property bag for ItkDistributionEnvelope. Payload holds EWDS markup inserted
            /// verbatim, and the other values are escaped into attributes.
            /// </summary>
            internal class ItkDistributionEnvelopeOptions
            {
                public string TrackingId { get; set; }
                public string Action { get; set; }
                public string SenderOds { get; set; }
                public string ReceiverOds { get; set; }
                public string ProductName { get; set; }
                public string Payload { get; set; }
            }

            /// <summary>
            /// Property bag for ItkPayload. Content holds operation markup inserted verbatim, and
            /// the other values are escaped into element text.
            /// </summary>
            internal class ItkPayloadOptions
            {
                public string ExternalUserName { get; set; }
                public string Cdb { get; set; }
                public string ExternalPartyKey { get; set; }
                public string ServiceCall { get; set; }
                public string Content { get; set; }
            }
        }

        /// <summary>
        /// Looks up the MAC address afresh each time a content fragment is built.
        /// </summary>
        internal static class MacAddressHelper
        {
            /// <summary>
            /// Takes the first interface that is operationally Up and not loopback, in the order
            /// the OS returns them, and formats its physical address with PhysicalAddress.ToString.
            /// That gives uppercase hex with no separators, for example 001A2B3C4D5E. It returns
            /// null when no interface qualifies, and with several adapters up, which one wins
            /// depends on that OS ordering.
            /// </summary>
            public static string GetMacAddress()
            {
                return System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up)
                    .Where(n => n.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback)
                    .Select(n => n.GetPhysicalAddress().ToString()).FirstOrDefault();
            }
        }

        /// <summary>
        /// Thin wrapper so the payload builder reads the machine name in one place.
        /// </summary>
        internal static class MachineNameHelper
        {
            /// <summary>
            /// Environment.MachineName returns the NetBIOS name of the local computer.
            /// </summary>
            public static string GetMachineName()
            {
                return System.Environment.MachineName;
            }
        }
    }
}
