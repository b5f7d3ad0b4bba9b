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
            // This runs on every close, finished or cancelled. A loaded model receives the path
            // held on the reference, which the pages keep updated as the user picks a file.
            Closed += (sender, args) =>
                {
                    if (modelReference.Model != null)
                    {
                        modelReference.Model.StoragePath = modelReference.StoragePath;
                    }
                };
        }
    }
}
