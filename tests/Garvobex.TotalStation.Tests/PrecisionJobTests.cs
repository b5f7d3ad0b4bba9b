using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Atlas.Common.AcMath;
using Atlas.Common.Io;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.UserControls;
using Garvobex.TotalStation.Lib.UserControls.Controls;
using Garvobex.TotalStation.Lib.UserControls.Utils;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.Common.Dialogs;
using Garvobex.TotalStation.Tools.Common.ErrorHandling;
using Garvobex.TotalStation.Tools.Precision.Forms;
using Garvobex.TotalStation.Tools.Precision.Logic;
using Garvobex.TotalStation.Tools.Precision.Logic.Settings;
using Garvobex.TotalStation.Tools.Precision.Model;
using Garvobex.TotalStation.Tools.Precision.UserControls;
using Xunit;
using static Garvobex.TotalStation.Tests.UiThread;

namespace Garvobex.TotalStation.Tests
{
    public class PrecisionJobTests
    {
        /// <summary>
        /// The Precision tool as a user runs it: a new measure on the shipped drill plan, the
        /// navigation and three holes measured from the values the presenter queues in the
        /// simulator, the series finished (backup) and reported, and the prism settings saved.
        /// </summary>
        [Fact]
        public void PrecisionToolMeasuresASeriesOnTheDrillPlanThenBacksItUpAndReportsIt()
        {
            var type = new RigCalibrationInDomain();
            MainForm mainForm = MainWindowHarness.StartSimulated(type);
            var oldBackups = Directory.Exists(type.PrecisionBackupFolder) ? Directory.GetDirectories(type.PrecisionBackupFolder) : new string[0];
            bool settingsMissing = !File.Exists(ApplicationSettingsPersister.SettingsFilePath);

            MainWindowHarness.Click(mainForm, "precisionMeasureMenuItem");
            if (settingsMissing)
                UiThread.AnswerMessageBox(DialogResult.OK);
            UiThread.AnswerMessageBox(DialogResult.OK);
            UiThread.AnswerDialog<NewMeasurementForm>(DialogResult.OK, form =>
            {
                Find<ComboBox>(form, "comboBoxRigType").SelectedIndex = 1;
                Find<TextBox>(form, "textBoxRigNumber").Text = "8991 7632 00";
                Find<TextBox>(form, "textBoxOperatorName").Text = "Alex Operator";
                Find<TextBox>(form, "textBoxMeasurePlace").Text = "1240";
                Find<Button>(form, "buttonOK").PerformClick();
            });
            var tool = UiThread.Invoke(() => Find<PrecisionToolUserControl>(mainForm, null));

            // Level check, rig laser, wall laser, boom prism; then the new series (boom 1).
            for (int step = 0; step < 3; step++)
                Measure(tool);
            Measure(tool, () =>
            {
                UiThread.AnswerMessageBox(DialogResult.OK);
                UiThread.AnswerDialog<NewSeriesForm>(DialogResult.OK, form =>
                {
                    Find<ComboBox>(form, "comboBoxBoomIndex").SelectedIndex = 1;
                    Find<Button>(form, "buttonOK").PerformClick();
                });
            });
            foreach (var hole in new[] { 1, 5, 9 })
            {
                UiThread.Invoke(() =>
                {
                    Find<TextBox>(tool, "textBoxHoleNumber").Text = hole.ToString();
                    Find<Button>(tool, "buttonChooseHole").PerformClick();
                });
                Measure(tool);
            }

            string[][] rows = UiThread.Invoke(() => Find<ListView>(tool, "listViewPrecision").Items.Cast<ListViewItem>()
                .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray());
            bool boardShowsLastMeasure = UiThread.Invoke(() => HasRedPixel(tool.DeviationBoardControl));

            // Finish: the series is backed up as a report in a new folder of the backup folder.
            UiThread.Post(() => tool.SeriesControlPanel.ButtonFinishCurrentSeries.PerformClick());
            UiThread.AnswerMessageBox(DialogResult.OK);
            UiThread.WaitUntil(() => tool.SeriesControlPanel.ButtonCreateReport.Visible && !Application.OpenForms.OfType<ProgressBarDialog>().Any(), "the backup");
            string[] newBackups = Directory.GetDirectories(type.PrecisionBackupFolder).Except(oldBackups).ToArray();
            string backup = File.ReadAllText(Path.Combine(newBackups.Single(), "PrecisionReport.doc"));
            Directory.Delete(newBackups[0], true);

            // Create report, saved where the save dialog says.
            string reportFile = Path.Combine(Path.GetTempPath(), "precision-" + Guid.NewGuid().ToString("N") + ".doc");
            UiThread.Post(() => tool.SeriesControlPanel.ButtonCreateReport.PerformClick());
            AnswerFileDialog(reportFile);
            UiThread.WaitUntil(() => File.Exists(reportFile) && !Application.OpenForms.OfType<ProgressBarDialog>().Any(), "the report");

            // Settings: a user prism of 17.5 mm for the boom, saved and read back from the file.
            MainWindowHarness.Click(mainForm, "precisionSettingsMenuItem");
            UiThread.AnswerDialog<PrecisionSettingsForm>(DialogResult.OK, form =>
            {
                var boom = Find<PrismSettingControl>(form, "prismSettingControlBoom");
                var prismTypes = Find<ComboBox>(boom, "comboBoxPrismType");
                prismTypes.SelectedItem = prismTypes.Items.Cast<ComboBoxItem<BAP_PRISMTYPE>>().First(i => i.Value == BAP_PRISMTYPE.BAP_PRISM_USER);
                Find<TextBox>(boom, "textBoxConstant").Text = "17.5";
                Find<DialogButtonsControl>(form, null).OkButton.PerformClick();
            });
            PrismSettings savedBoomPrism = new ApplicationSettingsPersister().Load(ApplicationSettingsPersister.SettingsFilePath).PrismSettingsBoom;

            MainWindowHarness.Close(mainForm);

            Assert.Equal(new[] { "1:1", "5:1", "9:1" }, rows.Select(r => r[1]));
            // The queued hole positions are off by at most 30 cm on each axis, at the reference depth.
            Assert.All(rows, r => Assert.InRange(double.Parse(r[2]), 0, 42.5));
            Assert.All(rows, r => Assert.Equal("0", r[4]));
            Assert.True(boardShowsLastMeasure);
            string report = File.ReadAllText(reportFile);
            File.Delete(reportFile);
            Assert.EndsWith(" - 8991 7632 00", newBackups[0]);
            foreach (string text in new[] { backup, report })
            {
                Assert.Contains("bage_box.xml", text);
                foreach (var row in rows)
                    Assert.Contains("| " + row[1] + " | " + row[2] + " | " + row[3] + " | " + row[4] + " |", text);
            }
            Assert.Equal(BAP_PRISMTYPE.BAP_PRISM_USER, savedBoomPrism.PrismType);
            Assert.Equal(0.0175, savedBoomPrism.UserPrismConstantInMeter, 6);
        }

