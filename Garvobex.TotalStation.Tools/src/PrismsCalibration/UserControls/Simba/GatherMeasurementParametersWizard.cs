using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Common.Wizard;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoltecCabletecSimba;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.UserControls.Simba
{
    public class GatherMeasurementParametersWizard : DialogHost
    {
        public GatherMeasurementParametersWizard(IMeasurementModelRepository modelRepository,
                                                 MeasurementModelReference modelReference)
            : base(new StartMeasurementControl(modelRepository, modelReference))
        {
            Load += (sender, args) =>
                {
                    Text = "Boltec/Cabletec/Simba";
                };
            // This runs on every close, but only a finished wizard gives a loaded model the path
            // held on the reference, which the pages keep updated as the user picks a file.
            Closed += (sender, args) =>
                {
                    if (DialogResult == DialogResult.OK && modelReference.Model != null)
                    {
                        modelReference.Model.StoragePath = modelReference.StoragePath;
                    }
                };
        }
    }
}
