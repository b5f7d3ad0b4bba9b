namespace Garvobex.TotalStation.Tools.Precision.UserControls
{
    partial class SeriesControlPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.buttonCreateReport = new System.Windows.Forms.Button();
            this.groupBoxSeriesList = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonNewSeries = new System.Windows.Forms.Button();
            this.buttonFinishCurrentSeries = new System.Windows.Forms.Button();
            this.buttonAbortCurrentSeries = new System.Windows.Forms.Button();
            this.listViewMeasureSeries = new System.Windows.Forms.ListView();
            this.columnHeaderBoomNo = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRHS = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
            this.groupBoxSeriesList.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCreateReport
            // 
            this.buttonCreateReport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonCreateReport.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCreateReport.Image = Properties.Resources.Word_Icon;
            this.buttonCreateReport.Location = new System.Drawing.Point(327, 3);
            this.buttonCreateReport.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.buttonCreateReport.Name = "buttonCreateReport";
            this.buttonCreateReport.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.buttonCreateReport.Size = new System.Drawing.Size(106, 29);
            this.buttonCreateReport.TabIndex = 0;
            this.buttonCreateReport.Text = Properties.Resources.CREATE_REPORT + "...";
            this.buttonCreateReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCreateReport.UseVisualStyleBackColor = true;
            this.buttonCreateReport.Click += new System.EventHandler(this.buttonCreateReport_Click);
            // 
            // groupBoxSeriesList
            // 
            this.groupBoxSeriesList.Controls.Add(this.flowLayoutPanel1);
            this.groupBoxSeriesList.Controls.Add(this.listViewMeasureSeries);
            this.groupBoxSeriesList.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxSeriesList.Location = new System.Drawing.Point(0, 0);
            this.groupBoxSeriesList.Name = "groupBoxSeriesList";
            this.groupBoxSeriesList.Size = new System.Drawing.Size(229, 202);
            this.groupBoxSeriesList.TabIndex = 0;
            this.groupBoxSeriesList.TabStop = false;
            this.groupBoxSeriesList.Text = Properties.Resources.SERIES_LIST;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.buttonNewSeries);
            this.flowLayoutPanel1.Controls.Add(this.buttonFinishCurrentSeries);
            this.flowLayoutPanel1.Controls.Add(this.buttonAbortCurrentSeries);
            this.flowLayoutPanel1.Controls.Add(this.buttonCreateReport);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 161);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(436, 35);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // buttonNewSeries
            // 
            this.buttonNewSeries.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonNewSeries.Image = Properties.Resources.document;
            this.buttonNewSeries.Location = new System.Drawing.Point(0, 3);
            this.buttonNewSeries.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.buttonNewSeries.Name = "buttonNewSeries";
            this.buttonNewSeries.Padding = new System.Windows.Forms.Padding(3);
            this.buttonNewSeries.Size = new System.Drawing.Size(106, 29);
            this.buttonNewSeries.TabIndex = 0;
            this.buttonNewSeries.Text = Properties.Resources.NEW_SERIES + "...";
            this.buttonNewSeries.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonNewSeries.UseVisualStyleBackColor = true;
            this.buttonNewSeries.Click += new System.EventHandler(this.buttonNewSeries_Click);
            // 
            // buttonFinishCurrentSeries
            // 
            this.buttonFinishCurrentSeries.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonFinishCurrentSeries.Image = Properties.Resources.check_image;
            this.buttonFinishCurrentSeries.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonFinishCurrentSeries.Location = new System.Drawing.Point(109, 3);
            this.buttonFinishCurrentSeries.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.buttonFinishCurrentSeries.Name = "buttonFinishCurrentSeries";
            this.buttonFinishCurrentSeries.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.buttonFinishCurrentSeries.Size = new System.Drawing.Size(106, 29);
            this.buttonFinishCurrentSeries.TabIndex = 1;
            this.buttonFinishCurrentSeries.Text = Properties.Resources.FINISH_CURRENT_SERIES + "...";
            this.buttonFinishCurrentSeries.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonFinishCurrentSeries.UseVisualStyleBackColor = true;
            this.buttonFinishCurrentSeries.Click += new System.EventHandler(this.buttonFinishCurrentSeries_Click);
            // 
            // buttonAbortCurrentSeries
            // 
            this.buttonAbortCurrentSeries.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonAbortCurrentSeries.Image = Properties.Resources.delete_image;
            this.buttonAbortCurrentSeries.Location = new System.Drawing.Point(218, 3);
            this.buttonAbortCurrentSeries.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.buttonAbortCurrentSeries.Name = "buttonAbortCurrentSeries";
            this.buttonAbortCurrentSeries.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.buttonAbortCurrentSeries.Size = new System.Drawing.Size(106, 29);
            this.buttonAbortCurrentSeries.TabIndex = 2;
            this.buttonAbortCurrentSeries.Text = Properties.Resources.ABORT_CURRENT_SERIES + "...";
            this.buttonAbortCurrentSeries.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonAbortCurrentSeries.UseVisualStyleBackColor = true;
            this.buttonAbortCurrentSeries.Click += new System.EventHandler(this.buttonAbortCurrentSeries_Click);
            // 
            // listViewMeasureSeries
            // 
            this.listViewMeasureSeries.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderBoomNo,
            this.columnHeaderRHS,
            this.columnHeaderStatus});
            this.listViewMeasureSeries.Location = new System.Drawing.Point(6, 17);
            this.listViewMeasureSeries.Name = "listViewMeasureSeries";
            this.listViewMeasureSeries.Size = new System.Drawing.Size(215, 141);
            this.listViewMeasureSeries.TabIndex = 0;
            this.listViewMeasureSeries.UseCompatibleStateImageBehavior = false;
            this.listViewMeasureSeries.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderBoomNo
            // 
            this.columnHeaderBoomNo.Text = Properties.Resources.BOOM_NO;
            this.columnHeaderBoomNo.Width = 66;
            // 
            // columnHeaderRHS
            // 
            this.columnHeaderRHS.Text = "RHS";
            this.columnHeaderRHS.Width = 50;
            // 
            // columnHeaderStatus
            // 
            this.columnHeaderStatus.Text = Properties.Resources.STATUS;
            this.columnHeaderStatus.Width = 95;
            // 
            // SeriesControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxSeriesList);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SeriesControlPanel";
            this.Size = new System.Drawing.Size(229, 205);
            this.groupBoxSeriesList.ResumeLayout(false);
            this.groupBoxSeriesList.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buttonCreateReport;
        private System.Windows.Forms.GroupBox groupBoxSeriesList;
        private System.Windows.Forms.Button buttonFinishCurrentSeries;
        private System.Windows.Forms.Button buttonAbortCurrentSeries;
        private System.Windows.Forms.Button buttonNewSeries;
        private System.Windows.Forms.ListView listViewMeasureSeries;
        private System.Windows.Forms.ColumnHeader columnHeaderBoomNo;
        private System.Windows.Forms.ColumnHeader columnHeaderRHS;
        private System.Windows.Forms.ColumnHeader columnHeaderStatus;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
