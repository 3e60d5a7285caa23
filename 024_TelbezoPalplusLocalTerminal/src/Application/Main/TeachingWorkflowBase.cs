/*
 * Tracks for teaching workflows whether the robot was lowered to minimum retract height, inferring
 * it from the active page until a value is explicitly set.
 */
using Telbezo.Palplus.LocalTerminal.UIFramework;

namespace Telbezo.Palplus.LocalTerminal.Application.Main
{
    public abstract class TeachingWorkflowBase : ApplicationWorkflowBase
    {
        private bool? loweredToMinRetrHeight;

        protected TeachingWorkflowBase(ControllerBase controller)
            : base(controller)
        {
        }

        protected internal bool LoweredToMinRetrHeight
        {
            get
            {
                // While unset, the answer is false on the first workflow page and true on any
                // other page; once set, the stored value wins regardless of page.
                if (loweredToMinRetrHeight == null)
                {
                    if (IsFirstWorkflowPageActive)
                    {
                        return false;
                    }

                    // not first workflow page as a default -> we assume, that the robot was moved to min retract height
                    return true;
                }

                return loweredToMinRetrHeight.Value;
            }
            set
            {
                loweredToMinRetrHeight = value;
            }
        }
    }
}
