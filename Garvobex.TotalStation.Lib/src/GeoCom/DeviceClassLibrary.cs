using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using System.Collections.Generic;

namespace Garvobex.TotalStation.Lib.GeoCom
{
    /// <summary>
    /// Fixed catalogue of known instrument classes with their display texts.
    /// </summary>
    public class DeviceClassLibrary
    {
        /// <summary>
        /// Builds a new list on every call, so a caller may change it without affecting other
        /// callers. Entries keep the order below. Several classes share the same text, for example
        /// the four TPS2000 lines, so the text alone does not identify a class. Match on
        /// DeviceClassEnum instead. The angle figures pair gon and arc-second units. 1 mgon is
        /// 3.24", so 0.5 mgon is about 1.6" and 0.3 mgon about 0.97". The texts give these rounded
        /// to 1.5" and 1".
        /// </summary>
        public static List<DeviceClass> GetDeviceClasses()
        {
            List<DeviceClass> devicesClasses = new List<DeviceClass>();

            // UNKNOWN is always the first entry.
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.UNKNOWN, "Unknown");
            // TPS1000 family member, 1 mgon, 3"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_1100, "TPS1000 family member, 1 mgon, 3\"");
            // TPS1000 family member, 0.5 mgon, 1.5"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_1700, "TPS1000 family member, 0.5 mgon, 1.5\"");
            // TPS1000 family member, 0.3 mgon, 1"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_1800, "TPS1000 family member, 0.3 mgon, 1\"");
            // TPS2000 family member
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_5000, "TPS2000 family member");
            // TPS2000 family member
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_6000, "TPS2000 family member");
            // TPS1000 family member
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_1500, "TPS1000 family member");
            // TPS2000 family member
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_2003, "TPS2000 family member");
            // TPS5000 family member
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_5005, "TPS5000 family member");
            // TPS5000 family member
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_5100, "TPS5000 family member");
            // TPS1100 family member, 2"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_1102, "TPS1100 family member, 2\"");
            // TPS1100 family member, 3"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_1103, "TPS1100 family member, 3\"");
            // TPS1100 family member, 5"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_1105, "TPS1100 family member, 5\"");
            // TPS1100 family member, 1"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_1101, "TPS1100 family member, 1\"");
            // TPS1200 family member, 2"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_1202, "TPS1200 family member, 2\"");
            // TPS1200 family member, 3"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_1203, "TPS1200 family member, 3\"");
            // TPS1200 family member, 5"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_1205, "TPS1200 family member, 5\"");
            // TPS1200 family member, 1"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_1201, "TPS1200 family member, 1\"");
            // TDRA family member, 0.5"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_TDRA, "TDRA family member, 0.5\"");
            // Mid Range family member, 1"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_TS01, "Mid Range family member, 1\"");
            // Mid Range family member, 2"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_TS02, "Mid Range family member, 2\"");
            // Mid Range family member, 3"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_TS03, "Mid Range family member, 3\"");
            // Mid Range family member, 5"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_TS05, "Mid Range family member, 5\"");
            // Mid Range family member, 6"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_TS06, "Mid Range family member, 6\"");
            // Mid Range family member, 7"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_TS07, "Mid Range family member, 7\"");
            // Mid Range family member, 10"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_TS10, "Mid Range family member, 10\"");
            // Viva TPS Family member, 1"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_TS1X_1, "Viva TPS Family member, 1\"");
            // Viva TPS Family member, 2"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_TS1X_2, "Viva TPS Family member, 2\"");
            // Viva TPS Family member, 3"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_TS1X_3, "Viva TPS Family member, 3\"");
            // Viva TPS Family member, 4"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_TS1X_4, "Viva TPS Family member, 4\"");
            // Viva TPS Family member, 5"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_TS1X_5, "Viva TPS Family member, 5\"");
            // Nova Family member TS50/TM50, 0.5"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_TX50_0_5, "Nova Family member TS50/TM50, 0.5\"");
            // Nova Family member TS50/TM50,MS50 1"
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_TX50_1, "Nova Family member TS50/TM50,MS50 1\"");
            // Viva Family member TS16
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_TS16, "Viva Family member TS16");
            // Nova Family member TS60/MS60
            AddDeviceType(devicesClasses, TPS_DEVICE_CLASS.TPS_CLASS_TX60, "Nova Family member TS60/MS60");

            return devicesClasses;
        }

        /// <summary>
        /// There is no duplicate check, so adding the same class twice yields two entries.
        /// </summary>
        private static void AddDeviceType(List<DeviceClass> devicesClasses, TPS_DEVICE_CLASS deviceClassEnum, string description)
        {
            DeviceClass device = new DeviceClass();
            device.DeviceClassEnum = deviceClassEnum;
            device.Description = description;
            devicesClasses.Add(device);
        }
    }
}
