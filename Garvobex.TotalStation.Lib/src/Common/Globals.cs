/*
 * Provides fixed application-wide values and a switch that decides whether development buttons are
 * shown.
 */
using System.Windows.Forms;
using Atlas.Common.Logic;

namespace Garvobex.TotalStation.Lib.Common
{
    public class Globals
    {
        private static bool _showDevelopmentButtons;

        public static bool ShowDevelopmentButtons
        {
            get
            {
                // Once true, the result is cached for the rest of the process; while it is false,
                // it is re-evaluated on every read.
                if (_showDevelopmentButtons)
                {
                    return _showDevelopmentButtons;
                }

                var inhibitDevModeKeyCombination = 
                    Control.ModifierKeys == (Keys.Shift | Keys.Control);

                _showDevelopmentButtons = AcEnvironment.IsDeveloperMachine | inhibitDevModeKeyCombination;
                return _showDevelopmentButtons;
            }
        }

        public static int LaserOnTimeInMilliSeconds => 30000;

        public static string ErrorReportingEmail => "error.reports@company.example";

        public static int MaximumAgeForBackupsInDays => 90;

        public static int MaximumAgeForLogsInDays => 90;
    }
}
