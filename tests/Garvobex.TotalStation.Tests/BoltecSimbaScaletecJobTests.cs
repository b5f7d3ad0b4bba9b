using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.ApplicationTypes;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.PrismsCalibration.Forms;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoltecCabletecSimba;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Direction;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;
using Garvobex.TotalStation.Tools.PrismsCalibration.UserControls;
using Garvobex.TotalStation.Tools.PrismsCalibration.UserControls.Simba;
using Garvobex.TotalStation.Tools.Properties;
using Xunit;
using static Garvobex.TotalStation.Tests.UiThread;

namespace Garvobex.TotalStation.Tests
{
    /// <summary>
    /// Boltec (height adjusted, 3D prism, direction), Cabletec/Simba (3D prism, direction) and
    /// Scaletec, run from the Prism Calibration Tool's main window in Simulated mode.
    /// </summary>
    public class BoltecSimbaScaletecJobTests
    {
        [Fact]
        public void BoltecHeightAdjustedLowersTheRigCentreByTheOffsetsAndWritesThePrismsToTheDatabaseFile()
        {
            string file = NewDatabaseFilePath();
            MainForm mainForm = MainWindowHarness.StartSimulated(new PrismsCalibrationApplicationType(new ToolsAttributeReader()));
            PerformMeasureUserControl control = OpenMeasure(mainForm, "boltecHeightAdjustedToolStripMenuItem");

            Steps(mainForm, 3); // bubble, rear and front direction tapes
            MainWindowHarness.Step(mainForm, () => UiThread.AnswerDialog<EnterOffsetValueForm>(DialogResult.OK, form =>
            {
                form.Controls["textBoxOffsetValue"].Text = "54,2";
                ((Button)form.Controls["buttonOK"]).PerformClick();
            }));
            Steps(mainForm, 2); // left and right prism
            MainWindowHarness.Step(mainForm, () => AnswerFileDialog(file));
            List<string> results = Results(control);
            MainWindowHarness.Close(mainForm);

            // Rig centre (0.5, 0, 0) lowered by 54.2 + 139 + 206.8 mm = 0.4 m.
            Assert.Equal("(X : -3.500, Y : 0.500, Z : 0.900)", results[4]);
            Assert.Equal("(X : -2.500, Y : -0.500, Z : 1.400)", results[5]);
            AssertDatabaseFile(file, "-3.500000E+000", "5.000000E-001", "9.000000E-001", "-2.500000E+000", "-5.000000E-001", "1.400000E+000");
        }

        /// <summary>
        /// Three prisms in two sequences: the first stores the measurement model where the wizard
        /// says, the second continues from it and writes both sides and the centre prism.
        /// </summary>
        [Fact]
        public void Simba3DPrismInTwoSequencesStoresTheModelThenContinuesFromItAndWritesTheDatabaseFile()
        {
            string file = NewDatabaseFilePath();
            string model = Path.Combine(Path.GetDirectoryName(file), "rig.msm");
            MainForm mainForm = MainWindowHarness.StartSimulated(new PrismsCalibrationApplicationType(new ToolsAttributeReader()));

            MainWindowHarness.Click(mainForm, "boltec3DAdjustedToolStripMenuItem");
            Form wizard = WaitForDialog<GatherMeasurementParametersWizard>(answeringMessageBoxes: true);
            ClickButton(wizard, Resources.WIZARD_NEW_MEASURE);
            UiThread.Invoke(() =>
            {
                Control page = Descendants(wizard).OfType<NewMeasurementControl>().Single();
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page.Controls.Find("_utilizeThreePrisms", true)[0], new object[] { EventArgs.Empty });
                page.Controls.Find("_savePath", true)[0].Text = model;
                page.Controls.Find("_offsetX", true)[0].Text = "10";
                page.Controls.Find("_offsetZ", true)[0].Text = "100";
            });
            ClickButton(wizard, Resources.WIZARD_FINISH);
            PerformMeasureUserControl control = MeasureScreen(mainForm);
            Steps(mainForm, 7); // rig level, bubble, rear and front tapes, zero, left and centre prisms
            MainWindowHarness.Step(mainForm, () => UiThread.AnswerMessageBox(DialogResult.OK)); // stored

