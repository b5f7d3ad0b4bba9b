/*
 * Obtains an application license by trying a debug license, a local Rockey key, a local Sentinel
 * key, a network Rockey key and an offline license in that order, each only when its flag in
 * Settings is on, and keeps the first one that satisfies HasApplicationLicense. Initialize repeats
 * that sequence, showing a failure dialog between rounds, until a license is found or the user
 * cancels. On success it decrements trial runs and starts status polling. When polling reports a
 * lost license, the handler reinitializes the same license object and raises
 * ApplicationLicenseLost only if that fails. Settings must be assigned before Initialize, and
 * Initialize must succeed before members that read _applicationLicense are used.
 */
namespace Garvobex.TotalStation.Licensing
{
    using ApplicationLicenses;
    using ApplicationLicenses.RockeyLicense;
    using ApplicationLicenses.RockeyLicense.AcRockey;
    using Atlas.Common.Io;
    using Atlas.Common.Logging;
    using Atlas.Common.ManagerUtils;
    using LicenseFailure;
    using Properties;
    using System;
    using System.Windows.Forms;

    public class CommonLicenseHandler
    {
        private readonly ILogger _logger;
        private readonly IWin32Window _mainWindow;

        /// <summary>
        /// Each TryInitialize method assigns its candidate here before probing it, so after a
        /// failed round this can hold a license that did not pass HasApplicationLicense.
        /// </summary>
        private IApplicationLicense _applicationLicense;
        private IInvokeHandler _invokeHandler;
        /// <summary>
        /// Set by ReadAndValidateApplicationLicense when option 0 reports an expired trial, so that
        /// ShowLicenseFailureDialog shows the trial-expired message before each dialog; nothing
        /// clears it.
        /// </summary>
        private bool _trialLicenseExpired;
        private CommonLicenseHandlerSettings _settings;
        private LicenseStatusPolling _licenseStatusPolling;

        /// <summary>
        /// Stays null until SetLicenseFailureDialogSettings is called; ShowLicenseFailureDialog
        /// fills in defaults while it is still null.
        /// </summary>
        private LicenseFailureDialogSettings _licenseFailureDialogSettings;

        /// <summary>
        /// Raised by OnApplicationLicenseLost only after reinitializing the lost license fails; it
        /// is never raised for a network Rockey license.
        /// </summary>
        public event Action ApplicationLicenseLost;

        public CommonLicenseHandler(ILogger logger, IWin32Window mainWindow)
        {
            _logger = logger;
            _mainWindow = mainWindow;
        }

        /// <summary>
        /// The getter throws while nothing is assigned, and the provider methods read flags and
        /// paths through it, so Initialize fails with this message if no settings were set.
        /// </summary>
        public CommonLicenseHandlerSettings Settings
        {
            get
            {
                if (_settings == null)
                {
                    throw new Exception("You have to set the Settings before using the CommonLicenseHandler");
                }

                return _settings;
            }

            set { _settings = value; }
        }

        public LicenseType CurrentLicenseType
        {
            get { return _applicationLicense.LicenseType; }
        }

        public uint CurrentKeyHardwareId
        {
            get { return _applicationLicense.KeyHardwareId; }
        }

        /// <summary>
        /// Throws ApplicationException unless a valid license is held; exceptions from the license
        /// itself are logged and returned as UnknownError instead.
        /// </summary>
        public LicenseCheckStatus CheckLicense(int optionNumber)
        {
            if (!HasApplicationLicense)
            {
                throw new ApplicationException("You must initialize first.");
            }

            return CheckLicenseForReleaseMode(optionNumber);
        }

        /// <summary>
        /// The HasApplicationLicense check repeats CheckLicense's guard, so NoHardwareKey comes
        /// back only if the license stopped qualifying between the two reads.
        /// </summary>
        private LicenseCheckStatus CheckLicenseForReleaseMode(int optionNumber)
        {
            try
            {
                if (HasApplicationLicense)
                {
                    return _applicationLicense.GetLicenseStatus(optionNumber);
                }

                return LicenseCheckStatus.NoHardwareKey;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                return LicenseCheckStatus.UnknownError;
            }
        }

        /// <summary>
        /// Only Cancel in the failure dialog ends the loop with false; any other result runs the
        /// whole provider sequence again, so a key plugged in or a setting changed in the dialog is
        /// picked up on the next round.
        /// </summary>
        public bool Initialize(IInvokeHandler invokeHandler, ApplicationType applicationType)
        {
            _invokeHandler = invokeHandler;
            while (!HasApplicationLicense)
            {
                TryInitializeAllTypesOfLicenses(applicationType);
                // The dialog appears only after a round that found nothing; a successful round
                // leaves through the while condition.
                if (!HasApplicationLicense && ShowLicenseFailureDialog() == LicenseFailureDialogResult.Cancel)
                {
                    return false;
                }
            }

            DecrementTrialRunsLeft();
            InitializeLicenseKeyPolling();
            return true;
        }

