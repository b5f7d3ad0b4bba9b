using Garvobex.TotalStation.Lib.GeoCom.TotalStation;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic
{
    public interface ISimulatorValuesCreator
    {
        /// <summary>
        /// Preloads the given simulator with values.
        /// </summary>
        void FillSimulator(TotalStationSimulator simulator);
    }
}
