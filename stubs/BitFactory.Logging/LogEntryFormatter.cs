// Stand-in for the BitFactory.Logging library, which no package registry serves: only what
// Dorvinex's AldatorLog calls, written from those calls.
namespace BitFactory.Logging
{
    /// <summary>
    /// Turns an entry into one line: its time in FormatString (a DateTime format), the
    /// application, the severity and the message.
    /// </summary>
    public class LogEntryFormatter
    {
        public string FormatString = "G";

        public string Format(LogEntry entry)
        {
            return entry.Time.ToString(FormatString) + " [" + entry.Application + "] " + entry.Severity + ": " + entry.Message;
        }
    }
}
