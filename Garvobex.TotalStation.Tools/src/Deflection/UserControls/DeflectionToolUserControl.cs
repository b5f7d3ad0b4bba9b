/*
 * Shows the deflection tool: a main panel holding a series panel, a deflection chart, a
 * measurement table and a measure control, plus an overlay that lists missing capabilities. The
 * control exposes those child controls through read-only properties and passes itself, as the
 * view, to a presenter. The presenter also receives a message box shower and the logger. The
 * developer buttons only forward to the presenter's fake-measure methods. The capability methods
 * switch between a usable main panel and a disabled panel with the overlay on top.
 */
using System.Drawing;
using System.Windows.Forms;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.UserControls;
using Garvobex.TotalStation.Tools.Capabilities;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.Common.MessageBoxing;
using Garvobex.TotalStation.Tools.Common.UserControls;
using Garvobex.TotalStation.Tools.Deflection.Forms;
using Garvobex.TotalStation.Tools.Deflection.Logic;
using Garvobex.TotalStation.Tools.Deflection.Logic.Settings;
using Garvobex.TotalStation.Tools.Deflection.Model;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.Deflection.UserControls
{
    public partial class DeflectionToolUserControl : UserControl, IToolUserControl
    {
        private readonly DeflectionMainFormPresenter _presenter;

        public DeflectionToolUserControl(IMainForm mainForm, ILogger logger)
        {
            // InitializeComponent must run first; until it does, every child control field is null
            // and the presenter would get a view with no controls.
            InitializeComponent();

            _presenter = new DeflectionMainFormPresenter(mainForm, this, new MessageBoxShower(), logger);
        }

        public Size MinimumInForParentForm
        {
            // Same size as the designer size of this control, so the host form can show the whole
            // layout.
            get { return new Size(888, 553); }
        }

        public void Initialize()
        {
            // Initialize shows or hides the developer group from the global flag each time it
            // runs. The Hide buttons handler only hides the group until the next call.
            developerButtons.Visible = Globals.ShowDevelopmentButtons;

            var settings = DeflectionSettings.Current;
        }

        #region Properties
        public SeriesControlPanel SeriesControlPanel
        {
            get { return seriesControlPanel; }
        }

        public MeasureControl MeasureControl
        {
            get { return measureControl; }
        }

        public DeflectionChartControl DeflectionChartControl
        {
            get { return deflectionChartControl; }
        }

        public MeasurementTableControl MeasurementTableControl
        {
            get { return measurementTableControl; }
        }
        #endregion

        #region Events
        private void OnFakeNewMeasureClick(object sender, System.EventArgs e)
        {
            _presenter.CreateNewFakeMeasure();
        }

        private void OnCreateFakeValuesButtonClick(object sender, System.EventArgs e)
        {
            _presenter.FakeFinishCurrentSeries();
        }

        private void OnHideFakeButtonsButtonClick(object sender, System.EventArgs e)
        {
            developerButtons.Visible = false;
        }
        #endregion

        public void CreateNewMeasure(string displayName, MeasurementModel measurementModel)
        {
            _presenter.CreateNewMeasure();
        }

        public void SetHaveCapabilities()
        {
            // Reverses SetDoNotHaveCapabilities: it hides the overlay and makes the tool controls
            // usable again.
            missingCapabilitiesControl.Visible = false;
            mainPanel.Enabled = true;
        }

        public void SetDoNotHaveCapabilities(CapabilitiesCheckerResult capabilitiesCheckerResult)
        {
            // The missing entries are joined with ", ", so a list holding X and Y gives the text
            // "X, Y".
            string functions = string.Join(", ", capabilitiesCheckerResult.MissingCapabilities);
            missingCapabilitiesControl.SetMissingFunctionsText(functions);
            missingCapabilitiesControl.Visible = true;
            // The overlay sits over the middle of the main panel's area and was added to Controls
            // after mainPanel. BringToFront makes sure it draws above the panel.
            missingCapabilitiesControl.BringToFront();
            // Disabling the main panel blocks input to every tool control inside it while
            // capabilities are missing.
            mainPanel.Enabled = false;
        }

        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            // ShowDialog is modal, so the tool cannot be used until the position info form is
            // closed.
            PositionInfoForm frmPositionInfo = new PositionInfoForm();
            frmPositionInfo.ShowDialog();
        }
    }
}
