/*
 * Loads the simulator with canned readings for a demo fixpoint run: five points, then the same
 * five again in the same order. The values go to AddPoint unchanged, and TotalStationSimulator
 * decides how they are replayed.
 */
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.DemoFixpoint
{
    public class DemoFixpointSimulatorValuesCreator : ISimulatorValuesCreator
    {
        public void FillSimulator(TotalStationSimulator simulator)
        {
            simulator.AddPoint(1, 1, 0);
            simulator.AddPoint(2, 1, 0);

            simulator.AddPoint(0.5, 0, 0);
            simulator.AddPoint(-3, 0.5, 0.5);

            simulator.AddPoint(-2, -0.5, 1);

            simulator.AddPoint(1, 1, 0);
            simulator.AddPoint(2, 1, 0);
            simulator.AddPoint(0.5, 0, 0);
            simulator.AddPoint(-3, 0.5, 0.5);
            simulator.AddPoint(-2, -0.5, 1);
        }
    }
}
