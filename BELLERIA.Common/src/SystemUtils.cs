#region Imports

using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Threading;

#endregion

namespace BELLERIA.Common
{
    /// <summary>
    /// SystemUtils
    /// </summary>
    public static class SystemUtils
    {
        #region IOS

        /// <summary>
        /// Converts a fully qualified path into a path that is relative in
        /// reference to the provided from directory.
        /// </summary>
        /// <param name="SourceDirectory">Source directory</param>
        /// <param name="DestinationDirectory">Destination Directory</param>
        /// <returns>Destination Directory on exception returns an empty string</returns>
        public static string GetRelativePath(string SourceDirectory, string DestinationDirectory)
        {
            // Only the destination is checked for blanks, so a null SourceDirectory throws from
            // EndsWith below.
            if (string.IsNullOrWhiteSpace(DestinationDirectory)) return string.Empty;

            // Append Directory Seperator if it doesn't end with one.
            if (!SourceDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                // The trailing separator makes Uri treat the source as a folder. Without it
                // MakeRelativeUri works from the parent, so C:\a and C:\a\b would give "a/b"
                // instead of "b/".
                SourceDirectory += Path.DirectorySeparatorChar.ToString();
            }

            // Append Directory Seperator if it doesn't end with one.
            if (!DestinationDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                DestinationDirectory += Path.DirectorySeparatorChar.ToString();
            }

            // The Uri constructor needs absolute paths and throws on relative ones. Unlike the
            // file variant, this method has no catch.
            Uri uRelative = new Uri(SourceDirectory);
            Uri uDestination = new Uri(DestinationDirectory);

            // Paths with different schemes, such as a local file and a web address, cannot be made
            // relative, so the destination is returned with its added separator.
            if (uRelative.Scheme != uDestination.Scheme)
            {
                return DestinationDirectory;
            }

            Uri uri = uRelative.MakeRelativeUri(uDestination);

            // MakeRelativeUri percent-escapes characters such as spaces, so unescaping restores
            // "my dir" from "my%20dir".
            string res = Uri.UnescapeDataString(uri.ToString());

            if (uDestination.Scheme.Equals("file", StringComparison.InvariantCultureIgnoreCase))
            {
                // Uri output always uses forward slashes, so for file paths they are turned back
                // into the platform separator.
                res = res.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
            }

            return res;
        }

        /// <summary>
        /// Converts a fully qualified path into a path that is relative in
        /// reference to the provided from directory.
        /// </summary>
        /// <param name="SourceDirectory">Source directory</param>
        /// <param name="DestinationFile">Destination File</param>
        /// <returns>Destination File as relative string or Destination file on error</returns>
        public static string GetRelativePathToFile(string SourceDirectory, string DestinationFile)
        {
            try
            {

                if (string.IsNullOrWhiteSpace(DestinationFile)) return string.Empty;

                // Append Directory Seperator if it doesn't end with one.
                if (!SourceDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    SourceDirectory += Path.DirectorySeparatorChar.ToString();
                }

                // Doubled separators are collapsed once before parsing. For example C:\a\\b
                // becomes C:\a\b, but three in a row still leaves two.
                if (SourceDirectory.Contains(Path.DirectorySeparatorChar + "" + Path.DirectorySeparatorChar))
                    SourceDirectory = SourceDirectory.Replace(Path.DirectorySeparatorChar + "" + Path.DirectorySeparatorChar, Path.DirectorySeparatorChar.ToString());
                if (DestinationFile.Contains(Path.DirectorySeparatorChar + "" + Path.DirectorySeparatorChar))
                    DestinationFile = DestinationFile.Replace(Path.DirectorySeparatorChar + "" + Path.DirectorySeparatorChar, Path.DirectorySeparatorChar.ToString());

                Uri uRelative = new Uri(SourceDirectory);
                // No trailing separator is added here, so the last segment stays a file name in
                // the relative result.
                Uri uDestination = new Uri(DestinationFile);

                if (uRelative.Scheme != uDestination.Scheme)
                {
                    return DestinationFile;
                }

                Uri uri = uRelative.MakeRelativeUri(uDestination);

                string res = Uri.UnescapeDataString(uri.ToString());

                if (uDestination.Scheme.Equals("file", StringComparison.InvariantCultureIgnoreCase))
                {
                    res = res.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
                }

                return res;
            }
            catch
            {
            }
            // Any parse or conversion failure falls back to the unchanged destination, except
            // blank input, which returns empty above.
            return DestinationFile;
        }

