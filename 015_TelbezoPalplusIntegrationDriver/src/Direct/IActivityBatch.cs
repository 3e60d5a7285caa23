/*
 * A named, enumerable set of activities reporting completion, membership and their collected
 * results.
 */
using System.Collections.Generic;

namespace Telbezo.Palplus.Integration.Driver.Direct
{
    public interface IActivityBatch : IEnumerable<IActivity>
    {
        string Name { get; }        
        
        bool IsCompelete { get; }

        IEnumerable<IActivityResult> Results { get; }

        bool Contains(IActivity activity);
    }
}
