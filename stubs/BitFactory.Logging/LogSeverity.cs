// Stand-in for the BitFactory.Logging library, which no package registry serves: only what
// Dorvinex's AldatorLog calls, written from those calls.
namespace BitFactory.Logging
{
    /// <summary>
    /// Severities in rising order; a logger takes an entry at or above its threshold.
    /// </summary>
    public enum LogSeverity
    {
        Debug,
        Info,
        Status,
        Warning,
        Error,
        Fatal
    }
}
