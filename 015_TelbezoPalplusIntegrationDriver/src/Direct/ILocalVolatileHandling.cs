/*
 * Declares an internal interface whose single member takes no arguments and returns nothing.
 */
namespace Telbezo.Palplus.Integration.Driver.Direct
{
    internal interface ILocalVolatileHandling
    {
        void HandleVial();
    }
}
