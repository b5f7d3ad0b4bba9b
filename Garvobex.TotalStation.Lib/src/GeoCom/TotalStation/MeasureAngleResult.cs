/*
 * Holds one angle measurement: horizontal and vertical angles, slope distance and a flag telling
 * whether that distance is valid.
 */
using System;

namespace Garvobex.TotalStation.Lib.GeoCom.TotalStation {

    [Serializable]
    public class MeasureAngleResult {
        public bool SlopeDistanceIsValid { get; set; }
        public double HorizontalAngle { get; set; }
        public double VerticalAngle { get; set; }
        public double SlopeDistance { get; set; }
    }
}
