namespace Garvobex.TotalStation.Tools.Precision.Forms
{
	partial class NewMeasurementForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox comboBoxRigType;
		private System.Windows.Forms.TextBox textBoxRigNumber;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.DateTimePicker dateTimePickerDate;
		private System.Windows.Forms.TextBox textBoxMeasurePlace;
		private System.Windows.Forms.Label labelRigNumber;
		private global::System.Windows.Forms.Label labelMeasurePlace;
		private global::System.Windows.Forms.Label labelDate;
		private global::System.Windows.Forms.Label labelRigType;
		private global::System.Windows.Forms.Label labelOperatorName;
		private global::System.Windows.Forms.TextBox textBoxOperatorName;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.Label labelDrillPlan;
		private global::System.Windows.Forms.TextBox textBoxDrillPlan;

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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.labelDrillPlan = new System.Windows.Forms.Label();
			this.textBoxDrillPlan = new System.Windows.Forms.TextBox();
			this.labelMeasurePlace = new System.Windows.Forms.Label();
			this.labelOperatorName = new System.Windows.Forms.Label();
			this.labelDate = new System.Windows.Forms.Label();
			this.labelRigType = new System.Windows.Forms.Label();
			this.labelRigNumber = new System.Windows.Forms.Label();
			this.textBoxMeasurePlace = new System.Windows.Forms.TextBox();
			this.textBoxOperatorName = new System.Windows.Forms.TextBox();
			this.dateTimePickerDate = new System.Windows.Forms.DateTimePicker();
			this.comboBoxRigType = new System.Windows.Forms.ComboBox();
			this.textBoxRigNumber = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.buttonBrowse);
			this.groupBox1.Controls.Add(this.labelDrillPlan);
			this.groupBox1.Controls.Add(this.textBoxDrillPlan);
			this.groupBox1.Controls.Add(this.labelMeasurePlace);
			this.groupBox1.Controls.Add(this.labelOperatorName);
			this.groupBox1.Controls.Add(this.labelDate);
			this.groupBox1.Controls.Add(this.labelRigType);
			this.groupBox1.Controls.Add(this.labelRigNumber);
			this.groupBox1.Controls.Add(this.textBoxMeasurePlace);
			this.groupBox1.Controls.Add(this.textBoxOperatorName);
			this.groupBox1.Controls.Add(this.dateTimePickerDate);
			this.groupBox1.Controls.Add(this.comboBoxRigType);
			this.groupBox1.Controls.Add(this.textBoxRigNumber);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(634, 185);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Location = new System.Drawing.Point(540, 68);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(88, 23);
			this.buttonBrowse.TabIndex = 3;
			this.buttonBrowse.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.BROWSE + "...";
			this.buttonBrowse.UseVisualStyleBackColor = true;
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// labelDrillPlan
			// 
			this.labelDrillPlan.AutoSize = true;
			this.labelDrillPlan.Location = new System.Drawing.Point(8, 72);
			this.labelDrillPlan.Name = "labelDrillPlan";
			this.labelDrillPlan.Size = new System.Drawing.Size(87, 13);
			this.labelDrillPlan.TabIndex = 13;
			this.labelDrillPlan.Text = Garvobex.TotalStation.Tools.Properties.Resources.DRILL_PLAN + ":";
			// 
			// textBoxDrillPlan
			// 
			this.textBoxDrillPlan.Location = new System.Drawing.Point(132, 69);
			this.textBoxDrillPlan.Name = "textBoxDrillPlan";
			this.textBoxDrillPlan.Size = new System.Drawing.Size(402, 20);
			this.textBoxDrillPlan.TabIndex = 2;
			// 
			// labelMeasurePlace
			// 
			this.labelMeasurePlace.AutoSize = true;
			this.labelMeasurePlace.Location = new System.Drawing.Point(8, 150);
			this.labelMeasurePlace.Name = "labelMeasurePlace";
			this.labelMeasurePlace.Size = new System.Drawing.Size(115, 13);
			this.labelMeasurePlace.TabIndex = 11;
			this.labelMeasurePlace.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.MEASURE_PLACE + ":";
			// 
			// labelOperatorName
			// 
			this.labelOperatorName.AutoSize = true;
			this.labelOperatorName.Location = new System.Drawing.Point(8, 124);
			this.labelOperatorName.Name = "labelOperatorName";
			this.labelOperatorName.Size = new System.Drawing.Size(119, 13);
			this.labelOperatorName.TabIndex = 10;
			this.labelOperatorName.Text = Garvobex.TotalStation.Tools.Properties.Resources.OPERATOR_NAME + ":";
			// 
			// labelDate
			// 
			this.labelDate.AutoSize = true;
			this.labelDate.Location = new System.Drawing.Point(8, 99);
			this.labelDate.Name = "labelDate";
			this.labelDate.Size = new System.Drawing.Size(51, 13);
			this.labelDate.TabIndex = 9;
			this.labelDate.Text = Garvobex.TotalStation.Tools.Properties.Resources.DATE + ":";
			// 
			// labelRigType
			// 
			this.labelRigType.AutoSize = true;
			this.labelRigType.Location = new System.Drawing.Point(8, 45);
			this.labelRigType.Name = "labelRigType";
			this.labelRigType.Size = new System.Drawing.Size(75, 13);
			this.labelRigType.TabIndex = 7;
			this.labelRigType.Text = Garvobex.TotalStation.Tools.Properties.Resources.RIG_TYPE + ":";
			// 
			// labelRigNumber
			// 
			this.labelRigNumber.AutoSize = true;
			this.labelRigNumber.Location = new System.Drawing.Point(8, 19);
			this.labelRigNumber.Name = "labelRigNumber";
			this.labelRigNumber.Size = new System.Drawing.Size(94, 13);
			this.labelRigNumber.TabIndex = 6;
			this.labelRigNumber.Text = Garvobex.TotalStation.Tools.Properties.Resources.RIG_NUMBER + ":";
			// 
			// textBoxMeasurePlace
			// 
			this.textBoxMeasurePlace.Location = new System.Drawing.Point(132, 147);
			this.textBoxMeasurePlace.Name = "textBoxMeasurePlace";
			this.textBoxMeasurePlace.Size = new System.Drawing.Size(158, 20);
			this.textBoxMeasurePlace.TabIndex = 6;
			// 
			// textBoxOperatorName
			// 
			this.textBoxOperatorName.Location = new System.Drawing.Point(132, 121);
			this.textBoxOperatorName.Name = "textBoxOperatorName";
			this.textBoxOperatorName.Size = new System.Drawing.Size(158, 20);
			this.textBoxOperatorName.TabIndex = 5;
			// 
			// dateTimePickerDate
			// 
			this.dateTimePickerDate.Location = new System.Drawing.Point(132, 95);
			this.dateTimePickerDate.Name = "dateTimePickerDate";
			this.dateTimePickerDate.Size = new System.Drawing.Size(158, 20);
			this.dateTimePickerDate.TabIndex = 4;
			// 
			// comboBoxRigType
			// 
			this.comboBoxRigType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRigType.FormattingEnabled = true;
			this.comboBoxRigType.Location = new System.Drawing.Point(132, 42);
			this.comboBoxRigType.Name = "comboBoxRigType";
			this.comboBoxRigType.Size = new System.Drawing.Size(158, 21);
			this.comboBoxRigType.TabIndex = 1;
			this.comboBoxRigType.SelectedIndexChanged += new System.EventHandler(this.comboBoxRigType_SelectedIndexChanged);
			// 
			// textBoxRigNumber
			// 
			this.textBoxRigNumber.Location = new System.Drawing.Point(132, 16);
			this.textBoxRigNumber.Name = "textBoxRigNumber";
			this.textBoxRigNumber.Size = new System.Drawing.Size(121, 20);
			this.textBoxRigNumber.TabIndex = 0;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(490, 203);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(571, 203);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = Garvobex.TotalStation.Tools.Properties.Resources.CANCEL;
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// NewMeasurementForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(658, 236);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewMeasurementForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = Garvobex.TotalStation.Tools.Properties.Resources.NEW_RIG_MEASURE;
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
