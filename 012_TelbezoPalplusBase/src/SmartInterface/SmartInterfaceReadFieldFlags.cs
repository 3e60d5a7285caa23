/*
 * Bit masks for read results; IsBlank is bit 0.
 */
namespace Telbezo.Palplus.Base.SmartInterface
{
    public static class SmartInterfaceReadFieldFlags
    {
        public const byte IsBlank = 0x01;
    }
}
