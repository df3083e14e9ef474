/*
 * Tests SerialPrintParser on raw printer byte streams. getText drops command bytes, including the
 * data an image command carries. It decodes the remaining text as CP949, writes bare line feeds as
 * CRLF and splits pages at cut commands. convertUTF8toAnsi re-encodes UTF-8 text to CP949 and
 * copies command bytes unchanged.
 */
using System.Text;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Printer;
using Xunit;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Tests
{
    public class SerialPrintParserTests
    {
        [Fact]
        public void GetTextSkipsCommandsAndSplitsPagesAtCuts()
        {
            var data = Paper.Concat(
                new byte[] { 0x1B, 0x40, 0x1B, 0x21, 0x30, 0x1D, 0x21, 0x11 },   // ESC @, ESC ! 48, GS ! 17
                Paper.Cp949.GetBytes("주문"),
                new byte[] { 0x0D, 0x0A },
                new byte[] { 0x1D, 0x76, 0x30, 0x00, 0x02, 0x00, 0x01, 0x00, 0x41, 0x0A },   // GS v 0: 2x1 image bytes "A\n"
                Paper.Cp949.GetBytes("끝"),
                new byte[] { 0x1D, 0x56, 0x42, 0x00 },   // GS V 66 0: feed and cut
                new byte[] { 0x1B, 0x64, 0x02 },         // ESC d 2
                Encoding.ASCII.GetBytes("page2"),
                new byte[] { 0x1B, 0x69 });              // ESC i

            // Expected pages: the image bytes vanish and the cut ends page one. The feed command
            // after the cut becomes two CRLFs at the start of page two, and ESC i closes page two.
            var pages = SerialPrintParser.getText(data);

            Assert.Equal(new[] { "주문\r\n끝", "\r\n\r\npage2" }, pages);
        }

        [Fact]
        public void GetTextKeepsTrailingTextAsLastPageAndNullStaysNull()
        {
            // Text after the last cut still forms a page. Empty input gives no pages, and null
            // gives null.
            Assert.Equal(new[] { "a\r\nb" }, SerialPrintParser.getText(Encoding.ASCII.GetBytes("a\nb")));
            Assert.Empty(SerialPrintParser.getText(new byte[0]));
            Assert.Null(SerialPrintParser.getText(null));
        }

        [Fact]
        public void ConvertUTF8toAnsiConvertsTextAndKeepsCommands()
        {
            // 0xB8 as the ESC ! parameter must survive as a command byte and is not re-encoded as
            // text.
            var data = Paper.Concat(new byte[] { 0x1B, 0x21, 0xB8 }, Encoding.UTF8.GetBytes("요기요"), new byte[] { 0x1D, 0x56, 0x01 });

            var converted = SerialPrintParser.convertUTF8toAnsi(data);

            Assert.Equal(Paper.Concat(new byte[] { 0x1B, 0x21, 0xB8 }, Paper.Cp949.GetBytes("요기요"), new byte[] { 0x1D, 0x56, 0x01 }), converted);
        }

        [Fact]
        public void ConvertUTF8toAnsiLeavesAnsiTextUnlessToldNotToCheck()
        {
            var ansi = Paper.Cp949.GetBytes("배달");

            Assert.Equal(ansi, SerialPrintParser.convertUTF8toAnsi(ansi));
            // Passing false as the second argument converts bytes that are already CP949 as well,
            // so the output no longer matches the input.
            Assert.NotEqual(ansi, SerialPrintParser.convertUTF8toAnsi(ansi, false));
            Assert.Null(SerialPrintParser.convertUTF8toAnsi(null));
        }
    }
}
