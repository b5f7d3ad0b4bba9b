/*
 * Holds the provider flags and paths that CommonLicenseHandler reads, and keeps the license server
 * name in two files: the SearchList line of the Rockey ini file and, once
 * StoredLicenseServerFilePath is set, a separate file with a LicenseServer= line. UseLicenseServer
 * lives in user-scoped application settings and is saved on every assignment. Setting
 * StoredLicenseServerFilePath rewrites the ini file, so RockeyIniFilePath must be set first.
 */
namespace Garvobex.TotalStation.Licensing
{
    using System;
    using System.IO;
    using System.Text;

    public class CommonLicenseHandlerSettings
    {
        public bool UseLocalRockeyLicense { get; set; }
        public bool UseNetworkRockeyLicense { get; set; }
        public bool UseLocalSentinelLicense { get; set; }
        public bool UseOfflineLicense { get; set; }
        public bool UseDemoLicense { get; set; }
        public bool IsDebug { get; set; }

        public string ApplicationVersion { get; set; }
        public string ProductName { get; set; }
        public string RockeyIniFilePath { get; set; }

        private bool _isStoredLicenseServerFilePathSet;
        private string _storedLicenseServerFilePath;
        public string StoredLicenseServerFilePath
        {
            get { return _storedLicenseServerFilePath; }
            // Assigning the path loads the stored server and passes it through the LicenseServer
            // setter. That setter rewrites the ini file and writes the same value back to the
            // stored file. A missing stored file yields an empty name, so both files end up with
            // an empty server entry.
            set
            {
                _storedLicenseServerFilePath = value;
                _isStoredLicenseServerFilePathSet = true;
                var storedLicenseServerRetriever = new StoredLicenseServerRetriever();
                LicenseServer = storedLicenseServerRetriever.GetStoredLicenseServer(_storedLicenseServerFilePath);
            }
        }

        public bool UseLicenseServer
        {
            get { return Atlas.Common.Licensing.Properties.Settings.Default.UseLicenseServer; }
            set
            {
                Atlas.Common.Licensing.Properties.Settings.Default.UseLicenseServer = value;
                Atlas.Common.Licensing.Properties.Settings.Default.Save();
            }
        }

        public string LicenseServer
        {
            // Returns the trimmed text after the first '=' on the first line containing
            // SEARCHLIST, or empty when there is no such line. For example, "SearchList = srv01"
            // gives "srv01". A matching line without '=' returns the whole trimmed line, and a
            // missing ini file throws.
            get
            {
                string licenseServerRead = string.Empty;
                using (StreamReader iniFileReader = new StreamReader(RockeyIniFilePath))
                {
                    string line = iniFileReader.ReadLine();
                    while (line != null)
                    {
                        if (line.ContainsInvariantIgnoreCase("SEARCHLIST"))
                        {
                            licenseServerRead = line.Substring(line.IndexOf('=') + 1).Trim();
                            break;
                        }
                        line = iniFileReader.ReadLine();
                    }
                }
                return licenseServerRead;
            }
            set
            {
                WriteLicenseServerToIniFile(value);
                if (_isStoredLicenseServerFilePathSet)
                {
                    var storedLicenseServerRetriever = new StoredLicenseServerRetriever();
                    storedLicenseServerRetriever.SetStoredLicenseServer(value, StoredLicenseServerFilePath);
                }
            }
        }

        /// <summary>
        /// Rebuilds the file in memory, replacing only the first SEARCHLIST line with "SearchList="
        /// plus the new value. When no such line exists, nothing is added. The file is rewritten
        /// only after the reader is closed.
        /// </summary>
        private void WriteLicenseServerToIniFile(string licenseServer)
        {
            StringBuilder iniFileStringBuilder = new StringBuilder();
            using (StreamReader iniFileReader = new StreamReader(RockeyIniFilePath))
            {
                bool hasStoredLicenseServer = false;
                string readLine = iniFileReader.ReadLine();
                while (readLine != null)
                {
                    if (readLine.ToUpper().Contains("SEARCHLIST") && !hasStoredLicenseServer)
                    {
                        readLine = "SearchList=" + licenseServer;
                        hasStoredLicenseServer = true;
                    }
                    iniFileStringBuilder.AppendLine(readLine);
                    readLine = iniFileReader.ReadLine();
                }
            }
            using (StreamWriter outputFile = new StreamWriter(RockeyIniFilePath))
            {
                outputFile.Write(iniFileStringBuilder.ToString());
            }
        }
    }
}
