/*
 * Builds each of the four reports (calibration, validation, deflection, precision) from measured
 * or fake data, writes it into a fresh temporary folder, and reads the file back as text to check
 * the title, the footer and the table rows. The constructor creates the folder and sets the
 * application type singleton, which the footer text reads, so every test relies on it running
 * first. Dispose removes the folder again. The Line helper rebuilds a table row in the "| cell |
 * cell |" form the written text uses. The other helpers format expected numbers the way each
 * report prints them: gon to four decimals, two-decimal rounding and whole millimetres.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using Atlas.Common.AcMath;
using Atlas.Common.ManagerUtils;
using Atlas.Common.Reporting;
using Atlas.Common.Reporting.OfficeInterop;
using Atlas.Common.Utils.Attributes;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.ApplicationTypes;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.Deflection.Logic;
using Garvobex.TotalStation.Tools.Precision;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation.Report;
using Garvobex.TotalStation.Tools.Properties;
using Xunit;
using DeflectionModel = Garvobex.TotalStation.Tools.Deflection.Model;
using PrecisionModel = Garvobex.TotalStation.Tools.Precision.Model;

namespace Garvobex.TotalStation.Tests
{
    /// <summary>
    /// Each report is made by the project's own generator or report class from measured data and saved
    /// through the Word stand-in, which writes the document as text: tables one row a line, cells between
    /// bars.
    /// </summary>
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance gives each test its own folder, and xUnit creates a new instance
        /// for every test, so runs cannot see each other's files; the precision test's Single check
        /// depends on this.
        /// </summary>
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "reports-" + Guid.NewGuid().ToString("N"));

        public ReportTests()
        {
            // Must exist before any report is written, since WriteDocument and CreateReport are
            // given paths inside it.
            Directory.CreateDirectory(_directory);
            // The footer names the application and its version.
            ApplicationTypeSingleton.Instance = new PrismsCalibrationApplicationType(new ToolsAssemblyAttributeReader());
        }

        public void Dispose()
        {
            // The recursive flag is needed because the folder still holds the written report;
            // Directory.Delete with false throws on a non-empty folder.
            Directory.Delete(_directory, true);
        }

        [Fact]
        public void CalibrationReportHoldsTheReadingsBeforeAndAfterCalibration()
        {
            var simulator = new TotalStationSimulator();
            // The Get calls below take the filled values in turn, so the order in which they are
            // called decides which value lands in an "old" field and which in a "new" one.
            new CalibrationSimulatorValuesCreator().FillSimulator(simulator);
            // Start and end times are fixed values rather than the clock, so the document is built
            // from the same input on every run.
            var measureData = new CalibrationMeasureData
            {
                OperatorName = "Alex Operator",
                Location = "Workshop 3",
                StartTime = new DateTime(2024, 3, 5, 8, 30, 0),
                EndTime = new DateTime(2024, 3, 5, 9, 15, 0),
                InitInstrumentName = simulator.GetInstrumentName(),
                InitInstrumentNumber = simulator.GetInstrumentNumber(),
                InitSoftwareVersion = simulator.GetFirmwareVersion()
            };
            // Read in the order the combined and the tilt calibration read them.
            measureData.CombinedOldInclineIndexError1 = simulator.GetInclineIndexErrors();
            measureData.CombinedOldInclineIndexError2 = simulator.GetInclineIndexErrors();
            measureData.CombinedOldVIndexError = simulator.GetVerticalIndexError();
            measureData.CombinedOldCollimationError = simulator.GetHorizontalCollimationError();
            // The "new" readings are taken only after all the "old" ones, repeating the same call
            // sequence, so each pair below compares the reading from before and from after the
            // calibration step.
            measureData.CombinedNewInclineIndexError1 = simulator.GetInclineIndexErrors();
            measureData.CombinedNewInclineIndexError2 = simulator.GetInclineIndexErrors();
            measureData.CombinedNewVIndexError = simulator.GetVerticalIndexError();
            measureData.CombinedNewCollimationError = simulator.GetHorizontalCollimationError();
            measureData.TiltOldAngleAxisFault = simulator.GetAngleAxisFault();
            measureData.TiltNewAngleAxisFault = simulator.GetAngleAxisFault();
            var fileName = Path.Combine(_directory, "CalibrationReport.doc");

            // The generator only builds the document model; nothing reaches the disk until
            // WriteDocument runs.
            var document = new CalibrationReportGenerator().CreateDocument(measureData);
            // WriteDocument reports success as a bool, which is asserted before the file is read,
            // so a failed write shows as that assertion rather than as a missing-file exception.
            var written = new WordDocumentWriter(new WordDocumentGenerator()).WriteDocument(new WriteDocumentParameters
            {
                Path = fileName,
                ReportDocument = document
            });

            Assert.True(written);
            var report = File.ReadAllText(fileName);
            // The title resource must be the very first text in the file, not merely somewhere in
            // it.
            Assert.StartsWith(Resources.TOTAL_STATION_CALIBRATION, report);
            Assert.Contains(ReportTexts.FooterText, report);
            Assert.Contains(Line(Resources.OPERATOR_NAME, "Alex Operator"), report);
            Assert.Contains(Line(Resources.LOCATION, "Workshop 3"), report);
            Assert.Contains(Line(Resources.INSTRUMENT_NAME, simulator.GetInstrumentName()), report);
            // The serial number is formatted with the invariant culture, so the expected cell does
            // not depend on the machine's number settings.
            Assert.Contains(Line(Resources.SERIAL_NUMBER, simulator.GetInstrumentNumber().ToString(CultureInfo.InvariantCulture)), report);
            Assert.Contains(Line(Resources.SOFTWARE_VERSION, simulator.GetFirmwareVersion().VersionText), report);
            // Each pair is checked as two one-cell rows, "Before: x gon" and "After: y gon", built
            // by AssertBeforeAndAfter from the radian values.
            AssertBeforeAndAfter(report, measureData.CombinedOldInclineIndexError1.LIndex, measureData.CombinedNewInclineIndexError1.LIndex);
            AssertBeforeAndAfter(report, measureData.CombinedOldInclineIndexError1.QIndex, measureData.CombinedNewInclineIndexError1.QIndex);
            AssertBeforeAndAfter(report, measureData.CombinedOldVIndexError.VIndex, measureData.CombinedNewVIndexError.VIndex);
            AssertBeforeAndAfter(report, measureData.CombinedOldCollimationError.HzCol, measureData.CombinedNewCollimationError.HzCol);
            AssertBeforeAndAfter(report, measureData.TiltOldAngleAxisFault.AxisFault, measureData.TiltNewAngleAxisFault.AxisFault);
        }

        [Fact]
        public void ValidationReportHoldsTheMeasuredDeviations()
        {
            var simulator = new TotalStationSimulator();
            new ValidationSimulatorValuesCreator().FillSimulator(simulator);
            var formsInteraction = new ResultKeepingValidationFormsInteraction();
            // The state handler gets the simulator plus small fakes: DirectInvokeHandler runs its
            // UI calls at once, and the forms interaction answers the prism choice and keeps the
            // result instead of showing it.
            var stateHandler = new ValidationStateHandler(new DirectInvokeHandler(), simulator, new Logger(), formsInteraction, new AngleCalculator(), new DistanceCalculator());
            // Check bubble, choose prism, measure the prism (four measures and the result).
            for (var step = 0; step < 3; step++)
            {
                // Each call moves the validation one state on; the third one ends in
                // DisplayResult, which stores the report data.
                stateHandler.PerformMeasurement();
            }
            var reportData = formsInteraction.ReportData;
            // A null here means the three steps did not reach the result.
            Assert.NotNull(reportData);
            var fileName = Path.Combine(_directory, "ValidationReport.doc");

            var document = new ValidationReportGenerator().CreateDocument(reportData);
            var written = new WordDocumentWriter(new WordDocumentGenerator()).WriteDocument(new WriteDocumentParameters
            {
                Path = fileName,
                ReportDocument = document
            });

            Assert.True(written);
            var report = File.ReadAllText(fileName);
            var measureData = reportData.ValidationMeasureData;
            Assert.StartsWith(Resources.TOTALSTATION_VALIDATION, report);
            Assert.Contains(ReportTexts.FooterText, report);
            // Averages are expected rounded to two decimals away from zero and followed by "
            // arcsec", e.g. 12.345 would have to appear as "12.35 arcsec".
            Assert.Contains(Line(Resources.HORIZONTAL, Rounded(measureData.AverageHorizontalDeviation) + " arcsec"), report);
            Assert.Contains(Line(Resources.VERTICAL, Rounded(measureData.AverageVerticalDeviation) + " arcsec"), report);
            // One row per single reading, numbered from 1; the unit is glued to the number for
            // degrees and spaced for millimetres.
            AssertDifferences(report, measureData.DiffHorizontalDegrees, Resources.HORIZONTAL, "°");
            AssertDifferences(report, measureData.DiffVerticalDegrees, Resources.VERTICAL, "°");
            AssertDifferences(report, measureData.DiffDistanceMillimeter, Resources.DISTANCE, " mm");
            // The distance uses the double's default ToString, so 110 is expected as "110 m" with
            // no decimals.
            Assert.Contains(Line(Resources.DISTANCE_TO_PRISM, measureData.DistanceInMeter + " m"), report);
            Assert.Contains(Line(Resources.INSTRUMENT_NAME, simulator.GetInstrumentName()), report);
            Assert.Contains(Line(Resources.SOFTWARE_VERSION, simulator.GetFirmwareVersion().VersionText), report);
        }

        [Fact]
        public void DeflectionReportHoldsTheMeasuredDeflections()
        {
            var measureData = FakeValues.CreateFakeMeasureData();
            // One finished series is added, so every boom and feed cell checked below has a
            // measured value behind it.
            measureData.FinishedSeriesList.Add(FakeValues.CreateFakeMeasureSeries());
            var rigDistances = measureData.MeasureInfo.RigDistances;
            var fileName = Path.Combine(_directory, "DeflectionReport.doc");

            // CreateReport writes the file itself; unlike the two tests above, no separate writer
            // is called.
            new DeflectionReport().CreateReport(measureData, fileName, false);

            var report = File.ReadAllText(fileName);
            Assert.StartsWith(Resources.DEFLECTION_REPORT, report);
            Assert.Contains(ReportTexts.FooterText, report);
            Assert.Contains(measureData.MeasureInfo.OperatorName, report);
            Assert.Contains(measureData.MeasureInfo.RigNumber, report);
            // Each boom distance gives two rows. The boom row is "BP" plus the 1-based index
            // followed by the boom label. The feed row is the distance to three decimals with
            // "(m)" followed by the feed label. Both rows then get one deflection cell per feed
            // distance, e.g. index 0 at 1.5 m gives "| BP1 | …" and "| 1.500 (m) | …".
            for (var boomIndex = 0; boomIndex < rigDistances.BoomDistances.Count; boomIndex++)
            {
                var boomRow = new List<string> { "BP" + (boomIndex + 1), Resources.BOOM };
                var feedRow = new List<string> { rigDistances.BoomDistances[boomIndex].ToString("0.000") + " (m)", Resources.FEED };
                for (var feedIndex = 0; feedIndex < rigDistances.FeedDistances.Count; feedIndex++)
                {
                    boomRow.Add(Millimeters(FakeValues.GetFakeDeflection(boomIndex, feedIndex, DeflectionModel.PrismType.Boom)));
                    feedRow.Add(Millimeters(FakeValues.GetFakeDeflection(boomIndex, feedIndex, DeflectionModel.PrismType.Feed)));
                }
                Assert.Contains(Line(boomRow.ToArray()), report);
                Assert.Contains(Line(feedRow.ToArray()), report);
            }
        }

        [Fact]
        public void PrecisionReportHoldsTheMeasuredHoles()
        {
            // Only the operator name and the drill plan file name are asserted; the other info
            // fields just have to be present for the report to be built.
            var measureData = new PrecisionModel.MeasureData
            {
                MeasureInfo = new PrecisionModel.MeasureInfo
                {
                    RigType = new PrecisionModel.RigType { Name = "Boomer XE3" },
                    RigNumber = "8991 7632 00",
                    OperatorName = "Alex Operator",
                    MeasurePlace = "1240",
                    Date = DateTime.Now,
                    DrillPlanFileName = "Face.xml",
                    DrillPlan = new PrecisionModel.DrillPlan(),
                    ReferenceDepth = 4.0
                }
            };
            var series = new PrecisionModel.MeasureSeries();
            // Four holes, numbered 1 to 4, lie on the line y = 1 at x = -1, 0, 1 and 2.
            for (var holeNumber = 1; holeNumber <= 4; holeNumber++)
            {
                measureData.MeasureInfo.DrillPlan.Holes.Add(new PrecisionModel.DrillPlanHole { HoleNumber = holeNumber, Position = new AcPoint(holeNumber - 2, 1, 0) });
                // Deviation 3-4-5: 5 cm per hole number; depth 1.2 cm per hole number beyond the reference.
                series.HoleMeasures.Add(new PrecisionModel.HoleMeasure
                {
                    HoleNumber = holeNumber,
                    Comment = "Comment " + holeNumber,
                    Rotation = holeNumber * 10,
                    Deviation = new AcPoint(0.03 * holeNumber, -0.04 * holeNumber, 0),
                    PositionInTotalStationSystem = new AcPoint(4.0 + 0.012 * holeNumber, 0, 0)
                });
            }
            // One series, so each hole number should appear with series ":1" in its row.
            measureData.FinishedSeriesList.Add(series);
            var fileName = Path.Combine(_directory, "PrecisionReport.doc");

            new PrecisionReport().CreateReport(measureData, fileName, false);

            var report = File.ReadAllText(fileName);
            // The depth of 4.0 + 0.012·n against the 4.0 reference depth gives the expected depth
            // cells 1.2, 2.4, 3.6 and 4.8 for holes 1 to 4.
            var depthDeviations = new[] { 1.2, 2.4, 3.6, 4.8 };
            Assert.StartsWith(Resources.PRECISION_REPORT, report);
            Assert.Contains(ReportTexts.FooterText, report);
            Assert.Contains("Alex Operator", report);
            Assert.Contains("Face.xml", report);
            // The header cells must appear in exactly this order, because Line joins them into a
            // single row string.
            Assert.Contains(Line(Resources.HOLE_NO, Resources.DISTANCE, Resources.ANGLE, Resources.DEPTH, Resources.ROTATION, Resources.COMMENT), report);
            foreach (var holeMeasure in series.HoleMeasures)
            {
                // Distance is 5·n, e.g. hole 2 deviates (0.06, -0.08) m, 0.1 m, printed as 10. The
                // angle cell takes the hole's own rounded angle, so only its formatting is
                // checked. Numbers use CurrentCulture, like the report, so the decimal separator
                // follows the machine.
                Assert.Contains(Line(
                    holeMeasure.HoleNumber + ":1",
                    (5 * holeMeasure.HoleNumber).ToString(CultureInfo.CurrentCulture),
                    holeMeasure.AngleInDegreesRounded.ToString(CultureInfo.CurrentCulture),
                    depthDeviations[holeMeasure.HoleNumber - 1].ToString(CultureInfo.CurrentCulture),
                    (holeMeasure.HoleNumber * 10).ToString(),
                    "Comment " + holeMeasure.HoleNumber), report);
            }
            // Writing the report must leave only the report file behind in the folder.
            Assert.Single(Directory.GetFiles(_directory));
        }

        private static string Line(params string[] cells)
        {
            // Line("a", "b") gives "| a | b |"; a single cell gives "| a |", which is how the
            // one-cell before/after rows are matched.
            return "| " + string.Join(" | ", cells) + " |";
        }

        private static void AssertBeforeAndAfter(string report, double radiansBefore, double radiansAfter)
        {
            // "#0.0000" keeps at least one integer digit and always four decimals, so a small
            // negative value is expected as e.g. "-0.0021" and not "-.0021".
            Assert.Contains(Line(Resources.BEFORE + ": " + TsMath.RadiansToGon(radiansBefore).ToString("#0.0000") + " gon"), report);
            Assert.Contains(Line(Resources.AFTER + ": " + TsMath.RadiansToGon(radiansAfter).ToString("#0.0000") + " gon"), report);
        }

        private static void AssertDifferences(string report, List<double> differences, string text, string unit)
        {
            // Without this, an empty list would pass because the loop never runs.
            Assert.NotEmpty(differences);
            for (var index = 0; index < differences.Count; index++)
            {
                // The label gets the 1-based reading number: index 0 is checked as "<label> 1".
                Assert.Contains(Line(text + " " + (index + 1), Rounded(differences[index]) + unit), report);
            }
        }

        private static double Rounded(double value)
        {
            // AwayFromZero makes 0.125 become 0.13, where Math.Round's default banker's rounding
            // would give 0.12.
            return Math.Round(value, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The fake deflections are heights below the first position, in metres.
        /// </summary>
        private static string Millimeters(double fakeDeflection)
        {
            // Negated, scaled to millimetres and rounded to a whole number: -0.0123 becomes 12.3,
            // then 12, printed "12".
            return ((int)Math.Round(-fakeDeflection * 1000)).ToString();
        }

        private class ToolsAssemblyAttributeReader : IEntryAssemblyAttributeReader
        {
            public string Read<TAttribute>(Func<TAttribute, string> selector) where TAttribute : Attribute
            {
                // Reads the attribute from the assembly that defines ReportTexts, so the footer's
                // name and version come from the tools assembly rather than whatever process hosts
                // the tests; a missing attribute reaches the selector as null.
                return selector(typeof(ReportTexts).Assembly.GetCustomAttribute<TAttribute>());
            }
        }

        private class DirectInvokeHandler : IInvokeHandler
        {
            public void Invoke(Action methodDelegate)
            {
                // Runs the delegate on the calling thread before returning, so each
                // PerformMeasurement finishes its UI callbacks, including DisplayResult, before
                // the test goes on.
                methodDelegate();
            }
        }

        /// <summary>
        /// Keeps the result the validation would show.
        /// </summary>
        private class ResultKeepingValidationFormsInteraction : IValidationFormsInteraction
        {
            public ValidationReportData ReportData { get; private set; }

            public BAP_PRISMTYPE GetPrismType()
            {
                // The prism is always the round one, so the choose-prism step needs no dialog.
                return BAP_PRISMTYPE.BAP_PRISM_ROUND;
            }

            public void DisplayResult(ValidationReportData measureData)
            {
                // Only the last result is kept; the test reads it after the third step.
                ReportData = measureData;
            }
        }
    }
}
