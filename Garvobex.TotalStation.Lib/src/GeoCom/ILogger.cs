/*
 * Builds the log text exposed by Log and has a LogChanged event; file output is added through the
 * ILogPersister passed to EnableFileLogging.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    using System;
    

    public interface ILogger
    {
        void LogSeparator();
        void LogLine(string line);
        void FormatLogLine(string line, params object[] args);
        void LogSeparatorAndLine(string line);
        string Log { get; }
        void Reset();
        event Action LogChanged;
        bool IsLogging { get; set; }
        void EnableFileLogging(ILogPersister logPersister);
        void LogSectionHeader(string title);
    }
}
