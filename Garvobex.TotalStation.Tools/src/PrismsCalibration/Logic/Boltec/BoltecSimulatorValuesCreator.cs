/*
 * Seeds a total station simulator with five fixed points, so the calibration steps can be run
 * without a real instrument.
 */
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boltec
{
    public class BoltecSimulatorValuesCreator : ISimulatorValuesCreator
    {
        public void FillSimulator(TotalStationSimulator simulator)
        {            
            // The points are added in this order, and the same coordinates are used for the Boltec
            // Cabletec Simba simulator.
            simulator.AddPoint(1, 1, 0);
            simulator.AddPoint(2, 1, 0);
            simulator.AddPoint(0.5, 0, 0);
            simulator.AddPoint(-3, 0.5, 0.5);
            simulator.AddPoint(-2, -0.5, 1);
        }
    }
}
