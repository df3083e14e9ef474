using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Printer
{
    /// <summary>
    /// 배달앱 프로그램이 (가상) 시리얼 프린터로 보내는 인쇄 데이터를 받아, 용지 자르기 명령마다
    /// 한 장(page)으로 잘라 onReceivedPage 로 넘겨주는 수신기의 바탕. 포트를 다루는 방법(open, close,
    /// doDispose)은 하위 클래스가 정한다.
    /// </summary>
    public abstract class SerialPrintParser2 : IDisposable
    {
        public delegate void ReceivedPageEventHandler(byte[] receivedPage);
        public event ReceivedPageEventHandler onReceivedPage;

        protected const byte ESC = SerialPrintParser.ESC;
        protected const byte FS = SerialPrintParser.FS;
        protected const byte GS = SerialPrintParser.GS;
        protected const byte DLE = SerialPrintParser.DLE;

        /// <summary>
        /// 포트 읽기 버퍼 크기
        /// </summary>
        protected int mSerialPortReadBufferSize = 4096;
        /// <summary>
        /// 아직 잘리지 않은 장의 바이트
        /// </summary>
        protected List<byte> mReceivedPage = new List<byte>();
        /// <summary>
        /// 읽기 버퍼 끝에 걸린 제어 바이트를 다음 읽기로 넘길 때 true
        /// </summary>
        protected bool isContinueByte = false;
        protected byte mContinueByte = 0;

        protected string mPortName;
        protected int mBaudRate = 9600;
        protected Parity mParity = Parity.None;
        protected int mDataBits = 8;
        protected StopBits mStopBits = StopBits.One;

        private bool mDisposed = false;

        protected SerialPrintParser2(string portName)
        {
            mPortName = portName;
        }

        protected SerialPrintParser2(string portName, int baudRate) : this(portName)
        {
            mBaudRate = baudRate;
        }

        protected SerialPrintParser2(string portName, int baudRate, Parity parity) : this(portName, baudRate)
        {
            mParity = parity;
        }

        protected SerialPrintParser2(string portName, int baudRate, Parity parity, int dataBits) : this(portName, baudRate, parity)
        {
            mDataBits = dataBits;
        }

        protected SerialPrintParser2(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits) : this(portName, baudRate, parity, dataBits)
        {
            mStopBits = stopBits;
        }

        /// <summary>
        /// 포트를 연다. 0 열었음, 1 이미 열려 있음, 음수 실패.
        /// </summary>
        public abstract int open();

        /// <summary>
        /// 포트를 닫는다. 0 성공, 음수 실패.
        /// </summary>
        public abstract int close();

        /// <summary>
        /// 포트 자원을 놓는다.
        /// </summary>
        protected abstract void doDispose();

        public void Dispose()
        {
            if (mDisposed)
            {
                return;
            }
            mDisposed = true;
            doDispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Mono 의 SerialPort 는 DataReceived 이벤트를 발생시키지 않으므로, Mono 에서 실행 중이면 포트가
        /// 열려 있는 동안 수신 버퍼를 확인하여 SerialPort 의 DataReceived 처리기를 대신 호출한다. 포트를 연
        /// 다음에 부른다.
        /// </summary>
        protected static void startReceivePumpOnMono(SerialPort port)
        {
            if (port == null || Type.GetType("Mono.Runtime") == null)
            {
                return;
            }

            MethodInfo onDataReceived = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance,
                null, new Type[] { typeof(SerialDataReceivedEventArgs) }, null);
            ConstructorInfo argsConstructor = typeof(SerialDataReceivedEventArgs).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance,
                null, new Type[] { typeof(SerialData) }, null);
            if (onDataReceived == null || argsConstructor == null)
            {
                return;
            }

            Thread pump = new Thread(() =>
            {
                try
                {
                    while (port.IsOpen)
                    {
                        if (port.BytesToRead > 0)
                        {
                            onDataReceived.Invoke(port, new object[] { argsConstructor.Invoke(new object[] { SerialData.Chars }) });
                        }
                        else
                        {
                            Thread.Sleep(50);
                        }
                    }
                }
                catch (Exception)
                {
                    // 포트가 닫히면 종료
                }
            });
            pump.IsBackground = true;
            pump.Name = "Serial print receive " + port.PortName;
            pump.Start();
        }

        /// <summary>
        /// buffer[index] 의 제어 바이트로 시작하는 용지 자르기 명령의 길이(제어 바이트 포함). 자르기가 아니면 0.
        /// </summary>
        protected int pageCut(byte[] buffer, int index)
        {
            return SerialPrintParser.getPageCutLength(buffer, index);
        }

        /// <summary>
        /// 다 받은 한 장을 onReceivedPage 로 넘긴다.
        /// </summary>
        protected void callReceivedPage(byte[] receivedPage)
        {
            if (onReceivedPage != null)
            {
                onReceivedPage(receivedPage);
            }
        }

        /// <summary>
        /// 읽은 바이트를 장에 쌓고, 자르기 명령을 만나면 그 명령까지를 한 장으로 넘긴다. 버퍼 끝의 제어
        /// 바이트는 다음 바이트와 함께 보도록 다음 읽기로 넘긴다(isContinueByte).
        /// </summary>
        protected void receiveBytes(byte[] buffer, int count)
        {
            for (int i = 0; i < count; i++)
            {
                byte b = buffer[i];
                if (b == ESC || b == FS || b == GS || b == DLE)
                {
                    if (i + 1 < count)
                    {
                        mReceivedPage.Add(b);
                        int jumpCount = pageCut(buffer, i);
                        if (0 < jumpCount)
                        {
                            for (int j = 1; j < jumpCount && i + 1 < count; j++)
                            {
                                i++;
                                mReceivedPage.Add(buffer[i]);
                            }
                            byte[] receivedPage = mReceivedPage.ToArray();
                            mReceivedPage = new List<byte>();
                            callReceivedPage(receivedPage);
                        }
                    }
                    else
                    {
                        isContinueByte = true;
                        mContinueByte = b;
                    }
                }
                else
                {
                    mReceivedPage.Add(b);
                }
            }
        }
    }
}
