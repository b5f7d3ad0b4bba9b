/*
 * Implements the activateable application license contract with fixed answers: the license is
 * always valid, has no trial runs and grants exactly five service-tool options, while reads,
 * writes and resets do nothing. Activate is the only member that changes state; until it runs,
 * HasUnrestrictedLicense refuses every option even though GetLicenseStatus already reports the
 * five options as sufficient.
 */
using System.Collections.Generic;
using System.Linq;
using Garvobex.TotalStation.Licensing;
using Garvobex.TotalStation.Licensing.ApplicationLicenses;

namespace Garvobex.TotalStation.Lib.Common
{
    public class DebugApplicationLicense : IActivateableApplicationLicense
    {
        public KeyType KeyType => KeyType.Data;

        public LicenseType LicenseType => LicenseType.Dongle;

        public uint KeyHardwareId => 0;

        public void Activate()
        {
            IsInitialized = true;
        }

        public int PollingTimeoutInMilliseconds => 1000;

        /// <summary>
        /// Reports success without setting IsInitialized; only Activate does that.
        /// </summary>
        public bool Initialize()
        {
            return true;
        }

        public void Reset()
        {
        }

        public void Close()
        {
        }

        public bool IsInitialized { get; private set; }

        public bool IsValid => true;

        public ushort TrialRunsLeft => 0;

        public void CloneTo(ApplicationLicense applicationLicense)
        {
        }

        public void DecrementTrialRunsLeft()
        {
        }

        public void WriteData(SublicenseWriteMode exclude)
        {
        }

        public bool HasValidTrialLicense(int optionNumber)
        {
            return false;
        }

        public LicenseCheckStatus GetLicenseStatus(int optionNumber)
        {
            var usedOptions = new List<ServiceToolsOptions>()
            {
                ServiceToolsOptions.Unlocked,
                ServiceToolsOptions.RCS,
                ServiceToolsOptions.RAP,
                ServiceToolsOptions.RSA,
                ServiceToolsOptions.ToolingCertification,
            };

            // Matches on the options' integer values, so the number of ServiceToolsOptions.RCS
            // yields Sufficient and any unlisted number yields Missing, whether or not
            // IsInitialized is set.
            if (usedOptions.Any(x => (int)x == optionNumber))
                return LicenseCheckStatus.Sufficient;
            
            return LicenseCheckStatus.Missing;
        }

        public bool HasUnrestrictedLicense(int optionNumber)
        {
            if (!IsInitialized)
                return false;

            return GetLicenseStatus(optionNumber) == LicenseCheckStatus.Sufficient;
        }

        public void ReadLicenseData()
        {
        }

        public void SetData(ushort data1, ushort data2, ushort subLicenseAmount)
        {
        }
    }
}
