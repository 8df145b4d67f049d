/*
 * Trace listener that sends every Write and WriteLine message to the log at Debug severity. When a
 * debugger is attached, it also breaks into it so the call can be inspected.
 */
using System.Diagnostics;

namespace Dorvinex
{
    public class AssertHandler : TraceListener
    {
        private readonly AldatorLog _Log;

        public AssertHandler(AldatorLog log)
        {
            _Log = log;
        }

        #region implementation of TraceListener

        public override void Write(string message)
        {
            _Log.Debug(message);

            //break
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
        }

        public override void WriteLine(string message)
        {
            _Log.Debug(message);

            //break
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
        }

        #endregion
    }
}
