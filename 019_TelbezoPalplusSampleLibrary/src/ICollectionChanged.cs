/*
 * Defines a change notification for collections: the event carries an args object whose Action
 * says whether items were added, removed or all cleared.
 */
namespace Telbezo.Palplus.SampleLibrary
{
    using System;

    public enum CollectionChangedAction
    {
        Add,
        Remove,
        Clear
    }

    public class CollectionChangedEventArgs : EventArgs
    {
        public CollectionChangedEventArgs(CollectionChangedAction action)
        {
            this.Action = action;
        }

        /// <summary>
        /// The private setter fixes Action at construction, so one handler cannot change what later
        /// handlers of the same event see.
        /// </summary>
        public CollectionChangedAction Action { get; private set; }
    }

    public delegate void CollectionChangedEventHandler(object sender, CollectionChangedEventArgs e);

    /// <summary>
    /// A collection that tells when items were added or removed.
    /// </summary>
    public interface ICollectionChanged
    {
        event CollectionChangedEventHandler CollectionChanged;
    }
}
