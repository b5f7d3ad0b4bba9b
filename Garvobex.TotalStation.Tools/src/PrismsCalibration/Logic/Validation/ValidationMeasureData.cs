/*
 * Holds one validation run's state and results. The constructor starts at the bubble check with
 * empty, non-null lists, and StateNumber exposes the state's enum value, which the presenter
 * passes to list view item creation.
 */
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

using System.Collections.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation
{
    public class ValidationMeasureData : IMeasureData
    {
        public ValidationMeasureData()
        {
            State = ValidationState.CheckBubble;
            DiffHorizontalDegrees = new List<double>();
            DiffVerticalDegrees = new List<double>();
            DiffDistanceMillimeter = new List<double>();
        }

        public ValidationState State { get; set; }

        public List<double> DiffHorizontalDegrees { get; set; }

        public List<double> DiffVerticalDegrees { get; set; }

        public List<double> DiffDistanceMillimeter { get; set; }

        public double AngleDiffFromHorizontalPlaneDegrees { get; set; }

        public double AverageHorizontalDeviation { get; set; }

        public double AverageVerticalDeviation { get; set; }

        public int DistanceInMeter { get; set; }

        /// <summary>
        /// Example: a state whose underlying value is 2 reports 2, so reordering ValidationState
        /// changes these numbers.
        /// </summary>
        public int StateNumber => (int)State;
    }
}
