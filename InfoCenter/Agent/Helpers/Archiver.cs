/*
 * Packs a string as a 4-byte header holding its UTF-8 byte count, followed by its gzip data, all
 * encoded as Base64, and unpacks that form back into the string. Decompress reads the header that
 * Compress writes, so both must keep the same layout.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace InfoCenter.Agent.Helpers
{
    public static class Archiver
    {
        public static string Compress(string text)
        {
            var bytesInput = Encoding.UTF8.GetBytes(text);
            var memory = new MemoryStream();
            // leaveOpen is true so memory can still be read after the GZipStream is disposed, and
            // disposing it is what writes the last compressed bytes.
            using (var stream = new GZipStream(memory, CompressionMode.Compress, true))
            {
                stream.Write(bytesInput, 0, bytesInput.Length);
            }
            memory.Position = 0;
            var buffer = new byte[memory.Length];
            memory.Read(buffer, 0, buffer.Length);
            var zipBuffer = new byte[buffer.Length + 4];
            Buffer.BlockCopy(buffer, 0, zipBuffer, 4, buffer.Length);
            // The header uses BitConverter's platform byte order; on little-endian, "abc" gives 03
            // 00 00 00 before the gzip bytes.
            Buffer.BlockCopy(BitConverter.GetBytes(bytesInput.Length), 0, zipBuffer, 0, 4);
            return Convert.ToBase64String(zipBuffer);
        }

        public static string Decompress(string compressedText)
        {
            var bytes = Convert.FromBase64String(compressedText);
            using (var memory = new MemoryStream())
            {
                var dataLength = BitConverter.ToInt32(bytes, 0);
                if (dataLength < 0)
                {
                    throw new InvalidDataException("Invalid length header.");
                }
                memory.Write(bytes, 4, bytes.Length - 4);
                memory.Position = 0;
                using (var output = new MemoryStream())
                using (var stream = new GZipStream(memory, CompressionMode.Decompress))
                {
                    var chunk = new byte[4096];
                    int read;
                    // Each read asks for at most the bytes still missing, so output never grows
                    // past the header length; a stream that ends sooner just yields a shorter
                    // string.
                    while (output.Length < dataLength && (read = stream.Read(chunk, 0, (int)Math.Min(chunk.Length, dataLength - output.Length))) > 0)
                    {
                        output.Write(chunk, 0, read);
                    }
                    return Encoding.UTF8.GetString(output.ToArray());
                }
            }
        }
    }
}
