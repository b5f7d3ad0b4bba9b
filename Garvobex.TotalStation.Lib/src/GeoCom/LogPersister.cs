/*
 * Appends calibration log lines to one text file per local calendar day in a configured folder,
 * and removes those files once they pass a given age. Writing and deleting use the same file-name
 * prefix, so cleanup matches only files named by this scheme. Every file operation goes through
 * the injected gateway's Try methods. Listing results and last-write times are passed on through
 * OnJust callbacks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Atlas.Common.Io;
using Atlas.Common;

namespace Garvobex.TotalStation.Lib.GeoCom
{
    public class LogPersister : ILogPersister
    {
        /// <summary>
        /// The name builder and the delete search pattern both use this prefix, so changing it here
        /// keeps writing and cleanup matched to each other.
        /// </summary>
        private const string FilenamePrefix = "Calibration_Log_";
        private readonly string _logFilesFolder;
        private readonly IFileGateway _fileGateway;

        public LogPersister(IFileGateway fileGateway, string logFilesFolder)
        {
            _fileGateway = fileGateway;
            _logFilesFolder = logFilesFolder;
        }

        public void AppendLogLineToFile(string line)
        {
            LogToFile(line);
        }

        private void LogToFile(string line)
        {
            // The file name is rebuilt on each call from the local date in invariant culture: the
            // prefix, then year, month and day digits joined by hyphens, then ".txt". An append
            // after midnight therefore starts a new file.
            var filename = Path.Combine(_logFilesFolder, GetFileName());
            _fileGateway.TryAppendText(filename, line + "\r\n");
        }

        private static string GetFileName()
        {
            var now = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

            return FilenamePrefix + now + ".txt";
        }

        public void DeleteLogsOlderThan(int days)
        {
            _fileGateway.TryGetFilesInFolder(_logFilesFolder, FilenamePrefix + "*").OnJust(files => DeleteOldLogs(files, days));
        }

        private void DeleteOldLogs(IEnumerable<string> files, int days)
        {
            foreach (var file in files)
            {
                _fileGateway.TryGetLastWriteTime(file).OnJust(lastTimeWrite => DeleteOldLog(file, lastTimeWrite, days));
            }
        }

        private void DeleteOldLog(string file, DateTime value, int days)
        {
            // Fractional days are compared strictly. With days = 7, a file last written 7.5 days
            // ago is deleted and one written 6.9 days ago is kept; days = 0 removes any file whose
            // write time is in the past.
            if ((DateTime.Now - value).TotalDays > days)
            {
                _fileGateway.TryDelete(file);
            }
        }
    }
}
