using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer3Prisms
{
    public class Boomer3PrismsSimulatorValuesCreator : ISimulatorValuesCreator
    {
        /// <summary>
        /// Points are listed in the order the handler measures them: rear laser, front laser,
        /// console, rear prism, front prism. The left setup comes first, then the right. The rear
        /// rig prism point is repeated on both sides.
        /// </summary>
        public void FillSimulator(TotalStationSimulator simulator)
        {
            // Left total station position
            simulator.AddPoint(1, 1, 0);        // Rear laser
            simulator.AddPoint(2, 1, 0);        // Front laser
            simulator.AddPoint(0.5, 0, 0);      // Console
            simulator.AddPoint(-3, 0.5, 0.5);      // Rear rig prism
            simulator.AddPoint(-2, 2, 1);        // Front left rig prism

            // Right total station position
            simulator.AddPoint(1.01, 1.01, 0);  // Rear laser
            simulator.AddPoint(2.01, 1.01, 0);  // Front laser
            simulator.AddPoint(0.5, 0, 0);      // Console
            simulator.AddPoint(-3, 0.5, 0.5);    // Rear rig prism
            simulator.AddPoint(-2, 0, 1);      // Front right rig prism
        }
    }
}
