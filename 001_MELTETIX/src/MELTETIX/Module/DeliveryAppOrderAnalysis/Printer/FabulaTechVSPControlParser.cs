/*
 * Receives raw bytes from a FabulaTech virtual serial port and feeds them to the inherited
 * receiveBytes parser. The constructor configures the port and subscribes to OnRxChar. open
 * attaches the port once and close detaches it. Each receive event drains the port's input queue
 * under a lock and puts any byte held back by the base parser in front before passing the chunk
 * on.
 */
using System;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Printer
{
    /// <summary>
    /// FabulaTech 가상 시리얼 포트(FTVSPCPort)로 배달앱 인쇄 데이터를 받는 수신기.
    /// 받은 바이트는 SerialPrintParser2 의 규칙대로 용지 자르기 명령마다 한 장으로 넘깁니다.
    /// 통신 속도 등 포트 설정은 가상 포트에는 적용되지 않습니다.
    /// </summary>
    public class FabulaTechVSPControlParser : SerialPrintParser2
    {
        private FabulaTech.VSPC.FTVSPCPort mFtvspcPort = null;
        /// <summary>
        /// Tracks whether Attach succeeded, so a repeated open does nothing and close only detaches
        /// a port that is attached.
        /// </summary>
        private bool mAttached = false;
        /// <summary>
        /// Serializes receive events so that two reads cannot interleave their bytes or their
        /// continue-byte state.
        /// </summary>
        private readonly object mLock = new object();

        public FabulaTechVSPControlParser(string portName, int baudRate, ReceivedPageEventHandler receivedPageEventHandler = null)
            : base(portName, baudRate)
        {
            mFtvspcPort = new FabulaTech.VSPC.FTVSPCPort();

            mFtvspcPort.BitrateEmulation = false;
            mFtvspcPort.Break = false;
            mFtvspcPort.Cts = false;
            mFtvspcPort.Dcd = false;
            mFtvspcPort.Dsr = false;
            mFtvspcPort.Framing = false;
            mFtvspcPort.Overrun = false;
            mFtvspcPort.Parity = false;
            mFtvspcPort.Permanent = false;
            mFtvspcPort.PortName = "";
            mFtvspcPort.QueryOpen = false;
            mFtvspcPort.Ring = false;

            mFtvspcPort.OnRxChar += new FabulaTech.VSPC.FTVSPCPort._ONRXCHAR(ftvspcPort_OnRxChar);

            mFtvspcPort.PortName = portName;

            if (receivedPageEventHandler != null)
            {
                onReceivedPage += receivedPageEventHandler;
            }
        }

        /// <summary>
        /// Returns 1 if the port is already attached and 0 after a successful Attach. Returns -99
        /// if Attach throws; mAttached then stays false, so a later open tries again.
        /// </summary>
        public override int open()
        {
            try
            {
                if (mAttached)
                {
                    return 1;
                }
                mFtvspcPort.Attach();
                mAttached = true;
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
            return -99;
        }

        /// <summary>
        /// Returns 0 whether or not the port was attached. -99 means Detach threw, and in that case
        /// mAttached stays true.
        /// </summary>
        public override int close()
        {
            try
            {
                if (mAttached)
                {
                    mFtvspcPort.Detach();
                    mAttached = false;
                }
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
            return -99;
        }

        protected override void doDispose()
        {
            close();
        }

        private void ftvspcPort_OnRxChar()
        {
            if (mFtvspcPort == null)
            {
                return;
            }

            try
            {
                lock (mLock)
                {
                    // InQueueBytes is read once and exactly that count is requested. The buffer
                    // holds at least one byte, so a zero count still gets a valid array. The value
                    // read, not queued, sizes everything that follows.
                    uint queued = mFtvspcPort.InQueueBytes;
                    byte[] readBuffer = new byte[Math.Max((int)queued, 1)];
                    int read = (int)mFtvspcPort.ReadArray(ref readBuffer, queued);

                    // 지난 읽기 끝에 걸린 제어 바이트를 맨 앞에 되돌려 놓는다.
                    int start = isContinueByte ? 1 : 0;
                    // For example, a held byte plus 5 bytes read gives a 6-byte buffer, with the
                    // held byte at index 0 and the read bytes at indexes 1 to 5.
                    byte[] buffer = new byte[read + start];
                    if (isContinueByte)
                    {
                        buffer[0] = mContinueByte;
                        isContinueByte = false;
                        mContinueByte = 0;
                    }
                    Array.Copy(readBuffer, 0, buffer, start, read);

                    receiveBytes(buffer, buffer.Length);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
        }
    }
}
