/*
 * Handle to a launched app, with its window title, name and finish state, a Finished event,
 * closing, and waiting for input idle (optionally with a timeout) or for the app to finish.
 */
using System;

namespace Telbezo.Palplus.Integration.Driver.Apps
{
    public interface IPalApp
    {
        event EventHandler Finished;

        string MainWindowTitle { get; }
        string Name { get; }
        bool HasFinished { get; }

        void Close();
        void WaitForInputIdle();
        void WaitForInputIdle(int miliseconds);
        void WaitForFinish();
    }
}
