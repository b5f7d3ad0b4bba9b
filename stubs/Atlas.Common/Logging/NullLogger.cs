// Stands in for the maker's shared library Atlas.Common.
using System;

namespace Atlas.Common.Logging
{
    /// <summary>
    /// A logger that drops every message.
    /// </summary>
    public class NullLogger : ILogger
    {
        public void Fatal(string message, Exception exception)
        {
        }

        public void Error(string message, Exception exception)
        {
        }

        public void Error(string message)
        {
        }

        public void Information(string message)
        {
        }

        public void Trace(string message)
        {
        }

        public void Debug(string message, Exception exception)
        {
        }

        public void Debug(string message)
        {
        }

        public void Warning(string message, Exception exception)
        {
        }

        public void Warning(string message)
        {
        }
    }
}
