/*
 * Stores the current laser-calibration step and the four tape points measured on the wheel and the
 * laser. It computes the signed angle between the wheel line and the laser line.
 */
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.Laser
{
    public class ScooptramLaserMeasureData : IMeasureData
    {
        public ScooptramLaserMeasureData() => State = ScooptramLaserState.AttachAllTapes;

        public ScooptramLaserState State { get; set; }

        public int StateNumber => (int)State;

        public AcPoint WheelBack { get; set; }

        public AcPoint WheelFront { get; set; }

        public AcPoint LaserBack { get; set; }
        
        public AcPoint LaserFront { get; set; }

        /// <summary>
        /// Both vectors run from the front tape to the back tape. The result is laser angle minus
        /// wheel angle, converted to degrees and passed through AdjustAngleToMinus179And180Degrees.
        /// Example: wheel vector at 10° and laser at 10.8° gives 0.8. Unset points are
        /// default(AcPoint).
        /// </summary>
        public double GetAngleDifferenceBetweenWheelAndLaser()
        {
            AcPoint scooptramVec = WheelBack - WheelFront;
            AcPoint laserVec = LaserBack - LaserFront;
            return AcCalculations2D.AdjustAngleToMinus179And180Degrees(AcCalculations2D.ConvertToDegrees(laserVec.GetAngleInXYplane() - scooptramVec.GetAngleInXYplane()));
        }
    }
}
