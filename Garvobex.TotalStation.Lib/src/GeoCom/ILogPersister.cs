/*
 * Appends log lines to a file and deletes logs older than a given number of days.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public interface ILogPersister
    {
        void AppendLogLineToFile(string line);

        void DeleteLogsOlderThan(int days);
    }
}