        /// <summary>
        /// The shipped drill plan: its holes with their numbers, the plan's X and Z as the face's
        /// X and Y; the reference point is left out.
        /// </summary>
        [Fact]
        public void DrillPlanParserReadsTheHolesOfTheShippedIredesPlan()
        {
            DrillPlan plan = new DrillPlanParser().ParseDrillPlan(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrecisionDrillPlans", "bage_box.xml"));

            Assert.Equal(Enumerable.Range(1, 9), plan.Holes.Select(h => h.HoleNumber));
            Assert.Equal(new AcPoint(-1, 1, 0), plan.Holes.GetHoleByHoleNumber(1).Position);
            Assert.Equal(new AcPoint(1, 3, 0), plan.Holes.GetHoleByHoleNumber(9).Position);
        }

        /// <summary>
        /// The search window is aimed at the hole seen from the instrument (plan X to the left,
        /// plan Y up, at the reference depth, shifted by the rig laser's Y and Z); a hole seen
        /// less than 60 degrees from the zenith is searched for in face 2.
        /// </summary>
        [Fact]
        public void SearchWindowIsAimedAtTheSelectedHoleInFaceTwoWhenSteep()
        {
            var measureData = new MeasureData
            {
                MeasureInfo = new MeasureInfo { ReferenceDepth = 5, NavigateRigLaser = new AcPoint(9, 1, 0), DrillPlan = new DrillPlan() }
            };
            measureData.MeasureInfo.DrillPlan.Holes.Add(new DrillPlanHole { HoleNumber = 1, Position = new AcPoint(-4, 0, 0) });
            measureData.MeasureInfo.DrillPlan.Holes.Add(new DrillPlanHole { HoleNumber = 2, Position = new AcPoint(1, 5, 0) });

            measureData.SelectedHoleNumber = 1;
            CalculateSearchWindowResult level = PrecisionCalculations.CalculateSearchWindow(measureData);
            measureData.SelectedHoleNumber = 2;
            CalculateSearchWindowResult steep = PrecisionCalculations.CalculateSearchWindow(measureData);

            Assert.Equal(new AcPoint(5, 1, 0), level.TotalStationOffset);
            Assert.False(level.MeasureUpsideDown);
            Assert.Equal(1.75 * Math.PI, level.SearchWindow.CenterHorizontalAngle, 9);
            Assert.Equal(0.5 * Math.PI, level.SearchWindow.CenterVerticalAngle, 9);
            Assert.True(steep.MeasureUpsideDown);
            Assert.Equal(0.25 * Math.PI, steep.AnglesPointingToExpectedPrismPosition.VerticalAngle, 9);
            Assert.Equal(Math.PI, steep.SearchWindow.CenterHorizontalAngle, 9);
            Assert.Equal(1.75 * Math.PI, steep.SearchWindow.CenterVerticalAngle, 9);
        }

        /// <summary>
        /// Only a backup folder holding just a report older than the maximum age is deleted.
        /// </summary>
        [Fact]
        public void DeleteOldBackupsRemovesOnlyFoldersWithJustAnOldReport()
        {
            ApplicationTypeSingleton.Instance = new RigCalibrationInDomain();
            var backupCreator = new PrecisionBackupCreator(new FileGateway(new ErrorLoggerAdapter(new ErrorLogger())));
            string root = backupCreator.CreateBackupFolderIfNecessaryAndReturnIt();
            string Backup(string name, int ageInDays, params string[] files)
            {
                string folder = Directory.CreateDirectory(Path.Combine(root, "test " + Guid.NewGuid().ToString("N") + " " + name)).FullName;
                foreach (string file in files)
                {
                    File.WriteAllText(Path.Combine(folder, file), name);
                    File.SetLastWriteTime(Path.Combine(folder, file), DateTime.Now.AddDays(-ageInDays));
                }
                return folder;
            }
            string[] folders =
            {
                Backup("old", 91, "PrecisionReport.doc"),
                Backup("young", 89, "PrecisionReport.doc"),
                Backup("old with notes", 91, "PrecisionReport.doc", "notes.txt"),
                Backup("old other file", 91, "Other.doc")
            };

            backupCreator.DeleteOldBackups();

            bool[] kept = folders.Select(Directory.Exists).ToArray();
            foreach (string folder in folders.Where(Directory.Exists))
                Directory.Delete(folder, true);
            Assert.Equal(new[] { false, true, true, true }, kept);
        }

        /// <summary>
        /// Clicks Measure once it is enabled and waits until the measurement, run on the state
        /// handler's own thread, has completed; dialogs it opens on the way are answered by answer.
        /// </summary>
        private static void Measure(PrecisionToolUserControl tool, Action answer = null)
        {
            Button measure = UiThread.Invoke(() => Find<Button>(tool.MeasureControl, "buttonMeasure"));
            UiThread.WaitUntil(() => measure.Enabled, "the Measure button");
            UiThread.Post(measure.PerformClick);
            answer?.Invoke();
            UiThread.WaitUntil(() => tool.Enabled, "the measurement to complete");
        }

        private static bool HasRedPixel(Control control)
        {
            using (var bitmap = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
                for (int x = 0; x < bitmap.Width; x++)
                    for (int y = 0; y < bitmap.Height; y++)
                        if (bitmap.GetPixel(x, y).ToArgb() == Color.Red.ToArgb())
                            return true;
                return false;
            }
        }
    }
}
