using System.Windows.Forms;
using Garvobex.TotalStation.Tools.PrismsCalibration.Forms;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram
{
    public class ScooptramFormsInteraction : IScooptramFormsInteraction
    {
        /// <summary>
        /// Shows the modal dialog again until a value is confirmed with OK, then returns it.
        /// </summary>
        public int GetOdometerValue()
        {
            var form = new EnterValueForm(Resources.ENTER_ODOMETER_READING_TITLE,
                                          Resources.ODOMETER_RAW_VALUE_WITH_COLON, "");

            while (form.ShowDialog() != DialogResult.OK)
            {
            }

            return form.Value;
        }
    }
}
