using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace QUADARIO.CID
{
    /// <summary>
    /// 전화가 왔을 때 발생 (channel: 회선, phone: 발신자 번호)
    /// </summary>
    public delegate void PhoneCallComeHandler(string channel, string phone);

    /// <summary>
    /// 장치 정보를 받았을 때 발생
    /// </summary>
    public delegate void CIDDeviceInfoHandler(CIDDeviceInfo deviceInfo);

    /// <summary>
    /// 시리얼 포트로 연결되는 CID 장치의 공통 부분. 장치별 클래스가 포트를 열고 받은 데이터를
    /// 해석하여 onPhoneCall / onDeviceInfo 로 알린다.
    /// </summary>
    public abstract class CIDDevice : IDisposable
    {
        protected SerialPort mSerialPort = null;
        protected CIDDeviceInfo mDeviceInfo = null;

        public event PhoneCallComeHandler PhoneCallCome;
        public event CIDDeviceInfoHandler DeviceInfoReceived;

        public bool IsOpen
        {
            get
            {
                return mSerialPort != null && mSerialPort.IsOpen;
            }
        }

        public abstract int open(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits);

        public abstract int close();

        public abstract CIDDeviceInfo getDeviceInfo(long timeout = 2000);

        /// <summary>
        /// 장치가 알려준 발신자 번호를 전달한다. 시리얼 포트 수신 스레드에서 호출된다.
        /// </summary>
        protected void onPhoneCall(string channel, string phone)
        {
            PhoneCallCome?.Invoke(channel, phone);
        }

        protected void onDeviceInfo(CIDDeviceInfo deviceInfo)
        {
            DeviceInfoReceived?.Invoke(deviceInfo);
        }

        /// <summary>
        /// Mono 의 SerialPort 는 DataReceived 이벤트를 발생시키지 않으므로, Mono 에서 실행 중이면
        /// 포트가 열려 있는 동안 수신 버퍼를 확인하여 SerialPort 의 DataReceived 처리기를 대신 호출한다.
        /// </summary>
        public void startReceivePumpOnMono()
        {
            SerialPort port = mSerialPort;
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
                    while (port == mSerialPort && port.IsOpen)
                    {
                        if (port.BytesToRead > 0)
                        {
                            onDataReceived.Invoke(port, new object[] { argsConstructor.Invoke(new object[] { SerialData.Chars }) });
                        }
                        Thread.Sleep(50);
                    }
                }
                catch (Exception)
                {
                    // 포트가 닫히면 종료
                }
            });
            pump.IsBackground = true;
            pump.Name = "CID receive " + port.PortName;
            pump.Start();
        }

        public void Dispose()
        {
            close();
        }
    }
}
