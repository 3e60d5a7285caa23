// Host example: the host's GUI helpers (IGuiHelper, IDebugHelper): a main window with its own GUI
// thread, a task factory that runs actions on that thread, and trace output to the console.
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using JaldaVo.Chronos.Plugin;

namespace ChronosHostExample
{
    public sealed class GuiHost : IGuiHelper, IDebugHelper, IDisposable
    {
        private readonly Thread mThread;
        private Form mMainWindow;
        private TaskFactory mFactory;

        public GuiHost()
        {
            var ready = new ManualResetEventSlim();
            mThread = new Thread(() =>
            {
                mMainWindow = new Form { Text = "Chronos host example" };
                mMainWindow.Shown += (sender, e) =>
                {
                    mFactory = new TaskFactory(TaskScheduler.FromCurrentSynchronizationContext());
                    ready.Set();
                };
                Application.Run(mMainWindow);
            });
            mThread.SetApartmentState(ApartmentState.STA);
            mThread.Start();
            ready.Wait();
        }

        public IWin32Window MainWindow => mMainWindow;

        public TaskFactory GuiTaskFactory => mFactory;

        public void TraceWrite(string message)
        {
            Console.WriteLine("trace: " + message);
        }

        public void TraceWriteExceptionInfo(string context, Exception exception)
        {
            Console.WriteLine("trace: {0}: {1}", context, exception);
        }

        public void Dispose()
        {
            mFactory.StartNew(mMainWindow.Close).Wait();
            mThread.Join();
        }
    }
}
