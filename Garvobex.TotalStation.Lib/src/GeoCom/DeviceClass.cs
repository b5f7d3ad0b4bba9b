/*
 * Pairs a device class enum value with its human-readable description.
 */
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;

namespace Garvobex.TotalStation.Lib.GeoCom
{
    public class DeviceClass
    {
        public TPS_DEVICE_CLASS DeviceClassEnum { get; set; }
        public string Description { get; set; }
    }
}
