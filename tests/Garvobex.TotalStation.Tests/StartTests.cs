using Garvobex.TotalStation.Tools.ApplicationTypes;
using Garvobex.TotalStation.Tools.Common;
using Xunit;

namespace Garvobex.TotalStation.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The Prism Calibration Tool's start behind the licence check: the main window made of the
        /// classes ApplicationStarter creates, its menus following the type's rights.
        /// </summary>
        [Fact]
        public void PrismCalibrationToolMainWindowHidesTheRigTools()
        {
            MainForm mainForm = MainWindowHarness.StartSimulated(new PrismsCalibrationApplicationType(new ToolsAttributeReader()));

            bool[] rigTools = UiThread.Invoke(() => new[]
            {
                MainWindowHarness.Find(mainForm, "deflectionMeasureMenuItem").Available,
                MainWindowHarness.Find(mainForm, "precisionMeasureMenuItem").Available,
                mainForm.scooptramToolStripMenuItemGroup.Available,
                mainForm.totalStationCalibrationToolStripMenuItem.Available,
                mainForm.licenseServerSettingsToolStripMenuItem.Available
            });
            bool[] prismTools = UiThread.Invoke(() => new[]
            {
                mainForm.boomsToolStripMenuItem.Available && mainForm.boomsToolStripMenuItem.Enabled,
                mainForm.totalToolStripMenuItem.Available && mainForm.totalToolStripMenuItem.Enabled
            });
            string title = UiThread.Invoke(() => mainForm.Text);
            MainWindowHarness.Close(mainForm);

            Assert.Equal(new[] { false, false, false, false, false }, rigTools);
            Assert.Equal(new[] { true, true }, prismTools);
            Assert.StartsWith("Prism Calibration Tool v", title);
        }
    
        /// <summary>
        /// The Rig Calibration Tool with the licence and in the domain: its rig tools are shown.
        /// </summary>
        [Fact]
        public void RigCalibrationToolMainWindowShowsTheRigToolsWhenLicensedInTheDomain()
        {
            MainForm mainForm = MainWindowHarness.StartSimulated(new RigCalibrationInDomain());

            bool[] rigTools = UiThread.Invoke(() => new[]
            {
                MainWindowHarness.Find(mainForm, "deflectionMeasureMenuItem").Available,
                MainWindowHarness.Find(mainForm, "precisionMeasureMenuItem").Available,
                mainForm.scooptramToolStripMenuItemGroup.Available,
                mainForm.totalStationCalibrationToolStripMenuItem.Available,
                mainForm.demoFixpointMeasureToolStripMenuItem.Available
            });
            MainWindowHarness.Close(mainForm);

            Assert.Equal(new[] { true, true, true, true, true }, rigTools);
        }

        /// <summary>
        /// Outside the company domain the Rig Calibration Tool may not start.
        /// </summary>
        [Fact]
        public void RigCalibrationToolDoesNotStartOutsideTheDomain()
        {
            var type = new RigCalibrationApplicationType(new ToolsAttributeReader());

            Assert.False(type.IsAllowedToStart);
            Assert.NotEmpty(type.StartErrorMessage);
        }
    }
}
