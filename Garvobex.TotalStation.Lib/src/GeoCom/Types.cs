/*
 * Plain value structs that pair a device class with either a device type or a numeric class id and
 * abilities bit pattern.
 */
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using System;

namespace Garvobex.TotalStation.Lib.GeoCom
{
    public struct TPS_DEVICE
    {
        public TPS_DEVICE_CLASS Class { get; set; }
        public TPS_DEVICE_TYPE Type { get; set; }
    }

    public struct DeviceInfo
    {
        public TPS_DEVICE_CLASS Class { get; set; }
        public int ClassId { get; set; }
        public int AbilitiesBitPattern { get; set; }
    }
}
