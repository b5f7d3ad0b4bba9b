using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic
{
    public interface ISimulatorValuesCreator
    {
        /// <summary>
        /// Preloads the given simulator with values.
        /// Adds the fixed points for one calibration type to the simulator.
        /// </summary>
        void FillSimulator(TotalStationSimulator simulator);
    }
}
