/*
 * Finds and opens a locally attached Rockey key, and marks the license initialized only when both
 * steps succeed. The one-argument constructor builds default key operations, while the other
 * accepts any IRockeyOperations. InitializeNewKey runs Initialize before writing a module amount.
 */
using Garvobex.TotalStation.Licensing.ApplicationLicenses.RockeyLicense.AcRockey;
using Garvobex.TotalStation.Licensing.ApplicationLicenses.RockeyLicense.ZalvaVia;

namespace Garvobex.TotalStation.Licensing.ApplicationLicenses.RockeyLicense
{
    public class LocalRockeyApplicationLicense : RockeyApplicationLicenseBase
    {
        public LocalRockeyApplicationLicense(ApplicationType applicationType) 
            : this(applicationType, new RockeyOperations(new ZalvaVia4nd()))
        {           
        }

        public LocalRockeyApplicationLicense(ApplicationType applicationType, IRockeyOperations rockeyOperations) 
            : base(applicationType, rockeyOperations)
        {
        }

        public override LicenseType LicenseType
        {
            get { return LicenseType.RockeyLocal; }
        }

        public override bool Initialize()
        {            
            base.Initialize();
            // Clears the flag after the base call so that a failed search or open below leaves the
            // license reported as uninitialized.
            IsInitialized = false;

            var findError = RockeyOperations.FindNextKey(true);
            if (findError.Success == false)
                return false; // No more license keys to find ..

            // A failed open throws LicenseException carrying the key's error code, while finding
            // no key only returns false.
            var openError = RockeyOperations.OpenKey(0);
            if (openError.Success == false)
                throw new LicenseException("Rockey error in RY_OPEN", (uint)openError.ErrorCode);

            LastKeyErrorCode = Ry4ErrCode.ERR_SUCCESS;
            IsInitialized = true;
            return true;
        }

        /// <summary>
        /// This method is only used by the security master license. Never use it to read customer licenses.
        /// </summary>
        public void InitializeNewKey(int moduleNumber, int sublicenseAmount, bool canBeDecreased)
        {
            Initialize();
            SetModuleAmount(moduleNumber, sublicenseAmount, canBeDecreased);
        }
    }
}
