/*
 * Seeds the simulator with five points, the same number as the MeasurePoint calls in a full
 * Scaletec run; the first two sit at the same height (Z = 0).
 */
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scaletec
{
    public class ScaletecSimulatorValuesCreator : ISimulatorValuesCreator
    {
        public void FillSimulator(TotalStationSimulator simulator)
        {
            simulator.AddPoint(1, 1, 0);
            simulator.AddPoint(2, 1, 0);
            simulator.AddPoint(0.5, 0, 0);
            simulator.AddPoint(-3, 0.5, 0.5);
            simulator.AddPoint(-2, -0.5, 1);
        }
    }
}
