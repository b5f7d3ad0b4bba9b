/*
 * Modal dialog that collects a new measure series: an RHS usage and a boom index, each picked from
 * a list headed by a "Select..." placeholder at index 0. OK refuses a placeholder with a message
 * and keeps the dialog open. Only when both picks are real does it fill the series and close, so
 * callers read MeasureSeries after an OK result.
 */
using Garvobex.TotalStation.Lib.UserControls.Utils;
using Garvobex.TotalStation.Lib.UserControls.Validation;
using Garvobex.TotalStation.Tools.Precision.Model;
using Garvobex.TotalStation.Tools.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.Precision.Forms
{
    public class NewSeriesForm : Form
    {
        private ValidateController _validateController = new ValidateController();
        /// <summary>
        /// Created in the constructor and filled only by the OK handler, and only as far as its
        /// checks pass.
        /// </summary>
        private MeasureSeries _measureSeries;

        private IContainer components;
        private GroupBox groupBox1;
        private ComboBox comboBoxRhsUsage;
        private Button buttonOK;
        private Button buttonCancel;
        private Label labelRHS;
        private Label labelBoomNumber;
        private ComboBox comboBoxBoomIndex;

        public NewSeriesForm(MeasureData measureData)
        {
            _measureSeries = new MeasureSeries();
            InitializeComponent();

            comboBoxRhsUsage.Items.Add(Resources.SELECT + "...");
            comboBoxRhsUsage.Items.Add(new ComboBoxItem<RhsUsage>(MeasureSeries.GetRhsUsageTranslation(RhsUsage.None), RhsUsage.None));
            comboBoxRhsUsage.Items.Add(new ComboBoxItem<RhsUsage>(MeasureSeries.GetRhsUsageTranslation(RhsUsage.Empty), RhsUsage.Empty));
            comboBoxRhsUsage.Items.Add(new ComboBoxItem<RhsUsage>(MeasureSeries.GetRhsUsageTranslation(RhsUsage.Full), RhsUsage.Full));
            comboBoxRhsUsage.SelectedIndex = 0;

            if (measureData.MeasureInfo.RigType.RhsEnabled)
            {
                comboBoxRhsUsage.Enabled = true;
            }
            else
            {
                comboBoxRhsUsage.Enabled = false;
                // Without RHS on the rig, the choice is fixed to the first real item,
                // RhsUsage.None, so the OK check on index 0 passes even though the list is
                // disabled.
                comboBoxRhsUsage.SelectedIndex = 1;
            }

            comboBoxBoomIndex.Items.Add(Resources.SELECT + "...");
            // Labels are one-based for the user while stored values are zero-based, so picking "3"
            // sets BoomIndex to 2.
            comboBoxBoomIndex.Items.Add(new ComboBoxItem<int>("1", 0));
            comboBoxBoomIndex.Items.Add(new ComboBoxItem<int>("2", 1));
            comboBoxBoomIndex.Items.Add(new ComboBoxItem<int>("3", 2));
            comboBoxBoomIndex.Items.Add(new ComboBoxItem<int>("4", 3));
            comboBoxBoomIndex.SelectedIndex = 0;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (comboBoxRhsUsage.SelectedIndex == 0)
            {
                MessageBox.Show(Resources.SELECT_RHS + ".");
                return;
            }
            // The cast holds only because index 0, the plain string placeholder, was rejected
            // above. RhsUsage is written before the boom check, so a rejected boom pick leaves the
            // series with the new RhsUsage already set.
            _measureSeries.RhsUsage = ((ComboBoxItem<RhsUsage>)comboBoxRhsUsage.SelectedItem).Value;


            if (comboBoxBoomIndex.SelectedIndex == 0)
            {
                MessageBox.Show(Resources.SELECT_BOOM_NUMBER + ".");
                return;
            }
            _measureSeries.BoomIndex = ((ComboBoxItem<int>)comboBoxBoomIndex.SelectedItem).Value;

            // Setting DialogResult closes the modal dialog; the early returns above leave it unset
            // so the user can correct the choice.
            DialogResult = DialogResult.OK;
        }

        public MeasureSeries MeasureSeries
        {
            get { return _measureSeries; }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.labelBoomNumber = new Label();
            this.comboBoxBoomIndex = new ComboBox();
            this.labelRHS = new Label();
            this.comboBoxRhsUsage = new ComboBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelBoomNumber);
            this.groupBox1.Controls.Add(this.comboBoxBoomIndex);
            this.groupBox1.Controls.Add(this.labelRHS);
            this.groupBox1.Controls.Add(this.comboBoxRhsUsage);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(318, 75);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // labelBoomNumber
            // 
            this.labelBoomNumber.AutoSize = true;
            this.labelBoomNumber.Location = new Point(10, 44);
            this.labelBoomNumber.Name = "labelBoomNumber";
            this.labelBoomNumber.Size = new Size(107, 13);
            this.labelBoomNumber.TabIndex = 13;
            this.labelBoomNumber.Text = Resources.BOOM_NUMBER + ":";
            // 
            // comboBoxBoomIndex
            // 
            this.comboBoxBoomIndex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBoomIndex.FormattingEnabled = true;
            this.comboBoxBoomIndex.Location = new Point(134, 41);
            this.comboBoxBoomIndex.Name = "comboBoxBoomIndex";
            this.comboBoxBoomIndex.Size = new Size(121, 21);
            this.comboBoxBoomIndex.TabIndex = 1;
            // 
            // labelRHS
            // 
            this.labelRHS.AutoSize = true;
            this.labelRHS.Location = new Point(10, 17);
            this.labelRHS.Name = "labelRHS";
            this.labelRHS.Size = new Size(33, 13);
            this.labelRHS.TabIndex = 8;
            this.labelRHS.Text = "RHS:";
            // 
            // comboBoxRhsUsage
            // 
            this.comboBoxRhsUsage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRhsUsage.FormattingEnabled = true;
            this.comboBoxRhsUsage.Location = new Point(134, 14);
            this.comboBoxRhsUsage.Name = "comboBoxRhsUsage";
            this.comboBoxRhsUsage.Size = new Size(121, 21);
            this.comboBoxRhsUsage.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(174, 93);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(255, 93);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = Resources.CANCEL;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // NewSeriesForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(342, 126);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewSeriesForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Resources.NEW_SERIES;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
