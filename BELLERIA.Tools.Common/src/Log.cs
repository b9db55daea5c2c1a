/*
 * Writes colored lines to the console: each level helper picks a foreground color and passes the
 * text to log, which applies that color for a single WriteLine and then puts the previous color
 * back.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace BELLERIA.Tools.Common
{
    public static class Log
    {
        private static Encoding encodindg = Encoding.UTF8;

        public static Encoding logEncoding
        {
            get { return encodindg; }
            set
            {
                encodindg = value;
                // The setter applies the encoding to the console at once, so it takes effect for
                // all later output.
                Console.OutputEncoding = encodindg;
            }
        }

        public static void logInfo(string msg)
        {
            log(msg, ConsoleColor.White);
        }

        public static void logSuccess(string msg)
        {
            log(msg, ConsoleColor.Green);
        }


        /// <summary>
        /// ошибка
        /// </summary>
        public static void logError(List<string> messages, Exception ex = null)
        {
            // Each message is printed as its own red line in list order; an empty list prints
            // nothing.
            foreach (string msg in messages)
            {
                logError(msg);
            }
        }


        /// <summary>
        /// ошибка
        /// </summary>
        /// <param name="msg">текст ошибки</param>       
        /// <param name="ex">Исключение</param>
        public static void logError(string msg, Exception ex = null)
        {
            log(msg, ConsoleColor.Red);
        }

        /// <summary>
        /// ошибка
        /// </summary>
        /// <param name="ex">Исключение</param>
        public static void logError(Exception ex = null)
        {
            // With a null exception, ex?.Message is null and WriteLine prints an empty red line.
            log(ex?.Message, ConsoleColor.Red);
        }

        public static void logWarning(string msg)
        {
            log(msg, ConsoleColor.Yellow);
        }

        public static void log(string msg, ConsoleColor clr)
        {
            // The current color is saved so that later output is not left in this line's color.
            ConsoleColor oldclr = Console.ForegroundColor;
            Console.ForegroundColor = clr;
            Console.WriteLine(msg);
            Console.ForegroundColor = oldclr;
        }
    }
}
