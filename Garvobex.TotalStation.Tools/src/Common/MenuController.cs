/*
 * Drives the main form's menu strip. Visibility follows the rights reported by
 * ApplicationTypeSingleton, and enabled state follows the connection and the training measure
 * mode. _isConnected is shared state: SetConnected and SetDisconnected set it, and the training
 * and normal mode methods read it, so those methods only enable items while connected. The
 * training menu item's Checked flag is the other shared state, and it chooses between the two
 * modes whenever rights are applied or a connection is made. An offline license adds an extra
 * right-aligned item that opens the license dialog.
 */
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Licensing;
using Garvobex.TotalStation.Licensing.ApplicationLicenses;
using Garvobex.TotalStation.Tools.Properties;
using System;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Common;

namespace Garvobex.TotalStation.Tools.Common
{
    public class MenuController : IMenuController
    {
        private readonly MainForm _mainForm;
        /// <summary>
        /// Stays false until SetConnected runs, so rights applied before the first connection leave
        /// every measure menu disabled.
        /// </summary>
        private bool _isConnected;

        public MenuController(MainForm mainForm)
        {
            _mainForm = mainForm;
        }

        public void ShowOfflineInfoIfOfflineLicenseIsUsed()
        {
            if (ServiceToolsLicenseHandler.Instance.IsOfflineLicense)
            {
                ShowOfflineLicenseInfoMenu();
            }
        }

        public void AdjustMenusAccordingToRights()
        {
            // Each call below sets visibility from a separate right.
            // SetVisibleMeasuresAccordingToPrecisionMode then sets enabled state, which is
            // independent of visibility, so a hidden item can still be enabled.
            ShowDeflectionMenuIfUserHasRights();
            ShowPrecisionMenuIfUserHasRights();
            ShowTotalStationCalibrationMenuIfUserHasRights();
            SetVisibleMeasuresAccordingToPrecisionMode();
            SetRigCalibrationFunctionality();
            _mainForm.licenseServerSettingsToolStripMenuItem.Visible = ApplicationTypeSingleton.Instance.IsAllowedToUseNetworkLicense;
        }

        private void ShowPrecisionMenuIfUserHasRights()
        {
            bool visible = ApplicationTypeSingleton.Instance.HasPrecisionRights;
            _mainForm.precisionMeasureMenuItem.Visible = visible;
            _mainForm.precisionSettingsMenuSeparator.Visible = visible;
            _mainForm.precisionSettingsMenuItem.Visible = visible;
            _mainForm.precisionSettingsOpenBackupMenuItem.Visible = visible;
        }

        private void ShowDeflectionMenuIfUserHasRights()
        {
            bool visible = ApplicationTypeSingleton.Instance.HasDeflectionRights;
            _mainForm.deflectionMeasureMenuItem.Visible = visible;
            _mainForm.deflectionSettingsMenuSeparator.Visible = visible;
            _mainForm.deflectionSettingsMenuItem.Visible = visible;
        }

        private void ShowTotalStationCalibrationMenuIfUserHasRights()
        {
            bool visible = ApplicationTypeSingleton.Instance.HasTotalStationCalibrationRights;
            _mainForm.totalStationCalibrationToolStripMenuItem.Visible = visible;
        }

        private void SetVisibleMeasuresAccordingToPrecisionMode()
        {
            // The training item's Checked flag is the only input. For example, checked and
            // connected leaves only the two boom items enabled, while unchecked and connected
            // enables all measure items.
            if (_mainForm.trainingMeasureModeMenuItem.Checked)
            {
                SetTrainingMeasureMode();
            }
            else
            {
                SetNormalPrecisionMeasureMode();
            }
        }

        public void SetDisconnected()
        {
            _isConnected = false;
            // Training mode is not reapplied here, since with the flag false every measure item
            // ends up disabled either way.
            SetAllMeasureMenusEnabled(false);
            SetFileMenuEnabled(false);
            SetIsSimulated(false);
        }

        public void SetConnected(bool isSimulated)
        {
            // Must be set before SetVisibleMeasuresAccordingToPrecisionMode, whose training branch
            // enables its two items from _isConnected.
            _isConnected = true;
            SetAllMeasureMenusEnabled(true);
            SetFileMenuEnabled(true);
            // After all measure items have been enabled, training mode narrows them back to the
            // booms and 1-or-2-booms-1-prism items.
            SetVisibleMeasuresAccordingToPrecisionMode();
            SetIsSimulated(isSimulated);
        }

        private void SetIsSimulated(bool isSimulated)
        {
            _mainForm.SimulatedToolStripMenuItem.Checked = isSimulated;
        }

