using System;
using System.Globalization;
using System.IO;
using System.Text;
using torneTec.SetupGen.PreMastersetup.Core.Constants;
using torneTec.SetupGen.PreMastersetup.Core.Interfaces;

namespace torneTec.SetupGen.PreMastersetup.Core.Implementation
{
    /// <summary>
    /// Appends one line a call to the log file in the temp folder, in the crash log's line format.
    /// </summary>
    public class PlainTextLogger : ILogger
    {
        // Callbacks arrive on worker threads too, so the writes are serialized.
        private static readonly object fileLock = new object();
        private readonly string logFilePath;

        public PlainTextLogger()
        {
            string logFolder = Path.Combine(Path.GetTempPath(), DsPreMsConstants.LogFolderName);
            Directory.CreateDirectory(logFolder);
            logFilePath = Path.Combine(logFolder, DsPreMsConstants.LogFileName);
        }

        public void Log(string level, string message)
        {
            string line = DateTime.Now.ToString(CultureInfo.InvariantCulture) + " " + level
                          + " torneTec.PreMastersetup: " + message + Environment.NewLine;
            lock(fileLock)
            {
                File.AppendAllText(logFilePath, line, Encoding.UTF8);
            }
        }
    }
}
