/*
 * Error logging sink that takes a message, an exception, both together, or a message tied to a
 * file path.
 */
using System;

namespace Garvobex.TotalStation.Tools.Common.ErrorHandling
{
    public interface IErrorLogger
    {
        void LogError(string message, string filePath);
        void LogError(Exception exception);
        void LogError(string message);
        void LogError(string message, Exception exception);
    }
}