        #endregion

        #region Assembly Handling

        /// <summary>
        /// Generic routine that allows execution of any static .NET method.
        /// Returns the result of the static method as an object.
        /// </summary>
        /// <param name="lib">
        /// Path to a DLL or to file which will be in the same path.
        /// </param>
        /// <param name="static_class">
        /// Name of the static class. If you pass only one  in generally this
        /// means it's one of the intrinsic low level classes.
        /// </param>
        /// <param name="method">Name of the method to be called</param>
        /// <param name="args">Array of arguments to pass to the method</param>
        /// <returns>result of the method or null if the assembly, type or method was not found</returns>
        /// <seealso class="ExecuteClassMethod">Non-static Version</seealso>
        public static object ExecuteStaticMethod(string lib, string static_class, string method, object[] args)
        {
            // Passing an empty class name makes GetAssembly return the Assembly itself rather than
            // an instance.
            Assembly loBase = (Assembly)GetAssembly(lib, string.Empty);
            if (loBase == null)
                return null;

            // *** Load the type - Assembly Type name is namespace + classname.
            Type loType = loBase.GetType(static_class);
            // static_class must be the full name including its namespace, because Assembly.GetType
            // does not search by short name.
            if (loType == null)
                return null;

            // *** Retrieve the method, no static handling required
            MethodInfo loMethod = loType.GetMethod(method);
            // GetMethod throws AmbiguousMatchException when the name is overloaded, and that
            // exception is not caught here.
            if (loMethod == null)
                return null;

            // *** Call the Method with the passed arguments
            object result = loMethod.Invoke(loBase, args);

            // For a static method Invoke ignores the target passed in, so the Assembly argument
            // has no effect on the call.
            return result;
        }

