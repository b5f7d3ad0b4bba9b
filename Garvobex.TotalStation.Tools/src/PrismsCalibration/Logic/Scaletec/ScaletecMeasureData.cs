/*
 * Holds the points gathered in one Scaletec calibration run and the current step, which starts at
 * CheckBubble. The state handler fills in the laser points first, derives RigCentrePoint from
 * them, and stores both prisms relative to that centre.
 */
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scaletec
{
    public class ScaletecMeasureData : IMeasureData
    {
        public ScaletecMeasureData()
        {
            State = ScaletecState.CheckBubble;
        }

        public ScaletecState State { get; set; }

        public AcPoint RearLaser { get; set; }

        public AcPoint FrontLaser { get; set; }

        public AcPoint SideLaser { get; set; }

        public AcPoint LeftPrism { get; set; }

        public AcPoint RightPrism { get; set; }

        public AcPoint RigCentrePoint { get; set; }

        public int StateNumber => (int) State;
    }
}
