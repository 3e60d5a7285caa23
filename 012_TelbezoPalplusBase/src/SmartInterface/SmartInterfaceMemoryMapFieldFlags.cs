/*
 * Bit masks for field flags; SupportsBlankBit is bit 0.
 */
namespace Telbezo.Palplus.Base.SmartInterface
{
    public static class SmartInterfaceMemoryMapFieldFlags
    {
        public const byte SupportsBlankBit = 0x01;
    }
}
