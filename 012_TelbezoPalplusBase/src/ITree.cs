/*
 * Generic tree contract, in which each tree holds a node value and an enumerable of child
 * subtrees.
 */
using System.Collections.Generic;

namespace Telbezo.Palplus.Base
{
    public interface ITree<T>
    {
        T Node { get; }

        IEnumerable<ITree<T>> Children { get; }
    }
}
