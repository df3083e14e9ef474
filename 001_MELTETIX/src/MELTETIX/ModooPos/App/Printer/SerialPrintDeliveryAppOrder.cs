using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace MELTETIX.ModooPos.App.Printer
{
    /// <summary>
    /// Static helpers that write raw bytes to a serial receipt printer. Every overload returns 0 on
    /// success and BaseConst.ERROR_RES_CODE on any exception; none of them throw.
    /// </summary>
    public class SerialPrintDeliveryAppOrder
    {
        /// <summary>
        /// Defaults for the shorter print overloads: 9600 baud, 8 data bits, no parity, one stop
        /// bit.
        /// </summary>
        public static readonly int defaultDataBits = 8;
        public static readonly Parity defaultParity = Parity.None;
        public static readonly StopBits defaultStopBits = StopBits.One;
        public static readonly int defaultBaudRate = 9600;
        private static readonly byte ESC = 0x1B;
        /// <summary>
        /// Cut command, sent only when addPageCut is true and only after all the order data.
        /// </summary>
        private static readonly byte[] mCommandPageCut = new byte[] { ESC, (byte)'i' };

        public static void DataReceivedByList(object sender, SerialDataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// 시리얼포트에 데이터 출력
        /// </summary>
        /// <param name="portName">포트명</param>
        /// <param name="baudRate">전송율</param>
        /// <param name="dataBits">데이터비트</param>
        /// <param name="parity">패리티비트</param>
        /// <param name="stopBits">정지비트</param>
        /// <param name="listSerialPrintData">출력할 데이터</param>
        /// <param name="addPageCut">출력 후 커팅 기능 사용 여부</param>
        /// <returns></returns>
        public static int print(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits, List<byte[]> listSerialPrintData, bool addPageCut)
        {
            // A missing or busy port, a null list or a null entry in the list all end here and
            // return the error code.
            try
            {
                using (SerialPort serialPort = new SerialPort(portName, baudRate, parity, dataBits, stopBits))
                {
                    serialPort.DataReceived += new SerialDataReceivedEventHandler(DataReceivedByList);

                    serialPort.Open();

                    // Buffers are written in list order. An empty list opens and closes the port
                    // without printing, but still sends the cut if it was requested.
                    foreach (byte[] byteArray in listSerialPrintData)
                    {
                        serialPort.Write(byteArray, 0, byteArray.Length);
                    }
                    serialPort.BaseStream.Flush();

                    // The cut follows the data so the paper is cut below the printed receipt.
                    if (addPageCut)
                    {
                        serialPort.Write(mCommandPageCut, 0, mCommandPageCut.Length);
                        serialPort.BaseStream.Flush();
                    }

                    // Write can return while bytes are still queued in the output buffer. Waiting
                    // until it is empty keeps the last bytes, including the cut, from being
                    // dropped on close. The loop has no upper bound and polls every 50 ms.
                    while (serialPort.BytesToWrite > 0)
                        System.Threading.Thread.Sleep(50);

                    // Anything the printer sent back is dropped unread.
                    serialPort.DiscardInBuffer();

                    serialPort.Close();

                    serialPort.Dispose();
                }

                return 0;
            }
            catch (Exception)
            {
                return BaseConst.ERROR_RES_CODE;
            }
        }

        /// <summary>
        /// Wraps the single buffer in a one-element list. A null buffer becomes a null entry, which
        /// returns the error code.
        /// </summary>
        public static int print(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits, byte[] serialPrintData, bool addPageCut = false)
        {
            try
            {
                List<byte[]> listSerialPrintData = new List<byte[]> { serialPrintData };

                return print(portName, baudRate, parity, dataBits, stopBits, listSerialPrintData, addPageCut);
            }
            catch (Exception)
            {
                return BaseConst.ERROR_RES_CODE;
            }
        }

        /// <summary>
        /// 시리얼포트에 데이터 출력
        /// </summary>
        /// <param name="portName">포트명</param>
        /// <param name="baudRate">전송율</param>
        /// <param name="parity">패리티비트</param>
        /// <param name="dataBits">데이터비트</param>
        /// <param name="serialPrintData">출력할 데이터</param>
        /// <param name="addPageCut">출력 후 커팅 기능 사용 여부</param>
        /// <returns></returns>
        public static int print(string portName, int baudRate, Parity parity, int dataBits, byte[] serialPrintData, bool addPageCut)
        {
            try
            {
                return print(portName, baudRate, parity, dataBits, defaultStopBits, serialPrintData, addPageCut);
            }
            catch (Exception)
            {
                return BaseConst.ERROR_RES_CODE;
            }
        }

        /// <summary>
        /// 시리얼포트에 데이터 출력
        /// </summary>
        /// <param name="portName">포트명</param>
        /// <param name="baudRate">전송율</param>
        /// <param name="parity">패리티비트</param>
        /// <param name="serialPrintData">출력할 데이터</param>
        /// <param name="addPageCut">출력 후 커팅 기능 사용 여부</param>
        /// <returns></returns>
        public static int print(string portName, int baudRate, Parity parity, byte[] serialPrintData, bool addPageCut)
        {
            try
            {
                return print(portName, baudRate, parity, defaultDataBits, defaultStopBits, serialPrintData, addPageCut);
            }
            catch (Exception)
            {
                return BaseConst.ERROR_RES_CODE;
            }
        }

        /// <summary>
        /// 시리얼포트에 데이터 출력
        /// </summary>
        /// <param name="portName">포트명</param>
        /// <param name="baudRate">전송율</param>
        /// <param name="serialPrintData">출력할 데이터</param>
        /// <param name="addPageCut">출력 후 커팅 기능 사용 여부</param>
        /// <returns></returns>
        public static int print(string portName, int baudRate, byte[] serialPrintData, bool addPageCut)
        {
            try
            {
                // Uses no parity, 8 data bits and one stop bit.
                return print(portName, baudRate, defaultParity, defaultDataBits, defaultStopBits, serialPrintData, addPageCut);
            }
            catch (Exception)
            {
                return BaseConst.ERROR_RES_CODE;
            }
        }

        /// <summary>
        /// 시리얼포트에 데이터 출력
        /// </summary>
        /// <param name="portName">포트명</param>
        /// <param name="serialPrintData">출력할 데이터</param>
        /// <param name="addPageCut">출력 후 커팅 기능 사용 여부</param>
        /// <returns></returns>
        public static int print(string portName, byte[] serialPrintData, bool addPageCut)
        {
            try
            {
                // Uses all defaults: 9600 baud, no parity, 8 data bits, one stop bit.
                return print(portName, defaultBaudRate, defaultParity, defaultDataBits, defaultStopBits, serialPrintData, addPageCut);
            }
            catch (Exception)
            {
                return BaseConst.ERROR_RES_CODE;
            }
        }
    }
}
