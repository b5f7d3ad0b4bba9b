/*
 * Supplies scooptram logic with an integer odometer reading from the form side.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram
{
    public interface IScooptramFormsInteraction
    {
        int GetOdometerValue();
    }
}
