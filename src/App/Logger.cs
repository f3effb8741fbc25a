/*
 * Writes timestamped lines to a log file whose path joins two string-table entries around the
 * upper-cased AppConfig.FooterText. The shared AppendMode flag makes the first write of a run
 * replace the file and every later write append to it.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

using App.Controls;

namespace App
{
    internal static class Logger
    {
        internal static bool AppendMode = false;

        /// <summary>
        /// Failures to open or write the file are swallowed, and AppendMode is still switched on
        /// afterwards, even after a failed write.
        /// </summary>
        internal static void WriteLog(string c, string d = "")
        {
            StreamWriter writer = null;
            string message = c;
            if (d.Length != 0)
            {
                message = message + Localization.StringTable.CachedString249() + d;
            }
            try
            {
                writer = new StreamWriter(Localization.StringTable.CachedString399() + AppConfig.FooterText.ToUpper() + Localization.StringTable.CachedString400(), AppendMode);
                writer.WriteLine(MyServices.Computer.Clock.LocalTime.ToString() + Localization.StringTable.CachedString401() + message);
            }
            catch (Exception)
            {
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
            AppendMode = true;
        }

        /// <summary>
        /// Prefixes the message with the path Utilities.BuildObjectPath builds for c; unlike
        /// WriteLog it catches no errors, so a failure propagates and leaves AppendMode unchanged.
        /// </summary>
        internal static void WriteObjectLog(object c, string d, string e = "")
        {
            string message = Utilities.BuildObjectPath(RuntimeHelpers.GetObjectValue(c)) + Localization.StringTable.CachedString271() + d;
            if (e.Length != 0)
            {
                message = message + Localization.StringTable.CachedString249() + e;
            }
            StreamWriter writer = new StreamWriter(Localization.StringTable.CachedString399() + AppConfig.FooterText.ToUpper() + Localization.StringTable.CachedString400(), AppendMode);
            writer.WriteLine(MyServices.Computer.Clock.LocalTime.ToString() + Localization.StringTable.CachedString401() + message);
            writer.Close();
            AppendMode = true;
        }
    }
}
