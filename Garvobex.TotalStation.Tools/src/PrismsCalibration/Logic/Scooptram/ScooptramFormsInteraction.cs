using Garvobex.TotalStation.Tools.PrismsCalibration.Forms;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram
{
    public class ScooptramFormsInteraction : IScooptramFormsInteraction
    {
        /// <summary>
        /// Blocks until the modal dialog closes, then returns form.Value without checking how the
        /// dialog was closed.
        /// </summary>
        public int GetOdometerValue()
        {
            var form = new EnterValueForm(Resources.ENTER_ODOMETER_READING_TITLE,
                                          Resources.ODOMETER_RAW_VALUE_WITH_COLON, "");

            form.ShowDialog();

            return form.Value;
        }
    }
}
