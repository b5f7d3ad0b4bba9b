/*
 * Holds the measured points of a two-side calibration, one set per side (lasers, console, rig
 * centre point, rear prism and a front prism), together with the step the measurement has reached.
 */
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms3Booms
{
    public class BoomerFaro3Prisms3BoomsMeasureData : IMeasureData
    {
        public BoomerFaro3Prisms3BoomsState State { get; set; }

        public AcPoint RearLaser1 { get; set; }

        public AcPoint FrontLaser1 { get; set; }

        public AcPoint Console1 { get; set; }

        public AcPoint RigCentrePoint1 { get; set; }

        public AcPoint RearPrism1 { get; set; }

        public AcPoint FrontLeftPrism { get; set; }

        public AcPoint RearLaser2 { get; set; }

        public AcPoint FrontLaser2 { get; set; }

        public AcPoint Console2 { get; set; }

        public AcPoint RigCentrePoint2 { get; set; }

        public AcPoint RearPrism2 { get; set; }

        public AcPoint FrontRightPrism { get; set; }

        public BoomerFaro3Prisms3BoomsMeasureData()
        {
            // A new measurement always starts at the ReplaceFaroSpheresWithPrisms step.
            State = BoomerFaro3Prisms3BoomsState.ReplaceFaroSpheresWithPrisms;
        }

        public int StateNumber
        {
            // Exposes the step as the enum's underlying integer.
            get { return (int)State; }
        }
    }
}
