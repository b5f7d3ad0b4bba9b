/*
 * Packs two 16-bit license words into one BitVector32, with data1 as the high half. The lowest 10
 * bits hold a trial-run counter (0–1023), and eleven 2-bit option fields (values 0–3) sit above
 * it. Every access locks the instance, and the two halves can be read back to store updated data.
 */
namespace Garvobex.TotalStation.Licensing
{
    using System.Collections.Specialized;

    public class LicenseBitVector
    {
        BitVector32 _licenseBitVector;
        readonly BitVector32.Section _trialRunsLeftSection = BitVector32.CreateSection(0x3ff);
        readonly BitVector32.Section[] _optionSections = new BitVector32.Section[11];

        public LicenseBitVector(ushort data1, ushort data2)
        {
            // With data1 0x0001 and data2 0x0002, the word becomes 0x00010002; a high half of
            // 0x8000 or more makes the int negative, and BitVector32 keeps the raw bits.
            int licenseDataDWord = data1;
            licenseDataDWord = licenseDataDWord << 16;
            licenseDataDWord += data2;
            _licenseBitVector = new BitVector32(licenseDataDWord);
            CreateOptionSections();
        }

        private void CreateOptionSections()
        {
            // Chained sections stack upward, so option 10 takes bits 10–11 just above the counter,
            // and option 0 ends in bits 30–31.
            _optionSections[10] = BitVector32.CreateSection(0x03, _trialRunsLeftSection);
            for (int i = 9; i >= 0; i--)
            {
                _optionSections[i] = BitVector32.CreateSection(0x03, _optionSections[i + 1]);
            }
        }

        public ushort LeastSignificantBits
        {
            get
            {
                lock (this)
                {
                    return (ushort)(_licenseBitVector.Data & 0xffff);
                }
            }
        }

        public ushort MostSignificantBits
        {
            get
            {
                lock (this)
                {
                    return (ushort)(_licenseBitVector.Data >> 16);
                }
            }
        }

        public ushort TrialRunsLeft
        {
            get
            {
                lock (this)
                {
                    return (ushort)(_licenseBitVector[_trialRunsLeftSection]);
                }
            }

            set
            {
                lock (this)
                {
                    _licenseBitVector[_trialRunsLeftSection] = value;
                }
            }
        }

        /// <summary>
        /// optionNumber must be 0–10; other values throw IndexOutOfRangeException from the section
        /// array.
        /// </summary>
        public int GetOptionValue(int optionNumber)
        {
            lock (this)
            {
                BitVector32.Section section = _optionSections[optionNumber];
                return _licenseBitVector[section];
            }
        }

        public void DecreaseTrialRunsLeft()
        {
            lock (this)
            {
                _licenseBitVector[_trialRunsLeftSection] -= 1;
            }
        }

        public void SetOptionValue(int optionNumber, int value)
        {
            lock (this)
            {
                BitVector32.Section section = _optionSections[optionNumber];
                _licenseBitVector[section] = value;
            }
        }
    }
}
