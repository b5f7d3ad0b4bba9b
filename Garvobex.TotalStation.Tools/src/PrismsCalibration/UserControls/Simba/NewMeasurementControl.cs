/*
 * Edits the settings of a new measurement on one wizard page: four model options, a storage path,
 * and a centre prism offset typed in millimetres. Initialize puts a fresh model from the
 * repository into the shared model reference, copies it into the fields, then sets which fields
 * are enabled. Each checkbox click or text change validates all the input, writes the fields back
 * to the model only if they are valid, and then updates the enabled states. The _uiIsBeingUpdated
 * flag stops this write-back while UpdateUI fills the fields. Finish validates, stores the model,
 * asks before an existing file is overwritten, and then raises FinishedRequestedEvent.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoltecCabletecSimba;
using Garvobex.TotalStation.Tools.Common.Wizard;
using Garvobex.TotalStation.Tools.Properties;
using Atlas.Common.AcMath;

using System.Globalization;
using System.IO;

using Button = Garvobex.TotalStation.Tools.Common.Wizard.Button;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.UserControls.Simba
{
	/// <summary>
	/// Implements the wizard page contract: the page itself as UIControl, three wizard buttons, and
	/// the request events.
	/// </summary>
	public class NewMeasurementControl : UserControl, IControl
	{
		public NewMeasurementControl(
			IMeasurementModelRepository modelRepository, 
			MeasurementModelReference modelReference)
		{
			_modelRepository = modelRepository;
			_modelReference = modelReference;

			// Each wizard button pairs one of the Fire methods below with a resource caption, and
			// they are built before InitializeComponent runs.
			_previousButton = new Button(FirePrevious, Resources.WIZARD_PREVIOUS, false, false);
			_finishedButton = new Button(FireFinished, Resources.WIZARD_FINISH, true, false);
			_cancelButton = new Button(FireCancel, Resources.WIZARD_CANCEL, false, true);

			InitializeComponent();
		}

		public void Initialize()
		{
			// Each call starts from a fresh model, so earlier edits on this page are discarded.
			_modelReference.Model = _modelRepository.CreateNew();
			_modelReference.Model.NewMeasurement = true;

			// UpdateUI must run first, because UpdateUIState reads the checkboxes rather than the
			// model.
			UpdateUI();
			UpdateUIState();
		}

		public Control UIControl
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// The same three instances, created in the constructor, are yielded in this fixed order on
		/// every enumeration.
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
		public event Action FinishedRequestedEvent;
		public event Action CancelRequestedEvent;
		public event Action PreviousRequestedEvent;

		void UpdateUI()
		{
			try
			{
				// Setting Text raises TextChanged. Without this flag, OnTextChanged would validate
				// and write back to the model while the fields are only partly refreshed, and
				// overwrite values not yet shown.
				_uiIsBeingUpdated = true;

				_measureInPerpendicularDirection.Checked = _modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().MeasureInPerpendicularDirection;
				_utilizeThreePrisms.Checked = _modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().UtilizeThreePrisms;
				_measureAllThreePrismsInOneSequence.Checked = _modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().MeasureAllThreePrismsInOneSequence;
				_beginMeasurementsOnTheLeftSideOfTheRig.Checked = _modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().BeginMeasurementsOnTheLeftSideOfTheRig;
				_savePath.Text = _modelReference.StoragePath;
				// The model holds metres and the fields show millimetres, so an X of 0.125 shows
				// "125". Invariant culture keeps '.' as the decimal point, matching the parsing in
				// UpdateModel and ValidateInput.
				_offsetX.Text = (_modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().CenterPrismOffset.X * 1000.0).ToString(CultureInfo.InvariantCulture);
				// Only the magnitude of Y is shown. The sign goes to the right-side checkbox
				// below. For example, a model Y of -0.25 m shows "250" with the box checked.
				_offsetY.Text = Math.Abs(_modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().CenterPrismOffset.Y * 1000.0).ToString(CultureInfo.InvariantCulture);
				_offsetZ.Text = (_modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().CenterPrismOffset.Z * 1000.0).ToString(CultureInfo.InvariantCulture);
				// The test is strictly less than zero, so a Y of 0 leaves the right-side box
				// unchecked.
				_offsetIsFromTheRightSideOfTheRig.Checked = _modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().CenterPrismOffset.Y < 0.0;
			}
			finally
			{
				// Resetting in finally matters: if the flag stayed set after an exception, every
				// later edit would be ignored.
				_uiIsBeingUpdated = false;
			}
		}
		
		/// <summary>
		/// Overwrites every model value from the fields, including the storage path while its field
		/// is disabled.
		/// </summary>
		void UpdateModel()
		{
			_modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().MeasureInPerpendicularDirection = _measureInPerpendicularDirection.Checked;
			_modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().UtilizeThreePrisms = _utilizeThreePrisms.Checked;
			_modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().MeasureAllThreePrismsInOneSequence = _measureAllThreePrismsInOneSequence.Checked;
			_modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().BeginMeasurementsOnTheLeftSideOfTheRig = _beginMeasurementsOnTheLeftSideOfTheRig.Checked;
			
			_modelReference.StoragePath = _savePath.Text;

			double offsetX;

			// Every caller in this class validates first, so these zero fallbacks are not reached
			// through them.
			if (double.TryParse(_offsetX.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out offsetX) == false)
			{
				offsetX = 0.0;
			}

			double offsetY;

			if (double.TryParse(_offsetY.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out offsetY) == false)
			{
				offsetY = 0.0;
			}

			double offsetZ;

			if (double.TryParse(_offsetZ.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out offsetZ) == false)
			{
				offsetZ = 0.0;
			}

			// Converts millimetres to metres and takes the sign of Y from the right-side checkbox.
			// For example, Y "250" with the box checked gives -0.25.
			_modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().CenterPrismOffset = 
				new AcPoint(offsetX / 1000.0, (_offsetIsFromTheRightSideOfTheRig.Checked ? -offsetY : offsetY) / 1000.0, offsetZ / 1000.0);
		}

		/// <summary>
		/// Works only from checkbox states. For example, with three prisms checked and one sequence
		/// unchecked, the left-side box, path field and browse button are enabled. Unchecking three
		/// prisms disables the one-sequence box but keeps its check mark.
		/// </summary>
		void UpdateUIState()
		{
			_measureAllThreePrismsInOneSequence.Enabled = _utilizeThreePrisms.Checked;
			// The save path is used only when three prisms are measured in separate sequences.
			// ValidateInput and FireFinished test the same condition.
			_beginMeasurementsOnTheLeftSideOfTheRig.Enabled = _utilizeThreePrisms.Checked && !_measureAllThreePrismsInOneSequence.Checked;
			_savePath.Enabled = _utilizeThreePrisms.Checked && !_measureAllThreePrismsInOneSequence.Checked;
			_browseStoragePath.Enabled = _utilizeThreePrisms.Checked && !_measureAllThreePrismsInOneSequence.Checked;
		}

		void FirePrevious()
		{
			if (PreviousRequestedEvent != null)
				PreviousRequestedEvent(); 
		}

		void FireFinished()
		{
			// On failure the error marks set by ValidateInput stay visible and no event is raised.
			if (ValidateInput() == false)
				return;

			// Validation runs before the model is updated, so the model never receives fallback
			// zeros from unparsable text. The overwrite check then reads the freshly stored path
			// and options.
			UpdateUIState();
			UpdateModel();

			// These model values were just copied from the checkboxes, so this is the same
			// condition ValidateInput used for the path.
			if (_modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().UtilizeThreePrisms &&
				!_modelReference.ModelAs<BoltecCabletecSimbaMeasurementModel>().MeasureAllThreePrismsInOneSequence)
			{
				try
				{
					// Declining the overwrite prompt stops finishing. Any exception from the path
					// check or the prompt also stops finishing, and no message is shown.
					if (File.Exists(_modelReference.StoragePath) && MessageBox.Show(this, string.Format(Resources.CONFIRM_OVERWRITE_MEASUREMENT_FILE, Path.GetFileName(_modelReference.StoragePath)), Resources.CONFIRM, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
						return;
				}
				catch (Exception)
				{
					return;
				}
			}

			if (FinishedRequestedEvent != null)
				FinishedRequestedEvent(); 
		}

		void FireCancel()
		{
			if (CancelRequestedEvent != null)
				CancelRequestedEvent(); 
		}

		/// <summary>
		/// Shared Click handler of all five checkboxes.
		/// </summary>
		void OnClickCheckbox(object sender, EventArgs e)
		{
			if (_uiIsBeingUpdated)
				return;

			// The link runs one way only: clicking the right-side box itself leaves the left-side
			// box as it was.
			if (sender == _beginMeasurementsOnTheLeftSideOfTheRig)
			{
				// Starting on the left side and having the offset on the right side are kept
				// opposite. Toggling one flips the other.
				_offsetIsFromTheRightSideOfTheRig.Checked = !_beginMeasurementsOnTheLeftSideOfTheRig.Checked;
			}

			// Invalid input leaves the model unchanged, but the enabled states still follow the
			// checkboxes.
			if (ValidateInput())
				UpdateModel();

			UpdateUIState();
		}

		/// <summary>
		/// Handles all four text boxes, so each keystroke revalidates every field and rewrites the
		/// whole model when valid.
		/// </summary>
		void OnTextChanged(object sender, EventArgs e)
		{
			if (_uiIsBeingUpdated)
				return;

			if (ValidateInput())
				UpdateModel();

			UpdateUIState();
		}

		void OnBrowse(object sender, EventArgs e)
		{
			FileDialog fileDialog = new System.Windows.Forms.SaveFileDialog();
			// Offers two filters: measurement files with the .msm extension, and all files.
			fileDialog.Filter = String.Format("{0} (*.msm)|*.msm|{1} (*.*)|*.*", Resources.MEASUREMENT_FILES, Resources.ALL_FILES);

			string path = _savePath.Text.Trim();

			if (path.Length > 0)
			{
				try
				{
					// GetDirectoryName and GetFileName throw on invalid characters. The dialog
					// then opens without a preset.
					fileDialog.InitialDirectory = Path.GetDirectoryName(path);
					fileDialog.FileName = Path.GetFileName(path);
				}
				catch { }
			}
			else
			{
				// With no path typed, the dialog suggests a default file name.
				fileDialog.FileName = "Cabletec_Simba Measurement.msm";
			}
			
			// Setting the text raises TextChanged, so a chosen file goes through OnTextChanged and
			// is validated and stored like typed input.
			if (fileDialog.ShowDialog() == DialogResult.OK)
				_savePath.Text = fileDialog.FileName;
		}
		
		/// <summary>
		/// Returns true only when every check passes. It changes no model value, only the error
		/// marks.
		/// </summary>
		bool ValidateInput()
		{
			// Old error marks are cleared first. Checks then continue after a failure, so every
			// bad field is marked in one pass.
			_errorProvider.Clear();

			bool valid = true;

			double value;

			// NumberStyles.Float allows a sign, a decimal point, an exponent and surrounding
			// spaces but no group separator. So "1,5" and an empty field both fail.
			if (double.TryParse(_offsetX.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) == false)
			{
				_errorProvider.SetError(_offsetX, string.Format(Resources.INPUT_VALUE_BETWEEN, "-999999.999", "999999.999"));
				valid = false;
			}

			// Y must be non-negative because the right-side checkbox carries its sign.
			if (double.TryParse(_offsetY.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) == false)
			{
				_errorProvider.SetError(_offsetY, string.Format(Resources.INPUT_VALUE_BETWEEN, "0", "999999.999"));
				valid = false;
			}
			else
			if (value < 0.0)
			{
				_errorProvider.SetError(_offsetY, string.Format(Resources.INPUT_VALUE_BETWEEN, "0", "999999.999"));
				valid = false;
			}

			if (double.TryParse(_offsetZ.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) == false)
			{
				_errorProvider.SetError(_offsetZ, string.Format(Resources.INPUT_VALUE_BETWEEN, "-999999.999", "999999.999"));
				valid = false;
			}

			// The path is checked only under the same condition that enables its field in
			// UpdateUIState.
			if (_utilizeThreePrisms.Checked && 
					!_measureAllThreePrismsInOneSequence.Checked)
			{
				string path = _savePath.Text.Trim();

				// The text was trimmed, so a path of only spaces counts as empty here.
				if (path == "")
				{
					_errorProvider.SetError(_savePath, Resources.ABSOLUTE_PATH_REQUIRED);
					valid = false;
				}
				else
				{
					try
					{
						// Path.IsPathRooted throws on invalid path characters. That case is
						// reported the same as a relative path.
						if (!Path.IsPathRooted(path))
						{
							_errorProvider.SetError(_savePath, Resources.ABSOLUTE_PATH_REQUIRED);
							valid = false;
						}
					}
					catch
					{
						_errorProvider.SetError(_savePath, Resources.ABSOLUTE_PATH_REQUIRED);
						valid = false;
					}
				}
			}

			return valid;
		}

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Wires the checkboxes to OnClickCheckbox through Click, the four text boxes to
		/// OnTextChanged through TextChanged, and the browse button to OnBrowse.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			groupBox1 = new GroupBox();
			groupBox2 = new GroupBox();
			_offsetIsFromTheRightSideOfTheRig = new CheckBox();
			_offsetZ = new TextBox();
			label4 = new Label();
			_offsetY = new TextBox();
			label3 = new Label();
			_offsetX = new TextBox();
			label2 = new Label();
			_browseStoragePath = new System.Windows.Forms.Button();
			_savePath = new TextBox();
			label1 = new Label();
			_beginMeasurementsOnTheLeftSideOfTheRig = new CheckBox();
			_measureAllThreePrismsInOneSequence = new CheckBox();
			_utilizeThreePrisms = new CheckBox();
			_measureInPerpendicularDirection = new CheckBox();
			_errorProvider = new ErrorProvider(components);
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)_errorProvider).BeginInit();
			SuspendLayout();
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(groupBox2);
			groupBox1.Controls.Add(_browseStoragePath);
			groupBox1.Controls.Add(_savePath);
			groupBox1.Controls.Add(label1);
			groupBox1.Controls.Add(_beginMeasurementsOnTheLeftSideOfTheRig);
			groupBox1.Controls.Add(_measureAllThreePrismsInOneSequence);
			groupBox1.Controls.Add(_utilizeThreePrisms);
			groupBox1.Controls.Add(_measureInPerpendicularDirection);
			groupBox1.Location = new Point(0, 0);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(316, 338);
			groupBox1.TabIndex = 0;
			groupBox1.TabStop = false;
			groupBox1.Text = Resources.NEW_MEASURE;
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add(_offsetIsFromTheRightSideOfTheRig);
			groupBox2.Controls.Add(_offsetZ);
			groupBox2.Controls.Add(label4);
			groupBox2.Controls.Add(_offsetY);
			groupBox2.Controls.Add(label3);
			groupBox2.Controls.Add(_offsetX);
			groupBox2.Controls.Add(label2);
			groupBox2.Location = new Point(9, 168);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new Size(301, 157);
			groupBox2.TabIndex = 7;
			groupBox2.TabStop = false;
			groupBox2.Text = Resources.ZERO_PRISM_OFFSET;
			// 
			// _offsetIsFromTheRightSideOfTheRig
			// 
			_offsetIsFromTheRightSideOfTheRig.AutoSize = true;
			_offsetIsFromTheRightSideOfTheRig.Location = new Point(114, 80);
			_offsetIsFromTheRightSideOfTheRig.Name = "_offsetIsFromTheRightSideOfTheRig";
			_offsetIsFromTheRightSideOfTheRig.Size = new Size(261, 17);
			_offsetIsFromTheRightSideOfTheRig.TabIndex = 12;
			_offsetIsFromTheRightSideOfTheRig.Text = Resources.OFFSET_IS_ON_THE_RIGHT_SIDE_OF_RIG;
			_offsetIsFromTheRightSideOfTheRig.UseVisualStyleBackColor = true;
			_offsetIsFromTheRightSideOfTheRig.Click += OnClickCheckbox;
			// 
			// _offsetZ
			// 
			_offsetZ.Location = new Point(8, 121);
			_offsetZ.Name = "_offsetZ";
			_offsetZ.Size = new Size(81, 20);
			_offsetZ.TabIndex = 11;
			_offsetZ.TextChanged += OnTextChanged;
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			label4.Location = new Point(5, 105);
			label4.Name = "label4";
			label4.Size = new Size(35, 12);
			label4.TabIndex = 10;
			label4.Text = "Z (mm)";
			// 
			// _offsetY
			// 
			_offsetY.Location = new Point(8, 78);
			_offsetY.Name = "_offsetY";
			_offsetY.Size = new Size(81, 20);
			_offsetY.TabIndex = 9;
			_offsetY.TextChanged += OnTextChanged;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			label3.Location = new Point(5, 62);
			label3.Name = "label3";
			label3.Size = new Size(34, 12);
			label3.TabIndex = 8;
			label3.Text = "Y (mm)";
			// 
			// _offsetX
			// 
			_offsetX.Location = new Point(8, 36);
			_offsetX.Name = "_offsetX";
			_offsetX.Size = new Size(81, 20);
			_offsetX.TabIndex = 7;
			_offsetX.TextChanged += OnTextChanged;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			label2.Location = new Point(5, 20);
			label2.Name = "label2";
			label2.Size = new Size(35, 12);
			label2.TabIndex = 6;
			label2.Text = "X (mm)";
			// 
			// _browseStoragePath
			// 
			_browseStoragePath.Location = new Point(263, 140);
			_browseStoragePath.Name = "_browseStoragePath";
			_browseStoragePath.Size = new Size(39, 20);
			_browseStoragePath.TabIndex = 6;
			_browseStoragePath.Text = ",,,";
			_browseStoragePath.UseVisualStyleBackColor = true;
			_browseStoragePath.Click += OnBrowse;
			// 
			// _savePath
			// 
			_savePath.Location = new Point(8, 141);
			_savePath.Name = "_savePath";
			_savePath.Size = new Size(249, 20);
			_savePath.TabIndex = 5;
			_savePath.TextChanged += OnTextChanged;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			label1.Location = new Point(5, 125);
			label1.Name = "label1";
			label1.Size = new Size(187, 12);
			label1.TabIndex = 4;
			label1.Text = Resources.PATH_TO_MEASUREMENT_STORAGE;
			// 
			// _beginMeasurementsOnTheLeftSideOfTheRig
			// 
			_beginMeasurementsOnTheLeftSideOfTheRig.AutoSize = true;
			_beginMeasurementsOnTheLeftSideOfTheRig.Location = new Point(9, 89);
			_beginMeasurementsOnTheLeftSideOfTheRig.Name = "_beginMeasurementsOnTheLeftSideOfTheRig";
			_beginMeasurementsOnTheLeftSideOfTheRig.Size = new Size(215, 17);
			_beginMeasurementsOnTheLeftSideOfTheRig.TabIndex = 3;
			_beginMeasurementsOnTheLeftSideOfTheRig.Text = Resources.BEGIN_MEASURE_ON_LEFT_SIDE;
			_beginMeasurementsOnTheLeftSideOfTheRig.UseVisualStyleBackColor = true;
			_beginMeasurementsOnTheLeftSideOfTheRig.Click += OnClickCheckbox;
			// 
			// _measureAllThreePrismsInOneSequence
			// 
			_measureAllThreePrismsInOneSequence.AutoSize = true;
			_measureAllThreePrismsInOneSequence.Location = new Point(9, 66);
			_measureAllThreePrismsInOneSequence.Name = "_measureAllThreePrismsInOneSequence";
			_measureAllThreePrismsInOneSequence.Size = new Size(274, 17);
			_measureAllThreePrismsInOneSequence.TabIndex = 2;
			_measureAllThreePrismsInOneSequence.Text = Resources.MEASURE_ALL_PRISMS_IN_ONE_SEQUENCE;
			_measureAllThreePrismsInOneSequence.UseVisualStyleBackColor = true;
			_measureAllThreePrismsInOneSequence.Click += OnClickCheckbox;
			// 
			// _utilizeThreePrisms
			// 
			_utilizeThreePrisms.AutoSize = true;
			_utilizeThreePrisms.Location = new Point(9, 43);
			_utilizeThreePrisms.Name = "_utilizeThreePrisms";
			_utilizeThreePrisms.Size = new Size(169, 17);
			_utilizeThreePrisms.TabIndex = 1;
			_utilizeThreePrisms.Text = Resources.UTILIZE_THREE_PRISMS;
			_utilizeThreePrisms.UseVisualStyleBackColor = true;
			_utilizeThreePrisms.Click += OnClickCheckbox;
			// 
			// _measureInPerpendicularDirection
			// 
			_measureInPerpendicularDirection.AutoSize = true;
			_measureInPerpendicularDirection.Location = new Point(9, 20);
			_measureInPerpendicularDirection.Name = "_measureInPerpendicularDirection";
			_measureInPerpendicularDirection.Size = new Size(270, 17);
			_measureInPerpendicularDirection.TabIndex = 0;
			_measureInPerpendicularDirection.Text = Resources.MEASURE_IN_PERPENDICULAR_DIRECTION;
			_measureInPerpendicularDirection.UseVisualStyleBackColor = true;
			_measureInPerpendicularDirection.Click += OnClickCheckbox;
			// 
			// _errorProvider
			// 
			_errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			_errorProvider.ContainerControl = this;
			// 
			// NewMeasurementControl
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(groupBox1);
			Name = "NewMeasurementControl";
			Size = new Size(318, 339);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)_errorProvider).EndInit();
			ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private CheckBox _offsetIsFromTheRightSideOfTheRig;
		private TextBox _offsetZ;
		private Label label4;
		private TextBox _offsetY;
		private Label label3;
		private TextBox _offsetX;
		private Label label2;
		private System.Windows.Forms.Button _browseStoragePath;
		private TextBox _savePath;
		private Label label1;
		private CheckBox _beginMeasurementsOnTheLeftSideOfTheRig;
		private CheckBox _measureAllThreePrismsInOneSequence;
		private CheckBox _utilizeThreePrisms;
		private CheckBox _measureInPerpendicularDirection;
		private ErrorProvider _errorProvider;

		#endregion

		readonly IMeasurementModelRepository _modelRepository;
		/// <summary>
		/// The same reference is given to the other wizard pages, so replacing its Model in
		/// Initialize is seen by everyone who holds it.
		/// </summary>
		readonly MeasurementModelReference _modelReference;
		/// <summary>
		/// Set only for the duration of UpdateUI. Both input handlers return at once while it is
		/// true.
		/// </summary>
		bool _uiIsBeingUpdated;
		readonly Button _previousButton;
		readonly Button _finishedButton;
		readonly Button _cancelButton;
	}
}
