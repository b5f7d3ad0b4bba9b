using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Lib.UserControls;
using Garvobex.TotalStation.Lib.UserControls.Controls;
using Garvobex.TotalStation.Lib.UserControls.Utils;
using Garvobex.TotalStation.Tools.ApplicationTypes;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.Deflection.AutoBackup;
using Garvobex.TotalStation.Tools.Deflection.Forms;
using Garvobex.TotalStation.Tools.Deflection.Logic;
using Garvobex.TotalStation.Tools.Deflection.Logic.Settings;
using Garvobex.TotalStation.Tools.Deflection.Model;
using Garvobex.TotalStation.Tools.Deflection.UserControls;
using Xunit;
using static Garvobex.TotalStation.Tests.UiThread;

namespace Garvobex.TotalStation.Tests
{
    /// <summary>
    /// The Deflection tool of the Rig Calibration Tool, run from the main window in Simulated mode.
    /// </summary>
    public class DeflectionJobTests
    {
        /// <summary>
        /// Settings (a custom rig made with Create all, a user defined boom prism) saved and read
        /// back; a new measurement on that rig; a series measured with the FakeValues the presenter
        /// queues; the chart drawn; the series finished into an auto-backup, which the new
        /// measurement form reloads; the Word report saved through the save dialog.
        /// </summary>
        [Fact]
        public void DeflectionToolMeasuresASeriesBacksItUpAndReportsIt()
        {
            string settingsFile = null;
            string settingsBefore = null;
            // Names of this run's own, as the settings and backup folders are the machine's.
            var id = Guid.NewGuid().ToString("N").Substring(0, 6);
            var reportFile = Path.Combine(Path.GetTempPath(), "deflection-" + Guid.NewGuid().ToString("N") + ".doc");
            Exception failure = null;
            MainForm mainForm = MainWindowHarness.StartSimulated(new RigCalibrationInDomain());
            try
            {
                settingsFile = DeflectionSettingsPersister.SettingsFilePath;
                settingsBefore = File.Exists(settingsFile) ? File.ReadAllText(settingsFile) : null;

                MainWindowHarness.Click(mainForm, "deflectionSettingsMenuItem");
                // Where no settings file is there yet, the defaults are written and the user told so.
                var settingsForm = WaitForDialog<DeflectionSettingsForm>(answeringMessageBoxes: true);
                Click(settingsForm, "buttonAdd");
                var editDialog = WaitForDialog<EditRigDistancesDialog>();
                UiThread.Invoke(() => Find<TextBox>(editDialog, "textBoxName").Text = "BUT " + id);
                CreateAll(editDialog, "doubleArrayDisplayControlBoomDistances", "2", 5);
                CreateAll(editDialog, "doubleArrayDisplayControlFeedDistances", "1,6", 5);
                Answer<EditRigDistancesDialog>(d => Find<DialogButtonsControl>(d, "dialogButtonsControl").OkButton.PerformClick());
                Answer<DeflectionSettingsForm>(f =>
                {
                    var boomPrism = Find<PrismSettingControl>(f, "prismSettingControlBoom");
                    var prismTypes = Find<ComboBox>(boomPrism, "comboBoxPrismType");
                    prismTypes.SelectedItem = prismTypes.Items.Cast<ComboBoxItem<BAP_PRISMTYPE>>().First(i => i.Value == BAP_PRISMTYPE.BAP_PRISM_USER);
                    Find<TextBox>(boomPrism, "textBoxConstant").Text = "12.5";
                    Find<DialogButtonsControl>(f, "dialogButtonsControl").OkButton.PerformClick();
                });
                var saved = new DeflectionSettingsPersister().Load(settingsFile);
                Assert.Equal(BAP_PRISMTYPE.BAP_PRISM_USER, saved.PrismSettingsBoom.PrismType);
                Assert.Equal(0.0125, saved.PrismSettingsBoom.UserPrismConstantInMeter, 6);
                var rig = saved.CustomRigDistances.Single(r => r.BoomType == "BUT " + id);
                Assert.Equal(new[] { 0, 0.5, 1, 1.5, 2 }, rig.BoomDistances);
                Assert.Equal(new[] { 0, 0.4, 0.8, 1.2, 1.6 }, rig.FeedDistances);

                MainWindowHarness.Click(mainForm, "deflectionMeasureMenuItem");
                Answer<NewMeasurementForm>(f =>
                {
                    Find<TextBox>(f, "textBoxRigNumber").Text = "Rig " + id;
                    Find<TextBox>(f, "textBoxOperatorName").Text = "Alex Operator";
                    Find<TextBox>(f, "textBoxMeasurePlace").Text = "Workshop 3";
                    var boomTypes = Find<ComboBox>(f, "comboBoxBoomType");
                    boomTypes.SelectedItem = boomTypes.Items.Cast<object>().Single(i => i.ToString() == "BUT " + id);
                    Find<Button>(f, "buttonOK").PerformClick();
                });
                var tool = UiThread.Invoke(() => Descendants(mainForm).OfType<DeflectionToolUserControl>().Single());
                Click(tool.SeriesControlPanel.ButtonNewSeries);
                Answer<NewSeriesForm>(f =>
                {
                    Find<ComboBox>(f, "comboBoxBoomIndex").SelectedIndex = 1;
                    Find<Button>(f, "buttonOK").PerformClick();
                });
                // The bubble check, the boom and feed prisms at the first position, then the other 24.
                var measureButton = UiThread.Invoke(() => Find<Button>(tool.MeasureControl, "buttonMeasure"));
                for (var step = 0; step < 27; step++)
                {
                    UiThread.WaitUntil(() => mainForm.Enabled && measureButton.Enabled, "the measure button");
                    Click(measureButton);
                    UiThread.WaitUntil(() => mainForm.Enabled, "the measurement");
                }
                UiThread.WaitUntil(() => tool.SeriesControlPanel.ButtonFinishCurrentSeries.Visible, "the series to be measured");

                var table = UiThread.Invoke(() => Find<ListView>(tool.MeasurementTableControl, "listViewTable").Items.Cast<ListViewItem>()
                    .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(cell => cell.Text).ToArray()).ToArray());
                for (var boom = 0; boom < 5; boom++)
                {
                    Assert.Equal(Enumerable.Range(0, 5).Select(feed => Millimetres(boom, feed, PrismType.Boom)), table[1 + 2 * boom]);
                    Assert.Equal(Enumerable.Range(0, 5).Select(feed => Millimetres(boom, feed, PrismType.Feed)), table[2 + 2 * boom]);
                }
                Assert.True(ChartPixels(tool.DeflectionChartControl, Color.Blue) > 50, "boom points on the chart");
                Assert.True(ChartPixels(tool.DeflectionChartControl, Color.DarkGreen) > 50, "feed points on the chart");

                Click(tool.SeriesControlPanel.ButtonFinishCurrentSeries);
                AnswerMessageBox(DialogResult.OK);
                UiThread.WaitUntil(() => tool.SeriesControlPanel.groupBoxSaveToDisc.Visible, "the series to finish");
                Assert.Single(BackupFiles(), file => Path.GetFileName(file).StartsWith("Rig_" + id + "_"));

                Click(tool.SeriesControlPanel.ButtonCreateReport);
                AnswerFileDialog(reportFile);
                UiThread.WaitUntil(() => File.Exists(reportFile) && OpenForm<Form>(f => f.Modal) == null, "the report");
                var report = File.ReadAllText(reportFile);
                Assert.Contains("Rig " + id, report);
                Assert.Contains("| 2.000 (m) | Feed | 80 | 97 | 140 | 134 | 164 |", report);

                // A second series is started, then a new measurement (the main window asks to erase
                // the data, the tool warns that the current one ends) reloads the backup without it.
                Click(tool.SeriesControlPanel.ButtonNewSeries);
                Answer<NewSeriesForm>(f =>
                {
                    Find<ComboBox>(f, "comboBoxBoomIndex").SelectedIndex = 2;
                    Find<Button>(f, "buttonOK").PerformClick();
                });
                MainWindowHarness.Click(mainForm, "deflectionMeasureMenuItem");
                AnswerMessageBox(DialogResult.OK);
                AnswerMessageBox(DialogResult.OK);
                var newMeasurementForm = WaitForDialog<NewMeasurementForm>();
                Click(newMeasurementForm, "loadAutoBackup");
                Func<DeflectionAutoBackupDialog, ListViewItem> ownBackup = d => Find<ListView>(d, "listViewBackups").Items.Cast<ListViewItem>().FirstOrDefault(item => item.SubItems[1].Text == "Rig " + id);
                Answer<DeflectionAutoBackupDialog>(d =>
                {
                    ownBackup(d).Selected = true;
                    Find<Button>(d, "buttonOK").PerformClick();
                }, d => ownBackup(d) != null);
                // The backup is loaded after the form has closed.
                UiThread.WaitUntil(() => !newMeasurementForm.Visible && tool.SeriesControlPanel.groupBoxSaveToDisc.Visible, "the backup to load");
                var series = UiThread.Invoke(() => Find<ListView>(tool.SeriesControlPanel, "listViewMeasureSeries").Items.Cast<ListViewItem>()
                    .Select(item => string.Join(" ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text))).ToArray());
                Assert.Equal(new[] { "1 None " + Tools.Properties.Resources.DONE }, series);
            }
            catch (Exception e)
            {
                failure = e;
                throw;
            }
            finally
            {
                foreach (var file in BackupFiles().Where(f => f.Contains("Rig_" + id + "_")).Concat(new[] { reportFile }))
                    File.Delete(file);
                if (settingsBefore != null)
                    File.WriteAllText(settingsFile, settingsBefore);
                else if (settingsFile != null)
                    File.Delete(settingsFile);
                // A dialog left open by a failure keeps the window from closing; the failure is reported.
                try { MainWindowHarness.Close(mainForm); }
                catch (TimeoutException) when (failure != null) { }
            }
        }

        /// <summary>
        /// Custom rig distances are written with four decimals and a dot and read back the same
        /// where the user's locale writes a decimal comma.
        /// </summary>
        [Fact]
        public void RigDistancesAreWrittenWithFourDecimalsAndReadBackOnACommaLocale()
        {
            var parser = new RigDistanceParser();
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("sv-SE");
            try
            {
                var element = parser.CreateRigDistancesElement(new List<RigDistances>
                {
                    new RigDistances { BoomType = "BUT29", RhsEnabled = true, BoomDistances = { 0, 0.3625, 1.08754 }, FeedDistances = { 0, 1.25 } }
                });
                var read = parser.Parse(XElement.Parse(element.ToString())).Single();

                Assert.Equal("0.0000, 0.3625, 1.0875", element.Element("rigdistance").Element("boom").Value);
                Assert.Equal("BUT29", read.BoomType);
                Assert.True(read.RhsEnabled);
                Assert.Equal(new[] { 0, 0.3625, 1.0875 }, read.BoomDistances);
                Assert.Equal(new[] { 0, 1.25 }, read.FeedDistances);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// The backup is named by rig number and measurement date, keeps its name for later saves
        /// of the same measurement, and another measurement of that rig and time gets a counter.
        /// </summary>
        [Fact]
        public void AutoBackupFileIsNamedOncePerMeasurementAndNeverTakesAnothersName()
        {
            var folder = Path.Combine(Path.GetTempPath(), "deflection-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var generator = new DeflectionAutoBackupFileNameGenerator();
                var first = Measurement("RIG 12:3", new DateTime(2024, 3, 5, 8, 30, 0));
                var name = generator.GetFileName(folder, first);
                File.WriteAllText(name, "");

                Assert.Equal(Path.Combine(folder, "RIG_12_3_2024-03-05T08_30_00.rctdab"), name);
                Assert.Equal(name, generator.GetFileName(folder, first));
                Assert.Equal(Path.Combine(folder, "RIG_12_3_2024-03-05T08_30_00_0_.rctdab"), generator.GetFileName(folder, Measurement("RIG 12:3", new DateTime(2024, 3, 5, 8, 30, 0))));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// The load dialog lists the backups by measurement date, newest first, whatever order they
        /// were saved in, and deletes those not written for more than the backup age.
        /// </summary>
        [Fact]
        public void AutoBackupDialogListsNewestMeasurementFirstAndDeletesExpiredBackups()
        {
            ApplicationTypeSingleton.Instance = new RigCalibrationApplicationType(new ToolsAttributeReader());
            var id = Guid.NewGuid().ToString("N").Substring(0, 6);
            var first = Measurement("First " + id, new DateTime(2024, 1, 10));
            var second = Measurement("Second " + id, new DateTime(2024, 3, 10));
            var third = Measurement("Third " + id, new DateTime(2024, 6, 10));
            var expired = Measurement("Expired " + id, new DateTime(2024, 7, 1));
            var all = new[] { second, third, first, expired };
            var autoBackup = new DeflectionMeasureDataAutoBackup();
            try
            {
                foreach (var measureData in all)
                    autoBackup.SaveBackup(measureData);
                File.SetLastWriteTime(expired.MeasureInfo.AutoBackupFileName, DateTime.Now.AddDays(-91));
                var rigs = new List<string>();

                UiThread.Post(() => new DeflectionAutoBackupDialog().ShowDialog());
                Answer<DeflectionAutoBackupDialog>(d =>
                {
                    rigs.AddRange(Find<ListView>(d, "listViewBackups").Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text).Where(rig => rig.EndsWith(id)));
                    Find<Button>(d, "buttonCancel").PerformClick();
                }, d => Find<ListView>(d, "listViewBackups").Items.Count > 0);

                Assert.Equal(new[] { "Third " + id, "Second " + id, "First " + id }, rigs);
                Assert.False(File.Exists(expired.MeasureInfo.AutoBackupFileName));
            }
            finally
            {
                foreach (var measureData in all)
                    File.Delete(measureData.MeasureInfo.AutoBackupFileName);
            }
        }

        /// <summary>
        /// A backup file that holds anything but the deflection measure data is refused while it
        /// is read, before an object of another type is made.
        /// </summary>
        [Fact]
        public void AutoBackupHoldingAnotherTypeIsRefused()
        {
            var file = Path.GetTempFileName();
            try
            {
                using (var stream = File.Create(file))
                    new BinaryFormatter().Serialize(stream, new Version(1, 0));

                Assert.Throws<SerializationException>(() => new DeflectionMeasureDataAutoBackup().LoadBackup(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Each row is fitted to a curve on a copy: only readings further from it than 5 % of the
        /// row's fitted deflection (2 mm at least) are flagged, the readings stay as measured, and a
        /// row not measured to its end is not checked.
        /// </summary>
        [Fact]
        public void ReadingsOffTheFittedCurveAreFlaggedAndStayAsMeasured()
        {
            var measures = FakeValues.CreateFakeMeasureSeries().Measures;

            var flagged = measures.CalculateMeasureIndexesOutOfTolerance();

            Assert.Equal(new[] { "Feed 4 1", "Feed 4 2", "Feed 4 3" }, flagged.Select(i => i.PrismType + " " + i.Boom + " " + i.Feed));
            Assert.Equal(140, measures.GetDeflectionAtIndexMillimeter(4, 2, PrismType.Feed));
            measures[4][4].FeedData.IsMeasured = false;
            Assert.Empty(measures.CalculateMeasureIndexesOutOfTolerance());
        }

        /// <summary>
        /// The search window for the next prism is centred where the last one of its kind lies moved
        /// by the rig step along the boom-to-feed direction measured at the first position.
        /// </summary>
        [Fact]
        public void SearchWindowIsCentredOnThePrismMovedOneRigStepAlongTheBoomToFeedDirection()
        {
            var rigDistances = new RigDistances { BoomDistances = { 0, 0.5 }, FeedDistances = { 0, 0.4 } };
            var measureData = new MeasureData { MeasureInfo = new MeasureInfo(rigDistances), CurrentSeries = new MeasureSeries(rigDistances) };
            var first = measureData.CurrentSeries.Measures[0][0];
            first.BoomData.Position = new AcPoint(10, 0, 1);
            first.BoomData.Angles = new MeasureAngleResult { HorizontalAngle = 1.0, VerticalAngle = 1.5 };
            first.FeedData.Position = new AcPoint(10, 2, 1);
            first.FeedData.Angles = new MeasureAngleResult { HorizontalAngle = 0.8, VerticalAngle = 1.4 };

            measureData.CurrentFeedIndex = 1;
            var feedWindow = new PositionCalculations(measureData).CalculateFeedPrismSearchWindow();
            measureData.CurrentFeedIndex = 0;
            measureData.CurrentBoomIndex = 1;
            var boomWindow = new PositionCalculations(measureData).CalculateBoomPrismSearchWindow();

            // Feed: 0.4 on from (10, 2, 1) to (10, 2.4, 1); boom: 0.5 on from (10, 0, 1) to (10, 0.5, 1).
            Assert.Equal(0.8 + Math.Atan2(2, 10) - Math.Atan2(2.4, 10), feedWindow.CenterHorizontalAngle, 9);
            Assert.Equal(1.4, feedWindow.CenterVerticalAngle, 9);
            Assert.Equal(Math.Atan(0.8 / Math.Sqrt(100 + 2.4 * 2.4 + 1)), feedWindow.HorizontalRange, 9);
            Assert.Equal(1.0 - Math.Atan2(0.5, 10), boomWindow.CenterHorizontalAngle, 9);
            Assert.Equal(Math.Atan(1.0 / Math.Sqrt(100 + 0.25 + 1)), boomWindow.VerticalRange, 9);
        }

        private static MeasureData Measurement(string rigNumber, DateTime date)
        {
            return new MeasureData { MeasureInfo = new MeasureInfo(new RigDistances()) { RigNumber = rigNumber, Date = date } };
        }

        private static string Millimetres(int boom, int feed, PrismType prismType)
        {
            return ((int)Math.Round(-FakeValues.GetFakeDeflection(boom, feed, prismType) * 1000)).ToString();
        }

        private static int ChartPixels(Control chart, Color color)
        {
            return UiThread.Invoke(() =>
            {
                using (var bitmap = new Bitmap(chart.Width, chart.Height))
                {
                    chart.DrawToBitmap(bitmap, new Rectangle(Point.Empty, chart.Size));
                    var count = 0;
                    for (var x = 0; x < bitmap.Width; x++)
                        for (var y = 0; y < bitmap.Height; y++)
                            if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
                                count++;
                    return count;
                }
            });
        }

        private static List<string> BackupFiles()
        {
            var folder = DeflectionAutoBackupSettings.BackupPath;
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.rctdab").ToList() : new List<string>();
        }

        /// <summary>
        /// Create all in a distance list: the largest value and the number of posts.
        /// </summary>
        private static void CreateAll(Form dialog, string listName, string maximum, int count)
        {
            UiThread.Post(() => Find<Button>(Find<DoubleArrayDisplayControl>(dialog, listName), "buttonCreateAll").PerformClick());
            Answer<CreateAllDistancesDialog>(d =>
            {
                Find<TextBox>(d, "textBoxMaximumValue").Text = maximum;
                Find<NumericUpDown>(d, "numericUpDownNumberOfMeasures").Value = count;
                Find<Button>(d, "buttonOK").PerformClick();
            });
        }

        /// <summary>
        /// Works on a dialog as a user does (its own buttons close it) and waits until it has closed,
        /// so the next wait can't find it again.
        /// </summary>
        private static void Answer<TForm>(Action<TForm> work, Func<TForm, bool> match = null) where TForm : Form
        {
            TForm form = WaitForDialog(match);
            UiThread.Invoke(() => work(form));
            UiThread.WaitUntil(() => !form.Visible, "the " + form.GetType().Name + " to close");
        }
    }
}
