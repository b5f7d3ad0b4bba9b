using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Lib.UserControls;
using Garvobex.TotalStation.Tools.Common;

namespace Garvobex.TotalStation.Tools.Deflection.UserControls
{
    partial class DeflectionToolUserControl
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            mainPanel = new System.Windows.Forms.Panel();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            measurementTableControl = new MeasurementTableControl();
            measureControl = new Common.UserControls.MeasureControl();
            developerButtons = new System.Windows.Forms.GroupBox();
            buttonFakeNewMeasure = new System.Windows.Forms.Button();
            buttonHideFakeButtons = new System.Windows.Forms.Button();
            buttonCreateFakeValues = new System.Windows.Forms.Button();
            seriesControlPanel = new SeriesControlPanel();
            deflectionChartControl = new DeflectionChartControl();
            missingCapabilitiesControl = new Common.UserControls.MissingCapabilitiesControl();
            mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            developerButtons.SuspendLayout();
            SuspendLayout();
            // 
            // mainPanel
            // 
            mainPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            mainPanel.Controls.Add(pictureBox1);
            mainPanel.Controls.Add(tableLayoutPanel1);
            mainPanel.Controls.Add(developerButtons);
            mainPanel.Controls.Add(seriesControlPanel);
            mainPanel.Controls.Add(deflectionChartControl);
            mainPanel.Location = new System.Drawing.Point(0, 0);
            mainPanel.Name = "mainPanel";
            mainPanel.Size = new System.Drawing.Size(888, 550);
            mainPanel.TabIndex = 0;
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            pictureBox1.Image = Tools.Properties.Resources.questionmark;
            pictureBox1.InitialImage = Tools.Properties.Resources.questionmark;
            pictureBox1.Location = new System.Drawing.Point(228, 514);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(33, 33);
            pictureBox1.TabIndex = 8;
            pictureBox1.TabStop = false;
            pictureBox1.Click += new System.EventHandler(pictureBox1_Click);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(measurementTableControl, 0, 0);
            tableLayoutPanel1.Controls.Add(measureControl, 1, 0);
            tableLayoutPanel1.Location = new System.Drawing.Point(267, 303);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(618, 244);
            tableLayoutPanel1.TabIndex = 7;
            // 
            // measurementTableControl
            // 
            measurementTableControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            measurementTableControl.Location = new System.Drawing.Point(0, 0);
            measurementTableControl.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            measurementTableControl.Name = "measurementTableControl";
            measurementTableControl.Size = new System.Drawing.Size(304, 244);
            measurementTableControl.TabIndex = 6;
            // 
            // measureControl
            // 
            measureControl.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            measureControl.AutoSize = true;
            measureControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            measureControl.Location = new System.Drawing.Point(314, 0);
            measureControl.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            measureControl.MeasureButtonEnabled = false;
            measureControl.MeasureText = "Measure";
            measureControl.Name = "measureControl";
            measureControl.Size = new System.Drawing.Size(304, 244);
            measureControl.TabIndex = 5;
            // 
            // developerButtons
            // 
            developerButtons.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            developerButtons.Controls.Add(buttonFakeNewMeasure);
            developerButtons.Controls.Add(buttonHideFakeButtons);
            developerButtons.Controls.Add(buttonCreateFakeValues);
            developerButtons.Location = new System.Drawing.Point(5, 297);
            developerButtons.Name = "developerButtons";
            developerButtons.Size = new System.Drawing.Size(256, 77);
            developerButtons.TabIndex = 4;
            developerButtons.TabStop = false;
            developerButtons.Text = "Developer Functions";
            // 
            // buttonFakeNewMeasure
            // 
            buttonFakeNewMeasure.Location = new System.Drawing.Point(6, 48);
            buttonFakeNewMeasure.Name = "buttonFakeNewMeasure";
            buttonFakeNewMeasure.Size = new System.Drawing.Size(117, 23);
            buttonFakeNewMeasure.TabIndex = 1;
            buttonFakeNewMeasure.Text = "Fake new measure";
            buttonFakeNewMeasure.UseVisualStyleBackColor = true;
            buttonFakeNewMeasure.Click += OnFakeNewMeasureClick;
            // 
            // buttonHideFakeButtons
            // 
            buttonHideFakeButtons.Location = new System.Drawing.Point(6, 19);
            buttonHideFakeButtons.Name = "buttonHideFakeButtons";
            buttonHideFakeButtons.Size = new System.Drawing.Size(117, 23);
            buttonHideFakeButtons.TabIndex = 0;
            buttonHideFakeButtons.Text = "Hide buttons";
            buttonHideFakeButtons.UseVisualStyleBackColor = true;
            buttonHideFakeButtons.Click += OnHideFakeButtonsButtonClick;
            // 
            // buttonCreateFakeValues
            // 
            buttonCreateFakeValues.Location = new System.Drawing.Point(129, 48);
            buttonCreateFakeValues.Name = "buttonCreateFakeValues";
            buttonCreateFakeValues.Size = new System.Drawing.Size(117, 23);
            buttonCreateFakeValues.TabIndex = 2;
            buttonCreateFakeValues.Text = "Create fake values";
            buttonCreateFakeValues.UseVisualStyleBackColor = true;
            buttonCreateFakeValues.Click += OnCreateFakeValuesButtonClick;
            // 
            // seriesControlPanel
            // 
            seriesControlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            seriesControlPanel.Location = new System.Drawing.Point(5, 0);
            seriesControlPanel.Margin = new System.Windows.Forms.Padding(0);
            seriesControlPanel.Name = "seriesControlPanel";
            seriesControlPanel.Size = new System.Drawing.Size(256, 285);
            seriesControlPanel.TabIndex = 0;
            // 
            // deflectionChartControl
            // 
            deflectionChartControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            deflectionChartControl.Location = new System.Drawing.Point(267, 3);
            deflectionChartControl.Name = "deflectionChartControl";
            deflectionChartControl.Size = new System.Drawing.Size(618, 294);
            deflectionChartControl.TabIndex = 3;
            // 
            // missingCapabilitiesControl
            // 
            missingCapabilitiesControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            missingCapabilitiesControl.Location = new System.Drawing.Point(94, 195);
            missingCapabilitiesControl.Name = "missingCapabilitiesControl";
            missingCapabilitiesControl.Size = new System.Drawing.Size(700, 162);
            missingCapabilitiesControl.TabIndex = 22;
            missingCapabilitiesControl.Visible = false;
            // 
            // DeflectionToolUserControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(mainPanel);
            Controls.Add(missingCapabilitiesControl);
            Name = "DeflectionToolUserControl";
            Size = new System.Drawing.Size(888, 553);
            mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            developerButtons.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Button buttonHideFakeButtons;
        private System.Windows.Forms.Button buttonFakeNewMeasure;
        private System.Windows.Forms.Button buttonCreateFakeValues;
        private SeriesControlPanel seriesControlPanel;
        private DeflectionChartControl deflectionChartControl;
        private Common.UserControls.MissingCapabilitiesControl missingCapabilitiesControl;
        private System.Windows.Forms.GroupBox developerButtons;
        private Common.UserControls.MeasureControl measureControl;
        private MeasurementTableControl measurementTableControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
