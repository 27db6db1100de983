/*
 * Packs text for transport. Compress UTF-8 encodes the text, gzips it, prefixes four bytes holding
 * the uncompressed length and returns Base64. Decompress reverses those steps and uses the prefix
 * to size its output buffer.
 */
using System;
using System.Text;
using System.IO;
using System.IO.Compression;

namespace InfoCenter.Agent.Helpers
{
    public static class Archiver
    {
        public static string Compress(string text)
        {
            byte[] b =  System.Text.Encoding.UTF8.GetBytes(text);
            MemoryStream ms = new MemoryStream();

            // leaveOpen is true so the memory stream survives disposal. Disposing the gzip stream
            // flushes its final block, which must happen before the bytes are read back.
            using(GZipStream gzs = new GZipStream(ms, CompressionMode.Compress, true))
            {
                gzs.Write(b, 0, b.Length);
            }

            ms.Position = 0;

            byte[] compressed = new byte[ms.Length];
            ms.Read(compressed, 0, compressed.Length);

            byte[] withSize = new byte[compressed.Length + 4];
            System.Buffer.BlockCopy(compressed, 0, withSize, 4, compressed.Length);
            // The header is the UTF-8 byte count in the machine's byte order. For example, "abc"
            // puts 3 in the first four bytes, followed by the gzip data.
            System.Buffer.BlockCopy(BitConverter.GetBytes(b.Length), 0, withSize, 0, 4);

            return Convert.ToBase64String(withSize);
        }

        public static string Decompress(string compressedText)
        {
            byte[] b = Convert.FromBase64String(compressedText);
            MemoryStream ms = new MemoryStream();

            int length = BitConverter.ToInt32(b, 0);
            ms.Write(b, 4, b.Length - 4);
            byte[] buffer = new byte[length];
            ms.Position = 0;

            using(GZipStream gzs = new GZipStream(ms, CompressionMode.Decompress))
            {
                int read = 0;
                // Reads until the buffer holds the declared length or the stream ends; if it ends
                // early, the remaining bytes stay zero.
                while (read < buffer.Length)
                {
                    int count = gzs.Read(buffer, read, buffer.Length - read);
                    if (count == 0)
                        break;
                    read += count;
                }
            }

            return System.Text.Encoding.UTF8.GetString(buffer);
        }
	}
}
