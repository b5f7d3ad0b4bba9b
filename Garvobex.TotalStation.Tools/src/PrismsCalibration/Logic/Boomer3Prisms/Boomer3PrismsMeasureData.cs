/*
 * Holds the points gathered during a three-prism calibration in two sets, suffixed 1 and 2, one
 * for each measuring pass. It also holds the current step of the procedure.
 */
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer3Prisms
{
    public class Boomer3PrismsMeasureData : IMeasureData
    {
        public Boomer3PrismsState State { get; set; }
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

        public Boomer3PrismsMeasureData()
        {
            // A new record starts at the TotalStationToTheLeft step.
            State = Boomer3PrismsState.TotalStationToTheLeft;
        }

        /// <summary>
        /// Exposes the step as its underlying integer, the same form the state infos use as their
        /// key.
        /// </summary>
        public int StateNumber => (int) State;
    }
}
