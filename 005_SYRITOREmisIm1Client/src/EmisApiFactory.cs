/*
 * Exposes three public builders, one each for the SOAP, named-pipe and extract clients. Each
 * passes the caller's settings and logger straight to that client's own Create method and returns
 * the result as its interface, without checking or changing either argument.
 */
using SYRITOR.Emis.Im1.Client.ClinicalApi;
using SYRITOR.Emis.Im1.Client.Extract;
using SYRITOR.Emis.Im1.Client.Logging;
using SYRITOR.Emis.Im1.Client.Settings;

namespace SYRITOR.Emis.Im1.Client
{
    public static class EmisApiFactory
    {
        internal const string IM1 = ">> Using IM1";

        public static IEmisSoapApi BuildEmisSoapApi(IEmisSoapApiSettings settings, IEmisApiLogger logger)
        {
            return EmisSoapApi.Create(settings, logger);
        }

        public static IEmisNamedPipesApi BuildEmisPipeApi(IEmisClinicalApiSettings settings, IEmisApiLogger logger)
        {
            return EmisNamedPipesApi.Create(settings, logger);
        }

        public static IEmisExtractApi BuildEmisExtractApi(IEmisExtractApiSettings settings, IEmisApiLogger logger)
        {
            return EmisExtractApi.Create(settings, logger);
        }
    }
}
