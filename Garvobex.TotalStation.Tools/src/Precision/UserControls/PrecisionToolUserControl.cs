/*
 * Hosts the precision tool's screen and hands itself to a presenter, which reaches the child
 * controls through the properties below. Developer buttons forward to the presenter's fake measure
 * and fake series methods. Capability results switch between an enabled main panel and a message
 * listing missing capabilities over a disabled panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Tools.Capabilities;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.Common.MessageBoxing;
using Garvobex.TotalStation.Tools.Common.UserControls;
using Garvobex.TotalStation.Tools.Precision.Logic;
using Garvobex.TotalStation.Tools.Precision.Logic.Settings;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.Precision.UserControls
{
    public partial class PrecisionToolUserControl : UserControl, IToolUserControl
    {
        private readonly PrecisionMainFormPresenter _presenter;

        /// <summary>
        /// Minimum size the parent form should allow for this tool: 870 by 600.
        /// </summary>
        public Size MinimumInForParentForm => new Size(870, 600);

        public PrecisionToolUserControl(IMainForm mainForm, ILogger logger)
        {
            InitializeComponent();
            // Created after InitializeComponent, so the child controls exist when the presenter
            // receives this view.
            _presenter = new PrecisionMainFormPresenter(this, mainForm, new MessageBoxShower(), logger);
        }

        public void Initialize()
        {
            // The developer group's visibility follows a global flag each time Initialize runs.
            developerButtons.Visible = Globals.ShowDevelopmentButtons;
            // Reads ApplicationSettings.Current only for its effect and discards the value, so
            // that getter runs at initialization.
            var _ = ApplicationSettings.Current;
        }

        public MeasureControl MeasureControl => measureControl;

        public SeriesControlPanel SeriesControlPanel => seriesControlPanel;

        public PrecisionHoleListWithSelectedHoleControl PrecisionHoleListWithSelectedHoleControl => _precisionHoleListWithSelectedHoleControl;

        public DrillPlanControl DrillPlanControl => drillPlanControl;

        public SelectHoleControl SelectHoleControl => selectHoleControl;

        public DeviationBoardControl DeviationBoardControl => deviationBoardControl;

        private void OnFakeNewMeasureButtonClick(object sender, EventArgs e)
        {
            _presenter.FakeNewMeasure();
        }

        private void OnButtonFakeNewSerieClick(object sender, EventArgs e)
        {
            _presenter.FakeNewMeasureSeries();
        }

        private void OnHideButtonsClick(object sender, EventArgs e)
        {
            // Hides the group until Initialize sets visibility from the global flag again.
            developerButtons.Visible = false;
        }

        public void ShowNewSeriesDialog()
        {
            seriesControlPanel.ShowNewSeriesDialog();
        }

        public void CreateNewMeasure(string displayName, MeasurementModel measurementModel)
        {
            _presenter.CreateNewMeasure();
        }

        public void SetHaveCapabilities()
        {
            missingCapabilitiesControl.Visible = false;
            mainPanel.Enabled = true;
        }

        public void SetDoNotHaveCapabilities(CapabilitiesCheckerResult capabilitiesCheckerResult)
        {
            // Missing capability names are joined with a comma and a space, for example "A, B".
            var missingCapabilities = string.Join(", ", capabilitiesCheckerResult.MissingCapabilities);
            missingCapabilitiesControl.SetMissingFunctionsText(missingCapabilities);
            missingCapabilitiesControl.Visible = true;
            // The main panel was added to Controls first and so sits in front; without this the
            // message would stay hidden behind it.
            missingCapabilitiesControl.BringToFront();
            // Disabling the panel blocks input to all tool controls inside it.
            mainPanel.Enabled = false;
        }
    }
}
