/*
 * Base for helpers that expose modules of type T belonging to a robot helper. Subclasses reach the
 * robot's configuration service through ConfigurationService and override GetEnumerator to yield
 * their modules.
 */
using System.Collections;
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.Integration.Driver.Implementation.Configuration;

namespace Telbezo.Palplus.Integration.Driver.Helper
{
    public abstract class RobotBaseHelper<T> : IEnumerable<T> where T : IModule
    {
        private readonly RobotHelper robot;

        protected RobotBaseHelper(RobotHelper robot)
        {
            this.robot = robot;

        }
        internal IPalPlusConfigurationService ConfigurationService
        {
            get
            {
                return robot.Configuration;
            }
        }

        public virtual IEnumerator<T> GetEnumerator()
        {
            // By default the sequence is empty, so a subclass that does not override this
            // enumerates nothing.
            yield break;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
