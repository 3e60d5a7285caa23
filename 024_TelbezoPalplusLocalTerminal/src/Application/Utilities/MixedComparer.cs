/*
 * Orders strings so that runs of digits compare by numeric value and other characters compare
 * case-insensitively. It walks both strings with separate indices, because digit runs of different
 * lengths move each index by a different amount.
 */
using System;
using System.Collections.Generic;

namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    /// <summary>
    /// Compares names with numbers by value: "Slot2" comes before "Slot10".
    /// </summary>
    public class MixedComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            if (x == null || y == null)
            {
                // With a null on either side, the ordinal comparison decides, and it sorts null
                // before any string.
                return string.CompareOrdinal(x, y);
            }

            int i = 0;
            int j = 0;
            while (i < x.Length && j < y.Length)
            {
                if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
                {
                    int startX = i;
                    int startY = j;
                    while (i < x.Length && char.IsDigit(x[i]))
                    {
                        i++;
                    }

                    while (j < y.Length && char.IsDigit(y[j]))
                    {
                        j++;
                    }

                    string numberX = x.Substring(startX, i - startX).TrimStart('0');
                    string numberY = y.Substring(startY, j - startY).TrimStart('0');
                    // Leading zeros are stripped and the longer digit run is the larger number, so
                    // nothing is parsed and long runs can't overflow. For example, "Slot2" against
                    // "Slot10" compares 1 digit with 2 and gives -1. "007" and "7" tie, and the
                    // scan goes on.
                    int result = numberX.Length != numberY.Length ? numberX.Length.CompareTo(numberY.Length) : string.CompareOrdinal(numberX, numberY);
                    if (result != 0)
                    {
                        return result;
                    }
                }
                else
                {
                    int result = char.ToUpperInvariant(x[i]).CompareTo(char.ToUpperInvariant(y[j]));
                    if (result != 0)
                    {
                        return result;
                    }

                    i++;
                    j++;
                }
            }

            // When one string runs out, the one with characters left sorts later, so "Slot" comes
            // before "Slot1".
            return (x.Length - i).CompareTo(y.Length - j);
        }
    }
}