            MainWindowHarness.Click(mainForm, "simbaCabletecToolStripMenuItem1");
            wizard = WaitForDialog<GatherMeasurementParametersWizard>(answeringMessageBoxes: true);
            ClickButton(wizard, Resources.WIZARD_CONTINUE_MEASUREMENT); // the stored model is preset
            ClickButton(wizard, Resources.WIZARD_FINISH);
            UiThread.AnswerMessageBox(DialogResult.OK); // erase the data measured
            UiThread.WaitUntil(() => control.Controls.Find("currentStep", true)[0].Text == Resources.CHECK_RIG_LEVEL, "the second sequence");
            Steps(mainForm, 7); // rig level, bubble, rear and front tapes, zero, right and centre prisms
            MainWindowHarness.Step(mainForm, () => AnswerFileDialog(file));
            List<string> results = Results(control);
            MainWindowHarness.Close(mainForm);

            // Rig centre (0.5, 0, 0) less the offset (0.01, 0, 0.1) in both sequences.
            Assert.Equal("(X : -3.490, Y : 0.500, Z : 0.600)", results[5]); // left, from the first
            Assert.Equal("(X : -3.490, Y : 0.500, Z : 0.600)", results[6]);
            Assert.Equal("(X : -2.490, Y : -0.500, Z : 1.100)", results[8]);
            AssertDatabaseFile(file, "-3.490000E+000", "5.000000E-001", "6.000000E-001", "-3.490000E+000", "5.000000E-001", "6.000000E-001",
                "-2.490000E+000", "-5.000000E-001", "1.100000E+000");
        }

        /// <summary>
        /// The first tape pair gives the vertical angle; the second the horizontal and vertical angle
        /// against the first. Nothing is exported; the step button is off when finished.
        /// </summary>
        [Theory]
        [InlineData("simbaDirectionToolStripMenuItem")]
        [InlineData("boltecDirectionToolStripMenuItem")]
        public void DirectionMeasuresTheAnglesBetweenTheTwoTapePairs(string menuItemName)
        {
            MainForm mainForm = MainWindowHarness.StartSimulated(new PrismsCalibrationApplicationType(new ToolsAttributeReader()));
            PerformMeasureUserControl control = OpenMeasure(mainForm, menuItemName);

            Steps(mainForm, 5);
            List<string> results = Results(control);
            bool canStep = UiThread.Invoke(() => control.Controls.Find("performStep", true)[0].Enabled);
            MainWindowHarness.Close(mainForm);

            Assert.Equal("(H: 0°, V: -5.71°)", results[2]);
            Assert.Equal("(H: -5.71°, V: 5.68°)", results[4]);
            Assert.False(canStep);
        }

        [Fact]
        public void ScaletecTakesTheRigCentreFromTheSideAndFrontLasersAndWritesThePrismsToTheDatabaseFile()
        {
            string file = NewDatabaseFilePath();
            MainForm mainForm = MainWindowHarness.StartSimulated(new PrismsCalibrationApplicationType(new ToolsAttributeReader()));
            PerformMeasureUserControl control = OpenMeasure(mainForm, "scaletecToolStripMenuItem");

            Steps(mainForm, 6); // bubble, rear, front and side lasers, left and right prism
            MainWindowHarness.Step(mainForm, () => AnswerFileDialog(file));
            List<string> results = Results(control);
            MainWindowHarness.Close(mainForm);

            // Rig centre: X of the side laser (0.5), Y and Z of the front laser (1, 0).
            Assert.Equal("(X : -3.500, Y : -0.500, Z : 0.500)", results[4]);
            Assert.Equal("(X : -2.500, Y : -1.500, Z : 1.000)", results[5]);
            AssertDatabaseFile(file, "-3.500000E+000", "-5.000000E-001", "5.000000E-001", "-2.500000E+000", "-1.500000E+000", "1.000000E+000");
        }

