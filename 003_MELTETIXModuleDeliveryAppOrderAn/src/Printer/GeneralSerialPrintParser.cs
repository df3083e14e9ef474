/*
 * Receives print data from a System.IO.Ports serial port whose parity, data bits, stop bits and
 * buffer size come from the base class. Each DataReceived event reads what has arrived into a
 * fresh buffer and hands it to the base receiveBytes. A control byte that the base left pending
 * from the previous chunk (isContinueByte and mContinueByte) is put first, so a command split
 * across two reads is seen whole.
 */
using System;
using System.IO.Ports;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Printer
{
    /// <summary>
    /// 일반 시리얼 포트(System.IO.Ports.SerialPort)로 인쇄 데이터를 받는 수신기.
    /// </summary>
    public class GeneralSerialPrintParser : SerialPrintParser2
    {
        private SerialPort mSerialPort = null;

        public GeneralSerialPrintParser(string portName, int baudRate, ReceivedPageEventHandler receivedPageEventHandler = null)
            : base(portName, baudRate)
        {
            mSerialPort = new SerialPort(portName, baudRate, mParity, mDataBits, mStopBits);
            mSerialPort.ReadBufferSize = mSerialPortReadBufferSize;
            // SerialPort raises DataReceived on a secondary thread, so receiveBytes runs off the
            // UI thread.
            mSerialPort.DataReceived += new SerialDataReceivedEventHandler(DataReceived);
            if (receivedPageEventHandler != null)
            {
                onReceivedPage += receivedPageEventHandler;
            }
        }

        /// <summary>
        /// Returns 1 if the port is already open, 0 once it is opened, and -99 if opening throws.
        /// </summary>
        public override int open()
        {
            try
            {
                if (mSerialPort.IsOpen)
                {
                    return 1;
                }
                mSerialPort.Open();
                startReceivePumpOnMono(mSerialPort);
                return 0;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        public override int close()
        {
            try
            {
                if (mSerialPort.IsOpen)
                {
                    mSerialPort.Close();
                }
                return 0;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        protected override void doDispose()
        {
            // The port is closed before it is disposed, and close itself returns -99 rather than
            // throwing.
            close();
            if (mSerialPort != null)
            {
                mSerialPort.Dispose();
            }
        }

        private void DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                int size = mSerialPort.ReadBufferSize;
                int start = 0;
                // The extra byte leaves room for the carried control byte plus a full read of size
                // bytes. Example: size 4096 with a carried byte reads into indexes 1 to 4096 of a
                // 4097-byte buffer.
                byte[] buffer = new byte[size + 1];

                // 지난 읽기 끝에 걸린 제어 바이트를 맨 앞에 되돌려 놓는다.
                if (isContinueByte)
                {
                    buffer[0] = mContinueByte;
                    start = 1;
                    // The carry is cleared before the read, so each pending byte is replayed only
                    // once.
                    isContinueByte = false;
                    mContinueByte = 0;
                }

                int read = mSerialPort.Read(buffer, start, size);
                // The length passed counts the carried byte, so a read of 10 bytes after a carry
                // passes 11.
                receiveBytes(buffer, read + start);
            }
            catch (Exception)
            {
            }
        }
    }
}
