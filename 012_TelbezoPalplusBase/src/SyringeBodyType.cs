/*
 * Syringe body type codes with fixed values from 0 to 17; NotSpecified is 0, so an unassigned
 * field of this type reads as NotSpecified.
 */
namespace Telbezo.Palplus.Base
{
    public enum SyringeBodyType
    {
        NotSpecified = 0,
        LiqFixNdl = 1,
        LiqXchngNdl = 2,
        HsFixNdl = 3,
        HsXchngNdl = 4,
        ItexXchngNdl = 5,
        LcMsXchngNdl = 6,
        SidePortFixNdl = 7,
        SidePortXChngNdl = 8,
        GstLiqFixNdl = 9,
        GstLiqXchngNdl = 10,
        SpdeXchngNdl = 11,
        LiqXchngNIP = 12,
        BT_13 = 13,
        BT_14 = 14,
        BT_15 = 15,
        BT_16 = 16,
        BT_17 = 17
    };
}
