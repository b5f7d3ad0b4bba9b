/*
 * Holds the direction calibration's current step, its four measured points and the angles derived
 * from them. A new instance starts at CheckBubble. StateNumber is State's integer value, and
 * DirectionStateHandler fills the angles in degrees.
 */
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Direction
{
    public class DirectionMeasureData : IMeasureData
    {
        public DirectionState State { get; set; }

        public AcPoint Direction1 { get; set; }
        public AcPoint Direction2 { get; set; }
        public AcPoint Direction3 { get; set; }
        public AcPoint Direction4 { get; set; }
        public double HorizontalAngleInDegrees { get; set; }
        public double VerticalAngle1InDegrees { get; set; }
        public double VerticalAngle2InDegrees { get; set; }

        public DirectionMeasureData()
        {
            State = DirectionState.CheckBubble;
        }

        public int StateNumber => (int)State;
    }
}
