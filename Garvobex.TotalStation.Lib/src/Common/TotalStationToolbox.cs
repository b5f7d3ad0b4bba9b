using System;
using System.Globalization;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;

namespace Garvobex.TotalStation.Lib.Common
{
    /// <summary>
    /// Instrument routines made of several ITotalStation calls, shared by the measure steps. None of
    /// them measures a point, so each step measures exactly the points it asks for.
    /// </summary>
    public class TotalStationToolbox
    {
        private readonly ITotalStation _totalStation;
        private readonly ILogger _logger;

        public TotalStationToolbox(ITotalStation totalStation, ILogger logger)
        {
            _totalStation = totalStation;
            _logger = logger;
        }

        /// <summary>
        /// Turns the instrument's horizontal frame about its vertical axis so that the direction from
        /// first to second, turned counterclockwise by additionalRotationRadians, becomes the X axis.
        /// For example left to right with a quarter turn makes X point forward. Both points are
        /// rewritten into the new frame, and the instrument's orientation is changed by the same
        /// angle, so later measurements come in that frame too. Heights are unchanged.
        /// </summary>
        public void AdjustOrientationAngleAccordingToMeasuredPoints(ref AcPoint first, ref AcPoint second, double additionalRotationRadians = 0)
        {
            var direction = second - first;
            var newXAxisAngle = direction.GetAngleInXYplane() + additionalRotationRadians;

            first = RotateAroundVerticalAxis(first, -newXAxisAngle);
            second = RotateAroundVerticalAxis(second, -newXAxisAngle);

            // Horizontal angles run clockwise, against the XY angle, so the frame turned by
            // -newXAxisAngle reads every direction newXAxisAngle more than before.
            var currentHorizontalAngle = _totalStation.MeasureAngle().HorizontalAngle;
            var newHorizontalAngle = AcCalculations2D.AdjustAngleToZeroAnd359Radians(currentHorizontalAngle + newXAxisAngle);
            _totalStation.SetHorizontalOrientationAngle(newHorizontalAngle);

            _logger.LogLine("Orientation turned by " + AcCalculations2D.ConvertToDegrees(newXAxisAngle).ToString("0.0000", CultureInfo.InvariantCulture) + " degrees");
        }

        private static AcPoint RotateAroundVerticalAxis(AcPoint point, double angle)
        {
            var cos = Math.Cos(angle);
            var sin = Math.Sin(angle);
            return new AcPoint(point.X * cos - point.Y * sin, point.X * sin + point.Y * cos, point.Z);
        }

        /// <summary>
        /// Selects the prism, searches for it in a window of searchRangeDegrees in both directions
        /// centred where the instrument points now, and fine-adjusts onto it.
        /// </summary>
        public void AimAtPrismInTotalStationDirection(PrismSettings prism, double searchRangeDegrees)
        {
            _totalStation.SetPrismSettings(prism);

            var current = _totalStation.MeasureAngle();
            var range = AcCalculations2D.ConvertToRadians(searchRangeDegrees);
            var searchWindow = new SearchWindow
            {
                CenterHorizontalAngle = current.HorizontalAngle,
                CenterVerticalAngle = current.VerticalAngle,
                HorizontalRange = range,
                VerticalRange = range
            };
            _totalStation.SearchWindowForPrism(searchWindow);
            _totalStation.FineAdjust();
        }

        /// <summary>
        /// Reads every part of the status report from the instrument.
        /// </summary>
        public TotalStationStatus GetTotalStationStatus()
        {
            return new TotalStationStatus
            {
                Battery = _totalStation.CheckPower(),
                InstrumentName = _totalStation.GetInstrumentName(),
                InstrumentNumber = _totalStation.GetInstrumentNumber(),
                FirmwareVersion = _totalStation.GetFirmwareVersion(),
                GeoComVersion = _totalStation.GetGeoComVersion(),
                Channel = _totalStation.GetTotalStationChannelStatus(),
                DeviceConfiguration = _totalStation.GetDeviceConfiguration(),
                HasGeoComRoboticLicense = _totalStation.HasGeoComRoboticLicense(),
                InternalTemperature = _totalStation.GetInternalTemperature()
            };
        }

        /// <summary>
        /// Turns the telescope to the other face, aimed in the same direction: half a turn
        /// horizontally and the vertical angle mirrored.
        /// </summary>
        public void TurnAround()
        {
            var current = _totalStation.MeasureAngle();
            _totalStation.MakePositioning(current.HorizontalAngle + Math.PI, 2 * Math.PI - current.VerticalAngle);
        }
    }
}
