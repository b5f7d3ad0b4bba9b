/*
 * Holds the results of one rig laser calibration run: the two console points, the laser point, and
 * whether a point was found with its quality message. The current step starts at CheckBubble and
 * is also exposed as an int through StateNumber.
 */
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.RigLaser
{
    public class RigLaserMeasureData : IMeasureData
    {
        public RigLaserMeasureData()
        {
            State = RigLaserState.CheckBubble;
        }

        public RigLaserState State { get; set; }

        public AcPoint LeftConsole { get; set; }

        public AcPoint RightConsole { get; set; }

        public AcPoint Laser { get; set; }

        public bool PointFound { get; set; }

        public string PointQualityMessage { get; set; }

        public int StateNumber => (int) State;
    }
}
