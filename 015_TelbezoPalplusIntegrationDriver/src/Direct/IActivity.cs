/*
 * A driver object extended with its definition, its result and equality against another activity.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Exceptions;

namespace Telbezo.Palplus.Integration.Driver.Direct
{
    public interface IActivity : IDriverObject
    {        
        IActivityResult Result { get; }

        bool Equals(IActivity other);

        IActivityDefinition Definition { get; }
    }
}