        /// <summary>
        /// Gets the date of the given week number of the year.
        /// </summary>
        /// <param name="year">current year</param>
        /// <param name="weekOfYear">current week of the year number</param>
        /// <returns>returns a specific week of day as a week number passed in</returns>
        public static DateTime WeekNumber2Date(int year, int weekOfYear)
        {
            DateTime jan1 = new DateTime(year,1,1);

            // The offset ranges from -6 to 6, so firstWeekDay may fall in the previous year or
            // later in January. For example, with Monday first and 1 January on a Thursday, 1 - 4
            // = -3 gives Monday 29 December.
            int daysOffset = (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek - (int)jan1.DayOfWeek;

            DateTime firstWeekDay = jan1.AddDays(daysOffset);

            int jan1Week = CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(jan1, CultureInfo.CurrentCulture.DateTimeFormat.CalendarWeekRule, CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek);

            // When 1 January is counted as week 1, or firstWeekDay already falls after 1 January,
            // week N starts (N-1)*7 days after firstWeekDay. Otherwise the first partial week is
            // skipped and N*7 is used.
            if ((jan1Week <= 1) || daysOffset > 0)
            {
                weekOfYear -= 1;
            }
            // This uses the current culture's week rule, while GetWeekNumber always uses ISO-style
            // rules, so the two can disagree.
            return firstWeekDay.AddDays(weekOfYear * 7);
        }

        /// <summary>
        /// Gets the week number of the year for the given date.
        /// </summary>
        /// <param name="datetime">datetime value to be used as the base</param>
        /// <returns>integer value of week number for the year</returns>
        public static int GetWeekNumber(DateTime datetime)
        {
            DateTimeFormatInfo currentInfo = DateTimeFormatInfo.CurrentInfo;
            Calendar cal = currentInfo.Calendar;
            // FirstFourDayWeek with Monday resembles ISO 8601, but GetWeekOfYear can return 53 for
            // days that ISO counts as week 1 of the next year, such as 31 December 2007.
            return cal.GetWeekOfYear(datetime, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }

        /// <summary>
        /// Get Datetime value of the first day of the last week
        /// </summary>
        /// <param name="year">Year</param>
        /// <returns>Datetime value of first day of last week</returns>
        public static DateTime GetFirstDayOfLastWeek(int year)
        {
            // This is the week that contains 31 December, so its first day may still be in that
            // year or be 31 December itself.
            return FirstDayOfWeek(new DateTime(year, 12, 31));
        }

        /// <summary>
        /// Get current quarter based on the given date
        /// </summary>
        /// <param name="datetime">DateTime</param>
        /// <returns>Quarter based on the given date</returns>
        public static int GetQuarter(DateTime datetime)
        {
            // Integer division maps months to quarters, for example month 5 gives (4/3)+1 = 2 and
            // month 12 gives 4.
            return ((datetime.Month - 1) / 3) + 1;
        }

        /// <summary>
        /// Get half year number for the given data.
        /// </summary>
        /// <param name="datetime">Datetime to generate half year number for</param>
        /// <returns>half year number for the given data</returns>
        public static int GetHalfYear(DateTime datetime)
        {
            int quarter = GetQuarter(datetime);
            if (quarter > 2) return 2;
            return 1;
        }

        /// <summary>
        /// Get Datetime of first day of the quarter
        /// </summary>
        /// <param name="year">Year</param>
        /// <param name="quarter">Quarter</param>
        /// <returns>Datetime of first day of the quarter</returns>
        public static DateTime GetFirstDayOfQuarter(int year, int quarter)
        {
            // The quarter must be 1 to 4. For example, quarter 3 gives month 7, and 0 or 5 gives
            // an invalid month, so DateTime throws.
            return new DateTime(year, (3 * quarter - 2), 1);
        }

        /// <summary>
        /// Get Datetime of last day of the quarter
        /// </summary>
        /// <param name="year">Year</param>
        /// <param name="quarter">Quarter</param>
        /// <returns>Datetime of last day of the quarter</returns>
        public static DateTime GetLastDayOfQuarter(int year, int quarter)
        {
            if (quarter == 4) return new DateTime(year, 12, 31);
            // The day before the first day of the next quarter's month. For example, quarter 2
            // gives 1 July minus one day, which is 30 June.
            return new DateTime(year, (3 * quarter + 1), 1).AddDays(-1);
        }

        /// <summary>
        /// get the first day of the week, for the current locale.
        /// </summary>
        /// <param name="datetime">start datetime to search first day of week</param>
        /// <returns>the first day of the week</returns>
        public static DateTime FirstDayOfWeek(DateTime datetime)
        {
            // This steps back at most six days until the culture's first weekday is reached, so a
            // date that is already that day is returned unchanged.
            while (datetime.DayOfWeek != Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek)
                datetime = datetime.AddDays(-1);

            // .Date drops the time, so the result is always midnight.
            return datetime.Date;
        }

        /// <summary>
        /// Get the first day of the week, for the current locale, at 00:00.
        /// </summary>
        /// <param name="datetime">day to extract information from</param>
        /// <returns>the first day of the week</returns>
        public static DateTime FirstDayAndTimeOfWeek(DateTime datetime)
        {
            return FirstDayOfWeek(datetime);
        }

        /// <summary>
        /// get the last day of the week, for the current locale, at 23:59:59.999.
        /// </summary>
        /// <param name="datetime">day to extract information from</param>
        /// <returns>last day of the week</returns>
        public static DateTime LastDayAndTimeOfWeek(DateTime datetime)
        {
            DateTime ret = LastDayOfWeek(datetime);
            ret = ret.AddDays(1); //next day
            // One millisecond before midnight gives 23:59:59.999 on the last day, and any ticks
            // below a millisecond are 0.
            return ret.AddMilliseconds(-1); //23.59.59,99
        }

        /// <summary>
        /// Get last day from the week
        /// </summary>
        /// <param name="datetime">day to from the week</param>
        /// <returns>last day of the week</returns>
        public static DateTime LastDayOfWeek(DateTime datetime)
        {
            return FirstDayOfWeek(datetime).AddDays(6);
        }

        /// <summary>
        /// Get first day of the month
        /// </summary>
        /// <param name="datetime">datetime to return the first day of the month for</param>
        /// <returns>Datetime of first day of month</returns>
        public static DateTime FirstDayOfMonth(DateTime datetime)
        {
            // Going back Day-1 days from midnight, for example 17 March minus 16 days, gives 1
            // March.
            return datetime.Date.AddDays(-datetime.Day + 1);
        }

        /// <summary>
        /// Get the first day of the month at 00:00:00
        /// </summary>
        /// <param name="datetime">day to extract information from</param>
        /// <returns>first day of month</returns>
        public static DateTime FirstDayAndTimeOfMonth(DateTime datetime)
        {
            return FirstDayOfMonth(datetime);
        }

        /// <summary>
        /// Get last day of the month at 00:00:00
        /// </summary>
        /// <param name="datetime">day to extract information from</param>
        /// <returns>last day of the month</returns>
        public static DateTime LastDayOfMonth(DateTime datetime)
        {
            DateTime ret = FirstDayOfMonth(datetime);
            ret = ret.AddMonths(1);
            // Working from the 1st avoids AddMonths clamping the day. For example, 31 January plus
            // a month would become 28 February, but from 1 February plus a month minus a day, the
            // result is 28 or 29 February.
            return ret.AddDays(-1);
        }

        /// <summary>
        /// Get the last day of the month at 23:59:59:999
        /// </summary>
        /// <param name="datetime">day to extract information from</param>
        /// <returns>last day of the month</returns>
        public static DateTime LastDayAndTimeOfMonth(DateTime datetime)
        {
            DateTime ret = FirstDayOfMonth(datetime);
            ret = ret.AddMonths(1);
            // One millisecond before the next month starts is the last instant of this month.
            return ret.AddMilliseconds(-1);
        }

        /// <summary>
        /// Force a current Culture.
        /// </summary>
        /// <param name="cultureInfo">Culture to set on the current thread.</param>
        /// <param name="cultureUIInfo">
        /// UI Culture to set on the current thread.
        /// </param>
        public static void SetCulture(CultureInfo cultureInfo, CultureInfo cultureUIInfo)
        {
            // Create specific culture needed and set the current thread culture
            try
            {
                // Setting the culture to null throws, and that exception is swallowed, so a failed
                // first set also skips setting the UI culture.
                Thread.CurrentThread.CurrentCulture = cultureInfo;

                Thread.CurrentThread.CurrentUICulture = cultureUIInfo;
            }
            catch { /* ignored*/ }
        }

        /// <summary>
        /// Determines whether a given class object namespace and class can
        /// be loaded as an assembly.
        /// </summary>
        /// <remarks>
        /// If you pass in FormClassname you get back a form instance. If you
        /// pass FormClassname as a full namespace classname it also works.
        /// You can pass both the path and the class as a fully qualified
        /// path/classname in one string("c:\temp\ns.dll"). Optionally you can
        /// also use Load-From with DLLPath parameter to point to the assembly.
        /// </remarks>
        /// <param name="assemblyName">
        /// Name and optionally Path of an assembly or a full path to a .NET assembly (.DLL).
        /// </param>
        /// <param name="DLLPath">optional parameter for the dll path location</param>
        /// <param name="className">
        /// Fully qualified Namespace.Classname to be loaded - no casting to the actual class occurs.
        /// </param>
        /// <returns>Object of the .NET type specified in className - returns null on failure.</returns>
        public static object GetAssembly(string DLLPath, string assemblyName, string className)
        {
            return GetAssembly(DLLPath, assemblyName, className, null);
        }

        /// <summary>
        /// Determines whether a given class object namespace and class can
        /// be loaded as an assembly.
        /// </summary>
        /// <remarks>
        /// If you pass in FormClassname you get back a form instance. If you
        /// pass FormClassname as a full namespace classname it also works.
        /// You can pass both the path and the class as a fully qualified
        /// path/classname in one string("c:\temp\ns.dll"). Optionally you can
        /// also use Load-From with DLLPath parameter to point to the assembly.
        /// </remarks>
        /// <param name="assemblyName">
        /// Name and optionally Path of an assembly or a full path to a .NET assembly (.DLL).
        /// </param>
        /// <param name="className">
        /// Fully qualified Namespace.Classname to be loaded - no casting to the actual class occurs.
        /// </param>
        /// <returns>Object of the .NET type specified in className - returns null on failure.</returns>
        public static object GetAssembly(string assemblyName, string className)
        {
            return GetAssembly(string.Empty, assemblyName, className, null);
        }

        /// <summary>
        /// Determines whether a given class object namespace and class can
        /// be loaded as an assembly.
        /// </summary>
        /// <remarks>
        /// If you pass in FormClassname you get back a form instance. If you
        /// pass FormClassname as a full namespace classname it also works.
        /// You can pass both the path and the class as a fully qualified
        /// path/classname in one string("c:\temp\ns.dll"). Optionally you can
        /// also use Load-From with DLLPath parameter to point to the assembly.
        /// </remarks>
        /// <param name="assemblyName">
        /// Name and optionally Path of an assembly or a full path to a .NET assembly (.DLL).
        /// </param>
        /// <param name="className">
        /// Fully qualified Namespace.Classname to be loaded - no casting to the actual class occurs.
        /// </param>
        /// <param name="args">Arguments to pass to the constructor. Can be null.</param>
        /// <returns>Object of the .NET type specified in className - returns null on failure.</returns>
        public static object GetAssembly(string assemblyName, string className, object[] args)
        {
            return GetAssembly(string.Empty, assemblyName, className, args);
        }

        /// <summary>
        /// Determines whether a given class object namespace and class can
        /// be loaded as an assembly.
        /// </summary>
        /// <remarks>
        /// If you pass in FormClassname you get back a form instance. If you
        /// pass FormClassname as a full namespace classname it also works.
        /// You can pass both the path and the class as a fully qualified
        /// path/classname in one string("c:\temp\ns.dll"). Optionally you can
        /// also use Load-From with DLLPath parameter to point to the assembly.
        /// </remarks>
        /// <param name="DLLPath">optional parameter for the dll path location</param>
        /// <param name="assemblyName">
        /// Name and optionally Path of an assembly or a full path to a .NET assembly (.DLL).
        /// </param>
        /// <param name="className">
        /// Fully qualified Namespace.Classname to be loaded - no casting to the actual class occurs.
        /// </param>
        /// <param name="args">Arguments to pass to the constructor. Can be null.</param>
        /// <returns>Object of the .NET type specified in className</returns>
        /// <example>
        /// Form loForm = GetAssembly("SomeLibrary.Assembly","SomeLibrary.Forms.Form1") as Form;
        /// loForm.Show();
        /// </example>
        public static object GetAssembly(string DLLPath, string assemblyName, string className, object[] args)
        {
            object result = null;

            try
            {
                string fullPath = DLLPath;

                if (!string.IsNullOrWhiteSpace(fullPath))
                {
                    // The separator is added only when a folder is given, so an empty DLLPath
                    // leaves assemblyName as the path, resolved against the working directory.
                    if (!fullPath.EndsWith(Path.DirectorySeparatorChar.ToString())) fullPath += Path.DirectorySeparatorChar;
                }
                fullPath += assemblyName;

                bool fileExists = false;

                if (!File.Exists(fullPath))
                {
                    // A ".dll" extension is tried only when the name has no extension. A name that
                    // already ends in .dll and is missing counts as not found.
                    if (!fullPath.ToLower().EndsWith(".dll"))
                    {
                        if (File.Exists(fullPath + ".dll"))
                        {
                            fullPath += ".dll";
                            fileExists = true;
                        }
                    }
                }
                else fileExists = true;

                // When nothing is found and no folder was given, the search is retried once in
                // this library's own folder. The folder is then non-blank, so the retry cannot
                // repeat.
                if (!fileExists && string.IsNullOrWhiteSpace(DLLPath))
                {
                    var executing_assembly_location = Assembly.GetExecutingAssembly().Location;
                    DLLPath = Path.GetDirectoryName(executing_assembly_location);
                    return GetAssembly(DLLPath, assemblyName, className, args);
                }
                if (!fileExists) return null;

                Assembly loAssembly = Assembly.LoadFrom(fullPath);

                if (loAssembly != null && !string.IsNullOrWhiteSpace(className))
                {
                    var culture = Thread.CurrentThread.CurrentCulture;
                    // The third argument, true, makes the type name match ignore case.
                    // BindingFlags.CreateInstance alone adds no Public or Instance flags.
                    result = loAssembly.CreateInstance(className, true, BindingFlags.CreateInstance, null, args, culture, null);

                    if (result == null)
                    {
                        // GetTypes throws ReflectionTypeLoadException if any type cannot load, and
                        // that ends in the catch below as null.
                        var types = loAssembly.GetTypes();
                        foreach (var type in types)
                        {
                            // Matching by short Name lets a caller pass "Form1" without its
                            // namespace. The first type returned wins if two namespaces share that
                            // name.
                            if (type.Name == className || type.FullName == className)
                            {
                                result = loAssembly.CreateInstance(type.FullName, true, BindingFlags.CreateInstance, null, args, culture, null);
                                break;
                            }
                        }

                        if (result != null) return result;

                        // This last try uses the parameterless constructor and ignores args.
                        result = loAssembly.CreateInstance(className);
                    }
                    if (result != null)
                    {
                        return result;
                    }
                }
                else
                    if (loAssembly != null)
                        return loAssembly;
                
            }
            catch(Exception exxx)
            {
                Debug.WriteLine(exxx.Message);
                return null;
            }

            return null;
        }

        /// <summary>
        /// Get Assembly information for the
        /// assembly properties.
        /// </summary>
        /// <param name="asm">assembly object to get attribute from</param>
        /// <param name="assemblyAttribute">
        /// Properties Object you would like to create. Use:
        /// AssemblyConfigurationAttribute
        /// AssemblyCompanyAttribute
        /// AssemblyCopyrightAttribute
        /// AssemblyDefaultAliasAttribute
        /// AssemblyDelaySignAttribute
        /// AssemblyDescriptionAttribute
        /// AssemblyFileVersionAttribute
        /// AssemblyInformationalVersionAttribute
        /// AssemblyKeyFileAttribute
        /// AssemblyKeyNameAttribute
        /// AssemblyProductAttribute
        /// AssemblyTitleAttribute
        /// AssemblyTrademarkAttribute
        /// AssemblyVersionAttribute
        /// </param>
        /// <returns>assembly object type empty if failed.</returns>
        public static object GetAssemblyAttribute(this Assembly asm, object assemblyAttribute)
        {
            // Only the runtime type of assemblyAttribute is used, so any instance of that
            // attribute class works as a key.
            object[] attributes = asm.GetCustomAttributes(assemblyAttribute.GetType(), true);
            int cnt = attributes.Length;
            // The null test comes after Length is read, so it never changes the result.
            if ((attributes != null) && cnt > 0)
            {
                return attributes[0];
            }

            return null;
        }

        /// <summary>
        /// Get the global assembly guid for an assembly.
        /// </summary>
        /// <param name="asm">Assembly object</param>
        /// <returns>
        /// TClass - either returns GUID.Empty if not found or the GUID value.
        /// </returns>
        public static Guid GetAssemblyGUID(this Assembly asm)
        {
            Guid guid = Guid.Empty;

            // This reads the GuidAttribute declared in the assembly, if any.
            if (asm != null)
            {
                object[] attrs = asm.GetCustomAttributes(typeof(GuidAttribute), false);
                if (attrs.Length > 0) guid = new Guid(((GuidAttribute)attrs[0]).Value);
            }

            return guid;
        }

        #endregion

        #region Conversions

        /// <summary>
        /// Serializes the string as a UTF-16 string then to Base64 encoded binary
        /// </summary>
        /// <param name="source_string">string to serialize as a UTF-16 Base64 string</param>
        /// <param name="default_value">Used if the parameter sourceString is empty</param>
        /// <returns>Base64 string version of the string passed in</returns>
        public static string StringToUTF16Base64StringNonEmpty(string source_string, string default_value)
        {
            // Only null or zero length gets the default. Whitespace is encoded as given, and a
            // null default throws from GetBytes.
            if (source_string == null || source_string.Length == 0) source_string = default_value;
            // Encoding.Unicode is little-endian UTF-16 with no byte order mark, 2 bytes per char.
            // For example, "ab" becomes 4 bytes and 8 Base64 characters.
            byte[] bytes = Encoding.Unicode.GetBytes(source_string);
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// Serializes any string into a UTF-16 then to a Base64 encoded binary string.
        /// </summary>
        /// <param name="source_string">string to be serialized</param>
        /// <returns>Base64 encoded binary string.</returns>
        public static string StringToUTF16Base64String(string source_string)
        {
            // A null input throws ArgumentNullException from GetBytes.
            byte[] bytes = Encoding.Unicode.GetBytes(source_string);
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// Serializes any string into a UTF8 then to a Base64 encoded binary string.
        /// </summary>
        /// <param name="source_string">string to be serialized</param>
        /// <returns>Base64 encoded binary string.</returns>
        public static string StringToBase64String(string source_string)
        {
            // This is the same as StringToUTF8Base64String except that here null throws instead of
            // giving an empty string.
            byte[] bytes = Encoding.UTF8.GetBytes(source_string);
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// Serializes any string into a UTF8 then to a Base64 encoded binary string.
        /// </summary>
        /// <param name="source_string">string to be serialized</param>
        /// <returns>Base64 encoded binary string.</returns>
        public static string StringToUTF8Base64String(string source_string)
        {
            // Unlike the other encoders, whitespace-only input also returns an empty string, so "
            // " does not round-trip.
            if (string.IsNullOrWhiteSpace(source_string)) return string.Empty;
            byte[] bytes = Encoding.UTF8.GetBytes(source_string);
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// Serializes any string into a UTF8 then to a Base64 encoded binary string.
        /// </summary>
        /// <param name="source_string">string to be serialized</param>
        /// <param name="default_value">Used if the parameter sourceString is empty</param>
        /// <returns>Base64 encoded binary string.</returns>
        public static string StringToUTF8Base64StringNonEmpty(string source_string, string default_value)
        {
            if (source_string == null || source_string.Length == 0) source_string = default_value;
            byte[] bytes = Encoding.UTF8.GetBytes(source_string);
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// decodes a utf-16 base64 encoded string.  The source string is UTF16 so in order to decode it returns
        /// UTF-16 (Unicode) string.
        /// </summary>
        /// <remarks>
        /// if you need to encode a UTF-8 string that contains extended characters (umlauts?) use
        /// StringFromUTF8Bytes. Base64 encodes accordingly, but the decoding has to also be
        /// UTF-8.
        /// </remarks>
        /// <param name="encoded_string">a base-64 encoded string to convert to a .NET string</param>
        /// <returns>The decoded string or empty string - "" if an error occurred</returns>
        public static string StringFromUTF16Base64String(string encoded_string)
        {
            // *** decode
            string retVal = string.Empty;
            try
            {
                // Malformed Base64 or null throws, and the catch turns that into an empty string,
                // so errors cannot be told apart from an encoded empty string.
                byte[] bytes = Convert.FromBase64String(encoded_string);
                // Decoding must match the encoder. UTF-8 bytes read as UTF-16 give garbled text
                // rather than an error.
                retVal = Encoding.Unicode.GetString(bytes);
            }
            catch(Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Decodes a Base64 Encoded Non-Unicode string. This is used to decode
        /// content that was UTF-8 or binary encoded.
        /// </summary>
        /// <remarks>
        /// if you need to encode a UTF-8 string that contains extended characters (umlauts?) use
        /// StringFromUTF8Bytes. Base64 encodes accordingly, but the decoding has to also be
        /// UTF-8. Obvious, but worth mentioning. The 16 bit  version should be reserved for
        /// ActualUnicode strings (the extended string type for non-Latin1 languages).
        /// </remarks>
        /// <param name="encoded_string">an encoded Base64 string</param>
        /// <returns>returns a decoded string or empty if the String is not a valid encoded BASE64 string</returns>
        public static string StringFromBase64String(string encoded_string)
        {
            string retVal = string.Empty;
            // *** decode
            try
            {
                byte[] bytes = Convert.FromBase64String(encoded_string);
                // Invalid UTF-8 sequences do not throw. They are replaced with U+FFFD.
                retVal = Encoding.UTF8.GetString(bytes);
            }
            catch(Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            return retVal;
        }

        /// <summary>
        /// Escape a string so it doesn't break (f.ex. HTML or XML) and work
        /// with language constructs that use escape chars ('\' in C-languages for ex.)
        /// </summary>
        /// <remarks>
        /// .NET automatically escapes attribute values, so passing in an already
        /// escaped value for some data will cause that escaped characters to
        /// double-escape.
        /// </remarks>
        /// <param name="unescaped_string">String to fix for escape chars</param>
        /// <returns>escaped string</returns>
        public static string EscapeString(string unescaped_string)
        {
            // This replaces & < > " and ' with XML entities, and a null input returns null.
            return SecurityElement.Escape(unescaped_string);
        }

        #endregion
    }
}
