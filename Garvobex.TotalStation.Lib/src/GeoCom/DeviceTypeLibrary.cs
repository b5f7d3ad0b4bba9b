/*
 * Builds a fixed catalogue of device type entries, each pairing a type enum with a description.
 * GetDeviceTypes returns a new list on every call, so callers can set Available flags without
 * affecting other callers' lists.
 */
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using System.Collections.Generic;

namespace Garvobex.TotalStation.Lib.GeoCom
{
    public class DeviceTypeLibrary
    {
        /// <summary>
        /// Entries keep the order shown, and every Available flag stays at its default of false, so
        /// each type reads as unavailable until a caller sets it.
        /// </summary>
        public static List<DeviceType> GetDeviceTypes()
        {
            // The list is local, so no state is shared between calls.
            List<DeviceType> devicesTypes = new List<DeviceType>();

            AddDeviceType(devicesTypes, TPS_DEVICE_TYPE.TPS_DEVICE_T, "Theodolite without built-in EDM");
            AddDeviceType(devicesTypes, TPS_DEVICE_TYPE.TPS_DEVICE_MOT, "Motorized device");
            AddDeviceType(devicesTypes, TPS_DEVICE_TYPE.TPS_DEVICE_ATR, "Automatic Target Recognition");
            AddDeviceType(devicesTypes, TPS_DEVICE_TYPE.TPS_DEVICE_EGL, "Electronic Guide Light");
            AddDeviceType(devicesTypes, TPS_DEVICE_TYPE.TPS_DEVICE_DB, "Reserved (Database, not GSI)");
            AddDeviceType(devicesTypes, TPS_DEVICE_TYPE.TPS_DEVICE_DL, "Diode laser");
            AddDeviceType(devicesTypes, TPS_DEVICE_TYPE.TPS_DEVICE_LP, "Laser plumbed");
            AddDeviceType(devicesTypes, TPS_DEVICE_TYPE.TPS_DEVICE_TC1, "Tachymeter (TCW1)");
            AddDeviceType(devicesTypes, TPS_DEVICE_TYPE.TPS_DEVICE_TC2, "Tachymeter (TCW2)");
            AddDeviceType(devicesTypes, TPS_DEVICE_TYPE.TPS_DEVICE_TC1, "Tachymeter (TCW3)");
            AddDeviceType(devicesTypes, TPS_DEVICE_TYPE.TPS_DEVICE_TC2, "Tachymeter (TCW3 with red laser)");
            AddDeviceType(devicesTypes, TPS_DEVICE_TYPE.TPS_DEVICE_ATC, "Autocollimation lamp (used only PMU)");
            AddDeviceType(devicesTypes, TPS_DEVICE_TYPE.TPS_DEVICE_LPNT, "Laser pointer");
            AddDeviceType(devicesTypes, TPS_DEVICE_TYPE.TPS_DEVICE_RL_EXT, "Reflectorless EDM with extended range (Pinpoint R100,R300)");
            AddDeviceType(devicesTypes, TPS_DEVICE_TYPE.TPS_DEVICE_PS, "Power Search");
            AddDeviceType(devicesTypes, TPS_DEVICE_TYPE.TPS_DEVICE_SIM, "Runs on Simulation, no Hardware");

            return devicesTypes;
        }

        /// <summary>
        /// Creates one entry with the given enum and description and appends it to the end of the
        /// list. It makes no check for an existing entry with the same enum.
        /// </summary>
        private static void AddDeviceType(List<DeviceType> devicesTypes, TPS_DEVICE_TYPE deviceTypeEnum, string description)
        {
            DeviceType device = new DeviceType();
            device.DeviceTypeEnum = deviceTypeEnum;
            device.Description = description;
            devicesTypes.Add(device);
        }
    }
}
