/*
 * Collects every port name configured for order-app integration. It takes the fixed delivery-app
 * IN/OUT settings first, then each entry of the configured order-app list, dropping empty names
 * and case-insensitive duplicates.
 */
using System;
using System.Collections.Generic;
using MELTETIX.ModooPos.App.common;
using AppSettings = MELTETIX.ModooPos.App.Properties.Settings;

namespace NF.Daemon.VirtualSerialPort
{
    public static class SerialPortUtils
    {
        /// <summary>
        /// 주문앱 연동(배달앱, 주문지 연동 업체)에 쓰이고 있는 포트 이름. 프린터 포트로 고를 수 없다.
        /// </summary>
        public static List<string> getUseOrderAppPorts()
        {
            AppSettings settings = AppSettings.Default;
            List<string> ports = new List<string>();
            // Names are compared ignoring case, so for COM5 and com5 only the first spelling seen
            // is kept. Null or empty names are dropped.
            Action<string> add = port =>
            {
                if (!string.IsNullOrEmpty(port) && !ports.Exists(o => string.Compare(o, port, true) == 0))
                {
                    ports.Add(port);
                }
            };
            foreach (string port in new[] {
                settings.DELIVERY_APP_BAEMIN_IN, settings.DELIVERY_APP_BAEMIN_OUT,
                settings.DELIVERY_APP_YOGIYO_IN, settings.DELIVERY_APP_YOGIYO_OUT,
                settings.DELIVERY_APP_COUPANGEATS_IN, settings.DELIVERY_APP_COUPANGEATS_OUT,
                settings.DELIVERY_APP_DDANGYO_IN, settings.DELIVERY_APP_DDANGYO_OUT,
                settings.DELIVERY_APP_SPECIAL_DELIVERY_IN, settings.DELIVERY_APP_SPECIAL_DELIVERY_OUT,
                settings.ORDER_APP_ANALYSIS_IN, settings.ORDER_APP_ANALYSIS_OUT })
            {
                add(port);
            }
            // A null APPS list is skipped, which leaves only the fixed settings.
            Settings.Data.OrderApp.APPS?.ForEach(o =>
            {
                add(o.PortIn);
                add(o.PortOut);
            });
            return ports;
        }
    }
}
