using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;

namespace telvenor.connection.device.eHealthTerminal.Data
{
    /// <summary>
    /// Unpacks the XML of an eGK data file: a header of big-endian 16-bit words, then the
    /// gzip-compressed XML document.
    /// </summary>
    public static class eGKHelper
    {
        /// <summary>
        /// A 2-byte header (EF.PD) holds the length of the packed data; a longer one (EF.VD, 8
        /// bytes) starts with the offsets of the first and last packed byte. Returns null when the
        /// bytes cannot be unpacked.
        /// </summary>
        public static string ParseAsXmlString(byte[] data, int headerLength)
        {
            if (data == null || data.Length <= headerLength)
            {
                return null;
            }
            int start = headerLength;
            int length = Word(data, 0);
            if (headerLength >= 4)
            {
                start = Word(data, 0);
                length = Word(data, 2) - start + 1;
            }
            length = Math.Min(length, data.Length - start);
            if (start < headerLength || length <= 0)
            {
                return null;
            }
            try
            {
                byte[] xml;
                using (MemoryStream packed = new MemoryStream(data, start, length))
                using (GZipStream gzip = new GZipStream(packed, CompressionMode.Decompress))
                using (MemoryStream unpacked = new MemoryStream())
                {
                    gzip.CopyTo(unpacked);
                    xml = unpacked.ToArray();
                }
                // The card's XML names its encoding (ISO-8859-15 on real cards) in the declaration.
                Match encoding = Regex.Match(Encoding.ASCII.GetString(xml, 0, Math.Min(xml.Length, 100)), "encoding=\"([^\"]+)\"");
                Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                return (encoding.Success ? Encoding.GetEncoding(encoding.Groups[1].Value) : Encoding.UTF8).GetString(xml).TrimStart('\uFEFF');
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static int Word(byte[] data, int offset)
        {
            return (data[offset] << 8) | data[offset + 1];
        }
    }
}
