/*
 * Dialog for editing two prism settings, one for the boom and one for the navigation laser, held
 * in the shared ApplicationSettings.Current object. The constructor loads both current settings
 * into their controls. OK runs SaveCurrentSettings, which writes them back and persists them, and
 * the dialog closes only if that succeeded. If either prism constant is invalid, nothing is
 * written and the dialog stays open.
 */
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.UserControls;
using Garvobex.TotalStation.Lib.UserControls.Controls;
using Garvobex.TotalStation.Lib.UserControls.Utils;
using Garvobex.TotalStation.Lib.UserControls.Validation;
using Garvobex.TotalStation.Tools.Precision.Logic.Settings;
using Garvobex.TotalStation.Tools.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.Precision.Forms
{
    public class PrecisionSettingsForm : Form
    {
        private IContainer components;
        private PrismSettingControl prismSettingControlBoom;
        private PrismSettingControl prismSettingControlNavigateLaser;
        private DialogButtonsControl dialogButtonsControl;

        public PrecisionSettingsForm()
        {
            InitializeComponent();

            InitializeControls();

            // These come after InitializeComponent because the buttons belong to
            // dialogButtonsControl, which it creates.
            AcceptButton = dialogButtonsControl.OkButton;
            CancelButton = dialogButtonsControl.CancelButton;
        }

        private void InitializeControls()
        {
            prismSettingControlBoom.SelectedPrismSettings = ApplicationSettings.Current.PrismSettingsBoom;
            prismSettingControlNavigateLaser.SelectedPrismSettings = ApplicationSettings.Current.PrismSettingsNavigateLaser;
        }

        #region Events

        private void DialogButtonsControlOkButtonClicked(object sender, EventArgs e)
        {
            // A false result means a prism constant failed validation; DialogResult stays unset,
            // so the form remains open for correction.
            if (SaveCurrentSettings())
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void DialogButtonsControlCancelButtonClicked(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Support methods

        private bool SaveCurrentSettings()
        {
            // Both controls must pass; a single invalid constant rejects the whole save, so the
            // two settings are never half-updated.
            if (prismSettingControlBoom.PrismConstantIsValid && prismSettingControlNavigateLaser.PrismConstantIsValid)
            {
                // The new settings are assigned first because the predefined checks below read
                // PrismType back from ApplicationSettings.Current.
                ApplicationSettings.Current.PrismSettingsBoom = prismSettingControlBoom.SelectedPrismSettings;

                ApplicationSettings.Current.PrismSettingsNavigateLaser = prismSettingControlNavigateLaser.SelectedPrismSettings;

                // Special case, we can not unselect a prism if we have selected a predefined one
                // We need to store the 0mm as user prism value in order to deselect it. Currently these controls does not handle that
                if (ApplicationSettings.Current.PrismSettingsBoom.PrismType.IsPredefined())
                {
                    ApplicationSettings.Current.PrismSettingsBoom.UserPrismConstantInMeter = 0.0;
                }

                // Special case, we can not unselect a prism if we have selected a predefined one
                // We need to store the 0mm as user prism value in order to deselect it. Currently these controls does not handle that
                if (ApplicationSettings.Current.PrismSettingsNavigateLaser.PrismType.IsPredefined())
                {
                    ApplicationSettings.Current.PrismSettingsNavigateLaser.UserPrismConstantInMeter = 0.0;
                }

                // Persisting comes after both zeroing steps, so the saved values already carry the
                // 0 user constant for predefined prisms.
                ApplicationSettings.Current.Save();

                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dialogButtonsControl = new DialogButtonsControl();
            this.prismSettingControlNavigateLaser = new PrismSettingControl();
            this.prismSettingControlBoom = new PrismSettingControl();
            this.SuspendLayout();
            // 
            // dialogButtonsControl
            // 
            this.dialogButtonsControl.ApplyButtonVisible = false;
            this.dialogButtonsControl.Dock = DockStyle.Bottom;
            this.dialogButtonsControl.LineDelimiterVisible = true;
            this.dialogButtonsControl.Location = new Point(0, 140);
            this.dialogButtonsControl.Margin = new Padding(3, 13, 3, 3);
            this.dialogButtonsControl.Name = "dialogButtonsControl";
            this.dialogButtonsControl.Size = new Size(348, 37);
            this.dialogButtonsControl.TabIndex = 2;
            this.dialogButtonsControl.OkButtonClicked += new EventHandler(this.DialogButtonsControlOkButtonClicked);
            this.dialogButtonsControl.CancelButtonClicked += new EventHandler(this.DialogButtonsControlCancelButtonClicked);
            // 
            // prismSettingControlNavigateLaser
            // 
            this.prismSettingControlNavigateLaser.Description = Resources.RIG_LASER_PRISM;
            this.prismSettingControlNavigateLaser.IncludeRoundPrism = true;
            this.prismSettingControlNavigateLaser.Location = new Point(12, 76);
            this.prismSettingControlNavigateLaser.Name = "prismSettingControlNavigateLaser";
            this.prismSettingControlNavigateLaser.ShowOnlyRCSApprovedPrisms = false;
            this.prismSettingControlNavigateLaser.Size = new Size(324, 58);
            this.prismSettingControlNavigateLaser.TabIndex = 1;
            // 
            // prismSettingControlBoom
            // 
            this.prismSettingControlBoom.Description = Resources.PROD_PRISM;
            this.prismSettingControlBoom.IncludeRoundPrism = true;
            this.prismSettingControlBoom.Location = new Point(12, 12);
            this.prismSettingControlBoom.Name = "prismSettingControlBoom";
            this.prismSettingControlBoom.ShowOnlyRCSApprovedPrisms = false;
            this.prismSettingControlBoom.Size = new Size(324, 58);
            this.prismSettingControlBoom.TabIndex = 0;
            // 
            // PrecisionSettingsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(348, 177);
            this.Controls.Add(this.dialogButtonsControl);
            this.Controls.Add(this.prismSettingControlNavigateLaser);
            this.Controls.Add(this.prismSettingControlBoom);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrecisionSettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Resources.PRECISION_SETTINGS;
            this.ResumeLayout(false);
        }
    }
}
