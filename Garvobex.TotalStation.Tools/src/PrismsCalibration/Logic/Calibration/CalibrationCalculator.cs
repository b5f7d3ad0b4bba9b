/*
 * Builds calibration structures from four angle readings, two per face, by averaging each face's
 * two readings field by field. Each public method pairs face1Time1 with face1Time2 to fill the
 * first slot of its result and face2Time1 with face2Time2 to fill the second, using the private
 * CalculateRawAngle, CalculateAngle and CalculateRawIncline helpers. Every averaged double goes
 * through Round, which keeps eight significant digits, while time fields are averaged with an
 * integer divisor and skip Round. The class keeps no state, so its methods can be called in any
 * order.
 */
using Garvobex.TotalStation.Lib.GeoCom;
using System;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration
{
    public class CalibrationCalculator
    {
        /// <summary>
        /// The parameters interleave faces: the first and third belong to face 1, the second and
        /// fourth to face 2. Passing them in plain reading order (face 1, face 1, face 2, face 2)
        /// would average readings from different faces.
        /// </summary>
        public TMC_SRV_HZ_COL CalculateSrvHzCol(
            TMC_GET_ANGLE_2 face1Time1,
            TMC_GET_ANGLE_2 face2Time1,
            TMC_GET_ANGLE_2 face1Time2,
            TMC_GET_ANGLE_2 face2Time2)
        {
            var srvHzCol = new TMC_SRV_HZ_COL();

            var rawAngle1 = CalculateRawAngle(face1Time1.RawAngle, face1Time2.RawAngle);
            var angle1 = CalculateAngle(face1Time1.Angle, face1Time2.Angle);

            var rawAngle2 = CalculateRawAngle(face2Time1.RawAngle, face2Time2.RawAngle);
            var angle2 = CalculateAngle(face2Time1.Angle, face2Time2.Angle);

            srvHzCol.RawAngle1 = rawAngle1;
            srvHzCol.Angle1 = angle1;

            srvHzCol.RawAngle2 = rawAngle2;
            srvHzCol.Angle2 = angle2;

            return srvHzCol;
        }

        /// <summary>
        /// Fills only the raw-angle pair; the processed Angle part of each reading is not used.
        /// </summary>
        public TMC_SRV_VER_INDEX CalculateSrvVerIndex(
            TMC_GET_ANGLE_2 face1Time1,
            TMC_GET_ANGLE_2 face2Time1,
            TMC_GET_ANGLE_2 face1Time2,
            TMC_GET_ANGLE_2 face2Time2)
        {
            var srvVerIndex = new TMC_SRV_VER_INDEX();

            var rawAngle1 = CalculateRawAngle(face1Time1.RawAngle, face1Time2.RawAngle);
            var rawAngle2 = CalculateRawAngle(face2Time1.RawAngle, face2Time2.RawAngle);

            srvVerIndex.RawAngle1 = rawAngle1;
            srvVerIndex.RawAngle2 = rawAngle2;

            return srvVerIndex;
        }

        /// <summary>
        /// Uses only the RawIncline part of each reading, averaging face 1's two readings into
        /// RawIncline1 and face 2's into RawIncline2.
        /// </summary>
        public TMC_SRV_INCLINE_INDEX CalculateSrvInclineIndex(
            TMC_GET_ANGLE_2 face1Time1,
            TMC_GET_ANGLE_2 face2Time1,
            TMC_GET_ANGLE_2 face1Time2,
            TMC_GET_ANGLE_2 face2Time2)
        {
            var srvInclineIndex = new TMC_SRV_INCLINE_INDEX();

            var rawIncline1 = CalculateRawIncline(face1Time1.RawIncline, face1Time2.RawIncline);
            var rawIncline2 = CalculateRawIncline(face2Time1.RawIncline, face2Time2.RawIncline);

            srvInclineIndex.RawIncline1 = rawIncline1;
            srvInclineIndex.RawIncline2 = rawIncline2;

            return srvInclineIndex;
        }

        /// <summary>
        /// Computes the same per-face raw and processed angle averages as CalculateSrvHzCol, but
        /// stores them in a TMC_SRV_TILT_AXIS.
        /// </summary>
        public TMC_SRV_TILT_AXIS CalculateSrvTiltAxis(
            TMC_GET_ANGLE_2 face1Time1,
            TMC_GET_ANGLE_2 face2Time1,
            TMC_GET_ANGLE_2 face1Time2,
            TMC_GET_ANGLE_2 face2Time2)
        {
            var srvTiltAxis = new TMC_SRV_TILT_AXIS();

            var rawAngle1 = CalculateRawAngle(face1Time1.RawAngle, face1Time2.RawAngle);
            var angle1 = CalculateAngle(face1Time1.Angle, face1Time2.Angle);

            var rawAngle2 = CalculateRawAngle(face2Time1.RawAngle, face2Time2.RawAngle);
            var angle2 = CalculateAngle(face2Time1.Angle, face2Time2.Angle);

            srvTiltAxis.RawAngle1 = rawAngle1;
            srvTiltAxis.Angle1 = angle1;

            srvTiltAxis.RawAngle2 = rawAngle2;
            srvTiltAxis.Angle2 = angle2;

            return srvTiltAxis;
        }

        /// <summary>
        /// Yields True only when both flags are BOOLE.True; any other value on either side, not
        /// just False, marks the combined reading invalid.
        /// </summary>
        private BOOLE IsValid(BOOLE valid1, BOOLE valid2)
        {
            if (valid1 == BOOLE.True && valid2 == BOOLE.True)
            {
                return BOOLE.True;
            }
            else
            {
                return BOOLE.False;
            }
        }

        /// <summary>
        /// The numbers are averaged even when a flag is invalid, so the result always carries
        /// values and only AngleValid shows whether both inputs were valid.
        /// </summary>
        private RAW_ANGLE CalculateRawAngle(RAW_ANGLE rawAngle1, RAW_ANGLE rawAngle2)
        {
            var rawAngle = new RAW_ANGLE();

            rawAngle.AngleValid = IsValid(rawAngle1.AngleValid, rawAngle2.AngleValid);

            // Example: HzRaw values 1.0 and 1.00000004 average to 1.00000002, which Round brings
            // to 1.0 at eight significant digits.
            var hzRaw = (rawAngle1.HzRaw + rawAngle2.HzRaw) / 2.0;
            rawAngle.HzRaw = Round(hzRaw);

            var vRaw = (rawAngle1.VRaw + rawAngle2.VRaw) / 2.0;
            rawAngle.VRaw = Round(vRaw);

            var angleAccuracyRaw = (rawAngle1.AngleAccuracyRaw + rawAngle2.AngleAccuracyRaw) / 2.0;
            rawAngle.AngleAccuracyRaw = Round(angleAccuracyRaw);

            // Time is averaged with an integer divisor and does not go through Round, unlike the
            // double fields above.
            rawAngle.AngleTime = (rawAngle1.AngleTime + rawAngle2.AngleTime) / 2;

            return rawAngle;
        }

        /// <summary>
        /// Averages two processed readings, including their nested incline, with the same
        /// arithmetic as CalculateIncline but written inline.
        /// </summary>
        private TMC_ANGLE CalculateAngle(TMC_ANGLE angle1, TMC_ANGLE angle2)
        {
            var angle = new TMC_ANGLE();

            var hz = (angle1.dHz + angle2.dHz) / 2.0;
            angle.dHz = Round(hz);

            var v = (angle1.dV + angle2.dV) / 2.0;
            angle.dV = Round(v);

            var accuracy = (angle1.dAngleAccuracy + angle2.dAngleAccuracy) / 2.0;
            angle.dAngleAccuracy = Round(accuracy);

            var angleTime = (angle1.AngleTime + angle2.AngleTime) / 2;
            angle.AngleTime = angleTime;

            var incline = new TMC_INCLINE();

            var crossIncline = (angle1.Incline.dCrossIncline + angle2.Incline.dCrossIncline) / 2.0;
            incline.dCrossIncline = Round(crossIncline);

            var lengthIncline = (angle1.Incline.dLengthIncline + angle2.Incline.dLengthIncline) / 2.0;
            incline.dLengthIncline = Round(lengthIncline);

            var accuracyIncline = (angle1.Incline.dAccuracyIncline + angle2.Incline.dAccuracyIncline) / 2.0;
            incline.dAccuracyIncline = Round(accuracyIncline);

            var inclineTime = (angle1.Incline.InclineTime + angle2.Incline.InclineTime) / 2;
            incline.InclineTime = inclineTime;

            angle.Incline = incline;

            // The face is copied from the first reading only, since both readings are expected to
            // come from the same face.
            angle.eFace = angle1.eFace;

            return angle;
        }

        /// <summary>
        /// Validity uses the same both-must-be-True rule as CalculateRawAngle, and the nested
        /// incline is averaged by CalculateIncline.
        /// </summary>
        private RAW_INCLINE CalculateRawIncline(RAW_INCLINE rawIncline1, RAW_INCLINE rawIncline2)
        {
            var rawIncline = new RAW_INCLINE();

            rawIncline.InclineValid = IsValid(rawIncline1.InclineValid, rawIncline2.InclineValid);

            var inclineHz = (rawIncline1.InclineHz + rawIncline2.InclineHz) / 2.0;
            rawIncline.InclineHz = Round(inclineHz);

            var incline = CalculateIncline(rawIncline1.Incline, rawIncline2.Incline);
            rawIncline.Incline = incline;

            return rawIncline;
        }

        private TMC_INCLINE CalculateIncline(TMC_INCLINE incline1, TMC_INCLINE incline2)
        {
            var incline = new TMC_INCLINE();

            var crossIncline = (incline1.dCrossIncline + incline2.dCrossIncline) / 2.0;
            incline.dCrossIncline = Round(crossIncline);

            var lengthIncline = (incline1.dLengthIncline + incline2.dLengthIncline) / 2.0;
            incline.dLengthIncline = Round(lengthIncline);

            var accuracyIncline = (incline1.dAccuracyIncline + incline2.dAccuracyIncline) / 2.0;
            incline.dAccuracyIncline = Round(accuracyIncline);

            var inclineTime = (incline1.InclineTime + incline2.InclineTime) / 2;
            incline.InclineTime = inclineTime;

            return incline;
        }

        /// <summary>
        /// Fixes the precision at eight significant digits for every averaged value; the rounding
        /// position returned through the out parameter is discarded.
        /// </summary>
        private double Round(double value)
        {
            const int SIG_FIGURES = 8;
            var roundPos = 0;
            return RoundSignificantDigits(value, SIG_FIGURES, out roundPos);
        }

        /// <summary>
        /// Zero, NaN and both infinities return unchanged with position 0 before sigFigures is
        /// checked, so they never throw even for an out-of-range digit count.
        /// </summary>
        private static double RoundSignificantDigits(double value, int sigFigures, out int roundingPosition)
        {
            roundingPosition = 0;

            if (value == 0.0)
                return value;

            if (double.IsNaN(value))
                return double.NaN;

            if (double.IsPositiveInfinity(value))
                return double.PositiveInfinity;

            if (double.IsNegativeInfinity(value))
                return double.NegativeInfinity;

            // Only 1 to 14 significant digits are accepted.
            if (sigFigures < 1 || sigFigures > 14)
                throw new ArgumentOutOfRangeException("sigFigures", value, "The sigFigures argument must be between 0 and 15 exclusive.");

            // The position is the number of decimals to keep. For 0.0000123456789, floor(log10) is
            // -5, giving 8 - 1 + 5 = 12, and the value rounds to 0.000012345679.
            roundingPosition = sigFigures - 1 - (int)(Math.Floor(Math.Log10(Math.Abs(value))));

            // Positions 1 to 14 round directly. Zero or negative positions (values of 10^7 and
            // above at eight digits) and positions of 15 or more use the scaling branch.
            if (roundingPosition > 0 && roundingPosition < 15)
                return Math.Round(value, roundingPosition, MidpointRounding.AwayFromZero);

            else
            {
                // Scales the magnitude to lie between 0.1 and 1 before rounding. For example,
                // 123456789.6 gives a scale of 10^9; 0.1234567896 rounds to 0.12345679, and
                // multiplying back gives 123456790.
                double scale = Math.Pow(10, Math.Ceiling(Math.Log10(Math.Abs(value))));
                return Math.Round(value / scale, sigFigures, MidpointRounding.AwayFromZero) * scale;
            }
        }
    }
}