        /// <summary>
        /// The second sequence's centre prism must lie within the accepted difference of the stored
        /// one: beyond it the step is refused and stays; within it both sides and the centre are
        /// moved by half the difference.
        /// </summary>
        [Fact]
        public void ContinuedSimbaMeasurementRefusesACentrePrismBeyondTheAcceptedDifferenceAndSplitsASmallerOne()
        {
            var model = new BoltecCabletecSimbaMeasurementModel
            {
                UtilizeThreePrisms = true, BeginMeasurementsOnTheLeftSideOfTheRig = true, AcceptableCenterPrismDifference = 3.5,
                LeftRightPrism = new AcPoint(-3.5, 0.5, 0.5), TopCenterPrism = new AcPoint(-2.5, 0, 1.5)
            };
            // Rear and front tapes, zero prism, right prism, centre prism 10 mm off, then 2 mm off.
            var handler = new BoltecCabletecSimbaStateHandler(new DirectInvokeHandler(), Simulator(1, 1, 0, 2, 1, 0, 0.5, 0, 0, -2, -0.5, 1, -2, 0.01, 1.5, -2, 0.002, 1.5),
                new Logger(), new BoltecCabletecSimbaSettings(), model);
            var errors = new List<MeasuringMessageType>();
            handler.MeasuringMessageChanged += (type, message) => { if (message != null) errors.Add(type); };
            var data = (BoltecCabletecSimbaMeasureData)handler.MeasureData;

            for (int i = 0; i < 7; i++)
                handler.PerformMeasurement();
            Assert.Equal(MeasuringMessageType.Error, Assert.Single(errors));
            Assert.Equal(BoltecCabletecSimbaState.CenterPrism, data.State);
            Assert.Equal(10, data.MeasureDiscrepancyMillimeter);

            handler.PerformMeasurement();
            Assert.Equal(BoltecCabletecSimbaState.MeasureFinished, data.State);
            Assert.Equal(2, data.MeasureDiscrepancyMillimeter);
            AssertPoint(new AcPoint(-3.5, 0.501, 0.5), data.LeftPrism);
            AssertPoint(new AcPoint(-2.5, -0.501, 1), data.RightPrism);
            AssertPoint(new AcPoint(-2.5, 0.001, 1.5), data.CenterPrism);
        }

        /// <summary>
        /// First pair heading 170°, second -170°: the instrument is turned onto the first pair, and
        /// the angle between them is 20°, not -340°.
        /// </summary>
        [Fact]
        public void DirectionAngleAcrossTheBackwardAxisIsReportedWithinPlusMinus180Degrees()
        {
            double c = Math.Cos(Math.PI * 170 / 180), s = Math.Sin(Math.PI * 170 / 180);
            var handler = new DirectionStateHandler(new DirectInvokeHandler(), Simulator(0, 0, 2, c, s, 2.1, 1, 1, 2, 1 + c, 1 - s, 1.95),
                new Logger(), new DirectionSettings(), DirectionType.Boltec);

            for (int i = 0; i < 5; i++)
                handler.PerformMeasurement();

            var data = (DirectionMeasureData)handler.MeasureData;
            Assert.Equal(20, data.HorizontalAngleInDegrees, 6);
            Assert.Equal(5.7106, data.VerticalAngle1InDegrees, 4);
            Assert.Equal(-2.8624, data.VerticalAngle2InDegrees, 4);
        }

