/*
 * Base checker that decides whether reported device capabilities allow a measurement and collects
 * the missing ones. HasCapabilitiesToDoMeasure first stores the capabilities and a new list in
 * fields. It then runs the automatic target recognition and motorized checks, then the subclass
 * hook, which can call the protected laser pointer, reflectorless EDM and power search helpers.
 * Each failed check appends its device type description, so the helpers only work while that call
 * has set the fields.
 */
using Garvobex.TotalStation.Lib.GeoCom;
using System.Collections.Generic;
using System.Linq;

namespace Garvobex.TotalStation.Tools.Capabilities
{
    public abstract class CapabilitiesCheckerBase : ICapabilitiesChecker
    {
        private CapabilitiesResult _capabilities;
        //the list needs to be recreated for every new caability result
        private List<string> _missingCapabilities;

        /// <summary>
        /// Measure-specific requirements run after the two common checks; using the protected
        /// helpers here puts their failures in the same list.
        /// </summary>
        protected abstract bool HasCapabilitiesForThisMeasure();

        /// <summary>
        /// Negative result with an empty list, for callers that need a failure without running any
        /// check.
        /// </summary>
        public static CapabilitiesCheckerResult GetMissingCapabilitiesEmptyResult()
        {
            return new CapabilitiesCheckerResult
            {
                HasCapabilities = false,
                MissingCapabilities = new List<string>(),
            };
        }

        public CapabilitiesCheckerResult HasCapabilitiesToDoMeasure(CapabilitiesResult capabilities)
        {
            var hasCapability = new CapabilitiesCheckerResult();
            // Set before any check, since every helper reads _capabilities and writes
            // _missingCapabilities.
            _capabilities = capabilities;

            _missingCapabilities = new List<string>();

            //for each check needs to be done always, can't be if..else
            bool hasAtr = CheckForAutomaticTargetRecognitionAndAddToListIfMissing();
            bool hasMotorizedDevice = CheckForMotorizedDeviceAndAddToListIfMissing();

            bool hasCapabilitiesForThisMeasure = HasCapabilitiesForThisMeasure();

            // Example: ATR present, motor missing and the subclass check passing gives false, with
            // one entry, the motorized device description.
            bool result = hasAtr && hasMotorizedDevice && hasCapabilitiesForThisMeasure;

            hasCapability.HasCapabilities = result;
            // The result holds this list itself; the next call gives the field a new list, so an
            // earlier result keeps its entries.
            hasCapability.MissingCapabilities = _missingCapabilities;
            return hasCapability;
        }

        private bool AddDescriptionToListIfCapabilityIsMissingAndReturnValue(bool hasCapability, string capabilityDescription)
        {
            if (!hasCapability)
            {
                _missingCapabilities.Add(capabilityDescription);
            }
            // The flag passes through unchanged so callers can combine checks with &&.
            return hasCapability;
        }

        private bool CheckForAutomaticTargetRecognitionAndAddToListIfMissing()
        {
            // The description is looked up in the device type library on each call; First throws
            // InvalidOperationException if no entry has this type.
            string description = DeviceTypeLibrary.GetDeviceTypes().First(x => x.DeviceTypeEnum == TPS_DEVICE_TYPE.TPS1200_ATR).Description;
            return AddDescriptionToListIfCapabilityIsMissingAndReturnValue(_capabilities.HasAutomaticTargetRecognition, description);
        }

        private bool CheckForMotorizedDeviceAndAddToListIfMissing()
        {
            string description = DeviceTypeLibrary.GetDeviceTypes().First(x => x.DeviceTypeEnum == TPS_DEVICE_TYPE.TPS1200_MOTOR).Description;
            return AddDescriptionToListIfCapabilityIsMissingAndReturnValue(_capabilities.IsMotorizedDevice, description);
        }

        protected bool CheckForLaserPointerAndAddToListIfMissing()
        {
            string description = DeviceTypeLibrary.GetDeviceTypes().First(x => x.DeviceTypeEnum == TPS_DEVICE_TYPE.TPS1100_LASERPOINTER).Description;
            return AddDescriptionToListIfCapabilityIsMissingAndReturnValue(_capabilities.HasLaserPointer, description);
        }

        protected bool CheckForReflectorlessEdmWithExtendedRangeAndAddToListIfMissing()
        {
            string description = DeviceTypeLibrary.GetDeviceTypes().First(x => x.DeviceTypeEnum == TPS_DEVICE_TYPE.TPS1100_RL).Description;
            return AddDescriptionToListIfCapabilityIsMissingAndReturnValue(_capabilities.HasReflectorlessEdmWithExtendedRange, description);
        }

        protected bool CheckForPowerSearchAndAddToListIfMissing()
        {
            string description = DeviceTypeLibrary.GetDeviceTypes().First(x => x.DeviceTypeEnum == TPS_DEVICE_TYPE.TPS1100_PS).Description;
            return AddDescriptionToListIfCapabilityIsMissingAndReturnValue(_capabilities.HasPowerSearch, description);
        }
    }
}
