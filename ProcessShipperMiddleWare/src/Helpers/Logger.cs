using System;
using System.Configuration;
using System.IO;

namespace ProcessShipperMiddleWare.Helpers
{
    /// <summary>
    /// Central logging utility.
    /// Log path is read from the LogPath app setting; when it is missing,
    /// a Logs folder under the application base directory is used.
    /// The directory is created if it does not already exist.
    /// File name format: [prefix]_YYYY-MM-DD.log
    /// Writing to the log file is best-effort — a failure here must never
    /// block or fail the main request pipeline.
    /// </summary>
    public static class Logger
    {
        public static void Log(string message, string filePrefix = "Log")
        {
            try
            {
                // A missing LogPath setting falls back to a Logs folder beside the application,
                // which must be writable for logs to appear.
                string logDir = ConfigurationManager.AppSettings["LogPath"]
                                ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");

                if (!Directory.Exists(logDir))
                {
                    Directory.CreateDirectory(logDir);
                }

                // File names use local time, so a new file starts at local midnight and all
                // entries for one local day share a file.
                string fileName = Path.Combine(logDir, $"{filePrefix}_{DateTime.Now:yyyy-MM-dd}.log");
                string logMessage = $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}] {message}{Environment.NewLine}";
                // Concurrent requests append to the same file. An append that fails because the
                // file is in use is dropped silently by the catch.
                File.AppendAllText(fileName, logMessage);
            }
            catch (Exception)
            {
                // Logging must never impact the operational pipeline.
                // Failures are intentionally swallowed here.
            }
        }
    }
}
