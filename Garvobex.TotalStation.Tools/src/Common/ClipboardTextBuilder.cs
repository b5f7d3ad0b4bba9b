/*
 * Builds an English plain-text summary of the current license and, when shown, the offline license
 * for copying to the clipboard. BuildText starts a fresh StringBuilder and appends, in this order,
 * a fixed header with a timestamp, the current license section and the offline section; GetText
 * returns what was built. The builder lives in a field shared by the private helpers. Calling
 * GetText before any BuildText therefore throws a NullReferenceException, and each BuildText
 * discards the previous text.
 */
using System;
using System.Text;
using ApplicationLicenses = Garvobex.TotalStation.Licensing.ApplicationLicenses;
using Garvobex.TotalStation.Tools.Properties;
using Garvobex.TotalStation.Lib.Common;
using Atlas.Common.Extensions;

namespace Garvobex.TotalStation.Tools.Common
{
    public class ClipboardTextBuilder
    {
        private StringBuilder _clipboardText;
        private const string Divider = ": ";

        public void BuildText(LicenseInfoResult licenseInfo)
        {
            _clipboardText = new StringBuilder();
            
            SetInitialClipboardText();
            BuildCurrentInfoClipboardText(licenseInfo);
            BuildOfflineInfoClipboardText(licenseInfo);
        }

        public string GetText()
        {
            return _clipboardText.ToString();
        }

        private void SetInitialClipboardText()
        {
            _clipboardText.Append(Resources.THE_FOLLOWING_INFORMATION_IS_IN_ENGLISH_DO_NOT_MODIFY).AppendLine().AppendLine();
            DateTime dateTime = DateTime.Now;
            // The timestamp is local time from DateTime.Now, written as ISO 8601.
            _clipboardText.Append(dateTime.ToISO8601()).AppendLine().AppendLine();
        }

        private void BuildCurrentInfoClipboardText(LicenseInfoResult licenseInfo)
        {
            _clipboardText.Append("Current License").AppendLine().AppendLine();

            // Only network and network-test licenses add the server address, which is read from
            // the global ServiceToolsLicenseHandler rather than from licenseInfo.
            if (licenseInfo.Current.LicenseType == ApplicationLicenses.LicenseType.Network
                || licenseInfo.Current.LicenseType == ApplicationLicenses.LicenseType.NetworkTest)
            {
                _clipboardText.Append("License Server Address").Append(Divider).Append(ServiceToolsLicenseHandler.Instance.LicenseHandler.Settings.LicenseServer).AppendLine();
            }
            BuildLicenseInfo(licenseInfo.Current, licenseInfo.ShowExtendedLicenseInformation);

            _clipboardText.AppendLine().AppendLine();
        }
        
        /// <summary>
        /// This has three outcomes: nothing when the offline tab is hidden, a single line with no
        /// trailing newline when the offline license is invalid, or a full section ending with the
        /// expiry date.
        /// </summary>
        private void BuildOfflineInfoClipboardText(LicenseInfoResult licenseInfo)
        {
            if (!licenseInfo.ShouldShowOfflineLicenseTab)
            {
                return;
            }

            if (!licenseInfo.IsOfflineLicenseValid)
            {
                _clipboardText.Append("No offline license available");
                return;
            }

            _clipboardText.Append("Offline License").AppendLine().AppendLine();
            BuildLicenseInfo(licenseInfo.Offline, licenseInfo.ShowExtendedLicenseInformation);

            _clipboardText.Append("Offline license valid until").Append(Divider).Append(licenseInfo.OfflineLicenseExpireDate.ToISO8601()).AppendLine();
        }
        
        private void BuildLicenseInfo(LicenseInfo licenseInfo, bool showExtendedInfo)
        {
            // Labels are literal English strings, not resources, so they do not follow the UI
            // culture set at startup.
            _clipboardText.Append("License Type").Append(Divider).Append(licenseInfo.LicenseTypeNameInEnglish).AppendLine();
            _clipboardText.Append("Key Hardware Id").Append(Divider).Append(licenseInfo.KeyHardwareId).AppendLine();
            _clipboardText.Append("Application License").Append(Divider).Append(licenseInfo.ApplicationNameForLicense).AppendLine();

            // The four product flags are written as Yes or No only when extended information is
            // requested.
            if (showExtendedInfo)
            {
                _clipboardText.Append("Rig Calibration Tool License").Append(Divider).Append(ToEnglishYesNoString(licenseInfo.HasRigCalibrationToolLicense)).AppendLine();
                _clipboardText.Append("Deflection License").Append(Divider).Append(ToEnglishYesNoString(licenseInfo.HasDeflectionLicense)).AppendLine();
                _clipboardText.Append("Precision License").Append(Divider).Append(ToEnglishYesNoString(licenseInfo.HasPrecisionLicense)).AppendLine();
                _clipboardText.Append("Total Station Calibration License").Append(Divider).Append(ToEnglishYesNoString(licenseInfo.HasTotalStationCalibrationLicense)).AppendLine();
            }
        }

        private static string ToEnglishYesNoString(bool value)
        {
            if (value == false)
            {
                return "No";
            }

            return "Yes";
        }
    }
}
