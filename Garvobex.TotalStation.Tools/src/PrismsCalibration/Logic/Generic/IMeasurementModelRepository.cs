/*
 * Loads, stores and creates measurement models, with the file path supplied by the caller.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic
{
    public interface IMeasurementModelRepository
    {
        MeasurementModel Load(string path);

        void Store(string path, MeasurementModel model);

        MeasurementModel CreateNew();
    }
}
