/*
 * Lets the user pick a BAP_PRISMTYPE from a drop-down list. The constructor fills the list from
 * PrismTypeInfo.All, and the SelectedPrismType setter moves the list selection to the matching
 * entry. The backing field and the list selection are kept apart. Picking in the list leaves the
 * field alone until OnOkClick copies the selected entry's PrismType into it and closes the dialog.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Forms
{
    /// <summary>
    /// Lets the user pick the prism type to measure. SelectedPrismType may be set before showing to
    /// preselect a type; it changes only when OK is clicked.
    /// </summary>
    public class ChoosePrismForm : Form
    {
        private BAP_PRISMTYPE _selectedPrismType;

        public ChoosePrismForm()
        {
            InitializeComponent();

            // DisplayMember makes the list show each PrismTypeInfo's Description, while
            // SelectedItem still returns the whole object.
            comboBoxPrismType.DisplayMember = "Description";
            foreach (var prismTypeInfo in PrismTypeInfo.All)
            {
                comboBoxPrismType.Items.Add(prismTypeInfo);
            }
            // This runs while the field still holds its default value, so a real preselection only
            // happens when SelectedPrismType is set after construction.
            SelectPrismTypeInList();
        }

        public BAP_PRISMTYPE SelectedPrismType
        {
            get { return _selectedPrismType; }
            set
            {
                _selectedPrismType = value;
                SelectPrismTypeInList();
            }
        }

        /// <summary>
        /// A type that is not in the list leaves the first entry selected.
        /// </summary>
        private void SelectPrismTypeInList()
        {
            // Entries are matched by PrismType, so if two entries share a type the first one is
            // selected.
            var prismTypeInfo = comboBoxPrismType.Items.Cast<PrismTypeInfo>().FirstOrDefault(x => x.PrismType == _selectedPrismType);
            if (prismTypeInfo != null)
            {
                comboBoxPrismType.SelectedItem = prismTypeInfo;
            }
            else if (comboBoxPrismType.Items.Count > 0)
            {
                comboBoxPrismType.SelectedIndex = 0;
            }
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            // SelectPrismTypeInList selects index 0 whenever the list has items, and the
            // DropDownList style allows only listed items, so SelectedItem is a PrismTypeInfo
            // here.
            _selectedPrismType = ((PrismTypeInfo)comboBoxPrismType.SelectedItem).PrismType;
            // On a modal form, setting DialogResult closes it. The button has no DialogResult of
            // its own, so Enter (through AcceptButton) also goes through this handler.
            DialogResult = DialogResult.OK;
        }

        #region Windows Designer generated code
        private System.ComponentModel.IContainer components = null;
        private Label labelPrismType;
        private ComboBox comboBoxPrismType;
        private Button buttonOK;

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

        private void InitializeComponent()
        {
            labelPrismType = new Label();
            comboBoxPrismType = new ComboBox();
            buttonOK = new Button();
            SuspendLayout();
            // 
            // labelPrismType
            // 
            labelPrismType.AutoSize = true;
            labelPrismType.Location = new Point(12, 15);
            labelPrismType.Name = "labelPrismType";
            labelPrismType.Size = new Size(70, 13);
            labelPrismType.TabIndex = 0;
            labelPrismType.Text = Resources.CHOOSE_PRISM + ":";
            // 
            // comboBoxPrismType
            // 
            comboBoxPrismType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxPrismType.FormattingEnabled = true;
            comboBoxPrismType.Location = new Point(12, 34);
            comboBoxPrismType.Name = "comboBoxPrismType";
            comboBoxPrismType.Size = new Size(260, 21);
            comboBoxPrismType.TabIndex = 1;
            // 
            // buttonOK
            // 
            buttonOK.Location = new Point(197, 68);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 2;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(OnOkClick);
            // 
            // ChoosePrismForm
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(284, 103);
            Controls.Add(buttonOK);
            Controls.Add(comboBoxPrismType);
            Controls.Add(labelPrismType);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ChoosePrismForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Resources.CHOOSE_PRISM;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
