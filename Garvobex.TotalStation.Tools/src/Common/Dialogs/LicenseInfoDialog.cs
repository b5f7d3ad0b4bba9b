/*
 * Shows the current license and any offline license on two tabs of a fixed dialog, and lets the
 * user create, renew or remove the offline license or copy the details to the clipboard. On Load,
 * LoadInfo takes a fresh snapshot from LicenseInfoCollector. It fills the labels, drops the
 * offline tab, sets which buttons and panels show, and rebuilds the clipboard text kept in
 * _clipboardText. Creating, renewing and removing each end by calling LoadInfo again so the
 * display and clipboard text follow the new state. The one exception is removing an offline
 * license that is in use, which restarts the application instead.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvobex.TotalStation.Licensing.ApplicationLicenses;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Common.Dialogs
{
    /// <summary>
    /// Displays current license information.
    /// </summary>
    public class LicenseInfoDialog : Form
    {
        /// <summary>
        /// Used only when removing an in-use offline license, to release its connection poller
        /// before the application restarts.
        /// </summary>
        private readonly TotalStationCommunicator _totalStationCommunicator;
        /// <summary>
        /// Holds text built from the snapshot of the most recent LoadInfo call, so a copy reflects
        /// the state as of the last refresh, not the moment of the click.
        /// </summary>
        private readonly ClipboardTextBuilder _clipboardText;

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseInfoDialog"/> class.
        /// </summary>
        public LicenseInfoDialog(TotalStationCommunicator totalStationCommunicator)
        {
            _totalStationCommunicator = totalStationCommunicator;
            InitializeComponent();
            // The builder's text is filled only when LoadInfo runs from the Load event, not here.
            _clipboardText = new ClipboardTextBuilder();
        }

        /// <summary>
        /// Close.
        /// </summary>
        private void OnButtonCloseClick(object sender, EventArgs e)
        {
            // buttonClose is also the form's AcceptButton and CancelButton, so Enter and Escape
            // reach this dialog end as well.
            Close();
        }

        /// <summary>
        /// Loads license information.
        /// </summary>
        private void OnLicenseInfoDialogLoad(object sender, EventArgs e)
        {
            LoadInfo();
        }

        /// <summary>
        /// Called on Load and again after create and non-restarting remove, so every step must
        /// tolerate running more than once on the same form.
        /// </summary>
        private void LoadInfo()
        {
            var collector = new LicenseInfoCollector();
            var licenseInfo = collector.CollectData();

            // SetOfflineTabText returns early when the offline tab should not be shown, leaving
            // those labels at their previous or designer text.
            SetCurrentTabText(licenseInfo);
            SetOfflineTabText(licenseInfo);
            UpdateOfflineLicenseTabVisibility(licenseInfo);
            UpdateOfflineLicenseButtonsStatus(licenseInfo);
            UpdateOfflineLicenseTextVisibility(licenseInfo);

            // Rebuilt last from the same snapshot so the copied text matches what the labels now
            // show.
            _clipboardText.BuildText(licenseInfo);
        }

        /// <summary>
        /// Creates the offline license.
        /// </summary>
        private void OnCreateOfflineLicenseClick(object sender, EventArgs e)
        {
            CreateOfflineLicense();
        }

        private void OnRemoveOfflineLicenseClick(object sender, EventArgs e)
        {
            RemoveOfflineLicense();
        }

        /// <summary>
        /// Renew runs the same creation call as Create. Both buttons sit at the same spot, and
        /// UpdateOfflineLicenseButtonsStatus decides which one is visible.
        /// </summary>
        private void OnRenewOfflineLicenseClick(object sender, EventArgs e)
        {
            CreateOfflineLicense();
        }

        private void OnCopyToClipboardClick(object sender, EventArgs e)
        {
            CopyInfoToClipboard();
        }

        private void SetCurrentTabText(LicenseInfoResult licenseInfo)
        {
            this.labelCurrentLicenseTypeName.Text = licenseInfo.Current.LicenseTypeName;
            this.labelCurrentKeyHardwareId.Text = licenseInfo.Current.KeyHardwareId.ToStringInvariant();
            this.labelCurrentApplicationNameForLicense.Text = licenseInfo.Current.ApplicationNameForLicense;
            // Only the two server-based license types show a server address. For any other type
            // the row is hidden, and nothing in this class makes it visible again on a later
            // reload.
            if (licenseInfo.Current.LicenseType == LicenseType.LicenseServerProject || licenseInfo.Current.LicenseType == LicenseType.LicenseServer)
            {
                // The address is read from the global handler's settings, not from the collected
                // snapshot.
                this.labelCurrentLicenseServerAddress.Text = ServiceToolsLicenseHandler.Instance.LicenseHandler.Settings.LicenseServer;
            }
            else
            {
                this.tableCurrentLicenseServer.Visible = false;
            }
            // Visibility and label filling share one flag, so hidden rows are never filled.
            this.tableCurrentExtendedInformation.Visible = licenseInfo.ShowExtendedLicenseInformation;
            if (licenseInfo.ShowExtendedLicenseInformation)
            {
                this.labelCurrentRigCalibrationToolLicense.Text = ToTranslatedYesNoString(licenseInfo.Current.HasRigCalibrationToolLicense);
                this.labelCurrentDeflectionLicense.Text = ToTranslatedYesNoString(licenseInfo.Current.HasDeflectionLicense);
                this.labelCurrentPrecisionLicense.Text = ToTranslatedYesNoString(licenseInfo.Current.HasPrecisionLicense);
                this.labelCurrentTotalStationCalibrationLicense.Text = ToTranslatedYesNoString(licenseInfo.Current.HasTotalStationCalibrationLicense);
            }
        }

        private void SetOfflineTabText(LicenseInfoResult licenseInfo)
        {
            if (!licenseInfo.ShouldShowOfflineLicenseTab)
            {
                return;
            }

            this.labelOfflineLicenseType.Text = licenseInfo.Offline.LicenseTypeName;
            this.labelOfflineKeyHardwareId.Text = licenseInfo.Offline.KeyHardwareId.ToStringInvariant();
            this.labelOfflineApplicationNameForLicense.Text = licenseInfo.Offline.ApplicationNameForLicense;
            // Date and time use the current culture's short formats, joined by a single space.
            this.labelOfflineLicenseValidUntil.Text = licenseInfo.OfflineLicenseExpireDate.ToShortDateString() + " " + licenseInfo.OfflineLicenseExpireDate.ToShortTimeString();
            this.tableOfflineExtendedInformation.Visible = licenseInfo.ShowExtendedLicenseInformation;
            if (licenseInfo.ShowExtendedLicenseInformation)
            {
                this.labelOfflineRigCalibrationToolLicense.Text = ToTranslatedYesNoString(licenseInfo.Offline.HasRigCalibrationToolLicense);
                this.labelOfflineDeflectionLicense.Text = ToTranslatedYesNoString(licenseInfo.Offline.HasDeflectionLicense);
                this.labelOfflinePrecisionLicense.Text = ToTranslatedYesNoString(licenseInfo.Offline.HasPrecisionLicense);
                this.labelOfflineTotalStationCalibrationLicense.Text = ToTranslatedYesNoString(licenseInfo.Offline.HasTotalStationCalibrationLicense);
            }
        }

        private void UpdateOfflineLicenseTabVisibility(LicenseInfoResult licenseInfo)
        {
            // The TabCount check makes removal happen once. On a second LoadInfo the count is 1,
            // and RemoveAt(1) would throw ArgumentOutOfRangeException. The page is never re-added,
            // so it stays gone even if a later snapshot would allow it. Index 1 is tabPage2 by the
            // order InitializeComponent adds the pages.
            if (!licenseInfo.ShouldShowOfflineLicenseTab && tabControl.TabCount == 2)
            {
                tabControl.TabPages.RemoveAt(1);
            }
        }

        private void UpdateOfflineLicenseTextVisibility(LicenseInfoResult licenseInfo)
        {
            // The license table and the "not available" panel occupy the same area and are always
            // set to opposite visibility.
            tableOfflineLicense.Visible = licenseInfo.IsOfflineLicenseValid;
            panelOfflineLicenseNotAvailable.Visible = !licenseInfo.IsOfflineLicenseValid;
        }

        /// <summary>
        /// Remove is enabled only for a valid offline license. If creation is allowed and the
        /// license is valid, only Renew shows. If allowed and not valid, Create shows enabled. If
        /// not allowed, Create shows disabled and Renew is hidden.
        /// </summary>
        private void UpdateOfflineLicenseButtonsStatus(LicenseInfoResult licenseInfo)
        {
            buttonRemoveOfflineLicense.Enabled = licenseInfo.IsOfflineLicenseValid;

            if (licenseInfo.IsAllowedToCreateOfflineLicense)
            {
                if (licenseInfo.IsOfflineLicenseValid)
                {
                    buttonRenewOfflineLicense.Visible = true;
                    buttonCreateOfflineLicense.Visible = false;
                }
                else
                {
                    // Set back to enabled explicitly because the not-allowed branch may have
                    // disabled it on an earlier LoadInfo.
                    buttonCreateOfflineLicense.Enabled = true;
                    buttonCreateOfflineLicense.Visible = true;
                    buttonRenewOfflineLicense.Visible = false;
                }
            }
            else
            {
                buttonCreateOfflineLicense.Enabled = false;
                buttonCreateOfflineLicense.Visible = true;
                buttonRenewOfflineLicense.Visible = false;
            }
        }

        private void CreateOfflineLicense()
        {
            // The returned day count is shown to the user as the days left.
            var days = ServiceToolsLicenseHandler.Instance.CreateOfflineLicense();
            var message = $"{Resources.OFFLINE_LICENSE_HAS_BEEN_CREATED}. {Resources.DAYS_LEFT}: {days}";
            // The display refreshes before the modal message box, so the updated tab is visible
            // behind it.
            LoadInfo();
            MessageBox.Show(message, Resources.OFFLINE_LICENSE, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void RemoveOfflineLicense()
        {
            // Takes a fresh snapshot instead of reusing the one shown, so the in-use check
            // reflects the state at click time.
            var collector = new LicenseInfoCollector();
            var licenseInfo = collector.CollectData();
            bool applicationNeedsToBeRestarted = false;
            // An in-use offline license needs a Yes on the in-use warning and leads to a restart.
            // Otherwise a plain confirmation is shown, and only No cancels it.
            if (licenseInfo.IsCurrentlyOnOfflineLicense)
            {
                if (MessageBox.Show(Resources.THE_OFFLINE_LICENSE_IS_CURRENTLY_IN_USE_MESSAGE, Resources.OFFLINE_LICENSE, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    applicationNeedsToBeRestarted = true;
                }
                else
                {
                    return;
                }
            }
            else if (MessageBox.Show(Resources.REMOVE_OFFLINE_LICENSE_MESSAGE, Resources.OFFLINE_LICENSE, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }

            // Reached only after the user confirmed on one of the two paths above.
            OfflineApplicationLicense.RemoveLicenseFileFromIsolatedStorage();

            if (applicationNeedsToBeRestarted)
            {
                // The poller is released before the process restarts, so the running instance
                // gives up its connection before the new one starts.
                _totalStationCommunicator.ReleaseCurrentConnectionPoller();
                // Application.Restart shuts the application down and starts a new instance, which
                // then starts without the removed license file.
                Application.Restart();
                Application.Exit();
            }
            else
            {
                // Without a restart, the dialog refreshes in place, which flips the tab to its
                // "not available" panel and updates the buttons.
                LoadInfo();
            }
        }

        /// <summary>
        /// Maps a feature flag to the localized yes or no resource string for the
        /// extended-information labels.
        /// </summary>
        private static string ToTranslatedYesNoString(bool value)
        {
            return value ? Resources.YES : Resources.NO;
        }

        private void CopyInfoToClipboard()
        {
            // Copies the text cached by the last LoadInfo rather than collecting license data
            // again.
            Clipboard.SetText(_clipboardText.GetText());
            MessageBox.Show(Resources.THE_LICENSE_INFORMATION_HAS_BEEN_COPIED_TO_THE_CLIPBOARD, Resources.LICENSE_INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not from the finalizer
            // path, and only if it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required designer method.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonCreateOfflineLicense = new System.Windows.Forms.Button();
            this.buttonRemoveOfflineLicense = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelCurrentApplicationLicenseText = new System.Windows.Forms.Label();
            this.labelCurrentApplicationNameForLicense = new System.Windows.Forms.Label();
            this.labelCurrentLicenseTypeName = new System.Windows.Forms.Label();
            this.labelCurrentKeyHardwareId = new System.Windows.Forms.Label();
            this.labelCurrentLicenseTypeText = new System.Windows.Forms.Label();
            this.labelCurrentKeyHardwareIdText = new System.Windows.Forms.Label();
            this.tableCurrentExtendedInformation = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.labelCurrentPrecisionLicense = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelCurrentDeflectionLicense = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelCurrentRigCalibrationToolLicense = new System.Windows.Forms.Label();
            this.tableCurrentLicenseServer = new System.Windows.Forms.TableLayoutPanel();
            this.labelCurrentLicenseServerAddressText = new System.Windows.Forms.Label();
            this.labelCurrentLicenseServerAddress = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableOfflineLicense = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelOfflineLicenseValidUntilText = new System.Windows.Forms.Label();
            this.labelOfflineApplicationNameForLicenseText = new System.Windows.Forms.Label();
            this.labelOfflineLicenseTypeText = new System.Windows.Forms.Label();
            this.labelOfflineLicenseValidUntil = new System.Windows.Forms.Label();
            this.labelOfflineApplicationNameForLicense = new System.Windows.Forms.Label();
            this.labelOfflineLicenseType = new System.Windows.Forms.Label();
            this.labelOfflineKeyHardwareIdText = new System.Windows.Forms.Label();
            this.labelOfflineKeyHardwareId = new System.Windows.Forms.Label();
            this.tableOfflineExtendedInformation = new System.Windows.Forms.TableLayoutPanel();
            this.labelOfflinePrecisionLicenseText = new System.Windows.Forms.Label();
            this.labelOfflineDeflectionLicenseText = new System.Windows.Forms.Label();
            this.labelOfflinePrecisionLicense = new System.Windows.Forms.Label();
            this.labelOfflineDeflectionLicense = new System.Windows.Forms.Label();
            this.labelOfflineRigCalibrationToolLicenseText = new System.Windows.Forms.Label();
            this.labelOfflineRigCalibrationToolLicense = new System.Windows.Forms.Label();
            this.buttonRenewOfflineLicense = new System.Windows.Forms.Button();
            this.panelOfflineLicenseNotAvailable = new System.Windows.Forms.Panel();
            this.labelNoOfflineLicenseAvailableText = new System.Windows.Forms.Label();
            this.buttonCopyToClipboard = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.labelCurrentTotalStationCalibrationLicense = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelOfflineTotalStationCalibrationLicense = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableCurrentExtendedInformation.SuspendLayout();
            this.tableCurrentLicenseServer.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableOfflineLicense.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableOfflineExtendedInformation.SuspendLayout();
            this.panelOfflineLicenseNotAvailable.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(297, 302);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.CLOSE;
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.OnButtonCloseClick);
            // 
            // buttonCreateOfflineLicense
            // 
            this.buttonCreateOfflineLicense.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.buttonCreateOfflineLicense.Location = new System.Drawing.Point(6, 200);
            this.buttonCreateOfflineLicense.Name = "buttonCreateOfflineLicense";
            this.buttonCreateOfflineLicense.Size = new System.Drawing.Size(191, 23);
            this.buttonCreateOfflineLicense.TabIndex = 8;
            this.buttonCreateOfflineLicense.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.CREATE_OFFLINE_LICENSE;
            this.buttonCreateOfflineLicense.UseVisualStyleBackColor = true;
            this.buttonCreateOfflineLicense.Click += new System.EventHandler(this.OnCreateOfflineLicenseClick);
            // 
            // buttonRemoveOfflineLicense
            // 
            this.buttonRemoveOfflineLicense.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.buttonRemoveOfflineLicense.Location = new System.Drawing.Point(6, 229);
            this.buttonRemoveOfflineLicense.Name = "buttonRemoveOfflineLicense";
            this.buttonRemoveOfflineLicense.Size = new System.Drawing.Size(191, 23);
            this.buttonRemoveOfflineLicense.TabIndex = 1;
            this.buttonRemoveOfflineLicense.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.REMOVE_OFFLINE_LICENSE;
            this.buttonRemoveOfflineLicense.UseVisualStyleBackColor = true;
            this.buttonRemoveOfflineLicense.Click += new System.EventHandler(this.OnRemoveOfflineLicenseClick);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(360, 284);
            this.tabControl.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel3);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(352, 258);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.CURRENT_LICENSE;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableCurrentExtendedInformation, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tableCurrentLicenseServer, 0, 1);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(6, 15);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(332, 219);
            this.tableLayoutPanel3.TabIndex = 35;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.Controls.Add(this.labelCurrentApplicationLicenseText, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelCurrentApplicationNameForLicense, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelCurrentLicenseTypeName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelCurrentKeyHardwareId, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelCurrentLicenseTypeText, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelCurrentKeyHardwareIdText, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(326, 60);
            this.tableLayoutPanel1.TabIndex = 33;
            // 
            // labelCurrentApplicationLicenseText
            // 
            this.labelCurrentApplicationLicenseText.AutoSize = true;
            this.labelCurrentApplicationLicenseText.Location = new System.Drawing.Point(3, 43);
            this.labelCurrentApplicationLicenseText.Margin = new System.Windows.Forms.Padding(3);
            this.labelCurrentApplicationLicenseText.Name = "labelCurrentApplicationLicenseText";
            this.labelCurrentApplicationLicenseText.Size = new System.Drawing.Size(188, 14);
            this.labelCurrentApplicationLicenseText.TabIndex = 26;
            this.labelCurrentApplicationLicenseText.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.APPLICATION_LICENSE;
            // 
            // labelCurrentApplicationNameForLicense
            // 
            this.labelCurrentApplicationNameForLicense.AutoSize = true;
            this.labelCurrentApplicationNameForLicense.Location = new System.Drawing.Point(198, 43);
            this.labelCurrentApplicationNameForLicense.Margin = new System.Windows.Forms.Padding(3);
            this.labelCurrentApplicationNameForLicense.Name = "labelCurrentApplicationNameForLicense";
            this.labelCurrentApplicationNameForLicense.Size = new System.Drawing.Size(29, 13);
            this.labelCurrentApplicationNameForLicense.TabIndex = 27;
            this.labelCurrentApplicationNameForLicense.Text = "label";
            // 
            // labelCurrentLicenseTypeName
            // 
            this.labelCurrentLicenseTypeName.AutoSize = true;
            this.labelCurrentLicenseTypeName.Location = new System.Drawing.Point(198, 3);
            this.labelCurrentLicenseTypeName.Margin = new System.Windows.Forms.Padding(3);
            this.labelCurrentLicenseTypeName.Name = "labelCurrentLicenseTypeName";
            this.labelCurrentLicenseTypeName.Size = new System.Drawing.Size(29, 13);
            this.labelCurrentLicenseTypeName.TabIndex = 14;
            this.labelCurrentLicenseTypeName.Text = "label";
            // 
            // labelCurrentKeyHardwareId
            // 
            this.labelCurrentKeyHardwareId.AutoSize = true;
            this.labelCurrentKeyHardwareId.Location = new System.Drawing.Point(198, 23);
            this.labelCurrentKeyHardwareId.Margin = new System.Windows.Forms.Padding(3);
            this.labelCurrentKeyHardwareId.Name = "labelCurrentKeyHardwareId";
            this.labelCurrentKeyHardwareId.Size = new System.Drawing.Size(29, 13);
            this.labelCurrentKeyHardwareId.TabIndex = 32;
            this.labelCurrentKeyHardwareId.Text = "label";
            // 
            // labelCurrentLicenseTypeText
            // 
            this.labelCurrentLicenseTypeText.AutoSize = true;
            this.labelCurrentLicenseTypeText.Location = new System.Drawing.Point(3, 3);
            this.labelCurrentLicenseTypeText.Margin = new System.Windows.Forms.Padding(3);
            this.labelCurrentLicenseTypeText.Name = "labelCurrentLicenseTypeText";
            this.labelCurrentLicenseTypeText.Size = new System.Drawing.Size(188, 14);
            this.labelCurrentLicenseTypeText.TabIndex = 8;
            this.labelCurrentLicenseTypeText.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.LICENSE_TYPE;
            // 
            // labelCurrentKeyHardwareIdText
            // 
            this.labelCurrentKeyHardwareIdText.AutoSize = true;
            this.labelCurrentKeyHardwareIdText.Location = new System.Drawing.Point(3, 23);
            this.labelCurrentKeyHardwareIdText.Margin = new System.Windows.Forms.Padding(3);
            this.labelCurrentKeyHardwareIdText.Name = "labelCurrentKeyHardwareIdText";
            this.labelCurrentKeyHardwareIdText.Size = new System.Drawing.Size(181, 13);
            this.labelCurrentKeyHardwareIdText.TabIndex = 29;
            this.labelCurrentKeyHardwareIdText.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.KEY_HARDWARE_ID;
            // 
            // tableCurrentExtendedInformation
            // 
            this.tableCurrentExtendedInformation.ColumnCount = 2;
            this.tableCurrentExtendedInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableCurrentExtendedInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableCurrentExtendedInformation.Controls.Add(this.label2, 0, 2);
            this.tableCurrentExtendedInformation.Controls.Add(this.labelCurrentPrecisionLicense, 1, 2);
            this.tableCurrentExtendedInformation.Controls.Add(this.label4, 0, 1);
            this.tableCurrentExtendedInformation.Controls.Add(this.labelCurrentDeflectionLicense, 1, 1);
            this.tableCurrentExtendedInformation.Controls.Add(this.label1, 0, 0);
            this.tableCurrentExtendedInformation.Controls.Add(this.labelCurrentRigCalibrationToolLicense, 1, 0);
            this.tableCurrentExtendedInformation.Controls.Add(this.label3, 0, 3);
            this.tableCurrentExtendedInformation.Controls.Add(this.labelCurrentTotalStationCalibrationLicense, 1, 3);
            this.tableCurrentExtendedInformation.Location = new System.Drawing.Point(3, 95);
            this.tableCurrentExtendedInformation.Name = "tableCurrentExtendedInformation";
            this.tableCurrentExtendedInformation.RowCount = 4;
            this.tableCurrentExtendedInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableCurrentExtendedInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableCurrentExtendedInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableCurrentExtendedInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableCurrentExtendedInformation.Size = new System.Drawing.Size(326, 81);
            this.tableCurrentExtendedInformation.TabIndex = 34;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 43);
            this.label2.Margin = new System.Windows.Forms.Padding(3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(188, 14);
            this.label2.TabIndex = 34;
            this.label2.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.PRECISION_LICENSE;
            // 
            // labelCurrentPrecisionLicense
            // 
            this.labelCurrentPrecisionLicense.AutoSize = true;
            this.labelCurrentPrecisionLicense.Location = new System.Drawing.Point(198, 43);
            this.labelCurrentPrecisionLicense.Margin = new System.Windows.Forms.Padding(3);
            this.labelCurrentPrecisionLicense.Name = "labelCurrentPrecisionLicense";
            this.labelCurrentPrecisionLicense.Size = new System.Drawing.Size(29, 13);
            this.labelCurrentPrecisionLicense.TabIndex = 35;
            this.labelCurrentPrecisionLicense.Text = "label";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 23);
            this.label4.Margin = new System.Windows.Forms.Padding(3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(185, 14);
            this.label4.TabIndex = 33;
            this.label4.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.DEFLECTION_LICENSE;
            // 
            // labelCurrentDeflectionLicense
            // 
            this.labelCurrentDeflectionLicense.AutoSize = true;
            this.labelCurrentDeflectionLicense.Location = new System.Drawing.Point(198, 23);
            this.labelCurrentDeflectionLicense.Margin = new System.Windows.Forms.Padding(3);
            this.labelCurrentDeflectionLicense.Name = "labelCurrentDeflectionLicense";
            this.labelCurrentDeflectionLicense.Size = new System.Drawing.Size(29, 13);
            this.labelCurrentDeflectionLicense.TabIndex = 33;
            this.labelCurrentDeflectionLicense.Text = "label";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(187, 14);
            this.label1.TabIndex = 36;
            this.label1.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.RIG_CALIBRATION_TOOL_LICENSE;
            // 
            // labelCurrentRigCalibrationToolLicense
            // 
            this.labelCurrentRigCalibrationToolLicense.AutoSize = true;
            this.labelCurrentRigCalibrationToolLicense.Location = new System.Drawing.Point(198, 3);
            this.labelCurrentRigCalibrationToolLicense.Margin = new System.Windows.Forms.Padding(3);
            this.labelCurrentRigCalibrationToolLicense.Name = "labelCurrentRigCalibrationToolLicense";
            this.labelCurrentRigCalibrationToolLicense.Size = new System.Drawing.Size(29, 13);
            this.labelCurrentRigCalibrationToolLicense.TabIndex = 37;
            this.labelCurrentRigCalibrationToolLicense.Text = "label";
            // 
            // tableCurrentLicenseServer
            // 
            this.tableCurrentLicenseServer.ColumnCount = 2;
            this.tableCurrentLicenseServer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableCurrentLicenseServer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableCurrentLicenseServer.Controls.Add(this.labelCurrentLicenseServerAddressText, 0, 0);
            this.tableCurrentLicenseServer.Controls.Add(this.labelCurrentLicenseServerAddress, 1, 0);
            this.tableCurrentLicenseServer.Location = new System.Drawing.Point(3, 69);
            this.tableCurrentLicenseServer.Name = "tableCurrentLicenseServer";
            this.tableCurrentLicenseServer.RowCount = 1;
            this.tableCurrentLicenseServer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableCurrentLicenseServer.Size = new System.Drawing.Size(326, 20);
            this.tableCurrentLicenseServer.TabIndex = 35;
            // 
            // labelCurrentLicenseServerAddressText
            // 
            this.labelCurrentLicenseServerAddressText.AutoSize = true;
            this.labelCurrentLicenseServerAddressText.Location = new System.Drawing.Point(3, 3);
            this.labelCurrentLicenseServerAddressText.Margin = new System.Windows.Forms.Padding(3);
            this.labelCurrentLicenseServerAddressText.Name = "labelCurrentLicenseServerAddressText";
            this.labelCurrentLicenseServerAddressText.Size = new System.Drawing.Size(184, 13);
            this.labelCurrentLicenseServerAddressText.TabIndex = 34;
            this.labelCurrentLicenseServerAddressText.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.LICENSE_SERVER_ADDRESS;
            // 
            // labelCurrentLicenseServerAddress
            // 
            this.labelCurrentLicenseServerAddress.AutoSize = true;
            this.labelCurrentLicenseServerAddress.Location = new System.Drawing.Point(198, 3);
            this.labelCurrentLicenseServerAddress.Margin = new System.Windows.Forms.Padding(3);
            this.labelCurrentLicenseServerAddress.Name = "labelCurrentLicenseServerAddress";
            this.labelCurrentLicenseServerAddress.Size = new System.Drawing.Size(29, 13);
            this.labelCurrentLicenseServerAddress.TabIndex = 31;
            this.labelCurrentLicenseServerAddress.Text = "label";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tableOfflineLicense);
            this.tabPage2.Controls.Add(this.buttonRenewOfflineLicense);
            this.tabPage2.Controls.Add(this.buttonCreateOfflineLicense);
            this.tabPage2.Controls.Add(this.buttonRemoveOfflineLicense);
            this.tabPage2.Controls.Add(this.panelOfflineLicenseNotAvailable);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(352, 258);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.OFFLINE_LICENSE;
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableOfflineLicense
            // 
            this.tableOfflineLicense.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.tableOfflineLicense.ColumnCount = 1;
            this.tableOfflineLicense.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableOfflineLicense.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableOfflineLicense.Controls.Add(this.tableOfflineExtendedInformation, 0, 1);
            this.tableOfflineLicense.Location = new System.Drawing.Point(6, 15);
            this.tableOfflineLicense.Name = "tableOfflineLicense";
            this.tableOfflineLicense.RowCount = 2;
            this.tableOfflineLicense.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOfflineLicense.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOfflineLicense.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableOfflineLicense.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableOfflineLicense.Size = new System.Drawing.Size(338, 177);
            this.tableOfflineLicense.TabIndex = 40;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel5.Controls.Add(this.labelOfflineLicenseValidUntilText, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.labelOfflineApplicationNameForLicenseText, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.labelOfflineLicenseTypeText, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.labelOfflineLicenseValidUntil, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.labelOfflineApplicationNameForLicense, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.labelOfflineLicenseType, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.labelOfflineKeyHardwareIdText, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelOfflineKeyHardwareId, 1, 1);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 4;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(332, 80);
            this.tableLayoutPanel5.TabIndex = 33;
            // 
            // labelOfflineLicenseValidUntilText
            // 
            this.labelOfflineLicenseValidUntilText.AutoSize = true;
            this.labelOfflineLicenseValidUntilText.Location = new System.Drawing.Point(3, 63);
            this.labelOfflineLicenseValidUntilText.Margin = new System.Windows.Forms.Padding(3);
            this.labelOfflineLicenseValidUntilText.Name = "labelOfflineLicenseValidUntilText";
            this.labelOfflineLicenseValidUntilText.Size = new System.Drawing.Size(189, 14);
            this.labelOfflineLicenseValidUntilText.TabIndex = 46;
            this.labelOfflineLicenseValidUntilText.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.OFFLINE_LICENSE_VALID_UNTIL;
            // 
            // labelOfflineApplicationNameForLicenseText
            // 
            this.labelOfflineApplicationNameForLicenseText.AutoSize = true;
            this.labelOfflineApplicationNameForLicenseText.Location = new System.Drawing.Point(3, 43);
            this.labelOfflineApplicationNameForLicenseText.Margin = new System.Windows.Forms.Padding(3);
            this.labelOfflineApplicationNameForLicenseText.Name = "labelOfflineApplicationNameForLicenseText";
            this.labelOfflineApplicationNameForLicenseText.Size = new System.Drawing.Size(188, 14);
            this.labelOfflineApplicationNameForLicenseText.TabIndex = 26;
            this.labelOfflineApplicationNameForLicenseText.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.APPLICATION_LICENSE;
            // 
            // labelOfflineLicenseTypeText
            // 
            this.labelOfflineLicenseTypeText.AutoSize = true;
            this.labelOfflineLicenseTypeText.Location = new System.Drawing.Point(3, 3);
            this.labelOfflineLicenseTypeText.Margin = new System.Windows.Forms.Padding(3);
            this.labelOfflineLicenseTypeText.Name = "labelOfflineLicenseTypeText";
            this.labelOfflineLicenseTypeText.Size = new System.Drawing.Size(170, 13);
            this.labelOfflineLicenseTypeText.TabIndex = 48;
            this.labelOfflineLicenseTypeText.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.LICENSE_TYPE;
            // 
            // labelOfflineLicenseValidUntil
            // 
            this.labelOfflineLicenseValidUntil.AutoSize = true;
            this.labelOfflineLicenseValidUntil.Location = new System.Drawing.Point(202, 63);
            this.labelOfflineLicenseValidUntil.Margin = new System.Windows.Forms.Padding(3);
            this.labelOfflineLicenseValidUntil.Name = "labelOfflineLicenseValidUntil";
            this.labelOfflineLicenseValidUntil.Size = new System.Drawing.Size(29, 13);
            this.labelOfflineLicenseValidUntil.TabIndex = 47;
            this.labelOfflineLicenseValidUntil.Text = "label";
            // 
            // labelOfflineApplicationNameForLicense
            // 
            this.labelOfflineApplicationNameForLicense.AutoSize = true;
            this.labelOfflineApplicationNameForLicense.Location = new System.Drawing.Point(202, 43);
            this.labelOfflineApplicationNameForLicense.Margin = new System.Windows.Forms.Padding(3);
            this.labelOfflineApplicationNameForLicense.Name = "labelOfflineApplicationNameForLicense";
            this.labelOfflineApplicationNameForLicense.Size = new System.Drawing.Size(29, 13);
            this.labelOfflineApplicationNameForLicense.TabIndex = 27;
            this.labelOfflineApplicationNameForLicense.Text = "label";
            // 
            // labelOfflineLicenseType
            // 
            this.labelOfflineLicenseType.AutoSize = true;
            this.labelOfflineLicenseType.Location = new System.Drawing.Point(202, 3);
            this.labelOfflineLicenseType.Margin = new System.Windows.Forms.Padding(3);
            this.labelOfflineLicenseType.Name = "labelOfflineLicenseType";
            this.labelOfflineLicenseType.Size = new System.Drawing.Size(29, 13);
            this.labelOfflineLicenseType.TabIndex = 49;
            this.labelOfflineLicenseType.Text = "label";
            // 
            // labelOfflineKeyHardwareIdText
            // 
            this.labelOfflineKeyHardwareIdText.AutoSize = true;
            this.labelOfflineKeyHardwareIdText.Location = new System.Drawing.Point(3, 23);
            this.labelOfflineKeyHardwareIdText.Margin = new System.Windows.Forms.Padding(3);
            this.labelOfflineKeyHardwareIdText.Name = "labelOfflineKeyHardwareIdText";
            this.labelOfflineKeyHardwareIdText.Size = new System.Drawing.Size(169, 13);
            this.labelOfflineKeyHardwareIdText.TabIndex = 50;
            this.labelOfflineKeyHardwareIdText.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.KEY_HARDWARE_ID;
            // 
            // labelOfflineKeyHardwareId
            // 
            this.labelOfflineKeyHardwareId.AutoSize = true;
            this.labelOfflineKeyHardwareId.Location = new System.Drawing.Point(202, 23);
            this.labelOfflineKeyHardwareId.Margin = new System.Windows.Forms.Padding(3);
            this.labelOfflineKeyHardwareId.Name = "labelOfflineKeyHardwareId";
            this.labelOfflineKeyHardwareId.Size = new System.Drawing.Size(29, 13);
            this.labelOfflineKeyHardwareId.TabIndex = 51;
            this.labelOfflineKeyHardwareId.Text = "label";
            // 
            // tableOfflineExtendedInformation
            // 
            this.tableOfflineExtendedInformation.ColumnCount = 2;
            this.tableOfflineExtendedInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableOfflineExtendedInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableOfflineExtendedInformation.Controls.Add(this.labelOfflinePrecisionLicenseText, 0, 2);
            this.tableOfflineExtendedInformation.Controls.Add(this.labelOfflineDeflectionLicenseText, 0, 1);
            this.tableOfflineExtendedInformation.Controls.Add(this.labelOfflinePrecisionLicense, 1, 2);
            this.tableOfflineExtendedInformation.Controls.Add(this.labelOfflineDeflectionLicense, 1, 1);
            this.tableOfflineExtendedInformation.Controls.Add(this.labelOfflineRigCalibrationToolLicenseText, 0, 0);
            this.tableOfflineExtendedInformation.Controls.Add(this.labelOfflineRigCalibrationToolLicense, 1, 0);
            this.tableOfflineExtendedInformation.Controls.Add(this.label5, 0, 3);
            this.tableOfflineExtendedInformation.Controls.Add(this.labelOfflineTotalStationCalibrationLicense, 1, 3);
            this.tableOfflineExtendedInformation.Location = new System.Drawing.Point(3, 89);
            this.tableOfflineExtendedInformation.Name = "tableOfflineExtendedInformation";
            this.tableOfflineExtendedInformation.RowCount = 4;
            this.tableOfflineExtendedInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableOfflineExtendedInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableOfflineExtendedInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableOfflineExtendedInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableOfflineExtendedInformation.Size = new System.Drawing.Size(332, 82);
            this.tableOfflineExtendedInformation.TabIndex = 34;
            // 
            // labelOfflinePrecisionLicenseText
            // 
            this.labelOfflinePrecisionLicenseText.AutoSize = true;
            this.labelOfflinePrecisionLicenseText.Location = new System.Drawing.Point(3, 43);
            this.labelOfflinePrecisionLicenseText.Margin = new System.Windows.Forms.Padding(3);
            this.labelOfflinePrecisionLicenseText.Name = "labelOfflinePrecisionLicenseText";
            this.labelOfflinePrecisionLicenseText.Size = new System.Drawing.Size(188, 14);
            this.labelOfflinePrecisionLicenseText.TabIndex = 39;
            this.labelOfflinePrecisionLicenseText.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.PRECISION_LICENSE;
            // 
            // labelOfflineDeflectionLicenseText
            // 
            this.labelOfflineDeflectionLicenseText.AutoSize = true;
            this.labelOfflineDeflectionLicenseText.Location = new System.Drawing.Point(3, 23);
            this.labelOfflineDeflectionLicenseText.Margin = new System.Windows.Forms.Padding(3);
            this.labelOfflineDeflectionLicenseText.Name = "labelOfflineDeflectionLicenseText";
            this.labelOfflineDeflectionLicenseText.Size = new System.Drawing.Size(191, 14);
            this.labelOfflineDeflectionLicenseText.TabIndex = 38;
            this.labelOfflineDeflectionLicenseText.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.DEFLECTION_LICENSE;
            // 
            // labelOfflinePrecisionLicense
            // 
            this.labelOfflinePrecisionLicense.AutoSize = true;
            this.labelOfflinePrecisionLicense.Location = new System.Drawing.Point(202, 43);
            this.labelOfflinePrecisionLicense.Margin = new System.Windows.Forms.Padding(3);
            this.labelOfflinePrecisionLicense.Name = "labelOfflinePrecisionLicense";
            this.labelOfflinePrecisionLicense.Size = new System.Drawing.Size(29, 13);
            this.labelOfflinePrecisionLicense.TabIndex = 35;
            this.labelOfflinePrecisionLicense.Text = "label";
            // 
            // labelOfflineDeflectionLicense
            // 
            this.labelOfflineDeflectionLicense.AutoSize = true;
            this.labelOfflineDeflectionLicense.Location = new System.Drawing.Point(202, 23);
            this.labelOfflineDeflectionLicense.Margin = new System.Windows.Forms.Padding(3);
            this.labelOfflineDeflectionLicense.Name = "labelOfflineDeflectionLicense";
            this.labelOfflineDeflectionLicense.Size = new System.Drawing.Size(29, 13);
            this.labelOfflineDeflectionLicense.TabIndex = 33;
            this.labelOfflineDeflectionLicense.Text = "label";
            // 
            // labelOfflineRigCalibrationToolLicenseText
            // 
            this.labelOfflineRigCalibrationToolLicenseText.AutoSize = true;
            this.labelOfflineRigCalibrationToolLicenseText.Location = new System.Drawing.Point(3, 3);
            this.labelOfflineRigCalibrationToolLicenseText.Margin = new System.Windows.Forms.Padding(3);
            this.labelOfflineRigCalibrationToolLicenseText.Name = "labelOfflineRigCalibrationToolLicenseText";
            this.labelOfflineRigCalibrationToolLicenseText.Size = new System.Drawing.Size(187, 14);
            this.labelOfflineRigCalibrationToolLicenseText.TabIndex = 36;
            this.labelOfflineRigCalibrationToolLicenseText.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.RIG_CALIBRATION_TOOL_LICENSE;
            // 
            // labelOfflineRigCalibrationToolLicense
            // 
            this.labelOfflineRigCalibrationToolLicense.AutoSize = true;
            this.labelOfflineRigCalibrationToolLicense.Location = new System.Drawing.Point(202, 3);
            this.labelOfflineRigCalibrationToolLicense.Margin = new System.Windows.Forms.Padding(3);
            this.labelOfflineRigCalibrationToolLicense.Name = "labelOfflineRigCalibrationToolLicense";
            this.labelOfflineRigCalibrationToolLicense.Size = new System.Drawing.Size(29, 13);
            this.labelOfflineRigCalibrationToolLicense.TabIndex = 37;
            this.labelOfflineRigCalibrationToolLicense.Text = "label";
            // 
            // buttonRenewOfflineLicense
            // 
            this.buttonRenewOfflineLicense.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.buttonRenewOfflineLicense.Location = new System.Drawing.Point(6, 200);
            this.buttonRenewOfflineLicense.Name = "buttonRenewOfflineLicense";
            this.buttonRenewOfflineLicense.Size = new System.Drawing.Size(191, 23);
            this.buttonRenewOfflineLicense.TabIndex = 0;
            this.buttonRenewOfflineLicense.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.RENEW_OFFLINE_LICENSE;
            this.buttonRenewOfflineLicense.UseVisualStyleBackColor = true;
            this.buttonRenewOfflineLicense.Click += new System.EventHandler(this.OnRenewOfflineLicenseClick);
            // 
            // panelOfflineLicenseNotAvailable
            // 
            this.panelOfflineLicenseNotAvailable.Controls.Add(this.labelNoOfflineLicenseAvailableText);
            this.panelOfflineLicenseNotAvailable.Location = new System.Drawing.Point(9, 18);
            this.panelOfflineLicenseNotAvailable.Name = "panelOfflineLicenseNotAvailable";
            this.panelOfflineLicenseNotAvailable.Size = new System.Drawing.Size(422, 19);
            this.panelOfflineLicenseNotAvailable.TabIndex = 39;
            // 
            // labelNoOfflineLicenseAvailableText
            // 
            this.labelNoOfflineLicenseAvailableText.AutoSize = true;
            this.labelNoOfflineLicenseAvailableText.Location = new System.Drawing.Point(0, 0);
            this.labelNoOfflineLicenseAvailableText.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.labelNoOfflineLicenseAvailableText.Name = "labelNoOfflineLicenseAvailableText";
            this.labelNoOfflineLicenseAvailableText.Size = new System.Drawing.Size(223, 13);
            this.labelNoOfflineLicenseAvailableText.TabIndex = 39;
            this.labelNoOfflineLicenseAvailableText.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.NO_OFFLINE_LICENSE_AVAILABLE;
            // 
            // buttonCopyToClipboard
            // 
            this.buttonCopyToClipboard.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.buttonCopyToClipboard.Location = new System.Drawing.Point(111, 302);
            this.buttonCopyToClipboard.Name = "buttonCopyToClipboard";
            this.buttonCopyToClipboard.Size = new System.Drawing.Size(180, 23);
            this.buttonCopyToClipboard.TabIndex = 1;
            this.buttonCopyToClipboard.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.COPY_TO_CLIPBOARD;
            this.buttonCopyToClipboard.UseVisualStyleBackColor = true;
            this.buttonCopyToClipboard.Click += new System.EventHandler(this.OnCopyToClipboardClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 63);
            this.label3.Margin = new System.Windows.Forms.Padding(3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(184, 15);
            this.label3.TabIndex = 38;
            this.label3.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.TOTAL_STATION_CALIBRATION_LICENSE;
            // 
            // labelCurrentTotalStationCalibrationLicense
            // 
            this.labelCurrentTotalStationCalibrationLicense.AutoSize = true;
            this.labelCurrentTotalStationCalibrationLicense.Location = new System.Drawing.Point(198, 63);
            this.labelCurrentTotalStationCalibrationLicense.Margin = new System.Windows.Forms.Padding(3);
            this.labelCurrentTotalStationCalibrationLicense.Name = "labelCurrentTotalStationCalibrationLicense";
            this.labelCurrentTotalStationCalibrationLicense.Size = new System.Drawing.Size(29, 13);
            this.labelCurrentTotalStationCalibrationLicense.TabIndex = 39;
            this.labelCurrentTotalStationCalibrationLicense.Text = "label";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 63);
            this.label5.Margin = new System.Windows.Forms.Padding(3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(190, 16);
            this.label5.TabIndex = 40;
            this.label5.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.TOTAL_STATION_CALIBRATION_LICENSE;
            // 
            // labelOfflineTotalStationCalibrationLicense
            // 
            this.labelOfflineTotalStationCalibrationLicense.AutoSize = true;
            this.labelOfflineTotalStationCalibrationLicense.Location = new System.Drawing.Point(202, 63);
            this.labelOfflineTotalStationCalibrationLicense.Margin = new System.Windows.Forms.Padding(3);
            this.labelOfflineTotalStationCalibrationLicense.Name = "labelOfflineTotalStationCalibrationLicense";
            this.labelOfflineTotalStationCalibrationLicense.Size = new System.Drawing.Size(29, 13);
            this.labelOfflineTotalStationCalibrationLicense.TabIndex = 41;
            this.labelOfflineTotalStationCalibrationLicense.Text = "label";
            // 
            // LicenseInfoDialog
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(384, 337);
            this.Controls.Add(this.buttonCopyToClipboard);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseInfoDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.LICENSE_INFORMATION;
            this.Load += new System.EventHandler(this.OnLicenseInfoDialogLoad);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableCurrentExtendedInformation.ResumeLayout(false);
            this.tableCurrentExtendedInformation.PerformLayout();
            this.tableCurrentLicenseServer.ResumeLayout(false);
            this.tableCurrentLicenseServer.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tableOfflineLicense.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableOfflineExtendedInformation.ResumeLayout(false);
            this.tableOfflineExtendedInformation.PerformLayout();
            this.panelOfflineLicenseNotAvailable.ResumeLayout(false);
            this.panelOfflineLicenseNotAvailable.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonCreateOfflineLicense;
        private System.Windows.Forms.Button buttonRemoveOfflineLicense;
        /// <summary>
        /// Page order matters: UpdateOfflineLicenseTabVisibility removes index 1, which is tabPage2
        /// as added in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label labelCurrentLicenseTypeName;
        private System.Windows.Forms.Label labelCurrentLicenseTypeText;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button buttonCopyToClipboard;
        private System.Windows.Forms.Label labelCurrentApplicationNameForLicense;
        private System.Windows.Forms.Label labelCurrentApplicationLicenseText;
        /// <summary>
        /// Placed at the same location as buttonCreateOfflineLicense. The two are meant to be shown
        /// one at a time, as set in UpdateOfflineLicenseButtonsStatus.
        /// </summary>
        private System.Windows.Forms.Button buttonRenewOfflineLicense;
        private System.Windows.Forms.Panel panelOfflineLicenseNotAvailable;
        private System.Windows.Forms.Label labelNoOfflineLicenseAvailableText;
        private System.Windows.Forms.Label labelOfflineLicenseValidUntil;
        private System.Windows.Forms.Label labelOfflineLicenseValidUntilText;
        private System.Windows.Forms.Label labelCurrentPrecisionLicense;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelCurrentDeflectionLicense;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableCurrentExtendedInformation;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelCurrentRigCalibrationToolLicense;
        private System.Windows.Forms.TableLayoutPanel tableOfflineLicense;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label labelOfflineApplicationNameForLicenseText;
        private System.Windows.Forms.Label labelOfflineApplicationNameForLicense;
        private System.Windows.Forms.TableLayoutPanel tableOfflineExtendedInformation;
        private System.Windows.Forms.Label labelOfflinePrecisionLicenseText;
        private System.Windows.Forms.Label labelOfflineDeflectionLicenseText;
        private System.Windows.Forms.Label labelOfflinePrecisionLicense;
        private System.Windows.Forms.Label labelOfflineDeflectionLicense;
        private System.Windows.Forms.Label labelOfflineRigCalibrationToolLicenseText;
        private System.Windows.Forms.Label labelOfflineRigCalibrationToolLicense;
        private System.Windows.Forms.Label labelOfflineLicenseTypeText;
        private System.Windows.Forms.Label labelOfflineLicenseType;
        private System.Windows.Forms.Label labelOfflineKeyHardwareIdText;
        private System.Windows.Forms.Label labelOfflineKeyHardwareId;
        private System.Windows.Forms.Label labelCurrentKeyHardwareIdText;
        private System.Windows.Forms.Label labelCurrentLicenseServerAddressText;
        private System.Windows.Forms.Label labelCurrentKeyHardwareId;
        private System.Windows.Forms.Label labelCurrentLicenseServerAddress;
        private System.Windows.Forms.TableLayoutPanel tableCurrentLicenseServer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelCurrentTotalStationCalibrationLicense;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelOfflineTotalStationCalibrationLicense;
    }
}
