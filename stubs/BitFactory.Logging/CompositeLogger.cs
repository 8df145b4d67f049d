// Stand-in for the BitFactory.Logging library, which no package registry serves: only what
// Dorvinex's AldatorLog calls, written from those calls.
using System.Collections.Generic;

namespace BitFactory.Logging
{
    /// <summary>
    /// Hands each entry it takes to every logger it holds, formatted by its own Formatter; each
    /// logger applies its own threshold.
    /// </summary>
    public class CompositeLogger : Logger
    {
        private readonly Dictionary<string, Logger> _Loggers = new Dictionary<string, Logger>();

        public void AddLogger(string name, Logger logger)
        {
            _Loggers[name] = logger;
        }

        protected override void Write(LogEntry entry, LogEntryFormatter formatter)
        {
            foreach (Logger logger in _Loggers.Values)
            {
                logger.Log(entry, formatter);
            }
        }
    }
}
