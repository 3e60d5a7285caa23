/*
 * Whether a tree change added or removed a child.
 */
namespace Telbezo.Palplus.Base
{
    public enum TreeChangedEventType
    {
        ChildAdded,

        ChildRemoved
    }
}
