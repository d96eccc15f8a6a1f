/*
 * Last-resort handler for exceptions no other code caught. It appends a timestamped error entry to
 * a log file in a fixed folder under the user's temp path. The entry holds the message, source and
 * stack trace of the exception and of each inner exception. It then writes a short pointer to that
 * file on standard error.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace torneTec.SetupGen.PreMastersetup.SetupGui.Exceptions
{
    // see http://msdn.microsoft.com/en-us/library/8aw3y7t8.aspx for details about unhandled exceptions


    internal static class UnhandledExceptions
    {
        /// <summary>
        /// Handles all exceptions that are not handled by the inner logic
        /// </summary>
        public static void HandleUnknownException(object sender, UnhandledExceptionEventArgs args)
        {
            // ExceptionObject is typed as object, so it is cast here to reach Message, Source and
            // StackTrace.
            Exception exception = (Exception)args.ExceptionObject;
            string tornetecInstallTempPath = Path.Combine(Path.GetTempPath(), "torneTecMasterSetup");
            
            // The folder must exist before StreamWriter can create the log file inside it.
            if (!Directory.Exists(tornetecInstallTempPath)){
                Directory.CreateDirectory(tornetecInstallTempPath);
            }
            string logFilePath = Path.Combine(tornetecInstallTempPath, "torneTec_PreMastersetup.log");
            // Invariant culture keeps the timestamp format the same whatever the machine's
            // regional settings are.
            string loggingEntryMessage = DateTime.Now.ToString(CultureInfo.InvariantCulture)
                                + " ERROR torneTec.PreMastersetup: Execution ended with error";
            // Append mode adds to an existing log instead of overwriting entries from earlier
            // runs.
            using(TextWriter tw = new StreamWriter(logFilePath, true, Encoding.UTF8))
            {
                tw.WriteLine(loggingEntryMessage);
                // Walks the InnerException chain outermost first, so a wrapper around one inner
                // exception yields two message, source and trace blocks.
                for(Exception ex = exception; ex != null; ex = ex.InnerException)
                {
                    tw.Write("Error message : "); tw.WriteLine(ex.Message);
                    tw.Write("Error source  : "); tw.WriteLine(ex.Source);
                    tw.Write("Stack trace   : "); tw.WriteLine(ex.StackTrace);
                }
                tw.WriteLine();
                tw.WriteLine("torneTec Setup will be closed.");
                tw.Close();
            }

            Console.Error.WriteLine(loggingEntryMessage);
            Console.Error.WriteLine("See log file \"" + logFilePath + "\" for details");
        }
    }
}
