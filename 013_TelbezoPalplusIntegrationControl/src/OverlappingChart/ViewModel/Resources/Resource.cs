/*
 * Models a scheduling resource that one action block at a time can lock. Lock records the caller
 * and refuses while the resource is locked, and UnLock frees it whatever block holds it. Derived
 * classes such as Incubator override both and set IsLocked themselves through its protected
 * setter.
 */
using System;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Controls.OverlappingChart.ViewModel.Resources
{
    /// <summary>
    ///     Satisfies the base requirements of a schedulable resource.
    ///     Resource class represents resource objects and their locking status.
    ///     If a resource is locked, determine which actionblock has locked the Resource.
    /// </summary>
    internal class Resource : IRoboticResource
    {
        protected ActionBlock LockingActionBlock;

        /// <summary>
        /// Chains to the four-argument constructor with a position count of one; that constructor
        /// already sets Id.
        /// </summary>
        public Resource(string identifier, ResourceType type, Guid id) : this(identifier, type, 1, id)
        {
            Id = id;
        }

        public Resource(string identifier, ResourceType type, int positionCount, Guid id)
        {
            Identifier = identifier;
            Type = type;
            PositionCount = positionCount;
            Id = id;
        }

        #region IResource Members

        public string Identifier { get; private set; }
        public ResourceType Type { get; }
        public int PositionCount { get; set; }

        public virtual bool Lock(ActionBlock actionBlock)
        {
            // The base lock ignores PositionCount: a second Lock returns false until UnLock,
            // whatever the count.
            if (IsLocked)
                return false;

            IsLocked = true;
            LockingActionBlock = actionBlock;
            return true;
        }

        public virtual void UnLock()
        {
            IsLocked = false;
            LockingActionBlock = null;
        }

        public bool IsLocked { get; protected set; }
        public void ClearAllocations()
        {
            // Always throws NotSupportedException; no allocations are kept to clear.
            throw new NotSupportedException();
        }

        #endregion

        #region IRoboticResource Members

        public Guid Id { get; }

        #endregion
    }
}
