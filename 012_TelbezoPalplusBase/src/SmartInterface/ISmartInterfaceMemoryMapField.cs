/*
 * Describes one field of a smart-interface memory map: its identity and address as settable
 * objects, data type, size, unit, precision, default value, caching and write behavior, and blank
 * policy. It converts values between framework objects and raw form, byte arrays, Quantity, and
 * DateTime by way of a uint. It also writes itself to a BinaryWriter and reports the matching
 * framework type.
 */
using System;
using System.IO;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.Base.SmartInterface
{
    public interface ISmartInterfaceMemoryMapField
    {
        object GetId();
        void SetId(object id);

        String Name { get; }
        String DisplayName { get; }

        object GetAddress();
        void SetAddress(Object address);

        SmartInterfaceMemoryMapFieldType Type { get; }
        UInt16 Size { get; }
        String Unit { get; }
        UInt16 Precision { get; }
        String DisplayUnit { get; }
        Object DefaultValue { get; }
        byte Tag { get; }
        Boolean Cacheable { get; }
        Boolean DelayedWrite { get; }

        BlankFieldPolicy BlankFieldPolicy { get; }

        void Serialize(BinaryWriter writer);

        bool IsQuantity { get; }

        bool IsDate { get; }

        object ToRaw(object value);

        byte[] ToBytes(object value);

        object FromBytes(byte[] value, int length);

        Quantity ToQuantity(double value);

        double FromQuantity(Quantity value);

        DateTime ToDate(uint value);

        uint FromDate(DateTime value);

        Type GetFrameworkType();
    }
}
