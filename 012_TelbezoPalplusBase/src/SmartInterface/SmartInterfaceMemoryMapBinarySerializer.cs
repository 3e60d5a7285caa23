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
                // Writes zero bytes from the start position up to stream.Length so that any area not covered by the map reads as
                // 0, then rewinds to the start position before writing the map. Disposing the writer
                // also closes the stream.
                var buffer = new Byte[stream.Length - start]; // Fill stream with 0
                writer.Write(buffer);
                writer.Flush();
                stream.Seek(start, SeekOrigin.Begin);
                memoryMap.Serialize(writer);
                writer.Flush();
                // Returns the number of bytes the map itself used, not the zero-filled length.
                return (int)(stream.Position - start);
            }
        }
    }
}
