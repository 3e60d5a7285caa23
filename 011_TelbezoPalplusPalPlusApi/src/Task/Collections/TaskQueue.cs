using System.Collections.Generic;

namespace Telbezo.Palplus.PalPlusApi.Task.Collections
{
    /// <summary>
    /// The first-in first-out queue of the tasks waiting for a scheduler. It is safe for use from
    /// several threads.
    /// </summary>
    public class TaskQueue
    {
        private readonly Queue<Task> tasks = new Queue<Task>();

        public int Count
        {
            get
            {
                lock (tasks)
                {
                    return tasks.Count;
                }
            }
        }

        public void Enqueue(Task task)
        {
            lock (tasks)
            {
                tasks.Enqueue(task);
            }
        }

        /// <summary>
        /// Takes the oldest task; returns false when the queue is empty.
        /// </summary>
        public bool TryDequeue(out Task task)
        {
            lock (tasks)
            {
                if (tasks.Count == 0)
                {
                    task = null;
                    return false;
                }
                task = tasks.Dequeue();
                return true;
            }
        }
    }
}
