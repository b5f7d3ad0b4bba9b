/*
 * Shows a report on the extra point measurements and asks whether to measure another. The caller
 * fills a read-only, scrolling text box through SetMessage and then shows the dialog. The measure
 * button sets MakeMoreExtraMeasures and closes with Yes. The done button closes with OK through
 * its own DialogResult, and closing the window leaves the flag false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Forms
{
    /// <summary>
    /// Shows the extra points measured so far and asks whether to measure another one.
    /// MakeMoreExtraMeasures is true only when the measure button closed the dialog.
    /// </summary>
    public class ExtraMeasuresDialog : Form
    {
        public ExtraMeasuresDialog()
        {
            InitializeComponent();
        }

        public bool MakeMoreExtraMeasures { get; private set; }

        /// <summary>
        /// Replaces the whole text rather than appending, so the caller passes the full report each
        /// time.
        /// </summary>
        public void SetMessage(string message)
        {
            textBoxMessage.Text = message;
        }

        private void OnMeasureMoreClick(object sender, EventArgs e)
        {
            MakeMoreExtraMeasures = true;
            // Yes is set only here, so callers can test either this result or
            // MakeMoreExtraMeasures.
            DialogResult = DialogResult.Yes;
        }

        #region Windows Designer generated code
        private System.ComponentModel.IContainer components = null;
        private TextBox textBoxMessage;
        private Button buttonMeasureMore;
        private Button buttonDone;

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
            textBoxMessage = new TextBox();
            buttonMeasureMore = new Button();
            buttonDone = new Button();
            SuspendLayout();
            // 
            // textBoxMessage
            // 
            textBoxMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBoxMessage.BackColor = SystemColors.Window;
            textBoxMessage.Location = new Point(12, 12);
            textBoxMessage.Multiline = true;
            textBoxMessage.Name = "textBoxMessage";
            textBoxMessage.ReadOnly = true;
            textBoxMessage.ScrollBars = ScrollBars.Vertical;
            textBoxMessage.Size = new Size(310, 208);
            textBoxMessage.TabIndex = 2;
            // 
            // buttonMeasureMore
            // 
            buttonMeasureMore.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonMeasureMore.Location = new Point(166, 229);
            buttonMeasureMore.Name = "buttonMeasureMore";
            buttonMeasureMore.Size = new Size(75, 23);
            buttonMeasureMore.TabIndex = 0;
            buttonMeasureMore.Text = Resources.MEASURE;
            buttonMeasureMore.UseVisualStyleBackColor = true;
            buttonMeasureMore.Click += new EventHandler(OnMeasureMoreClick);
            // 
            // buttonDone
            // 
            buttonDone.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonDone.DialogResult = DialogResult.OK;
            buttonDone.Location = new Point(247, 229);
            buttonDone.Name = "buttonDone";
            buttonDone.Size = new Size(75, 23);
            buttonDone.TabIndex = 1;
            buttonDone.Text = Resources.DONE;
            buttonDone.UseVisualStyleBackColor = true;
            // 
            // ExtraMeasuresDialog
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(334, 264);
            Controls.Add(buttonDone);
            Controls.Add(buttonMeasureMore);
            Controls.Add(textBoxMessage);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(250, 200);
            Name = "ExtraMeasuresDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Resources.EXTRA_MEASURES;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
