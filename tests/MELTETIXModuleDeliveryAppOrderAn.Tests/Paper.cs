using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Tests
{
    /// <summary>
    /// Builds the ESC/POS bytes a delivery app's program sends to its printer: initialize, the
    /// lines with LF, then a partial cut.
    /// </summary>
    internal static class Paper
    {
        public static readonly Encoding Cp949 = Encoding.GetEncoding(949);

        public static byte[] Print(Encoding encoding, params string[] lines)
        {
            var stream = new MemoryStream();
            stream.Write(new byte[] { 0x1B, 0x40 }, 0, 2);            // ESC @
            foreach (var line in lines)
            {
                var bytes = encoding.GetBytes(line);
                stream.Write(bytes, 0, bytes.Length);
                stream.WriteByte(0x0A);
            }
            stream.Write(new byte[] { 0x1D, 0x56, 0x01 }, 0, 3);      // GS V 1
            return stream.ToArray();
        }

        public static byte[] Ansi(params string[] lines) => Print(Cp949, lines);

        public static byte[] Utf8(params string[] lines) => Print(new UTF8Encoding(false), lines);

        public static byte[] Concat(params byte[][] parts)
        {
            var list = new List<byte>();
            foreach (var part in parts) list.AddRange(part);
            return list.ToArray();
        }
    }
}
