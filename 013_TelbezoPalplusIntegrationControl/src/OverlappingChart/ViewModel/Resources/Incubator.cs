using System;
using System.Collections.Generic;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Controls.OverlappingChart.ViewModel.Resources
{
    /// <summary>
    ///     Incubator is a special resource class.
    ///     This class enables different threads of a transport to lock an incubator. As opposed for ordinary resources
    ///     incubator is usually not locked solfely by one transport.
    /// </summary>
    internal sealed class Incubator : Resource
    {
        private readonly Queue<ActionBlock> _lockingActionBlocks = new Queue<ActionBlock>();

        public Incubator(string name, int positionCount, Guid id) : base(name, ResourceType.Incubator, positionCount,
            id)
        {
        }


        /// <summary>
        ///     Lock the Incubator
        /// </summary>
        /// <param name="actionblock"></param>
        /// <returns></returns>
        public override bool Lock(ActionBlock actionblock)
        {
            // Refuses the lock once all positions are occupied.
            if (IsLocked || _lockingActionBlocks.Count >= PositionCount)
                return false;

            _lockingActionBlocks.Enqueue(actionblock);
            // For example, with PositionCount 3 the third successful Lock sets IsLocked, and a
            // fourth Lock is refused.
            IsLocked = _lockingActionBlocks.Count >= PositionCount;
            return true;
        }

        /// <summary>
        ///     Unlock the Incubator
        /// </summary>
        public override void UnLock()
        {
            try
            {
                if (_lockingActionBlocks.Count > 0)
                {
                    // Positions are released in FIFO order, whichever block calls UnLock.
                    _lockingActionBlocks.Dequeue();
                }
            }
            catch (InvalidOperationException)
            {
                // usually this could happen when we try to dequeue an empty queue
            }
            finally
            {
                // The state is recomputed in finally so IsLocked always matches the queue count,
                // even if the dequeue fails.
                IsLocked = _lockingActionBlocks.Count >= PositionCount;
            }
        }
    }
}
