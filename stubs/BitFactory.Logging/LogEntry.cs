// Stand-in for the BitFactory.Logging library, which no package registry serves: only what
// Dorvinex's AldatorLog calls, written from those calls.
using System;

namespace BitFactory.Logging
{
    /// <summary>
    /// One logged message with its time, application and severity.
    /// </summary>
    public class LogEntry
    {
        public readonly DateTime Time = DateTime.Now;
        public readonly string Application;
        public readonly LogSeverity Severity;
        public readonly string Message;

        public LogEntry(string application, LogSeverity severity, string message)
        {
            Application = application;
            Severity = severity;
            Message = message;
        }
    }
}
