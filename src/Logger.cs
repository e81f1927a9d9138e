using System;
using Serilog;

namespace DeepL.Utilities.Logging
{
    /// <summary>
    /// Hands each call on to Serilog's static logger, which the host configures.
    /// </summary>
    internal class Logger : ILogger
    {
        public void Info<T>(string messageTemplate, T propertyValue)
        {
            Log.Logger.Information(messageTemplate, propertyValue);
        }

        public void Warning<T>(Exception exception, string messageTemplate, T propertyValue)
        {
            Log.Logger.Warning(exception, messageTemplate, propertyValue);
        }
    }
}
