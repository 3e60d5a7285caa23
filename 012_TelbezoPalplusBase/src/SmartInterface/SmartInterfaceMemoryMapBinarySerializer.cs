using System;
using System.IO;
using System.Text;
using Telbezo.Palplus.Base.Exceptions;
namespace Telbezo.Palplus.Base.SmartInterface
{
    public static class SmartInterfaceMemoryMapBinarySerializer
    {
        public static Int32 Serialize(ISmartInterfaceMemoryMap memoryMap, Stream stream)
        {
            // Requirement : System must be little endian.
            if (!BitConverter.IsLittleEndian)
            {
                throw new PalInvalidOperationException("Big Endian architectures are not supported");
            }

            using (var writer = new BinaryWriter(stream, Encoding.ASCII))
            {
                var start = stream.Position;
                // Writes stream.Length zero bytes so that any area not covered by the map reads as
                // 0, then rewinds to the stream start before writing the map. Disposing the writer
                // also closes the stream.
                var buffer = new Byte[stream.Length]; // Fill stream with 0
                writer.Write(buffer);
                writer.Seek(0, SeekOrigin.Begin);
                memoryMap.Serialize(writer);
                writer.Flush();
                // Returns the number of bytes the map itself used, not the zero-filled length.
                return (int)(stream.Position - start);
            }
        }
    }
}
