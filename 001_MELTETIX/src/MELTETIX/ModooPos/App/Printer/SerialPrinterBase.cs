/*
 * Drives an ESC/POS receipt printer over TCP. SerialPrinterBase turns formatting, barcode, cutter
 * and drawer requests into command bytes and passes them to the abstract _writeByte,
 * WriteByteArray and WriteLine. SerialNetworkPrinter implements those as blocking sends on one
 * shared SOCKET. ConnectPrinter has to succeed before output, and DisconnectPrinter clears the
 * socket. Send errors are caught and dropped, so output with no connection simply disappears.
 * SetStyleOn and SetStyleOff share the underline state, and SetStyleOff is what clears what
 * SetStyleOn leaves behind.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.Printer
{
    /// <summary>
    /// Network implementation of the printer base. Every write goes straight to SOCKET, and every
    /// failure is swallowed, so callers learn of a lost connection only through ConnectPrinter's
    /// return value.
    /// </summary>
    public class SerialNetworkPrinter : SerialPrinterBase
    {
        public Socket SOCKET { get; private set; }
        /// <summary>
        /// Used only by WriteLine; the byte helpers in the base class encode with Encoding.Default
        /// instead.
        /// </summary>
        public Encoding ENCODING { get; private set; }

        public SerialNetworkPrinter(Encoding encoding = null)
        {
            this.SOCKET = null;
            // When no encoding is passed, EUC-KR is used, so Korean text is sent in that code
            // page.
            this.ENCODING = (encoding == null) ? Encoding.GetEncoding("euc-kr") : encoding;
        }

        // Parse an IP address literal; returns null if the text is not one.
        public static System.Net.IPAddress parseIpAddress(String server)
        {
            // Any parse failure is caught and turned into a null result, including null text.
            try
            {
                return System.Net.IPAddress.Parse(server);
            }
            catch (Exception e) { }

            return null;
        }

        // Connect a socket to a specific IP endpoint, with a 3-second timeout.
        public static Socket ConnectSocket(System.Net.IPAddress ipAddress, int port)
        {
            try
            {
                var endPoint = new System.Net.IPEndPoint(ipAddress, port);

                // create new client socket object
                Socket priterSocket = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

                // Connects asynchronously so the wait can be bounded. If WaitOne sees no
                // completion within 3000 ms, the method falls through to return null.
                IAsyncResult result = priterSocket.BeginConnect(endPoint, null, null);
                if (result.AsyncWaitHandle.WaitOne(3000, true))
                {
                    // EndConnect rethrows a refused or failed connection, which the catch below
                    // turns into null.
                    priterSocket.EndConnect(result);
                    if (priterSocket.Connected)
                    {
                        return priterSocket;
                    }
                }
            }
            catch (Exception e) { }

            return null;
        }

        // Resolve the host (IP literal or DNS name) and try every returned
        // address until one connects.
        public static Socket ConnectSocket(String server, int port)
        {
            try
            {
                var ipAddress = parseIpAddress(server);
                // An IP literal is tried as the only address; DNS is consulted only for names.
                if (ipAddress != null)
                {
                    return ConnectSocket(ipAddress, port);
                }
                else
                {
                        System.Net.IPHostEntry ipHostEntry = System.Net.Dns.GetHostEntry(server);
                        // Addresses are tried in the order DNS returns them, each with its own
                        // 3-second limit. A name with three unreachable addresses can therefore
                        // block about 9 seconds before returning null.
                        foreach (var address in ipHostEntry.AddressList)
                        {
                            Socket socket = ConnectSocket(address, port);
                            if (socket != null)
                            {
                                return socket;
                            }
                        }
                }
            }
            catch (Exception e) { }

            return null;
        }

        // Open a printer socket; on failure return false and surface a toast.
        public override bool ConnectPrinter(string argString, int argInt)
        {
            try
            {
                // Replaces SOCKET with the new connection, or with null when every attempt failed.
                SOCKET = ConnectSocket(argString, argInt);
                // Pauses 200 ms after connecting before reporting the result.
                Thread.Sleep(200);
            }
            catch (System.Exception exception)
            {
                ToastsManager.toastsError(exception.Message, 10000);
                return false;
            }

            // True only when a socket was obtained and reports itself connected.
            return SOCKET != null && SOCKET.Connected;
        }

        // Close the socket (if open) and drop the reference.
        public override void DisconnectPrinter()
        {
            try
            {
                if (SOCKET != null)
                {
                    if (SOCKET.Connected)
                    {
                        // Disconnect(false) leaves the socket unusable for a new connection.
                        SOCKET.Disconnect(false);
                    }
                    // Once SOCKET is null, every later send throws on the null reference and is
                    // caught. Writes are therefore silently dropped until ConnectPrinter runs
                    // again.
                    SOCKET = null;
                }
            }
            catch (Exception e) { }
        }

        // Encode the text with the printer encoding and append a CR/LF-style terminator
        public override void WriteLine(string text)
        {
            try
            {
                byte[] arry = ENCODING.GetBytes(text);

                // Text and terminator go as two separate sends; the text carries no terminator of
                // its own.
                SOCKET.Send(arry, arry.Length, SocketFlags.None);
                SOCKET.Send(NEW_LINE, NEW_LINE.Length, SocketFlags.None);
            }
            catch (Exception e) { }
        }

        // Send a single raw byte; send failures are swallowed.
        protected override void _writeByte(byte valueToWrite)
        {
            try
            {
                // Each byte is its own Send, so a three-byte command from the base class costs
                // three sends.
                byte[] data = new byte[1] { valueToWrite };
                SOCKET.Send(data, data.Length, SocketFlags.None);
            }
            catch (Exception e) { }
        }

        // Send the page-cut sequence after a 500 ms delay.
        public override void CutOff()
        {
            try
            {
                // Waits 500 ms before sending the cut command (ESC i).
                Thread.Sleep(500);
                SOCKET.Send(CUT_PAGE, CUT_PAGE.Length, SocketFlags.None);
            }
            catch (Exception e) { }
        }

        public override string GetComport()
        {
            try
            {
                // Reports the remote end point in address:port form. With no socket, the exception
                // is caught and an empty string is returned.
                return SOCKET.RemoteEndPoint.ToString();
            }
            catch (Exception e) { }

            return String.Empty;
        }

        public override void WriteByteArray(byte[] arry)
        {
            try
            {
                // Sends the array as is, with no encoding or terminator; printBarcode relies on
                // this.
                SOCKET.Send(arry, arry.Length, SocketFlags.None);
            }
            catch (Exception e) { }
        }
    }

    /// <summary>
    /// Builds ESC/POS commands and hands them to the subclass, one byte at a time through
    /// _writeByte or as a whole through WriteByteArray.
    /// </summary>
    public abstract class SerialPrinterBase
    {
        public abstract bool ConnectPrinter(string argString, int argInt);
        public abstract void DisconnectPrinter();
        public abstract void WriteLine(String text);

        protected abstract void _writeByte(byte valueToWrite);
        public abstract void CutOff();
        public abstract string GetComport();
        public abstract void WriteByteArray(byte[] arry);

        // ESC/POS command prefixes
        public const byte ESC = 0x1b;
        public const byte GS = 0x1d;
        public readonly byte[] CUT_PAGE = new byte[] { ESC, 0x69 };
        /// <summary>
        /// The bytes are LF followed by CR.
        /// </summary>
        public readonly byte[] NEW_LINE = new byte[] { 0x0a, 0x0D };

        /// <summary>
        /// Values are single-bit flags meant to be combined with OR. SetStyleOn strips bits 0
        /// (Underline) and 7 (ThickUnderline) and sends the remaining bits as the ESC ! mode byte.
        /// </summary>
        public enum PrintingStyle
        {
            None = 0,
            Reverse = 2,
            Updown = 4,
            Bold = 8,
            DoubleHeight = 16,
            DoubleWidth = 32,
            DeleteLine = 64,
            Underline = 1,
            ThickUnderline = 128
        }

        /// <summary>
        /// Holds the underline height chosen by the last SetStyleOn, so SetStyleOff knows whether
        /// the underline must be switched off; 0 means none.
        /// </summary>
        private byte underlineHeight = 0;
        private byte bold = 0;

        // Left-align subsequent text
        public virtual void SetAlignLeft()
        {
            _writeByte(ESC);
            // ESC a n selects justification: 0 left, 1 center, 2 right.
            _writeByte(0x61);
            _writeByte(0x00);
        }

        // Center subsequent text
        public virtual void SetAlignCenter()
        {
            _writeByte(ESC);
            _writeByte(0x61);
            _writeByte(0x01);
        }

        // Right-align subsequent text
        public virtual void SetAlignRight()
        {
            _writeByte(ESC);
            _writeByte(0x61);
            _writeByte(0x02);
        }

        // Feed one line
        public virtual void LineFeed()
        {
            _writeByte(0x0a);
        }

        public virtual void LineFeed(byte lines)
        {
            _writeByte(ESC);
            // ESC d n prints and feeds n lines; the count is passed through unchecked.
            _writeByte(0x64);
            _writeByte(lines);
        }

        public void SetDefaultLineSapacing()
        {
            _writeByte(ESC);
            _writeByte(0x32);
        }

        public void SetLineSpacing(byte byVal)
        {
            // A byte cannot be negative, so this only maps 0 to 1 before sending ESC 3 n.
            if (byVal <= 0)
            {
                byVal = 0x01;
            }
            _writeByte(ESC);
            _writeByte(0x33);
            _writeByte(byVal);
        }

        // Draw a horizontal line of '─' characters, capped at 32 columns
        public virtual void HorizontalLine(int length)
        {
            if (length > 0)
            {
                // Example: a length of 40 writes 32 line bytes and then one LF. Zero or a negative
                // length writes nothing, not even the LF.
                if (length > 32) { length = 32; }
                for (int i = 0; i < length; i++)
                {
                    _writeByte(0xc4);
                }
                _writeByte(0x0a);
            }
        }

        // Reset printer to defaults
        public virtual void Reset()
        {
            _writeByte(ESC);
            _writeByte(0x40);
            // Short pause after ESC @ before the caller sends more commands.
            Thread.Sleep(50);
        }

        // Put the printer into standby
        public virtual void Sleep()
        {
            _writeByte(ESC);
            // ESC = n switches the printer's data input off with 0; WakeUp sends 1 to switch it
            // back on.
            _writeByte(0x3d);
            _writeByte(0x00);
        }

        public virtual void WakeUp()
        {
            _writeByte(ESC);
            _writeByte(0x3d);
            _writeByte(0x01);
        }

        protected virtual bool _BitTest(byte valueToTest, int testBit)
        {
            // Example: testing 9 at bit 3 gives 9 & 8 = 8, so true; testing it at bit 1 gives 0,
            // so false.
            return ((valueToTest & (byte)(1 << testBit)) == (1 << testBit));
        }

        protected virtual byte _BitSet(byte originalValue, byte bit)
        {
            // The compound assignment only changes the local copy; the caller gets the new value
            // through the return.
            return originalValue |= (byte)(1 << bit);
        }

        protected virtual byte _BitClear(byte originalValue, int bit)
        {
            return originalValue &= (byte)~(1 << bit);
        }

        public virtual void SetStyleOn(PrintingStyle style)
        {
            SetStyleOn((byte)style);
        }

        // Select print styles; Underline and ThickUnderline are emitted using the
        // separate ESC '-' height form rather than the ESC '!' bit.
        public virtual void SetStyleOn(byte style)
        {
            // Example: Bold | Underline is 9. Bit 0 is cleared to leave 8 and underlineHeight
            // becomes 1, so ESC - 1 and then ESC ! 8 are sent.
            if (_BitTest(style, 0))
            {
                style = _BitClear(style, 0);
                underlineHeight = 1;
            }
            // Checked after bit 0, so when both underline bits are set, the thick height 2 wins.
            if (_BitTest(style, 7))
            {
                style = _BitClear(style, 7);
                underlineHeight = 2;
            }
            // When neither bit is set, underlineHeight keeps its value from an earlier call not
            // followed by SetStyleOff, and that underline is sent again.
            if (underlineHeight > 0)
            {
                _writeByte(ESC);
                _writeByte(0x2D);
                _writeByte(underlineHeight);
            }
            _writeByte(ESC);
            _writeByte(0x21);
            _writeByte(style);
        }

        public virtual void SetStyleOff()
        {
            // Sends ESC - 0 only if an underline was turned on, then resets every ESC ! mode bit
            // to 0.
            if (underlineHeight > 0)
            {
                _writeByte(ESC);
                _writeByte(0x2D);
                _writeByte(0x00);
                underlineHeight = 0;
            }
            _writeByte(ESC);
            _writeByte(0x21);
            _writeByte(0x00);
        }

        // Send the cash drawer kick command (ESC p) twice
        public virtual void OpenExchangeBox()
        {
            _writeByte(ESC);
            _writeByte(0x70);
            _writeByte(0x00);
            _writeByte(ESC);
            _writeByte(0x70);
            _writeByte(0x00);
        }

        // Build a Code128 barcode byte sequence; returns null on failure
        public virtual byte[] getBarcode(string text)
        {
            try
            {
                // Encoded as ASCII, so any non-ASCII character becomes '?'.
                byte[] arry = Encoding.ASCII.GetBytes(text);
                List<byte> list = new List<byte>();

                list.Add(ESC); //set alignment center
                list.Add(0x61);
                list.Add(0x01);

                // GS H 2 prints the readable text below the bars, GS h sets the height to 64 dots,
                // and GS w sets the module width to 2.
                list.Add(GS); // show text under barcode
                list.Add(0x48);
                list.Add(0x02);
                list.Add(GS); // set barcode height in dots
                list.Add(0x68);
                list.Add(0x40); //64
                list.Add(GS); //barcode width
                list.Add(0x77); //default 0x02
                list.Add(0x02);
                list.Add(GS);//barcode type
                // GS k with 0x49 selects Code128 in the form that takes a length byte followed by
                // the data.
                list.Add(0x6b);
                list.Add(0x49);//code 128
                // The length is a single byte and includes the two-byte code set prefix, so text
                // longer than 253 bytes wraps the count. The text "12345" gives 7.
                list.Add((byte)(arry.Length + 2));
                // The data starts with '{' 'B', which selects code set B for the characters after
                // it.
                list.Add(0x7B); // code set B
                list.Add(0x42);
                list.AddRange(arry);
                list.Add(0x00);
                list.Add(0x00);

                list.Add(ESC); // back to left align
                list.Add(0x61);
                list.Add(0x00);

                return list.ToArray();
            }
            catch (Exception e)
            {
                // Errors are logged and null is returned, which printBarcode treats as nothing to
                // print.
                Log.Error(e);
            }

            return null;
        }

        public virtual void printBarcode(string text)
        {
            byte[] barcodeArry = getBarcode(text);
            // Only non-empty sequences are sent. A successful build always holds the fixed command
            // bytes, so this mainly filters out the null from a failure.
            if ((barcodeArry == null ? 0 : barcodeArry.Length) > 0)
            {
                WriteByteArray(barcodeArry);
            }
        }

        // Encode with the OS default code page
        public byte[] StringToByte(string str)
        {
            // Encoding.Default depends on the OS and runtime, so these bytes can differ from those
            // WriteLine produces with ENCODING.
            byte[] bytes = Encoding.Default.GetBytes(str);
            return bytes;
        }

        // Append a single byte to a new array
        public byte[] AddByteToArray(byte[] bArray, byte newByte)
        {
            // Example: [1, 2] with 3 gives a new array [1, 2, 3]. The input is left unchanged, and
            // a null array throws.
            byte[] newArray = new byte[bArray.Length + 1];
            bArray.CopyTo(newArray, 0);
            newArray[bArray.Length] = newByte;
            return newArray;
        }

        // Concatenate two byte arrays
        public byte[] AddByteArrayToByteArry(byte[] srcAry, byte[] addAry)
        {
            // Returns a new array as long as both inputs together, with srcAry first; neither
            // input is modified.
            byte[] newAry = new byte[srcAry.Length + addAry.Length];
            srcAry.CopyTo(newAry, 0);
            addAry.CopyTo(newAry, srcAry.Length);

            return newAry;
        }

        // Encode the text and append LF CR
        public byte[] GetByteTextLine(String strText)
        {
            byte[] returnBytes = StringToByte(strText);
            // Same LF CR order as NEW_LINE; the bytes are returned, not sent.
            byte[] crlf = { 0x0a, 0x0D };
            returnBytes = AddByteArrayToByteArry(returnBytes, crlf);

            return returnBytes;
        }
    }
}
