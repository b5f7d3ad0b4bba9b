/*
 * Outcome of asking about an existing item: DoNotExist 0, Overwrite 1, Abort 2.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.DemoFixpoint
{
    public enum AskForOverwriteResult
    {
        DoNotExist = 0,
        Overwrite = 1,
        Abort = 2
    }
}
