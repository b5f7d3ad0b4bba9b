namespace Garvobex.TotalStation.Tools.Deflection.Forms
{
    partial class EditRigDistancesDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dialogButtonsControl = new Garvobex.TotalStation.Lib.UserControls.Controls.DialogButtonsControl();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.checkBoxRhs = new System.Windows.Forms.CheckBox();
            this.doubleArrayDisplayControlBoomDistances = new Garvobex.TotalStation.Tools.Deflection.UserControls.DoubleArrayDisplayControl();
            this.doubleArrayDisplayControlFeedDistances = new Garvobex.TotalStation.Tools.Deflection.UserControls.DoubleArrayDisplayControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dialogButtonsControl
            // 
            this.dialogButtonsControl.ApplyButtonVisible = false;
            this.dialogButtonsControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonsControl.LineDelimiterVisible = false;
            this.dialogButtonsControl.Location = new System.Drawing.Point(0, 353);
            this.dialogButtonsControl.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            this.dialogButtonsControl.Name = "dialogButtonsControl";
            this.dialogButtonsControl.Size = new System.Drawing.Size(589, 37);
            this.dialogButtonsControl.TabIndex = 3;
            this.dialogButtonsControl.OkButtonClicked += new System.EventHandler(this.DialogButtonsControlOkButtonClicked);
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(21, 32);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(238, 20);
            this.textBoxName.TabIndex = 0;
            // 
            // checkBoxRhs
            // 
            this.checkBoxRhs.AutoSize = true;
            this.checkBoxRhs.Location = new System.Drawing.Point(21, 58);
            this.checkBoxRhs.Name = "checkBoxRhs";
            this.checkBoxRhs.Size = new System.Drawing.Size(171, 17);
            this.checkBoxRhs.TabIndex = 1;
            this.checkBoxRhs.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.RHS_ENABLED;
            this.checkBoxRhs.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.doubleArrayDisplayControlBoomDistances);
            this.groupBox1.Location = new System.Drawing.Point(10, 106);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(282, 231);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.BOOM_DISTANCES;
            // 
            // doubleArrayDisplayControlBoomDistances
            // 
            this.doubleArrayDisplayControlBoomDistances.CreateAllMaximumValueText = null;
            this.doubleArrayDisplayControlBoomDistances.CreateAllTitle = null;
            this.doubleArrayDisplayControlBoomDistances.Location = new System.Drawing.Point(15, 19);
            this.doubleArrayDisplayControlBoomDistances.MinimumSize = new System.Drawing.Size(229, 169);
            this.doubleArrayDisplayControlBoomDistances.Name = "doubleArrayDisplayControlBoomDistances";
            this.doubleArrayDisplayControlBoomDistances.Size = new System.Drawing.Size(254, 206);
            this.doubleArrayDisplayControlBoomDistances.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.doubleArrayDisplayControlFeedDistances);
            this.groupBox2.Location = new System.Drawing.Point(298, 106);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(282, 231);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.FEED_DISTANCES;
            // 
            // doubleArrayDisplayControlFeedDistances
            // 
            this.doubleArrayDisplayControlFeedDistances.CreateAllMaximumValueText = null;
            this.doubleArrayDisplayControlFeedDistances.CreateAllTitle = null;
            this.doubleArrayDisplayControlFeedDistances.Location = new System.Drawing.Point(15, 19);
            this.doubleArrayDisplayControlFeedDistances.MinimumSize = new System.Drawing.Size(229, 169);
            this.doubleArrayDisplayControlFeedDistances.Name = "doubleArrayDisplayControlFeedDistances";
            this.doubleArrayDisplayControlFeedDistances.Size = new System.Drawing.Size(254, 206);
            this.doubleArrayDisplayControlFeedDistances.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.textBoxName);
            this.groupBox3.Controls.Add(this.checkBoxRhs);
            this.groupBox3.Location = new System.Drawing.Point(10, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(570, 88);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.BOOM_TYPE;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(167, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.NAME + ":";
            // 
            // EditRigDistancesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 390);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dialogButtonsControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditRigDistancesDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Lib.UserControls.Controls.DialogButtonsControl dialogButtonsControl;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.CheckBox checkBoxRhs;
        private UserControls.DoubleArrayDisplayControl doubleArrayDisplayControlBoomDistances;
        private UserControls.DoubleArrayDisplayControl doubleArrayDisplayControlFeedDistances;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label2;
    }
}
