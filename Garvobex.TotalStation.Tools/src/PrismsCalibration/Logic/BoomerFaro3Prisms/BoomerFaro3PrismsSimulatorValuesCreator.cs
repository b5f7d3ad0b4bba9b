/*
 * Loads the simulator with ten fixed points in two groups of five, one for each of the five
 * MeasurePoint calls the state handler makes at each total station position.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms
{
    using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
    using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

    public class BoomerFaro3PrismsSimulatorValuesCreator : ISimulatorValuesCreator
    {
        #region ISimulatorValuesCreator Members

        public void FillSimulator(TotalStationSimulator simulator)
        {
            simulator.AddPoint(1, 1, 0);
            simulator.AddPoint(2, 1, 0);
            simulator.AddPoint(0.5, 0, 0);
            simulator.AddPoint(-3, 0.5, 0.5);
            simulator.AddPoint(-2, 2, 1);

            // The second group shifts the two laser points by 0.01 and changes the last point, so
            // the two positions give slightly different results.
            simulator.AddPoint(1.01, 1.01, 0);
            simulator.AddPoint(2.01, 1.01, 0);
            simulator.AddPoint(0.5, 0, 0);
            simulator.AddPoint(-3, 0.5, 0.5);
            simulator.AddPoint(-2, 0, 1);
        }
        #endregion
    }
}
