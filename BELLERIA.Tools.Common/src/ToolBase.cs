/*
 * Holds the base for command-line tools: startLog starts a shared stopwatch and prints a start
 * banner with the directory and assembly version, and endLog stops it and prints the elapsed time.
 * endLog needs a prior startLog because only startLog assigns the stopwatch.
 */
using System;
using System.Reflection;
using System.Text;
using System.Diagnostics;
using System.IO;

namespace BELLERIA.Tools.Common
{
    public interface ITool
    {
        Boolean Execute(String[] args);
    }

    public abstract class ToolBase : ITool
    {
        private static Stopwatch sw;

        public static void startLog(System.Reflection.Assembly asm)
        {
            sw = Stopwatch.StartNew();

            Log.logEncoding = Encoding.UTF8;
            Log.logWarning($"{DateTime.Now} {asm.GetName().Name} start");
            Log.logInfo($"Current directory: {Directory.GetCurrentDirectory()}");
            Log.logWarning($"Version: {ToolVersion(asm)}");
        }

        public static void endLog(System.Reflection.Assembly asm)
        {
            sw.Stop();
            Log.logInfo(String.Format("Elapsed time: {0}", sw.Elapsed));
            Log.logWarning($"{DateTime.Now} {asm.GetName().Name} stop");
        }

        public static String ToolVersion(System.Reflection.Assembly asm)
        {
            String result = String.Empty;
            // default(Assembly) is null, so a null assembly gives an empty version string.
            if (asm != default(Assembly))
            {
                result = asm.GetName().Version.ToString();
            }
            return result;
        }


        public abstract Boolean Execute(String[] args);
    }
}
