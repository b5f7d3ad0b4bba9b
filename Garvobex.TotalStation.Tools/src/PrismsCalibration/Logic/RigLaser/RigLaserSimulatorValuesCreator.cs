/*
 * Preloads the simulator with seven fixed points, three at a first coordinate of 0 and four at 10.
 */
using System.Collections.Generic;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.RigLaser
{
    public class RigLaserSimulatorValuesCreator : ISimulatorValuesCreator
    {
        public void FillSimulator(TotalStationSimulator simulator)
        {
            simulator.AddPoint(0, 1, 0);
            simulator.AddPoint(0, -1, 0);
            simulator.AddPoint(0, 0.5, 1);

            simulator.AddPoint(10, 3, 2);
            simulator.AddPoint(10, 2.5, 2);
            simulator.AddPoint(10, 3, 2.5);
            simulator.AddPoint(10, 0.498, 1.004);
        }

        public List<AcPoint> CreatePoints()
        {
            // Returns a new empty list on each call; FillSimulator does not use it.
            return new List<AcPoint>();
        }
    }
}
