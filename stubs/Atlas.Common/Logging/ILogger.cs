// Stands in for the maker's shared library Atlas.Common.
using System;

namespace Atlas.Common.Logging
{
    /// <summary>
    /// Log levels a logger accepts; the project's ErrorLoggerAdapter implements each one.
    /// </summary>
    public interface ILogger
    {
        void Fatal(string message, Exception exception);

        void Error(string message, Exception exception);

        void Error(string message);

        void Information(string message);

        void Trace(string message);

        void Debug(string message, Exception exception);

        void Debug(string message);

        void Warning(string message, Exception exception);

        void Warning(string message);
    }
}
