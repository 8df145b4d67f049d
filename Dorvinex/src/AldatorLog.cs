/*
 * Wraps a composite logger that passes each message to two sinks: a file named Events.Log in the
 * given directory and an email logger. Both are tagged with the source name. Each public method
 * passes its message on at the matching severity.
 */
using System.Diagnostics;
using System.IO;
using BitFactory.Logging;
using System.Net.Mail;


namespace Dorvinex
{
    public class AldatorLog
    {
        private readonly CompositeLogger _Logger = new CompositeLogger();
        private readonly string _Source;
        private readonly Logger _EmailLogger;
        private readonly Logger _FileLogger;

        public AldatorLog(string directory, string source)
        {
            _Source = source;
            _FileLogger = new FileLogger(Path.Combine(directory, "Events.Log"));
            // Each sink filters by its own threshold: Info for the file and Fatal for email.
            _FileLogger.SeverityThreshold = LogSeverity.Info;
            _FileLogger.Application = _Source;

            // The sender name is built from the source name, and the SmtpClient is created with
            // default settings.
            _EmailLogger = new EmailLogger(new SmtpClient(), _Source + "@mail.example", "alerts@mail.example", _Source);
            _EmailLogger.SeverityThreshold = LogSeverity.Fatal;
            _EmailLogger.Application = _Source;
            _Logger.AddLogger("file", _FileLogger);
            _Logger.AddLogger("email", _EmailLogger);
            _Logger.Formatter.FormatString = "F";
            _Logger.Application = _Source;
        }
        public void Error(string message)
        {
            _Logger.LogError(message);
        }

        public void Warning(string message)
        {
            _Logger.LogWarning(message);
        }

        public void Info(string message)
        {
            _Logger.LogInfo(message);
        }

        public void Debug(string message)
        {
            _Logger.LogDebug(message);     
        }

        public void Status(string message)
        {
            _Logger.LogStatus(message);
        }

        public void Fatal(string message)
        {
            _Logger.LogFatal(message);
        }

    }
}
