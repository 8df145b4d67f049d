/*
 * Drives the Dorvinex library from the command line. The first argument is the log folder. The
 * values after it pass through each converter, the time and range helpers and the byte serializer
 * in turn, and every result is printed to the console.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorvinex.Example
{
    /// <summary>
    /// Uses the library as a caller would: logs to the folder named first on the command line,
    /// then passes the values after it through the other calls and prints what each returns.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // args[0] must be given; with no arguments this indexing throws before anything is
            // logged.
            var log = new AldatorLog(args[0], "Example");
            log.Debug("Debug stays out of Events.Log.");
            log.Info("Info and above go to Events.Log.");
            log.Status("Status");
            log.Warning("Warning");
            log.Error("Error");
            log.Fatal("Fatal is also mailed.");
            new AssertHandler(log).WriteLine("Trace output goes to Debug.");

            string[] values = args.Skip(1).ToArray();
            Print("ToDoubleArray", values.ToDoubleArray());
            Print("ToIntArray", values.ToIntArray());
            Print("ToUintArray", values.ToUintArray());
            Print("ToFloatArray", values.ToFloatArray());
            // Values that don't parse as uint, are negative or overflow come back as 0 and print
            // the time at second 0.
            foreach (uint seconds in values.ToUintArray())
            {
                DateTime time = AldatorTime.GetDotNetTime(seconds);
                Console.WriteLine("AldatorTime " + seconds + ": " + time.ToString("s") + ", back: " + AldatorTime.GetAldatorTime(time));
            }
            foreach (double value in values.ToDoubleArray())
            {
                Console.WriteLine("InRange(" + value + ", 0, 100): " + value.InRange(0, 100));
            }
            // Converts the values to bytes and back; the count printed is the serialized length,
            // not the number of values.
            byte[] bytes = ObjectByteArrayConverter.ObjectToByteArray(values);
            Print("ObjectByteArrayConverter, " + bytes.Length + " bytes, back", (string[])ObjectByteArrayConverter.ByteArrayToObject(bytes));
            // Save comes first, because Open throws an IOException while nothing has been saved.
            new Configuration().Save();
            Console.WriteLine("Configuration.Open: " + Configuration.Open());
        }

        private static void Print<T>(string name, IEnumerable<T> values)
        {
            Console.WriteLine(name + ": " + string.Join(" ", values));
        }
    }
}
