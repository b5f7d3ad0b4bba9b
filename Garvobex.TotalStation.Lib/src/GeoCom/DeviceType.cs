/*
 * One device type entry; Available defaults to false and is what capability checks read.
 */
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;

namespace Garvobex.TotalStation.Lib.GeoCom
{
    public class DeviceType
    {
        public TPS_DEVICE_TYPE DeviceTypeEnum { get; set; }
        public string Description { get; set; }
        public bool Available { get; set; }
    }
}
