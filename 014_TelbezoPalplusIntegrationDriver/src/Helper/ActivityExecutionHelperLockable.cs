/*
 * Overrides the base helper's Lock and Unlock so that both go straight to the direct execution
 * service passed in at construction. The session itself goes to the base class.
 */
using Telbezo.Palplus.Integration.Driver.Activities;
using Telbezo.Palplus.Integration.Driver.Direct;

namespace Telbezo.Palplus.Integration.Driver.Helper
{
    internal class ActivityExecutionHelperLockable : ActivityExecutionHelper
    {
        private readonly IPalPlusDirectService _directService;

        internal ActivityExecutionHelperLockable(IDirectExecutionSession session, IPalPlusDirectService directService)
            : base(session)
        {
            _directService = directService;
        }

        public override bool Lock(PalPlusResourceLockType lockType)
        {
            // Returns whatever the direct service reports, with the lock type passed through
            // unchanged.
            return this._directService.Lock(lockType);
        }

        public override bool Unlock()
        {
            return this._directService.Unlock();
        }
    }
}
