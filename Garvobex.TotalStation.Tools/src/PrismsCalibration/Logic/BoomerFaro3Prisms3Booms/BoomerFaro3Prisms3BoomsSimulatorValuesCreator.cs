using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms3Booms
{
    public class BoomerFaro3Prisms3BoomsSimulatorValuesCreator : ISimulatorValuesCreator
    {
        /// <summary>
        /// Adds ten points, five per boom, in the order listed in the comments.
        /// </summary>
        public void FillSimulator(TotalStationSimulator simulator)
        {
			// Points for boom 1
			//
			// FrontLaser1 = 1, 1, 0
			// Console1    = 2, 1, 0
			// RigCenter1  = 0.5, 0, 0
			// RearPrism1  = -3, 0.5, 0.5
			// RearLaser1  = -2, 2, 1

			simulator.AddPoint(1.00, 1.00, 0.00);
			simulator.AddPoint(2.00, 1.00, 0.00);
			simulator.AddPoint(0.50, 0.00, 0.00);
			simulator.AddPoint(-3.00, 0.50, 0.50);
			simulator.AddPoint(-2.00, 2.00, 1.00);

			// Points for boom 2
			//
			// FrontLaser2 = 1, 1, 0
			// Console2    = 2, 1, 0
			// RigCenter2  = 0.5, 0, 0
			// RearPrism2  = -3, 0.5, 0.5
			// RearLaser2  = -2, 2, 1

			// Simulated noise with max delta 0.01 m compared to the original values
			simulator.AddPoint(1.01, 1.01, 0.00);
			// Boom 2 front points are offset by 0.01 m in X and Y from boom 1.
			simulator.AddPoint(2.01, 1.01, 0.00);
			simulator.AddPoint(0.50, 0.00, 0.00);
			simulator.AddPoint(-3.00, 0.50, 0.50);
			simulator.AddPoint(-2.00, 0.00, 1.00);
		}
    }
}
