/*
 * Passes action blocks between threads in first-in, first-out order; GetNextActionBlock returns
 * null when the queue is empty.
 */
using Telbezo.Palplus.SampleLibrary.TimingInformation;
using System.Collections.Generic;

namespace Telbezo.Palplus.Scheduler.Implementation
{
    public class ActionBlockQueue
    {
        #region members
        /// <summary>
        /// Static, so all instances share one lock.
        /// </summary>
        private static object syncObject = new object();
        private readonly Queue<ActionBlock> actionBlockQueue = new Queue<ActionBlock>();
        #endregion

        #region methods

        #region public methods
        public void AddActionBlock(ActionBlock actionBlock)
        {
            lock (syncObject)
            {
                actionBlockQueue.Enqueue(actionBlock);
            }
        }
        public void AddActionBlocks(IEnumerable<ActionBlock> samples)
        {
            // Each item takes the lock separately, so another thread's blocks may land between
            // items of one batch.
            foreach (var item in samples)
                AddActionBlock(item);
        }

        public ActionBlock GetNextActionBlock()
        {
            // Quick exit without the lock; the second check inside it catches a queue that another
            // thread emptied in between.
            if (actionBlockQueue.Count == 0) return null;

            ActionBlock actionBlock = null;
            lock (syncObject)
            {
                if (actionBlockQueue.Count == 0) return null;
                actionBlock = actionBlockQueue.Dequeue();
            }

            return actionBlock;
        }
        public void Clear()
        {
            lock (syncObject)
            {
                actionBlockQueue.Clear();
            }
        }
        #endregion public methods
        #endregion

        public int Count
        {
            get
            {
                // Read without the lock, so the value may already differ when it is used.
                return actionBlockQueue.Count;
            }
        }

    }
}
