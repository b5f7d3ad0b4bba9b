/*
 * Offline license stored as an encrypted four-line text file, either in per-user, per-assembly
 * isolated storage or at a given path. Writing serialises the license fields, the last access
 * time, the expiry date and an MD5 hash of machine details (partly read from WMI), then encrypts
 * the whole text. Reading decrypts and splits the lines, restores the values and keeps the stored
 * hash. IsValid accepts a file-read license only if that hash matches this machine and the current
 * time lies between last access and expiry. A static lock serialises reads, writes and deletes
 * across instances.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.IsolatedStorage;
using System.Text;
using Atlas.Common.Logic.ImportExport;
using Atlas.Common.Logic.Security;

namespace Garvobex.TotalStation.Licensing.ApplicationLicenses
{
    public class OfflineApplicationLicense : ApplicationLicense
    {
        public const string LicenceFileName = "OfflineApplicationLicense.dat";
        /// <summary>
        /// Number of days added to the current time to set ExpireDate, both on construction and on
        /// Renew.
        /// </summary>
        public const int ValidityPeriodInDays = 30;

        /// <summary>
        /// Static, so all instances in the process share it. Monitor locks are reentrant, so
        /// TryWriteToIsolatedStorage can call RemoveLicenseFileFromIsolatedStorage while already
        /// holding it.
        /// </summary>
        private static readonly object Lock = new object();
        /// <summary>
        /// The hash read from a file. It stays null until a read succeeds, which is what
        /// HasBeenReadFromFile tests.
        /// </summary>
        private string _readMachineInfoHash;
        /// <summary>
        /// This machine's hash, computed on first use and then cached.
        /// </summary>
        private string _machineIdentificationHash;
        private readonly Md5Hasher _md5Hasher = new Md5Hasher();

        public OfflineApplicationLicense(ApplicationType applicationType)
            : base(applicationType)
        {
            this.Initialize();
            // The base constructor used here creates no bit vector, so zeros are set. Initialize
            // has already set the dates.
            this.SetData(0, 0, 0);
        }

        public OfflineApplicationLicense(ushort data1, ushort data2, ushort sublicenseAmount)
            : base(data1, data2, sublicenseAmount)
        {
            this.Initialize();
        }

        public override bool Initialize()
        {
            // Starts a fresh 30-day window from now.
            this.ExpireDate = DateTime.Now.AddDays(ValidityPeriodInDays);
            this.LastAccessTime = DateTime.Now;

            return true;
        }

        public override KeyType KeyType => KeyType.Unknown;

        public override LicenseType LicenseType => LicenseType.Offline;

        public override void ReadLicenseData()
        {
            this.ReadFromIsolatedStorage();
            // Reached only if the read did not throw.
            this.IsInitialized = true;
        }

        public override void WriteData(SublicenseWriteMode sublicenseWriteMode)
        {
            this.TryWriteToIsolatedStorage();
        }

        public DateTime LastAccessTime { get; set; }

        public DateTime ExpireDate { get; set; }

        public override bool IsValid {
            get { 
                    bool integrityConstraintOk = true; 
                    if (this.HasBeenReadFromFile)
                    {
                        // Only a license loaded from a file is tied to a machine. A license built
                        // in memory skips this check. Computing the hash can throw
                        // CannotReadFromWmiException.
                        integrityConstraintOk = _readMachineInfoHash == this.GetMachineIdentificationHash();
                    }
                    
                    // Expiry is not the only reason to fail. A last access time that is not
                    // earlier than now also fails, for example when the clock is behind the
                    // recorded access.
                    var expirationOk = LastAccessTime < DateTime.Now && DateTime.Now < ExpireDate; 

                    return integrityConstraintOk && expirationOk;
                }
        }

        public bool HasExpired => DateTime.Now > ExpireDate;

        /// <summary>
        /// Rounds to the nearest day and goes negative after expiry. For example, 29.6 days gives
        /// 30.
        /// </summary>
        public int DaysRemaining => Convert.ToInt32(Math.Round((ExpireDate - DateTime.Now).TotalDays));

        public bool HasBeenReadFromFile => _readMachineInfoHash != null;

        public static bool ExistsOfflineApplicationLicenseInIsolatedStorage
        {
            get 
            {
                lock (Lock)
                {
                    using (var isolatedStorageFile = IsolatedStorageFile.GetUserStoreForAssembly())
                    {
                        return IsolatedStorageHelper.Exists(isolatedStorageFile, LicenceFileName);
                    }
                }
            }
        }

        public void ReadFromIsolatedStorage()
        {
            lock (Lock)
            {
                using (var isolatedStorageFile = IsolatedStorageFile.GetUserStoreForAssembly())
                using (var fileStream = new IsolatedStorageFileStream(LicenceFileName, FileMode.Open, isolatedStorageFile))
                using (var streamReader = new StreamReader(fileStream))
                {
                    this.ReadFromStream(streamReader);

                    streamReader.Close();
                    fileStream.Close();
                }
            }
        }

        public void ReadFromFile(string path)
        {
            lock (Lock)
            {
                using (var streamReader = new StreamReader(path))
                {
                    this.ReadFromStream(streamReader);

                    streamReader.Close();
                }
            }
        }

        private void ReadFromStream(TextReader reader)
        {
            try
            {
                // Line endings are normalised to \n before splitting. Each AppendLine in
                // WriteToString ends with a newline, so the array has a fifth, empty element that
                // is ignored.
                string[] rows = Encryptor
                    .Decrypt(reader.ReadToEnd())
                    .Replace(Environment.NewLine, "\n")
                    .Split('\n');

                // The rows must follow WriteToString's order: license fields, last access, expiry,
                // machine hash.
                this.ReadApplicationLicense(rows[0]);
                // Dates are parsed with the current culture, matching how they were written. A
                // file written under another culture may fail here and then be deleted.
                this.LastAccessTime = DateTime.Parse(rows[1], CultureInfo.CurrentCulture);
                this.ExpireDate = DateTime.Parse(rows[2], CultureInfo.CurrentCulture);
                this._readMachineInfoHash = rows[3];
            }
            catch (Exception ex)
            {
                // Any failure, including decryption, too few rows or a parse error, deletes the
                // isolated-storage file, even when reading from a path. The error is then rethrown
                // wrapped in an ApplicationException.
                reader.Close();
                RemoveLicenseFileFromIsolatedStorage();
                throw new ApplicationException("Could not read offline license file", ex);
            }
        }

        /// <summary>
        /// Returns without doing anything when no file exists.
        /// </summary>
        public static void RemoveLicenseFileFromIsolatedStorage()
        {
            if (ExistsOfflineApplicationLicenseInIsolatedStorage == false)
            {
                return;
            }

            lock (Lock)
            {
                IsolatedStorageFile.GetUserStoreForAssembly().DeleteFile(LicenceFileName);
            }
        }

        public void TryWriteToIsolatedStorage()
        {
            lock (Lock)
            {
                try
                {
                    WriteToIsolatedStorage();
                }
                catch(CannotReadFromWmiException)
                {
                    // FileMode.Create has already emptied the file, so the file is removed rather
                    // than left empty before the exception is rethrown.
                    RemoveLicenseFileFromIsolatedStorage();
                    throw;
                }
            }
        }

        private void WriteToIsolatedStorage()
        {
            using (var isolatedStorageFile = IsolatedStorageFile.GetUserStoreForAssembly())
            using (var fileStream = new IsolatedStorageFileStream(LicenceFileName, FileMode.Create, isolatedStorageFile))
            using (var streamWriter = new StreamWriter(fileStream))
            {
                this.WriteToStream(streamWriter, true);

                streamWriter.Close();
                fileStream.Close();
            }
        }

        /// <summary>
        /// updateLastAccessTime chooses whether LastAccessTime is set to now before the text is
        /// written.
        /// </summary>
        public void TryWriteToFile(string path, bool updateLastAccessTime)
        {
            lock (Lock)
            {
                try
                {
                    this.WriteToFile(path, updateLastAccessTime);
                }
                catch(CannotReadFromWmiException)
                {
                    File.Delete(path);
                    throw;
                }
            }
        }

        private void WriteToFile(string path, bool updateLastAccessTime)
        {
            using (var fileStream = File.OpenWrite(path))
            using (var streamWriter = new StreamWriter(fileStream))
            {
                this.WriteToStream(streamWriter, updateLastAccessTime);
                
                streamWriter.Close();
                fileStream.Close();
            }
        }

        /// <summary>
        /// Refreshing LastAccessTime here moves the lower bound that IsValid checks.
        /// </summary>
        public void WriteToStream(TextWriter writer, bool updateLastAccessTime)
        {
            if (updateLastAccessTime)
            {
                this.LastAccessTime = DateTime.Now;
            }

            // WriteToString computes the machine hash, so a WMI failure throws before anything
            // reaches the writer.
            string encryptedText = Encryptor.Encrypt(this.WriteToString());
            writer.Write(encryptedText);
        }

        public override bool Equals(object obj)
        {
            // Unlike the base Equals, this requires the exact same runtime type. Sublicense count
            // and machine hash are not compared, and the two times need only match within one
            // second, which allows for sub-second parts lost when dates go through text.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            var offlineLicense = (OfflineApplicationLicense)obj;

            return this.ApplicationType == offlineLicense.ApplicationType
                   && this.MostSignificantBits == offlineLicense.MostSignificantBits
                   && this.LeastSignificantBits == offlineLicense.LeastSignificantBits
                   && AreWithinOneSecond(this.ExpireDate, offlineLicense.ExpireDate)
                   && AreWithinOneSecond(this.LastAccessTime, offlineLicense.LastAccessTime);
        }

        public override int GetHashCode()
        {
            // Hashes the whole serialised text, which includes the machine hash, so this can query
            // WMI.
            return this.ToString().GetHashCode();
        }

        public override string ToString()
        {
            return this.WriteToString();
        }

        private string WriteToString()
        {
            var stringBuilder = new StringBuilder();

            stringBuilder.AppendLine(this.CreateApplicationLicenseString());
            stringBuilder.AppendLine(this.LastAccessTime.ToString(CultureInfo.CurrentCulture));
            stringBuilder.AppendLine(this.ExpireDate.ToString(CultureInfo.CurrentCulture));
            stringBuilder.AppendLine(this.GetMachineIdentificationHash());

            return stringBuilder.ToString();
        }

        private string CreateApplicationLicenseString()
        {
            // Five space-separated fields in the order ReadApplicationLicense reads them:
            // copied-from type, hardware id, application number, high word, low word.
            var temp = new StringBuilder();

            var copiedFromLicenseType = (int)this.CopiedFromLicenseType;
            var applicationNumber = (int)this.ApplicationType;
            temp.Append(copiedFromLicenseType.ToStringInvariant() + " ");
            temp.Append(this.KeyHardwareId + " ");
            temp.Append(applicationNumber.ToStringInvariant() + " ");
            temp.Append(this.MostSignificantBits.ToString(CultureInfo.InvariantCulture) + " ");
            temp.Append(this.LeastSignificantBits.ToString(CultureInfo.InvariantCulture));

            return temp.ToString().Trim();
        }

        private string GetMachineIdentificationHash()
        {
            // Computed once per instance and reused after that.
            if (String.IsNullOrWhiteSpace(this._machineIdentificationHash))
            {
                this.CreateMachineIdentificationHash();
            }

            return this._machineIdentificationHash;
        }

        private void CreateMachineIdentificationHash()
        {
            var stringBuilder = new StringBuilder();
            // Machine name, OS version, processor count and physical memory are joined with " | "
            // and hashed. A change in any of them makes a file-read license fail IsValid.
            stringBuilder.Append(Environment.MachineName);
            stringBuilder.Append(" | ");
            stringBuilder.Append(Environment.OSVersion);
            stringBuilder.Append(" | ");

            // See MSDN: https://msdn.microsoft.com/en-us/library/windows/desktop/aa394102(v=vs.85).aspx
            var wmiReader = new System.Management.ManagementObjectSearcher("Select NumberOfProcessors, TotalPhysicalMemory from Win32_ComputerSystem");

            System.Management.ManagementObjectCollection reader;

            try
            {
                reader = wmiReader.Get();
            }
            catch(Exception ex)
            {
                // Any WMI failure becomes CannotReadFromWmiException, which the write methods use
                // to delete the file.
                throw new CannotReadFromWmiException(ex.Message);
            }
            
            // Appends both values for each row the query returns.
            foreach (var item in reader)
            {
                stringBuilder.Append(item["NumberOfProcessors"]);
                stringBuilder.Append(" | ");
                stringBuilder.Append(item["TotalPhysicalMemory"]);
            }

            this._machineIdentificationHash = this._md5Hasher.ComputeHash(stringBuilder.ToString());
        }

        private void ReadApplicationLicense(string applicationLicenseString)
        {
            // Splits on single spaces. The token order must match CreateApplicationLicenseString.
            var parser = new Atlas.Common.Logic.Parser(applicationLicenseString.Split(' '));

            this.CopiedFromLicenseType = (LicenseType)parser.ReadInt();
            this.KeyHardwareId = parser.ReadUint();
            this.ApplicationType = (ApplicationType)parser.ReadInt();
            var licensePart1 = parser.ReadInt();
            var licensePart2 = parser.ReadInt();

            // The values are cast to 16 bits. The file has no sublicense count, so it is set to
            // zero.
            this.SetData((ushort)licensePart1, (ushort)licensePart2, 0);
        }

        private bool AreWithinOneSecond(DateTime x, DateTime y)
        {
            // For example, 10:00:00.4 and 10:00:01.2 differ by 0.8 s and count as equal.
            return Math.Abs((x - y).TotalSeconds) < 1;
        }

        public void Renew()
        {
            // The new period runs from now, not from the old expiry date.
            this.ExpireDate = DateTime.Now.AddDays(ValidityPeriodInDays);
        }

        public static void RenewLicenseInIsolatedStorage()
        {
            // The read overwrites the Undefined type. The read throws if no stored file exists.
            var offlineApplicationLicense = new OfflineApplicationLicense(ApplicationType.Undefined);

            offlineApplicationLicense.ReadFromIsolatedStorage();
            offlineApplicationLicense.Renew();
            // Writes a new last access time and this machine's current hash, so the renewed file
            // is tied to the machine that renewed it.
            offlineApplicationLicense.TryWriteToIsolatedStorage();
        }
    }
}
