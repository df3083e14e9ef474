using MELTETIX.ModooPos.App.common;
using System;

namespace MELTETIX.ModooPos.App.Printer
{
    class CExchangeBoxMgr
    {
        /// <summary>
        /// 환전함 열기
        /// </summary>
        /// <param name="eType"></param>
        public static void Open_ExchangeBox(EExchangeBoxOpen_PaymentType eType)
        {
            // The usage switch is checked here before anything else, so a disabled drawer never
            // touches the serial port.
            if (Settings.Data.ExchangeBox.EXCHANGE_BOX_USE_METHOD == false)
            {
                return;
            }

            if (Check_ExchangeBoxProptery(eType) == false)
            {
                return;
            }

            // Any manager left from an earlier call is released first, so its serial connection is
            // closed before a new one is opened on the same port.
            if (Program.g_ExchageBoxMgr != null)
            {
                Program.g_ExchageBoxMgr.Release();
                Program.g_ExchageBoxMgr = null;
            }

            try
            {
                // The wait length comes from settings, and it only applies when the drawer printer
                // port equals the payment device port.
                if (IsSameExchangeBoxPaymentDevicePort() == true)
                {
                    //포트 변경이 필요한데 해지하는데 시간이 바로 걸리지 않은 것 같다. 
                    System.Threading.Thread.Sleep(Settings.Data.ExchangeBox.EXCHANGE_BOX_SLEEP_TIME);

                }
                Program.g_ExchageBoxMgr = new CExchangeBoxPrinterMgr();

                if (Program.g_ExchageBoxMgr.Create() == true)
                {
                    Program.g_ExchageBoxMgr.Open_ExchangeBox();
                    
                }
                else
                {
                    MessageBox.ShowOk(GlobalValue.FormMain, "환전함을 열 수 없습니다.\n기기 연결 및 설정 사항을 확인해 주세요." , System.Windows.Forms.MessageBoxIcon.Information);

                }
            }
            catch (Exception e)
            {
                // Exceptions are shown as a 5-second toast and are not rethrown to the sale flow.
                ToastsManager.toastsError(e.Message, 5000);
            }

            // 해지
            Program.g_ExchageBoxMgr.Release();
            Program.g_ExchageBoxMgr = null;
        }

        /// <summary>
        /// 환전함 포트가 시리얼 포트친놈들과 같을 경우 True 다른 경우 false
        /// </summary>
        /// <returns></returns>
        public static bool IsSameExchangeBoxPaymentDevicePort()
        {
            try
            {
                // A payment port of 3 gives "COM3". The comparison is an exact, case-sensitive
                // string match, so "com3" in settings would not trigger the wait.
                int iPaymentDevicePort = Convert.ToInt32(Settings.Data.Payment.GetIntPaymentDevicePort());
                
                // Config값에 있는 port 값이 0일 경우
                if (iPaymentDevicePort <= 0)
                {
                    return false;
                }

                string strPaymentDevicePort = "COM" + iPaymentDevicePort.ToString();

                // 터치포트와 같다면 Open전에 sleep  해준다
                if (Settings.Data.ExchangeBox.EXCHANGE_BOX_PRINTER_PORT == strPaymentDevicePort) 
                {
                    return true;
                    
                }

            }
            catch 
            {
                // Any failure reading the setting counts as a different port, so no wait happens.
                return false;
            }
            return false;
        }


        /// <summary>
        /// 환전함 Open property
        /// </summary>
        /// <param name="eType"></param>
        /// <returns></returns>
        public static bool Check_ExchangeBoxProptery(EExchangeBoxOpen_PaymentType eType)
        {
            // 환전함 사용여부
            if (Settings.Data.ExchangeBox.EXCHANGE_BOX_USE_METHOD == false)
            {
                return false;
            }

            // UNKOWN 값인면은 걍 여기서 OPEN 시킨다. (FORCE : 항상 오픈)
            if (eType == EExchangeBoxOpen_PaymentType.UNKNOWN || eType == EExchangeBoxOpen_PaymentType.FORCE)
            {
                return true;
            }

            // 카드 결제에서 Box오픈하는 옵션이 true일 경우에만 환전함을 오픈한다. 
            if (Settings.Data.ExchangeBox.EXCHANGE_BOX_AUTO_PAYMENT == false)
            {
                return false;
            }

            if (Settings.Data.ExchangeBox.EXCHANGE_BOX_ONLY_CASH_OPEN)
            {
                // 이 옵션은 현금 결제 또는 혼합 결제에서만 반영해주는 옵션
                if (EExchangeBoxOpen_PaymentType.PAYMENT_CASH == eType || EExchangeBoxOpen_PaymentType.PAYMENT_MULTI == eType)
                {
                    return true;
                }
                else
                {
              
                    return false;
                }
            }

            // 카드 옵션은 결제 수단에 관계 없이 OPEN 시킨다. 
            return true;
        }

        /// <summary>
        /// 결제방식에 따른 환전함 오픈 타입
        /// </summary>
        /// <param name="od"></param>
        /// <returns></returns>
        public static EExchangeBoxOpen_PaymentType GetTypeFromOrder(QUADARIO.CydeNia.App.Model.Order od)
        {
            // A null order gives UNKNOWN, which opens the drawer without checking the auto-payment
            // or cash-only options.
            if (od == null)
            {
                return EExchangeBoxOpen_PaymentType.UNKNOWN;
            }

            if (od.PAYMENT_METHOD == "C")
            {
                return EExchangeBoxOpen_PaymentType.PAYMENT_CARD;
            }
            else if (od.PAYMENT_METHOD == "S")
            {
                return EExchangeBoxOpen_PaymentType.PAYMENT_CASH;
            }
            else if (od.PAYMENT_METHOD == "M")
            {
                return EExchangeBoxOpen_PaymentType.PAYMENT_MULTI;
            }

            // Any other method code, including null, also gives UNKNOWN.
            return EExchangeBoxOpen_PaymentType.UNKNOWN;
        }

        /// <summary>
        /// 결제방식에 따른 환전함 오픈 타입
        /// </summary>
        /// <param name="strType"></param>
        /// <returns></returns>
        public static EExchangeBoxOpen_PaymentType GetTypeFromOrder(string strType)
        {
            // Unlike the order overload, this one never returns UNKNOWN, because unmatched codes
            // fall to card.
            EExchangeBoxOpen_PaymentType eType = EExchangeBoxOpen_PaymentType.UNKNOWN;

            if (strType == "DCCARD" || strType == "DICARD" || strType == "LCARD")
            {
                eType = EExchangeBoxOpen_PaymentType.PAYMENT_CARD;
            }
            else if (strType == "DCASH" || strType == "DLCASH" || strType == "LCASH")
            {
                eType = EExchangeBoxOpen_PaymentType.PAYMENT_CASH;
            }
            else
            {
                // 그외에 것들은 다 Card
                eType = EExchangeBoxOpen_PaymentType.PAYMENT_CARD;
            }

            return eType;
        }

    }

}
