/*
 * Appends timestamped lines to a log file whose path comes from the appSettings key logFile,
 * through one shared instance exposed by Current. Write and WriteError read the configuration on
 * every call, insert today's date into the file name and hand the line to the synchronized
 * fileWrite. Write logs only when logMode is set to something other than "1", while WriteError
 * logs whenever a file is configured. Any exception while logging is discarded, so callers never
 * see one.
 */
using System.IO;
using System.Configuration;
using System.Runtime.CompilerServices;

namespace Logger
{
    public class LoggerWriter
    {
        private static LoggerWriter currentInstance = new LoggerWriter();
        private static string logFileKey = "logFile";
        private static string logModeKey = "logMode";
        private static string logModeAll = "0";
        private static string logModeErrors = "1";

        public static LoggerWriter Current
        {            
            get { return currentInstance; }
        }

        // Synchronized: the file is opened for one writer at a time, so threads logging at once
        // take turns.
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void fileWrite(string log, string type, string message)
        {
            FileStream fileStream = null;
            if (File.Exists(log))
            {
                fileStream = File.Open(log, FileMode.Append);
            }
            else
            {
                fileStream = File.Create(log);
            }
            // Disposing closes the file even when the write fails.
            using (TextWriter textWriter = new StreamWriter(fileStream))
            {
                textWriter.WriteLine(type + " | " + System.DateTime.Now.ToString() + " | " + message);
            }
        }

        private static string datedFileName(string logFile)
        {
            int dot = logFile.LastIndexOf('.');
            // The date goes before the extension only if the last dot follows the last slash or
            // backslash, so "app.txt" becomes "app" plus yyyy-MM-dd plus ".txt", giving one file
            // per day. "app" or "my.logs\app" has no dot after the separator and stays unchanged.
            if (dot > logFile.LastIndexOfAny(new[] { '\\', '/' }))
            {
                logFile = logFile.Insert(dot, System.DateTime.Now.ToString("yyyy-MM-dd"));
            }
            return logFile;
        }

        public void Write(string message)
        {
            try
            {
                string logMode = logModeErrors; // Only for errors
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings[logModeKey]))
                {
                    logMode = ConfigurationManager.AppSettings[logModeKey];
                }

                // A missing or empty logMode falls back to "1", so messages are skipped by
                // default; any other value, not only "0", lets them through.
                if (logMode == logModeErrors)
                {
                    return; // Only for errors  
                }


                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings[logFileKey]))
                {
                    string logFile = ConfigurationManager.AppSettings[logFileKey];
                    logFile = datedFileName(logFile);
                    fileWrite(logFile, "Message", message);
                }
            }
            catch
            {
            }
        }

        public void WriteError(string message)
        {
            try
            {
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings[logFileKey]))
                {
                    string logFile = ConfigurationManager.AppSettings[logFileKey];
                    logFile = datedFileName(logFile);
                    // The two trailing spaces pad "Error" to the seven characters of "Message", so
                    // the columns line up.
                    fileWrite(logFile, "Error  ", message);
                }
            }
            catch
            {
            }
        }
    }
}
