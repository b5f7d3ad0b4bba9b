/*
 * Forwards each IErrorLogger overload unchanged to the matching static ErrorHandler.LogError
 * method, so code can depend on the interface instead of the static class. Setup errors from
 * ErrorHandler still propagate through it.
 */
namespace Garvobex.TotalStation.Tools.Common.ErrorHandling
{
    public class ErrorLogger : IErrorLogger
    {
        public void LogError(string message, string filePath)
        {
            ErrorHandler.LogError(message, filePath);
        }

        public void LogError(System.Exception exception)
        {
            ErrorHandler.LogError(exception);
        }

        public void LogError(string message)
        {
            ErrorHandler.LogError(message);
        }
        
        public void LogError(string message, System.Exception exception)
        {
            ErrorHandler.LogError(message, exception);
        }
    }
}
