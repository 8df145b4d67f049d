// Stand-in for the BitFactory.Logging library, which no package registry serves: only what
// Dorvinex's AldatorLog calls, written from those calls.
using System;
using System.IO;

namespace BitFactory.Logging
{
    /// <summary>
    /// Appends each entry it takes to a file as one line.
    /// </summary>
    public class FileLogger : Logger
    {
        private readonly string _Path;

        public FileLogger(string path)
        {
            _Path = path;
        }

        protected override void Write(LogEntry entry, LogEntryFormatter formatter)
        {
            File.AppendAllText(_Path, formatter.Format(entry) + Environment.NewLine);
        }
    }
}
