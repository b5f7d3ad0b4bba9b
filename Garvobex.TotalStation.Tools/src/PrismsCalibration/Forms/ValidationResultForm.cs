/*
 * Presents a finished validation run. The caller fills ResultText, DetailedResultText and
 * TrafficLightState, which read and write the designer controls directly, and sets
 * SaveDialogFileName and WordReportDocument for the report. The save button asks for a path,
 * writes WordReportDocument there through a new WordDocumentWriter inside a ProgressBarDialog, and
 * shows an error box when the write reports failure. That button has no DialogResult, so saving
 * leaves the form open and can be repeated. The close button and Escape end the form with
 * DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Atlas.Common.Reporting;
using Atlas.Common.Reporting.OfficeInterop;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.Common.Dialogs;
using Garvobex.TotalStation.Tools.PrismsCalibration.UserControls;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Forms
{
    /// <summary>
    /// Shows the validation verdict as a traffic light with the recommendation and the detailed
    /// result. The report button saves WordReportDocument as a Word file.
    /// </summary>
    public class ValidationResultForm : Form
    {
        public ValidationResultForm()
        {
            InitializeComponent();
        }

        public string ResultText
        {
            get { return labelResult.Text; }
            set { labelResult.Text = value; }
        }

        public string DetailedResultText
        {
            get { return textBoxDetailedResult.Text; }
            set { textBoxDetailedResult.Text = value; }
        }

        public TrafficLightStateEnum TrafficLightState
        {
            get { return trafficLightResult.State; }
            set { trafficLightResult.State = value; }
        }

        /// <summary>
        /// File name proposed by the save dialog.
        /// </summary>
        public string SaveDialogFileName { get; set; }

        /// <summary>
        /// Read only when the save button is clicked, so it may be set at any time before then.
        /// </summary>
        public ReportDocument WordReportDocument { get; set; }

        /// <summary>
        /// Cancelling the save dialog writes nothing and shows no message.
        /// </summary>
        private void OnSaveReportClick(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // Starts false, so the error message below is shown unless WriteDocument runs and
            // returns true.
            var saveResult = false;
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.FileName = SaveDialogFileName;
            saveFileDialog.Filter = "Word files (*.doc)|*.doc|All files (*.*)|*.*";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ProgressBarDialog waitDialog = new ProgressBarDialog();
                // The write is passed as a lambda to the wait dialog and stores its outcome in the
                // captured saveResult, which is checked once ShowDialogAtParentCenter returns.
                waitDialog.ShowDialogAtParentCenter(() =>
                {
                    // Each save builds its own writer and generator.
                    var writer = new WordDocumentWriter(new WordDocumentGenerator());
                    saveResult = writer.WriteDocument(new WriteDocumentParameters()
                    {
                        Path = saveFileDialog.FileName,
                        ReportDocument = WordReportDocument
                    });
                });

                if (!saveResult)
                {
                    MessageBox.Show(Resources.REPORT_CREATION_ERROR_MESSAGE, Resources.REPORT_CREATION_ERROR_CAPTION);
                }
            }
        }

        #region Windows Designer generated code
        private System.ComponentModel.IContainer components = null;
        private TrafficLightResult trafficLightResult;
        private Label labelResult;
        private TextBox textBoxDetailedResult;
        private Button buttonSaveReport;
        private Button buttonClose;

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
            trafficLightResult = new TrafficLightResult();
            labelResult = new Label();
            textBoxDetailedResult = new TextBox();
            buttonSaveReport = new Button();
            buttonClose = new Button();
            SuspendLayout();
            // 
            // trafficLightResult
            // 
            trafficLightResult.Location = new Point(12, 12);
            trafficLightResult.Name = "trafficLightResult";
            trafficLightResult.Size = new Size(116, 253);
            trafficLightResult.TabIndex = 0;
            // 
            // labelResult
            // 
            labelResult.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelResult.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelResult.Location = new Point(140, 12);
            labelResult.Name = "labelResult";
            labelResult.Size = new Size(432, 60);
            labelResult.TabIndex = 1;
            // 
            // textBoxDetailedResult
            // 
            textBoxDetailedResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBoxDetailedResult.BackColor = SystemColors.Window;
            textBoxDetailedResult.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxDetailedResult.Location = new Point(140, 75);
            textBoxDetailedResult.Multiline = true;
            textBoxDetailedResult.Name = "textBoxDetailedResult";
            textBoxDetailedResult.ReadOnly = true;
            textBoxDetailedResult.ScrollBars = ScrollBars.Both;
            textBoxDetailedResult.Size = new Size(432, 190);
            textBoxDetailedResult.TabIndex = 2;
            textBoxDetailedResult.WordWrap = false;
            // 
            // buttonSaveReport
            // 
            buttonSaveReport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonSaveReport.Location = new Point(316, 277);
            buttonSaveReport.Name = "buttonSaveReport";
            buttonSaveReport.Size = new Size(175, 23);
            buttonSaveReport.TabIndex = 3;
            buttonSaveReport.Text = Resources.CREATE_WORD_REPORT + "...";
            buttonSaveReport.UseVisualStyleBackColor = true;
            buttonSaveReport.Click += new EventHandler(OnSaveReportClick);
            // 
            // buttonClose
            // 
            buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Location = new Point(497, 277);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(75, 23);
            buttonClose.TabIndex = 4;
            buttonClose.Text = Resources.CLOSE;
            buttonClose.UseVisualStyleBackColor = true;
            // 
            // ValidationResultForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonClose;
            ClientSize = new Size(584, 312);
            Controls.Add(buttonClose);
            Controls.Add(buttonSaveReport);
            Controls.Add(textBoxDetailedResult);
            Controls.Add(labelResult);
            Controls.Add(trafficLightResult);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(500, 340);
            Name = "ValidationResultForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
