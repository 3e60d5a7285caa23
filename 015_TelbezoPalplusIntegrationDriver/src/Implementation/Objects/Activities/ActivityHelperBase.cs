using System;
using Telbezo.Palplus.Integration.Driver.Direct;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Objects.Activities
{
    /// <summary>
    /// Base of the activity helpers (ActivityCreationHelper, ActivityExecutionHelper): holds the
    /// session the activities are created and executed in.
    /// </summary>
    public abstract class ActivityHelperBase
    {
        protected ActivityHelperBase(IDirectExecutionSession session)
        {
            if (session == null) throw new ArgumentNullException("session");
            Session = session;
        }

        /// <summary>
        /// The session the helper creates and executes its activities in.
        /// </summary>
        public IDirectExecutionSession Session { get; private set; }

        /// <summary>
        /// Locks the robot resources for the helper's activities. A helper has no lock service of
        /// its own, so it cannot lock (false); helpers bound to a direct service override this.
        /// </summary>
        public virtual bool Lock(PalPlusResourceLockType lockType)
        {
            return false;
        }

        /// <summary>
        /// Releases a lock taken with Lock; false when the helper holds none.
        /// </summary>
        public virtual bool Unlock()
        {
            return false;
        }
    }
}
