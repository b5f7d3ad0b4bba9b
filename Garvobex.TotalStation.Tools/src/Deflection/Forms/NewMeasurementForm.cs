/*
 * Collects details for a new rig measurement in a modal dialog, or lets the user load a
 * measurement from an automatic backup instead. The constructor registers three required text
 * boxes with the validation controller and fills the boom-type list from the current deflection
 * settings, with a placeholder at index 0. OK validates the fields, rejects the placeholder and
 * builds MeasureInfo from the chosen rig distances. The backup button instead sets MeasureData and
 * LoadBackup and closes the form. Callers check DialogResult and then LoadBackup to tell whether
 * MeasureInfo or MeasureData holds the result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvobex.TotalStation.Lib.UserControls.Utils;
using Garvobex.TotalStation.Lib.UserControls.Validation;
using Garvobex.TotalStation.Tools.Deflection.Logic.Settings;
using Garvobex.TotalStation.Tools.Deflection.Model;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Deflection.Forms
{
    public class NewMeasurementForm : Form
    {
        private readonly ValidateController _validateController = new ValidateController();

        private MeasureInfo _measureInfo;

        private IContainer components;
        private GroupBox groupBox1;
        private ComboBox comboBoxBoomType;
        private TextBox textBoxRigNumber;
        private Button buttonOK;
        private Button buttonCancel;
        private DateTimePicker dateTimePickerDate;
        private TextBox textBoxMeasurePlace;
        private Label labelRigNumber;
        private Label labelMeasurePlace;
        private Label labelDate;
        private Label labelBoomType;
        private Label labelOperatorName;
        private TextBox textBoxOperatorName;
        private Button loadAutoBackup;

        public NewMeasurementForm()
        {
            InitializeComponent();
            _validateController.AttachRequiredField(textBoxMeasurePlace, Resources.REQUIRED_FIELD, true);
            _validateController.AttachRequiredField(textBoxOperatorName, Resources.REQUIRED_FIELD, true);
            _validateController.AttachRequiredField(textBoxRigNumber, Resources.REQUIRED_FIELD, true);
            LoadRigDistances();
            LoadBackup = false;
            // Cancel is the default result, so closing the form any way other than the two OK
            // paths reports a cancel.
            DialogResult = DialogResult.Cancel;
        }

        public MeasureData MeasureData { get; set; }
        /// <summary>
        /// True only after a backup was picked; MeasureInfo stays null in that case.
        /// </summary>
        public bool LoadBackup { get; set; }

        public MeasureInfo MeasureInfo
        {
            get { return _measureInfo; }
        }

        private void LoadRigDistances()
        {
            comboBoxBoomType.Items.Add(Resources.SELECT + "...");
            foreach (var rigDistance in DeflectionSettings.Current.RigDistances)
            {
                comboBoxBoomType.Items.Add(new ComboBoxItem<RigDistances>(rigDistance.BoomType, rigDistance));
            }
            // The placeholder starts selected, which forces an explicit choice because OnOkClick
            // refuses index 0.
            comboBoxBoomType.SelectedIndex = 0;
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            // Each early return leaves the dialog open with DialogResult still Cancel, so the user
            // can correct the input and press OK again.
            if (!_validateController.ValidateControls())
            {
                return;
            }
            if (comboBoxBoomType.SelectedIndex == 0)
            {
                MessageBox.Show(Resources.SELECT_BOOM_TYPE + ".");
                return;
            }

            // The placeholder was excluded above, so the selected item here is always a wrapped
            // settings entry; the measurement gets the result of Copy instead of that entry
            // itself.
            RigDistances selectedRigDistance = ((ComboBoxItem<RigDistances>)comboBoxBoomType.SelectedItem).Value.Copy();

            _measureInfo = new MeasureInfo(selectedRigDistance);
            _measureInfo.BoomType = selectedRigDistance.BoomType;
            _measureInfo.RigNumber = textBoxRigNumber.Text.Trim();
            _measureInfo.Date = dateTimePickerDate.Value;
            _measureInfo.OperatorName = textBoxOperatorName.Text.Trim();
            _measureInfo.MeasurePlace = textBoxMeasurePlace.Text.Trim();

            // Setting OK on a modal form closes it, so the dialog ends only here after all checks
            // pass.
            DialogResult = DialogResult.OK;
        }

        private void OnLoadAutoBackup(object sender, EventArgs e)
        {
            DeflectionAutoBackupDialog backup = new DeflectionAutoBackupDialog();
            if (backup.ShowDialog() == DialogResult.OK)
            {
                // The result is set before Close so the caller sees OK rather than the default
                // Cancel.
                DialogResult = DialogResult.OK;
                MeasureData = backup.MeasureData;
                LoadBackup = true;
                Close();
            }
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
            groupBox1 = new GroupBox();
            labelMeasurePlace = new Label();
            labelOperatorName = new Label();
            labelDate = new Label();
            labelBoomType = new Label();
            labelRigNumber = new Label();
            textBoxMeasurePlace = new TextBox();
            textBoxOperatorName = new TextBox();
            dateTimePickerDate = new DateTimePicker();
            comboBoxBoomType = new ComboBox();
            textBoxRigNumber = new TextBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            loadAutoBackup = new Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            //
            // groupBox1
            //
            groupBox1.Controls.Add(labelMeasurePlace);
            groupBox1.Controls.Add(labelOperatorName);
            groupBox1.Controls.Add(labelDate);
            groupBox1.Controls.Add(labelBoomType);
            groupBox1.Controls.Add(labelRigNumber);
            groupBox1.Controls.Add(textBoxMeasurePlace);
            groupBox1.Controls.Add(textBoxOperatorName);
            groupBox1.Controls.Add(dateTimePickerDate);
            groupBox1.Controls.Add(comboBoxBoomType);
            groupBox1.Controls.Add(textBoxRigNumber);
            groupBox1.Location = new Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(340, 159);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            //
            // labelMeasurePlace
            //
            labelMeasurePlace.AutoSize = true;
            labelMeasurePlace.Location = new Point(18, 129);
            labelMeasurePlace.Name = "labelMeasurePlace";
            labelMeasurePlace.Size = new Size(115, 13);
            labelMeasurePlace.TabIndex = 11;
            labelMeasurePlace.Text = Resources.MEASURE_PLACE + ":";
            //
            // labelOperatorName
            //
            labelOperatorName.AutoSize = true;
            labelOperatorName.Location = new Point(18, 103);
            labelOperatorName.Name = "labelOperatorName";
            labelOperatorName.Size = new Size(119, 13);
            labelOperatorName.TabIndex = 10;
            labelOperatorName.Text = Resources.OPERATOR_NAME + ":";
            //
            // labelDate
            //
            labelDate.AutoSize = true;
            labelDate.Location = new Point(18, 78);
            labelDate.Name = "labelDate";
            labelDate.Size = new Size(51, 13);
            labelDate.TabIndex = 9;
            labelDate.Text = Resources.DATE + ":";
            //
            // labelBoomType
            //
            labelBoomType.AutoSize = true;
            labelBoomType.Location = new Point(18, 50);
            labelBoomType.Name = "labelBoomType";
            labelBoomType.Size = new Size(88, 13);
            labelBoomType.TabIndex = 7;
            labelBoomType.Text = Resources.BOOM_TYPE + ":";
            //
            // labelRigNumber
            //
            labelRigNumber.AutoSize = true;
            labelRigNumber.Location = new Point(18, 24);
            labelRigNumber.Name = "labelRigNumber";
            labelRigNumber.Size = new Size(101, 13);
            labelRigNumber.TabIndex = 6;
            labelRigNumber.Text = Resources.RIG_NUMBER;
            //
            // textBoxMeasurePlace
            //
            textBoxMeasurePlace.Location = new Point(142, 126);
            textBoxMeasurePlace.Name = "textBoxMeasurePlace";
            textBoxMeasurePlace.Size = new Size(158, 20);
            textBoxMeasurePlace.TabIndex = 4;
            //
            // textBoxOperatorName
            //
            textBoxOperatorName.Location = new Point(142, 100);
            textBoxOperatorName.Name = "textBoxOperatorName";
            textBoxOperatorName.Size = new Size(158, 20);
            textBoxOperatorName.TabIndex = 3;
            //
            // dateTimePickerDate
            //
            dateTimePickerDate.Location = new Point(142, 74);
            dateTimePickerDate.Name = "dateTimePickerDate";
            dateTimePickerDate.Size = new Size(158, 20);
            dateTimePickerDate.TabIndex = 2;
            //
            // comboBoxBoomType
            //
            comboBoxBoomType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxBoomType.FormattingEnabled = true;
            comboBoxBoomType.Location = new Point(142, 47);
            comboBoxBoomType.Name = "comboBoxBoomType";
            comboBoxBoomType.Size = new Size(121, 21);
            comboBoxBoomType.TabIndex = 1;
            //
            // textBoxRigNumber
            //
            textBoxRigNumber.Location = new Point(142, 21);
            textBoxRigNumber.Name = "textBoxRigNumber";
            textBoxRigNumber.Size = new Size(121, 20);
            textBoxRigNumber.TabIndex = 0;
            //
            // buttonOK
            //
            buttonOK.Location = new Point(200, 177);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 2;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(OnOkClick);
            //
            // buttonCancel
            //
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(277, 177);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 3;
            buttonCancel.Text = Resources.CANCEL;
            buttonCancel.UseVisualStyleBackColor = true;
            //
            // loadAutoBackup
            //
            loadAutoBackup.Location = new Point(12, 177);
            loadAutoBackup.Name = "loadAutoBackup";
            loadAutoBackup.Size = new Size(167, 23);
            loadAutoBackup.TabIndex = 1;
            loadAutoBackup.Text = Resources.LOAD_AUTOMATIC_BACKUP;
            loadAutoBackup.UseVisualStyleBackColor = true;
            loadAutoBackup.Click += new EventHandler(OnLoadAutoBackup);
            //
            // NewMeasurementForm
            //
            AcceptButton = buttonOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new Size(364, 210);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            Controls.Add(groupBox1);
            Controls.Add(loadAutoBackup);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NewMeasurementForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Resources.NEW_RIG_MEASURE;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
