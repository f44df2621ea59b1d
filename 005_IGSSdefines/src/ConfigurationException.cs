/*
 * Exception type carrying a message and the underlying exception that caused it.
 */
using System;

namespace IGSSdefines
{
    public class ConfigurationException : ApplicationException
    {
        public ConfigurationException(string message, Exception innerException)
            : base(message, innerException)
        {}
    }
}
