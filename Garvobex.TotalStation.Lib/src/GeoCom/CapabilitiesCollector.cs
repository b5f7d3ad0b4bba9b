/*
 * Turns a device configuration's list of device types into a CapabilitiesResult of boolean flags.
 * Collect stores the configuration in a field and starts a fresh result. HasOption then looks up
 * each enum value in that stored list, so it only works after Collect has set the field. Because
 * both live in instance fields, concurrent Collect calls on one instance overwrite each other's
 * state.
 */
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using System.Linq;

namespace Garvobex.TotalStation.Lib.GeoCom
{
    public class CapabilitiesCollector
    {
        private CapabilitiesResult _capabilitiesResult;
        private DeviceConfiguration _deviceConfiguration;

        public CapabilitiesResult Collect(DeviceConfiguration deviceConfiguration)
        {
            // Each call creates a new result, so results returned by earlier calls are not changed
            // by later ones.
            _capabilitiesResult = new CapabilitiesResult();
            _deviceConfiguration = deviceConfiguration;

            // Theodolite without built-in EDM	
            _capabilitiesResult.HasTheodoliteWithoutBuiltInEdm = HasOption(TPS_DEVICE_TYPE.TPS_DEVICE_T);

            // Motorized device	
            _capabilitiesResult.IsMotorizedDevice = HasOption(TPS_DEVICE_TYPE.TPS_DEVICE_MOT);

            // Automatic Target Recognition	
            _capabilitiesResult.HasAutomaticTargetRecognition = HasOption(TPS_DEVICE_TYPE.TPS_DEVICE_ATR);

            // Electronic Guide Light	
            _capabilitiesResult.HasElectronicGuideLight = HasOption(TPS_DEVICE_TYPE.TPS_DEVICE_EGL);

            // Diode laser	
            _capabilitiesResult.HasDiodeLaser = HasOption(TPS_DEVICE_TYPE.TPS_DEVICE_DL);

            // Laser plumbed	
            _capabilitiesResult.IsLaserPlumbed = HasOption(TPS_DEVICE_TYPE.TPS_DEVICE_LP);

            // Tachymeter (TCW1)	
            _capabilitiesResult.HasTachymeterTcw1 = HasOption(TPS_DEVICE_TYPE.TPS_DEVICE_TC1);

            // Tachymeter (TCW2)	
            _capabilitiesResult.HasTachymeterTcw2 = HasOption(TPS_DEVICE_TYPE.TPS_DEVICE_TC2);

            // Tachymeter (TCW3)	
            _capabilitiesResult.HasTachymeterTcw3 = HasOption(TPS_DEVICE_TYPE.TPS_DEVICE_TC1);

            // Tachymeter (TCW3 with red laser)	
            _capabilitiesResult.HasTachymeterTcw3WithRedLaser = HasOption(TPS_DEVICE_TYPE.TPS_DEVICE_TC2);

            // Autocollimation lamp (used only PMU)	
            _capabilitiesResult.HasAutocollimationLamp = HasOption(TPS_DEVICE_TYPE.TPS_DEVICE_ATC);

            // Laser pointer	
            _capabilitiesResult.HasLaserPointer = HasOption(TPS_DEVICE_TYPE.TPS_DEVICE_LPNT);

            // Reflectorles EDM with extended range (Pinpoint R100, R300)	
            _capabilitiesResult.HasReflectorlessEdmWithExtendedRange = HasOption(TPS_DEVICE_TYPE.TPS_DEVICE_RL_EXT);

            // Power Search
            _capabilitiesResult.HasPowerSearch = HasOption(TPS_DEVICE_TYPE.TPS_DEVICE_PS);

            return _capabilitiesResult;
        }

        private bool HasOption(TPS_DEVICE_TYPE option)
        {
            // FirstOrDefault takes the first entry with a matching enum. A type missing from the
            // list yields null and counts as unavailable. A null DeviceTypes list makes this
            // lookup throw.
            DeviceType deviceType = _deviceConfiguration.DeviceTypes.FirstOrDefault(x => x.DeviceTypeEnum == option);
            // Example: an entry for the motorized type with Available false gives false, the same
            // as having no entry at all.
            return deviceType != null && deviceType.Available;
        }
    }
}
