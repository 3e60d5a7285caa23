/*
 * Registration contract that maps a requested type TFrom to its implementing type TTo.
 */
namespace Telbezo.Palplus.Base.Extensions
{
    public interface IDependencyContainer
    {
        void Register<TFrom, TTo>();
    }
}
