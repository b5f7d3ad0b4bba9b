/*
 * Implements a wizard page that lets the user pick a saved measurement file, shows what it holds,
 * and edits the center prism offset and the acceptable difference before finishing. The page and
 * its host share one MeasurementModelReference. Initialize loads the model from the reference's
 * storage path, fills the controls with UpdateUI, then marks errors with ValidateInput. User edits
 * run ValidateInput and, if it passes, UpdateModel writes the values back to the model. The
 * _uiIsBeingUpdated flag keeps the change handlers from reacting while the code fills the controls
 * itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Tools.Common.Wizard;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoltecCabletecSimba;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;
using Garvobex.TotalStation.Tools.Properties;
using Button = Garvobex.TotalStation.Tools.Common.Wizard.Button;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.UserControls.Simba
{
    /// <summary>
    /// Wizard page for continuing from an earlier Boltec/Cabletec/Simba measurement; every model
    /// access casts through ModelAs&lt;BoltecCabletecSimbaMeasurementModel&gt;.
    /// </summary>
    public class ContinueMeasurementControl : UserControl, IControl
    {
        /// <summary>
        /// Used only by LoadModel to read a file at a given path into a model.
        /// </summary>
        private readonly IMeasurementModelRepository _modelRepository;
        /// <summary>
        /// Shared with the wizard host: LoadModel replaces its Model and StoragePath, and
        /// UpdateModel edits that model in place.
        /// </summary>
        private readonly MeasurementModelReference _modelReference;

        private readonly Button _previousButton;
        private readonly Button _finishedButton;
        private readonly Button _cancelButton;

        public ContinueMeasurementControl(IMeasurementModelRepository modelRepository, 
                                          MeasurementModelReference modelReference)
        {
            _modelRepository = modelRepository;
            _modelReference = modelReference;

            // Each wizard button calls back into this page's Fire methods, which raise the
            // matching IControl event.
            _previousButton = new Button(FirePrevious, Resources.WIZARD_PREVIOUS, false, false);
            _finishedButton = new Button(FireFinished, Resources.WIZARD_FINISH, true, false);
            _cancelButton = new Button(FireCancel, Resources.WIZARD_CANCEL, false, true);

            InitializeComponent();
        }

        #region IControl

        /// <summary>
        /// If StoragePath is null or empty, no load is tried, so a Model already on the reference
        /// is shown as it is.
        /// </summary>
        public void Initialize()
        {
            if (!string.IsNullOrEmpty(_modelReference.StoragePath))
            {
                LoadModel(_modelReference.StoragePath);
            }

            // The UI is filled before validating, so ValidateInput reads the loaded values and not
            // the designer defaults.
            UpdateUI();
            ValidateInput();
        }

        public Control UIControl { get { return this; } }
        /// <summary>
        /// Each enumeration yields the same three button instances, in the order previous,
        /// finished, cancel.
        /// </summary>
        public IEnumerable<Button> Buttons
        {
            get
            {
                yield return _previousButton;
                yield return _finishedButton;
                yield return _cancelButton;
            }
        }

        public event Action<IControl> NextControlRequestedEvent;
        public event Action CancelRequestedEvent;
        public event Action FinishedRequestedEvent;
        public event Action PreviousRequestedEvent;

        #endregion

        /// <summary>
        /// Copies the model into the controls, or blanks them when there is no model; the flag is
        /// reset in finally, so a throwing accessor cannot leave the handlers muted.
        /// </summary>
        private void UpdateUI()
        {
            try
            {
                _uiIsBeingUpdated = true;

                _loadPath.Text = _modelReference.StoragePath;
                _measureInPerpendicularDirection.Checked = _modelReference.Model != null && _modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().MeasureInPerpendicularDirection;
                // The offset labels read mm, so each model value is multiplied by 1000; an X of
                // 0.12 shows as "120".
                _offsetX.Text = _modelReference.Model == null ? "" : (_modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().CenterPrismOffset.X * 1000).ToString(CultureInfo.InvariantCulture);
                // Only the size of Y is shown; its sign goes to the right-side checkbox, so a Y of
                // -0.25 shows "250" with the box checked.
                _offsetY.Text = _modelReference.Model == null ? "" : (Math.Abs(_modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().CenterPrismOffset.Y) * 1000).ToString(CultureInfo.InvariantCulture);
                _offsetZ.Text = _modelReference.Model == null ? "" : (_modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().CenterPrismOffset.Z * 1000).ToString(CultureInfo.InvariantCulture);
                _offsetIsFromTheRightSideOfTheRig.Checked = _modelReference.Model != null && _modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().CenterPrismOffset.Y < 0;
                _acceptableDifference.Text = _modelReference.Model == null ? "" : _modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().AcceptableCenterPrismDifference.ToString(CultureInfo.InvariantCulture);

                // Shows each coordinate with three decimals, for the read-only prism boxes.
                Func<AcPoint, string> coordinateFormatter = coordinate => string.Format("X : {0}, Y : {1}, Z : {2}",
                                                                                        coordinate.X.ToString("0.000"),
                                                                                        coordinate.Y.ToString("0.000"),
                                                                                        coordinate.Z.ToString("0.000"));
                _leftRightPrism.Text = _modelReference.Model == null ? "" : coordinateFormatter(_modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().LeftRightPrism);
                _centerPrism.Text = _modelReference.Model == null ? "" : coordinateFormatter(_modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().TopCenterPrism);
                // The summary and prism label depend on the side that measuring began on; with no
                // model, they show missing-data and unknown-prism texts.
                if (_modelReference.Model != null)
                {
                    _summaryLabel.Text = _modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().BeginMeasurementsOnTheLeftSideOfTheRig
                                             ? Resources.PREVIOUS_MEASUREMENT_DESCRIPTION_FROM_LEFT
                                             : Resources.PREVIOUS_MEASUREMENT_DESCRIPTION_FROM_RIGHT;
                    _leftRightPrismLabel.Text = _modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().BeginMeasurementsOnTheLeftSideOfTheRig
                                                        ? Resources.LEFT_PRISM
                                                        : Resources.RIGHT_PRISM;
                }
                else
                {
                    _summaryLabel.Text = Resources.MISSING_DATA;
                    _leftRightPrismLabel.Text = Resources.UNKNOWN_PRISM;
                }
            }
            finally
            {
                _uiIsBeingUpdated = false;
            }
        }

        /// <summary>
        /// Writes the controls back into the model; nothing is written while UpdateUI runs or when
        /// no model is loaded.
        /// </summary>
        private void UpdateModel()
        {
            if (_uiIsBeingUpdated || _modelReference.Model == null)
            {
                return;
            }

            _modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().MeasureInPerpendicularDirection = _measureInPerpendicularDirection.Checked;
            // The path text is stored even if it differs from the file that was loaded.
            _modelReference.StoragePath = _loadPath.Text;
            double offsetX;
            if (!double.TryParse(_offsetX.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out offsetX))
            {
                // Unparsable text falls back to 0, though the callers in this file run
                // ValidateInput first and only call here when it passes.
                offsetX = 0;
            }
            double offsetY;
            if (!double.TryParse(_offsetY.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out offsetY))
            {
                offsetY = 0;
            }
            double offsetZ;
            if (!double.TryParse(_offsetZ.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out offsetZ))
            {
                offsetZ = 0;
            }
            // Undoes the mm scaling and sign split of UpdateUI: "250" with the right-side box
            // checked gives Y = -250 / 1000 = -0.25.
            _modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().CenterPrismOffset = new AcPoint(offsetX / 1000.0, (_offsetIsFromTheRightSideOfTheRig.Checked ? -offsetY : offsetY) / 1000.0, offsetZ / 1000.0);
            double acceptableDifference;
            if (!double.TryParse(_acceptableDifference.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out acceptableDifference))
            {
                acceptableDifference = 0;
            }
            // The acceptable difference is stored as typed, with no scaling.
            _modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().AcceptableCenterPrismDifference = acceptableDifference;
        }

        private void FirePrevious()
        {
            if (PreviousRequestedEvent != null)
            {
                PreviousRequestedEvent();
            }
        }

        /// <summary>
        /// Validation and write-back happen before the event, so the host gets the final values;
        /// invalid input raises nothing and leaves the error marks shown.
        /// </summary>
        private void FireFinished()
        {
            if (ValidateInput())
            {
                UpdateModel();

                if (FinishedRequestedEvent != null)
                {
                    FinishedRequestedEvent();
                }
            }
        }

        private void FireCancel()
        {
            if (CancelRequestedEvent != null)
            {
                CancelRequestedEvent();
            }
        }

        /// <summary>
        /// Clears every mark first, so fields that are now valid lose old errors, then checks all
        /// fields without stopping at the first failure and returns false if any fail.
        /// </summary>
        private bool ValidateInput()
        {
            _errorProvider.Clear();

            var validated = true;

            // A null model means the last load failed or nothing was loaded, and this is reported
            // on the path box.
            if (_modelReference.Model == null)
            {
                _errorProvider.SetError(_loadPath, "Inte en giltig sökväg till ett tidigare mätresultat.");
                validated = false;
            }

            // Only parsing and non-negativity are checked; the range limits appear only in the
            // message text.
            double test;
            if (!double.TryParse(_offsetX.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out test))
            {
                _errorProvider.SetError(_offsetX, string.Format(Resources.INPUT_VALUE_BETWEEN, "-999999.999", "999999.999"));
                validated = false;
            }
            // Y must be zero or more, because its direction comes from the right-side checkbox.
            if (!double.TryParse(_offsetY.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out test))
            {
                _errorProvider.SetError(_offsetY, string.Format(Resources.INPUT_VALUE_BETWEEN, "0", "999999.999"));
                validated = false;
            }
            else if (test < 0)
            {
                _errorProvider.SetError(_offsetY, string.Format(Resources.INPUT_VALUE_BETWEEN, "0", "999999.999"));
                validated = false;
            }
            if (!double.TryParse(_offsetZ.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out test))
            {
                _errorProvider.SetError(_offsetZ, string.Format(Resources.INPUT_VALUE_BETWEEN, "-999999.999", "999999.999"));
                validated = false;
            }
            if (!double.TryParse(_acceptableDifference.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out test))
            {
                _errorProvider.SetError(_acceptableDifference, string.Format(Resources.INPUT_VALUE_BETWEEN, "0", "999999.999"));
                validated = false;
            }
            else if (test < 0)
            {
                _errorProvider.SetError(_acceptableDifference, string.Format(Resources.INPUT_VALUE_BETWEEN, "0", "999999.999"));
                validated = false;
            }

            return validated;
        }

        /// <summary>
        /// Lets the user pick a file with a dialog, then loads it once and refreshes the page.
        /// </summary>
        private void OnBrowse(object sender, EventArgs e)
        {
            FileDialog browseFileDialog = new OpenFileDialog();
            browseFileDialog.Filter = string.Format("{0} (*.msm)|*.msm|{1} (*.*)|*.*", Resources.MEASUREMENT_FILES, Resources.ALL_FILES);

            var path = _loadPath.Text.Trim();
            // GetDirectoryName throws on a path with invalid characters; the error is ignored so
            // the dialog still opens, with its default folder.
            try
            {
                browseFileDialog.InitialDirectory = Path.GetDirectoryName(path);
            }
            catch
            {
            }

            if (browseFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Setting the text would fire OnLoadPathChanged; the flag stops that, so the
                    // file is loaded only once, below.
                    _uiIsBeingUpdated = true;
                    _loadPath.Text = browseFileDialog.FileName;

                }
                finally
                {
                    _uiIsBeingUpdated = false;
                }

                // The controls are refreshed only after a good load; after a failed load the old
                // field text stays and ValidateInput marks the path.
                if (LoadModel(_loadPath.Text.Trim()))
                {
                    UpdateUI();
                }

                ValidateInput();
            }
        }

        /// <summary>
        /// Runs on each change to the path text, so typing a path tries a load at every keystroke
        /// until one works.
        /// </summary>
        private void OnLoadPathChanged(object sender, EventArgs e)
        {
            if (_uiIsBeingUpdated)
            {
                return;
            }

            if (LoadModel(_loadPath.Text.Trim()))
            {
                UpdateUI();
            }

            ValidateInput();
        }

        /// <summary>
        /// Wired to the Click events of both checkboxes, so changes made in code through Checked do
        /// not reach it.
        /// </summary>
        private void OnClickCheckbox(object sender, EventArgs e)
        {
            if (_uiIsBeingUpdated)
            {
                return;
            }

            if (ValidateInput())
            {
                UpdateModel();
            }
        }

        /// <summary>
        /// Shared TextChanged handler for the X, Y, Z and acceptable difference boxes.
        /// </summary>
        private void OnTextChanged(object sender, EventArgs e)
        {
            if (_uiIsBeingUpdated)
            {
                return;
            }

            if (ValidateInput())
            {
                UpdateModel();
            }
        }

        /// <summary>
        /// Try to load the specified model, no exceptions are allowed and 
        /// after this call the model will be valid for sure (but maybe it's null).
        /// </summary>
        /// <param name="path"></param>
        /// <returns>true if a model was loaded, false otherwise.</returns>
        private bool LoadModel(string path)
        {
            try
            {
                // Any exception, from the repository or from the cast to the Simba model, goes to
                // the catch, which leaves Model null.
                _modelReference.Model = _modelRepository.Load(path);
                // Flip the sign
                _modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().CenterPrismOffset = new AcPoint(_modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().CenterPrismOffset.X,
                    -_modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().CenterPrismOffset.Y, _modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().CenterPrismOffset.Z);

                // The acceptable difference from the file is always replaced by the current
                // application setting.
                _modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().AcceptableCenterPrismDifference = ApplicationSettings.Current.BoltecCabletecSimba.AcceptableCenterPrismMeasurementDifference;
                // Marks the model as continuing an earlier measurement and not as a new one.
                _modelReference.Model.NewMeasurement = false;
            }
            catch
            {
                _modelReference.Model = null;
            }

            // The path is kept even when loading failed, so the reference still holds what the
            // user typed.
            _modelReference.StoragePath = path;

            return _modelReference.Model != null;
        }

        #region Windows logic

        /// <summary>
        /// True while code, not the user, is changing controls; every change handler returns early
        /// while it is set.
        /// </summary>
        private bool _uiIsBeingUpdated;
        private IContainer components = null;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label2;
        private Label label3;
        private TextBox _offsetX;
        private TextBox _offsetY;
        private CheckBox _offsetIsFromTheRightSideOfTheRig;
        private TextBox _offsetZ;
        private Label label4;
        private System.Windows.Forms.Button button1;
        private TextBox _loadPath;
        private Label label1;
        private CheckBox _measureInPerpendicularDirection;
        private TextBox _acceptableDifference;
        private Label label6;
        private Label _summaryLabel;
        private TextBox _leftRightPrism;
        private Label _leftRightPrismLabel;
        private TextBox _centerPrism;
        private Label label5;
        private ErrorProvider _errorProvider;

        /// <summary>
        /// Disposes the designer container, which owns the error provider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events: the offset and difference boxes to
        /// OnTextChanged, the path box to OnLoadPathChanged, both checkboxes' Click to
        /// OnClickCheckbox and the browse button to OnBrowse.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._centerPrism = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this._leftRightPrism = new System.Windows.Forms.TextBox();
            this._leftRightPrismLabel = new System.Windows.Forms.Label();
            this._acceptableDifference = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this._summaryLabel = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._offsetIsFromTheRightSideOfTheRig = new System.Windows.Forms.CheckBox();
            this._offsetZ = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._offsetY = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._offsetX = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this._loadPath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._measureInPerpendicularDirection = new System.Windows.Forms.CheckBox();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._centerPrism);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this._leftRightPrism);
            this.groupBox1.Controls.Add(this._leftRightPrismLabel);
            this.groupBox1.Controls.Add(this._acceptableDifference);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this._summaryLabel);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this._loadPath);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this._measureInPerpendicularDirection);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(354, 409);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.PREVIOUS_MEASUREMENTS;
            // 
            // _centerPrism
            // 
            this._centerPrism.Location = new System.Drawing.Point(181, 119);
            this._centerPrism.Name = "_centerPrism";
            this._centerPrism.ReadOnly = true;
            this._centerPrism.Size = new System.Drawing.Size(164, 20);
            this._centerPrism.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(179, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.CENTER_PRISM;
            // 
            // _leftRightPrism
            // 
            this._leftRightPrism.Location = new System.Drawing.Point(9, 119);
            this._leftRightPrism.Name = "_leftRightPrism";
            this._leftRightPrism.ReadOnly = true;
            this._leftRightPrism.Size = new System.Drawing.Size(164, 20);
            this._leftRightPrism.TabIndex = 5;
            // 
            // _leftRightPrismLabel
            // 
            this._leftRightPrismLabel.AutoSize = true;
            this._leftRightPrismLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._leftRightPrismLabel.Location = new System.Drawing.Point(6, 104);
            this._leftRightPrismLabel.Name = "_leftRightPrismLabel";
            this._leftRightPrismLabel.Size = new System.Drawing.Size(73, 12);
            this._leftRightPrismLabel.TabIndex = 4;
            this._leftRightPrismLabel.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.LEFT_PRISM;
            // 
            // _acceptableDifference
            // 
            this._acceptableDifference.Location = new System.Drawing.Point(8, 203);
            this._acceptableDifference.Name = "_acceptableDifference";
            this._acceptableDifference.Size = new System.Drawing.Size(110, 20);
            this._acceptableDifference.TabIndex = 10;
            this._acceptableDifference.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(6, 188);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(223, 12);
            this.label6.TabIndex = 9;
            this.label6.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.ACCEPTABLE_MEASUREMENT_DIFFERENCE;
            // 
            // _summaryLabel
            // 
            this._summaryLabel.Location = new System.Drawing.Point(9, 61);
            this._summaryLabel.Name = "_summaryLabel";
            this._summaryLabel.Size = new System.Drawing.Size(336, 36);
            this._summaryLabel.TabIndex = 3;
            this._summaryLabel.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.PREVIOUS_MEASUREMENT_DESCRIPTION_FROM_LEFT;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._offsetIsFromTheRightSideOfTheRig);
            this.groupBox2.Controls.Add(this._offsetZ);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this._offsetY);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this._offsetX);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(8, 239);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(337, 157);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.ZERO_PRISM_OFFSET;
            // 
            // _offsetIsFromTheRightSideOfTheRig
            // 
            this._offsetIsFromTheRightSideOfTheRig.AutoSize = true;
            this._offsetIsFromTheRightSideOfTheRig.Location = new System.Drawing.Point(114, 80);
            this._offsetIsFromTheRightSideOfTheRig.Name = "_offsetIsFromTheRightSideOfTheRig";
            this._offsetIsFromTheRightSideOfTheRig.Size = new System.Drawing.Size(261, 17);
            this._offsetIsFromTheRightSideOfTheRig.TabIndex = 6;
            this._offsetIsFromTheRightSideOfTheRig.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.OFFSET_IS_ON_THE_RIGHT_SIDE_OF_RIG;
            this._offsetIsFromTheRightSideOfTheRig.UseVisualStyleBackColor = true;
            this._offsetIsFromTheRightSideOfTheRig.Click += new System.EventHandler(this.OnClickCheckbox);
            // 
            // _offsetZ
            // 
            this._offsetZ.Location = new System.Drawing.Point(8, 121);
            this._offsetZ.Name = "_offsetZ";
            this._offsetZ.Size = new System.Drawing.Size(81, 20);
            this._offsetZ.TabIndex = 5;
            this._offsetZ.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(5, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "Z (mm)";
            // 
            // _offsetY
            // 
            this._offsetY.Location = new System.Drawing.Point(8, 78);
            this._offsetY.Name = "_offsetY";
            this._offsetY.Size = new System.Drawing.Size(81, 20);
            this._offsetY.TabIndex = 3;
            this._offsetY.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(5, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "Y (mm)";
            // 
            // _offsetX
            // 
            this._offsetX.Location = new System.Drawing.Point(8, 36);
            this._offsetX.Name = "_offsetX";
            this._offsetX.Size = new System.Drawing.Size(81, 20);
            this._offsetX.TabIndex = 1;
            this._offsetX.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(5, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "X (mm)";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(306, 34);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(39, 20);
            this.button1.TabIndex = 2;
            this.button1.Text = ",,,";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.OnBrowse);
            // 
            // _loadPath
            // 
            this._loadPath.Location = new System.Drawing.Point(9, 34);
            this._loadPath.Name = "_loadPath";
            this._loadPath.Size = new System.Drawing.Size(291, 20);
            this._loadPath.TabIndex = 1;
            this._loadPath.TextChanged += new System.EventHandler(this.OnLoadPathChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(197, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.PATH_TO_PREVIOUS_MEASUREMENTS;
            // 
            // _measureInPerpendicularDirection
            // 
            this._measureInPerpendicularDirection.AutoSize = true;
            this._measureInPerpendicularDirection.Location = new System.Drawing.Point(12, 156);
            this._measureInPerpendicularDirection.Name = "_measureInPerpendicularDirection";
            this._measureInPerpendicularDirection.Size = new System.Drawing.Size(270, 17);
            this._measureInPerpendicularDirection.TabIndex = 8;
            this._measureInPerpendicularDirection.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.MEASURE_IN_PERPENDICULAR_DIRECTION;
            this._measureInPerpendicularDirection.UseVisualStyleBackColor = true;
            this._measureInPerpendicularDirection.Click += new System.EventHandler(this.OnClickCheckbox);
            // 
            // _errorProvider
            // 
            this._errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this._errorProvider.ContainerControl = this;
            // 
            // ContinueMeasurementControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "ContinueMeasurementControl";
            this.Size = new System.Drawing.Size(357, 411);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