        /// <summary>
        /// The settings file keeps the Simba left and right direction prisms that the 3D prism
        /// measurement aims with, so saving the settings (as that measurement does) loses neither.
        /// </summary>
        [Fact]
        public void SettingsFileKeepsTheSimbaLeftAndRightDirectionPrisms()
        {
            var settings = new ApplicationSettings();
            new ApplicationSettingsDefaults().SetDefaults(settings);
            settings.BoltecCabletecSimba.PrismSettingsLeftDirection = new PrismSettings(0.0123);
            settings.BoltecCabletecSimba.PrismSettingsRightDirection = new PrismSettings(BAP_PRISMTYPE.BAP_REFLECTIVE_TAPE);
            var persistence = new ApplicationSettingsPersistence();

            ApplicationSettings reloaded = persistence.LoadSettingsFromXml(persistence.CreateXml(settings));

            Assert.Equal(0.0123, reloaded.BoltecCabletecSimba.PrismSettingsLeftDirection.UserPrismConstantInMeter, 6);
            Assert.Equal(BAP_PRISMTYPE.BAP_REFLECTIVE_TAPE, reloaded.BoltecCabletecSimba.PrismSettingsRightDirection.PrismType);
        }

        private static TotalStationSimulator Simulator(params double[] coordinates)
        {
            var simulator = new TotalStationSimulator();
            for (int i = 0; i < coordinates.Length; i += 3)
                simulator.AddPoint(coordinates[i], coordinates[i + 1], coordinates[i + 2]);
            return simulator;
        }

        private static void AssertPoint(AcPoint expected, AcPoint actual)
        {
            Assert.Equal(expected.X, actual.X, 9);
            Assert.Equal(expected.Y, actual.Y, 9);
            Assert.Equal(expected.Z, actual.Z, 9);
        }

        private static string NewDatabaseFilePath()
        {
            string folder = Path.Combine(Path.GetTempPath(), "BoltecSimbaScaletecJobTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, "DATABASE.TXT");
        }

        private static PerformMeasureUserControl OpenMeasure(MainForm mainForm, string menuItemName)
        {
            MainWindowHarness.Click(mainForm, menuItemName);
            return MeasureScreen(mainForm);
        }

        /// <summary>
        /// The visible measure screen; the message box that says the settings were restored (shown
        /// when the settings file is first made) is answered on the way.
        /// </summary>
        private static PerformMeasureUserControl MeasureScreen(MainForm mainForm)
        {
            PerformMeasureUserControl screen = null;
            WaitUntilAnsweringMessageBoxes(() => !IsMessageBoxOpen() && (screen = Descendants(mainForm).OfType<PerformMeasureUserControl>().FirstOrDefault(c => c.Visible)) != null, "the measure screen");
            return screen;
        }

        private static void Steps(MainForm mainForm, int count)
        {
            for (int i = 0; i < count; i++)
                MainWindowHarness.Step(mainForm);
        }

        /// <summary>
        /// The result column of each row of the list.
        /// </summary>
        private static List<string> Results(PerformMeasureUserControl control)
        {
            return UiThread.Invoke(() => ((ListView)control.Controls.Find("listViewMeasureData", true)[0]).Items.Cast<ListViewItem>()
                .Select(item => item.SubItems.Count > 3 ? item.SubItems[3].Text : "").ToList());
        }

        private static void ClickButton(Form dialog, string text)
        {
            UiThread.Post(() => Descendants(dialog).OfType<Button>().First(b => b.Text == text).PerformClick());
        }

        /// <summary>
        /// The coordinate parameters hold the values in order, after the header; the checksum closes
        /// the file.
        /// </summary>
        private static void AssertDatabaseFile(string file, params string[] coordinates)
        {
            string[] lines = File.ReadAllLines(file);
            Assert.StartsWith("; This database is generated by Prism Calibration Tool", lines[2]);
            string[] values = lines.Where(l => l.StartsWith("DBI_CC_TSN_RIG_PRISM_COORDINATES"))
                .GroupBy(l => l.Split(' ')[2]).Select(g => g.Last().Split('=')[1].Trim()).ToArray();
            Assert.Equal(coordinates, values);
            Assert.Matches("^; Checksum: [0-9A-F]{8}$", lines.Last());
        }
    }
}
