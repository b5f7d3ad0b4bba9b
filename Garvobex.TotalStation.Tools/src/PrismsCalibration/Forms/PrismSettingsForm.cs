/*
 * Shows a modal dialog for choosing prism settings per rig type and the default offset and
 * measurement options used for Boltec, Cabletec and Simba. Initialize copies
 * ApplicationSettings.Current into the controls through SetValues, and the defaults button refills
 * them through the same method. On OK, the prism controls and the pattern checks on four text
 * boxes must all pass. Only then does CollectValues build a new settings object, which replaces
 * Current and is written to file. InitializeComponent must run before the controls are listed or
 * attached for validation.
 */
using Garvobex.TotalStation.Lib.UserControls.Controls;
using Garvobex.TotalStation.Lib.UserControls.Validation;
using Garvobex.TotalStation.Tools.Properties;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Forms
{
    public class PrismSettingsForm : Form
    {
        /// <summary>
        /// These are the controls whose PrismConstantIsValid is checked on OK. A control missing
        /// from this list is not checked.
        /// </summary>
        private readonly List<Lib.UserControls.PrismSettingControl> _prismSettingsControls = new List<Lib.UserControls.PrismSettingControl>();
        /// <summary>
        /// Holds the text boxes attached in the constructor; ValidateControls checks all of them at
        /// once when OK is clicked.
        /// </summary>
        private readonly ValidateController _validateController = new ValidateController();

        public PrismSettingsForm()
        {
            // Creates every control field, so it must come first; AddAllControlsToList and Attach
            // would otherwise receive null references.
            InitializeComponent();

            AddAllControlsToList();

            // X and Z accept an optional sign, 1 to 5 integer digits and up to 3 decimals with '.'
            // only. For example "-12345.678" passes, while "123456" and "1,5" fail.
            _validateController.Attach(textBoxDefaultOffsetX, true, "^[+\\-]{0,1}\\d{1,5}(\\.\\d{1,3}){0,1}$", Resources.INVALID_NUMBER, true, true);
            // Y takes no sign but allows 6 integer digits, so "-150" fails and "123456.5" passes.
            _validateController.Attach(textBoxDefaultOffsetY, true, "^\\d{1,6}(\\.\\d{1,3}){0,1}$", Resources.INVALID_NUMBER, true, true);
            // Z uses the same signed pattern as X.
            _validateController.Attach(textBoxDefaultOffsetZ, true, "^[+\\-]{0,1}\\d{1,5}(\\.\\d{1,3}){0,1}$", Resources.INVALID_NUMBER, true, true);
            // The acceptable difference uses the unsigned Y pattern, so "25.5" passes and "-1" or
            // "1234567" fails.
            _validateController.Attach(simbaAcceptableCenterPrismMeasurementDifference, true, "^\\d{1,6}(\\.\\d{1,3}){0,1}$", Resources.INVALID_NUMBER, true, true);
        }

        /// <summary>
        /// The order has no effect; the list is only searched with Any when OK is clicked.
        /// </summary>
        private void AddAllControlsToList()
        {
            // Every control added here can block OK through its PrismConstantIsValid, while
            // SetValues and CollectValues use the fields directly.
            _prismSettingsControls.Add(boltecLeftRightPrism);
            _prismSettingsControls.Add(boltecRigCenter);

            _prismSettingsControls.Add(scaletecLeftRightPrism);
            _prismSettingsControls.Add(scaletecRigCenter);

            _prismSettingsControls.Add(simbaCenterPrism);
            _prismSettingsControls.Add(simbaLeftRightPrism);

            // Each Boomer variant is backed by its own settings group: Boomer, Boomer3Prisms and
            // BoomerFaro3Prisms.
            _prismSettingsControls.Add(boomerAttachedPrism);
            _prismSettingsControls.Add(boomer3PrismsAttachedPrism);
            _prismSettingsControls.Add(boomerFaroAttachedPrism);
        }

        /// <summary>
        /// Runs when the OkButtonClicked event of dialogButtonsControl fires, and is wired up in
        /// InitializeComponent.
        /// </summary>
        private void OnOkButtonClicked(object sender, EventArgs e)
        {
            // The dialog stays open, with DialogResult unset and nothing saved, if any prism
            // control in the list reports an invalid constant or any attached text box fails its
            // pattern.
            if (_prismSettingsControls.Any(x => x.PrismConstantIsValid == false)
                || _validateController.ValidateControls() == false)
            {
                // Leaving here keeps DialogResult unchanged, so a modal dialog stays open for
                // correction.
                return;
            }

            // Current is replaced before the file is written, so if SaveFile throws, the new
            // values are already in memory and the dialog stays open.
            ApplicationSettings.Current = CollectValues();
            // A new persistence object is created for each save; it writes the object that was
            // just assigned to Current.
            ApplicationSettingsPersistence persistence = new ApplicationSettingsPersistence();
            persistence.SaveFile(ApplicationSettings.Current);

            // Setting DialogResult is what closes the dialog when it is shown modally; the early
            // return above leaves it open.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Call this before showing the dialog; the constructor does not load any settings into the
        /// controls.
        /// </summary>
        public void Initialize()
        {
            // Calling this again reloads Current and throws away any unsaved edits in the
            // controls.
            SetValues(ApplicationSettings.Current);
        }

        /// <summary>
        /// Only writes to the controls. It is used for both the current settings and the defaults,
        /// so it must not change any settings object.
        /// </summary>
        private void SetValues(ApplicationSettings applicationSettings)
        {
            // Each SelectedPrismSettings pairs one control with one settings property, and
            // CollectValues reads the same pairs back.
            boltecLeftRightPrism.SelectedPrismSettings = applicationSettings.Boltec.PrismSettingsLeftRightPrism;
            boltecRigCenter.SelectedPrismSettings = applicationSettings.Boltec.PrismSettingsRigCenterPrism;

            scaletecLeftRightPrism.SelectedPrismSettings = applicationSettings.Scaletec.PrismSettingsLeftRightPrism;
            scaletecRigCenter.SelectedPrismSettings = applicationSettings.Scaletec.PrismSettingsRigCenterPrism;

            // The offset checkbox and the three offset text boxes all belong to the
            // BoltecCabletecSimba group, like the Simba prism controls below.
            checkBoxOffsetIsOnTheRightSideOfRig.Checked = applicationSettings.BoltecCabletecSimba.DefaultOffsetIsRightSideOfRig;
            // The text written here is not checked against the patterns until OK is clicked.
            textBoxDefaultOffsetX.Text = applicationSettings.BoltecCabletecSimba.DefaultOffsetValueInMillimeterX.ToStringInvariant();
            textBoxDefaultOffsetY.Text = applicationSettings.BoltecCabletecSimba.DefaultOffsetValueInMillimeterY.ToStringInvariant();
            textBoxDefaultOffsetZ.Text = applicationSettings.BoltecCabletecSimba.DefaultOffsetValueInMillimeterZ.ToStringInvariant();

            simbaCenterPrism.SelectedPrismSettings = applicationSettings.BoltecCabletecSimba.PrismSettingsRigCenterPrism;
            simbaLeftRightPrism.SelectedPrismSettings = applicationSettings.BoltecCabletecSimba.PrismSettingsLeftRightPrism;
            simbaAcceptableCenterPrismMeasurementDifference.Text = applicationSettings.BoltecCabletecSimba.AcceptableCenterPrismMeasurementDifference.ToStringInvariant();
            simbaUtilizeThreePrisms.Checked = applicationSettings.BoltecCabletecSimba.UtilizeThreePrisms;
            simbaMeasureInPerpendicularDirection.Checked = applicationSettings.BoltecCabletecSimba.MeasureInPerpendicularDirection;

            boomerAttachedPrism.SelectedPrismSettings = applicationSettings.Boomer.PrismSettingsAttachedPrism;
            boomer3PrismsAttachedPrism.SelectedPrismSettings = applicationSettings.Boomer3Prisms.PrismSettingsAttachedPrism;
            boomerFaroAttachedPrism.SelectedPrismSettings = applicationSettings.BoomerFaro3Prisms.PrismSettingsAttachedPrism;
        }

        /// <summary>
        /// Builds a fresh settings object instead of editing Current, so Current stays unchanged
        /// until the input has been validated.
        /// </summary>
        private ApplicationSettings CollectValues()
        {
            // A new object, so Current is only replaced after validation and only through the
            // assignment in OnOkButtonClicked.
            ApplicationSettings applicationSettings = new ApplicationSettings();

            // Non-editable settings come from Current and defaults are applied next. Every
            // editable value is assigned after both, so the form's values take precedence.
            applicationSettings.CopyNonEditableSettings(ApplicationSettings.Current);

            // Any value SetDefaults writes to an editable property is overwritten by the
            // assignments that follow.
            new ApplicationSettingsDefaults().SetDefaults(applicationSettings);

            applicationSettings.Boltec.PrismSettingsLeftRightPrism = boltecLeftRightPrism.SelectedPrismSettings;
            applicationSettings.Boltec.PrismSettingsRigCenterPrism = boltecRigCenter.SelectedPrismSettings;

            applicationSettings.Scaletec.PrismSettingsLeftRightPrism = scaletecLeftRightPrism.SelectedPrismSettings;
            applicationSettings.Scaletec.PrismSettingsRigCenterPrism = scaletecRigCenter.SelectedPrismSettings;

            applicationSettings.BoltecCabletecSimba.DefaultOffsetIsRightSideOfRig = checkBoxOffsetIsOnTheRightSideOfRig.Checked;
            // Parsing is culture-invariant to match ToStringInvariant in SetValues and the
            // '.'-only patterns, so a value round-trips the same on any locale.
            applicationSettings.BoltecCabletecSimba.DefaultOffsetValueInMillimeterX = textBoxDefaultOffsetX.Text.ParseDoubleInvariant(true);
            // Y is parsed from text that its pattern accepted, so it holds no sign and at most
            // three decimals.
            applicationSettings.BoltecCabletecSimba.DefaultOffsetValueInMillimeterY = textBoxDefaultOffsetY.Text.ParseDoubleInvariant(true);
            applicationSettings.BoltecCabletecSimba.DefaultOffsetValueInMillimeterZ = textBoxDefaultOffsetZ.Text.ParseDoubleInvariant(true);
            // The Simba center control is stored as the rig-center prism of the
            // BoltecCabletecSimba group, and the left/right control is stored as its left/right
            // prism.
            applicationSettings.BoltecCabletecSimba.PrismSettingsRigCenterPrism = simbaCenterPrism.SelectedPrismSettings;
            applicationSettings.BoltecCabletecSimba.PrismSettingsLeftRightPrism = simbaLeftRightPrism.SelectedPrismSettings;
            applicationSettings.BoltecCabletecSimba.UtilizeThreePrisms = simbaUtilizeThreePrisms.Checked;
            // Parsed in the same way as the offsets, from text that passed the unsigned pattern.
            applicationSettings.BoltecCabletecSimba.AcceptableCenterPrismMeasurementDifference = simbaAcceptableCenterPrismMeasurementDifference.Text.ParseDoubleInvariant(true);
            applicationSettings.BoltecCabletecSimba.MeasureInPerpendicularDirection = simbaMeasureInPerpendicularDirection.Checked;

            applicationSettings.Boomer.PrismSettingsAttachedPrism = boomerAttachedPrism.SelectedPrismSettings;
            applicationSettings.Boomer3Prisms.PrismSettingsAttachedPrism = boomer3PrismsAttachedPrism.SelectedPrismSettings;
            applicationSettings.BoomerFaro3Prisms.PrismSettingsAttachedPrism = boomerFaroAttachedPrism.SelectedPrismSettings;

            // The caller stores this object as Current before saving, so Current and the file
            // receive the same instance.
            return applicationSettings;
        }

        /// <summary>
        /// This only refills the controls from defaults plus the current non-editable settings.
        /// Nothing is stored until OK passes validation.
        /// </summary>
        private void buttonUseDefaultValues_Click(object sender, EventArgs e)
        {
            // Builds its settings the same way as CollectValues but stops before any form values
            // are read back, so the controls show pure defaults.
            ApplicationSettings applicationSettings = new ApplicationSettings();

            applicationSettings.CopyNonEditableSettings(ApplicationSettings.Current);

            // Applied after the copy from Current, the same order that CollectValues uses.
            new ApplicationSettingsDefaults().SetDefaults(applicationSettings);

            // Pressing Cancel after this leaves Current and the saved file as they were.
            SetValues(applicationSettings);
        }

        #region Windows Designer generated code
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only OK is wired here; the Apply button is hidden in InitializeComponent.
        /// </summary>
        private DialogButtonsControl dialogButtonsControl;
        private Lib.UserControls.PrismSettingControl boltecRigCenter;
        private Lib.UserControls.PrismSettingControl boltecLeftRightPrism;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Lib.UserControls.PrismSettingControl scaletecRigCenter;
        private Lib.UserControls.PrismSettingControl scaletecLeftRightPrism;
        private Lib.UserControls.PrismSettingControl scaletecCenterPrism;
        private Lib.UserControls.PrismSettingControl prismSettingControl3;
        private GroupBox groupBox3;
        private Lib.UserControls.PrismSettingControl boomerAttachedPrism;
        private GroupBox groupBox4;
        private Lib.UserControls.PrismSettingControl boomer3PrismsAttachedPrism;
        private Button buttonUseDefaultValues;
        private GroupBox groupBox5;
        private Lib.UserControls.PrismSettingControl simbaCenterPrism;
        private Lib.UserControls.PrismSettingControl simbaLeftRightPrism;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private TextBox textBoxDefaultOffsetZ;
        private Label label2;
        private TextBox textBoxDefaultOffsetY;
        private Label labelX;
        private TextBox textBoxDefaultOffsetX;
        private Label label1;
        private CheckBox checkBoxOffsetIsOnTheRightSideOfRig;
        private Label label8;
        private Label label7;
        /// <summary>
        /// Entered in millimetres, as the label placed next to it shows.
        /// </summary>
        private TextBox simbaAcceptableCenterPrismMeasurementDifference;
        private CheckBox simbaUtilizeThreePrisms;
        private CheckBox simbaMeasureInPerpendicularDirection;
        private GroupBox groupBox6;
        private Lib.UserControls.PrismSettingControl boomerFaroAttachedPrism;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The InitializeComponent shown here never assigns components, so this branch runs
            // only if something else sets it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control, sets captions from Resources and wires the defaults
        /// button and the OK event. SuspendLayout and ResumeLayout group the layout changes so
        /// layout runs once at the end. groupBox5 also calls PerformLayout because it holds
        /// auto-sized labels and checkboxes.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            boltecRigCenter = new Lib.UserControls.PrismSettingControl();
            boltecLeftRightPrism = new Lib.UserControls.PrismSettingControl();
            groupBox2 = new GroupBox();
            scaletecRigCenter = new Lib.UserControls.PrismSettingControl();
            scaletecLeftRightPrism = new Lib.UserControls.PrismSettingControl();
            groupBox3 = new GroupBox();
            boomerAttachedPrism = new Lib.UserControls.PrismSettingControl();
            groupBox4 = new GroupBox();
            boomer3PrismsAttachedPrism = new Lib.UserControls.PrismSettingControl();
            buttonUseDefaultValues = new Button();
            groupBox5 = new GroupBox();
            simbaMeasureInPerpendicularDirection = new CheckBox();
            simbaUtilizeThreePrisms = new CheckBox();
            label8 = new Label();
            label7 = new Label();
            simbaAcceptableCenterPrismMeasurementDifference = new TextBox();
            checkBoxOffsetIsOnTheRightSideOfRig = new CheckBox();
            label6 = new Label();
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            textBoxDefaultOffsetZ = new TextBox();
            label2 = new Label();
            textBoxDefaultOffsetY = new TextBox();
            labelX = new Label();
            textBoxDefaultOffsetX = new TextBox();
            label1 = new Label();
            simbaCenterPrism = new Lib.UserControls.PrismSettingControl();
            simbaLeftRightPrism = new Lib.UserControls.PrismSettingControl();
            dialogButtonsControl = new DialogButtonsControl();
            scaletecCenterPrism = new Lib.UserControls.PrismSettingControl();
            prismSettingControl3 = new Lib.UserControls.PrismSettingControl();
            groupBox6 = new GroupBox();
            boomerFaroAttachedPrism = new Lib.UserControls.PrismSettingControl();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox6.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(boltecRigCenter);
            groupBox1.Controls.Add(boltecLeftRightPrism);
            groupBox1.Location = new System.Drawing.Point(12, 177);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(314, 116);
            groupBox1.TabIndex = 2;
            groupBox1.TabStop = false;
            groupBox1.Text = "Boltec";
            // 
            // boltecRigCenter
            // 
            boltecRigCenter.Description = Resources.ZERO_PRISM;
            boltecRigCenter.IncludeRoundPrism = true;
            boltecRigCenter.Location = new System.Drawing.Point(6, 19);
            boltecRigCenter.Name = "boltecRigCenter";
            boltecRigCenter.ShowOnlyRCSApprovedPrisms = true;
            boltecRigCenter.Size = new System.Drawing.Size(302, 39);
            boltecRigCenter.TabIndex = 0;
            // 
            // boltecLeftRightPrism
            // 
            boltecLeftRightPrism.Description = Resources.LEFTRIGHT_PRISM;
            boltecLeftRightPrism.IncludeRoundPrism = false;
            boltecLeftRightPrism.Location = new System.Drawing.Point(6, 64);
            boltecLeftRightPrism.Name = "boltecLeftRightPrism";
            boltecLeftRightPrism.ShowOnlyRCSApprovedPrisms = true;
            boltecLeftRightPrism.Size = new System.Drawing.Size(302, 39);
            boltecLeftRightPrism.TabIndex = 1;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(scaletecRigCenter);
            groupBox2.Controls.Add(scaletecLeftRightPrism);
            groupBox2.Location = new System.Drawing.Point(339, 177);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(314, 116);
            groupBox2.TabIndex = 3;
            groupBox2.TabStop = false;
            groupBox2.Text = "Scaletec";
            // 
            // scaletecRigCenter
            // 
            scaletecRigCenter.Description = Resources.ZERO_PRISM;
            scaletecRigCenter.IncludeRoundPrism = true;
            scaletecRigCenter.Location = new System.Drawing.Point(6, 19);
            scaletecRigCenter.Name = "scaletecRigCenter";
            scaletecRigCenter.ShowOnlyRCSApprovedPrisms = true;
            scaletecRigCenter.Size = new System.Drawing.Size(302, 39);
            scaletecRigCenter.TabIndex = 0;
            // 
            // scaletecLeftRightPrism
            // 
            scaletecLeftRightPrism.Description = Resources.LEFTRIGHT_PRISM;
            scaletecLeftRightPrism.IncludeRoundPrism = false;
            scaletecLeftRightPrism.Location = new System.Drawing.Point(6, 64);
            scaletecLeftRightPrism.Name = "scaletecLeftRightPrism";
            scaletecLeftRightPrism.ShowOnlyRCSApprovedPrisms = true;
            scaletecLeftRightPrism.Size = new System.Drawing.Size(302, 39);
            scaletecLeftRightPrism.TabIndex = 1;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(boomerAttachedPrism);
            groupBox3.Location = new System.Drawing.Point(12, 12);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(314, 69);
            groupBox3.TabIndex = 0;
            groupBox3.TabStop = false;
            groupBox3.Text = "Boomer";
            // 
            // boomerAttachedPrism
            // 
            boomerAttachedPrism.Description = Resources.ATTACHED_PRISM;
            boomerAttachedPrism.IncludeRoundPrism = false;
            boomerAttachedPrism.Location = new System.Drawing.Point(6, 19);
            boomerAttachedPrism.Name = "boomerAttachedPrism";
            boomerAttachedPrism.ShowOnlyRCSApprovedPrisms = true;
            boomerAttachedPrism.Size = new System.Drawing.Size(302, 39);
            boomerAttachedPrism.TabIndex = 0;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(boomer3PrismsAttachedPrism);
            groupBox4.Location = new System.Drawing.Point(339, 12);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(314, 69);
            groupBox4.TabIndex = 1;
            groupBox4.TabStop = false;
            groupBox4.Text = "Boomer 3 Prisms";
            // 
            // boomer3PrismsAttachedPrism
            // 
            boomer3PrismsAttachedPrism.Description = Resources.ATTACHED_PRISM;
            boomer3PrismsAttachedPrism.IncludeRoundPrism = false;
            boomer3PrismsAttachedPrism.Location = new System.Drawing.Point(6, 19);
            boomer3PrismsAttachedPrism.Name = "boomer3PrismsAttachedPrism";
            boomer3PrismsAttachedPrism.ShowOnlyRCSApprovedPrisms = true;
            boomer3PrismsAttachedPrism.Size = new System.Drawing.Size(302, 39);
            boomer3PrismsAttachedPrism.TabIndex = 0;
            // 
            // buttonUseDefaultValues
            // 
            buttonUseDefaultValues.Location = new System.Drawing.Point(18, 506);
            buttonUseDefaultValues.Name = "buttonUseDefaultValues";
            buttonUseDefaultValues.Size = new System.Drawing.Size(224, 23);
            buttonUseDefaultValues.TabIndex = 5;
            buttonUseDefaultValues.Text = Resources.USE_DEFAULT_VALUES;
            buttonUseDefaultValues.UseVisualStyleBackColor = true;
            buttonUseDefaultValues.Click += buttonUseDefaultValues_Click;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(simbaMeasureInPerpendicularDirection);
            groupBox5.Controls.Add(simbaUtilizeThreePrisms);
            groupBox5.Controls.Add(label8);
            groupBox5.Controls.Add(label7);
            groupBox5.Controls.Add(simbaAcceptableCenterPrismMeasurementDifference);
            groupBox5.Controls.Add(checkBoxOffsetIsOnTheRightSideOfRig);
            groupBox5.Controls.Add(label6);
            groupBox5.Controls.Add(label5);
            groupBox5.Controls.Add(label4);
            groupBox5.Controls.Add(label3);
            groupBox5.Controls.Add(textBoxDefaultOffsetZ);
            groupBox5.Controls.Add(label2);
            groupBox5.Controls.Add(textBoxDefaultOffsetY);
            groupBox5.Controls.Add(labelX);
            groupBox5.Controls.Add(textBoxDefaultOffsetX);
            groupBox5.Controls.Add(label1);
            groupBox5.Controls.Add(simbaCenterPrism);
            groupBox5.Controls.Add(simbaLeftRightPrism);
            groupBox5.Location = new System.Drawing.Point(12, 299);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(641, 193);
            groupBox5.TabIndex = 4;
            groupBox5.TabStop = false;
            groupBox5.Text = Resources.SIMBA_BOLTEC_AND_CABLETEC;
            // 
            // simbaMeasureInPerpendicularDirection
            // 
            simbaMeasureInPerpendicularDirection.AutoSize = true;
            simbaMeasureInPerpendicularDirection.Location = new System.Drawing.Point(333, 160);
            simbaMeasureInPerpendicularDirection.Name = "simbaMeasureInPerpendicularDirection";
            simbaMeasureInPerpendicularDirection.Size = new System.Drawing.Size(176, 17);
            simbaMeasureInPerpendicularDirection.TabIndex = 19;
            simbaMeasureInPerpendicularDirection.Text = Resources.MEASURE_IN_PERPENDICULAR_DIRECTION;
            simbaMeasureInPerpendicularDirection.UseVisualStyleBackColor = true;
            // 
            // simbaUtilizeThreePrisms
            // 
            simbaUtilizeThreePrisms.AutoSize = true;
            simbaUtilizeThreePrisms.Location = new System.Drawing.Point(333, 127);
            simbaUtilizeThreePrisms.Name = "simbaUtilizeThreePrisms";
            simbaUtilizeThreePrisms.Size = new System.Drawing.Size(113, 17);
            simbaUtilizeThreePrisms.TabIndex = 18;
            simbaUtilizeThreePrisms.Text = Resources.UTILIZE_THREE_PRISMS;
            simbaUtilizeThreePrisms.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(277, 128);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(29, 13);
            label8.TabIndex = 17;
            label8.Text = "(mm)";
            // 
            // label7
            // 
            label7.Location = new System.Drawing.Point(10, 128);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(203, 13);
            label7.TabIndex = 16;
            label7.Text = Resources.ACCEPTABLE_MEASUREMENT_DIFFERENCE_NO_UNIT;
            label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // simbaAcceptableCenterPrismMeasurementDifference
            // 
            simbaAcceptableCenterPrismMeasurementDifference.Location = new System.Drawing.Point(237, 125);
            simbaAcceptableCenterPrismMeasurementDifference.Name = "simbaAcceptableCenterPrismMeasurementDifference";
            simbaAcceptableCenterPrismMeasurementDifference.Size = new System.Drawing.Size(38, 20);
            simbaAcceptableCenterPrismMeasurementDifference.TabIndex = 15;
            // 
            // checkBoxOffsetIsOnTheRightSideOfRig
            // 
            checkBoxOffsetIsOnTheRightSideOfRig.Location = new System.Drawing.Point(457, 57);
            checkBoxOffsetIsOnTheRightSideOfRig.Name = "checkBoxOffsetIsOnTheRightSideOfRig";
            checkBoxOffsetIsOnTheRightSideOfRig.Size = new System.Drawing.Size(178, 35);
            checkBoxOffsetIsOnTheRightSideOfRig.TabIndex = 4;
            checkBoxOffsetIsOnTheRightSideOfRig.Text = Resources.OFFSET_IS_ON_THE_RIGHT_SIDE_OF_RIG;
            checkBoxOffsetIsOnTheRightSideOfRig.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(410, 93);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(29, 13);
            label6.TabIndex = 13;
            label6.Text = "(mm)";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(410, 67);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(29, 13);
            label5.TabIndex = 12;
            label5.Text = "(mm)";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(410, 40);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(29, 13);
            label4.TabIndex = 11;
            label4.Text = "(mm)";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(330, 93);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(17, 13);
            label3.TabIndex = 10;
            label3.Text = "Z:";
            // 
            // textBoxDefaultOffsetZ
            // 
            textBoxDefaultOffsetZ.Location = new System.Drawing.Point(364, 90);
            textBoxDefaultOffsetZ.Name = "textBoxDefaultOffsetZ";
            textBoxDefaultOffsetZ.Size = new System.Drawing.Size(40, 20);
            textBoxDefaultOffsetZ.TabIndex = 5;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(330, 67);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(17, 13);
            label2.TabIndex = 8;
            label2.Text = "Y:";
            // 
            // textBoxDefaultOffsetY
            // 
            textBoxDefaultOffsetY.Location = new System.Drawing.Point(364, 64);
            textBoxDefaultOffsetY.Name = "textBoxDefaultOffsetY";
            textBoxDefaultOffsetY.Size = new System.Drawing.Size(40, 20);
            textBoxDefaultOffsetY.TabIndex = 3;
            // 
            // labelX
            // 
            labelX.AutoSize = true;
            labelX.Location = new System.Drawing.Point(330, 40);
            labelX.Name = "labelX";
            labelX.Size = new System.Drawing.Size(17, 13);
            labelX.TabIndex = 6;
            labelX.Text = "X:";
            // 
            // textBoxDefaultOffsetX
            // 
            textBoxDefaultOffsetX.Location = new System.Drawing.Point(364, 37);
            textBoxDefaultOffsetX.Name = "textBoxDefaultOffsetX";
            textBoxDefaultOffsetX.Size = new System.Drawing.Size(40, 20);
            textBoxDefaultOffsetX.TabIndex = 2;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(330, 19);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(72, 13);
            label1.TabIndex = 4;
            label1.Text = Resources.DEFAULT_OFFSET;
            // 
            // simbaCenterPrism
            // 
            simbaCenterPrism.Description = Resources.ZERO_PRISM;
            simbaCenterPrism.IncludeRoundPrism = true;
            simbaCenterPrism.Location = new System.Drawing.Point(6, 19);
            simbaCenterPrism.Name = "simbaCenterPrism";
            simbaCenterPrism.ShowOnlyRCSApprovedPrisms = true;
            simbaCenterPrism.Size = new System.Drawing.Size(302, 39);
            simbaCenterPrism.TabIndex = 0;
            // 
            // simbaLeftRightPrism
            // 
            simbaLeftRightPrism.Description = Resources.LEFTRIGHT_MIDDLE_PRISM;
            simbaLeftRightPrism.IncludeRoundPrism = false;
            simbaLeftRightPrism.Location = new System.Drawing.Point(6, 64);
            simbaLeftRightPrism.Name = "simbaLeftRightPrism";
            simbaLeftRightPrism.ShowOnlyRCSApprovedPrisms = true;
            simbaLeftRightPrism.Size = new System.Drawing.Size(302, 39);
            simbaLeftRightPrism.TabIndex = 1;
            // 
            // dialogButtonsControl
            // 
            dialogButtonsControl.ApplyButtonVisible = false;
            dialogButtonsControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            dialogButtonsControl.LineDelimiterVisible = true;
            dialogButtonsControl.Location = new System.Drawing.Point(0, 544);
            dialogButtonsControl.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            dialogButtonsControl.Name = "dialogButtonsControl";
            dialogButtonsControl.Size = new System.Drawing.Size(675, 37);
            dialogButtonsControl.TabIndex = 6;
            dialogButtonsControl.OkButtonClicked += OnOkButtonClicked;
            // 
            // scaletecCenterPrism
            // 
            scaletecCenterPrism.Description = Resources.ZERO_PRISM;
            scaletecCenterPrism.IncludeRoundPrism = true;
            scaletecCenterPrism.Location = new System.Drawing.Point(6, 19);
            scaletecCenterPrism.Name = "scaletecCenterPrism";
            scaletecCenterPrism.ShowOnlyRCSApprovedPrisms = false;
            scaletecCenterPrism.Size = new System.Drawing.Size(302, 39);
            scaletecCenterPrism.TabIndex = 1;
            // 
            // prismSettingControl3
            // 
            prismSettingControl3.Description = Resources.LEFT_PRISM;
            prismSettingControl3.IncludeRoundPrism = true;
            prismSettingControl3.Location = new System.Drawing.Point(6, 64);
            prismSettingControl3.Name = "prismSettingControl3";
            prismSettingControl3.ShowOnlyRCSApprovedPrisms = false;
            prismSettingControl3.Size = new System.Drawing.Size(302, 39);
            prismSettingControl3.TabIndex = 2;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(boomerFaroAttachedPrism);
            groupBox6.Location = new System.Drawing.Point(12, 87);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(314, 69);
            groupBox6.TabIndex = 2;
            groupBox6.TabStop = false;
            groupBox6.Text = "Boomer (Faro)";
            // 
            // boomerFaroAttachedPrism
            // 
            boomerFaroAttachedPrism.Description = "Attached prism";
            boomerFaroAttachedPrism.IncludeRoundPrism = false;
            boomerFaroAttachedPrism.Location = new System.Drawing.Point(6, 19);
            boomerFaroAttachedPrism.Name = "boomerFaroAttachedPrism";
            boomerFaroAttachedPrism.ShowOnlyRCSApprovedPrisms = false;
            boomerFaroAttachedPrism.Size = new System.Drawing.Size(302, 39);
            boomerFaroAttachedPrism.TabIndex = 0;
            // 
            // PrismSettingsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(675, 581);
            Controls.Add(groupBox6);
            Controls.Add(groupBox5);
            Controls.Add(buttonUseDefaultValues);
            Controls.Add(groupBox4);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(dialogButtonsControl);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PrismSettingsForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Resources.PRISM_SETTINGS;
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBox6.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion
    }
}
