/*
 * Passes each log call on to every ILogger in the list, in list order, with the level given as an
 * upper-case name.
 */
using System.Collections.Generic;
using torneTec.SetupGen.PreMastersetup.Core.Interfaces;

namespace torneTec.SetupGen.PreMastersetup.Core.Implementation
{
    /// <summary>
    /// Hands each call on to every logger it was given.
    /// </summary>
    public class PreMsLogger : IPreMsLogger
    {
        private readonly List<ILogger> loggers;

        public PreMsLogger(List<ILogger> loggers)
        {
            this.loggers = loggers;
        }

        public void Info(string message) { Log("INFO", message); }
        public void Debug(string message) { Log("DEBUG", message); }
        public void Warn(string message) { Log("WARN", message); }
        public void Error(string message) { Log("ERROR", message); }
        public void Trace(string message) { Log("TRACE", message); }

        /// <summary>
        /// The list is kept by reference, so loggers added to it later receive lines too; an
        /// exception from one logger keeps the later ones from getting that line.
        /// </summary>
        private void Log(string level, string message)
        {
            foreach(ILogger logger in loggers)
            {
                logger.Log(level, message);
            }
        }
    }
}