        public void SetLicenseFailureDialogSettings(LicenseFailureDialogSettings settings)
        {
            _licenseFailureDialogSettings = settings;
        }

        /// <summary>
        /// dialogResult starts as Cancel and is changed only by the delegate, so Initialize gives
        /// up unless the presenter, created and shown inside the invoked delegate, returns another
        /// result by the time Invoke returns.
        /// </summary>
        private LicenseFailureDialogResult ShowLicenseFailureDialog()
        {
            if (_trialLicenseExpired)
            {
                ShowMessageBoxInvoked(Resources.LICRES_TRIALEXPIRED_MSG);
            }

            var dialogResult = LicenseFailureDialogResult.Cancel;

            if (_licenseFailureDialogSettings == null)
            {
                SetDefaultLicenseFailureDialogSettings();
            }
            _invokeHandler.Invoke(() =>
                {
                    var presenter = new LicenseFailurePresenter();
                    presenter.Initialize(_settings);
                    presenter.SetDialogSettings(_licenseFailureDialogSettings);
                    dialogResult = presenter.ShowDialog();
                });

            return dialogResult;
        }

        private void SetDefaultLicenseFailureDialogSettings()
        {
            // Defaults offer both the server and the demo button, with no owner window.
            _licenseFailureDialogSettings = new LicenseFailureDialogSettings
            {
                ShowServerButton = true,
                ShowDemoButton = true,
                Owner = null
            };
        }

        /// <summary>
        /// Each provider runs only while no license has been found and only when its flag is set,
        /// so this order is the priority order. Each attempt overwrites _applicationLicense with
        /// its candidate whether or not that candidate succeeds.
        /// </summary>
        private void TryInitializeAllTypesOfLicenses(ApplicationType applicationType)
        {
            // The debug path does anything only when a DebugApplicationLicense has been supplied.
            if (!HasApplicationLicense && Settings.IsDebug)
            {
                InitializeDebugApplicationLicense();
            }

            if (!HasApplicationLicense && Settings.UseLocalRockeyLicense)
            {
                TryInitializeLocalRockey(new LocalRockeyApplicationLicense(applicationType));
            }

            if (!HasApplicationLicense && Settings.UseLocalSentinelLicense)
            {
                TryInitializeLocalSentinelKey(new SentinelApplicationLicense(applicationType, _logger));
            }

            if (!HasApplicationLicense && Settings.UseNetworkRockeyLicense)
            {
                TryInitializeNetworkRockey(new RemoteRockeyApplicationLicense(applicationType, new FileGateway(_logger), new RockeyOperations(new AcNetRockey4nd())));
            }

            if (!HasApplicationLicense && Settings.UseOfflineLicense)
            {
                TryInitializeOfflineLicense(new OfflineApplicationLicense(applicationType));
            }
            
        }

        /// <summary>
        /// Initialize calls this once after success; OnApplicationLicenseLost restarts this same
        /// poller rather than creating another.
        /// </summary>
        private void InitializeLicenseKeyPolling()
        {
            _licenseStatusPolling = new LicenseStatusPolling();
            _licenseStatusPolling.ApplicationLicenseLost += OnApplicationLicenseLost;
            _licenseStatusPolling.Start(_applicationLicense);
        }

        /// <summary>
        /// Changes the trial counter on the current license, then writes the license data back with
        /// SublicenseWriteMode.Exclude.
        /// </summary>
        private void DecrementTrialRunsLeft()
        {
            _applicationLicense.DecrementTrialRunsLeft();
            _applicationLicense.WriteData(SublicenseWriteMode.Exclude);
        }

        private bool HasApplicationLicense
        {
            // A license qualifies only if it exists, is initialized and valid, and option 0 is
            // either unrestricted or a valid trial. Option 0 is also the option that
            // ReadAndValidateApplicationLicense checks.
            get { return ((_applicationLicense != null) && _applicationLicense.IsInitialized && _applicationLicense.IsValid && ((_applicationLicense.HasUnrestrictedLicense(0)) || (_applicationLicense.HasValidTrialLicense(0))));}
        }

        private bool HasDebugApplicationLicense
        {
            get { return DebugApplicationLicense != null; }
        }

