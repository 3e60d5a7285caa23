using System;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// Carries an exception the terminal did not handle.
    /// </summary>
    public class UnhandledTerminalExceptionArgs : EventArgs
    {
        public UnhandledTerminalExceptionArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }
}
