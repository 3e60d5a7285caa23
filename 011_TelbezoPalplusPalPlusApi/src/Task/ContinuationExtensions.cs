/*
 * Attaches a Continuation object to a task. It passes the task's own ContinueWith a delegate that
 * calls InvokeContinuationHandler with the completed task and the same continuation. The overloads
 * differ only in taking a generic or a plain task and in passing a scheduler through unchanged.
 * Each one returns the task produced by that ContinueWith.
 */
namespace Telbezo.Palplus.PalPlusApi.Task
{
    public static class ContinuationExtensions
    {
        public static Task ContinueWith<TResult>(this Task<TResult> task, Continuation<TResult> continuation)
        {
            return task.ContinueWith(completedTask =>
            {
                continuation.InvokeContinuationHandler(completedTask, continuation);
            });
        }
        
        public static Task ContinueWith(this Task task, Continuation continuation)
        {
            return task.ContinueWith(completedTask =>
            {
                continuation.InvokeContinuationHandler(completedTask, continuation);
            });
        }

        public static Task ContinueWith<TResult>(this Task<TResult> task, Continuation<TResult> continuation, TaskScheduler taskScheduler)
        {
            return task.ContinueWith(
                completedTask =>
                {
                    continuation.InvokeContinuationHandler(completedTask, continuation);
                },
            taskScheduler);
        }

        public static Task ContinueWith(this Task task, Continuation continuation, TaskScheduler taskScheduler)
        {
            return task.ContinueWith(
                completedTask =>
                {
                    continuation.InvokeContinuationHandler(completedTask, continuation);
                },
            taskScheduler);
        }
    }
}
