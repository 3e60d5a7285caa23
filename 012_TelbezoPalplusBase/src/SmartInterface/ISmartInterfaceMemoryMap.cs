using System;
using System.Collections.Generic;
using System.IO;

namespace Telbezo.Palplus.Base.SmartInterface
{
    public interface ISmartInterfaceMemoryMap
    {
        Int32 HwVersion { get; }
        /// <summary>
        /// A string argument binds to the String indexer, so look up a string id by casting it to
        /// object.
        /// </summary>
        IEnumerable<ISmartInterfaceMemoryMapField> Fields { get; }
        /** Returns null if does not exists */
        ISmartInterfaceMemoryMapField this[Object fieldId] { get; }

        /** Returns null if does not exists */
        ISmartInterfaceMemoryMapField this[String fieldName] { get; }

        void Serialize(BinaryWriter writer);

        /*** Throws an Exception in case of error */
        void Validate();
    }
}
