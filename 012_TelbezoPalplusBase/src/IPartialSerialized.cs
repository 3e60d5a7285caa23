/*
 * Contract for objects whose deserialization is completed by a call that passes initializing
 * objects.
 */
namespace Telbezo.Palplus.Base
{
    public interface IPartialSerialized
    {
        void CompleteDeserialization(params object[] initializingObjects);
    }
}
