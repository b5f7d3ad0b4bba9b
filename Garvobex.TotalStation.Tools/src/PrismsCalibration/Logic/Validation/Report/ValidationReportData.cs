/*
 * Builds the rows of the validation result from a measurement-data object and a total station
 * status, both of which must be set before GetResultRows or GetResultString is called.
 * GetResultRows lays out sections in a fixed order: a result heading, the average deviations with
 * a recommendation, the per-measure differences from the initial measure, measurement info, and
 * instrument details. Blank rows separate the sections. GetResultString flattens the same rows
 * into one string with ": " between cells, while the report generator places them in a table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Atlas.Common.Reporting.DataStructures.Tabular;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation.Report
{
    public class ValidationReportData
    {
        private readonly RowConversion _rowConversion = new RowConversion();

        public TotalStationStatus TotalStationStatus { get; set; }
        public ValidationMeasureData ValidationMeasureData { get; set; }

        public string GetResultString()
        {
            var rowList = GetResultRows();
            return _rowConversion.ConvertToSingleString(rowList, cellSeparator: ": ");
        }

        public List<Row> GetResultRows()
        {
            var rows = new List<Row>();
            rows.Add(new Row(Resources.RESULT.ToUpper()));
            rows.Add(new Row());
            rows.AddRange(BuildAverageDeviation());
            rows.AddRange(BuildDifferenceFromInitialMeasure());
            rows.AddRange(BuildMeasureInfo());
            rows.AddRange(BuildTotalStationInformation());
            return rows;
        }

        private List<Row> BuildAverageDeviation()
        {
            var rows = new List<Row>();
            rows.Add(new Row(Resources.AVERAGE_DEVIATION.ToUpper()));
            // Deviations are shown in arcseconds rounded to two decimals, while the recommendation
            // decider below receives the unrounded values.
            rows.Add(new Row(Resources.HORIZONTAL, Round(ValidationMeasureData.AverageHorizontalDeviation) + " arcsec"));
            rows.Add(new Row(Resources.VERTICAL, Round(ValidationMeasureData.AverageVerticalDeviation) + " arcsec"));

            rows.AddRange(BuildCalibrationRecommendation());

            return rows;
        }

        private List<Row> BuildCalibrationRecommendation()
        {
            var rows = new List<Row>();
            var decider = new CalibrationRecommendationDecider(ValidationMeasureData.AverageHorizontalDeviation,
                ValidationMeasureData.AverageVerticalDeviation);


            string calibrationRecommendationMessage = decider.GetRecommendationMessage();
            rows.Add(new Row(calibrationRecommendationMessage));
            rows.Add(new Row());

            return rows;
        }

        private List<Row> BuildDifferenceFromInitialMeasure()
        {
            var rows = new List<Row>();
            rows.Add(new Row(Resources.DIFFERENCES_FROM_INITAL_MEASURE.ToUpper()));
            // Each list gives one row per value; an empty list gives no rows, but its blank
            // separator row is still added.
            rows.AddRange(AddDiffs(ValidationMeasureData.DiffHorizontalDegrees, Resources.HORIZONTAL, "°"));
            rows.Add(new Row());
            rows.AddRange(AddDiffs(ValidationMeasureData.DiffVerticalDegrees, Resources.VERTICAL, "°"));
            rows.Add(new Row());
            rows.AddRange(AddDiffs(ValidationMeasureData.DiffDistanceMillimeter, Resources.DISTANCE, " mm"));
            rows.Add(new Row());
            return rows;
        }

        private List<Row> BuildMeasureInfo()
        {
            var rows = new List<Row>();
            rows.Add(new Row(Resources.MEASURE_INFO.ToUpper()));
            rows.Add(new Row(Resources.DIFFERENCE_FROM_HORIZONTAL_PLANE,
                Round(ValidationMeasureData.AngleDiffFromHorizontalPlaneDegrees) + "°"));
            // Distance is shown in metres and, like the angle above, rounded to two decimals by
            // Round.
            rows.Add(new Row(Resources.DISTANCE_TO_PRISM, Round(ValidationMeasureData.DistanceInMeter) + " m"));
            rows.Add(new Row());
            return rows;
        }

        private List<Row> BuildTotalStationInformation()
        {
            var rows = new List<Row>();
            rows.Add(new Row(Resources.TOTAL_STATION.ToUpper()));
            rows.Add(new Row(Resources.INSTRUMENT_NAME, TotalStationStatus.InstrumentName));
            rows.Add(new Row(Resources.SERIAL_NUMBER, TotalStationStatus.InstrumentNumber.ToStringInvariant()));
            rows.Add(new Row(Resources.SOFTWARE_VERSION, TotalStationStatus.FirmwareVersion.VersionText));
            rows.Add(new Row(Resources.CHANNEL_NUMBER, TotalStationStatus.Channel.NumberString));
            rows.Add(new Row(Resources.CHANNEL_MODE, TotalStationStatus.Channel.ChannelModeText));
            return rows;
        }

        private double Round(double inputValue)
        {
            // Midpoints round away from zero instead of to even, so 0.125 becomes 0.13 and -0.125
            // becomes -0.13.
            return System.Math.Round(inputValue, 2, System.MidpointRounding.AwayFromZero);
        }

        private List<Row> AddDiffs(List<double> diffs, string text, string unit)
        {
            // The Select index gives 1-based labels: diffs [0.01234, -0.5] with text "Horizontal"
            // and unit "°" give rows "Horizontal 1" / "0.01°" and "Horizontal 2" / "-0.5°", with
            // the number written in the current culture's format.
            return diffs.Select((diff, i) => new Row(text + " " + (i + 1), Round(diff) + unit)).ToList();
        }
    }
}
