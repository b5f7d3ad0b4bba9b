using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Deflection.UserControls
{
    partial class DoubleArrayDisplayControl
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
            listView = new System.Windows.Forms.ListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            buttonAdd = new System.Windows.Forms.Button();
            buttonUpdate = new System.Windows.Forms.Button();
            buttonDelete = new System.Windows.Forms.Button();
            textBoxEdit = new System.Windows.Forms.TextBox();
            groupBoxEdit = new System.Windows.Forms.GroupBox();
            buttonCreateAll = new System.Windows.Forms.Button();
            groupBoxEdit.SuspendLayout();
            SuspendLayout();
            // 
            // listView
            // 
            listView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader1 });
            listView.FullRowSelect = true;
            listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            listView.HideSelection = false;
            listView.Items.AddRange(new System.Windows.Forms.ListViewItem[] { new System.Windows.Forms.ListViewItem("a"), new System.Windows.Forms.ListViewItem("4"), new System.Windows.Forms.ListViewItem("4"), new System.Windows.Forms.ListViewItem("4"), new System.Windows.Forms.ListViewItem(""), new System.Windows.Forms.ListViewItem("4"), new System.Windows.Forms.ListViewItem("4"), new System.Windows.Forms.ListViewItem("32"), new System.Windows.Forms.ListViewItem("234"), new System.Windows.Forms.ListViewItem("23"), new System.Windows.Forms.ListViewItem("234"), new System.Windows.Forms.ListViewItem("2342"), new System.Windows.Forms.ListViewItem("") });
            listView.Location = new System.Drawing.Point(7, 6);
            listView.MultiSelect = false;
            listView.Name = "listView";
            listView.Size = new System.Drawing.Size(135, 205);
            listView.TabIndex = 0;
            listView.UseCompatibleStateImageBehavior = false;
            listView.View = System.Windows.Forms.View.Details;
            listView.SelectedIndexChanged += ListViewSelectedIndexChanged;
            // 
            // columnHeader1
            // 
            columnHeader1.Width = 100;
            // 
            // buttonAdd
            // 
            buttonAdd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonAdd.Location = new System.Drawing.Point(154, 44);
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Size = new System.Drawing.Size(112, 23);
            buttonAdd.TabIndex = 2;
            buttonAdd.Text = Resources.ADD;
            buttonAdd.UseVisualStyleBackColor = true;
            buttonAdd.Click += ButtonAddClick;
            // 
            // buttonUpdate
            // 
            buttonUpdate.Location = new System.Drawing.Point(6, 45);
            buttonUpdate.Name = "buttonUpdate";
            buttonUpdate.Size = new System.Drawing.Size(112, 23);
            buttonUpdate.TabIndex = 1;
            buttonUpdate.Text = Resources.UPDATE;
            buttonUpdate.UseVisualStyleBackColor = true;
            buttonUpdate.Click += ButtonUpdateClick;
            // 
            // buttonDelete
            // 
            buttonDelete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonDelete.Location = new System.Drawing.Point(154, 73);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new System.Drawing.Size(112, 23);
            buttonDelete.TabIndex = 3;
            buttonDelete.Text = Resources.DELETE;
            buttonDelete.UseVisualStyleBackColor = true;
            buttonDelete.Click += ButtonDeleteClick;
            // 
            // textBoxEdit
            // 
            textBoxEdit.Location = new System.Drawing.Point(27, 19);
            textBoxEdit.Name = "textBoxEdit";
            textBoxEdit.Size = new System.Drawing.Size(91, 20);
            textBoxEdit.TabIndex = 0;
            textBoxEdit.Enter += OnUpdateTextEnter;
            textBoxEdit.Leave += OnUpdateTextLeave;
            // 
            // groupBoxEdit
            // 
            groupBoxEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            groupBoxEdit.Controls.Add(textBoxEdit);
            groupBoxEdit.Controls.Add(buttonUpdate);
            groupBoxEdit.Location = new System.Drawing.Point(148, 134);
            groupBoxEdit.Name = "groupBoxEdit";
            groupBoxEdit.Size = new System.Drawing.Size(124, 77);
            groupBoxEdit.TabIndex = 4;
            groupBoxEdit.TabStop = false;
            groupBoxEdit.Text = Resources.EDIT_SELECTED;
            // 
            // buttonCreateAll
            // 
            buttonCreateAll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonCreateAll.Location = new System.Drawing.Point(154, 6);
            buttonCreateAll.Name = "buttonCreateAll";
            buttonCreateAll.Size = new System.Drawing.Size(112, 23);
            buttonCreateAll.TabIndex = 1;
            buttonCreateAll.Text = Resources.CREATE_DISTANCES + "...";
            buttonCreateAll.UseVisualStyleBackColor = true;
            buttonCreateAll.Click += OnCreateAllClick;
            // 
            // DoubleArrayDisplayControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(buttonCreateAll);
            Controls.Add(groupBoxEdit);
            Controls.Add(buttonDelete);
            Controls.Add(buttonAdd);
            Controls.Add(listView);
            MinimumSize = new System.Drawing.Size(5, 5);
            Name = "DoubleArrayDisplayControl";
            Size = new System.Drawing.Size(275, 219);
            groupBoxEdit.ResumeLayout(false);
            groupBoxEdit.PerformLayout();
            ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.TextBox textBoxEdit;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.GroupBox groupBoxEdit;
        private System.Windows.Forms.Button buttonCreateAll;
    }
}
