using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.PalPlusApi;
using Task = Telbezo.Palplus.PalPlusApi.Task.Task;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Reads the error a failed activity task ended with, as text for the operator.
    /// </summary>
    public static class TaskErrorExtensions
    {
        /// <summary>
        /// Gets the localized message of the runtime error the task failed with: the task's
        /// exception when it is a machine exception, otherwise the runtime error of the activity
        /// result; null when there is neither.
        /// </summary>
        public static string GetLocalizedRuntimeError(this Task task)
        {
            if (task == null)
            {
                return null;
            }

            for (var exception = task.Exception; exception != null; exception = exception.InnerException)
            {
                var palException = exception as PalException;
                if (palException != null)
                {
                    return palException.GetLocalizedMessage();
                }
            }

            var resultTask = task as Telbezo.Palplus.PalPlusApi.Task.Task<IActivityResultData>;
            if (resultTask != null && resultTask.IsCompleted)
            {
                var result = resultTask.Result;
                if (result != null && result.RuntimeError != null)
                {
                    return result.RuntimeError.GetLocalizedMessage();
                }
            }

            return null;
        }
    }
}