        /// <summary>
        /// When set and Settings.IsDebug is true, it is activated and used ahead of any hardware
        /// key.
        /// </summary>
        public IActivateableApplicationLicense DebugApplicationLicense { get; set; }

        /// <summary>
        /// Network Rockey losses are ignored here, with no reinitialization and no event. For other
        /// types, a successful reinitialization restarts polling on the same license object;
        /// otherwise subscribers are notified.
        /// </summary>
        private void OnApplicationLicenseLost()
        {
            if(_applicationLicense.LicenseType == LicenseType.RockeyNetwork)
            {
                return;
            }

            if (ReInitialize())
            {
                _licenseStatusPolling.Start(_applicationLicense);
                return;
            }
            if (ApplicationLicenseLost != null)
            {
                ApplicationLicenseLost();
            }
        }

        /// <summary>
        /// Resets and reinitializes the current license object. It returns true whenever reading
        /// and validation finish without a LicenseException, and swallows that exception to return
        /// false.
        /// </summary>
        private bool ReInitialize()
        {
            _applicationLicense.Reset();
            _applicationLicense.Initialize();
            if(_applicationLicense.IsInitialized)
            {
                try
                {
                    ReadAndValidateApplicationLicense();
                    return true;
                }
                catch(LicenseException)
                {
                }
            }
            return false;
        }

        /// <summary>
        /// Message boxes go through the invoke handler and are owned by the main window.
        /// </summary>
        private void ShowMessageBoxInvoked(string message)
        {
            _invokeHandler.Invoke(() => MessageBox.Show(_mainWindow, message));
        }

        private void ShowInfoMessageBoxInvoked(string message, string caption)
        {
            _invokeHandler.Invoke(() => MessageBox.Show(_mainWindow, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information));
        }

        private void InitializeDebugApplicationLicense()
        {
            if (HasDebugApplicationLicense)
            {
                DebugApplicationLicense.Activate();
                _applicationLicense = DebugApplicationLicense;
            }
        }

        /// <summary>
        /// Walks the attached Rockey keys. Each key is initialized, read and validated, and closed
        /// if it does not yield a license; then HasAnotherKey(false) decides whether to try the
        /// next one. A LicenseException ends the walk and is only logged.
        /// </summary>
        private void TryInitializeLocalRockey(RockeyApplicationLicenseBase rockeyKey)
        {
            try
            {
                _applicationLicense = rockeyKey;
                do
                {
                    rockeyKey.Initialize();
                    if (rockeyKey.IsInitialized)
                    {
                        ReadAndValidateApplicationLicense();
                        if (!HasApplicationLicense)
                        {
                            rockeyKey.Close();
                        }
                    }
                }
                while (!HasApplicationLicense && rockeyKey.HasAnotherKey(false));
            }
            catch (LicenseException e)
            {
                _logger.Error(e.Message, e);
            }
        }

        /// <summary>
        /// A Sentinel key reporting the network type gets an unsupported-key message and is not
        /// read or validated; any other initialized Sentinel key is read and validated.
        /// </summary>
        private void TryInitializeLocalSentinelKey(SentinelApplicationLicense sentinelKey)
        {
            try
            {
                _applicationLicense = sentinelKey;
                if (sentinelKey.Initialize())
                {
                    if (sentinelKey.LicenseType == LicenseType.SentinelNetwork)
                    {
                        ShowMessageBoxInvoked(Resources.UNSUPPORTED_KEYTYPE_SENTINELNETWORK);
                    }
                    else
                    {
                        ReadAndValidateApplicationLicense();
                    }
                }
            }
            catch(LicenseException e)
            {
                _logger.Error(e.Message, e);
            }
        }

        /// <summary>
        /// Runs only when the ini file names a server and the user-scoped UseLicenseServer flag is
        /// on. Settings.LicenseServer opens RockeyIniFilePath, so that file must exist even to
        /// reach the check.
        /// </summary>
        private void TryInitializeNetworkRockey(RemoteRockeyApplicationLicense rockeyKey)
        {
            try
            {
                _applicationLicense = rockeyKey;
                if (Settings.LicenseServer.Length > 0 && Settings.UseLicenseServer)
                {
                    rockeyKey.IniPathname = Settings.RockeyIniFilePath;

                    do
                    {
                        rockeyKey.Initialize();
                        if (rockeyKey.IsInitialized)
                        {
                            ReadAndValidateApplicationLicense();
                            if (!HasApplicationLicense)
                            {
                                rockeyKey.Close();
                            }
                        }
                        else if (rockeyKey.LastKeyErrorCode == Ry4ErrCode.ERR_NET_LOGIN) // No key at server
                        {
                            // ERR_NET_LOGIN means no key was found at the server; this message can
                            // appear once per pass of the loop.
                            ShowMessageBoxInvoked(Resources.NO_LICENSE_MSG);
                        }
                    }
                    while (!HasApplicationLicense && rockeyKey.HasAnotherKey(true));
                }
            }
            catch (LicenseException e)
            {
                _logger.Error(e.Message, e);
            }
        }

