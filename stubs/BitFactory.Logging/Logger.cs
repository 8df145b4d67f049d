// Stand-in for the BitFactory.Logging library, which no package registry serves: only what
// Dorvinex's AldatorLog calls, written from those calls.
namespace BitFactory.Logging
{
    /// <summary>
    /// Base of every logger: an entry below SeverityThreshold is dropped, one at or above it is
    /// formatted and written.
    /// </summary>
    public abstract class Logger
    {
        public string Application;
        public LogSeverity SeverityThreshold = LogSeverity.Debug;
        public readonly LogEntryFormatter Formatter = new LogEntryFormatter();

        public void LogDebug(string message) { Log(LogSeverity.Debug, message); }

        public void LogInfo(string message) { Log(LogSeverity.Info, message); }

        public void LogStatus(string message) { Log(LogSeverity.Status, message); }

        public void LogWarning(string message) { Log(LogSeverity.Warning, message); }

        public void LogError(string message) { Log(LogSeverity.Error, message); }

        public void LogFatal(string message) { Log(LogSeverity.Fatal, message); }

        private void Log(LogSeverity severity, string message)
        {
            Log(new LogEntry(Application, severity, message), Formatter);
        }

        /// <summary>
        /// Takes the entry if it reaches the threshold, to be formatted by the given formatter.
        /// </summary>
        internal void Log(LogEntry entry, LogEntryFormatter formatter)
        {
            if (entry.Severity >= SeverityThreshold)
            {
                Write(entry, formatter);
            }
        }

        protected abstract void Write(LogEntry entry, LogEntryFormatter formatter);
    }
}
