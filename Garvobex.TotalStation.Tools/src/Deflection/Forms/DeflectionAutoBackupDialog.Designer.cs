namespace Garvobex.TotalStation.Tools.Deflection.Forms
{
    partial class DeflectionAutoBackupDialog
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
            this.listViewBackups = new System.Windows.Forms.ListView();
            this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRigNumber = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBoomType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderOperatorName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMeasurePlace = new System.Windows.Forms.ColumnHeader();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listViewBackups
            // 
            this.listViewBackups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewBackups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDate,
            this.columnHeaderRigNumber,
            this.columnHeaderBoomType,
            this.columnHeaderOperatorName,
            this.columnHeaderMeasurePlace});
            this.listViewBackups.FullRowSelect = true;
            this.listViewBackups.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewBackups.HideSelection = false;
            this.listViewBackups.Location = new System.Drawing.Point(12, 12);
            this.listViewBackups.MultiSelect = false;
            this.listViewBackups.Name = "listViewBackups";
            this.listViewBackups.Size = new System.Drawing.Size(560, 257);
            this.listViewBackups.TabIndex = 0;
            this.listViewBackups.UseCompatibleStateImageBehavior = false;
            this.listViewBackups.View = System.Windows.Forms.View.Details;
            this.listViewBackups.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            this.listViewBackups.DoubleClick += new System.EventHandler(this.OnListViewDoubleClick);
            // 
            // columnHeaderDate
            // 
            this.columnHeaderDate.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.DATE;
            this.columnHeaderDate.Width = 80;
            // 
            // columnHeaderRigNumber
            // 
            this.columnHeaderRigNumber.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.RIG_NUMBER;
            this.columnHeaderRigNumber.Width = 100;
            // 
            // columnHeaderBoomType
            // 
            this.columnHeaderBoomType.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.BOOM_TYPE;
            this.columnHeaderBoomType.Width = 100;
            // 
            // columnHeaderOperatorName
            // 
            this.columnHeaderOperatorName.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.OPERATOR_NAME;
            this.columnHeaderOperatorName.Width = 130;
            // 
            // columnHeaderMeasurePlace
            // 
            this.columnHeaderMeasurePlace.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.MEASURE_PLACE;
            this.columnHeaderMeasurePlace.Width = 130;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(416, 275);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOkClick);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(497, 275);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.CANCEL;
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // DeflectionAutoBackupDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(584, 310);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.listViewBackups);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "DeflectionAutoBackupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.LOAD_AUTOMATIC_BACKUP;
            this.Load += new System.EventHandler(this.OnDialogLoad);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listViewBackups;
        private System.Windows.Forms.ColumnHeader columnHeaderDate;
        private System.Windows.Forms.ColumnHeader columnHeaderRigNumber;
        private System.Windows.Forms.ColumnHeader columnHeaderBoomType;
        private System.Windows.Forms.ColumnHeader columnHeaderOperatorName;
        private System.Windows.Forms.ColumnHeader columnHeaderMeasurePlace;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
