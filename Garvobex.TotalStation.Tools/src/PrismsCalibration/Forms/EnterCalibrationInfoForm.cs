/*
 * Collects an operator name and a location as trimmed strings and returns them as one
 * CalibrationInformation. OnOkClick checks both fields. If one is empty it reports it, focuses the
 * first empty box and keeps the dialog open. Only when both are filled does it build Result and
 * close. Cancel, Escape (via CancelButton) and the title bar close all leave Result unset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Forms
{
    /// <summary>
    /// Asks for the operator and location of a calibration. Both are required; Result is set only
    /// when the dialog closes with OK.
    /// </summary>
    public class EnterCalibrationInfoForm : Form
    {
        public EnterCalibrationInfoForm()
        {
            InitializeComponent();
            DialogResult = DialogResult.Cancel;
        }

        public CalibrationInformation Result { get; private set; }

        private void OnOkClick(object sender, EventArgs e)
        {
            var operatorName = textBoxOperatorName.Text.Trim();
            var location = textBoxLocation.Text.Trim();
            // The check runs after trimming, so a field holding only spaces counts as empty.
            if (operatorName == "" || location == "")
            {
                // After the message, focus goes to the operator box if that is empty, otherwise to
                // the location box. If both are empty, the operator box wins.
                MessageBox.Show(Resources.REQUIRED_FIELD);
                (operatorName == "" ? textBoxOperatorName : textBoxLocation).Focus();
                return;
            }

            Result = new CalibrationInformation
            {
                OperatorName = operatorName,
                Location = location
            };
            // Result is assigned before the dialog closes, so a caller that sees OK always finds
            // it filled.
            DialogResult = DialogResult.OK;
        }

        #region Windows Designer generated code
        private System.ComponentModel.IContainer components = null;
        private Label labelOperatorName;
        private TextBox textBoxOperatorName;
        private Label labelLocation;
        private TextBox textBoxLocation;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelOperatorName = new Label();
            textBoxOperatorName = new TextBox();
            labelLocation = new Label();
            textBoxLocation = new TextBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            // 
            // labelOperatorName
            // 
            labelOperatorName.AutoSize = true;
            labelOperatorName.Location = new Point(12, 15);
            labelOperatorName.Name = "labelOperatorName";
            labelOperatorName.Size = new Size(80, 13);
            labelOperatorName.TabIndex = 0;
            labelOperatorName.Text = Resources.OPERATOR_NAME + ":";
            // 
            // textBoxOperatorName
            // 
            textBoxOperatorName.Location = new Point(122, 12);
            textBoxOperatorName.Name = "textBoxOperatorName";
            textBoxOperatorName.Size = new Size(200, 20);
            textBoxOperatorName.TabIndex = 1;
            // 
            // labelLocation
            // 
            labelLocation.AutoSize = true;
            labelLocation.Location = new Point(12, 41);
            labelLocation.Name = "labelLocation";
            labelLocation.Size = new Size(51, 13);
            labelLocation.TabIndex = 2;
            labelLocation.Text = Resources.LOCATION + ":";
            // 
            // textBoxLocation
            // 
            textBoxLocation.Location = new Point(122, 38);
            textBoxLocation.Name = "textBoxLocation";
            textBoxLocation.Size = new Size(200, 20);
            textBoxLocation.TabIndex = 3;
            // 
            // buttonOK
            // 
            buttonOK.Location = new Point(166, 72);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 4;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(OnOkClick);
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(247, 72);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 5;
            buttonCancel.Text = Resources.CANCEL;
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // EnterCalibrationInfoForm
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new Size(334, 107);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            Controls.Add(textBoxLocation);
            Controls.Add(labelLocation);
            Controls.Add(textBoxOperatorName);
            Controls.Add(labelOperatorName);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EnterCalibrationInfoForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Resources.CALIBRATION_INFORMATION;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
