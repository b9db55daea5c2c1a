/*
 * Holds a three-part database version number with its descriptive text, owner and a multi-language
 * flag. Versions are ordered numerically by Version, then Subversion, then Build.
 */
using BELLERIA.BLL;
using System;
namespace BELLERIA
{
  public class DBVersion : IDBVersion, IComparable
  {
    /// <summary>
    /// Gives the dotted numeric form, for example 2.10.3. VersionString and Comment are not
    /// included.
    /// </summary>
    public override string ToString()
    {
      return Version.ToString() + "." + Subversion.ToString() + "." + Build.ToString();
    }
    /// <summary>
    /// Compares one field at a time. For example, 2.10.3 against 2.9.7 returns 1 at the Subversion
    /// step, where a string comparison would put 2.10 first. The text fields play no part.
    /// </summary>
    public int CompareTo(object obj)
    {
      // The argument must implement IDBVersion. Other types throw InvalidCastException, and null
      // throws NullReferenceException on the next line.
      IDBVersion b = (IDBVersion)obj;
      if (Version > b.Version) return 1;
      else
        if (Version < b.Version)
        return -1;
      else
        if (Subversion > b.Subversion)
        return 1;
      else
        if (Subversion < b.Subversion)
        return -1;
      else
        if (Build > b.Build)
        return 1;
      else
        if (Build < b.Build)
        return -1;
      else return 0;
    }
    public DBVersion(int version, int subversion, int build, string versionstring, string comment, string owner)
    {
      Build = build;
      Subversion = subversion;
      Version = version;
      Comment = comment;
      Owner = owner;
      VersionString = versionstring;
      MultiLanguage = true;
    }
    public DBVersion(int version, int subversion, int build, string versionstring, string comment, string owner, bool multiLanguage)
    {
      Build = build;
      Subversion = subversion;
      Version = version;
      Comment = comment;
      Owner = owner;
      VersionString = versionstring;
      MultiLanguage = multiLanguage;
    }
    /// <summary>
    /// MultiLanguage keeps the bool default of false here, while the first constructor sets it to
    /// true.
    /// </summary>
    public DBVersion()
    {
      Build = 0;
      Subversion = 0;
      Version = 0;
      Comment = string.Empty;
      Owner = string.Empty;
      VersionString = string.Empty;
    }
    public bool MultiLanguage { set; get; }
    public int Build { set; get; }
    public string Comment { set; get; }
    public string Owner { set; get; }
    public int Subversion { set; get; }
    public int Version { set; get; }
    public string VersionString { set; get; }
  }
}
