/*
 * Drives a printer over a serial port. ConnectPrinter opens a SerialPort with the given port name
 * and baud rate. The write methods then send text, single bytes, byte arrays or the inherited
 * CUT_PAGE sequence through that port. Every method uses the single m_serialPort field, so a
 * successful ConnectPrinter must come before any write, and DisconnectPrinter sets the field back
 * to null.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Text;
using System.Threading;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.Printer
{
    public class SerialPrinter : SerialPrinterBase
    {
        private SerialPort m_serialPort = null;

        #region ConnectPrinter

        /// <summary>
        /// Replaces any port already held, then opens a new one with no parity, no handshake and
        /// one stop bit. If any step throws, it shows a toast and returns false; otherwise it
        /// returns whether the port ended up open.
        /// </summary>
        public override bool ConnectPrinter(string argString, Int32 argInt)
        {
            try
            {
                if (m_serialPort != null)
                {
                    // The old port gets a 500 ms pause, then its input buffer is discarded and it
                    // is closed, disposed and cleared.
                    Thread.Sleep(500);
                    if (m_serialPort.IsOpen)
                        m_serialPort.DiscardInBuffer();
                    m_serialPort.Close();
                    m_serialPort.Dispose();
                    m_serialPort = null;
                }

                m_serialPort = new SerialPort();
                // Text sent through WriteLine is turned into bytes with this encoding.
                m_serialPort.Encoding = Encoding.Default;
                m_serialPort.PortName = argString;
                m_serialPort.BaudRate = argInt;
                m_serialPort.Parity = Parity.None;
                m_serialPort.Handshake = Handshake.None;
                m_serialPort.StopBits = StopBits.One;
                // Both timeouts are in milliseconds. A read that exceeds 5000 or a write that
                // exceeds 6000 throws TimeoutException.
                m_serialPort.ReadTimeout = 5000;
                m_serialPort.WriteTimeout = 6000;
                m_serialPort.Open();
                // Pauses 200 ms after opening before returning to the caller.
                Thread.Sleep(200);
            }
            catch (Exception e)
            {
                String errstr = String.Format("포트 : \"{0}\", 속도 : \"{1}\"\r\n{2}", argString, argInt, e.Message);
                MELTETIX.ModooPos.App.common.ToastsManager.toastsError(errstr, 10000);
                return false;
            }

            if (m_serialPort.IsOpen)
                return true;
            else
                return false;
        }

        #endregion ConnectPrinter

        #region DisconnectPrinter

        public override void DisconnectPrinter()
        {
            try
            {
                if (m_serialPort != null && m_serialPort.IsOpen)
                {
                    // The port is checked again after the 500 ms wait, before it is drained,
                    // closed, disposed and set to null.
                    Thread.Sleep(500);
                    if (m_serialPort != null && m_serialPort.IsOpen)
                    {
                        m_serialPort.DiscardInBuffer();
                        m_serialPort.Close();
                        m_serialPort.Dispose();
                        m_serialPort = null;
                    }
                }
            }
            catch (Exception)
            {
                // The trace is captured here in the catch block with file information, not taken
                // from the exception. File names and line numbers come out null or 0 when symbols
                // are absent.
                StackTrace st = new StackTrace(true);
                string strMsg = "";
                for(int i=0;i<st.FrameCount;i++)
                {
                    StackFrame sf = st.GetFrame(i);
                    strMsg += String.Format("Method: {0}\nFile: {1}\nLine Number: {2}\n"
                        , sf.GetMethod(), sf.GetFileName(), sf.GetFileLineNumber());
                }
                MELTETIX.ModooPos.App.common.MessageBox.Error(strMsg);
            }
        }

        #endregion DisconnectPrinter

        #region WriteLine

        /// <summary>
        /// Needs a successful ConnectPrinter first. SerialPort.WriteLine appends the port's NewLine
        /// value after the text.
        /// </summary>
        public override void WriteLine(string text)
        {
            m_serialPort.WriteLine(text);
        }

        #endregion WriteLine

        #region _writeByte

        /// <summary>
        /// 바이트 쓰기(override)
        /// </summary>
        /// <param name="valueToWrite">쓰기 값</param>
        protected override void _writeByte(byte valueToWrite)
        {
            byte[] buffer = { valueToWrite };

            m_serialPort.Write(buffer, 0, 1);
        }

        #endregion _writeByte

        #region CutOff

        public override void CutOff()
        {
            Thread.Sleep(500);
            // Waits 500 ms before sending the CUT_PAGE bytes defined in the base class.
            m_serialPort.Write(CUT_PAGE, 0, CUT_PAGE.Length);
        }

        #endregion CutOff

        #region GetComport

        public override string GetComport()
        {
            // Returns an empty string before any port has been created or after DisconnectPrinter
            // has cleared it.
            if (m_serialPort == null)
                return (string.Empty);

            return (m_serialPort.PortName);
        }

        #endregion GetComport

        #region 기타

        public override void WriteByteArray(byte[] arry)
        {
            m_serialPort.Write(arry, 0, arry.Length);
        }

        #endregion 기타
    }
}
