/*
 * Creates the GeoCom ILogger for a run; the method name states that old logs are removed as part
 * of creation.
 */
using Garvobex.TotalStation.Lib.GeoCom;

namespace Garvobex.TotalStation.Tools.Common
{
    public interface ILogCreator
    {
        ILogger CreateLogAndDeleteOldLogs();
    }
}
