/*
 * Base class for application licenses. It keeps two 16-bit data words in a LicenseBitVector, which
 * yields per-option values and the trial-run count, together with a sublicense count and the
 * application type. An option's status comes from comparing its value with the trial and
 * unrestricted codes and, for trials, with the runs left. The checks run in the order Ok,
 * TrialLicense, TrialLicenseExpired, NoLicense. Storage members such as ReadLicenseData,
 * WriteData, Close and the counters are empty or return defaults here. The ApplicationType
 * constructor creates no bit vector, so SetData must run before any option or trial member is
 * used.
 */
using System;

namespace Garvobex.TotalStation.Licensing.ApplicationLicenses
{
    public abstract class ApplicationLicense : IApplicationLicense
    {
        /// <summary>
        /// Option value that marks a trial license, checked by the valid and expired trial tests.
        /// </summary>
        private const ushort TrialLicense = 2;
        /// <summary>
        /// Option value that marks an unrestricted license.
        /// </summary>
        private const ushort ValidLicense = 3;

        public abstract bool Initialize();

        /// <summary>
        /// Subclasses set this once license data has been read, and Reset clears it.
        /// </summary>
        public bool IsInitialized { get; protected set; }

        public virtual bool IsValid
        {
            get { return true; }
        }

        public ApplicationType ApplicationType { get; set; }

        public abstract KeyType KeyType { get; }
        /// <summary>
        /// CloneTo copies this value, and the offline license writes it into its file.
        /// </summary>
        public virtual uint KeyHardwareId { get; set; }

        public abstract LicenseType LicenseType { get; }
        /// <summary>
        /// Records which kind of license a copy came from. CloneTo sets it from the source's
        /// LicenseType.
        /// </summary>
        public LicenseType CopiedFromLicenseType { get; protected set; }

        public int ApplicationNumber
        {
            get { return (int)this.ApplicationType; }
        }

        public virtual int PollingTimeoutInMilliseconds
        {
            // 240000 ms is four minutes. LicenseStatusPolling divides this by one minute to get
            // its limit of consecutive failed reads.
            get { return 240000; }
        }

        protected ApplicationLicense(ApplicationType applicationType)
        {
            this.ApplicationType = applicationType;
        }

        /// <summary>
        /// Creates the bit vector at once, so option and trial members work straight after
        /// construction. ApplicationType keeps its default.
        /// </summary>
        protected ApplicationLicense(ushort data1, ushort data2, ushort subLicenseAmount)
        {
            this.SetData(data1, data2, subLicenseAmount);
        }

        public virtual void Reset()
        {
            this.IsInitialized = false;
        }

        public void SetData(ushort data1, ushort data2, ushort subLicenseAmount)
        {
            // Replaces the whole vector, so earlier SetOptionValue changes and trial-run counts
            // are lost.
            this._licenseBitVector = new LicenseBitVector(data1, data2);
            this.SublicenseAmount = subLicenseAmount;
        }

        public bool HasUnrestrictedLicense(int optionNumber)
        {
            return this.GetOptionValue(optionNumber) == ValidLicense;
        }

        public bool HasValidTrialLicense(int optionNumber)
        {
            // Uses the undecremented count, so a run this instance has already taken still counts.
            // With 1 run left, after DecrementTrialRunsLeft TrialRunsLeft is 0, but this still
            // returns true.
            return this.GetOptionValue(optionNumber) == TrialLicense && this.UndecrementedTrialRuns > 0;
        }

        public ushort TrialRunsLeft
        {
            get { return this._licenseBitVector.TrialRunsLeft; }
            set { this._licenseBitVector.TrialRunsLeft = value; }
        }

        /// <summary>
        /// The trial-run count as it was before this instance's own decrement, adding back the one
        /// run taken.
        /// </summary>
        private int UndecrementedTrialRuns
        {
            get
            {
                return this.HasDecrementedTrialRuns
                    ? this.TrialRunsLeft + 1
                    : this.TrialRunsLeft;
            }
        }

        private bool HasDecrementedTrialRuns { get; set; }

        /// <summary>
        /// Takes at most one run per instance and never goes below zero. For example, 3 runs
        /// becomes 2, and a second call leaves 2.
        /// </summary>
        public void DecrementTrialRunsLeft()
        {
            if (this.HasDecrementedTrialRuns == false && this.TrialRunsLeft > 0)
            {
                this.HasDecrementedTrialRuns = true;
                this.TrialRunsLeft--;
            }
        }

        public ushort SublicenseAmount
        {
            get
            {
                // Locks on the instance so that threads reading and writing the count are
                // serialised.
                lock (this)
                {
                    return this._sublicenseAmount;
                }
            }
            set
            {
                lock (this)
                {
                    this._sublicenseAmount = value;
                }
            }
        }

