// Stand-in for the BitFactory.Logging library, which no package registry serves: only what
// Dorvinex's AldatorLog calls, written from those calls.
using System.Net.Mail;

namespace BitFactory.Logging
{
    /// <summary>
    /// Sends each entry it takes as a mail through the given client.
    /// </summary>
    public class EmailLogger : Logger
    {
        private readonly SmtpClient _Client;
        private readonly string _From;
        private readonly string _To;
        private readonly string _Subject;

        public EmailLogger(SmtpClient client, string from, string to, string subject)
        {
            _Client = client;
            _From = from;
            _To = to;
            _Subject = subject;
        }

        protected override void Write(LogEntry entry, LogEntryFormatter formatter)
        {
            _Client.Send(_From, _To, _Subject, formatter.Format(entry));
        }
    }
}
