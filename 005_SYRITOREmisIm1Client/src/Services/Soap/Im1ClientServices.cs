/*
 * Internal contracts for signing SOAP messages with an X509 certificate. The store service returns
 * a certificate, and one of its overloads takes an install service that tries to add the
 * certificate to the current user's store. The helper exposes the certificate's common name,
 * security token, hash and signature.
 */
using System;
using SYRITOR.Emis.Im1.Client.EmisClient.Requests;
using System.Security.Cryptography.X509Certificates;

namespace SYRITOR.Emis.Im1.Client.Services.Soap
{
    internal interface ISoapMessageSignatureService
    {
        void SignSoapMessage();
    }

    internal interface IX509CertificateHelper
    {
        string GetCommonName();

        Byte[] GetBinarySecurityToken();

        Byte[] MessageHash { get; }

        Byte[] Signature { get; }

    }

    internal interface IX509CertificateInstallService
    {
        Boolean TryInstallCertificateToCurrentUser();
    }

    internal interface IX509CertificateStoreService
    {
        X509Certificate2 GetCertificate();

        X509Certificate2 GetCertificate(IX509CertificateInstallService installService);
    }
}
