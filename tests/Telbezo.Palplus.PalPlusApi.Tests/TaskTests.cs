/*
 * Checks the library's own Task type: continuations after a failure, and starting under a
 * cancelled token. The aliases are needed because the Task namespace and type share one name and
 * System.Threading brings its own CancellationTokenSource.
 */
using System;
using System.Threading;
using Telbezo.Palplus.PalPlusApi.Task;
using Xunit;
using CancellationTokenSource = Telbezo.Palplus.PalPlusApi.Task.CancellationTokenSource;
using PalTask = Telbezo.Palplus.PalPlusApi.Task.Task;

namespace Telbezo.Palplus.PalPlusApi.Tests
{
    public class TaskTests
    {
        [Fact]
        public void FailedTaskRunsOnFailAndTerminateOfItsContinuation()
        {
            var outcome = string.Empty;
            var done = new ManualResetEvent(false);
            var task = new PalTask(() => { throw new TimeoutException("no reply"); });
            // Only OnFail may append, giving failed: plus the exception message; the test relies
            // on OnTerminate running after it, since outcome is read once done is signalled.
            task.ContinueWith(new Continuation
            {
                OnSucceed = t => outcome += "succeeded;",
                OnFail = t => outcome += "failed:" + t.Exception.Message + ";",
                OnTerminate = t => done.Set()
            });

            task.Start();

            // The 30 s bound keeps a lost continuation from hanging the run.
            Assert.True(done.WaitOne(30000));
            Assert.True(task.Failed);
            Assert.Equal("failed:no reply;", outcome);
        }

        [Fact]
        public void TaskWithCancelledTokenDoesNotRun()
        {
            var source = new CancellationTokenSource();
            var linked = CancellationTokenSource.CreateLinkedTokenSource(source.Token);
            var ran = false;
            var task = new PalTask(() => ran = true, null, linked.Token);

            // Cancelling the source after the linked token exists must still reach the task, which
            // then ends cancelled without calling its action.
            source.Cancel();
            task.Start();

            Assert.True(task.Wait(30000));
            Assert.True(task.Cancelled);
            Assert.False(ran);
        }

        [Fact]
        public void TaskLinkedToAnAlreadyCancelledTokenDoesNotRun()
        {
            var source = new CancellationTokenSource();
            source.Cancel();
            var linked = CancellationTokenSource.CreateLinkedTokenSource(source.Token);
            var ran = false;
            var task = new PalTask(() => ran = true, null, linked.Token);

            task.Start();

            Assert.True(task.Wait(30000));
            Assert.True(task.Cancelled);
            Assert.False(ran);
        }
    }
}
