/*
 * Holds values gathered while polling the station; by default it has an empty power result,
 * inclination treated as ok, and both mode flags false.
 */
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;

namespace Garvobex.TotalStation.Tools.Common
{
    public class PollingInfo
    {
        public PollingInfo()
        {
            CheckPowerResult = new CheckPowerResult();
            IsInclinationOk = true;
        }

        public CheckPowerResult CheckPowerResult { get; set; }
        public bool IsInclinationOk { get; set; }
        public bool IsTrainingMeasureMode { get; set; }
        public bool UsesSimulatedTotalStation { get; set; }
    }
}
