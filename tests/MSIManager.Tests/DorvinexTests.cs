/*
 * Exercises Dorvinex through its public calls: the severity-filtered log file and the fatal mail,
 * trace output routed to the debug level, second counts to DateTime and back, saving and opening
 * configuration, lenient string conversion, byte serialization and inclusive range checks. Tests
 * that change process-wide state put it back in a finally block: trace listeners, an environment
 * variable, the current culture or RangeChecker.ThrowException.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using Dorvinex;
using netDumbster.smtp;
using Xunit;
using Configuration = Dorvinex.Configuration;

namespace MSIManager.Tests
{
    /// <summary>
    /// What the library does, as a caller uses it.
    /// </summary>
    public class DorvinexTests
    {
        /// <summary>
        /// Has no [Serializable] attribute, so ObjectToByteArray gives null for it.
        /// </summary>
        private class NotSerializable
        {
        }

        [Fact]
        public void AldatorLogWritesInfoAndAboveAndMailsFatal()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Ui.Folder, "log")).FullName;
            // The server receives the mail that Fatal sends; disposing it stops the server.
            using (SimpleSmtpServer server = SimpleSmtpServer.Start(2526))
            {
                var log = new AldatorLog(folder, "tests");
                log.Debug("debug");
                log.Info("info");
                log.Status("status");
                log.Warning("warning");
                log.Error("error");
                log.Fatal("fatal");

                string[] lines = File.ReadAllLines(Path.Combine(folder, "Events.Log"));
                // Cutting each line after its first "] " leaves "Severity: message"; Debug is
                // missing because it falls below the file's threshold.
                Assert.Equal(new[] { "Info: info", "Status: status", "Warning: warning", "Error: error", "Fatal: fatal" }, Array.ConvertAll(lines, line => line.Substring(line.IndexOf("] ") + 2)));
                Assert.All(lines, line => Assert.StartsWith(DateTime.Now.ToString("D") + " ", line));
                // Only the Fatal entry is mailed, with the application name as the subject and in
                // the sender address.
                SmtpMessage mail = Assert.Single(server.ReceivedEmail);
                Assert.Equal("tests@mail.example", mail.FromAddress.ToString());
                Assert.Equal("tests", mail.Headers["Subject"]);
                Assert.EndsWith("[tests] Fatal: fatal", mail.MessageParts[0].BodyData.Trim());
            }
        }

        [Fact]
        public void AssertHandlerHandsTraceOutputToTheDebugLogAndGoesOn()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Ui.Folder, "trace")).FullName;
            var handler = new AssertHandler(new AldatorLog(folder, "tests"));
            Trace.Listeners.Add(handler);
            try
            {
                Trace.Write("written");
                Trace.WriteLine("line");
            }
            finally
            {
                Trace.Listeners.Remove(handler);
            }
            // Trace output reaches the log only at Debug, which stays out of Events.Log, so no
            // file appears and the writes don't throw.
            Assert.False(File.Exists(Path.Combine(folder, "Events.Log")));
        }

        [Fact]
        public void AldatorTimeCountsWholeSecondsFrom2000()
        {
            Assert.Equal(new DateTime(2000, 1, 1), new AldatorTime(0).ToDotNetDateTime());
            Assert.Equal(new DateTime(2000, 1, 2, 0, 0, 5), AldatorTime.GetDotNetTime(86405));
            // 86405 is one day (86400) plus 5 seconds; the 999 milliseconds are dropped, so only
            // whole seconds count.
            Assert.Equal(86405, AldatorTime.GetAldatorTime(new DateTime(2000, 1, 2, 0, 0, 5, 999)));
        }

        [Fact]
        public void ConfigurationOpensWhatWasSavedAndThrowsBeforeAnySave()
        {
            // Isolated storage lies in the user's configuration folder: a new one has no save.
            string home = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateDirectory(Path.Combine(Ui.Folder, "config")).FullName);
            try
            {
                // A fresh configuration folder has nothing saved, so Open throws an IOException or
                // a subtype.
                Assert.ThrowsAny<IOException>(() => Configuration.Open());
                new Configuration().Save();
                Assert.IsType<Configuration>(Configuration.Open());
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            }
        }

        [Fact]
        public void ContainerConverterGivesZeroForWhatDoesNotParse()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Invariant culture fixes '.' as the decimal separator, so "-1.5" parses the same on
            // every machine.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                string[] values = { "2", "-1.5", "x" };
                Assert.Equal(new[] { 2, -1.5, 0 }, new List<string>(values).ToDoubleArray());
                Assert.Equal(new[] { 2, -1.5, 0 }, values.ToDoubleArray());
                Assert.Equal(new[] { 2f, -1.5f, 0 }, values.ToFloatArray());
                // "-1.5" is no integer, so like "x" it becomes 0.
                Assert.Equal(new[] { 2, 0, 0 }, new List<string>(values).ToIntArray());
                Assert.Equal(new[] { 2, 0, 0 }, values.ToIntArray());
                // -1 and 4294967296, one above uint.MaxValue, also become 0.
                Assert.Equal(new uint[] { 2, 0, 0, 0 }, new[] { "2", "-1", "x", "4294967296" }.ToUintArray());
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ObjectByteArrayConverterGivesNullForWhatItCannotConvert()
        {
            byte[] bytes = ObjectByteArrayConverter.ObjectToByteArray(new[] { "a", "b" });
            Assert.Equal(new[] { "a", "b" }, ObjectByteArrayConverter.ByteArrayToObject(bytes));
            Assert.Null(ObjectByteArrayConverter.ObjectToByteArray(new NotSerializable()));
            // Three arbitrary bytes are no serialized object, so null comes back instead of an
            // exception.
            Assert.Null(ObjectByteArrayConverter.ByteArrayToObject(new byte[] { 1, 2, 3 }));
        }

        [Fact]
        public void RangeCheckerIncludesItsBoundsAndThrowsWhenAsked()
        {
            Assert.True(5u.InRange(5u, 10u) && 10u.InRange(10u) && (-3).InRange(-3, 0) && 0.5f.InRange(0f, 1f) && 1.0.InRange(0.0, 1.0));
            // 4 fails [5, 10], 11 fails the single bound 10, -0.1 fails [0, 1] and 1.01 fails
            // [0.0, 1.0], while the bounds themselves passed above.
            Assert.False(11u.InRange(10u) || 4u.InRange(5u, 10u) || 1.InRange(-3, 0) || (-0.1f).InRange(0f, 1f) || 1.01.InRange(0.0, 1.0));

            // ThrowException is static, so it is reset in finally to keep other tests on the
            // false-returning path.
            RangeChecker.ThrowException = true;
            try
            {
                // The exception names the parameter "value" and its message starts with the value
                // and the bound it crossed.
                Assert.StartsWith("1.01 is greater than 1", Assert.Throws<ArgumentOutOfRangeException>("value", () => 1.01.InRange(0.0, 1.0)).Message);
                Assert.StartsWith("-4 is less than -3", Assert.Throws<ArgumentOutOfRangeException>("value", () => (-4).InRange(-3, 0)).Message);
            }
            finally
            {
                RangeChecker.ThrowException = false;
            }
        }
    }
}
