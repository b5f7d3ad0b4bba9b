/*
 * Dialog that collects two choices for a new measure series, hose support usage and boom number,
 * and writes them into a MeasureSeries built from the measurement's rig distances. The constructor
 * fills both drop-down lists with a prompt entry followed by typed items. buttonOK_Click reads the
 * chosen values back into the series and closes the dialog only when both lists are past the
 * prompt. The result is exposed through the MeasureSeries property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvobex.TotalStation.Lib.UserControls.Utils;
using Garvobex.TotalStation.Tools.Deflection.Model;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Deflection.Forms
{
    /// <summary>
    /// Picks hose support usage and boom number for a new series of the given measurement.
    /// </summary>
    public class NewSeriesForm : Form
    {
        /// <summary>
        /// The series being configured, returned as-is by the MeasureSeries property and filled in
        /// only by buttonOK_Click.
        /// </summary>
        private readonly MeasureSeries _measureSeries;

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
            // The series is created before any choice is made. MeasureSeries is therefore never
            // null, even after Cancel.
            _measureSeries = new MeasureSeries(measureData.MeasureInfo.RigDistances);
            // Must run before the lists are filled, because the combo boxes are null until
            // InitializeComponent creates them.
            InitializeComponent();

            #region Rhs Usage (RHS)

            // Index 0 is a placeholder that buttonOK_Click rejects.
            comboBoxRhsUsage.Items.Add(Resources.SELECT + "...");
            comboBoxRhsUsage.Items.Add(new ComboBoxItem<RhsUsage>(MeasureSeries.GetRhsUsageTranslation(RhsUsage.None), RhsUsage.None));
            comboBoxRhsUsage.Items.Add(new ComboBoxItem<RhsUsage>(MeasureSeries.GetRhsUsageTranslation(RhsUsage.Empty), RhsUsage.Empty));
            comboBoxRhsUsage.Items.Add(new ComboBoxItem<RhsUsage>(MeasureSeries.GetRhsUsageTranslation(RhsUsage.Full), RhsUsage.Full));
            comboBoxRhsUsage.SelectedIndex = 0;

            // RhsEnabled decides whether the user chooses the usage or it is fixed.
            if (measureData.MeasureInfo.RigDistances.RhsEnabled)
            {
                comboBoxRhsUsage.Enabled = true;
            }
            else
            {
                comboBoxRhsUsage.Enabled = false;
                // Rigs without RHS get None preselected and locked, so the placeholder check never
                // stops them.
                comboBoxRhsUsage.SelectedIndex = 1;
            }

            #endregion Rhs Usage (RHS)

            #region BoomIndex

            comboBoxBoomIndex.Items.Add(Resources.SELECT + "...");
            // Shown numbers are 1-based, but stored values are 0-based: picking "3" sets BoomIndex
            // to 2.
            comboBoxBoomIndex.Items.Add(new ComboBoxItem<Int32>("1", 0));
            comboBoxBoomIndex.Items.Add(new ComboBoxItem<Int32>("2", 1));
            comboBoxBoomIndex.Items.Add(new ComboBoxItem<Int32>("3", 2));
            comboBoxBoomIndex.Items.Add(new ComboBoxItem<Int32>("4", 3));
            comboBoxBoomIndex.SelectedIndex = 0;

            #endregion BoomIndex
        }

        #region Button Handlers

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // This check must come before the cast below: item 0 is a plain string, so casting it
            // to ComboBoxItem would throw InvalidCastException.
            if (comboBoxRhsUsage.SelectedIndex == 0)
            {
                MessageBox.Show(Resources.SELECT_RHS + ".");
                return;
            }
            // This is stored before the boom check. A rejected OK can leave RhsUsage already set
            // on the series.
            _measureSeries.RhsUsage = ((ComboBoxItem<RhsUsage>)comboBoxRhsUsage.SelectedItem).Value;

            // Guards the cast on the next line, for the same reason as the RHS check.
            if (comboBoxBoomIndex.SelectedIndex == 0)
            {
                MessageBox.Show(Resources.SELECT_BOOM_NUMBER + ".");
                return;
            }
            _measureSeries.BoomIndex = ((ComboBoxItem<Int32>)comboBoxBoomIndex.SelectedItem).Value;

            // Setting DialogResult closes the modal dialog. The early returns above leave it
            // unset, so the form stays open for another try.
            DialogResult = DialogResult.OK;
        }

        #endregion Button Handlers

        public MeasureSeries MeasureSeries { get { return _measureSeries; } }

        /// <summary>
        /// buttonCancel.DialogResult is already Cancel, and Escape reaches this handler through
        /// CancelButton.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Disposes the components container if one was set, then lets the base Form dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both combo boxes use DropDownList, so only listed items can be selected, which keeps
        /// SelectedItem castable. AcceptButton routes Enter through buttonOK_Click and its checks.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            labelBoomNumber = new Label();
            comboBoxBoomIndex = new ComboBox();
            labelRHS = new Label();
            comboBoxRhsUsage = new ComboBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            //
            // groupBox1
            //
            groupBox1.Controls.Add(labelBoomNumber);
            groupBox1.Controls.Add(comboBoxBoomIndex);
            groupBox1.Controls.Add(labelRHS);
            groupBox1.Controls.Add(comboBoxRhsUsage);
            groupBox1.Location = new Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(318, 95);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            //
            // labelBoomNumber
            //
            labelBoomNumber.AutoSize = true;
            labelBoomNumber.Location = new Point(10, 44);
            labelBoomNumber.Name = "labelBoomNumber";
            labelBoomNumber.Size = new Size(107, 13);
            labelBoomNumber.TabIndex = 13;
            labelBoomNumber.Text = Resources.BOOM_NUMBER + ":";
            //
            // comboBoxBoomIndex
            //
            comboBoxBoomIndex.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxBoomIndex.FormattingEnabled = true;
            comboBoxBoomIndex.Location = new Point(134, 41);
            comboBoxBoomIndex.Name = "comboBoxBoomIndex";
            comboBoxBoomIndex.Size = new Size(121, 21);
            comboBoxBoomIndex.TabIndex = 1;
            //
            // labelRHS
            //
            labelRHS.AutoSize = true;
            labelRHS.Location = new Point(10, 17);
            labelRHS.Name = "labelRHS";
            labelRHS.Size = new Size(33, 13);
            labelRHS.TabIndex = 8;
            labelRHS.Text = "RHS:";
            //
            // comboBoxRhsUsage
            //
            comboBoxRhsUsage.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxRhsUsage.FormattingEnabled = true;
            comboBoxRhsUsage.Location = new Point(134, 14);
            comboBoxRhsUsage.Name = "comboBoxRhsUsage";
            comboBoxRhsUsage.Size = new Size(121, 21);
            comboBoxRhsUsage.TabIndex = 0;
            //
            // buttonOK
            //
            buttonOK.Location = new Point(174, 113);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            //
            // buttonCancel
            //
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(255, 113);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            //
            // NewSeriesForm
            //
            AcceptButton = buttonOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new Size(342, 148);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NewSeriesForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "New Series";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
