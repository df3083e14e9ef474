using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 시리얼 포트와 매장에 등록된 주문 장치(주문포스, 순번 표시 장치) 목록
    /// </summary>
    public static class DeviceUtils
    {
        public const string PRODUCT_CODE_ORDER_POS = "order_pos";
        public const string PRODUCT_CODE_ORDER_NUMBER_TAB = "order_number_tab";
        public const string PRODUCT_CODE_ORDER_NUMBER_DISPLAY = "order_number_display";

        /// <summary>
        /// 이 PC 의 시리얼 포트 이름 (COM 번호 순)
        /// </summary>
        public static List<string> getPortNames()
        {
            try
            {
                return SerialPort.GetPortNames().Distinct()
                    .OrderBy(o => getPortNumber(o))
                    .ThenBy(o => o)
                    .ToList();
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return new List<string>();
        }

        /// <summary>
        /// 이 PC 에 없고 주문앱 연동 설정에도 쓰이지 않은 첫 번째 COM 포트 이름 (가상 포트를 만들 때 쓴다)
        /// </summary>
        public static string getFirstNotUsePortName()
        {
            HashSet<string> used = new HashSet<string>(getPortNames(), StringComparer.OrdinalIgnoreCase);
            used.UnionWith(NF.Daemon.VirtualSerialPort.SerialPortUtils.getUseOrderAppPorts());

            for (int number = 1; number <= 255; number++)
            {
                string portName = "COM" + number;
                if (!used.Contains(portName))
                {
                    return portName;
                }
            }
            return null;
        }

        /// <summary>
        /// 매장에 등록된 장치 목록을 DB 에서 읽어 순번 장치/주문포스 목록을 갱신한다.
        /// </summary>
        public static void refreshDevicesSync()
        {
            try
            {
                List<TDevice> devices = new DaoBaseCRM().TDevice_SelectAllData()?
                    .Where(o => !StringUtils.isNo(o.use_flag))
                    .OrderBy(o => o.seq)
                    .ToList() ?? new List<TDevice>();

                GlobalValue.OrderNumberTabs = devices.Where(o => string.Compare(o.product_code, PRODUCT_CODE_ORDER_NUMBER_TAB) == 0).ToList();
                GlobalValue.OrderNumberDisplays = devices.Where(o => string.Compare(o.product_code, PRODUCT_CODE_ORDER_NUMBER_DISPLAY) == 0).ToList();
                GlobalValue.OrderPosDevices = devices.Where(o => string.Compare(o.product_code, PRODUCT_CODE_ORDER_POS) == 0).ToList();
                GlobalValue.HasOrderPos = GlobalValue.OrderPosDevices.Count > 0;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// 매장에 등록된 순번 장치(주문관리 탭)로 KDS 목록을 갱신한다. 장치 세부 코드(product_subcode)가
        /// 주방프린터 번호이면 그 프린터로 출력될 상품만, 번호가 아니면 픽업용으로 주문 전체를 보낸다.
        /// refreshDevicesSync 뒤에 부른다.
        /// </summary>
        public static void refreshKDSPrinter()
        {
            try
            {
                GlobalValue.KDSPrinters = (GlobalValue.OrderNumberTabs ?? new List<TDevice>())
                    .Where(o => !string.IsNullOrEmpty(o.device_id))
                    .Select(o =>
                    {
                        int index;
                        bool isPrinter = int.TryParse(o.product_subcode, out index);
                        return new KDSPrinterData() { device_id = o.device_id, index = isPrinter ? index : 0, isPickup = !isPrinter };
                    })
                    .ToList();
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        private static int getPortNumber(string portName)
        {
            int number;
            string digits = new string((portName ?? string.Empty).Where(char.IsDigit).ToArray());
            return int.TryParse(digits, out number) ? number : int.MaxValue;
        }
    }
}
