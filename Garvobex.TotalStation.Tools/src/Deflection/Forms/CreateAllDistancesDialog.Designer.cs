namespace Garvobex.TotalStation.Tools.Deflection.Forms
{
    partial class CreateAllDistancesDialog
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
            this.labelMaximumValue = new System.Windows.Forms.Label();
            this.textBoxMaximumValue = new System.Windows.Forms.TextBox();
            this.labelNumberOfMeasures = new System.Windows.Forms.Label();
            this.numericUpDownNumberOfMeasures = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberOfMeasures)).BeginInit();
            this.SuspendLayout();
            // 
            // labelMaximumValue
            // 
            this.labelMaximumValue.AutoSize = true;
            this.labelMaximumValue.Location = new System.Drawing.Point(12, 15);
            this.labelMaximumValue.Name = "labelMaximumValue";
            this.labelMaximumValue.Size = new System.Drawing.Size(0, 13);
            this.labelMaximumValue.TabIndex = 0;
            // 
            // textBoxMaximumValue
            // 
            this.textBoxMaximumValue.Location = new System.Drawing.Point(172, 12);
            this.textBoxMaximumValue.Name = "textBoxMaximumValue";
            this.textBoxMaximumValue.Size = new System.Drawing.Size(100, 20);
            this.textBoxMaximumValue.TabIndex = 1;
            // 
            // labelNumberOfMeasures
            // 
            this.labelNumberOfMeasures.AutoSize = true;
            this.labelNumberOfMeasures.Location = new System.Drawing.Point(12, 41);
            this.labelNumberOfMeasures.Name = "labelNumberOfMeasures";
            this.labelNumberOfMeasures.Size = new System.Drawing.Size(104, 13);
            this.labelNumberOfMeasures.TabIndex = 2;
            this.labelNumberOfMeasures.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.NUMBER_OF_MEASURES + ":";
            // 
            // numericUpDownNumberOfMeasures
            // 
            this.numericUpDownNumberOfMeasures.Location = new System.Drawing.Point(172, 38);
            this.numericUpDownNumberOfMeasures.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownNumberOfMeasures.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownNumberOfMeasures.Name = "numericUpDownNumberOfMeasures";
            this.numericUpDownNumberOfMeasures.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownNumberOfMeasures.TabIndex = 3;
            this.numericUpDownNumberOfMeasures.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(116, 72);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOkClick);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(197, 72);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.CANCEL;
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // CreateAllDistancesDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 107);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.numericUpDownNumberOfMeasures);
            this.Controls.Add(this.labelNumberOfMeasures);
            this.Controls.Add(this.textBoxMaximumValue);
            this.Controls.Add(this.labelMaximumValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateAllDistancesDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberOfMeasures)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelMaximumValue;
        private System.Windows.Forms.TextBox textBoxMaximumValue;
        private System.Windows.Forms.Label labelNumberOfMeasures;
        private System.Windows.Forms.NumericUpDown numericUpDownNumberOfMeasures;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
