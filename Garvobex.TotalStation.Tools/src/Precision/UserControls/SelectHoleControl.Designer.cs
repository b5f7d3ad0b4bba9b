namespace Garvobex.TotalStation.Tools.Precision.UserControls
{
    partial class SelectHoleControl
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
            this.labelHoleNo = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.textBoxHoleNumber = new System.Windows.Forms.TextBox();
            this.buttonChooseHole = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelHoleNo
            // 
            this.labelHoleNo.AutoSize = true;
            this.labelHoleNo.Location = new System.Drawing.Point(3, 6);
            this.labelHoleNo.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelHoleNo.Name = "labelHoleNo";
            this.labelHoleNo.Size = new System.Drawing.Size(73, 13);
            this.labelHoleNo.TabIndex = 0;
            this.labelHoleNo.Text = Properties.Resources.HOLE_NO + ":";
            this.labelHoleNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.flowLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(570, 48);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = Properties.Resources.SELECT_HOLE_IN_DRILLPLAN;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.labelHoleNo);
            this.flowLayoutPanel1.Controls.Add(this.textBoxHoleNumber);
            this.flowLayoutPanel1.Controls.Add(this.buttonChooseHole);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(564, 29);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // textBoxHoleNumber
            // 
            this.textBoxHoleNumber.Location = new System.Drawing.Point(82, 3);
            this.textBoxHoleNumber.Name = "textBoxHoleNumber";
            this.textBoxHoleNumber.Size = new System.Drawing.Size(40, 20);
            this.textBoxHoleNumber.TabIndex = 0;
            this.textBoxHoleNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHoleNumber_KeyPress);
            // 
            // buttonChooseHole
            // 
            this.buttonChooseHole.Location = new System.Drawing.Point(128, 3);
            this.buttonChooseHole.Name = "buttonChooseHole";
            this.buttonChooseHole.Size = new System.Drawing.Size(89, 23);
            this.buttonChooseHole.TabIndex = 1;
            this.buttonChooseHole.Text = Properties.Resources.SELECT;
            this.buttonChooseHole.UseVisualStyleBackColor = true;
            this.buttonChooseHole.Click += new System.EventHandler(this.buttonChooseHole_Click);
            // 
            // SelectHoleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.groupBox1);
            this.Name = "SelectHoleControl";
            this.Size = new System.Drawing.Size(570, 65);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelHoleNo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxHoleNumber;
        private System.Windows.Forms.Button buttonChooseHole;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
