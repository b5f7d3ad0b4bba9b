/*
 * Builds the application's logger: it makes sure the log folder exists, removes logs older than
 * the configured age and then attaches file logging to that folder.
 */
using Atlas.Common.Io;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Tools.Common.ErrorHandling;
using System.IO;

namespace Garvobex.TotalStation.Tools.Common
{
    public class LogCreator : ILogCreator
    {
        public ILogger CreateLogAndDeleteOldLogs()
        {
            var logger = new Logger();
            // The folder is created before the persister is built on that path, so cleanup and
            // writing have a directory to work in.
            if (!Directory.Exists(ApplicationTypeSingleton.Instance.LogFilePath))
            {
                Directory.CreateDirectory(ApplicationTypeSingleton.Instance.LogFilePath);
            }

            var logPersister = new LogPersister(new FileGateway(new ErrorLoggerAdapter(new ErrorLogger())), ApplicationTypeSingleton.Instance.LogFilePath);
            // Old logs are removed before file logging is enabled on this persister.
            logPersister.DeleteLogsOlderThan(Globals.MaximumAgeForLogsInDays);
            logger.EnableFileLogging(logPersister);
            return logger;
        }
    }
}
