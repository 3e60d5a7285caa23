namespace Telbezo.Palplus.Base
{
    using System.Collections.Generic;

    /// <summary>
    /// A sequence whose items can also be read by index.
    /// </summary>
    public interface IIndexable<T> : IEnumerable<T>
    {
        T this[int index] { get; }
    }
}
