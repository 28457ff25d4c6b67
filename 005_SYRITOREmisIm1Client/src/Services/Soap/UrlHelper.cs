/*
 * Builds the EMIS endpoint URL. A client-sided call returns the configured local host as given;
 * otherwise the URL is http or https, then the configured IP address, then /ITK. Malformed values
 * make the Uri constructor throw.
 */
using System;
using SYRITOR.Emis.Im1.Client.Settings;

namespace SYRITOR.Emis.Im1.Client.Services.Soap
{
    internal static class UrlHelper
    {
        public static string BuildEmisUrl(IEmisSoapApiSettings settings, bool isClientSidedCall = false)
        {
            if (isClientSidedCall)
                return new Uri(settings.EmisLocalHost).ToString();

            var proto = settings.IsHttps ? @"https://" : @"http://";

            return new Uri(proto + settings.EmisIpAddress + @"/ITK").ToString();
        }
    }
}
