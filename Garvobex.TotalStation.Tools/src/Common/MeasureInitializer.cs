/*
 * Picks and shows the user control that runs a measurement, then starts a new measure on it.
 * CreateNewMeasure logs a header and maps the measure type to one of three tool kinds. Only when
 * that kind differs from the last one does it build a fresh control and hand it to
 * InitUserControl, which makes it current, initializes it, sizes and docks it, and installs it in
 * the main form. The current control and tool kind are the state kept between calls. The display
 * name, with a prism calibration suffix when flagged, is passed to the control's own
 * CreateNewMeasure.
 */
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Tools.Deflection.UserControls;
using Garvobex.TotalStation.Tools.Precision.UserControls;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.UserControls;
using System;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Common;

namespace Garvobex.TotalStation.Tools.Common
{
    public class MeasureInitializer
    {
        public enum ToolType
        {
            PrismCalibration,
            Deflection,
            Precision
        }

        private readonly MainForm _mainForm;
        private readonly ILogger _logger;

        private IToolUserControl _currentToolUserControl;
        /// <summary>
        /// Starts as PrismCalibration, the enum's zero value, until it is first assigned.
        /// </summary>
        private ToolType _currentToolType;

        public MeasureInitializer(MainForm mainForm, ILogger logger)
        {
            _mainForm = mainForm;
            _logger = logger;
        }

        public void CreateNewMeasure(MeasureType measureType, MeasurementModel measurementModel)
        {
            _logger.LogSectionHeader("START NEW MEASURE");
            _logger.LogLine("Measure type: " + measureType.DisplayName);
            _logger.LogLine("Date: " + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));

            ToolType toolType = GetToolType(measureType);

            // Two measures of the same tool kind in a row reuse the same control instance; for
            // example, Precision followed by Precision builds only one PrecisionToolUserControl.
            if (toolType != _currentToolType)
            {
                IToolUserControl newToolUserControl;
                if (measureType == MeasureType.Deflection)
                {
                    newToolUserControl = new DeflectionToolUserControl(_mainForm, _logger);
                }
                else if (measureType == MeasureType.Precision)
                {
                    newToolUserControl = new PrecisionToolUserControl(_mainForm, _logger);
                }
                else
                {
                    // Every measure type other than Deflection and Precision lands here, which
                    // matches GetToolType's PrismCalibration fallback.
                    newToolUserControl = new PerformMeasureUserControl(_mainForm, _logger);
                }

                InitUserControl(newToolUserControl);
            }
            _currentToolType = toolType;

            string measureTypeDisplayName = GetDisplayName(measureType);

            _currentToolUserControl.CreateNewMeasure(measureTypeDisplayName, measurementModel);
        }

        private string GetDisplayName(MeasureType measureType)
        {
            string measureTypeDisplayName = measureType.DisplayName;
            if (measureType.AdditionalInfo == MeasureTypeAdditionalInfo.PrismCalibration)
            {
                measureTypeDisplayName = measureTypeDisplayName + " - " + Tools.Properties.Resources.PRISM_CALIBRATION;
            }

            return measureTypeDisplayName;
        }

        public void InitUserControl(IToolUserControl userControl)
        {
            _currentToolUserControl = userControl;
            userControl.Initialize();
            _mainForm.AdjustWindowSizeToControl(userControl);
            ((UserControl)userControl).Dock = DockStyle.Fill;
            _mainForm.UseThisControl(userControl);
        }

        private ToolType GetToolType(MeasureType measureType)
        {
            if (measureType == MeasureType.Deflection)
            {
                return ToolType.Deflection;
            }

            if (measureType == MeasureType.Precision)
            {
                return ToolType.Precision;
            }

            return ToolType.PrismCalibration;
        }
    }
}
