/*
 * Records single hole measurements and keeps, per hole number, a 1-based repeat count that tells
 * several measurements of the same hole apart. The collection counts measurements per hole and,
 * when one is removed, shifts the later repeats down so the numbering stays without gaps.
 */
using Atlas.Common.AcMath;
using System;
using System.Collections.Generic;

namespace Garvobex.TotalStation.Tools.Precision.Model
{
    public class HoleMeasure
    {
        public int HoleNumber { get; set; }
        public int HoleNumberRepeat { get; set; } = 1;

        public string Comment { get; set; } = "";
        public int? Rotation { get; set; } = null;

        public AcPoint Deviation { get; set; } = new AcPoint();
        public AcPoint PositionInTotalStationSystem { get; set; } = new AcPoint();

        /// <summary>
        /// For example, the second measurement of hole 5 gives "5:2".
        /// </summary>
        public string HoleNumberString => HoleNumber.ToString() + ":" + HoleNumberRepeat.ToString();
        /// <summary>
        /// The deviation length is multiplied by 100 and rounded to one decimal, so a length of
        /// 0.0234 gives 2.3.
        /// </summary>
        public double DistanceInCmRounded { get { return Math.Round(Deviation.Length * 100, 1); } }
        public double AngleInDegreesRounded
        {
            get
            {
                // The deviation's angle in the XY plane is converted to degrees, brought into the
                // 0 to 359 range and rounded to a whole number.
                return Math.Round(AcCalculations2D.AdjustAngleToZeroAnd359Degrees(AcCalculations2D.ConvertToDegrees(Deviation.GetAngleInXYplane())));
            }
        }
        /// <summary>
        /// The depth is taken from the X coordinate of the total station position.
        /// </summary>
        public double MeasuredDepth => PositionInTotalStationSystem.X;
    }

    public class HoleMeasureCollection : List<HoleMeasure>
    {
        public bool IsHoleMeasuredAtleastOnce(int holeNumber)
        {
            foreach (var holeMeasure in this)
            {
                if (holeMeasure.HoleNumber == holeNumber)
                {
                    return true;
                }
            }
            return false;
        }

        public int GetHoleRepeatByHoleNumber(int holeNumber)
        {
            int holeMeasureCount = 0;
            foreach (var holeMeasure in this)
            {
                if (holeMeasure.HoleNumber == holeNumber)
                {
                    ++holeMeasureCount;
                }
            }
            return holeMeasureCount;
        }

        /// <summary>
        /// Remove measure and fix hole repeat for other measures
        /// </summary>
        public void RemoveMeasureAndFixHoleRepeat(HoleMeasure holeMeasure)
        {
            int removedHoleNumber = holeMeasure.HoleNumber;
            int removedHoleRepeat = holeMeasure.HoleNumberRepeat;
            // List.Remove finds the item through Equals, which HoleMeasure does not override, so
            // only this exact instance is removed.
            Remove(holeMeasure);
            DecreaseHoleRepeat(removedHoleNumber, removedHoleRepeat);
        }

        private void DecreaseHoleRepeat(int holeNumber, int holeRepeat)
        {
            foreach (var holeMeasure in this)
            {
                // For example, with repeats 1, 2 and 3 for a hole, removing repeat 2 turns 3 into
                // 2 and leaves 1 and 2.
                if (holeMeasure.HoleNumber == holeNumber && holeMeasure.HoleNumberRepeat > holeRepeat)
                {
                    holeMeasure.HoleNumberRepeat -= 1;
                }
            }
        }
    }
}