        private void SetAllMeasureMenusEnabled(bool isEnabled)
        {
            _mainForm.boomsToolStripMenuItem.Enabled = isEnabled;
            _mainForm._1or2Booms1PrismsToolStripMenuItem.Enabled = isEnabled;

            _mainForm._3BoomsFaroToolStripMenuItem.Enabled = isEnabled;
            _mainForm._1or2BoomsFaroToolStripMenuItem.Enabled = isEnabled;

            _mainForm.rigLaserToolStripMenuItem.Enabled = isEnabled;

            _mainForm.deflectionMeasureMenuItem.Enabled = isEnabled;
            _mainForm.precisionMeasureMenuItem.Enabled = isEnabled;

            _mainForm.simbaCabletecToolStripMenuItem1.Enabled = isEnabled;
            _mainForm.simbaDirectionToolStripMenuItem.Enabled = isEnabled;

            _mainForm.scaletecToolStripMenuItem.Enabled = isEnabled;
            _mainForm.totalToolStripMenuItem.Enabled = isEnabled;

            _mainForm.boltecHeightAdjustedToolStripMenuItem.Enabled = isEnabled;
            _mainForm.boltec3DAdjustedToolStripMenuItem.Enabled = isEnabled;
            _mainForm.boltecDirectionToolStripMenuItem.Enabled = isEnabled;
            _mainForm.demoFixpointMeasureToolStripMenuItem.Enabled = isEnabled;
            // The total station calibration item gets its visibility from rights elsewhere, but
            // its enabled state only from this list.
            _mainForm.totalStationCalibrationToolStripMenuItem.Enabled = isEnabled;
        }

        private void SetFileMenuEnabled(bool enabled)
        {
            _mainForm.radioSettingsMenuItem.Enabled = enabled;
            _mainForm.totalStationStatusToolStripMenuItem.Enabled = enabled;
            _mainForm.laserPointerToolstripMenu.Enabled = enabled;
            _mainForm.upgradeFirmwareToolStripMenuItem.Enabled = enabled;
        }

        /// <summary>
        /// Disables every measure menu, then re-enables only the booms and 1-or-2-booms-1-prism
        /// items when connected.
        /// </summary>
        public void SetTrainingMeasureMode()
        {
            SetAllMeasureMenusEnabled(false);
            // Checking the item keeps the choice in place, so the next SetConnected or rights
            // update restores training mode.
            _mainForm.trainingMeasureModeMenuItem.Checked = true;
            _mainForm.boomsToolStripMenuItem.Enabled = _isConnected;
            _mainForm._1or2Booms1PrismsToolStripMenuItem.Enabled = _isConnected;
        }

        /// <summary>
        /// Enables all measure menus when connected.
        /// </summary>
        public void SetNormalPrecisionMeasureMode()
        {
            // With _isConnected false, this disables every measure item instead of enabling them.
            SetAllMeasureMenusEnabled(_isConnected);
            _mainForm.trainingMeasureModeMenuItem.Checked = false;
        }

        private void SetRigCalibrationFunctionality()
        {
            // These rights also hide the training mode item, which then can't be clicked to switch
            // modes.
            bool isVisible = ApplicationTypeSingleton.Instance.HasRigCalibrationRights;
            _mainForm.demoFixpointMeasureSeparator.Visible = isVisible;
            _mainForm.demoFixpointMeasureToolStripMenuItem.Visible = isVisible;
            _mainForm.trainingMeasureModeMenuItem.Visible = isVisible;
            _mainForm.scooptramToolStripMenuItemGroup.Visible = isVisible;
        }

        private void ShowOfflineLicenseInfoMenu()
        {
            // Reads the expiry date from the stored offline license of the TotalStationTools
            // application type.
            OfflineApplicationLicense offlineLicense = new OfflineApplicationLicense(ApplicationType.TotalStationTools);
            offlineLicense.ReadLicenseData();
            string menuName = Resources.OFFLINE_LICENSE_VALID_UNTIL + " " + offlineLicense.ExpireDate.ToShortDateString();

            ToolStripMenuItem newMenu = new ToolStripMenuItem
            {
                Text = menuName,
                Alignment = ToolStripItemAlignment.Right
            };
            newMenu.Click += OnOfflineLicenseMenuClick;

            // Each call appends another item to menuStrip1; nothing here removes an earlier one.
            _mainForm.menuStrip1.Items.Add(newMenu);
        }

        private void OnOfflineLicenseMenuClick(object sender, EventArgs e)
        {
            _mainForm.ShowLicenseInformationDialog();
        }
    }
}
