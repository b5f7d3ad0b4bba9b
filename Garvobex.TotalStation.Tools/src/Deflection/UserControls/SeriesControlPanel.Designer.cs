using System.Drawing;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Deflection.UserControls
{
    partial class SeriesControlPanel
    {
        private System.ComponentModel.IContainer components = null;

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
            groupBoxSaveToDisc = new GroupBox();
            buttonCreateReport = new Button();
            buttonCreateDatabase = new Button();
            groupBoxSeriesList = new GroupBox();
            buttonFinishCurrentSeries = new Button();
            buttonAbortCurrentSeries = new Button();
            buttonNewSeries = new Button();
            listViewMeasureSeries = new ListView();
            columnHeaderBoomNo = new ColumnHeader();
            columnHeaderRHS = new ColumnHeader();
            columnHeaderStatus = new ColumnHeader();
            groupBoxSaveToDisc.SuspendLayout();
            groupBoxSeriesList.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxSaveToDisc
            // 
            groupBoxSaveToDisc.Controls.Add(buttonCreateReport);
            groupBoxSaveToDisc.Controls.Add(buttonCreateDatabase);
            groupBoxSaveToDisc.Dock = DockStyle.Top;
            groupBoxSaveToDisc.Location = new Point(0, 197);
            groupBoxSaveToDisc.Name = "groupBoxSaveToDisc";
            groupBoxSaveToDisc.Size = new Size(255, 89);
            groupBoxSaveToDisc.TabIndex = 1;
            groupBoxSaveToDisc.TabStop = false;
            groupBoxSaveToDisc.Text = Resources.SAVE_TO_DISC;
            // 
            // buttonCreateReport
            // 
            buttonCreateReport.Image = Resources.Word_Icon;
            buttonCreateReport.Location = new Point(6, 19);
            buttonCreateReport.Name = "buttonCreateReport";
            buttonCreateReport.Size = new Size(244, 29);
            buttonCreateReport.TabIndex = 0;
            buttonCreateReport.Text = Resources.CREATE_WORD_REPORT + "...";
            buttonCreateReport.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonCreateReport.UseVisualStyleBackColor = true;
            buttonCreateReport.Click += OnCreateReportClick;
            // 
            // buttonCreateDatabase
            // 
            buttonCreateDatabase.Image = Resources.disk_blue_small;
            buttonCreateDatabase.Location = new Point(6, 54);
            buttonCreateDatabase.Name = "buttonCreateDatabase";
            buttonCreateDatabase.Size = new Size(244, 29);
            buttonCreateDatabase.TabIndex = 1;
            buttonCreateDatabase.Text = Resources.CREATE_PARAMETER_FILE + "...";
            buttonCreateDatabase.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonCreateDatabase.UseVisualStyleBackColor = true;
            buttonCreateDatabase.Click += OnCreateDatabaseClick;
            // 
            // groupBoxSeriesList
            // 
            groupBoxSeriesList.Controls.Add(buttonFinishCurrentSeries);
            groupBoxSeriesList.Controls.Add(buttonAbortCurrentSeries);
            groupBoxSeriesList.Controls.Add(buttonNewSeries);
            groupBoxSeriesList.Controls.Add(listViewMeasureSeries);
            groupBoxSeriesList.Dock = DockStyle.Top;
            groupBoxSeriesList.Location = new Point(0, 0);
            groupBoxSeriesList.Name = "groupBoxSeriesList";
            groupBoxSeriesList.Size = new Size(255, 197);
            groupBoxSeriesList.TabIndex = 0;
            groupBoxSeriesList.TabStop = false;
            groupBoxSeriesList.Text = Resources.SERIES_LIST;
            // 
            // buttonFinishCurrentSeries
            // 
            buttonFinishCurrentSeries.Image = Resources.check_image;
            buttonFinishCurrentSeries.Location = new Point(6, 164);
            buttonFinishCurrentSeries.Name = "buttonFinishCurrentSeries";
            buttonFinishCurrentSeries.Size = new Size(118, 29);
            buttonFinishCurrentSeries.TabIndex = 2;
            buttonFinishCurrentSeries.Text = Resources.FINISH_CURRENT_SERIES + "...";
            buttonFinishCurrentSeries.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonFinishCurrentSeries.UseVisualStyleBackColor = true;
            buttonFinishCurrentSeries.Click += OnFinishCurrentSeriesClick;
            // 
            // buttonAbortCurrentSeries
            // 
            buttonAbortCurrentSeries.Image = Resources.delete_image;
            buttonAbortCurrentSeries.Location = new Point(132, 164);
            buttonAbortCurrentSeries.Name = "buttonAbortCurrentSeries";
            buttonAbortCurrentSeries.Size = new Size(118, 29);
            buttonAbortCurrentSeries.TabIndex = 3;
            buttonAbortCurrentSeries.Text = Resources.ABORT_CURRENT_SERIES;
            buttonAbortCurrentSeries.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonAbortCurrentSeries.UseVisualStyleBackColor = true;
            buttonAbortCurrentSeries.Click += OnAbortCurrentSeriesClick;
            // 
            // buttonNewSeries
            // 
            buttonNewSeries.Image = Resources.document;
            buttonNewSeries.Location = new Point(6, 164);
            buttonNewSeries.Name = "buttonNewSeries";
            buttonNewSeries.Size = new Size(118, 29);
            buttonNewSeries.TabIndex = 1;
            buttonNewSeries.Text = Resources.NEW_SERIES + "...";
            buttonNewSeries.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonNewSeries.UseVisualStyleBackColor = true;
            buttonNewSeries.Click += OnNewSeriesClick;
            // 
            // listViewMeasureSeries
            // 
            listViewMeasureSeries.Columns.AddRange(new[] { columnHeaderBoomNo, columnHeaderRHS, columnHeaderStatus });
            listViewMeasureSeries.Location = new Point(6, 17);
            listViewMeasureSeries.Name = "listViewMeasureSeries";
            listViewMeasureSeries.Size = new Size(244, 141);
            listViewMeasureSeries.TabIndex = 0;
            listViewMeasureSeries.UseCompatibleStateImageBehavior = false;
            listViewMeasureSeries.View = View.Details;
            // 
            // columnHeaderBoomNo
            // 
            columnHeaderBoomNo.Text = Resources.BOOM_NO;
            columnHeaderBoomNo.Width = 66;
            // 
            // columnHeaderRHS
            // 
            columnHeaderRHS.Text = "RHS";
            columnHeaderRHS.Width = 71;
            // 
            // columnHeaderStatus
            // 
            columnHeaderStatus.Text = Resources.STATUS;
            columnHeaderStatus.Width = 95;
            // 
            // SeriesControlPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBoxSaveToDisc);
            Controls.Add(groupBoxSeriesList);
            Margin = new Padding(0);
            Name = "SeriesControlPanel";
            Size = new Size(255, 291);
            groupBoxSaveToDisc.ResumeLayout(false);
            groupBoxSeriesList.ResumeLayout(false);
            ResumeLayout(false);
        }

        private Button buttonCreateDatabase;
        private GroupBox groupBoxSeriesList;
        private Button buttonFinishCurrentSeries;
        private Button buttonAbortCurrentSeries;
        private Button buttonNewSeries;
        private ListView listViewMeasureSeries;
        private ColumnHeader columnHeaderBoomNo;
        private ColumnHeader columnHeaderRHS;
        private ColumnHeader columnHeaderStatus;
        private Button buttonCreateReport;
        public GroupBox groupBoxSaveToDisc;
    }
}
