/*
 * Wraps a Sentinel key as an application licence. Initialize looks for the first key unit,
 * ReadLicenseData reads this application's two data words and sublicence amount and passes them to
 * SetData, and Close releases the key. ReadLicenseData throws unless Initialize has succeeded.
 */
using Atlas.Common.Logging;
using Sentinel;

namespace Garvobex.TotalStation.Licensing.ApplicationLicenses
{
    /// <summary>
    /// Licence on a Sentinel key, attached locally or served by a key server. LicenseType tells which
    /// kind of key Initialize found.
    /// </summary>
    public class SentinelApplicationLicense : ApplicationLicense
    {
        private readonly ILogger _logger;
        private readonly SentinelKey _sentinelKey = new SentinelKey();

        public SentinelApplicationLicense(ApplicationType applicationType, ILogger logger)
            : base(applicationType)
        {
            _logger = logger;
        }

        public override KeyType KeyType => KeyType.USB;

        public override LicenseType LicenseType => _sentinelKey.IsNetworkUnit ? LicenseType.SentinelNetwork : LicenseType.SentinelLocal;

        /// <summary>
        /// Returns false, with the driver status logged, when no key is found.
        /// </summary>
        public override bool Initialize()
        {
            // Cleared first, so a failed search leaves the licence uninitialized even after an
            // earlier success.
            IsInitialized = false;

            var status = _sentinelKey.FindFirstUnit();
            if (status != SentinelStatus.Success)
            {
                _logger.Debug("No Sentinel key found: " + status);
                return false;
            }

            IsInitialized = true;
            return true;
        }

        public override void ReadLicenseData()
        {
            if (!IsInitialized)
                throw new LicenseException("Sentinel license not initialized.");

            ushort data1;
            ushort data2;
            ushort sublicenseAmount;
            // Reads the data stored for ApplicationNumber. A status other than Success becomes a
            // LicenseException that carries the status as its code.
            var status = _sentinelKey.ReadApplicationData(ApplicationNumber, out data1, out data2, out sublicenseAmount);
            if (status != SentinelStatus.Success)
                throw new LicenseException("Sentinel error in ReadApplicationData: " + status, (uint)status);

            SetData(data1, data2, sublicenseAmount);
        }

        public override void Close()
        {
            if (!IsInitialized)
                return;
            // Cleared before Release, so a second Close returns early and does not release again.
            IsInitialized = false;
            _sentinelKey.Release();
        }
    }
}
