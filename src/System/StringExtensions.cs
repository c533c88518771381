using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.Geo.Common.Helpers;


namespace System
{
    /// <summary>
    /// Represents string extension methods.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Retrieves next seqence name.
        /// </summary>
        /// <param name="value">
        /// Base name of a sequence.
        /// </param>
        /// <param name="namesCollection">
        /// Names collection.
        /// </param>
        /// <returns>
        /// Sequence name.
        /// </returns>
        public static String GetNextSequenceName(this String value, IEnumerable<String> namesCollection)
        {
            // Zero is seeded so Max never sees an empty list; with no matching names the result
            // ends in "_1".
            List<Int32> sequenceNumbers = new List<Int32>();
            sequenceNumbers.Add(0);
            foreach (String str in namesCollection)
            {
                // Any name containing the base anywhere counts, not only names that start with it.
                Int32 index = str.IndexOf(value);
                if (index >= 0)
                {
                    String sequenceName = str.Substring(index + value.Length);
                    // The digits are taken from everything after the first match, so "Layer_2 copy
                    // 3" gives 23.
                    sequenceName = ValidationHelper.FilterToDigits(sequenceName);
                    if (!String.IsNullOrEmpty(sequenceName))
                    {
                        sequenceNumbers.Add(Int32.Parse(sequenceName));
                    }
                }
            }
            // For base "Layer" and names "Layer_1", "Layer_4", the result is "Layer_5".
            return String.Format("{0}_{1}", value, sequenceNumbers.Max() + 1);
        }

        /// <summary>
        /// Cut string by length.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cutLength"></param>
        /// <returns></returns>
        public static String Cut(this String value, Int32 cutLength)
        {
            // A negative length leaves the string whole.
            if (cutLength >= 0 && value.Length > cutLength)
            {
                return value.Substring(0, cutLength);
            }
            return value;
        }

        /// <summary>
        /// Cut string by char.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cutChar"></param>
        /// <param name="cutCharOffset"></param>
        /// <returns></returns>
        public static String CutByChar(this String value, Char cutChar, Int32 cutCharOffset)
        {
            Int32 index = value.IndexOf(cutChar);
            // With offset 1 the cut char is kept; with offset 0 it is dropped.
            return index > -1 ? value.Cut(index + cutCharOffset) : value;
        }

        /// <summary>
        /// Cut string by chars.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cutChars"></param>
        /// <param name="cutCharOffset"></param>
        /// <returns></returns>
        public static String CutByAnyChar(this String value, Char[] cutChars, Int32 cutCharOffset)
        {
            Int32 index = -1;
            // The chars are tried in array order, not by position in the string, so the first char
            // found wins even if another char occurs earlier.
            foreach (Char cutChar in cutChars)
            {
                index = value.IndexOf(cutChar);
                if (index > -1)
                {
                    break;
                }
            }
            if (index > -1)
            {
                return value.Cut(index + cutCharOffset);
            }
            return value;
        }
    }
}
