namespace Garvobex.TotalStation.Tools.Common.UserControls
{
    partial class PollingInfoControl
    {
        private System.ComponentModel.IContainer components = null;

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
            this.pictureBoxBattery = new System.Windows.Forms.PictureBox();
            this.labelCapacity = new System.Windows.Forms.Label();
            this.trainingMeasureModeDivider = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.trainingMeasureMode = new System.Windows.Forms.Label();
            this.simulatedDivider = new System.Windows.Forms.Label();
            this.simulated = new System.Windows.Forms.Label();
            this.notLeveledDivider = new System.Windows.Forms.Label();
            this.notLeveled = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBattery)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxBattery
            // 
            this.pictureBoxBattery.Image = global::Garvobex.TotalStation.Tools.Properties.Resources.battery_full;
            this.pictureBoxBattery.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxBattery.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxBattery.Name = "pictureBoxBattery";
            this.pictureBoxBattery.Size = new System.Drawing.Size(38, 32);
            this.pictureBoxBattery.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxBattery.TabIndex = 5;
            this.pictureBoxBattery.TabStop = false;
            // 
            // labelCapacity
            // 
            this.labelCapacity.AutoSize = true;
            this.labelCapacity.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelCapacity.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCapacity.ForeColor = System.Drawing.Color.White;
            this.labelCapacity.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCapacity.Location = new System.Drawing.Point(41, 0);
            this.labelCapacity.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelCapacity.Name = "labelCapacity";
            this.labelCapacity.Size = new System.Drawing.Size(39, 32);
            this.labelCapacity.TabIndex = 3;
            this.labelCapacity.Text = "75%";
            this.labelCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trainingMeasureModeDivider
            // 
            this.trainingMeasureModeDivider.AutoSize = true;
            this.trainingMeasureModeDivider.Dock = System.Windows.Forms.DockStyle.Left;
            this.trainingMeasureModeDivider.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trainingMeasureModeDivider.ForeColor = System.Drawing.Color.White;
            this.trainingMeasureModeDivider.Location = new System.Drawing.Point(80, 0);
            this.trainingMeasureModeDivider.Margin = new System.Windows.Forms.Padding(0);
            this.trainingMeasureModeDivider.Name = "trainingMeasureModeDivider";
            this.trainingMeasureModeDivider.Size = new System.Drawing.Size(12, 32);
            this.trainingMeasureModeDivider.TabIndex = 4;
            this.trainingMeasureModeDivider.Text = "|";
            this.trainingMeasureModeDivider.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.pictureBoxBattery);
            this.flowLayoutPanel1.Controls.Add(this.labelCapacity);
            this.flowLayoutPanel1.Controls.Add(this.trainingMeasureModeDivider);
            this.flowLayoutPanel1.Controls.Add(this.trainingMeasureMode);
            this.flowLayoutPanel1.Controls.Add(this.simulatedDivider);
            this.flowLayoutPanel1.Controls.Add(this.simulated);
            this.flowLayoutPanel1.Controls.Add(this.notLeveledDivider);
            this.flowLayoutPanel1.Controls.Add(this.notLeveled);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(629, 32);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // trainingMeasureMode
            // 
            this.trainingMeasureMode.AutoSize = true;
            this.trainingMeasureMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.trainingMeasureMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trainingMeasureMode.ForeColor = System.Drawing.Color.FromArgb(241, 166, 147);
            this.trainingMeasureMode.Location = new System.Drawing.Point(92, 0);
            this.trainingMeasureMode.Margin = new System.Windows.Forms.Padding(0);
            this.trainingMeasureMode.Name = "trainingMeasureMode";
            this.trainingMeasureMode.Size = new System.Drawing.Size(245, 32);
            this.trainingMeasureMode.TabIndex = 5;
            this.trainingMeasureMode.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.TRAINING_MEASURE_MODE;
            this.trainingMeasureMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // simulatedDivider
            // 
            this.simulatedDivider.AutoSize = true;
            this.simulatedDivider.Dock = System.Windows.Forms.DockStyle.Left;
            this.simulatedDivider.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simulatedDivider.ForeColor = System.Drawing.Color.White;
            this.simulatedDivider.Location = new System.Drawing.Point(337, 0);
            this.simulatedDivider.Margin = new System.Windows.Forms.Padding(0);
            this.simulatedDivider.Name = "simulatedDivider";
            this.simulatedDivider.Size = new System.Drawing.Size(12, 32);
            this.simulatedDivider.TabIndex = 6;
            this.simulatedDivider.Text = "|";
            this.simulatedDivider.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // simulated
            // 
            this.simulated.AutoSize = true;
            this.simulated.Dock = System.Windows.Forms.DockStyle.Left;
            this.simulated.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simulated.ForeColor = System.Drawing.Color.White;
            this.simulated.Location = new System.Drawing.Point(349, 0);
            this.simulated.Margin = new System.Windows.Forms.Padding(0);
            this.simulated.Name = "simulated";
            this.simulated.Size = new System.Drawing.Size(122, 32);
            this.simulated.TabIndex = 12;
            this.simulated.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.SIMULATED;
            this.simulated.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // notLeveledDivider
            // 
            this.notLeveledDivider.AutoSize = true;
            this.notLeveledDivider.Dock = System.Windows.Forms.DockStyle.Left;
            this.notLeveledDivider.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.notLeveledDivider.ForeColor = System.Drawing.Color.White;
            this.notLeveledDivider.Location = new System.Drawing.Point(471, 0);
            this.notLeveledDivider.Margin = new System.Windows.Forms.Padding(0);
            this.notLeveledDivider.Name = "notLeveledDivider";
            this.notLeveledDivider.Size = new System.Drawing.Size(12, 32);
            this.notLeveledDivider.TabIndex = 13;
            this.notLeveledDivider.Text = "|";
            this.notLeveledDivider.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // notLeveled
            // 
            this.notLeveled.AutoSize = true;
            this.notLeveled.Dock = System.Windows.Forms.DockStyle.Left;
            this.notLeveled.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.notLeveled.ForeColor = System.Drawing.Color.FromArgb(241, 166, 147);
            this.notLeveled.Location = new System.Drawing.Point(483, 0);
            this.notLeveled.Margin = new System.Windows.Forms.Padding(0);
            this.notLeveled.Name = "notLeveled";
            this.notLeveled.Size = new System.Drawing.Size(146, 32);
            this.notLeveled.TabIndex = 14;
            this.notLeveled.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.NOT_LEVELED;
            this.notLeveled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PollingInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PollingInfoControl";
            this.Size = new System.Drawing.Size(635, 38);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBattery)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBoxBattery;
        private System.Windows.Forms.Label labelCapacity;
        private System.Windows.Forms.Label trainingMeasureModeDivider;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label trainingMeasureMode;
        private System.Windows.Forms.Label simulatedDivider;
        private System.Windows.Forms.Label simulated;
        private System.Windows.Forms.Label notLeveledDivider;
        private System.Windows.Forms.Label notLeveled;
    }
}
