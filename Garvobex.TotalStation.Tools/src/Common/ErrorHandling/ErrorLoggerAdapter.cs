/*
 * Lets code written against the Atlas ILogger interface log through an IErrorLogger. Every level
 * from Trace to Fatal maps to LogError, so informational and debug messages land in the same log
 * as errors, and the level itself is not recorded. Calls that carry an exception use the
 * message-plus-exception overload, and the others use the message-only one.
 */
namespace Garvobex.TotalStation.Tools.Common.ErrorHandling
{
    public class ErrorLoggerAdapter : Atlas.Common.Logging.ILogger
    {
        /// <summary>
        /// Every call delegates to this logger; the adapter keeps no other state.
        /// </summary>
        private readonly IErrorLogger _errorLogger;
      
        public ErrorLoggerAdapter(IErrorLogger errorLogger)
        {            
            _errorLogger = errorLogger;
        }

        public void Fatal(string message, System.Exception exception)
        {
            _errorLogger.LogError(message, exception);
        }

        public void Error(string message, System.Exception exception)
        {
            _errorLogger.LogError(message, exception);
        }

        public void Error(string message)
        {
            _errorLogger.LogError(message);
        }

        public void Information(string message)
        {
            _errorLogger.LogError(message);
        }

        public void Trace(string message)
        {
            _errorLogger.LogError(message);
        }

        public void Debug(string message, System.Exception exception)
        {
            _errorLogger.LogError(message, exception);
        }

        public void Debug(string message)
        {
            _errorLogger.LogError(message);
        }

        public void Warning(string message, System.Exception exception)
        {
            _errorLogger.LogError(message, exception);
        }

        public void Warning(string message)
        {
            _errorLogger.LogError(message);
        }
    }
}
