using Atlas.Common.Io;
using Garvobex.TotalStation.Licensing.ApplicationLicenses.RockeyLicense.AcRockey;

namespace Garvobex.TotalStation.Licensing.ApplicationLicenses.RockeyLicense
{
    /// <summary>
    /// Licence on a key served by a network key server. IniPathname names the network client's ini
    /// file, which lists the server.
    /// </summary>
    public class RemoteRockeyApplicationLicense : RockeyApplicationLicenseBase
    {
        public RemoteRockeyApplicationLicense(ApplicationType applicationType, IFileGateway fileGateway, IRockeyOperations rockeyOperations)
            : base(applicationType, rockeyOperations)
        {
        }

        public string IniPathname { get; set; }

        public override LicenseType LicenseType
        {
            get { return LicenseType.RockeyNetwork; }
        }

        public override bool IsNetworkLicense
        {
            get { return true; }
        }

        /// <summary>
        /// Unlike the local key, a failed open only returns false. Either failure is kept in
        /// LastKeyErrorCode, so the caller can tell "no key at the server" (ERR_NET_LOGIN) from other
        /// network errors.
        /// </summary>
        public override bool Initialize()
        {
            base.Initialize();
            IsInitialized = false;

            var findError = RockeyOperations.FindNextKey(true);
            if (findError.Success == false)
            {
                LastKeyErrorCode = findError.ErrorCode;
                return false;
            }

            var openError = RockeyOperations.OpenKey(0);
            if (openError.Success == false)
            {
                LastKeyErrorCode = openError.ErrorCode;
                return false;
            }

            LastKeyErrorCode = Ry4ErrCode.ERR_SUCCESS;
            IsInitialized = true;
            return true;
        }
    }
}
