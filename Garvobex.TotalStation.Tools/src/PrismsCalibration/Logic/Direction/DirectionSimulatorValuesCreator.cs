/*
 * Loads the simulator with four canned points, the same count as the direction calibration
 * measures. The values go to AddPoint unchanged.
 */
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Direction
{
    public class DirectionSimulatorValuesCreator : ISimulatorValuesCreator
    {
        public void FillSimulator(TotalStationSimulator simulator)
        {
            simulator.AddPoint(1, 0, 4);
            simulator.AddPoint(2, 0, 3.9);
            simulator.AddPoint(3, 0, 2);
            simulator.AddPoint(4, -0.1, 2.1);
        }
    }
}
