/*
 * Holds four tape points measured on the rear and front wheels, plus the current step of an
 * articulation-angle measurement, and derives the angle offset between the two wheel lines. Each
 * point starts unset, and assigning it marks it present. The offset is only computed once all four
 * points are present. State starts at AttachAllTapes, and StateNumber exposes it as an int.
 */
using System;
using Atlas.Common;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Maybe = Atlas.Common.Maybe<Atlas.Common.AcMath.AcPoint>;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.ArticulationAngle
{
    public class ScooptramArticulationAngleMeasureData : IMeasureData
    {
        /// <summary>
        /// The getters return default(AcPoint) for an unset point, so only these Maybe fields can
        /// tell a point that was never measured from one measured at the origin.
        /// </summary>
        private Maybe _backWheelBack = Maybe.Nothing;
        private Maybe _backWheelFront = Maybe.Nothing;
        private Maybe _frontWheelBack = Maybe.Nothing;
        private Maybe _frontWheelFront = Maybe.Nothing;

        public ScooptramArticulationAngleMeasureData() => State = ScooptramArticulationAngleState.AttachAllTapes;

        public ScooptramArticulationAngleState State { get; set; }

        public int StateNumber => (int)State;

        public AcPoint BackWheelBack
        {
            get => _backWheelBack.Fold(p => p, () => default(AcPoint));
            set => _backWheelBack = Maybe.Just(value);
        }

        public AcPoint BackWheelFront
        {
            get => _backWheelFront.Fold(p => p, () => default(AcPoint));
            set => _backWheelFront = Maybe.Just(value);
        }

        public AcPoint FrontWheelBack
        {
            get => _frontWheelBack.Fold(p => p, () => default(AcPoint));
            set => _frontWheelBack = Maybe.Just(value);
        }

        public AcPoint FrontWheelFront
        {
            get => _frontWheelFront.Fold(p => p, () => default(AcPoint));
            set => _frontWheelFront = Maybe.Just(value);
        }

        /// <summary>
        /// Each Atan gives the slope angle of one wheel's back-to-front line, and the result is
        /// rear minus front in degrees. Example: rear points (2,2) and (0,0) give atan(1) = 45°;
        /// front points (2,0) and (0,0) give 0°; the offset is 45. Atan only covers -90..90
        /// degrees, so two lines pointing opposite ways yield the same angle.
        /// </summary>
        public Atlas.Common.Maybe<double> GetArticulationAngleOffsetInDegrees()
        {
            if (!_backWheelBack.HasValue() ||
                !_backWheelFront.HasValue() ||
                !_frontWheelBack.HasValue() ||
                !_frontWheelFront.HasValue())
            {
                return Atlas.Common.Maybe<double>.Nothing;
            }

            double articulationAngleInRad1 =
                Math.Atan((BackWheelBack.Y - BackWheelFront.Y) / (BackWheelBack.X - BackWheelFront.X));
            double articulationAngleInRad2 =
                Math.Atan((FrontWheelBack.Y - FrontWheelFront.Y) / (FrontWheelBack.X - FrontWheelFront.X));
            double offsetInDegrees =
                AcCalculations2D.ConvertToDegrees(articulationAngleInRad1 - articulationAngleInRad2);

            // NaN arises when both coordinate differences of a wheel are zero (0/0). A zero X
            // difference alone gives ±Infinity, which Atan turns into ±π/2, not NaN.
            return !double.IsNaN(offsetInDegrees)
                ? Atlas.Common.Maybe<double>.Just(offsetInDegrees)
                : Atlas.Common.Maybe<double>.Nothing;
        }
    }
}
