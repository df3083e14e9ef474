/*
 * Opens a cash drawer through a serial printer connection, using the connection fields of the
 * PrinterMgr base. Create must succeed before Open_ExchangeBox does anything. Create connects on
 * the configured exchange-box port and speed, switches the manager into exchange-box mode and sets
 * m_bCreate. Open_ExchangeBox checks that flag, and Release clears it.
 */
using System;
using MELTETIX.ModooPos.App.common;


namespace MELTETIX.ModooPos.App.Printer
{
    /// <summary>
    /// 환전함
    /// </summary>
    class CExchangeBoxPrinterMgr : PrinterMgr
    {

        //=============================== member var ============================//
        #region member variable

        bool m_bCreate = false;

        #endregion



        //===============================  Base 인터페이스  ============================//

        #region 환전함 객체이니 초기화는 간단한 편이다.
  
        
        /// <summary>
        /// 소멸자
        /// </summary>
        ~CExchangeBoxPrinterMgr()
        {
            Release();
        }

        /// <summary>
        /// 제거
        /// </summary>
        public void Release()
        {
            // 프린터 제거
            DeInitPrinter();

            m_bCreate = false;
        }

        /// <summary>
        /// 생성
        /// </summary>
        public bool Create()
        {  
            // 생성
            if (this.mSerialPrinter != null)
            {
                // 접속 종료
                this.mSerialPrinter.DisconnectPrinter();
                // Any earlier serial connection is disconnected and dropped before a new
                // SerialPrinter is made, so a repeated Create starts from a fresh object.
                this.mSerialPrinter = null;
            }
            this.mSerialPrinter = new SerialPrinter();


            // The speed setting is passed through Convert.ToInt32, so a value that cannot be
            // converted throws here instead of returning false.
            this.mIsConnected = this.mSerialPrinter.ConnectPrinter(Settings.Data.ExchangeBox.EXCHANGE_BOX_PRINTER_PORT, Convert.ToInt32(Settings.Data.ExchangeBox.EXCHANGE_BOX_PRINTER_SPEED));

            if (this.mIsConnected == false)
            {
                return false;
            }

            this.mConnectedPrinter = PRINTER_TYPE.SERIAL_PRT;

            // 프린터 매니져의 모드를 환전함으로 바꿔준다
            this.m_eMode = PRINTER_MGR_MODE.EXCHANGE_BOX;
            m_bCreate = true;

            return true;
        }

        /// <summary>
        /// 환전함 오픈
        /// </summary>
        public void Open_ExchangeBox()
        {
            // Without a successful Create, the serial connection may be absent or unconnected, so
            // the call returns without doing anything.
            if(m_bCreate == false)
            {
                return;
            }

            if (Settings.Data.ExchangeBox.EXCHANGE_BOX_USE_METHOD == false)
            {
                return;
            }

            // 환전함 오픈
            this.mSerialPrinter.OpenExchangeBox();
        }


        #endregion








    }
}
