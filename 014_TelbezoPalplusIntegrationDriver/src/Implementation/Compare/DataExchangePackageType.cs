/*
 * Two-bit values in which Both is First | Second, that is 0x1 | 0x2 = 0x3, and None is neither
 * bit.
 */
namespace Telbezo.Palplus.Integration.Driver.Implementation.Compare
{
    internal enum DataExchangePackageType
    {
        None = 0x0, // 00
        First = 0x1, // 01
        Second = 0x2, // 10
        Both = 0x3 // 11
    }
}
