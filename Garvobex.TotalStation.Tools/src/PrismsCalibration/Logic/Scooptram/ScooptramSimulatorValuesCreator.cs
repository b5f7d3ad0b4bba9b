/*
 * Fills a given total station simulator with the same six fixed AddPoint entries on every run.
 */
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram
{
    public class ScooptramSimulatorValuesCreator : ISimulatorValuesCreator
    {
        public void FillSimulator(TotalStationSimulator simulator)
        {
            simulator.AddPoint(1, 0, 0);
            simulator.AddPoint(2, 0, 0);
            simulator.AddPoint(3, 0, 0);
            // This is the only entry whose second argument is nonzero.
            simulator.AddPoint(4, 4, 0);
            simulator.AddPoint(10, 0, 0);
            simulator.AddPoint(100, 0, 0);
        }
    }
}
