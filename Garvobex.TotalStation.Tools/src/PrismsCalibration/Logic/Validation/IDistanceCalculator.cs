/*
 * Collects measured points and derives a whole-meter distance and millimeter deviations, exposing
 * an angle calculator alongside.
 */
using Atlas.Common.AcMath;
using System.Collections.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation
{
    public interface IDistanceCalculator
    {
        AngleCalculator AngleCalculator { get; }

        void AddMeasuredPoint(AcPoint point);
        int CalculateDistanceInMeter();

        IEnumerable<double> CalculateDistanceDeviationInMillimeter();
    }
}
