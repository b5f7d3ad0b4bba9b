/*
 * Keeps measured points in order and compares each point's length with the first point's length.
 * It also owns its own AngleCalculator instance, exposed through a property.
 */
using Atlas.Common.AcMath;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation
{
    public class DistanceCalculator : IDistanceCalculator
    {
        private readonly List<AcPoint> _points;
        private readonly AngleCalculator _angleCalculator;

        public DistanceCalculator()
        {
            _points = new List<AcPoint>();
            _angleCalculator = new AngleCalculator();
        }

        public AngleCalculator AngleCalculator => _angleCalculator;

        public void AddMeasuredPoint(AcPoint point)
        {
            _points.Add(point);
        }

        public int CalculateDistanceInMeter()
        {
            // Truncates the first point's length to whole units, so 123.98 gives 123.
            return Convert.ToInt32(Math.Floor(_points.FirstOrDefault().Length));
        }

        public IEnumerable<double> CalculateDistanceDeviationInMillimeter()
        {
            var diffList = new List<double>();

            for (var i = 1; i < _points.Count; ++i)
            {
                var point1Length = _points.First().Length;
                var point2Length = _points[i].Length;

                // Scales each length difference by 1000 and keeps its magnitude: 123.4560 against
                // 123.4548 gives 1.2.
                var diff = (point1Length - point2Length)*1000; 
                diffList.Add(Math.Abs(diff));
            }
            return diffList;
        }
    }
}
