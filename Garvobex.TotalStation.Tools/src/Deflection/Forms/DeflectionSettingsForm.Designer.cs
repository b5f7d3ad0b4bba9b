namespace Garvobex.TotalStation.Tools.Deflection.Forms
{
    partial class DeflectionSettingsForm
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
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonClone = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.prismSettingControlBoom = new Garvobex.TotalStation.Lib.UserControls.PrismSettingControl();
            this.prismSettingControlFeed = new Garvobex.TotalStation.Lib.UserControls.PrismSettingControl();
            this.lineDelimiter2 = new Garvobex.TotalStation.Lib.UserControls.Controls.LineDelimiter();
            this.lineDelimiter1 = new Garvobex.TotalStation.Lib.UserControls.Controls.LineDelimiter();
            this.dialogButtonsControl = new Garvobex.TotalStation.Lib.UserControls.Controls.DialogButtonsControl();
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.SuspendLayout();
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(246, 176);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(86, 23);
            this.buttonAdd.TabIndex = 3;
            this.buttonAdd.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.ADD + "...";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.ButtonAddClick);
            // 
            // buttonClone
            // 
            this.buttonClone.Location = new System.Drawing.Point(246, 205);
            this.buttonClone.Name = "buttonClone";
            this.buttonClone.Size = new System.Drawing.Size(86, 23);
            this.buttonClone.TabIndex = 4;
            this.buttonClone.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.CLONE + "...";
            this.buttonClone.UseVisualStyleBackColor = true;
            this.buttonClone.Click += new System.EventHandler(this.ButtonCloneClick);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new System.Drawing.Point(246, 234);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(86, 23);
            this.buttonEdit.TabIndex = 5;
            this.buttonEdit.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.EDIT + "...";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.ButtonEditClick);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(246, 263);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(86, 23);
            this.buttonDelete.TabIndex = 6;
            this.buttonDelete.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.DELETE;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.ButtonDeleteClick);
            // 
            // prismSettingControlBoom
            // 
            this.prismSettingControlBoom.Description = Garvobex.TotalStation.Tools.Properties.Resources.BOOM_PRISM;
            this.prismSettingControlBoom.IncludeRoundPrism = true;
            this.prismSettingControlBoom.Location = new System.Drawing.Point(8, 29);
            this.prismSettingControlBoom.Name = "prismSettingControlBoom";
            this.prismSettingControlBoom.ShowOnlyRCSApprovedPrisms = false;
            this.prismSettingControlBoom.Size = new System.Drawing.Size(324, 58);
            this.prismSettingControlBoom.TabIndex = 0;
            // 
            // prismSettingControlFeed
            // 
            this.prismSettingControlFeed.Description = Garvobex.TotalStation.Tools.Properties.Resources.FEED_PRISM;
            this.prismSettingControlFeed.IncludeRoundPrism = true;
            this.prismSettingControlFeed.Location = new System.Drawing.Point(8, 93);
            this.prismSettingControlFeed.Name = "prismSettingControlFeed";
            this.prismSettingControlFeed.ShowOnlyRCSApprovedPrisms = false;
            this.prismSettingControlFeed.Size = new System.Drawing.Size(324, 58);
            this.prismSettingControlFeed.TabIndex = 1;
            // 
            // lineDelimiter2
            // 
            this.lineDelimiter2.Location = new System.Drawing.Point(8, 8);
            this.lineDelimiter2.Name = "lineDelimiter2";
            this.lineDelimiter2.Size = new System.Drawing.Size(324, 15);
            this.lineDelimiter2.TabIndex = 0;
            this.lineDelimiter2.Text = Garvobex.TotalStation.Tools.Properties.Resources.PRISMS;
            // 
            // lineDelimiter1
            // 
            this.lineDelimiter1.Location = new System.Drawing.Point(8, 157);
            this.lineDelimiter1.Name = "lineDelimiter1";
            this.lineDelimiter1.Size = new System.Drawing.Size(324, 15);
            this.lineDelimiter1.TabIndex = 4;
            this.lineDelimiter1.Text = Garvobex.TotalStation.Tools.Properties.Resources.RIG_DISTANCES;
            // 
            // dialogButtonsControl
            // 
            this.dialogButtonsControl.ApplyButtonVisible = false;
            this.dialogButtonsControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonsControl.LineDelimiterVisible = true;
            this.dialogButtonsControl.Location = new System.Drawing.Point(0, 348);
            this.dialogButtonsControl.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            this.dialogButtonsControl.Name = "dialogButtonsControl";
            this.dialogButtonsControl.Size = new System.Drawing.Size(343, 37);
            this.dialogButtonsControl.TabIndex = 7;
            this.dialogButtonsControl.OkButtonClicked += new System.EventHandler(this.DialogButtonsControlOkButtonClicked);
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem("a"),
            new System.Windows.Forms.ListViewItem("4"),
            new System.Windows.Forms.ListViewItem("4"),
            new System.Windows.Forms.ListViewItem("4"),
            new System.Windows.Forms.ListViewItem(""),
            new System.Windows.Forms.ListViewItem("4"),
            new System.Windows.Forms.ListViewItem("4"),
            new System.Windows.Forms.ListViewItem("32"),
            new System.Windows.Forms.ListViewItem("234"),
            new System.Windows.Forms.ListViewItem("23"),
            new System.Windows.Forms.ListViewItem("234"),
            new System.Windows.Forms.ListViewItem("2342"),
            new System.Windows.Forms.ListViewItem("")});
            this.listView.Location = new System.Drawing.Point(8, 176);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(226, 163);
            this.listView.TabIndex = 2;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.SelectedIndexChanged += new System.EventHandler(this.OnListViewSelectedIndexChanged);
            this.listView.DoubleClick += new System.EventHandler(this.OnListViewDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.NAME;
            this.columnHeader1.Width = 200;
            // 
            // DeflectionSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 385);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonClone);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.lineDelimiter2);
            this.Controls.Add(this.lineDelimiter1);
            this.Controls.Add(this.dialogButtonsControl);
            this.Controls.Add(this.prismSettingControlFeed);
            this.Controls.Add(this.prismSettingControlBoom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeflectionSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.DEFLECTION_SETTINGS;
            this.ResumeLayout(false);

        }

        #endregion
        private Garvobex.TotalStation.Lib.UserControls.PrismSettingControl prismSettingControlBoom;
        private Garvobex.TotalStation.Lib.UserControls.PrismSettingControl prismSettingControlFeed;
        private Garvobex.TotalStation.Lib.UserControls.Controls.DialogButtonsControl dialogButtonsControl;
        private Garvobex.TotalStation.Lib.UserControls.Controls.LineDelimiter lineDelimiter2;
        private Garvobex.TotalStation.Lib.UserControls.Controls.LineDelimiter lineDelimiter1;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonClone;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
    }
}
