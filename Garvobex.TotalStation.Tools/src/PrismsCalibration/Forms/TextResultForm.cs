/*
 * A modal text viewer: the caller sets TextContent and, if a report should be offered,
 * ShowReportButton, then shows the form and acts on its DialogResult. Both properties only write
 * through to the designer controls and can't be read back.
 */
using System.Drawing;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Forms
{
    /// <summary>
    /// Shows a read-only result text. The report button is hidden unless ShowReportButton is set;
    /// it closes the form with DialogResult.Yes, while OK closes it with DialogResult.OK.
    /// </summary>
    public class TextResultForm : Form
    {
        public TextResultForm()
        {
            InitializeComponent();
        }

        public string TextContent
        {
            set { textBoxContent.Text = value; }
        }

        public bool ShowReportButton
        {
            set { buttonReport.Visible = value; }
        }

        #region Windows Designer generated code
        private System.ComponentModel.IContainer components = null;
        private TextBox textBoxContent;
        private Button buttonReport;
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

        /// <summary>
        /// Enter and Escape both trigger the OK button, so either closes the form with
        /// DialogResult.OK. The read-only text box neither wraps words nor limits scrolling, so
        /// long lines stay whole and scroll sideways.
        /// </summary>
        private void InitializeComponent()
        {
            textBoxContent = new TextBox();
            buttonReport = new Button();
            buttonOK = new Button();
            SuspendLayout();
            // 
            // textBoxContent
            // 
            textBoxContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBoxContent.BackColor = SystemColors.Window;
            textBoxContent.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxContent.Location = new Point(12, 12);
            textBoxContent.Multiline = true;
            textBoxContent.Name = "textBoxContent";
            textBoxContent.ReadOnly = true;
            textBoxContent.ScrollBars = ScrollBars.Both;
            textBoxContent.Size = new Size(460, 244);
            textBoxContent.TabIndex = 2;
            textBoxContent.WordWrap = false;
            // 
            // buttonReport
            // 
            buttonReport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonReport.DialogResult = DialogResult.Yes;
            buttonReport.Location = new Point(236, 265);
            buttonReport.Name = "buttonReport";
            buttonReport.Size = new Size(155, 23);
            buttonReport.TabIndex = 0;
            buttonReport.Text = Resources.GENERATE_REPORT + "...";
            buttonReport.UseVisualStyleBackColor = true;
            buttonReport.Visible = false;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(397, 265);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            // 
            // TextResultForm
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonOK;
            ClientSize = new Size(484, 300);
            Controls.Add(buttonOK);
            Controls.Add(buttonReport);
            Controls.Add(textBoxContent);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(300, 150);
            Name = "TextResultForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
