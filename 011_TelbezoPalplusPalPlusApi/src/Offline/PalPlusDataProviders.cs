using System;
using System.IO;
using System.IO.Compression;
using System.Xml;

namespace Telbezo.Palplus.PalPlusApi.Offline
{
    /// <summary>
    /// Reads a configuration from and writes it to a stream the caller owns; the stream is left
    /// open when the provider is disposed.
    /// </summary>
    public class StreamPalPlusDataProvider : IPalPlusDataProvider
    {
        private readonly Stream stream;

        public StreamPalPlusDataProvider(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            this.stream = stream;
        }

        public Stream GetStreamForReading()
        {
            return stream;
        }

        public Stream GetStreamForWriting()
        {
            return stream;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Reads a configuration from a file and writes it to that file.
    /// </summary>
    public class FilePalPlusDataProvider : IPalPlusDataProvider
    {
        private readonly string path;
        private Stream stream;

        public FilePalPlusDataProvider(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path");
            }
            this.path = path;
        }

        public Stream GetStreamForReading()
        {
            Close();
            stream = File.OpenRead(path);
            return stream;
        }

        public Stream GetStreamForWriting()
        {
            Close();
            stream = File.Create(path);
            return stream;
        }

        private void Close()
        {
            if (stream != null)
            {
                stream.Dispose();
                stream = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }

    /// <summary>
    /// Reads a gzip compressed configuration from a stream and writes one to it; the stream is
    /// left open when the provider is disposed. A stream that is not compressed is read as it is.
    /// </summary>
    public class GZipOfflineDataProvider : IPalPlusDataProvider
    {
        private readonly Stream stream;
        private Stream gzipStream;

        public GZipOfflineDataProvider(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            this.stream = stream;
        }

        public Stream GetStreamForReading()
        {
            Close();
            // A gzip stream starts with the magic bytes 0x1f 0x8b.
            if (stream.CanSeek)
            {
                var position = stream.Position;
                var first = stream.ReadByte();
                var second = stream.ReadByte();
                stream.Position = position;
                if (first != 0x1f || second != 0x8b)
                {
                    return stream;
                }
            }
            gzipStream = new GZipStream(stream, CompressionMode.Decompress, true);
            return gzipStream;
        }

        public Stream GetStreamForWriting()
        {
            Close();
            gzipStream = new GZipStream(stream, CompressionMode.Compress, true);
            return gzipStream;
        }

        private void Close()
        {
            if (gzipStream != null)
            {
                gzipStream.Dispose();
                gzipStream = null;
            }
        }

        /// <summary>
        /// Completes the compressed data; the underlying stream stays open.
        /// </summary>
        public void Dispose()
        {
            Close();
        }
    }

    /// <summary>
    /// Reads a configuration from an XML document held in memory; a configuration written to it
    /// replaces the document's content when the provider is disposed.
    /// </summary>
    public class XmlDocumentPalPlusDataProvider : IPalPlusDataProvider
    {
        private readonly XmlDocument document;
        private MemoryStream writtenStream;

        public XmlDocumentPalPlusDataProvider(XmlDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            this.document = document;
        }

        public Stream GetStreamForReading()
        {
            var stream = new MemoryStream();
            document.Save(stream);
            stream.Position = 0;
            return stream;
        }

        public Stream GetStreamForWriting()
        {
            writtenStream = new MemoryStream();
            return writtenStream;
        }

        public void Dispose()
        {
            if (writtenStream != null && writtenStream.Length > 0)
            {
                document.Load(new MemoryStream(writtenStream.ToArray()));
            }
            writtenStream = null;
        }
    }
}
