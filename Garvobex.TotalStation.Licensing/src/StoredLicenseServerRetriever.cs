/*
 * Reads and writes a license server name kept as a LicenseServer= line in a small text file.
 */
namespace Garvobex.TotalStation.Licensing
{
    using System;
    using System.IO;

    public class StoredLicenseServerRetriever
    {
        /// <summary>
        /// Returns the trimmed text after the first '=' on the first line starting with
        /// LicenseServer=, ignoring case. For example, "licenseserver= srv01 " gives "srv01". A
        /// missing file or no matching line gives an empty string.
        /// </summary>
        public string GetStoredLicenseServer(string licenseServerFilePath)
        {
            string storedLicenseServer = "";

            if (File.Exists(licenseServerFilePath))
            {
                using (var licenseFileReader = new StreamReader(licenseServerFilePath))
                {
                    while (!licenseFileReader.EndOfStream)
                    {
                        string line = licenseFileReader.ReadLine();

                        if (line.StartsWith("LicenseServer=", StringComparison.InvariantCultureIgnoreCase))
                        {
                            storedLicenseServer = line.Substring(line.IndexOf('=') + 1).Trim();
                            break;
                        }
                    }
                }
            }

            return storedLicenseServer;
        }

        /// <summary>
        /// Overwrites the file with this single line, creating the file if needed, so any other
        /// content is lost.
        /// </summary>
        public void SetStoredLicenseServer(string licenseServer, string licenseServerFilePath)
        {
            using (var storedLicenseServerWriter = new StreamWriter(licenseServerFilePath))
            {
                storedLicenseServerWriter.WriteLine("LicenseServer=" + licenseServer);
            }
        }
    }
}
