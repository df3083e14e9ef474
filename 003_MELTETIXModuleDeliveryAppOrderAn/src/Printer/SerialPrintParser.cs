/*
 * Turns ESC/POS byte streams into page text and converts UTF-8 print data to CP949 while leaving
 * commands intact. Both getText and convertUTF8toAnsi walk the bytes, and at every ESC, FS, GS or
 * DLE they ask getCommandLength how many bytes to step over. getCommandLength knows fixed and
 * length-prefixed sizes for a set of commands, and it clamps its answer to the data that is left,
 * so every caller always advances and never runs past the end. getPageCutLength reuses it to tell
 * where one page ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Printer
{
    /// <summary>
    /// 배달앱 프로그램이 (가상) 시리얼 프린터로 보낸 ESC/POS 인쇄 데이터를 글자로 바꾼다.
    /// 명령어는 건너뛰고, 글자는 CP949(EUC-KR)로 읽으며, 용지 자르기 명령마다 한 장(page)으로 나눈다.
    /// 줄바꿈(LF)은 "\r\n" 으로 돌려준다.
    /// </summary>
    public class SerialPrintParser
    {
        public const byte HT = 0x09;
        public const byte LF = 0x0A;
        public const byte FF = 0x0C;
        public const byte CR = 0x0D;
        public const byte DLE = 0x10;
        public const byte ESC = 0x1B;
        public const byte FS = 0x1C;
        public const byte GS = 0x1D;

        /// <summary>
        /// Shared by getText (decoding) and convertUTF8toAnsi (encoding).
        /// </summary>
        private static readonly Encoding mEncodingEucKr = Encoding.GetEncoding(949);

        /// <summary>
        /// 제어 바이트(ESC, FS, GS, DLE)로 시작하는 명령인지
        /// </summary>
        public static bool isCommandByte(byte b)
        {
            // Any other byte, including NUL, CR and LF, counts as text, and getText keeps or drops
            // it on its own rules.
            return b == ESC || b == FS || b == GS || b == DLE;
        }

        /// <summary>
        /// index 에서 시작하는 용지 자르기 명령(GS V, ESC i, ESC m)의 길이. 자르기 명령이 아니면 0.
        /// </summary>
        public static int getPageCutLength(byte[] data, int index)
        {
            try
            {
                // Two bytes are needed to recognise a cut, so a GS or ESC in the last position is
                // never a cut.
                if (data == null || index < 0 || index + 1 >= data.Length)
                {
                    return 0;
                }

                byte b = data[index];
                byte c = data[index + 1];
                if ((b == GS && c == (byte)'V') || (b == ESC && (c == (byte)'i' || c == (byte)'m')))
                {
                    return getCommandLength(data, index);
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }

        /// <summary>
        /// index 의 제어 바이트로 시작하는 명령의 바이트 수 (제어 바이트 포함, 최소 1, 데이터 끝을 넘지 않음).
        /// </summary>
        public static int getCommandLength(byte[] data, int index)
        {
            // A control byte in the last position is treated as a one-byte command.
            int remain = data.Length - index;
            if (remain < 2)
            {
                return 1;
            }

            byte b = data[index];
            int c = data[index + 1];
            // A second byte not listed below gives a two-byte command.
            long length = 2;

            if (b == ESC)
            {
                switch (c)
                {
                    case '!': case 'E': case 'G': case '-': case '3': case 'a': case 'd': case 'J': case 'M':
                    case 't': case 'R': case '{': case 'V': case ' ': case 'r': case '=': case '%': case '?':
                    case 'T': case 'U': case 'e': case 'K':
                        length = 3;
                        break;
                    case '$': case '\\': case 'c':
                        length = 4;
                        break;
                    case 'p':
                        length = 5;
                        break;
                    case 'W':
                        length = 10;
                        break;
                    case '*':
                        if (remain >= 5)
                        {
                            int m = data[index + 2];
                            int n = data[index + 3] + data[index + 4] * 256;
                            // ESC * m nL nH is followed by n columns of image data: one byte each
                            // for m 0 or 1, otherwise three bytes. Example: m 33 with nL 64 and nH
                            // 0 gives 5 + 64*3 = 197.
                            length = 5 + ((m == 0 || m == 1) ? n : n * 3);
                        }
                        else
                        {
                            length = 5;
                        }
                        break;
                    case 'D':
                        // ESC D runs up to and including the terminating NUL. Example: at index 10
                        // with the NUL at 14 the length is 5. Without a NUL, findNul's last index
                        // makes the command take the rest of the data.
                        length = findNul(data, index + 2) - index + 1;
                        break;
                    case '&':
                        if (remain >= 5)
                        {
                            int y = data[index + 2];
                            int c1 = data[index + 3];
                            int c2 = data[index + 4];
                            long pos = index + 5;
                            // Each character from c1 to c2 has a width byte x followed by y*x
                            // bytes. The loop stops at the end of the data, and any overrun is cut
                            // off by the final clamp.
                            for (int k = c1; k <= c2 && pos < data.Length; k++)
                            {
                                pos += 1 + (long)y * data[pos];
                            }
                            length = pos - index;
                        }
                        else
                        {
                            length = 5;
                        }
                        break;
                }
            }
            else if (b == FS)
            {
                switch (c)
                {
                    case '!': case '-': case 'W': case 'C':
                        length = 3;
                        break;
                    case 'S': case 'p':
                        length = 4;
                        break;
                    case '2':
                        length = 76;
                        break;
                    case 'q':
                        if (remain >= 3)
                        {
                            int n = data[index + 2];
                            long pos = index + 3;
                            // Each of the n images starts with xL xH yL yH and carries x*y*8
                            // bytes. The pos+3 bound keeps the four header reads inside the array.
                            for (int k = 0; k < n && pos + 3 < data.Length; k++)
                            {
                                long x = data[pos] + data[pos + 1] * 256;
                                long y = data[pos + 2] + data[pos + 3] * 256;
                                pos += 4 + x * y * 8;
                            }
                            length = pos - index;
                        }
                        else
                        {
                            length = 3;
                        }
                        break;
                }
            }
            else if (b == GS)
            {
                switch (c)
                {
                    case '!': case 'B': case 'H': case 'h': case 'w': case 'f': case 'a': case 'r': case 'I':
                    case '/': case 'E': case 'b': case 'j': case 'T':
                        length = 3;
                        break;
                    case 'L': case 'W': case '$': case '\\': case 'P':
                        length = 4;
                        break;
                    case 'V':
                        if (remain >= 3)
                        {
                            int m = data[index + 2];
                            // These m values carry an extra feed byte n, so GS V 66 n is 4 bytes
                            // while GS V 0 is 3.
                            length = (m == 65 || m == 66 || m == 97 || m == 98 || m == 103 || m == 104) ? 4 : 3;
                        }
                        else
                        {
                            length = 3;
                        }
                        break;
                    case 'v':
                        if (remain >= 8)
                        {
                            long x = data[index + 4] + data[index + 5] * 256;
                            long y = data[index + 6] + data[index + 7] * 256;
                            // The data size is the width in bytes times the dots high. Example: xL
                            // 48, xH 0, yL 100, yH 0 gives 8 + 4800 = 4808.
                            length = 8 + x * y;
                        }
                        else
                        {
                            length = 8;
                        }
                        break;
                    case '*':
                        if (remain >= 4)
                        {
                            length = 4 + (long)data[index + 2] * data[index + 3] * 8;
                        }
                        else
                        {
                            length = 4;
                        }
                        break;
                    case 'k':
                        if (remain >= 3)
                        {
                            int m = data[index + 2];
                            if (m <= 6)
                            {
                                // For m up to 6 the bar-code data ends with a NUL. For a larger m
                                // the byte after m gives the data length.
                                length = findNul(data, index + 3) - index + 1;
                            }
                            else
                            {
                                length = remain >= 4 ? 4 + data[index + 3] : 4;
                            }
                        }
                        else
                        {
                            length = 3;
                        }
                        break;
                    case '(':
                        // GS ( fn pL pH is followed by pL + pH*256 bytes. Example: pL 3, pH 0
                        // gives 8.
                        length = remain >= 5 ? 5 + data[index + 3] + data[index + 4] * 256 : 5;
                        break;
                    case '8':
                        if (remain >= 7)
                        {
                            // A four-byte little-endian length, summed in long so that large
                            // values can't overflow before the clamp.
                            length = 7 + data[index + 3] + ((long)data[index + 4] << 8) + ((long)data[index + 5] << 16) + ((long)data[index + 6] << 24);
                        }
                        else
                        {
                            length = 7;
                        }
                        break;
                }
            }
            else if (b == DLE)
            {
                switch (c)
                {
                    case 0x04: case 0x05:
                        length = 3;
                        break;
                    case 0x14:
                        if (remain >= 3)
                        {
                            int fn = data[index + 2];
                            // DLE DC4 fn takes 5 bytes for fn 1 or 2, 4 for fn 7, 10 for fn 8, and
                            // 3 otherwise.
                            length = (fn == 1 || fn == 2) ? 5 : (fn == 7 ? 4 : (fn == 8 ? 10 : 3));
                        }
                        else
                        {
                            length = 3;
                        }
                        break;
                }
            }
            else
            {
                return 1;
            }

            // The result always lies between 1 and the remaining byte count, so the int cast can't
            // overflow and callers always move forward.
            return (int)Math.Max(1, Math.Min(length, remain));
        }

        /// <summary>
        /// start 부터 처음 나오는 NUL 의 위치, 없으면 마지막 위치
        /// </summary>
        private static int findNul(byte[] data, int start)
        {
            for (int i = start; i < data.Length; i++)
            {
                if (data[i] == 0x00)
                {
                    return i;
                }
            }
            // Returning the last index rather than the length keeps the derived command length
            // inside the data.
            return data.Length - 1;
        }

        /// <summary>
        /// ESC/POS 인쇄 데이터를 장(page) 단위 글자로 바꾼다. 용지 자르기 명령마다 한 장이 끝나고,
        /// 마지막 자르기 뒤에 남은 글자도 한 장이 된다. 글자는 CP949 로 읽고, LF 는 "\r\n", CR 은 버린다.
        /// null 이면 null 을 돌려준다.
        /// </summary>
        public static List<string> getText(byte[] data)
        {
            if (data == null)
            {
                return null;
            }

            List<string> pages = new List<string>();
            // page collects one page's bytes. pageHasData only decides whether text after the last
            // cut becomes a final page, because a cut always emits its page, even an empty one;
            // two cuts in a row give an empty string.
            MemoryStream page = new MemoryStream();
            bool pageHasData = false;

            for (int i = 0; i < data.Length; i++)
            {
                byte b = data[i];
                if (isCommandByte(b))
                {
                    int length = getCommandLength(data, i);
                    // The cut test runs before the ESC d case. Either way the whole command is
                    // skipped by length.
                    int cut = getPageCutLength(data, i);
                    if (cut > 0)
                    {
                        pages.Add(mEncodingEucKr.GetString(page.ToArray()));
                        page = new MemoryStream();
                        pageHasData = false;
                    }
                    else if (length >= 3 && data[i] == ESC && data[i + 1] == (byte)'d')
                    {
                        // ESC d n : 인쇄 후 n 줄 이송
                        for (int k = 0; k < data[i + 2]; k++)
                        {
                            page.WriteByte(CR);
                            page.WriteByte(LF);
                        }
                        pageHasData = true;
                    }
                    // Minus one because the for loop adds one more.
                    i += length - 1;
                    continue;
                }

                // Every non-command byte marks the page, even a CR that is then dropped.
                pageHasData = true;
                if (b == LF || b == FF)
                {
                    page.WriteByte(CR);
                    page.WriteByte(LF);
                }
                else if (b == HT || b >= 0x20)
                {
                    page.WriteByte(b);
                }
            }

            // Data that ends exactly at a cut adds no extra empty page.
            if (pageHasData)
            {
                pages.Add(mEncodingEucKr.GetString(page.ToArray()));
            }

            return pages;
        }

        /// <summary>
        /// UTF-8 로 보낸 인쇄 데이터의 글자 부분을 CP949(ANSI) 로 바꾼다. 명령어 바이트는 그대로 둔다.
        /// checkUTF8 이면 올바른 UTF-8 이 아닌 글자 구간(이미 CP949 인 글자)은 바꾸지 않고,
        /// 아니면 모든 글자 구간을 UTF-8 로 읽어 바꾼다. null 이면 null.
        /// </summary>
        public static byte[] convertUTF8toAnsi(byte[] data, bool checkUTF8 = true)
        {
            if (data == null)
            {
                return null;
            }

            MemoryStream result = new MemoryStream(data.Length);
            // No BOM, and throwOnInvalidBytes makes a bad sequence throw DecoderFallbackException.
            UTF8Encoding strictUtf8 = new UTF8Encoding(false, true);

            int i = 0;
            while (i < data.Length)
            {
                if (isCommandByte(data[i]))
                {
                    // Command lengths are measured on the original bytes, so command parameters
                    // are copied unchanged even when they look like text.
                    int length = getCommandLength(data, i);
                    result.Write(data, i, length);
                    i += length;
                    continue;
                }

                int start = i;
                // The command bytes 0x10 and 0x1B to 0x1D never occur inside a multi-byte UTF-8 or
                // CP949 character, so a text run never splits a character.
                while (i < data.Length && !isCommandByte(data[i]))
                {
                    i++;
                }

                byte[] converted = null;
                try
                {
                    // The non-strict decoder replaces bad bytes instead of throwing, so with
                    // checkUTF8 false every run is re-encoded.
                    string text = checkUTF8 ? strictUtf8.GetString(data, start, i - start) : Encoding.UTF8.GetString(data, start, i - start);
                    converted = mEncodingEucKr.GetBytes(text);
                }
                catch (DecoderFallbackException)
                {
                    converted = null;
                }

                if (converted == null)
                {
                    // A run that fails strict UTF-8, such as CP949 Korean bytes that are already
                    // there, is copied as it is.
                    result.Write(data, start, i - start);
                }
                else
                {
                    result.Write(converted, 0, converted.Length);
                }
            }

            return result.ToArray();
        }
    }
}
