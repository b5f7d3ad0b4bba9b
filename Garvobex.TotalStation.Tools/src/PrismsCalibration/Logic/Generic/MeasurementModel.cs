/*
 * Base for per-calibration measurement inputs, holding a new-measurement flag and a storage path.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic
{
    public abstract class MeasurementModel
    {
        public bool NewMeasurement { get; set; }
        public string StoragePath { get; set; }
    }
}