        public bool HasExpiredTrialLicense(int optionNumber)
        {
            return this.GetOptionValue(optionNumber) == TrialLicense && this.TrialRunsLeft == 0;
        }

        public int GetOptionValue(int optionNumber)
        {
            return this._licenseBitVector.GetOptionValue(optionNumber);
        }

        public void SetOptionValue(int optionNumber, int value)
        {
            this._licenseBitVector.SetOptionValue(optionNumber, value);
        }

        public virtual void WriteData(SublicenseWriteMode sublicenseWriteMode)
        {
        }

        public virtual void ReadLicenseData()
        {
        }

        protected ushort MostSignificantBits
        {
            get { return this._licenseBitVector.MostSignificantBits; }
        }

        protected ushort LeastSignificantBits
        {
            get { return this._licenseBitVector.LeastSignificantBits; }
        }

        /// <summary>
        /// The order decides overlapping cases. With 1 trial run decremented to 0, the expired test
        /// is also true, but the valid-trial test runs first and TrialLicense is returned.
        /// </summary>
        public LicenseCheckStatus GetLicenseStatus(int optionNumber)
        {
            if (this.HasUnrestrictedLicense(optionNumber))
            {
                return LicenseCheckStatus.Ok;
            }

            if (this.HasValidTrialLicense(optionNumber))
            {
                return LicenseCheckStatus.TrialLicense;
            }

            if (this.HasExpiredTrialLicense(optionNumber))
            {
                return LicenseCheckStatus.TrialLicenseExpired;
            }

            return LicenseCheckStatus.NoLicense;
        }
        
        public virtual void Close()
        {
        }

        public virtual ushort ReadSublicenseAmount()
        {
            return 0;
        }

        public virtual ushort ReadInstallationCounter()
        {
            return 0;
        }

        public virtual void WriteInstallationCounter(ushort value)
        {
        }

        public virtual bool IsNetworkLicense
        {
            get { return false; }
        }

        public virtual bool IsLocalLicense
        {
            get { return false; }
        }

        public override bool Equals(object obj)
        {
            ApplicationLicense other = obj as ApplicationLicense;

            if (other == null)
            {
                return false;
            }
            else
            {
                // Trial-decrement state and KeyHardwareId are not part of equality.
                return this.ApplicationType == other.ApplicationType 
                    && this.MostSignificantBits == other.MostSignificantBits 
                    && this.LeastSignificantBits == other.LeastSignificantBits
                    && this.SublicenseAmount == other.SublicenseAmount;
            }
        }

        public override int GetHashCode()
        {
            // Uses only the sum of the two words, which always fits in an int. Objects equal under
            // Equals therefore hash alike, and different pairs with the same sum collide.
            return (this.MostSignificantBits + this.LeastSignificantBits).GetHashCode();
        }

        public void CloneTo(ApplicationLicense applicationLicense)
        {
            // SetData replaces the target's vector and sublicense count. The target's decrement
            // flag is left as it was.
            applicationLicense.SetData(this.MostSignificantBits, this.LeastSignificantBits, this.SublicenseAmount);
            applicationLicense.ApplicationType = this.ApplicationType;
            applicationLicense.KeyHardwareId = this.KeyHardwareId;
            applicationLicense.CopiedFromLicenseType = this.LicenseType;
        }

        public virtual bool IsUsingSublicenses
        {
            get { return IsApplicationUsingSublicenses(this.ApplicationType); }
        }

        protected static bool IsApplicationUsingSublicenses(ApplicationType applicationType)
        {
            // Any application type not listed here returns false.
            switch (applicationType)
            {
                case ApplicationType.GroutManager: return true;
                case ApplicationType.TunnelManager: return true;
                case ApplicationType.OreManagerLite: return true;
                case ApplicationType.RocManager: return true;
                case ApplicationType.TunnelManagerLite: return false;
                case ApplicationType.RcsTrainer: return true;
                case ApplicationType.Rcs3AccessControlManager: return false;
                case ApplicationType.CareForMining: return false;
                case ApplicationType.DiarotWize: return true;
                case ApplicationType.BppLight: return false;
                case ApplicationType.CBT: return false;
                case ApplicationType.AcProMaint: return false;
                case ApplicationType.ServiceTools: return true;
                default: return false;
            }
        }

        private ushort _sublicenseAmount;
        private LicenseBitVector _licenseBitVector;
    }

    /// <summary>
    /// The offline license raises this when its WMI query for machine details fails. Its write
    /// methods catch it to delete the license file.
    /// </summary>
    public class CannotReadFromWmiException : Exception
    {
        public CannotReadFromWmiException(string errorMessage)
            : base(errorMessage)
        {
        }
    }
}
