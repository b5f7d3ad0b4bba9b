/*
 * Loads the total-station simulator with nine fixed points so the Boomer measurement sequence can
 * run without an instrument. Each AddPoint call takes X, Y and Z.
 */
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer
{
  public class BoomerSimulatorValuesCreator : ISimulatorValuesCreator
  {
    public void FillSimulator( TotalStationSimulator simulator )
    {
      simulator.AddPoint( 1.0, 1.0, 0.0 );
      simulator.AddPoint( 2.0, 1.0, 0.0 );
      simulator.AddPoint( 0.5, 0.0, 0.0 );
      simulator.AddPoint( -3.0, 0.5, 0.5 );
      simulator.AddPoint( -2.0, -0.5, 1.0 );
      simulator.AddPoint( 1.0, 2, 3.0 );
      simulator.AddPoint( 4.0, 5, 6.0 );
      simulator.AddPoint( 7.0, 8, 9.0 );
      simulator.AddPoint( 1.21312312, -2.312321312, 4.1231209382 );
    }

  }
}
