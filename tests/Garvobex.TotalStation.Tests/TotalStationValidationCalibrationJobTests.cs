/*
 * Drives the validation and the calibration job through the main window and checks the result
 * forms and the saved reports. It then tests the logic under them directly: the traffic-light
 * thresholds, the horizontal average across the full-turn wrap, the per-face averaging of the
 * calibration calculator and the refusal of an out-of-range vertical angle. The window tests
 * advance with MainWindowHarness.Step, answer each dialog a step opens through a callback, and
 * point the save dialog into a per-instance temporary folder that Dispose deletes. The other tests
 * build state handlers or calculators over the simulator, with small fakes that run UI calls at
 * once or count warnings.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Atlas.Common.Reporting;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.ApplicationTypes;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.Common.Dialogs;
using Garvobex.TotalStation.Tools.PrismsCalibration.Forms;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation.Report;
using Garvobex.TotalStation.Tools.PrismsCalibration.UserControls;
using Garvobex.TotalStation.Tools.Properties;
using Xunit;
using static Garvobex.TotalStation.Tests.UiThread;

namespace Garvobex.TotalStation.Tests
{
    /// <summary>
    /// Total station validation (Prism Calibration Tool) and total station calibration (Rig Calibration
    /// Tool), each run from its menu item over the simulated station, with the reports saved where the
    /// save dialog is pointed.
    /// </summary>
    public class TotalStationValidationCalibrationJobTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps each test's saved reports apart; xUnit creates a new
        /// instance for each test.
        /// </summary>
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "validation-" + Guid.NewGuid().ToString("N"));

        public TotalStationValidationCalibrationJobTests()
        {
            Directory.CreateDirectory(_directory);
        }

        public void Dispose()
        {
            Directory.Delete(_directory, true);
        }

        [Fact]
        public void ValidationMeasuresTheQueuedPrismFourTimesAndShowsAGreenLightAndSavesItsReport()
        {
            MainForm mainForm = MainWindowHarness.StartSimulated(new PrismsCalibrationApplicationType(new ToolsAttributeReader()));
            MainWindowHarness.Click(mainForm, "totalToolStripMenuItem");
            // The measure screen is built asynchronously, so the row count is only read once its
            // step button exists.
            UiThread.WaitUntil(() => Find<Button>(mainForm, "performStep") != null, "the measure screen");
            // The list shows one row per planned step, so this counts the steps the job will take.
            int rows = UiThread.Invoke(() => Find<ListView>(mainForm, "listViewMeasureData").Items.Count);

            MainWindowHarness.Step(mainForm);   // check bubble
            // The choose-prism dialog is accepted with its default button, so the prism it
            // preselects is used.
            MainWindowHarness.Step(mainForm, () => UiThread.AnswerDialog<ChoosePrismForm>(DialogResult.OK, form => form.AcceptButton.PerformClick()));   // choose prism
            string reportFile = Path.Combine(_directory, "ValidationReport.doc");
            string detailedResult = null;
            TrafficLightStateEnum light = TrafficLightStateEnum.Red;
            // This step opens the result form only after all the measures, so its wait gets the
            // larger limit of 120.
            MainWindowHarness.Step(mainForm, () =>   // measure prism
            {
                UiThread.WaitUntil(() => OpenForm<ValidationResultForm>() != null, "the validation result", 120);
                // The form's state is read and the save button clicked inside one UI-thread call,
                // because WinForms controls may only be touched on that thread.
                UiThread.Invoke(() =>
                {
                    var resultForm = OpenForm<ValidationResultForm>();
                    detailedResult = resultForm.DetailedResultText;
                    light = resultForm.TrafficLightState;
                    Click(resultForm, "buttonSaveReport");
                });
                // After the file dialog is answered, the test waits until the file exists and the
                // progress dialog has closed, so the file is not read while it is still being
                // written.
                AnswerFileDialog(reportFile);
                UiThread.WaitUntil(() => File.Exists(reportFile) && OpenForm<ProgressBarDialog>() == null, "the report to be written");
                // Cancel closes the result form, which lets this Step return.
                UiThread.AnswerDialog<ValidationResultForm>(DialogResult.Cancel);
            });
            // After the last step the step button is disabled, which shows the job has ended.
            bool stepEnabled = UiThread.Invoke(() => Find<Button>(mainForm, "performStep").Enabled);
            MainWindowHarness.Close(mainForm);

            Assert.Equal(4, rows);
            Assert.Equal(TrafficLightStateEnum.Green, light);
            Assert.False(stepEnabled);
            // 110 m to the first queued point; 1, 2 and 3 mm to the later ones.
            Assert.Contains(Resources.DISTANCE_TO_PRISM + ": 110 m", detailedResult);
            Assert.Contains(Resources.DISTANCE + " 3: 3 mm", detailedResult);
            // The report must state the OK verdict, the 110 m distance and the simulated
            // instrument's name.
            string report = File.ReadAllText(reportFile);
            Assert.Contains(Resources.VALIDATION_DEVIATION_OK, report);
            Assert.Contains("110 m", report);
            Assert.Contains("Simulator", report);
        }

        [Fact]
        public void CalibrationRunsCombinedAtrAndTiltOverTheQueuedReadingsAndSavesItsReport()
        {
            MainForm mainForm = MainWindowHarness.StartSimulated(new RigCalibrationInDomain());
            MainWindowHarness.Click(mainForm, "totalStationCalibrationToolStripMenuItem");
            UiThread.WaitUntil(() => Find<Button>(mainForm, "performStep") != null, "the measure screen");
            int rows = UiThread.Invoke(() => Find<ListView>(mainForm, "listViewMeasureData").Items.Count);

            // The first step opens the information dialog; the typed operator and location are
            // checked in the saved report at the end.
            MainWindowHarness.Step(mainForm, () => UiThread.AnswerDialog<EnterCalibrationInfoForm>(DialogResult.OK, form =>
            {
                Find<TextBox>(form, "textBoxOperatorName").Text = "Alex Operator";
                Find<TextBox>(form, "textBoxLocation").Text = "Workshop 3";
                form.AcceptButton.PerformClick();
            }));
            // Initialize, inclination, combined information, check face, three combined measures.
            for (int i = 0; i < 7; i++)
                MainWindowHarness.Step(mainForm);
            string combined = null;
            // The combined result form's text is captured here to check its "Before" value.
            MainWindowHarness.Step(mainForm, () => UiThread.AnswerDialog<TextResultForm>(DialogResult.OK, form => combined = Find<TextBox>(form, "textBoxContent").Text));
            // ATR information, face 1, face 2, result; tilt information and three tilt measures.
            for (int i = 0; i < 8; i++)
                MainWindowHarness.Step(mainForm);
            string tilt = null;
            // The tilt result form's text is captured here to check its "After" value.
            MainWindowHarness.Step(mainForm, () => UiThread.AnswerDialog<TextResultForm>(DialogResult.OK, form => tilt = Find<TextBox>(form, "textBoxContent").Text));
            string reportFile = Path.Combine(_directory, "CalibrationReport.doc");
            // The last step opens the save dialog, which is pointed at the test folder.
            MainWindowHarness.Step(mainForm, () => AnswerFileDialog(reportFile));
            MainWindowHarness.Close(mainForm);

            // 19 rows = 1 information + 7 + 1 combined result + 8 + 1 tilt result + 1 save, the
            // same steps this test takes.
            Assert.Equal(19, rows);
            // The queued errors in gon: vertical index −0.00003275 rad before and −0.00003232 after,
            // tilting axis 0.00000959 rad before and −0.00005318 after.
            Assert.Contains(Resources.BEFORE + ": -0.0021 gon", combined);
            Assert.Contains(Resources.AFTER + ": -0.0034 gon", tilt);
            string report = File.ReadAllText(reportFile);
            Assert.Contains("Alex Operator", report);
            Assert.Contains("Workshop 3", report);
            // The report has rows from both calibrations, so the tilt values show up next to the
            // combined ones.
            Assert.Contains(Resources.BEFORE + ": 0.0006 gon", report);
            Assert.Contains(Resources.AFTER + ": -0.0034 gon", report);
        }

        /// <summary>
        /// The averages beyond 30 arcsec recommend calibration (yellow), beyond 300 service (red), which
        /// wins; exactly 30 is within. A distance under 100 m only warns before the result.
        /// </summary>
        [Theory]
        [InlineData(29.9, -30.0, 110, TrafficLightStateEnum.Green, "VALIDATION_DEVIATION_OK", null)]
        [InlineData(45.0, -10.0, 110, TrafficLightStateEnum.Yellow, "RECOMMEND_CALIBRATION", null)]
        [InlineData(20.0, -310.0, 87, TrafficLightStateEnum.Red, "RECOMMEND_SERVICE", "The distance to the prism must not be less than 100m.")]
        public void ValidationTrafficLightFollowsTheDeviationTolerances(double horizontal, double vertical, int distance,
            TrafficLightStateEnum expectedLight, string expectedMessage, string expectedWarning)
        {
            ApplicationTypeSingleton.Instance = new PrismsCalibrationApplicationType(new ToolsAttributeReader());   // the report's footer
            // The status comes from a fresh simulator through the toolbox, which gives the result
            // form instrument data to show.
            var reportData = new ValidationReportData
            {
                TotalStationStatus = new TotalStationToolbox(new TotalStationSimulator(), new Logger()).GetTotalStationStatus(),
                ValidationMeasureData = new ValidationMeasureData { AverageHorizontalDeviation = horizontal, AverageVerticalDeviation = vertical, DistanceInMeter = distance }
            };

            // DisplayResult opens the warning box and the result form as modal dialogs, so it is
            // posted to the UI thread and the test then answers each one in the order it appears.
            UiThread.Post(() => new ValidationFormsInteraction().DisplayResult(reportData));
            string warning = null;
            if (expectedWarning != null)
                UiThread.AnswerDialog<Form>(DialogResult.OK, box => warning = Field<string>(box, "msgbox_text"));
            TrafficLightStateEnum light = TrafficLightStateEnum.Green;
            string result = null;
            // Cancel closes the result form after its light and text have been read.
            UiThread.AnswerDialog<ValidationResultForm>(DialogResult.Cancel, form => { light = form.TrafficLightState; result = form.ResultText; });

            Assert.Equal(expectedLight, light);
            // The expected message is looked up by its resource name from the inline data, so the
            // check follows the current resource text.
            Assert.EndsWith(Resources.ResourceManager.GetString(expectedMessage), result);
            // Without a warning, both sides are null and the comparison still holds.
            Assert.Equal(expectedWarning, warning?.Split('\r')[0]);
        }

        /// <summary>
        /// The horizontal deviation does not depend on where the instrument points: the simulator's
        /// readings turned so that the first lies above π, or just below a full turn, give the same
        /// average.
        /// </summary>
        [Fact]
        public void HorizontalDeviationIsTheSameWhereverTheFirstReadingLies()
        {
            double[] readings = { 0.009058411126888, 3.150629563206538, 0.009029571419425, 3.150611504863626 };
            // The modulo keeps each turned reading in [0, 2π). With a turn of 3.5 the first
            // reading becomes about 3.509, above π, and 3.1506 wraps round to about 0.367.
            double Average(double turn)
            {
                var calculator = new AngleCalculator();
                foreach (double reading in readings)
                    calculator.AddMeasuredAngle(new MeasureAngleResult { HorizontalAngle = (reading + turn) % (2 * Math.PI) });
                return calculator.CalculateAverageHorizontalDeviationInArcSeconds();
            }

            double unturned = Average(0);
            // Compared to six decimal places, so only rounding noise from the turn may differ.
            Assert.Equal(unturned, Average(3.5), 6);
            Assert.Equal(unturned, Average(2 * Math.PI - 0.0095), 6);
        }

        /// <summary>
        /// Each face's two readings are averaged on their own, to 8 significant figures; one invalid
        /// reading makes the average invalid.
        /// </summary>
        [Fact]
        public void CalibrationCalculatorAveragesEachFaceOnItsOwn()
        {
            // The same hz feeds the raw angle, the angle and the incline, and one valid flag
            // covers both the raw angle and the incline, so an invalid reading spoils both
            // averages.
            TMC_GET_ANGLE_2 Reading(double hz, double v, BOOLE valid, TMC_FACE face) => new TMC_GET_ANGLE_2
            {
                RawAngle = new RAW_ANGLE { HzRaw = hz, VRaw = v, AngleValid = valid },
                Angle = new TMC_ANGLE { dHz = hz, dV = v, eFace = face },
                RawIncline = new RAW_INCLINE { InclineHz = hz, InclineValid = valid }
            };
            var face1Time1 = Reading(4.29437701, 1.49833661, BOOLE.TRUE, TMC_FACE.TMC_FACE_1);
            var face2Time1 = Reading(1.15277948, 4.78487217, BOOLE.TRUE, TMC_FACE.TMC_FACE_2);
            // Only this face 1 reading is invalid, so only the face 1 averages should turn
            // invalid.
            var face1Time2 = Reading(4.29437446, 1.4983166, BOOLE.FALSE, TMC_FACE.TMC_FACE_1);
            var face2Time2 = Reading(1.15275364, 4.78480408, BOOLE.TRUE, TMC_FACE.TMC_FACE_2);
            var calculator = new CalibrationCalculator();

            TMC_SRV_HZ_COL hzCol = calculator.CalculateSrvHzCol(face1Time1, face2Time1, face1Time2, face2Time2);
            TMC_SRV_INCLINE_INDEX inclineIndex = calculator.CalculateSrvInclineIndex(face1Time1, face2Time1, face1Time2, face2Time2);

            // Face 1 hz: (4.29437701 + 4.29437446) / 2 = 4.294375735, expected as 4.2943757; face
            // 1 v: (1.49833661 + 1.4983166) / 2 = 1.498326605, expected as 1.4983266.
            Assert.Equal(new[] { 4.2943757, 1.4983266, 1.1527666, 4.7848381 },
                new[] { hzCol.RawAngle1.HzRaw, hzCol.RawAngle1.VRaw, hzCol.RawAngle2.HzRaw, hzCol.Angle2.dV });
            Assert.Equal(TMC_FACE.TMC_FACE_2, hzCol.Angle2.eFace);
            // RawAngle1 and RawIncline1 take the face 1 pair, so the one invalid reading makes
            // them FALSE, while face 2 stays TRUE.
            Assert.Equal(new[] { BOOLE.FALSE, BOOLE.TRUE, BOOLE.FALSE }, new[] { hzCol.RawAngle1.AngleValid, hzCol.RawAngle2.AngleValid, inclineIndex.RawIncline1.InclineValid });
        }

        /// <summary>
        /// A combined reading outside 90..110 gon is refused with a warning, and the step is taken
        /// again in the same face; one at the 90 gon bound is taken and the face changes.
        /// </summary>
        [Fact]
        public void CombinedCalibrationRepeatsAStepInTheSameFaceWhenTheVerticalAngleIsRefused()
        {
            var simulator = new TotalStationSimulator();
            var forms = new CountingCalibrationFormsInteraction();
            // The counting interaction supplies the information without a dialog and counts the
            // warnings instead of showing them.
            var stateHandler = new CalibrationStateHandler(new DirectInvokeHandler(), simulator, new Logger(), forms);
            // Information, initialize, inclination, combined information, check face.
            for (int i = 0; i < 5; i++)
                stateHandler.PerformMeasurement();
            // Two angle readings are queued for the next two steps: π rad (200 gon) first, which
            // lies outside the range, then exactly the 90 gon bound.
            simulator.AddAngle2SimulatorValues(new TMC_GET_ANGLE_2 { Angle = new TMC_ANGLE { dV = Math.PI } });
            simulator.AddAngle2SimulatorValues(new TMC_GET_ANGLE_2 { Angle = new TMC_ANGLE { dV = 1.413716694115407 } });

            stateHandler.PerformMeasurement();
            // The state, the face and the warning count are taken right after the refused reading.
            var refused = new object[] { ((CalibrationMeasureData)stateHandler.MeasureData).State, simulator.GetFace(), forms.InvalidAngleWarnings };
            stateHandler.PerformMeasurement();
            // After the accepted reading the state moves on to face 2, time 1, and the warning
            // count stays at 1.
            var taken = new object[] { ((CalibrationMeasureData)stateHandler.MeasureData).State, simulator.GetFace(), forms.InvalidAngleWarnings };

            Assert.Equal(new object[] { CalibrationState.CombinedMeasureFace1Time1, TMC_FACE.TMC_FACE_1, 1 }, refused);
            Assert.Equal(new object[] { CalibrationState.CombinedMeasureFace2Time1, TMC_FACE.TMC_FACE_2, 1 }, taken);
        }

        private class CountingCalibrationFormsInteraction : ICalibrationFormsInteraction
        {
            /// <summary>
            /// One counter for both the combined and the tilt warnings; this test only reaches the
            /// combined one.
            /// </summary>
            public int InvalidAngleWarnings { get; private set; }
            public CalibrationInformation ShowEnterInformationDialog() => new CalibrationInformation { OperatorName = "Alex Operator", Location = "Workshop 3" };
            public void ShowCombinedInvalidVerticalAngleError() => InvalidAngleWarnings++;
            public void ShowTiltInvalidVerticalAngleError() => InvalidAngleWarnings++;
            public void ShowCombinedCalibrationResult(CalibrationMeasureData measureData) { }
            public void ShowTiltCalibrationResult(CalibrationMeasureData measureData) { }
            public void SaveWordReport(ReportDocument calibrationReportDocument) { }
        }
    }
}
