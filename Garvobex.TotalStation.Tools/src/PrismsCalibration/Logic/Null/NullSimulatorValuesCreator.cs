/*
 * Simulator filler that adds no points and leaves the simulator as it was given.
 */
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Null
{
    public class NullSimulatorValuesCreator : ISimulatorValuesCreator
    {
        public void FillSimulator(TotalStationSimulator simulator)
        {
        }
    }
}
