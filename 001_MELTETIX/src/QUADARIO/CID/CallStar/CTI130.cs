/*
 * Drives a CallStar caller-ID unit over a serial port using text frames that start with STX (0x02)
 * and end with ETX (0x03). open wires the port's data, pin and error events to one handler. That
 * handler gathers text in mBuffer, cuts out each ETX-ended frame and passes it to ProcessBuffer,
 * which formats caller numbers for onPhoneCall or stores device info. getDeviceInfo sends the info
 * request through sendCommand on a BackgroundWorker and polls mDeviceInfoChanged, which
 * ProcessBuffer sets from the serial event thread, so a port must be open first. The static
 * getPorts picks candidate ports by their Windows description without opening them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;

using System.Diagnostics; // stopwatch

using System.Management; // for comport detection


using QUADARIO.CID;

namespace QUADARIO.CID.CallStar
{
    /// <summary>
    /// Callstar CTI130 / CTI136 등 제품에 대한 객체.
    /// </summary>
    public class CTI130 : CIDDevice
    {
        public const string DEVICE_NAME = "CTI-136S";

        /// <summary>
        /// Holds received text not yet closed by an ETX, and is also the lock that keeps the serial
        /// handlers from parsing at the same time.
        /// </summary>
        private StringBuilder mBuffer = new StringBuilder();
        /// <summary>
        /// Cleared by getDeviceInfo before it sends the request and set by ProcessBuffer once a
        /// device-info frame is parsed; getDeviceInfo polls it.
        /// </summary>
        private bool mDeviceInfoChanged = false;

        /// <summary>
        /// 생성자
        /// </summary>
        public CTI130()
        {

        }

        /// <summary>
        /// Queries WMI for Win32_SerialPort entries and returns the DeviceID of each whose
        /// Description contains "CP210x" or "JERIS USB". Returns an empty list when none match, and
        /// null if the query or any property read throws, as a null Description would.
        /// </summary>
        public static List<string> getPorts()
        {
            try
            {
                ManagementObjectSearcher oram = new ManagementObjectSearcher("select * from Win32_SerialPort");
                ManagementObjectCollection mocPorts = oram.Get();

                List<string> lst = new List<string>();
                foreach (ManagementObject mo in mocPorts)
                {
                    string desc = mo["Description"].ToString(); // Description by Serializer
                    if (desc.IndexOf("CP210x") != -1)
                        lst.Add(mo["DeviceID"].ToString());
                    else if (desc.IndexOf("JERIS USB") != -1)
                        lst.Add(mo["DeviceID"].ToString());
                }
                return lst;
            }
            catch (System.Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// Index 0 (STX) is skipped, index 1 is the channel and index 2 the kind; a frame too short
        /// for an index read throws from Substring, which serialPortDataReceived catches and
        /// prints.
        /// </summary>
        private void ProcessBuffer(string buffer)
        {
            string channel = buffer.Substring(1, 1);
            string kind = buffer.Substring(2, 1);
            // Kind "I" carries a caller number from index 3, followed by a space; where that space
            // falls sets the digit count and the dash positions. Types P, C and O raise no call.
            if ("I".Equals(kind))
            {
                string type = buffer.Substring(3, 1);
                if ("P".Equals(type) || "C".Equals(type) || "O".Equals(type))
                {
                }
                else if ("0".Equals(type))
                {
                    // A number starting "02": a space at 12 means nine digits (3..11) shown as
                    // 02-123-4567, otherwise ten digits (3..12) shown as 02-1234-5678.
                    if ("2".Equals(buffer.Substring(4, 1)))
                    {
                        if (buffer.Substring(12, 1) == " ")
                        {
                            onPhoneCall(channel, buffer.Substring(3, 2) + "-" + buffer.Substring(5, 3) + "-" + buffer.Substring(8, 4));
                        }
                        else
                        {
                            onPhoneCall(channel, buffer.Substring(3, 2) + "-" + buffer.Substring(5, 4) + "-" + buffer.Substring(9, 4));
                        }
                    }
                    else
                    {
                        // Other numbers starting with 0: a space at 13 means ten digits, as
                        // 031-123-4567, otherwise eleven, as 010-1234-5678.
                        if (buffer.Substring(13, 1) == " ")
                        {
                            onPhoneCall(channel, buffer.Substring(3, 3) + "-" + buffer.Substring(6, 3) + "-" + buffer.Substring(9, 4));
                        }
                        else
                        {
                            onPhoneCall(channel, buffer.Substring(3, 3) + "-" + buffer.Substring(6, 4) + "-" + buffer.Substring(10, 4));
                        }
                    }
                }
                else
                {
                    // Any other first character: a space at 11 gives eight digits split 4-4, a
                    // space at 14 gives eleven split 1-3-3-4, and otherwise twelve split 2-3-3-4.
                    if (buffer.Substring(11, 1) == " ")
                    {
                        onPhoneCall(channel, buffer.Substring(3, 4) + "-" + buffer.Substring(7, 4));
                    }
                    else if (buffer.Substring(14, 1) == " ")
                    {
                        onPhoneCall(channel, buffer.Substring(3, 1) + "-" + buffer.Substring(4, 3) + "-" + buffer.Substring(7, 3) + "-" + buffer.Substring(10, 4));
                    }
                    else
                    {
                        onPhoneCall(channel, buffer.Substring(3, 2) + "-" + buffer.Substring(5, 3) + "-" + buffer.Substring(8, 3) + "-" + buffer.Substring(11, 4));
                    }
                }
            }
            else if ("K".Equals(kind) || "S".Equals(kind))
            {
            }
            else if ("P".Equals(kind))
            {
                try
                {
                    // Company is the six characters at 3..8, model the eight at 9..16 and version
                    // the three at 17..19. The flag is set after mDeviceInfo, so a poller that
                    // sees it reads the new info; a short frame throws before either is written.
                    CallStarDeviceInfo deviceInfo = new CallStarDeviceInfo();
                    deviceInfo.company = buffer.Substring(3, 6);
                    deviceInfo.model = buffer.Substring(9, 8);
                    deviceInfo.version = buffer.Substring(17, 3);

                    mDeviceInfo = deviceInfo;
                    mDeviceInfoChanged = true;

                    onDeviceInfo(deviceInfo);
                }
                catch (System.Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Builds a fixed 22-byte frame of STX, one channel character, one command character, 18
        /// data characters and ETX. Empty arguments become spaces, longer ones are cut, and short
        /// data is space-padded, so (" ", "P", " ") sends STX, space, P, 18 spaces, ETX. Returns 0
        /// once written, -1 if the port is missing or closed, -99 if anything throws.
        /// </summary>
        private int sendCommand(string channelNumber, string command, string data)
        {
            try
            {
                    if (mSerialPort == null)
                        return -1;
                    if (!mSerialPort.IsOpen)
                        return -1;

                    string channel = (string.IsNullOrEmpty(channelNumber)) ? " " : channelNumber.Substring(0, 1);
                    string cmd = (string.IsNullOrEmpty(command)) ? " " : command.Substring(0, 1);
                    string sdata = (string.IsNullOrEmpty(data)) ? " ".PadRight(18, ' ') : ((data.Length < 18) ? data.PadRight(18, ' ') : data.Substring(0, 18));

                    byte[] stx = new byte[1] { 0x02 };
                    byte[] func = Encoding.ASCII.GetBytes(channel + cmd + sdata);
                    byte[] etx = new byte[1] { 0x03 };

                    byte[] sendData = new byte[22];
                    Array.Copy(stx, 0, sendData, 0, 1);
                    Array.Copy(func, 0, sendData, 1, 20);
                    Array.Copy(etx, 0, sendData, 21, 1);

                    mSerialPort.Write(sendData, 0, sendData.Length);
                return 0;
            }
            catch (System.Exception ex)
            {
            }
            return -99;
        }

        #region "Event handler of SerialPort"
        private void serialPortDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                if (mSerialPort.BytesToRead > 0)
                {
                    // read char.
                    // process command sync. char.

                    lock (mBuffer)
                    {
                        mBuffer.Append(mSerialPort.ReadExisting());
                        string str = mBuffer.ToString();
                        // Text is gathered across events; every message ending in ETX is taken out
                        // of the buffer and parsed, and any incomplete tail is kept for later data.
                        int end;
                        while ((end = str.IndexOf((char)0x03)) != -1)
                        {
                            // The frame leaves the buffer before parsing, so one that throws in
                            // ProcessBuffer is dropped, not retried on the next event.
                            mBuffer.Remove(0, end + 1);
                            try
                            {
                                ProcessBuffer(str.Substring(0, end + 1));
                            }
                            catch (System.Exception ex)
                            {
                                Console.WriteLine(ex.ToString());
                            }
                            str = mBuffer.ToString();
                        }
                    }
                }
            }
            catch (System.Exception ex)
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
                    // Goes through mBuffer, so a partial message is joined to later data.
                    serialPortDataReceived(sender, null);
                }
            }
            catch (System.Exception ex)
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
                    serialPortDataReceived(sender, null);
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        #endregion

        #region "Device interface"

        /// <summary>
        /// Returns 0 after closing, disposing and clearing mSerialPort, 1 when there was no port,
        /// and -99 if it throws. DoEvents pumps pending Windows Forms messages on the calling
        /// thread before Close.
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
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return -99;
            }
        }

        /// <summary>
        /// Closing first lets a repeated open replace the old port. The port is opened at a fixed
        /// 19200 baud, no parity and 8 data bits; if Open throws, -99 is returned and the unopened
        /// port stays in mSerialPort.
        /// </summary>
        public override int open(string portName,
                                 int baudRate,
                                 System.IO.Ports.Parity parity,
                                 int dataBits,
                                 System.IO.Ports.StopBits stopBits)
        {
            try
            {
                close();

                    mSerialPort = new System.IO.Ports.SerialPort(portName, 19200, Parity.None, 8);
                    mSerialPort.DataReceived += new SerialDataReceivedEventHandler(serialPortDataReceived);
                    mSerialPort.PinChanged += new SerialPinChangedEventHandler(serialPortPinChanged);
                    mSerialPort.ErrorReceived += new SerialErrorReceivedEventHandler(serialPortErrorReceived);
                    mSerialPort.Open();

                return 0;
            }
            catch (System.Exception ex)
            {
            }
            return -99;
        }

        #endregion

        #region "Device info"

        /// <summary>
        /// 기기정보를 제공하는 커맨드를 전송
        /// </summary>
        public int commandDeviceInfo()
        {
            return sendCommand(" ", "P", " ");
        }

        /// <summary>
        /// The sendCommand result is discarded here, so a failed send only shows up as a
        /// getDeviceInfo timeout.
        /// </summary>
        private void doWorkDeviceInfo(object sender, DoWorkEventArgs e)
        {
            this.commandDeviceInfo();
        }

        private void completedDeviceInfo(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        /// <summary>
        /// 100 ms 범위에서 timeout 만큼 waitting.
        /// </summary>
        public override CIDDeviceInfo getDeviceInfo(long timeout = (2 * 1000) /* 2 seconds */)
        {
            try
            {
                // Returns null when no port is open, when no device-info frame arrives within
                // timeout milliseconds, or on any exception.
                if (!IsOpen)
                    return null;

                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();

                // Cleared before the request starts so that an earlier reply is not taken as the
                // answer.
                mDeviceInfoChanged = false;
                BackgroundWorker mWorker = new BackgroundWorker();
                mWorker.WorkerReportsProgress = false;
                mWorker.WorkerSupportsCancellation = true;
                mWorker.DoWork += new DoWorkEventHandler(doWorkDeviceInfo);
                mWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(completedDeviceInfo);
                mWorker.RunWorkerAsync();

                // Checks every 100 ms, so with the default 2000 ms it checks at most about 21
                // times and may return up to roughly 100 ms after the timeout; the caller's thread
                // is blocked throughout.
                while (true)
                {
                    if (mDeviceInfoChanged)
                        break;

                    if (stopwatch.ElapsedMilliseconds > timeout)
                        break;

                    Thread.Sleep(100);
                }

                stopwatch.Stop();

                if (mDeviceInfoChanged)
                    return mDeviceInfo;
            }
            catch (System.Exception ex)
            {
            }
            return null;
        }

        #endregion
    }


    internal class CallStarDeviceInfo : CIDDeviceInfo
    {
        // CallStar specialized deviceInfo.
    }
}
