/*
 * Preloads a total station simulator with canned prism points and angle readings for the
 * validation flow. Four points and seven angle results are enqueued in groups, each group starting
 * with a point followed by its angle readings. Consecutive groups share an angle value, so the
 * second reading of one group reappears as the first reading of the next. Every angle reading has
 * SlopeDistanceIsValid false and a slope distance of zero. Readings are queued, so reordering the
 * Enqueue calls changes which reading each measurement receives.
 */
using System;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation
{
    public class ValidationSimulatorValuesCreator : ISimulatorValuesCreator
    {
        public void FillSimulator(TotalStationSimulator simulator)
        {
            // The four points lie on the X axis, each 0.001 further out than the one before, so
            // successive measures differ only slightly in distance.
            var prism1Measure1 = new Atlas.Common.AcMath.AcPoint { X = 110, Y = 0, Z = 0 };
            var prism2Measure1 = new Atlas.Common.AcMath.AcPoint { X = 110.001, Y = 0, Z = 0 };
            var prism3Measure1 = new Atlas.Common.AcMath.AcPoint { X = 110.002, Y = 0, Z = 0 };
            var prism4Measure1 = new Atlas.Common.AcMath.AcPoint { X = 110.003, Y = 0, Z = 0 };  //  <-- Not necessary but good to have so we can always take one more measure if necessary.

            var prism1Angle1 = new MeasureAngleResult
            {
                HorizontalAngle = 0.009058411126888,
                VerticalAngle = 1.662770859390344,
                SlopeDistance = 0,
                SlopeDistanceIsValid = false
            };

            var prism2Angle1 = new MeasureAngleResult
            {
                HorizontalAngle = 3.150629563206538,
                VerticalAngle = 4.620397971871489,
                SlopeDistance = 0,
                SlopeDistanceIsValid = false
            };

            var prism1Angle2 = new MeasureAngleResult
            {
                HorizontalAngle = 0.009029571419425,
                VerticalAngle = 1.662802109352166,
                SlopeDistance = 0,
                SlopeDistanceIsValid = false
            };

            var prism2Angle2 = new MeasureAngleResult
            {
                HorizontalAngle = 3.150611504863626,
                VerticalAngle = 4.620344880147071,
                SlopeDistance = 0,
                SlopeDistanceIsValid = false
            };

            simulator.MeasurePointsQueue.Enqueue(prism1Measure1);
            simulator.MeasureAnglesQueue.Enqueue(prism1Angle1);
            simulator.MeasureAnglesQueue.Enqueue(prism2Angle1);

            simulator.MeasurePointsQueue.Enqueue(prism2Measure1);
            simulator.MeasureAnglesQueue.Enqueue(prism2Angle1);
            simulator.MeasureAnglesQueue.Enqueue(prism1Angle2);

            simulator.MeasurePointsQueue.Enqueue(prism3Measure1);
            simulator.MeasureAnglesQueue.Enqueue(prism1Angle2);
            simulator.MeasureAnglesQueue.Enqueue(prism2Angle2);

            // The last group carries a single angle reading, making seven angles in all against
            // four points.
            simulator.MeasurePointsQueue.Enqueue(prism4Measure1);
            simulator.MeasureAnglesQueue.Enqueue(prism2Angle2);
        }

        private double Turn180Degrees(double angle)
        {
            return Math.PI * 2 - angle;
        }

        private double Turn360Degrees(double angle)
        {
            return Math.PI * 2 * 2 - angle;
        }
    }
}