        /// <summary>
        /// Reads only an offline license that exists in isolated storage. A valid one shows its
        /// days left: with 12 days, the text is the OFFLINE_LICENSE resource, ". ", the DAYS_LEFT
        /// resource, ": 12". Unlike the key providers, this method catches no LicenseException, so
        /// one thrown while reading propagates out of Initialize.
        /// </summary>
        private void TryInitializeOfflineLicense(OfflineApplicationLicense offlineLicense)
        {
            _applicationLicense = offlineLicense;
            if (!OfflineApplicationLicense.ExistsOfflineApplicationLicenseInIsolatedStorage)
            {
                return;
            }
            ReadAndValidateApplicationLicense();
            if (offlineLicense.IsValid)
            {
                var offlineLicenseMessage = string.Format("{0}. {1}: {2}", Resources.OFFLINE_LICENSE, Resources.DAYS_LEFT, offlineLicense.DaysRemaining);
                ShowInfoMessageBoxInvoked(offlineLicenseMessage, Resources.OFFLINE_LICENSE);
            }
            else if (offlineLicense.HasExpired)
            {
                ShowInfoMessageBoxInvoked(Resources.OFFLINE_LICENSE_EXPIRED_MSG, Resources.OFFLINE_LICENSE);
            }
            else
            {
                ShowInfoMessageBoxInvoked(Resources.OFFLINE_LICENSE_INVALID_MSG, Resources.OFFLINE_LICENSE);
                // Only an offline license that is neither valid nor expired is deleted, so it is
                // not offered on later rounds; an expired one stays in storage.
                OfflineApplicationLicense.RemoveLicenseFileFromIsolatedStorage();
            }
        }

        /// <summary>
        /// Reads the license data and checks option 0. A running trial is decremented and written
        /// back, and the remaining runs are shown. An expired trial only sets _trialLicenseExpired.
        /// Any other status is left for HasApplicationLicense to judge.
        /// </summary>
        private void ReadAndValidateApplicationLicense()
        {
            _applicationLicense.ReadLicenseData();
            var licenseCheckStatus = _applicationLicense.GetLicenseStatus(0);
            if (licenseCheckStatus == LicenseCheckStatus.TrialLicense)
            {
                DecrementTrialRunsLeft();
                ShowMessageBoxInvoked(string.Format(Resources.LICRES_TRIAL_MSG, _applicationLicense.TrialRunsLeft));
            }
            else if (licenseCheckStatus == LicenseCheckStatus.TrialLicenseExpired)
            {
                _trialLicenseExpired = true;
            }
        }

        /// <summary>
        /// Copies the current license into a new offline license and tries to write it to isolated
        /// storage; the constant 30 is returned whatever the outcome of the write.
        /// </summary>
        public int CreateOfflineLicense(ApplicationType applicationType)
        {
            var offlineLicense = new OfflineApplicationLicense(applicationType);
            _applicationLicense.CloneTo(offlineLicense);
            offlineLicense.TryWriteToIsolatedStorage();
            return 30;
        }

        /// <summary>
        /// Throws ApplicationException unless IsAllowedToCreateOfflineLicense holds.
        /// </summary>
        public void RenewOfflineLicense()
        {
            if (!IsAllowedToCreateOfflineLicense)
            {
                throw new ApplicationException("Not allowed to create offline license in this stage.");
            }
            OfflineApplicationLicense.RenewLicenseInIsolatedStorage();
        }

        public bool IsAllowedToCreateOfflineLicense
        {
            // True for any license type other than Demo, Offline and Debug, and only while the
            // Windows user domain is one of DomainNameReader's names.
            get { return CurrentLicenseType != LicenseType.Demo && CurrentLicenseType != LicenseType.Offline && CurrentLicenseType != LicenseType.Debug && DomainNameReader.IsUserInGarvobexDomain; }
        }

        /// <summary>
        /// Only a network Rockey license is closed here; other license types are left as they are.
        /// </summary>
        public void CloseNetworkLicense()
        {
            if(_applicationLicense.LicenseType == LicenseType.RockeyNetwork)
            {
                _applicationLicense.Close();
            }
        }
    }
}
