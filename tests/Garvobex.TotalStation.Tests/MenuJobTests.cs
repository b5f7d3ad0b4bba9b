/*
 * Tests that drive the main window's menu commands the way a user would and check what the window,
 * its dialogs and the saved files show afterwards. Most tests start the window in Simulated mode,
 * post clicks through the harness, answer the dialogs and message boxes that open, and wait for a
 * log line or a control state before reading values on the UI thread. Values are read first and
 * asserted only after the window is closed, so a failing assertion does not leave a window open
 * for the next test. Tests that change saved settings or static state put them back in a finally
 * block. The firmware upgrade and the measure-type rules are also tested directly, with a proxy
 * instrument and scripted user answers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Lib.UserControls;
using Garvobex.TotalStation.Lib.UserControls.Controls;
using Garvobex.TotalStation.Licensing.ApplicationLicenses;
using Garvobex.TotalStation.Tools.ApplicationTypes;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.Common.Dialogs;
using Garvobex.TotalStation.Tools.Common.ErrorHandling;
using Garvobex.TotalStation.Tools.Firmware.Forms;
using Garvobex.TotalStation.Tools.Firmware.Logic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Forms;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;
using Xunit;
using static Garvobex.TotalStation.Tests.UiThread;

namespace Garvobex.TotalStation.Tests
{
    /// <summary>
    /// The Total station, Settings, Help and File menus and the error handling, each run from the
    /// main window in Simulated mode.
    /// </summary>
    public class MenuJobTests
    {
        /// <summary>
        /// Every test here but the Rig Calibration ones uses this: the Prism Calibration type,
        /// already switched to Simulated mode and connected.
        /// </summary>
        private static MainForm StartPrismTool()
        {
            return MainWindowHarness.StartSimulated(new PrismsCalibrationApplicationType(new ToolsAttributeReader()));
        }

        [Fact]
        public void StatusDialogShowsTheSimulatedStationAndSavesItsReport()
        {
            MainForm mainForm = StartPrismTool();
            string reportPath = TempFile(".txt");

            // The click is posted, so the modal status dialog opens without blocking the test
            // thread, and WaitForDialog picks it up.
            MainWindowHarness.Click(mainForm, "totalStationStatusToolStripMenuItem");
            TotalStationStatusDialog dialog = WaitForDialog<TotalStationStatusDialog>();
            // Each row is flattened to "name=value" so the assertions below can match on the value
            // column alone.
            string[] rows = UiThread.Invoke(() => Find<ListView>(dialog, "listViewStatus").Items.Cast<ListViewItem>()
                .Select(i => i.Text + "=" + i.SubItems[1].Text).ToArray());
            // Save opens a file dialog, which is answered with the temporary path. The report is
            // written after that dialog closes, so the test waits for the file to exist.
            Click(dialog, "buttonSave");
            AnswerFileDialog(reportPath);
            UiThread.WaitUntil(() => File.Exists(reportPath), "the status report");
            UiThread.AnswerDialog<TotalStationStatusDialog>(DialogResult.Cancel);
            MainWindowHarness.Close(mainForm);

            Assert.Contains(rows, r => r.EndsWith("=Simulator"));
            Assert.Contains(rows, r => r.EndsWith("=100%"));
            string report = File.ReadAllText(reportPath);
            File.Delete(reportPath);
            // The regex allows one or more spaces between the label and its colon, so a change in
            // padding width doesn't break it.
            Assert.Matches("Instrument Name +:Simulator", report);
            Assert.DoesNotContain("::", report);
            Assert.Contains(":1.0.0", report);
            Assert.Contains("Prism Calibration Tool v", report);
        }

        /// <summary>
        /// The simulated station has a full battery and a maintenance licence that runs for a year,
        /// so no licence key is asked for: the user confirms the firmware file, it is loaded while
        /// the activity window shows, and the user is told.
        /// </summary>
        [Fact]
        public void UpgradeFirmwareLoadsTheFirmwareAfterTheUserConfirmsTheFile()
        {
            MainForm mainForm = StartPrismTool();

            // The first message box is answered Yes to confirm the firmware file. The second is
            // the notice that the load has finished.
            MainWindowHarness.Click(mainForm, "upgradeFirmwareToolStripMenuItem");
            UiThread.AnswerMessageBox(DialogResult.Yes);
            UiThread.AnswerMessageBox(DialogResult.OK);
            string log = UiThread.Invoke(() => LogOf(mainForm));
            MainWindowHarness.Close(mainForm);

            Assert.Contains("Loading firmware...", log);
            Assert.Contains("Finished!", log);
            // The simulated licence runs for a year, so the expired-licence branch must not appear
            // in the log.
            Assert.DoesNotContain("Maintenance license has expired", log);
        }

        [Fact]
        public void LaserPointerTurnsOnAfterTheWarningWithItsTimerAndTurnsOff()
        {
            MainForm mainForm = StartPrismTool();
            // The Windows Forms timer is taken from the presenter's private _timer field by
            // reflection. Renaming that field breaks the test.
            Timer timer = (Timer)typeof(LaserPointerPresenter).GetField("_timer", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(mainForm.TotalStationCommunicator.LaserPointerPresenter);

            // The laser warning dialog is answered Yes, and the following message box is
            // acknowledged.
            MainWindowHarness.Click(mainForm, "turnOnLaserPointerToolstripMenu");
            UiThread.AnswerDialog<TurnOnLaserPointerDialog_>(DialogResult.Yes);
            UiThread.AnswerMessageBox(DialogResult.OK);
            // Enabled is read on the UI thread, which owns the Windows Forms timer.
            bool timerRunsWhenOn = UiThread.Invoke(() => timer.Enabled);
            MainWindowHarness.Click(mainForm, "turnOffLaserPointerToolstripMenu");
            // The turn-off click is posted and signals nothing, so the test waits for its log line
            // before checking the timer.
            UiThread.WaitUntil(() => LogOf(mainForm).Contains("Laser pointer has been turned off from menu."), "the laser pointer to turn off");
            bool timerRunsWhenOff = UiThread.Invoke(() => timer.Enabled);
            string menuText = UiThread.Invoke(() => MainWindowHarness.Find(mainForm, "turnOnLaserPointerToolstripMenu").Text);
            MainWindowHarness.Close(mainForm);

            Assert.True(timerRunsWhenOn);
            // 30000 ms is 30 s, which matches the menu text checked below.
            Assert.Equal(30000, timer.Interval);
            Assert.False(timerRunsWhenOff);
            Assert.Equal("Turn on for 30 seconds", menuText);
        }

        [Fact]
        public void RadioSettingsSetTheNewChannelAndReconnect()
        {
            MainForm mainForm = StartPrismTool();

            MainWindowHarness.Click(mainForm, "radioSettingsMenuItem");
            // The dialog's starting value is captured inside the answer callback, because the
            // dialog only exists while it is open.
            decimal shownChannel = 0;
            UiThread.AnswerDialog<CommunicationHandleSettingsDialog>(DialogResult.OK, dialog =>
            {
                shownChannel = Find<NumericUpDown>(dialog, "numericUpDownChannel").Value;
                Find<NumericUpDown>(dialog, "numericUpDownChannel").Value = 5;
                Find<Button>(dialog, "buttonOk").PerformClick();
            });
            // Split gives three parts only when the text holds exactly two "Connected to
            // TotalStation." entries: "a X b X c" gives a, b and c. That means the connection at
            // start plus one reconnect after the channel change.
            UiThread.WaitUntil(() => mainForm.boomsToolStripMenuItem.Enabled && LogOf(mainForm).Split(new[] { "Connected to TotalStation." }, StringSplitOptions.None).Length == 3,
                "the station to connect again");
            // Read back from the station itself, so the check covers the value that was sent, not
            // only the dialog.
            ChannelStatus channel = UiThread.Invoke(() => mainForm.TotalStation.GetTotalStationChannelStatus());
            MainWindowHarness.Close(mainForm);

            Assert.Equal(1, shownChannel);
            Assert.Equal(5, channel.Number);
            Assert.Equal(CSV_CHANNELMODE.Base, channel.Mode);
        }

        /// <summary>
        /// Training mode (Rig Calibration Tool): after the confirmation only the two Boomer measures
        /// stay enabled and the status bar says so; choosing it again returns to normal. Once the
        /// connection is lost it enables no measure.
        /// </summary>
        [Fact]
        public void TrainingMeasureModeLeavesOnlyTheBoomerMeasuresAndSwitchesBack()
        {
            // Rig Calibration rights here come from the debug licence alone, so the training menu
            // item is there.
            MainForm mainForm = MainWindowHarness.StartSimulated(new RigCalibrationInDomain());

            MainWindowHarness.Click(mainForm, "trainingMeasureModeMenuItem");
            // Each switch of training mode shows a confirmation box, and it must be answered
            // before the menu item's check mark changes.
            UiThread.AnswerMessageBox(DialogResult.OK);
            UiThread.WaitUntil(() => mainForm.trainingMeasureModeMenuItem.Checked, "training mode");
            // Order of the array: booms, 1-or-2 booms, total, scaletec, the station's measure
            // mode, and the training label in the status bar. The expected values are listed at
            // the end of the test.
            bool[] training = UiThread.Invoke(() => new[]
            {
                mainForm.boomsToolStripMenuItem.Enabled, mainForm._1or2Booms1PrismsToolStripMenuItem.Enabled,
                mainForm.totalToolStripMenuItem.Enabled, mainForm.scaletecToolStripMenuItem.Enabled,
                mainForm.TotalStation.MeasureMode == MeasureMode.Training, Find<Control>(mainForm, "trainingMeasureMode").Visible
            });
            MainWindowHarness.Click(mainForm, "trainingMeasureModeMenuItem");
            UiThread.AnswerMessageBox(DialogResult.OK);
            UiThread.WaitUntil(() => !mainForm.trainingMeasureModeMenuItem.Checked, "normal mode");
            bool[] normal = UiThread.Invoke(() => new[]
            {
                mainForm.totalToolStripMenuItem.Enabled, mainForm.TotalStation.MeasureMode == MeasureMode.Normal
            });
            mainForm.Disconnect();   // as the poller does when the station stops answering
            // Training mode is turned on again with no connection, to show that it enables nothing
            // by itself.
            MainWindowHarness.Click(mainForm, "trainingMeasureModeMenuItem");
            UiThread.AnswerMessageBox(DialogResult.OK);
            UiThread.WaitUntil(() => mainForm.trainingMeasureModeMenuItem.Checked, "training mode without a connection");
            bool[] disconnected = UiThread.Invoke(() => new[] { mainForm.boomsToolStripMenuItem.Enabled, mainForm.totalToolStripMenuItem.Enabled });
            MainWindowHarness.Close(mainForm);

            // In training, only the two Boomer measures are enabled, the mode is Training and the
            // status label shows. In normal mode, total is enabled again.
            Assert.Equal(new[] { true, true, false, false, true, true }, training);
            Assert.Equal(new[] { true, true }, normal);
            Assert.Equal(new[] { false, false }, disconnected);
        }

        /// <summary>
        /// The port chosen in Settings > COM port is saved and is the port the next connection in
        /// Instrument mode opens: a GeoCom device stand-in answers behind it.
        /// </summary>
        [Fact]
        public void ComPortIsSavedAndUsedOnTheNextConnect()
        {
            MainForm mainForm = StartPrismTool();
            // The saved port is captured first, so the finally block can write it back.
            string originalPort = new ToolsSettingsRepository().Load().ComPort;
            const string port = "/dev/ttyUSB77";
            string targets = TempFile(".txt");
            File.WriteAllText(targets, "1.0 5.0 0.5\n");
            // socat makes a pseudo-terminal in raw mode without echo and links it to the /dev
            // name. EXEC runs the device program with the targets file, so the program's serial
            // traffic reaches that device unaltered.
            var startInfo = new ProcessStartInfo("socat", $"pty,link={port},raw,echo=0 \"EXEC:{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GeoComDevice")} {targets}\"") { UseShellExecute = false };
            // The test host runs with a preloaded serial-line library. Removing LD_PRELOAD keeps
            // socat and the device from inheriting it.
            startInfo.EnvironmentVariables.Remove("LD_PRELOAD");
            Process socat = Process.Start(startInfo);
            try
            {
                // socat creates the link some time after it starts, so nothing may open the port
                // before the link exists.
                UiThread.WaitUntil(() => File.Exists(port), "the pseudo-terminal");

                // Only log text written after this length counts, so connect lines from the start
                // are not mistaken for the reconnect.
                int logLength = UiThread.Invoke(() => LogOf(mainForm).Length);
                MainWindowHarness.Click(mainForm, "toolStripMenuItem4");
                UiThread.AnswerDialog<ComPortDialog>(DialogResult.OK, dialog => Find<ComboBox>(dialog, "comboBoxComPort").SelectedItem = port);
                // The port is saved and the station disconnected after the dialog has closed.
                UiThread.WaitUntil(() => LogOf(mainForm).Substring(logLength).Contains("Connected to TotalStation.") && mainForm.boomsToolStripMenuItem.Enabled, "the simulated station to connect again");
                // Read from the repository, not the dialog, so this proves the choice reached the
                // settings store.
                string savedPort = new ToolsSettingsRepository().Load().ComPort;
                logLength = UiThread.Invoke(() => LogOf(mainForm).Length);
                // The window is in Simulated mode, so this item switches it back to Instrument
                // mode, which opens the saved port.
                MainWindowHarness.Click(mainForm, "SimulatedToolStripMenuItem");
                UiThread.WaitUntil(() => LogOf(mainForm).Substring(logLength).Contains("Connected to TotalStation."), "the instrument to connect on " + port);
                bool simulated = UiThread.Invoke(() => mainForm.TotalStation.IsSimulated);
                MainWindowHarness.Close(mainForm);

                Assert.Equal(port, savedPort);
                Assert.False(simulated);
            }
            finally
            {
                // A fresh ToolsSettings is written, so only the port and language are set
                // explicitly. Every other setting gets its default.
                new ToolsSettingsRepository().Save(new ToolsSettings { ComPort = originalPort, LanguageCode = ToolsSettings.DefaultLanguageCode });
                // The device is killed even when an assertion failed, so no socat process outlives
                // the test.
                socat.Kill();
                socat.WaitForExit();
                File.Delete(targets);
            }
        }

        /// <summary>
        /// Values changed in Settings > Prism settings are saved to the settings file, read back
        /// from it, and shown again the next time the form opens.
        /// </summary>
        [Fact]
        public void PrismSettingsAreSavedAndReloaded()
        {
            MainForm mainForm = StartPrismTool();
            // The file's earlier content, or its absence, is kept so the finally block can restore
            // exactly that state.
            string settingsFile = Path.Combine(ApplicationTypeSingleton.Instance.LegacyAllUsersAppDataFolder, "RigCalibrationToolSettings.xml");
            string original = File.Exists(settingsFile) ? File.ReadAllText(settingsFile) : null;
            try
            {
                MainWindowHarness.Click(mainForm, "prismSettingsToolStripMenuItem");
                UiThread.AnswerDialog<PrismSettingsForm>(DialogResult.OK, form =>
                {
                    // Both edits and the OK click happen inside the dialog callback, while the
                    // form is still open.
                    Find<TextBox>(form, "textBoxDefaultOffsetX").Text = "12.5";
                    Find<PrismSettingControl>(form, "boomerAttachedPrism").SelectedPrismSettings = new PrismSettings(0.0123);
                    Find<DialogButtonsControl>(form, "dialogButtonsControl").OkButton.PerformClick();
                });
                // Clearing the cached settings makes the next read of Current load from the file,
                // so reloaded reflects what was saved.
                ApplicationSettings.Current = null;
                ApplicationSettings reloaded = ApplicationSettings.Current;
                // The form is opened a second time and cancelled, only to read what it shows for
                // the saved values.
                MainWindowHarness.Click(mainForm, "prismSettingsToolStripMenuItem");
                string shownOffsetX = null;
                PrismSettings shownPrism = null;
                UiThread.AnswerDialog<PrismSettingsForm>(DialogResult.Cancel, form =>
                {
                    shownOffsetX = Find<TextBox>(form, "textBoxDefaultOffsetX").Text;
                    shownPrism = Find<PrismSettingControl>(form, "boomerAttachedPrism").SelectedPrismSettings;
                });
                MainWindowHarness.Close(mainForm);

                Assert.Equal(12.5, reloaded.BoltecCabletecSimba.DefaultOffsetValueInMillimeterX);
                Assert.Equal(0.0123, reloaded.Boomer.PrismSettingsAttachedPrism.UserPrismConstantInMeter, 6);
                // These Boltec values were not edited, so they check that saving left the
                // untouched settings as they were.
                Assert.Equal(139, reloaded.Boltec.DistanceAboveOffsetInMillimeter, 6);
                Assert.Equal(206.8, reloaded.Boltec.DistanceBelowOffsetInMillimeter, 6);
                Assert.Equal("12.5", shownOffsetX);
                // A prism given only by a user constant, 0.0123 m here, is shown as the user prism
                // type.
                Assert.Equal(BAP_PRISMTYPE.BAP_PRISM_USER, shownPrism.PrismType);
            }
            finally
            {
                if (original == null)
                    File.Delete(settingsFile);
                else
                    File.WriteAllText(settingsFile, original);
                // Clearing the cache again keeps later tests from seeing the edited settings.
                ApplicationSettings.Current = null;
            }
        }

        /// <summary>
        /// Settings > Language lists English and each language whose satellite resources lie beside
        /// the program; the choice is saved in the user settings that ApplicationStarter reads.
        /// </summary>
        [Fact]
        public void LanguageChoiceIsSavedForTheNextStart()
        {
            MainForm mainForm = StartPrismTool();
            // An "sv" folder holding a resources file of that name is all the dialog needs to list
            // Swedish, so an empty file is enough.
            string satelliteFolder = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "sv");
            Directory.CreateDirectory(satelliteFolder);
            File.WriteAllText(Path.Combine(satelliteFolder, "Garvobex.TotalStation.Tools.resources.dll"), "");
            // The generated Settings class is not public, so its Default instance,
            // LanguageIdentifier, Reload and Save are reached by reflection.
            Type settingsType = typeof(MainForm).Assembly.GetType("Garvobex.TotalStation.Tools.Properties.Settings");
            object settings = settingsType.GetProperty("Default").GetValue(null);
            PropertyInfo language = settingsType.GetProperty("LanguageIdentifier");
            try
            {
                MainWindowHarness.Click(mainForm, "selectLanguageToolStripMenuItem");
                string[] languages = null;
                UiThread.AnswerDialog<SelectLanguageDialog>(DialogResult.OK, dialog =>
                {
                    ComboBox comboBox = Find<ComboBox>(dialog, "comboBoxLanguage");
                    languages = comboBox.Items.Cast<CultureInfo>().Select(c => c.Name).ToArray();
                    // Index 1 is the first language after English, which is "sv" here.
                    comboBox.SelectedIndex = 1;
                    Find<Button>(dialog, "buttonOk").PerformClick();
                });
                MainWindowHarness.Close(mainForm);
                // Reload reads the user settings back from storage, so the assertion sees the
                // saved value, not the in-memory one.
                settingsType.GetMethod("Reload").Invoke(settings, null);

                Assert.Equal(new[] { "en", "sv" }, languages);
                Assert.Equal("sv", language.GetValue(settings));
            }
            finally
            {
                Directory.Delete(satelliteFolder, true);
                // The language is reset and saved so the next start, and later tests, run in
                // English again.
                language.SetValue(settings, "en");
                settingsType.GetMethod("Save").Invoke(settings, null);
            }
        }

        /// <summary>
        /// Help > Licence information with the debug licence: the current licence is shown, there
        /// is no offline tab outside the company domain, and no offline licence can be created.
        /// </summary>
        [Fact]
        public void LicenceInformationShowsTheCurrentLicenceAndCreatesNoOfflineLicence()
        {
            MainForm mainForm = MainWindowHarness.StartSimulated(new RigCalibrationInDomain());

            MainWindowHarness.Click(mainForm, "lICENSEINFORMATIONToolStripMenuItem");
            string[] shown = null;
            // The dialog's labels and tab count are captured inside the callback, while the dialog
            // exists.
            UiThread.AnswerDialog<LicenseInfoDialog>(DialogResult.OK, dialog => shown = new[]
            {
                Find<Label>(dialog, "labelCurrentLicenseTypeName").Text, Find<Label>(dialog, "labelCurrentApplicationNameForLicense").Text,
                Find<Label>(dialog, "labelCurrentRigCalibrationToolLicense").Text, Find<TabControl>(dialog, "tabControl").TabCount.ToString()
            });
            MainWindowHarness.Close(mainForm);

            // A single tab means no offline tab is shown.
            Assert.Equal(new[] { "Unknown license", "Rig Calibration Tool", "Yes", "1" }, shown);
            Assert.False(new LicenseInfoCollector().CollectData().IsAllowedToCreateOfflineLicense);
            // Checks storage directly, so a created offline licence would show even if the dialog
            // said nothing.
            Assert.False(OfflineApplicationLicense.ExistsOfflineApplicationLicenseInIsolatedStorage);
        }

        /// <summary>
        /// Help > About names the program and its versions. Help > Manual opens the placeholder PDF
        /// beside the program; with no PDF reader here, the program logs the failure and says so.
        /// </summary>
        [Fact]
        public void AboutShowsTheVersionsAndManualOpensThePdfOrSaysWhyNot()
        {
            MainForm mainForm = StartPrismTool();
            // The error log's length is taken before the test, because the file may already hold
            // earlier entries. Only growth is checked.
            string errorLog = ErrorHandler.Settings.LogFilePath;
            long errorLogLength = File.Exists(errorLog) ? new FileInfo(errorLog).Length : 0;

            MainWindowHarness.Click(mainForm, "aboutToolStripMenuItem");
            string[] about = null;
            UiThread.AnswerDialog<AboutDialog>(DialogResult.OK, dialog => about = new[] { Find<Label>(dialog, "labelName").Text, Find<Label>(dialog, "labelVersion").Text });
            MainWindowHarness.Click(mainForm, "manualToolStripMenuItem");
            // With no PDF reader to open the file, the program shows an error box; its title is
            // returned for the check below.
            string title = UiThread.AnswerMessageBox(DialogResult.OK);
            MainWindowHarness.Close(mainForm);

            var type = new PrismsCalibrationApplicationType(new ToolsAttributeReader());
            Assert.Equal(new[] { "Prism Calibration Tool", $"Software version: {type.Version} ({type.FileVersionNumber})" }, about);
            Assert.StartsWith("%PDF", File.ReadAllText(PathSingleton.ManualFileName));
            Assert.Equal("Error", title);
            // The log must have grown, which shows the failed open was logged as well as shown.
            Assert.True(new FileInfo(errorLog).Length > errorLogLength);
        }

        /// <summary>
        /// File > View log appears with the development buttons (Shift+Control held, set here as
        /// the key state would) and shows the session log; File > Exit closes the window.
        /// </summary>
        [Fact]
        public void ViewLogShowsTheSessionLogAndExitClosesTheWindow()
        {
            MainForm mainForm = StartPrismTool();
            // Globals keeps the key-state flag in a private static field. Setting it stands for
            // holding Shift+Control, and since it is static it must be reset in the finally block.
            FieldInfo showDevelopmentButtons = typeof(Globals).GetField("_showDevelopmentButtons", BindingFlags.NonPublic | BindingFlags.Static);
            showDevelopmentButtons.SetValue(null, true);
            try
            {
                ToolStripMenuItem fileMenu = MainWindowHarness.Find(mainForm, "FileToolStripMenuItem");
                bool visible = UiThread.Invoke(() =>
                {
                    // The drop-down is shown first because a menu item reports Visible as false
                    // while its drop-down is closed.
                    fileMenu.ShowDropDown();
                    return MainWindowHarness.Find(mainForm, "viewLogToolStripMenuItem").Visible;
                });
                MainWindowHarness.Click(mainForm, "viewLogToolStripMenuItem");
                string shownLog = null;
                UiThread.AnswerDialog<ViewLogDialog>(DialogResult.OK, dialog => shownLog = Find<TextBox>(dialog, "textBoxLog").Text);
                string log = UiThread.Invoke(() => LogOf(mainForm));
                // Exit closes and disposes the window itself, so the harness Close is not needed
                // here.
                MainWindowHarness.Click(mainForm, "exitToolStripMenuItem");
                UiThread.WaitUntil(() => mainForm.IsDisposed, "the main window to close");

                Assert.True(visible);
                Assert.Contains("Software name: Prism Calibration Tool", shownLog);
                // The dialog must show the same text as the logger held, not only part of it.
                Assert.Equal(log, shownLog);
            }
            finally
            {
                showDevelopmentButtons.SetValue(null, false);
            }
        }

        /// <summary>
        /// An error reported while the window runs is written to the error log and shown in the
        /// error dialog, whose details hold the exception; Quit asks the application to exit.
        /// </summary>
        [Fact]
        public void ErrorDialogShowsTheErrorWhichIsLoggedAndQuitRequestsExit()
        {
            MainForm mainForm = StartPrismTool();
            // ApplicationExitRequested is static, so the handler is removed in the finally block
            // to keep it from firing in later tests.
            int exitRequests = 0;
            Action onExit = () => exitRequests++;
            ErrorHandler.ApplicationExitRequested += onExit;
            // A unique marker lets the log check find this test's entry among any earlier errors
            // in the same file.
            string marker = Guid.NewGuid().ToString("N");
            try
            {
                // Posted, because the error dialog is modal and would block the call until it
                // closed.
                UiThread.Post(() => ErrorHandler.ReportError(new InvalidOperationException("Failure " + marker)));
                ErrorHandlerDialog dialog = WaitForDialog<ErrorHandlerDialog>();
                string[] shown = UiThread.Invoke(() =>
                {
                    // The details box stays hidden until Details is clicked, so Visible is read
                    // after the click.
                    Find<Button>(dialog, "buttonDetails").PerformClick();
                    return new[] { Find<Label>(dialog, "lblMessage").Text, Find<TextBox>(dialog, "txtError").Visible.ToString(), Find<TextBox>(dialog, "txtError").Text };
                });
                UiThread.Invoke(Find<Button>(dialog, "buttonQuit").PerformClick);
                UiThread.WaitUntil(() => !dialog.Visible, "the error dialog to close");
                MainWindowHarness.Close(mainForm);

                Assert.Equal("Failure " + marker, shown[0]);
                Assert.Equal("True", shown[1]);
                Assert.Contains("Exception message: Failure " + marker, shown[2]);
                // Quit must raise the exit request exactly once.
                Assert.Equal(1, exitRequests);
                string entry = File.ReadAllText(ErrorHandler.Settings.LogFilePath);
                // The whole error log is read, and the marker ties the matching entry to this
                // test.
                Assert.Contains("Unhandled exception. . Version: " + ApplicationTypeSingleton.Instance.Version, entry);
                Assert.Contains("Exception message: Failure " + marker, entry);
            }
            finally
            {
                ErrorHandler.ApplicationExitRequested -= onExit;
            }
        }

        /// <summary>
        /// The upgrade asks for a licence key only once the maintenance licence has ended (a licence
        /// ending today still counts), offers the keys of the chosen file with the comment line
        /// above each as description, installs the chosen one and then loads the firmware; a low
        /// battery the user won't accept stops it before anything is sent.
        /// </summary>
        [Theory]
        [InlineData(-1, 100, true, "BBB-222", true)]
        [InlineData(0, 100, true, null, true)]
        [InlineData(-1, 79, false, null, false)]
        [InlineData(0, 79, true, null, true)]
        public void FirmwareUpgradeInstallsAKeyOnlyForAnEndedLicenceAndStopsOnARefusedLowBattery(int maintenanceEndInDays, int battery, bool acceptLowBattery, string installedKey, bool loaded)
        {
            // The key file mixes "key:" and "KEY:", one and two semicolons, and extra spaces, so
            // the parser must handle each. A comment line gives the description of the key below
            // it, and the first key has none.
            string licenseFile = TempFile(".mkl");
            // Expected parse: " (FIRST)", "Site A (AAA-111)" and "Site B (BBB-222)". The case of
            // "KEY:" and the spaces around BBB-222 are not kept.
            File.WriteAllText(licenseFile, "key: FIRST\r\n; Site A\r\nkey: AAA-111\r\n;; Site B\r\nKEY:  BBB-222  \r\n");
            // Only CheckPower and GetMaintenanceEnd are given answers. Every other call on the
            // proxy returns null.
            var station = new StationAnswers(new Dictionary<string, object>
            {
                { "CheckPower", new CheckPowerResult { Capacity = battery } },
                { "GetMaintenanceEnd", DateTime.Today.AddDays(maintenanceEndInDays) }
            });
            var user = new UserAnswers { AcceptLowBattery = acceptLowBattery, LicenseFile = licenseFile, ChosenKey = "BBB-222" };

            // The controller is run directly with the proxy instrument and the scripted user, with
            // no window involved.
            new UpgradeFirmwareController((ITotalStation)station.GetTransparentProxy(), new Logger(), null, user).Execute();
            File.Delete(licenseFile);

            // Rows: a licence that ended yesterday installs BBB-222; one ending today installs
            // nothing; refusing the low battery at 79 sends neither key nor firmware; accepting it
            // at 79 loads the firmware.
            Assert.Equal(installedKey, station.Arguments("SetSecurityKey"));
            Assert.Equal(loaded ? "tracker.fw" : null, station.Arguments("LoadFirmware"));
            Assert.Equal(loaded, user.Notified);
            // The parsed keys are only known when a key was asked for, so they are checked only
            // then.
            if (installedKey != null)
                Assert.Equal(new[] { " (FIRST)", "Site A (AAA-111)", "Site B (BBB-222)" }, user.KeysInFile.Select(k => k.ToString()));
        }

        /// <summary>
        /// Training mode allows only the two Boomer measures; normal mode allows every type.
        /// </summary>
        [Fact]
        public void TrainingModeAllowsOnlyTheBoomerMeasureTypes()
        {
            var selector = new MeasureTypeSelector();

            // Same checks that the very instances are returned, not just equal values. A type not
            // allowed in training comes back as MeasureType.None.
            Assert.Same(MeasureType.Boomer, selector.GetAvailableMeasureType(MeasureType.Boomer, MeasureMode.Training));
            Assert.Same(MeasureType.Boomer3Prisms, selector.GetAvailableMeasureType(MeasureType.Boomer3Prisms, MeasureMode.Training));
            Assert.Same(MeasureType.None, selector.GetAvailableMeasureType(MeasureType.Scaletec, MeasureMode.Training));
            Assert.Same(MeasureType.Scaletec, selector.GetAvailableMeasureType(MeasureType.Scaletec, MeasureMode.Normal));
        }

        /// <summary>
        /// An instrument that answers the named calls with the given values and records the first
        /// argument of each call.
        /// </summary>
        private class StationAnswers : RealProxy
        {
            private readonly Dictionary<string, object> _answers;
            private readonly Dictionary<string, object> _arguments = new Dictionary<string, object>();

            /// <summary>
            /// Built for ITotalStation, so the transparent proxy can be cast to that interface and
            /// passed to the controller.
            /// </summary>
            public StationAnswers(Dictionary<string, object> answers) : base(typeof(ITotalStation))
            {
                _answers = answers;
            }

            /// <summary>
            /// Returns null for a method that was never called, which the theory's null
            /// expectations rely on.
            /// </summary>
            public object Arguments(string methodName)
            {
                return _arguments.TryGetValue(methodName, out object argument) ? argument : null;
            }

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                // Only the first argument is kept, and a repeated call overwrites the value from
                // the earlier one.
                _arguments[call.MethodName] = call.ArgCount > 0 ? call.GetArg(0) : null;
                _answers.TryGetValue(call.MethodName, out object answer);
                // A method with no entry in the answers returns null.
                return new ReturnMessage(answer, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// Scripted user for the firmware upgrade. It also acts as the activity form, so showing,
        /// hiding and disposing that form do nothing.
        /// </summary>
        private class UserAnswers : IUserInterface, IForm
        {
            public bool AcceptLowBattery;
            public string LicenseFile;
            public string ChosenKey;
            public LicenseKey[] KeysInFile;
            public bool Notified;

            public bool WarnForLowBattery(CheckPowerResult powerInfo) => AcceptLowBattery;
            public bool ConfirmFirmwareFileIsOnCfCard() => true;
            public IForm CreateUpgradeActivityForm() => this;
            /// <summary>
            /// Both retry prompts answer no, so a failing load or key install is not repeated.
            /// </summary>
            public bool QueryRetryFirmwareLoadOnException(Exception ex) => false;
            public bool QueryInstallMaintenanceLicense() => true;
            public bool QueryRetryLicenseInstallOnException(Exception ex) => false;
            public void NotifyFirmwareLoaded() => Notified = true;
            public void Show() { }
            public void Hide() { }
            public void Dispose() { }

            /// <summary>
            /// The controller's own parser is run on the chosen file so its result can be checked.
            /// The chosen key is returned whatever the file holds.
            /// </summary>
            public string QueryLicenseKey(string licenseKeyHint, Func<string, LicenseKey[]> parseLicenseFile)
            {
                KeysInFile = parseLicenseFile(LicenseFile);
                return ChosenKey;
            }
        }

        /// <summary>
        /// Reads the window's private _logger field by reflection. Renaming that field breaks every
        /// test that reads the log.
        /// </summary>
        private static string LogOf(MainForm mainForm)
        {
            return ((Lib.GeoCom.ILogger)typeof(MainForm).GetField("_logger", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mainForm)).Log;
        }

        /// <summary>
        /// Only a unique path is made here. No file is created until a test writes one.
        /// </summary>
        private static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), "menujob-" + Guid.NewGuid().ToString("N") + extension);
        }
    }
}
