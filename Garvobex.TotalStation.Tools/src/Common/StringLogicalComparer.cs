using System.Collections;
using System.Collections.Generic;

namespace Garvobex.TotalStation.Tools.Common
{
    /// <summary>
    /// Class to sort strings by numbers in strings
    /// </summary>
    public class StringLogicalComparer : IComparer, IComparer<string>
    {
        /// <summary>
        /// Returns -1 whenever either argument is not a string, including when both are
        /// non-strings.
        /// </summary>
        public int Compare(object x, object y)
        {
            if (x is string && y is string)
                return Compare((string)x, (string)y);
            else
                return -1;
        }

        public int Compare(string s1, string s2)
        {
            //handle nulls - equal if both null, 
            //less than non-null, 
            //greater than null
            if (s1 == null & s2 == null)
                return 0;
            if (s1 == null)
                return -1;
            if (s2 == null)
                return 1;
            // An empty string sorts before any non-empty string.
            if (s1.Equals(string.Empty) && s2.Equals(string.Empty))
                return 0;
            if (s1.Equals(string.Empty))
                return -1;
            if (s2.Equals(string.Empty))
                return 1;

            //handle alphaNums - other characters sort before letters and digits
            bool isDigit1 = char.IsLetterOrDigit(s1, 0);
            // At the first character only, a string that starts with a letter or digit sorts after
            // one that starts with another character.
            bool isDigit2 = char.IsLetterOrDigit(s2, 0);

            if (isDigit1 && !isDigit2)
            {
                return 1;
            }

            if (!isDigit1 && isDigit2)
            {
                return -1;
            }

            // The two positions advance together. A digit run moves each position to its own last
            // digit, so pos1 and pos2 can drift apart after numbers of different length.
            int pos1 = 0, pos2 = 0, diff = 0;
            do
            {
                isDigit1 = char.IsDigit(s1, pos1);
                isDigit2 = char.IsDigit(s2, pos2);
                if (!isDigit1 & !isDigit2)
                {
                    //neither are digits, compare as chars
                    //but if both are letters, 
                    //compare as lower case
                    bool isLetter1 = char.IsLetter(s1, pos1);
                    bool isLetter2 = char.IsLetter(s2, pos2);
                    if ((isLetter1 && isLetter2) || (!isLetter1 && !isLetter2))
                    {
                        // Letters are compared case-insensitively, so "a" against "B" compares 'a'
                        // with 'b' and gives a negative result.
                        if (isLetter1 && isLetter2)
                            diff = char.ToLower(s1[pos1]).CompareTo(char.ToLower(s2[pos2]));
                        else
                            diff = s1[pos1].CompareTo(s2[pos2]);

                        if (diff != 0)
                        {
                            return diff;
                        }
                    }
                    else if (!isLetter1 && isLetter2)
                    {
                        return -1; //non-letter < letter
                    }
                    else if (isLetter1 && !isLetter2)
                    {
                        return 1; //letter > non-letter
                    }
                }
                else if (isDigit1 && isDigit2)
                {
                    // Digit runs compare by value: "file9" against "file10" compares 9 with 10, so
                    // "file9" sorts first.
                    diff = CompareNum(s1, ref pos1, s2, ref pos2);
                    if (diff != 0)
                    {
                        return diff;
                    }
                }
                else if (isDigit1)
                {
                    return -1; //num < alpha
                }
                else
                {
                    return 1; //alpha > num
                }
                pos1++;
                pos2++;

                // Both strings ended together with no difference found.
                if (pos1 >= s1.Length && pos2 >= s2.Length)
                {
                    return 0; //same strings!
                }

                if (pos1 >= s1.Length)
                {
                    return -1; //first string ends first
                }

            } while (pos2 < s2.Length);
            // Reached when s2 ends first, so the longer s1 sorts after it, e.g. "ab" after "a".
            return 1; //first string ends second
        }

        /* Compare two numbers in strings
         * 
         * Compare two continuous number parts of strings, last char before call must be first digit.  
         */
        static private int CompareNum(string s1, ref int pos1, string s2, ref int pos2)
        {
            int nzStart1 = pos1, nzStart2 = pos2;
            int end1 = pos1, end2 = pos2;

            ScanNumEnd(s1, pos1, ref end1, ref nzStart1);
            ScanNumEnd(s2, pos2, ref end2, ref nzStart2);
            int start1 = pos1;
            pos1 = end1 - 1;
            int start2 = pos2;
            pos2 = end2 - 1;

            // Significant length excludes leading zeros: "007" has length 1. A run of zeros only,
            // such as "000", has length 0.
            int nzLength1 = end1 - nzStart1;
            int nzLength2 = end2 - nzStart2;

            //shorter number is smaller
            if (nzLength1 < nzLength2)
            {
                return -1;
            }

            if (nzLength1 > nzLength2)
            {
                return 1;
            }

            //same length, compare
            int i1 = nzStart1;
            int i2 = nzStart2;
            // With equal significant length, comparing digit by digit gives numeric order, e.g.
            // "42" against "45".
            while (i1 <= pos1)
            {
                int result = s1[i1].CompareTo(s2[i2]);
                if (result != 0)
                {
                    return result;
                }

                i1++;
                i2++;
            }

            //same string, check leading zeros
            int len1 = end1 - start1;
            int len2 = end2 - start2;

            // Same value: only the leading zeros differ, and the run with more of them sorts
            // first, so "007" comes before "07".
            if (len1 == len2)
            {
                return 0;
            }

            if (len1 > len2)
            {
                return -1; //more leading zeros, s1 < s2
            }

            return 1;
        }

        // Scan end of number and leading zeros.  
        static private void ScanNumEnd(string s, int start, ref int end, ref int nzStart)
        {
            nzStart = start;
            end = start;
            bool countZeros = true;
            while (char.IsDigit(s, end))
            {
                if (countZeros && s[end].Equals('0'))
                {
                    nzStart++;
                }
                else
                {
                    countZeros = false;
                }

                end++;
                // The break is needed because char.IsDigit(s, end) throws
                // ArgumentOutOfRangeException when end equals the string length.
                if (end >= s.Length)
                {
                    break;
                }
            }
        }
    }
}
