/*
 * Talks to a caller-ID unit over a serial port with binary frames. The static getPorts opens each
 * port in turn and keeps those that answer a fixed three-byte probe with STX, "V10SM", ETX;
 * _deviceValidate does the probing and closes its own port. After open, each serial handler reads
 * all pending bytes and passes that chunk to _processBuffer as one whole frame. Nothing is kept
 * between events, so a frame split over two reads is not joined. _processBuffer turns call frames
 * into digit strings for onPhoneCall.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;

namespace QUADARIO.CID.SpeedBuReuMi
{
    class SpeedBuReuMiDevice : CIDDevice
    {
        public const string DEVICE_NAME = "SpeedBuReuMiDevice";

        #region DeviceValidate
        protected static readonly byte[] _commandDeviceValidate = new byte[3] { 0x10, 0x3F, 0x1F };

        public SpeedBuReuMiDevice()
        {

        }

        /// <summary>
        /// Probes at a fixed 19200 baud with 3-second timeouts. Returns 0 for a matching reply, -2
        /// for a framed reply with other text, and -3 for an unframed one. Returns -10 or -20 on a
        /// write or read timeout, -1 when nothing arrives in 10 checks 300 ms apart, and -99 on any
        /// other exception, such as a port that won't open.
        /// </summary>
        protected static int _deviceValidate(string portName, int baudRate,
                                             System.IO.Ports.Parity parity = Parity.None,
                                             int dataBits = 8,
                                             System.IO.Ports.StopBits stopBits = StopBits.One
                                             )
        {
            SerialPort pPort = null;
            try
            {
                pPort = new SerialPort(portName, 19200, parity, dataBits, stopBits);
                pPort.ReadTimeout = 3000;
                pPort.WriteTimeout = 3000;
                pPort.Open();

                // 발신할 데이터 확인(요청)
                try
                {
                    pPort.Write(_commandDeviceValidate, 0, _commandDeviceValidate.Length);
                }
                catch (TimeoutException ex)
                {
                    return -10;
                }

                try
                {
                    // 수신할 데이터 확인(응답)
                    for (int i = 0; i < 10; i++)
                    {
                        if (pPort.BytesToRead > 0)
                        {
                            // Only the bytes present at the first non-empty check are judged, so a
                            // reply arriving in two pieces fails with -3 or -2.
                            byte[] recv = new byte[pPort.BytesToRead];
                            pPort.Read(recv, 0, recv.Length);

                            // deviceValidate 규칙
                            // 1) bytes[0] = 0x02
                            // 2) bytes[last] = 0x03
                            // 3) bytes[1]~bytes[lats-1] = "V10SM"
                            if ((recv.Length > 2) && (recv[0] == 0x02) && (recv[recv.Length - 1] == 0x03))
                            {
                                string str = Encoding.Default.GetString(recv, 1, recv.Length - 2);
                                return (string.Compare("V10SM", str, true) == 0) ? 0 : -2;
                            }
                            return -3;
                        }
                        Thread.Sleep(300);
                    }
                }
                catch (TimeoutException ex)
                {
                    return -20;
                }

                // Nulling pPort here leaves nothing for the finally block, which closes the port
                // on every other return path.
                if (pPort != null)
                {
                    if (pPort.IsOpen)
                        pPort.Close();
                    pPort.Dispose();
                    pPort = null;
                }
                return -1;
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (pPort != null)
                {
                    if (pPort.IsOpen)
                        pPort.Close();
                    pPort.Dispose();
                    pPort = null;
                }
            }
            return -99;
        }

        /// <summary>
        /// Returns the sorted port names for which _deviceValidate gives 0, or null if anything
        /// throws. A port with no device costs about 3 seconds, and the string sort places COM10
        /// before COM2.
        /// </summary>
        public static List<string> getPorts()
        {
            try
            {
                List<string> lstPorts = new List<string>();

                List<string> lst = SerialPort.GetPortNames().ToList<string>();
                if (lst != null)
                    lst.Sort();

                foreach (string s in lst)
                {
                    int r = SpeedBuReuMiDevice._deviceValidate(s, 19200, Parity.None, 8, StopBits.One);
                    if (r == 0)
                        lstPorts.Add(s);
                }
                return lstPorts;
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        #endregion DeviceValidate

        /// <summary>
        /// Returns 1 for an STX…ETX frame such as the probe reply, 0 after reporting a call, 2 for
        /// any other frame over two bytes, -1 for null or two bytes or fewer, and -99 if anything
        /// throws.
        /// </summary>
        private int _processBuffer(byte[] buffer)
        {
            try
            {
                if ((buffer != null) && (buffer.Length > 2))
                {
                    byte sh = buffer[0];
                    byte eh = buffer[buffer.Length - 1];
                    byte eh2 = (byte)((buffer[0] | 0x0F));

                    // <STX>V10SM<ETX>
                    if ((sh == 0x02) && (eh == 0x03))
                    {
                        string str = Encoding.Default.GetString(buffer, 1, buffer.Length - 2);
                        // Deivce validate

                        return 1;
                    }

                    // These first bytes differ only in their top two bits. The last byte must
                    // equal the first with its low four bits set, so 0x50 pairs with 0x5F.
                    if ((sh == 0x10) ||
                        (sh == 0x50) ||
                        (sh == 0x90) ||
                        (sh == 0xD0))
                    {
                        // count is the top two bits plus one (0x10 gives 1, 0x50 gives 2, 0x90
                        // gives 3, 0xD0 gives 4) and is passed as onPhoneCall's first argument.
                        if (eh == eh2)
                        {
                            // PHONE COUNT 계산(
                            // 발신자 모드 = 1, 착신모드 = 2
                            // 외부통화(정상수신) = 1, 공중전화수신 = 2, 번호 비정상수신 = 3, 우선발신 = 4, 매일마다 수신 = 5, 외부통화(수신거부) = b, 공중전화(수신거부) = c, 번호 비정상(수신거부) = d
                            int count = (byte)(buffer[0] >> 6) + 1;

                            // PHONE NUMBER 문자열 획득
                            StringBuilder sb = new StringBuilder();
                            // Each byte after the first keeps its low six bits and is kept only as
                            // an ASCII digit; 0x75 becomes 0x35, '5', while a closing 0x5F becomes
                            // 0x1F and is dropped.
                            for (int i = 1; i < buffer.Length; i++)
                            {
                                byte byte1 = (byte)(buffer[i] & 0x3F); // 00111111

                                char val = Convert.ToChar(byte1);
                                if (char.IsDigit(val))
                                    sb.Append(Convert.ToChar(byte1));
                            }
                            string phone = sb.ToString();
                            onPhoneCall(count.ToString(), phone); // 착신모드 또는 발신모드 표시 안함
                            return 0;
                        }
                    }

                    return 2; // 전화번호 수신 오류
                }
                return -1;
            }
            catch (Exception ex)
            {
            }
            return -99;
        }

        /// <summary>
        /// Returns 0 once written, or -99 when mSerialPort is null or closed or the write throws.
        /// </summary>
        private int _send(byte[] sendData)
        {
            try
            {
                mSerialPort.Write(sendData, 0, sendData.Length);
                return 0;
            }
            catch (Exception ex)
            {
            }
            return -99;
        }

        /// <summary>
        /// The _processBuffer result is ignored, so a bad chunk is dropped silently; the error and
        /// pin handlers do the same.
        /// </summary>
        private void serialPortDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // 버퍼접근 전에 받은 버퍼를 조회하여 이상한 데이터가 오류로 표시되지 않도록 함
                if (mSerialPort.BytesToRead > 0)
                {
                    byte[] recvBuffer = new byte[mSerialPort.BytesToRead];
                    mSerialPort.Read(recvBuffer, 0, recvBuffer.Length);
                    _processBuffer(recvBuffer);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void serialPortErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            try
            {
                // 버퍼접근 전에 받은 버퍼를 조회하여 이상한 데이터가 오류로 표시되지 않도록 함
                if (mSerialPort.BytesToRead > 0)
                {
                    byte[] recvBuffer = new byte[mSerialPort.BytesToRead];
                    mSerialPort.Read(recvBuffer, 0, recvBuffer.Length);
                    _processBuffer(recvBuffer);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void serialPortPinChanged(object sender, SerialPinChangedEventArgs e)
        {
            try
            {
                // 버퍼접근 전에 받은 버퍼를 조회하여 이상한 데이터가 오류로 표시되지 않도록 함
                if (mSerialPort.BytesToRead > 0)
                {
                    byte[] recvBuffer = new byte[mSerialPort.BytesToRead];
                    mSerialPort.Read(recvBuffer, 0, recvBuffer.Length);
                    _processBuffer(recvBuffer);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Returns 0 after closing, disposing and clearing mSerialPort, 1 when there was no port,
        /// and -99 if it throws.
        /// </summary>
        public override int close()
        {
            try
            {
                if (mSerialPort != null)
                {
                    if (mSerialPort.IsOpen)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        mSerialPort.Close();
                    }
                    mSerialPort.Dispose();
                    mSerialPort = null;
                    return 0;
                }
                return 1;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return -99;
            }
        }

        /// <summary>
        /// Opens at a fixed 19200 baud with the given parity, data bits and stop bits. If Open
        /// throws, -99 is returned and the unopened port stays in mSerialPort.
        /// </summary>
        public override int open(string portName,
                                 int baudRate,
                                 System.IO.Ports.Parity parity,
                                 int dataBits,
                                 System.IO.Ports.StopBits stopBits
                                 )
        {
            try
            {
                close();
                mSerialPort = new SerialPort(portName, 19200, parity, dataBits, stopBits);
                mSerialPort.DataReceived += new SerialDataReceivedEventHandler(serialPortDataReceived);
                mSerialPort.PinChanged += new SerialPinChangedEventHandler(serialPortPinChanged);
                mSerialPort.ErrorReceived += new SerialErrorReceivedEventHandler(serialPortErrorReceived);
                mSerialPort.Open();
                return 0;
            }
            catch (Exception ex)
            {
            }
            return -99;
        }

        #region "Device info"

        /// <summary>
        /// Sends nothing to the device. With a port open it returns a fixed company string and an
        /// empty model and version, otherwise null; timeout is not read.
        /// </summary>
        public override CIDDeviceInfo getDeviceInfo(long timeout = 2000)
        {
            try
            {
                if (!IsOpen)
                    return null;

                CIDDeviceInfo _cidDevInfo = new CIDDeviceInfo();
                _cidDevInfo.company = "Mtech";
                _cidDevInfo.model = "";
                _cidDevInfo.version = "";
                return _cidDevInfo;
            }
            catch (Exception ex)
            {
            }
            return null;
        }
        #endregion
    }
}
