/*
 * Edits one double that persists in Settings.Default.OffsetValue. The constructor loads the stored
 * value into both OffsetValue and the text box, printing it with the invariant culture so it
 * always uses a dot. OnOkClick normalises and parses the text. On success it updates the property,
 * writes and saves the setting, and closes with OK. On failure it shows a message and keeps the
 * dialog open.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Forms
{
    /// <summary>
    /// Asks for the zero prism offset in millimetres. The last value entered is kept in the user
    /// settings and shown the next time; closing without OK returns that remembered value.
    /// </summary>
    public class EnterOffsetValueForm : Form
    {
        public EnterOffsetValueForm()
        {
            InitializeComponent();
            OffsetValue = Settings.Default.OffsetValue;
            // The invariant culture matches the parse in OnOkClick, so an unchanged value such as
            // 12.5 reads back exactly.
            textBoxOffsetValue.Text = OffsetValue.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Offset in millimetres.
        /// </summary>
        public double OffsetValue { get; private set; }

        private void OnOkClick(object sender, EventArgs e)
        {
            // A comma is accepted as decimal separator as well.
            double offsetValue;
            // Example: " 12,5 " becomes "12.5" and parses to 12.5. Because every comma becomes a
            // dot, "1,234.5" turns into "1.234.5" and is rejected.
            var text = textBoxOffsetValue.Text.Trim().Replace(',', '.');
            // NumberStyles.Float allows a sign, a decimal point and an exponent but no thousands
            // separator, so "1e3" is accepted as 1000.
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out offsetValue))
            {
                MessageBox.Show(Resources.INVALID_NUMBER + ".");
                textBoxOffsetValue.Focus();
                return;
            }

            OffsetValue = offsetValue;
            // The setting is saved on each valid OK, so the next instance of this form starts with
            // this value.
            Settings.Default.OffsetValue = offsetValue;
            Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }

        #region Windows Designer generated code
        private System.ComponentModel.IContainer components = null;
        private Label labelOffsetValue;
        private TextBox textBoxOffsetValue;
        private Button buttonOK;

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
            labelOffsetValue = new Label();
            textBoxOffsetValue = new TextBox();
            buttonOK = new Button();
            SuspendLayout();
            // 
            // labelOffsetValue
            // 
            labelOffsetValue.AutoSize = true;
            labelOffsetValue.Location = new Point(12, 15);
            labelOffsetValue.Name = "labelOffsetValue";
            labelOffsetValue.Size = new Size(120, 13);
            labelOffsetValue.TabIndex = 0;
            labelOffsetValue.Text = Resources.ZERO_PRISM_OFFSET + " (mm):";
            // 
            // textBoxOffsetValue
            // 
            textBoxOffsetValue.Location = new Point(152, 12);
            textBoxOffsetValue.Name = "textBoxOffsetValue";
            textBoxOffsetValue.Size = new Size(100, 20);
            textBoxOffsetValue.TabIndex = 1;
            // 
            // buttonOK
            // 
            buttonOK.Location = new Point(177, 44);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 2;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(OnOkClick);
            // 
            // EnterOffsetValueForm
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(264, 79);
            Controls.Add(buttonOK);
            Controls.Add(textBoxOffsetValue);
            Controls.Add(labelOffsetValue);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EnterOffsetValueForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Resources.ZERO_PRISM_OFFSET;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
