namespace Garvobex.TotalStation.Lib.GeoCom.TotalStation {

    /// <summary>
    /// Gets information about the capacity and the source of the internal power
    /// </summary>
    public class CheckPowerResult {
        /// <summary>
	    /// Capacity in percentage <br/>
        /// Rechargeable battery: 0..100%  <br/>
        /// Primary elements:   0%/100%
        /// </summary>
        public int Capacity { get; set; }

        public BatteryStatus BatteryStatus { get; set; }

        /// <summary>
        /// Defaults report a full battery with status Ok, so an unfilled result reads as healthy.
        /// </summary>
        public CheckPowerResult() {
            Capacity = 100;
            BatteryStatus = BatteryStatus.Ok;
        }
    }
}
