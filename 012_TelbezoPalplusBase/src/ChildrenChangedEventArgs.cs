/*
 * Carries one tree-change notification: the parent node, the child that changed under it and the
 * kind of change, all fixed at construction because the setters are private.
 */
namespace Telbezo.Palplus.Base
{
    using System;

    public class ChildrenChangedEventArgs<T> : EventArgs
    {
        public ChildrenChangedEventArgs(T parent, T child, TreeChangedEventType eventType) 
        {
            Parent = parent;
            Child = child;
            EventType = eventType;
        }

        public T Parent
        {
            get;
            private set;
        }

        public T Child
        {
            get;
            private set;
        }

        public TreeChangedEventType EventType
        {
            get;
            private set;
        }
    }
}
