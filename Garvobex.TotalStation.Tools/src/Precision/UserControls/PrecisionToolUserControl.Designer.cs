namespace Garvobex.TotalStation.Tools.Precision.UserControls
{
    partial class PrecisionToolUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Button buttonHideButtons;
        private System.Windows.Forms.Button buttonFakeNewSerie;
        private System.Windows.Forms.Button buttonFakeNewMeasure;
        private SeriesControlPanel seriesControlPanel;
        private DeviationBoardControl deviationBoardControl;
        private DrillPlanControl drillPlanControl;
        private Garvobex.TotalStation.Tools.Common.UserControls.MissingCapabilitiesControl missingCapabilitiesControl;
        private PrecisionHoleListWithSelectedHoleControl _precisionHoleListWithSelectedHoleControl;
        private System.Windows.Forms.GroupBox developerButtons;
        private SelectHoleControl selectHoleControl;
        private Garvobex.TotalStation.Tools.Common.UserControls.MeasureControl measureControl;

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.Panel();
            this.developerButtons = new System.Windows.Forms.GroupBox();
            this.buttonHideButtons = new System.Windows.Forms.Button();
            this.buttonFakeNewMeasure = new System.Windows.Forms.Button();
            this.buttonFakeNewSerie = new System.Windows.Forms.Button();
            this.selectHoleControl = new Garvobex.TotalStation.Tools.Precision.UserControls.SelectHoleControl();
            this.measureControl = new Garvobex.TotalStation.Tools.Common.UserControls.MeasureControl();
            this.drillPlanControl = new Garvobex.TotalStation.Tools.Precision.UserControls.DrillPlanControl();
            this._precisionHoleListWithSelectedHoleControl = new Garvobex.TotalStation.Tools.Precision.UserControls.PrecisionHoleListWithSelectedHoleControl();
            this.deviationBoardControl = new Garvobex.TotalStation.Tools.Precision.UserControls.DeviationBoardControl();
            this.seriesControlPanel = new Garvobex.TotalStation.Tools.Precision.UserControls.SeriesControlPanel();
            this.missingCapabilitiesControl = new Garvobex.TotalStation.Tools.Common.UserControls.MissingCapabilitiesControl();
            this.mainPanel.SuspendLayout();
            this.developerButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.AutoSize = true;
            this.mainPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mainPanel.Controls.Add(this.selectHoleControl);
            this.mainPanel.Controls.Add(this.measureControl);
            this.mainPanel.Controls.Add(this.developerButtons);
            this.mainPanel.Controls.Add(this.drillPlanControl);
            this.mainPanel.Controls.Add(this._precisionHoleListWithSelectedHoleControl);
            this.mainPanel.Controls.Add(this.deviationBoardControl);
            this.mainPanel.Controls.Add(this.seriesControlPanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1142, 649);
            this.mainPanel.TabIndex = 0;
            // 
            // developerButtons
            // 
            this.developerButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.developerButtons.Controls.Add(this.buttonHideButtons);
            this.developerButtons.Controls.Add(this.buttonFakeNewMeasure);
            this.developerButtons.Controls.Add(this.buttonFakeNewSerie);
            this.developerButtons.Location = new System.Drawing.Point(3, 214);
            this.developerButtons.Name = "developerButtons";
            this.developerButtons.Size = new System.Drawing.Size(224, 77);
            this.developerButtons.TabIndex = 6;
            this.developerButtons.TabStop = false;
            this.developerButtons.Text = "Developer Functions";
            // 
            // buttonHideButtons
            // 
            this.buttonHideButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonHideButtons.Location = new System.Drawing.Point(6, 19);
            this.buttonHideButtons.Name = "buttonHideButtons";
            this.buttonHideButtons.Size = new System.Drawing.Size(109, 23);
            this.buttonHideButtons.TabIndex = 0;
            this.buttonHideButtons.Text = "Hide buttons";
            this.buttonHideButtons.UseVisualStyleBackColor = true;
            this.buttonHideButtons.Click += new System.EventHandler(this.OnHideButtonsClick);
            // 
            // buttonFakeNewMeasure
            // 
            this.buttonFakeNewMeasure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonFakeNewMeasure.Location = new System.Drawing.Point(6, 48);
            this.buttonFakeNewMeasure.Name = "buttonFakeNewMeasure";
            this.buttonFakeNewMeasure.Size = new System.Drawing.Size(109, 23);
            this.buttonFakeNewMeasure.TabIndex = 1;
            this.buttonFakeNewMeasure.Text = "Fake new measure";
            this.buttonFakeNewMeasure.UseVisualStyleBackColor = true;
            this.buttonFakeNewMeasure.Click += new System.EventHandler(this.OnFakeNewMeasureButtonClick);
            // 
            // buttonFakeNewSerie
            // 
            this.buttonFakeNewSerie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonFakeNewSerie.Location = new System.Drawing.Point(121, 48);
            this.buttonFakeNewSerie.Name = "buttonFakeNewSerie";
            this.buttonFakeNewSerie.Size = new System.Drawing.Size(97, 23);
            this.buttonFakeNewSerie.TabIndex = 2;
            this.buttonFakeNewSerie.Text = "Fake new serie";
            this.buttonFakeNewSerie.UseVisualStyleBackColor = true;
            this.buttonFakeNewSerie.Click += new System.EventHandler(this.OnButtonFakeNewSerieClick);
            // 
            // selectHoleControl
            // 
            this.selectHoleControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.selectHoleControl.AutoSize = true;
            this.selectHoleControl.Location = new System.Drawing.Point(801, 416);
            this.selectHoleControl.Name = "selectHoleControl";
            this.selectHoleControl.Size = new System.Drawing.Size(336, 48);
            this.selectHoleControl.TabIndex = 7;
            // 
            // measureControl
            // 
            this.measureControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.measureControl.AutoSize = true;
            this.measureControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.measureControl.Location = new System.Drawing.Point(801, 470);
            this.measureControl.Logger = null;
            this.measureControl.MeasureButtonEnabled = false;
            this.measureControl.MeasureText = "Measure";
            this.measureControl.Name = "measureControl";
            this.measureControl.Size = new System.Drawing.Size(338, 176);
            this.measureControl.TabIndex = 8;
            // 
            // drillPlanControl
            // 
            this.drillPlanControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.drillPlanControl.Location = new System.Drawing.Point(234, 3);
            this.drillPlanControl.Name = "drillPlanControl";
            this.drillPlanControl.Size = new System.Drawing.Size(561, 461);
            this.drillPlanControl.TabIndex = 3;
            // 
            // _precisionHoleListWithSelectedHoleControl
            // 
            this._precisionHoleListWithSelectedHoleControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._precisionHoleListWithSelectedHoleControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._precisionHoleListWithSelectedHoleControl.Location = new System.Drawing.Point(3, 470);
            this._precisionHoleListWithSelectedHoleControl.Name = "_precisionHoleListWithSelectedHoleControl";
            this._precisionHoleListWithSelectedHoleControl.Size = new System.Drawing.Size(792, 176);
            this._precisionHoleListWithSelectedHoleControl.TabIndex = 5;
            // 
            // deviationBoardControl
            // 
            this.deviationBoardControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deviationBoardControl.Location = new System.Drawing.Point(801, 3);
            this.deviationBoardControl.Name = "deviationBoardControl";
            this.deviationBoardControl.Size = new System.Drawing.Size(338, 358);
            this.deviationBoardControl.TabIndex = 4;
            // 
            // seriesControlPanel
            // 
            this.seriesControlPanel.Location = new System.Drawing.Point(2, 3);
            this.seriesControlPanel.Margin = new System.Windows.Forms.Padding(0);
            this.seriesControlPanel.Name = "seriesControlPanel";
            this.seriesControlPanel.Size = new System.Drawing.Size(226, 208);
            this.seriesControlPanel.TabIndex = 0;
            // 
            // missingCapabilitiesControl
            // 
            this.missingCapabilitiesControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.missingCapabilitiesControl.Location = new System.Drawing.Point(221, 243);
            this.missingCapabilitiesControl.Name = "missingCapabilitiesControl";
            this.missingCapabilitiesControl.Size = new System.Drawing.Size(700, 162);
            this.missingCapabilitiesControl.TabIndex = 10;
            this.missingCapabilitiesControl.Visible = false;
            // 
            // PrecisionToolUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.missingCapabilitiesControl);
            this.Name = "PrecisionToolUserControl";
            this.Size = new System.Drawing.Size(1142, 649);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.developerButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
