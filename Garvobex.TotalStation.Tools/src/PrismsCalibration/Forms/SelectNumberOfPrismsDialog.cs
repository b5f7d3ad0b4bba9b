/*
 * A one-value dialog with a NumericUpDown limited to 1 to 99 and starting at 2. Its OK button
 * closes the dialog through its own DialogResult, with no handler. NumberOfPrisms reads the
 * control directly, so it returns whatever the control holds at the moment it is read.
 */
using System.Drawing;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Forms
{
    /// <summary>
    /// Asks how many prisms the demo fixpoint measurement has. NumberOfPrisms is read however the
    /// dialog was closed, and holds the number shown.
    /// </summary>
    public class SelectNumberOfPrismsDialog : Form
    {
        public SelectNumberOfPrismsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The control's decimal Value is cast to int, and within the designer limits of 1 to 99 it
        /// always fits.
        /// </summary>
        public int NumberOfPrisms => (int)numericUpDownNumberOfPrisms.Value;

        #region Windows Designer generated code
        private System.ComponentModel.IContainer components = null;
        private Label labelNumberOfPrisms;
        private NumericUpDown numericUpDownNumberOfPrisms;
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
            labelNumberOfPrisms = new Label();
            numericUpDownNumberOfPrisms = new NumericUpDown();
            buttonOK = new Button();
            ((System.ComponentModel.ISupportInitialize)numericUpDownNumberOfPrisms).BeginInit();
            SuspendLayout();
            // 
            // labelNumberOfPrisms
            // 
            labelNumberOfPrisms.AutoSize = true;
            labelNumberOfPrisms.Location = new Point(12, 14);
            labelNumberOfPrisms.Name = "labelNumberOfPrisms";
            labelNumberOfPrisms.Size = new Size(40, 13);
            labelNumberOfPrisms.TabIndex = 0;
            labelNumberOfPrisms.Text = Resources.PRISMS + ":";
            // 
            // numericUpDownNumberOfPrisms
            // 
            // The prism steps are keyed 0 to count - 1 and the other steps from 100, so the count
            // stays below 100.
            numericUpDownNumberOfPrisms.Location = new Point(122, 12);
            numericUpDownNumberOfPrisms.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            numericUpDownNumberOfPrisms.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownNumberOfPrisms.Name = "numericUpDownNumberOfPrisms";
            numericUpDownNumberOfPrisms.Size = new Size(70, 20);
            numericUpDownNumberOfPrisms.TabIndex = 1;
            numericUpDownNumberOfPrisms.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(117, 44);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 2;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            // 
            // SelectNumberOfPrismsDialog
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(204, 79);
            Controls.Add(buttonOK);
            Controls.Add(numericUpDownNumberOfPrisms);
            Controls.Add(labelNumberOfPrisms);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SelectNumberOfPrismsDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Resources.DEMO_FIXPOINT_MEASURE;
            ((System.ComponentModel.ISupportInitialize)numericUpDownNumberOfPrisms).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
