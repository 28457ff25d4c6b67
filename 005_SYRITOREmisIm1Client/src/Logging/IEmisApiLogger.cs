/*
 * Logging contract for method tracing, exceptions and informational messages.
 */
using System;

namespace SYRITOR.Emis.Im1.Client.Logging
{
    public interface IEmisApiLogger
    {
        void Method(int stackPointer = 1);
        void Error(Exception ex);
        void Info(string message);
    }
}
