/*
 * A tool panel hosted in the main form; it sets itself up, starts a named measurement from a model
 * and reports the minimum size it needs from the parent form.
 */
using System.Drawing;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.Common
{
    public interface IToolUserControl
    {
        void CreateNewMeasure(string displayName, MeasurementModel measurementModel);

        void Initialize();

        Size MinimumInForParentForm { get; }
    }
}
