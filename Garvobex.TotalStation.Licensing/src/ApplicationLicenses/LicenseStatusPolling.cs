/*
 * Runs a background thread that calls ReadLicenseData once a minute and raises
 * ApplicationLicenseLost after too many consecutive LicenseException failures. A successful read
 * sets the failure count back to zero. With the default 240000 ms timeout the limit is 240000 /
 * 60000 + 1 = 5.
 */
using System;
using System.Threading;

namespace Garvobex.TotalStation.Licensing.ApplicationLicenses
{
    public class LicenseStatusPolling
    {
        public event Action ApplicationLicenseLost;

        public void Start(IApplicationLicense license)
        {
            this._license = license;
            ThreadStart threadStart = CheckApplicationLicense;
            this._pollingThread = new Thread(threadStart);
            // As a background thread it does not keep the process alive at exit.
            this._pollingThread.IsBackground = true;
            this._pollingThread.Start();
        }

        private void CheckApplicationLicense()
        {
            int numberOfFailedAttempts = 0;
            int numberOfMaxFailedAttempts = this._license.PollingTimeoutInMilliseconds / OneMinute + 1;
               
            while(numberOfFailedAttempts < numberOfMaxFailedAttempts)
            {
                try
                {
                    this._license.ReadLicenseData();
                    numberOfFailedAttempts = 0;
                }
                catch (LicenseException)
                {
                    numberOfFailedAttempts++;
                }

                // The loop waits a minute after every attempt and ends only when failures reach
                // the limit. Exceptions other than LicenseException are not caught here.
                Thread.Sleep(OneMinute);
            }
            
            // Copies the handler to a local so that an unsubscribe between the null check and the
            // call cannot cause a null invoke.
            var license = this.ApplicationLicenseLost;
            license?.Invoke();
        }

        private Thread _pollingThread;
        private IApplicationLicense _license;
        private const int OneMinute = 60000;
    }
}
