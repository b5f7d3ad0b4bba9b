/*
 * Maps a power check result to a battery bitmap and flags low power, using capacity bands of 20
 * points.
 */
using System.Drawing;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Common
{
    public class BatteryStatusIconProvider
    {
        public Bitmap GetBatteryIcon(CheckPowerResult checkPowerResult)
        {
            // An empty-battery status takes precedence over the capacity figure.
            if (checkPowerResult.BatteryStatus == BatteryStatus.EmptyBattery)
            {
                return Resources.battery_empty;
            }

            return SetBatteryStatusFromPercent(checkPowerResult);
        }

        /// <summary>
        /// Thresholds are exclusive: 81 gives the full icon, 80 the 80 percent icon, 21 the 40
        /// percent icon, and 20 or less (negatives included) the 20 percent icon.
        /// </summary>
        private Bitmap SetBatteryStatusFromPercent(CheckPowerResult checkPowerResult)
        {
            int capacity = checkPowerResult.Capacity;

            if (capacity > 80)
            {
                return Resources.battery_full;
            }
            
            if (capacity > 60)
            {
                return Resources.battery_80percent;
            }

            if (capacity > 40)
            {
                return Resources.battery_60percent;
            }

            if (capacity > 20)
            {
                return Resources.battery_40percent;
            }

            return Resources.battery_20percent;
        }

        /// <summary>
        /// Low power means a capacity of 20 or less, the same range that gets the 20 percent icon;
        /// BatteryStatus is not checked here.
        /// </summary>
        public bool IsPowerLow(CheckPowerResult checkPowerResult)
        {
            if (checkPowerResult.Capacity > 20)
            {
                return false;
            }

            return true;
        }
    }
}
