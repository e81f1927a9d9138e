/*
 * Writes an info or warning entry from a message template and one property value.
 */
using System;

namespace DeepL.Utilities.Logging
{
    public interface ILogger
    {
        void Info<T>(string messageTemplate, T propertyValue);

        void Warning<T>(Exception exception, string messageTemplate, T propertyValue);
    }
}
