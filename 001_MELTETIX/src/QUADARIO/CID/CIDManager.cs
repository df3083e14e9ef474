/*
 * Wraps one caller-ID device chosen by model name. open builds the matching device, forwards its
 * call event to PhoneCallCome and starts receiving; close unhooks the device and drops it. mModel
 * keeps the model string, so the sunpo model, which has no serial device here, reports itself open
 * and returns fixed device info. open always closes first, so at most one device is live.
 */
using System;
using System.IO.Ports;
using QUADARIO.CID.CallStar;
using QUADARIO.CID.SpeedBuReuMi;

namespace QUADARIO.CID
{
    /// <summary>
    /// 설정 화면에서 고르는 CID 제품
    /// </summary>
    public enum CID_PRODUCT
    {
        CALL_STAR,
        SPEED_BUREUMI,
    }

    /// <summary>
    /// 설정된 모델의 CID 장치를 열고 발신자 번호를 PhoneCallCome 으로 전달한다.
    /// 선포전자(sunpo) 장치는 메인 화면의 ActiveX 컨트롤이 수신하므로 시리얼 장치를 만들지 않는다.
    /// </summary>
    public class CIDManager : IDisposable
    {
        public const string MODEL_SUNPO = "sunpo";

        private CIDDevice mDevice = null;
        /// <summary>
        /// Set by open and cleared by close. isSunpo and IsOpen read it, so after close even the
        /// sunpo model reports closed.
        /// </summary>
        private string mModel = null;

        public event PhoneCallComeHandler PhoneCallCome;

        public bool IsOpen
        {
            get
            {
                if (isSunpo())
                {
                    return true;
                }
                return mDevice != null && mDevice.IsOpen;
            }
        }

        /// <summary>
        /// 모델 이름(설정값)으로 화면에 보여줄 장치 이름을 얻는다.
        /// </summary>
        public static string getDeviceDisplayName(string model)
        {
            // Model names match ignoring case. An unknown model is returned unchanged, so ABC
            // shows as ABC.
            if (string.Compare(CTI130.DEVICE_NAME, model, true) == 0)
            {
                return "콜스타(Call Star) " + CTI130.DEVICE_NAME;
            }
            if (string.Compare(SpeedBuReuMiDevice.DEVICE_NAME, model, true) == 0)
            {
                return "Speed 부르미";
            }
            if (string.Compare(MODEL_SUNPO, model, true) == 0)
            {
                return "선포전자";
            }
            return model;
        }

        public bool isSunpo()
        {
            return string.Compare(MODEL_SUNPO, mModel, true) == 0;
        }

        /// <summary>
        /// 0: 성공, -1: 지원하지 않는 모델, 그 외 음수: 장치의 포트 열기 실패
        /// </summary>
        public int open(string model, string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits, CIDDeviceInfoHandler deviceInfoHandler)
        {
            // Closing first drops any previous device and its handler, so reopening with a new
            // model never leaves two devices raising calls.
            close();
            mModel = model;

            if (isSunpo())
            {
                return 0;
            }

            if (string.Compare(CTI130.DEVICE_NAME, model, true) == 0)
            {
                mDevice = new CTI130();
            }
            else if (string.Compare(SpeedBuReuMiDevice.DEVICE_NAME, model, true) == 0)
            {
                mDevice = new SpeedBuReuMiDevice();
            }
            else
            {
                // An unknown model returns -1 with mModel already set but no device, so IsOpen is
                // false.
                return -1;
            }

            // Calls are relayed through onDevicePhoneCall, so close can unhook the device without
            // touching outside subscribers of PhoneCallCome.
            mDevice.PhoneCallCome += onDevicePhoneCall;
            if (deviceInfoHandler != null)
            {
                mDevice.DeviceInfoReceived += deviceInfoHandler;
            }

            int result = mDevice.open(portName, baudRate, parity, dataBits, stopBits);
            // If the port fails to open, the device is closed and discarded, and the device's own
            // negative code is returned.
            if (result < 0)
            {
                close();
                return result;
            }
            mDevice.startReceivePumpOnMono();
            return result;
        }

        public int close()
        {
            mModel = null;
            if (mDevice == null)
            {
                // Returns 1 when there was no device; otherwise it returns the device's own close
                // result.
                return 1;
            }
            mDevice.PhoneCallCome -= onDevicePhoneCall;
            int result = mDevice.close();
            mDevice = null;
            return result;
        }

        /// <summary>
        /// 열린 장치의 정보. 선포전자 장치는 메인 화면의 컨트롤이 연결을 확인한다.
        /// </summary>
        public CIDDeviceInfo getDeviceInfo(long timeout = 2000)
        {
            if (isSunpo())
            {
                // The sunpo model gets fixed info built from its display name, with an empty
                // version.
                return new CIDDeviceInfo() { company = getDeviceDisplayName(MODEL_SUNPO), model = MODEL_SUNPO, version = "" };
            }
            // Null when no device is open.
            return mDevice?.getDeviceInfo(timeout);
        }

        private void onDevicePhoneCall(string channel, string phone)
        {
            PhoneCallCome?.Invoke(channel, phone);
        }

        public void Dispose()
        {
            close();
        }
    }
}
