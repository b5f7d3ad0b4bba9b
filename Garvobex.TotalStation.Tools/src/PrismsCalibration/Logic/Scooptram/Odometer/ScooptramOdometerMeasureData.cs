/*
 * Holds the positions and odometer readings captured during the Scooptram odometer calibration,
 * and turns them into a coefficient; State tracks the current step, starting at AttachTape.
 */
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Atlas.Common.AcMath;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.Odometer
{
    public class ScooptramOdometerMeasureData : IMeasureData
    {
        public ScooptramOdometerMeasureData()
        {
            State = ScooptramOdometerState.AttachTape;
        }

        public ScooptramOdometerState State { get; set; }

        public int StateNumber => (int)State;

        public AcPoint StartPosition { get; set; }
        public AcPoint EndPosition { get; set; }

        public double RcsOdometerStartValue { get; set; }
        public double RcsOdometerEndValue { get; set; }

        public double GetOdometerCoefficient()
        {
            // Straight-line distance per odometer count, e.g. positions 4 apart with readings 100
            // and 180 give 4 / 80 = 0.05; equal readings yield Infinity or NaN.
            return (EndPosition - StartPosition).Length / (RcsOdometerEndValue - RcsOdometerStartValue);
        }
    }
}
