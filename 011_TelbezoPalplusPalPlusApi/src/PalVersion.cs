/*
 * Parses version strings made of up to four numbers and an optional letter suffix, then orders and
 * compares them. A version without a suffix counts as a release, and it sorts after any suffixed
 * version with the same numbers.
 */
using System;
using System.Text;

namespace Telbezo.Palplus.PalPlusApi
{
  /// <summary>
  /// The comparison operators call v1.CompareTo, so the left operand must not be null.
  /// </summary>
  public class PalVersion:IComparable
  {
    internal char PostFix;
    internal Version Version { get; set; }

    public static bool operator >(PalVersion v1, PalVersion v2)
    {
      return (v1.CompareTo(v2) > 0);
    }

    public static bool operator <(PalVersion v1, PalVersion v2)
    {
      return (v1.CompareTo(v2) < 0);
    }

    public static bool operator <=(PalVersion v1, PalVersion v2)
    {
      return (v1.CompareTo(v2) <= 0);
    }

    public static bool operator >=(PalVersion v1, PalVersion v2)
    {
      return (v1.CompareTo(v2) >= 0);
    }

    internal PalVersion() : this (new Version(0, 0))
    {
    }

    internal PalVersion(Version version)
    {
      Version = version;
      // char.MaxValue marks a release, and it sorts above every letter. For example, 1.2.3 is
      // greater than 1.2.3b.
      PostFix = char.MaxValue;
    }

    internal bool IsReleasedVersion
    {
      get
      {
        return (PostFix == char.MaxValue);
      }
    }

    /// <summary>
    /// A null input gives a released 0.0.
    /// </summary>
    public static PalVersion Parse(string version)
    {
      PalVersion parsedVersion = new PalVersion();
      if (version == null) return parsedVersion;
      int[] numbers = new int[4];
      int index = 0;
      StringBuilder sb = new StringBuilder();
      foreach (char c in version)
      {
        if (char.IsDigit(c))
        {
          sb.Append(c);
        }
        else if (char.IsPunctuation(c))
        {
          numbers[index] = int.Parse(sb.ToString());
          index++;
          sb = new StringBuilder();
        }
        else if (char.IsLetter(c))
        {
          parsedVersion.PostFix = c;
          break;
        }
      }
      if (sb.Length > 0)
      {
        numbers[index] = int.Parse(sb.ToString());
      }
      parsedVersion.Version = new Version(numbers[0], numbers[1], numbers[2], numbers[3]);
      return parsedVersion;
    }

    #region IComparable Members

    public int CompareTo(object obj)
    {
      var other = obj as PalVersion;
      // Any object that is not a PalVersion sorts before this one.
      if (other == null) return -1;
      var comparison = Version.CompareTo(other.Version);
      if (comparison != 0) return comparison;
      comparison = PostFix.CompareTo(other.PostFix);
      if (comparison != 0) return comparison;
      return 0;
    }

    #endregion

    #region object (Equals/ToString/GetHashCode) Members

    public override bool Equals(object obj)
    {
      var other = obj as PalVersion;
      if (other == null) return false;
      if (!Version.Equals(other.Version)) return false;
      if (!PostFix.Equals(other.PostFix)) return false;
      return true;
    }

    public override int GetHashCode()
    {
      return (Version.GetHashCode() ^ PostFix.GetHashCode());
    }

    public override string ToString()
    {
      if (IsReleasedVersion)
      {
        return Version.ToString();
      }
      return string.Format("{0}:{1}",Version,PostFix);
    }

    #endregion
  }
}
