/*
 * Appends lines stamped with the time of day to log.txt in the application's base directory. Debug
 * and Fatal both go through DebugFormat and write identical lines.
 */
using System;
using System.IO;

namespace InfoCenter.Agent.Helpers
{
    internal static class Logger
    {
        private static string FullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"log.txt");
        private static readonly object Sync = new object();

        public static void Debug(string str)
        {
            DebugFormat("{0}", str);
        }

        public static void DebugFormat(string str, params object[] args)
        {
            // The file is opened per call, one thread at a time.
            lock (Sync)
            using (StreamWriter w = File.AppendText(FullPath))
            {
                // The message passes through String.Format, so braces in it must be escaped; Debug
                // and Fatal avoid this by supplying "{0}" as the format.
                w.WriteLine("{0}: {1}", DateTime.Now.ToLongTimeString(), String.Format(str, args));
            }
        }

        public static void Fatal(string str)
        {
            DebugFormat("{0}", str);
        }
    }
}
