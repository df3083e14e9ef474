/*
 * Drives receipt printing through three kinds of backend: printers handled by BXLAPI, serial or
 * network-serial printers handled by a SerialPrinterBase instance, and vendor-SDK printers handled
 * by LKPrint. ConnectPrinter matches a device name against the supported-printer list to choose a
 * PRINTER_TYPE, opens the matching connection, and records mIsConnected and mStrPrinterName.
 * DeInitPrinter undoes this, and the finalizer also calls it. Print jobs such as TestPrint and
 * PrintRecoveryPlate are framed by T_StartPrint and T_EndPrint. The Print_ByRegion_* helpers turn
 * an EPRINT_REGION into a font size through GetFontSize_ByRegion, then into each backend's own
 * style codes. The static helpers at the end cut names by encoded byte length and pad columns so
 * that delivery-app menu rows line up as fixed-width text.
 */
#region Reference
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.db;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.ModooPos.App.webSocket.model;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;
using MELTETIX.ModooPos.App.webSocket;
using QUADARIO.CydeNia.App.PackageOrder;
#endregion

namespace MELTETIX.ModooPos.App.Printer
{
    public partial class PrinterMgr
    {
        /// <summary>
        /// Serial or network-serial printer in use. Each serial connect disconnects and replaces
        /// it, and it is null for the other printer types.
        /// </summary>
        protected SerialPrinterBase mSerialPrinter;
        protected PRINTER_MGR_MODE m_eMode;
        /// <summary>
        /// Result of the last detection or connect call. DeInitPrinter uses it to decide which
        /// backend to disconnect.
        /// </summary>
        protected PRINTER_TYPE mConnectedPrinter;
        /// <summary>
        /// Set by each connect call. DeInitPrinter checks it and clears it so that the disconnect
        /// work runs at most once.
        /// </summary>
        public bool mIsConnected;
        /// <summary>
        /// Copy of CPrinterStatic.PRINTER_SUPORTED. Position i (0-based) maps to PRINTER_TYPE value
        /// i+1 in DetectConnectedPrinter. DeInitPrinter nulls it, so detection after de-init
        /// returns NONE.
        /// </summary>
        private List<string> mlstSupportedPrinter;
        /// <summary>
        /// Device name of the last connection, or empty when no printer was detected.
        /// </summary>
        string mStrPrinterName = string.Empty;
        private SPRINT_DATA m_PrintData;
        /// <summary>
        /// Chooses which entry of Settings.Data.Print.PRINTER_DATA_LIST supplies the port, bitrate
        /// or server settings for serial connections.
        /// </summary>
        private EPRINTER_INDEX m_ePrinterIndex = EPRINTER_INDEX.RECEIPT;
        protected System.Timers.Timer m_CloseTimer = null;

        /// <summary>
        /// 결제 수단에 따라 영수증을 출력하는 주문인지 확인한다. (CPrinterStaticFunction.Print_Check_PayMethod)
        /// </summary>
        public static bool Print_Check_PayMethod(Order pOrderData)
        {
            return CPrinterStaticFunction.Print_Check_PayMethod(pOrderData);
        }

        /// <summary>
        /// Reports only whether m_CloseTimer holds an instance. DeInitPrinter closes the timer but
        /// does not null it, so this still returns true after de-init.
        /// </summary>
        public bool IsClsoeTimer()
        {
            if(m_CloseTimer != null)
            {
                return true;
            }

            return false;
        }

        #region Constructor / Destructor
        /// <summary>
        /// Both constructors build the supported-printer list at once, because
        /// DetectConnectedPrinter returns NONE while that list is null or empty.
        /// </summary>
        public PrinterMgr()
        {
            m_eMode = PRINTER_MGR_MODE.DELIVERY_SHOP;
            mlstSupportedPrinter = null;

            InitSupportedPrinter();
        }
        /// <summary>
        /// The finalizer releases the connection through DeInitPrinter. The connected flag makes a
        /// second call after an explicit de-init return early.
        /// </summary>
        ~PrinterMgr()
        {
            DeInitPrinter();
        }
        /// <summary>
        /// Same as the default constructor, but chooses which printer settings entry serial
        /// connections read; the default entry is RECEIPT.
        /// </summary>
        public PrinterMgr(EPRINTER_INDEX eNo)
        {
            m_eMode = PRINTER_MGR_MODE.DELIVERY_SHOP;
            m_ePrinterIndex = eNo;

            InitSupportedPrinter();
        }
        #endregion

        #region 프린터 초기화
        /// <summary>
        /// 지원되는 프린터 목록을 초기화 한다.
        /// </summary>
        private void InitSupportedPrinter()
        {
            // A new list is created on every call, so the list is rebuilt instead of growing
            // duplicates.
            mlstSupportedPrinter = new List<string>();
            foreach(string sEle in CPrinterStatic.PRINTER_SUPORTED)
            {
                mlstSupportedPrinter.Add(sEle);
            }
        }
        /// <summary>
        /// 연결된 프린터를 감지해 낸다.
        /// </summary>
        /// <param name="sDevice"></param>
        /// <returns></returns>
        public PRINTER_TYPE DetectConnectedPrinter(string sDevice)
        {
            // sDevice must be non-null when the list has entries, because IndexOf is called on it.
            if (mlstSupportedPrinter == null || mlstSupportedPrinter.Count < 1) return PRINTER_TYPE.NONE;

            int iCnt = 0;
            // The first supported name found anywhere inside sDevice wins, so the order of
            // CPrinterStatic.PRINTER_SUPORTED decides the result. Example: if only the second
            // entry appears in sDevice, iCnt is 2 at the match and (PRINTER_TYPE)2 is returned.
            foreach(string sEle in mlstSupportedPrinter)
            {
                iCnt++;
                if(sDevice.IndexOf(sEle) >= 0)
                {
                    return (PRINTER_TYPE) iCnt;
                }
            }

            // A name that matches no supported entry is NONE only when it equals
            // CPrinterStatic.PRINTER_NONE exactly; any other unmatched name is treated as DEFAULT.
            if(sDevice == CPrinterStatic.PRINTER_NONE)
            {
                return PRINTER_TYPE.NONE;
            }

            return PRINTER_TYPE.DEFAULT;
        }
        /// <summary>
        /// 프린터를 연결한다.
        /// </summary>
        /// <param name="sDevice"></param>
        /// <returns></returns>
        public bool ConnectPrinter(string sDevice)
        {
            // Detection runs first, and its type selects the connection path. Types with no case
            // here leave the printer disconnected.
            mConnectedPrinter = DetectConnectedPrinter(sDevice);
            switch (mConnectedPrinter)
            {
                case PRINTER_TYPE.BIXOLON:
                    mIsConnected = BXLAPI.ConnectPrinter(sDevice);
                    break;

                // DEFAULT opens no connection and simply reports as connected.
                case PRINTER_TYPE.DEFAULT:
                    mIsConnected = true;
                    break;

                case PRINTER_TYPE.SERIAL_PRT:
                    // An earlier serial connection is closed before a new one is made, so only one
                    // port or socket is held at a time.
                    if (mSerialPrinter != null)
                    {
                        mSerialPrinter.DisconnectPrinter();
                        mSerialPrinter = null;
                    }

                    // In this case mConnectedPrinter is SERIAL_PRT, so the condition is false and
                    // a SerialPrinter is created. It connects with the port and bitrate of the
                    // selected settings entry.
                    mSerialPrinter = (mConnectedPrinter == PRINTER_TYPE.SERIAL_NETWORK) ? new SerialNetworkPrinter() : new SerialPrinter();
                    mIsConnected = mSerialPrinter.ConnectPrinter(Settings.Data.Print.PRINTER_DATA_LIST[(int)m_ePrinterIndex].PRINTER_PORT, Convert.ToInt32(Settings.Data.Print.PRINTER_DATA_LIST[(int)m_ePrinterIndex].PRINTER_BITRATE));
                    break;

                case PRINTER_TYPE.SERIAL_NETWORK:
                    if (mSerialPrinter != null)
                    {
                        mSerialPrinter.DisconnectPrinter();
                        mSerialPrinter = null;
                    }
                    // Here the condition is true, so a SerialNetworkPrinter is created. It
                    // connects with the server and port fields of the selected settings entry.
                    mSerialPrinter = (mConnectedPrinter == PRINTER_TYPE.SERIAL_NETWORK) ? new SerialNetworkPrinter() : new SerialPrinter();
                    mIsConnected = mSerialPrinter.ConnectPrinter(Settings.Data.Print.PRINTER_DATA_LIST[(int)m_ePrinterIndex].SERIAL_NETWOROK_PRINTER_SERVER, Convert.ToInt32(Settings.Data.Print.PRINTER_DATA_LIST[(int)m_ePrinterIndex].SERIAL_NETWOROK_PRINTER_PORT));
                    break;

                default:
                    mIsConnected = false;
                    break;
            }

            // The name is recorded even when the connection failed, as long as some type was
            // detected.
            if (mConnectedPrinter == PRINTER_TYPE.NONE)
            {
                mStrPrinterName = string.Empty;
            }
            else
            {
                mStrPrinterName = sDevice;
            }
            
            return mIsConnected;
        }

        /// <summary>
        /// Bypasses detection and the settings file: it connects straight to the given ip and port
        /// as a network-serial printer. Any exception is written to the console and reported as
        /// false.
        /// </summary>
        public bool ConnectSerialNetworkPrinter(string ip, int port)
        {
            try
            {
                mConnectedPrinter = PRINTER_TYPE.SERIAL_NETWORK;

                if (mSerialPrinter != null)
                {
                    mSerialPrinter.DisconnectPrinter();
                    mSerialPrinter = null;
                }

                mSerialPrinter = new SerialNetworkPrinter();
                mIsConnected = mSerialPrinter.ConnectPrinter(ip, port);
                // The name is taken from the fourth supported-printer entry rather than from the
                // ip, so later checks of mStrPrinterName see a supported name.
                mStrPrinterName = CPrinterStatic.PRINTER_SUPORTED[3];
                return mIsConnected;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }

            return false;
        }

        /// <summary>
        /// 연결된 프린터를 Deinit 한다.
        /// </summary>
        public void DeInitPrinter()
        {
            // The close timer is stopped before anything else, even when no printer is connected.
            if (m_CloseTimer != null)
            {
                m_CloseTimer.Close();
            }

            // Clearing the supported list makes DetectConnectedPrinter return NONE until
            // InitSupportedPrinter runs again.
            if (mlstSupportedPrinter != null)
            {
                mlstSupportedPrinter.Clear();
                mlstSupportedPrinter = null;
            }

            // When nothing is connected, only the timer and list cleanup above take effect.
            if (mIsConnected == false) return;
            // DEFAULT and NONE have no case because they hold no connection.
            switch(mConnectedPrinter)
            {
                case PRINTER_TYPE.BIXOLON:
                    BXLAPI.DisconnectPrinter();
                    break;

                case PRINTER_TYPE.SERIAL_PRT:
                case PRINTER_TYPE.SERIAL_NETWORK:
                    if(mSerialPrinter != null)
                    {
                        mSerialPrinter.DisconnectPrinter();
                        mSerialPrinter = null;
                    }
                    break;
            }
            // 소멸자가 다시 부를 때 다른 인쇄 작업의 연결을 끊지 않도록 한 번만 해제한다.
            mIsConnected = false;
        }


        #endregion

        #region 프린터 테스트
        /// <summary>
        /// 연결된 프린터로 프린터를 테스트 한다.
        /// </summary>
        public void TestPrint()
        {
            try
            {
                // The test page is printed only when T_StartPrint succeeds. One PrintFontData
                // instance is reused, so the bold flag set below stays on until it is reset.
                if (!T_StartPrint(false, false)) return;
                PrintFontData ftD = new PrintFontData();
                T_DrawText(EPRINT_ALIGN.CENTER, "[ 모두의 포스 인쇄 테스트 ]", ftD);
                T_DrawLine(EDRAW_LINE_TYPE.DASH_1, ftD);
                T_DrawText(EPRINT_ALIGN.LEFT, "인쇄 테스트 입니다.", ftD);
                T_DrawText(EPRINT_ALIGN.LEFT, "0123456789", ftD);
                T_DrawText(EPRINT_ALIGN.LEFT, "가나다라마바사아자차카타파하", ftD);
                T_DrawText(EPRINT_ALIGN.LEFT, "ABCDEFGHIJKLMNOPQRSTUVWXYZ", ftD);
                // The digits, Hangul and Latin lines are printed again in bold for comparison with
                // the plain set above.
                ftD.FONT_BOLD = true;
                T_DrawText(EPRINT_ALIGN.LEFT, "0123456789", ftD);
                T_DrawText(EPRINT_ALIGN.LEFT, "가나다라마바사아자차카타파하", ftD);
                T_DrawText(EPRINT_ALIGN.LEFT, "ABCDEFGHIJKLMNOPQRSTUVWXYZ", ftD);
                ftD.FONT_BOLD = false;
                T_DrawLine(EDRAW_LINE_TYPE.DASH_0, ftD);
                T_EndPrint();
            }
            catch(System.Exception ex)
            {
                // The error is shown to the user and then rethrown, so callers still see the
                // failure.
                MessageBox.Error(ex);
                throw ex;
            }
        }
        /// <summary>
        /// 서버 정산 출력값 수정
        /// 두 줄에 걸쳐 프린트하면 가운데 정렬이 어긋나는 문제 해결.
        /// </summary>
        /// <param name="title"></param>
        /// <param name="body"></param>
        public void TestPrint(string title, List<string> body)
        {
            try
            {
                // The title is drawn in double height, and each body row in default text. A null
                // body prints only the title, the rule and the blank margin.
                if (!T_StartPrint(false, false)) return;

                //타이틀
                T_DrawText(EPRINT_ALIGN.CENTER, title, EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
                T_DrawLine(EDRAW_LINE_TYPE.DASH_1);

                if (null != body) 
                {
                    //내용
                    foreach (string row in body)
                        T_DrawText(EPRINT_ALIGN.LEFT, row, EPRINT_REGION.ETC_DEFAULT_TEXT, false);
                }

                //여백
                T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DEFAULT_TEXT, false);
                // Two empty default-text lines add feed space before the job is ended.
                T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DEFAULT_TEXT, false);

                T_EndPrint();
            }
            catch (System.Exception ex)
            {
                MessageBox.Error(ex);
                throw ex;
            }
        }
        #endregion

        #region 배달 전용 출력
        /// <summary>
        /// 2014-12-08 서비스 개편이전에만 사용된다
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        private string getOrderNumber(QUADARIO.CydeNia.App.Model.Order order)
        {
            // Any exception while reading the order number gives an empty string, so one bad order
            // does not abort the slip.
            try
            {
                return order.ORDER_NO;
            }
            catch (System.Exception) { }
            return string.Empty;
        }
        /// <summary>
        /// 2014-12-08 서비스 개편이전에만 사용된다
        /// 배달 그릇 수거 전표를 출력 한다.
        /// </summary>
        /// <param name="sRecoveryPlateMan"></param>
        /// <param name="lstOrder"></param>
        public void PrintRecoveryPlate(string sRecoveryPlateMan, List<Order> lstOrder)
        {
            // A null list returns without printing. An empty list still prints the header with a
            // count of 0.
            if (lstOrder == null || lstOrder.Count < 0) return;

            try
            {
                // Each order gets a dashed separator followed by double-height lines for address,
                // phone, order number, date and goods.
                if (!T_StartPrint(false, false)) return;
                //타이틀
                T_DrawText(EPRINT_ALIGN.CENTER, "[배달 그릇 수거 전표]", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
                T_DrawLine(EDRAW_LINE_TYPE.DASH_1, null);
                //상단 내용
                T_DrawText(EPRINT_ALIGN.LEFT, string.Format("수거원 : {0}", sRecoveryPlateMan), EPRINT_REGION.ETC_DEFAULT_TEXT, false);
                T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총 {0}곳, 일자:{1:d} ", lstOrder.Count, System.DateTime.Now), EPRINT_REGION.ETC_DEFAULT_TEXT, false);

                //주문 내용들 추가
                foreach (QUADARIO.CydeNia.App.Model.Order row in lstOrder)
                {
                    T_DrawLine(EDRAW_LINE_TYPE.DASH_0, null);
                    //상단 내용
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("주소 : {0}", row.GetFullAddressText()), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("전화 : {0}", row.CUSTOMER_TEL_NUM.toPhoneNumFormat()), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

                    //2014-12-08 서비스 개편이전에만 사용된다
                    if (row.ORDER_STATUS == "S")
                    {
                        //2014-12-08 서비스 개편이전에만 사용된다
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("주문번호 : {0} (배송전)", getOrderNumber(row)), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
                    }
                    else
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("주문번호 : {0}", getOrderNumber(row)), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
                    }
                    
                    //2014-12-08 서비스 개편이전에만 사용된다
                    if (row.DELIVERY_START < row.ORDER_DATE)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("주문일시 : {0}", row.ORDER_DATE.ToString("yyyy.MM.dd HH:mm")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
                    }
                    else
                    {
                        //2014-12-08 서비스 개편이전에만 사용된다
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("배달일시 : {0}", row.DELIVERY_START.ToString("yyyy.MM.dd HH:mm")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
                    }

                    //상품 정보 추가
                    string sGoodsInfo = "";
                    // Goods are joined as "name quantity" pairs separated by commas; null entries
                    // and a null goods list are skipped.
                    if (row.OrderGoodsList != null)
                    {
                        foreach (V2OrderGoods _Good in row.OrderGoodsList)
                        {
                            if (_Good != null)
                            {
                                if (!string.IsNullOrEmpty(sGoodsInfo)) sGoodsInfo += ", ";
                                sGoodsInfo += string.Format("{0} {1}개", _Good.NAME, _Good.QUANTITY);
                            }
                        }
                    }
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("상품 : {0}", sGoodsInfo), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
                }
                T_EndPrint();
            }
            catch(System.Exception ex)
            {
                MessageBox.Error(ex);
                throw ex;
            }
        }

        #endregion

        #region 프린터 내부 추가 함수들
        /// <summary>
        /// Wraps sText into printed lines for BXLAPI. Each line first moves nPositionY down by the
        /// previous nTextHeight, then stores the height the new line returns, so the caller can
        /// keep printing below. Empty text or a negative start position prints nothing.
        /// </summary>
        private void PrintMultiLine_BIXOLON(string sText, ref int nTextHeight, ref int nPositionY, bool bIndentSecondLine, int iIndentSpaceCount, EPRINT_REGION_FONT_SIZE eFontSize = EPRINT_REGION_FONT_SIZE.DEFAULT)
        {
            if (string.IsNullOrEmpty(sText)) return;
            if (nPositionY < 0) return;

            //영수증 한라인을 출력할 수 있는 문자수
            int iPageByteCount = 41;
            // With indenting, iIndentSpaceCount must be from 1 to 38, because values of 39 and
            // above (41 - 2) return without printing.
            if (bIndentSecondLine == true)
            {
                if (iIndentSpaceCount <= 0) return;
                if (iIndentSpaceCount >= (iPageByteCount - 2)) return;
            }

            int iPrintFormat = 0;
            //Print format (0, 1, 2)
            // - 0 : Normal
            // - 1 : ESC + 'E'
            // - 2 : ESC + 'M' (Only RP220)
            string sFontName = "Korean1x1";
            // Only DOUBLE_HEIGHT changes the font; every other size prints with the 1x1 font.
            if (eFontSize == EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT)
                sFontName = "Korean1x2";

            string temp = "";
            bool isLine = false;

            //Indent 주석처리할시 탭키 정렬 틀어짐 
            if (bIndentSecondLine == true)
            {
                string strIndent = "";
                for (int i = 0; i < iIndentSpaceCount; i++)
                    strIndent += " ";

                // The first line prints without the indent. After it, the width shrinks by the
                // indent so indented lines keep the same total width. Example: with indent 4, the
                // first line breaks at 41 and later lines break at 37 before the 4 spaces are
                // prepended.
                bool bFirst = true;
                for (int i = 0; i < sText.Length; i++)
                {
                    // A newline flushes the buffered text as its own line and is not printed
                    // itself.
                    if (sText[i].ToString() == "\n")
                    {
                        nPositionY = nPositionY + nTextHeight;

                        if (bFirst == true)
                        {
                            nTextHeight = BXLAPI.PrintDeviceFont(iPrintFormat, nPositionY, sFontName, 0, temp, isLine);
                            iPageByteCount -= iIndentSpaceCount;
                            bFirst = false;
                        }
                        else
                        {
                            nTextHeight = BXLAPI.PrintDeviceFont(iPrintFormat, nPositionY, sFontName, 0, strIndent + temp, isLine);
                        }

                        temp = "";
                    } 
                    else
                    {
                        temp += sText[i].ToString();
                        int iRealLen = temp.GetTextLength();
                        if (iRealLen >= iPageByteCount)
                        {
                            nPositionY = nPositionY + nTextHeight;
                            if (bFirst == true)
                            {
                                nTextHeight = BXLAPI.PrintDeviceFont(iPrintFormat, nPositionY, sFontName, 0, temp, isLine);
                                iPageByteCount -= iIndentSpaceCount;
                                bFirst = false;
                            }
                            else
                            {
                                nTextHeight = BXLAPI.PrintDeviceFont(iPrintFormat, nPositionY, sFontName, 0, strIndent + temp, isLine);
                            }
                            temp = "";
                        }
                    }
                }

                // Any text left after the loop is printed as a last line.
                if (temp.Length > 0)
                {
                    nPositionY = nPositionY + nTextHeight;
                    nTextHeight = BXLAPI.PrintDeviceFont(iPrintFormat, nPositionY, sFontName, 0, strIndent + temp, isLine);
                }
            }
            else
            {
                // Without indenting, every line uses the full width. Example: "ab\ncd" prints "ab"
                // at the newline and "cd" after the loop, each one below the previous line.
                for (int i = 0; i < sText.Length; i++)
                {
                    if (sText[i].ToString() == "\n")
                    {
                        nPositionY = nPositionY + nTextHeight;
                        nTextHeight = BXLAPI.PrintDeviceFont(iPrintFormat, nPositionY, sFontName, 0, temp, isLine);
                        temp = "";
                    }
                    else
                    {
                        temp += sText[i].ToString();
                        int iRealLen = temp.GetTextLength();
                        if (iRealLen >= iPageByteCount)
                        {
                            nPositionY = nPositionY + nTextHeight;
                            nTextHeight = BXLAPI.PrintDeviceFont(iPrintFormat, nPositionY, sFontName, 0, temp, isLine);
                            temp = "";
                        }
                    }
                }

                if (temp.Length > 0)
                {
                    nPositionY = nPositionY + nTextHeight;
                    nTextHeight = BXLAPI.PrintDeviceFont(iPrintFormat, nPositionY, sFontName, 0, temp, isLine);
                }
            }
        }
        /// <summary>
        /// BIXLON 전용 프린터에서 출력한다. (요구 영역에 대한 설정을 통해서 출력 한다.)
        /// </summary>
        /// <param name="iPositionX"></param>
        /// <param name="iPositionY"></param>
        /// <param name="strText"></param>
        /// <param name="eR"></param>
        /// <returns></returns>
        private int Print_ByRegion_BIXLON(int iPositionX, int iPositionY, string strText, EPRINT_REGION eR)
        {
            // Maps the region's font size to a BXLAPI font name; sizes with no case fall back to
            // the 1x1 font.
            int iResult = 0;
            string strFontName = "Korean1x1";
            EPRINT_REGION_FONT_SIZE eFontSize = GetFontSize_ByRegion(eR);
            switch (eFontSize)
            {
                default:
                case EPRINT_REGION_FONT_SIZE.DEFAULT:
                    strFontName = "Korean1x1";
                    break;

                case EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT:
                    strFontName = "Korean1x2";
                    break;

                case EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH:
                    strFontName = "Korean2x1";
                    break;

                case EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT:
                    strFontName = "Korean2x2";
                    break;
            }
            bool bIsLine = false;
            // The two bold regions pass true as the last PrintDeviceFont argument; all other
            // regions pass false.
            if(eR == EPRINT_REGION.ETC_DEFAULT_TEXT_BOLD || eR == EPRINT_REGION.ETC_DEFAULT_TEXT_BOLD_AND_DOUBLE_HEIGHT)
            {
                bIsLine = true;
            }
            iResult = BXLAPI.PrintDeviceFont(iPositionX, iPositionY, strFontName, 0, strText, bIsLine);
            return iResult;
        }
        /// <summary>
        /// 시리얼 연결 프린터에서 출력한다.
        /// </summary>
        /// <param name="eA"></param>
        /// <param name="strText"></param>
        /// <param name="eR"></param>
        private void Print_ByRegion_Serial(EPRINT_ALIGN eA, string strText, EPRINT_REGION eR, bool bDeliveryAppStyle = false)
        {
            // Has two output modes. The default mode uses the printer object's alignment and style
            // calls. The delivery-app mode skips alignment and writes raw style bytes before the
            // text bytes.
            EPRINT_REGION_FONT_SIZE eFontSize = GetFontSize_ByRegion(eR);

            byte btSerialStyle = 0;
            if (!bDeliveryAppStyle)
            {
                switch (eA)
                {
                    case EPRINT_ALIGN.LEFT:
                        mSerialPrinter.SetAlignLeft();
                        break;

                    case EPRINT_ALIGN.CENTER:
                        mSerialPrinter.SetAlignCenter();
                        break;

                    case EPRINT_ALIGN.RIGHT:
                        mSerialPrinter.SetAlignRight();
                        break;
                }
            }

            // The style byte and the PrintingStyle flags are each filled only in their own mode;
            // the other stays at its zero value.
            SerialPrinterBase.PrintingStyle psStyle = SerialPrinterBase.PrintingStyle.None;
            if (bDeliveryAppStyle)
            {
                switch (eFontSize)
                {
                    // In delivery-app mode the byte gets 0x10 for double height and 0x20 for
                    // double width. Double width and height sets both, giving 0x30.
                    case EPRINT_REGION_FONT_SIZE.DO_NOT_APPLY:
                    case EPRINT_REGION_FONT_SIZE.DEFAULT:
                        btSerialStyle = 0x00;
                        break;

                    case EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT:
                        btSerialStyle |= 0x10;
                        break;

                    case EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH:
                        btSerialStyle |= 0x20;
                        break;

                    case EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT:
                        btSerialStyle |= 0x10;
                        btSerialStyle |= 0x20;
                        break;
                }
            }
            else
            {
                switch (eFontSize)
                {
                    case EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT:
                        psStyle |= SerialPrinterBase.PrintingStyle.DoubleHeight;
                        break;

                    case EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH:
                        psStyle |= SerialPrinterBase.PrintingStyle.DoubleWidth;
                        break;

                    case EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT:
                        psStyle |= SerialPrinterBase.PrintingStyle.DoubleHeight;
                        psStyle |= SerialPrinterBase.PrintingStyle.DoubleWidth;
                        break;

                    case EPRINT_REGION_FONT_SIZE.DO_NOT_APPLY:
                    case EPRINT_REGION_FONT_SIZE.DEFAULT:
                        break;
                }
            }

            if (bDeliveryAppStyle)
            {
                // ETC_PASS_STYLE writes no style bytes, so the text prints in whatever mode the
                // printer was last left in.
                if (eR != EPRINT_REGION.ETC_PASS_STYLE)
                {
                    if (eR == EPRINT_REGION.ETC_DEFAULT_TEXT_BOLD || eR == EPRINT_REGION.ETC_DEFAULT_TEXT_BOLD_AND_DOUBLE_HEIGHT)
                    {
                        // Bold regions add 0x08. Example: ETC_DEFAULT_TEXT_BOLD_AND_DOUBLE_HEIGHT
                        // gives 0x10 | 0x08 = 0x18.
                        btSerialStyle |= 0x08;
                    }

                    // The mode is first reset to 0 and then set to the computed byte, so a style
                    // from an earlier line does not carry over.
                    byte[] IniProfile = new byte[3] { 0x1B, 0x21, 0x00 };
                    mSerialPrinter.WriteByteArray(IniProfile);
                    byte[] prtStyle = new byte[3] { 0x1B, 0x21, btSerialStyle };
                    mSerialPrinter.WriteByteArray(prtStyle);
                }
                mSerialPrinter.WriteByteArray(mSerialPrinter.GetByteTextLine(strText));
            }
            else
            {
                if (eR == EPRINT_REGION.ETC_DEFAULT_TEXT_BOLD || eR == EPRINT_REGION.ETC_DEFAULT_TEXT_BOLD_AND_DOUBLE_HEIGHT)
                {
                    psStyle |= SerialPrinterBase.PrintingStyle.Bold;
                }

                // Turning the style on before the line and off after it limits the style to this
                // one line.
                mSerialPrinter.SetStyleOn(psStyle);
                mSerialPrinter.WriteLine(strText);
                mSerialPrinter.SetStyleOff();
            }

        }
        /// <summary>
        /// 벤더 SDK 연결 프린터에서 출력한다.
        /// </summary>
        /// <param name="eA"></param>
        /// <param name="strText"></param>
        /// <param name="eR"></param>
        private void Print_ByRegion_Vendor(EPRINT_ALIGN eA, string strText, EPRINT_REGION eR, int iAddEmptyLineCount = 0)
        {
            // Builds the three LKPrint.PrintText arguments: location 0, 1 or 2 for left, center or
            // right; weight 8 for bold; and a size code chosen from the font size.
            EPRINT_REGION_FONT_SIZE eFontSize = GetFontSize_ByRegion(eR);

            int iVendorStyleLocation = 0;
            switch (eA)
            {
                case EPRINT_ALIGN.LEFT:
                    iVendorStyleLocation = 0;
                    break;

                case EPRINT_ALIGN.CENTER:
                    iVendorStyleLocation = 1;
                    break;

                case EPRINT_ALIGN.RIGHT:
                    iVendorStyleLocation = 2;
                    break;
            }

            int iVendorStyleSize = 0;
            int iVendorStyleWeight = 0;
            // Double width and height is sent as size 1 with weight 8, so it prints the same as
            // bold double height. DO_NOT_APPLY keeps size 0.
            switch (eFontSize)
            {
                case EPRINT_REGION_FONT_SIZE.DEFAULT:
                    iVendorStyleSize = 0;
                    break;

                case EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT:
                    iVendorStyleSize = 1;
                    break;

                case EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH:
                    iVendorStyleSize = 16;
                    break;

                case EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT:
                    iVendorStyleWeight = 8;
                    iVendorStyleSize = 1;
                    break;
            }

            if (eR == EPRINT_REGION.ETC_DEFAULT_TEXT_BOLD || eR == EPRINT_REGION.ETC_DEFAULT_TEXT_BOLD_AND_DOUBLE_HEIGHT)
            {
                iVendorStyleWeight = 8;
            }

            // Extra empty lines are added after the text. Example: a count of 2 sends the text +
            // "\r\n\r\n" + "\r\n", which is three line breaks.
            if(iAddEmptyLineCount > 0)
            {
                string sEmptyLine = "";
                for(int i=0; i<iAddEmptyLineCount; i++)
                {
                    sEmptyLine += "\r\n";
                }

                LKPrint.PrintText(strText + sEmptyLine + "\r\n", iVendorStyleLocation, iVendorStyleWeight, iVendorStyleSize);
                return;
            }

            LKPrint.PrintText(strText + "\r\n", iVendorStyleLocation, iVendorStyleWeight, iVendorStyleSize);
        }

        /// <summary>
        /// 출력 목적으로 사용해아먄 설정해야 하는 eR에 대한 폰트 사이즈가 작성되어 있다.
        /// </summary>
        /// <param name="eR"></param>
        /// <returns></returns>
        private EPRINT_REGION_FONT_SIZE GetFontSize_ByRegion(EPRINT_REGION eR)
        {
            // Maps each print region to the font size that every backend uses. Bold is not encoded
            // here; callers check the bold regions separately. Regions not listed get DEFAULT.
            EPRINT_REGION_FONT_SIZE eFontSize = EPRINT_REGION_FONT_SIZE.DEFAULT;
            switch (eR)
            {
                //영수증
                case EPRINT_REGION.RECEIPT_PAYMENT_TITLE:
                    eFontSize = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT;
                    break;

                case EPRINT_REGION.RECEIPT_PAYMENT:
                    eFontSize = EPRINT_REGION_FONT_SIZE.DEFAULT;
                    break;

                case EPRINT_REGION.RECEIPT_PAYMENT_RESULT_BIG:
                    eFontSize = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT;
                    break;

                case EPRINT_REGION.ETC_DEFAULT_TEXT:
                    eFontSize = EPRINT_REGION_FONT_SIZE.DEFAULT;
                    break;

                case EPRINT_REGION.ETC_DOUBLE_HEIGHT:
                    eFontSize = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT;
                    break;

                case EPRINT_REGION.ETC_DEFAULT_TEXT_BOLD:
                    eFontSize = EPRINT_REGION_FONT_SIZE.DEFAULT;
                    break;

                case EPRINT_REGION.ETC_DEFAULT_TEXT_BOLD_AND_DOUBLE_HEIGHT:
                    eFontSize = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT;
                    break;

                case EPRINT_REGION.ETC_PASS_STYLE:
                    eFontSize = EPRINT_REGION_FONT_SIZE.DEFAULT;
                    break;

                case EPRINT_REGION.ETC_BIG_TEXT_HEADER:
                    eFontSize = EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT;
                    break;

                default:
                    eFontSize = EPRINT_REGION_FONT_SIZE.DEFAULT;
                    break;
            }

            return eFontSize;
        }
        #endregion

        /// <summary>
        /// 선불 결제사 정보를 DB에서 조회하여 리턴함
        /// </summary>
        /// <param name="OD"></param>
        /// <returns>선불 결제사명</returns>
        public static string GetPrepaidCompany(Order OD)
        {
            // Looks up the order's prepaid company code among the common codes of group
            // "PREPAIDCOMPANY" and returns the first matching CODE_NAME. It returns an empty
            // string when no code matches or the lookup gives nothing.
            string sPrepaidCmpName = "";
            // A new DAO is created on every call, so each call queries the database again.
            DaoBaseCRM refDao = new DaoBaseCRM();
            if (refDao != null)
            {
                // 선불 결제사 정보 전체 DB에서 가져온다
                IList<CommonCode> iListCmp = refDao.SelectCommonCodeByGroup("PREPAIDCOMPANY", "CODE");
                if (iListCmp != null && iListCmp.Count > 0)
                {
                    foreach (CommonCode item in iListCmp)
                    {
                        // 주문건에 선불 결제사 코드와 결제사 코드가 일치하면
                        if (OD.PREPAIDCMPCODE == item.CODE)
                        {
                            // 선불 결제사명에 디비에서 가져온 결제사명 설정
                            sPrepaidCmpName = item.CODE_NAME;
                            break;
                        }
                    }
                }
            }

            return sPrepaidCmpName;
        }

        /// <summary>
        /// 요청매장 층정보 가져오기
        /// </summary>
        /// <param name="refDao"></param>
        /// <param name="NewOrder"></param>
        /// <returns></returns>
        public string GetFloorName(DaoBaseCRM refDao, Order NewOrder)
        {
            // Uses the given DAO, or creates one when it is null. It finds the shop table by the
            // order's customer phone number and reads the floor name from it. Any exception gives
            // an empty string.
            string Result = "";

            DaoBaseCRM _refDao = null;
            if (refDao == null)
            {
                _refDao = new DaoBaseCRM();
            }
            else
            {
                _refDao = refDao;
            }

            try
            {
                TTable TB_FloorInfo = TableUtils.getShopTable(_refDao, NewOrder.CUSTOMER_TEL_NUM);
                Result = CPackageOrderMgr.GetFloorName(TB_FloorInfo, refDao);
            }
            catch { }

            return Result;
        }


        #region 배달어플 이용내역 프린트

        /// <summary>
        /// Returns the longest prefix of source whose byte count under Encoding.Default stays
        /// within count, stopping early at a newline. The rest goes to nameExtra, without the
        /// newline when the cut was made there, and resultCount gets the byte count of the prefix.
        /// Example: "abcdef" with count 4 returns "abcd", nameExtra "ef" and resultCount 4.
        /// "ab\ncd" with count 4 returns "ab" and nameExtra "cd".
        /// </summary>
        public static string getStringByByte(string source, int count, out int resultCount, out string nameExtra)
        {
            // The out values are set before the try, so a failure such as a null source returns an
            // empty string with 0 and null.
            resultCount = 0;
            nameExtra = null;
            try
            {
                string strName = string.Empty;
                int totlen = 0;
                int maxlen = source.GetTextLength();
                // Text that GetTextLength reports as fitting is returned whole, without cutting at
                // newlines, and nameExtra stays null.
                if (count < maxlen)
                {
                    for (int i = 0; i < source.Length; i++)
                    {
                        string str = source.Substring(i, 1).ToString();

                        if (str == "\n")
                        {
                            nameExtra = source.Substring(strName.Length + 1);
                            break;
                        }

                        totlen += System.Text.Encoding.Default.GetBytes(str).Length;

                        if (totlen > count)
                        {
                            nameExtra = source.Substring(strName.Length);
                            break;
                        }
                        strName += str;
                    }
                }
                else strName = source;

                resultCount = System.Text.Encoding.Default.GetBytes(strName).Length;

                return strName;
            }
            catch (System.Exception) { }
            return string.Empty;
        }

        /// <summary>
        /// Lays out a menu item as fixed-width text lines: a leading space, the name padded to
        /// nameMax bytes, the quantity right-aligned in countMax characters, then the amount
        /// right-aligned in amountMax characters. Example: "Coffee", quantity 2, amount 4500 gives
        /// " Coffee", 26 spaces, 5 spaces, "2", 7 spaces, "4,500" (grouping follows the current
        /// culture). Any exception gives null.
        /// </summary>
        public static List<string> getMenuStringToPrint(DeliveryAppMenu menu, string prefixSub = " + ", int nameMax = 32, int countMax = 6, int amountMax = 12, int nameSubMax = 29, int countSubMax = 6, int amountSubMax = 12)
        {
            try
            {
                int nameLength = 0;
                string menuName = null;
                // The part of the name that does not fit, or that follows a newline, is placed on
                // its own line below, starting with a space.
                string name = getStringByByte(menu.name, nameMax, out nameLength, out menuName);
                string count = menu.quantity.ToString("#,##0");
                string amount = menu.amount.ToString("#,##0");

                string body = " " + name;
                // Name padding counts bytes from getStringByByte, but the count and amount padding
                // count characters.
                for (int indent = nameLength; indent < nameMax; indent++)
                    body += " ";
                for (int indent = count.Length; indent < countMax; indent++)
                    body += " ";
                body += count;
                for (int indent = amount.Length; indent < amountMax; indent++)
                    body += " ";
                body += amount;

                if (!string.IsNullOrEmpty(menuName))
                    body += "\r\n " + menuName.Replace("\r\n", "\n").Replace("\n", "\r\n");

                if (menu.subMenu != null && menu.subMenu.Count > 0)
                {
                    foreach (var subItem in menu.subMenu)
                    {
                        if (subItem == null) continue;

                        // The prefix is joined before cutting, so it uses up part of nameSubMax;
                        // with the default " + " that is 3 of the 29 bytes.
                        string subname = prefixSub + subItem.name;
                        if (subItem.quantity > 0 || subItem.price > 0)
                        {
                            int subnameLength = 0;
                            string subMenuName = null;
                            subname = getStringByByte(subname, nameSubMax, out subnameLength, out subMenuName);
                            // A sub-item shows its quantity only above 1 and its price only above
                            // 0, so a single free option shows just its name.
                            string subcount = subItem.quantity > 1 ? subItem.quantity.ToString("#,##0") : string.Empty;
                            string subamount = subItem.price > 0 ? subItem.price.ToString("#,##0") : string.Empty;

                            body += "\r\n" + subname;
                            for (int indent = subnameLength; indent < nameSubMax; indent++)
                                body += " ";
                            for (int indent = subcount.Length; indent < countSubMax; indent++)
                                body += " ";
                            body += subcount;
                            for (int indent = subamount.Length; indent < amountSubMax; indent++)
                                body += " ";
                            body += subamount;

                            if (!string.IsNullOrEmpty(subMenuName))
                                body += "\r\n " + subMenuName.Replace("\r\n", "\n").Replace("\n", "\r\n");
                        }
                        else
                        {
                            // Sub-items with no quantity and no price are printed as the prefixed
                            // name only, not cut and not padded.
                            body += "\r\n" + subname;
                        }
                    }
                }

                // Line endings are normalized before splitting, so each returned string is one
                // printed line and the overflow lines appear as separate entries.
                List<String> strings = body.Replace("\r\n", "\n").Split('\n').ToList();

                return strings;
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// Same layout as the DeliveryAppMenu overload, applied to OrderGoodsData and its
        /// goods_option_list.
        /// </summary>
        public static List<string> getMenuStringToPrint(OrderGoodsData menu, string prefixSub = " + ", int nameMax = 32, int countMax = 6, int amountMax = 12, int nameSubMax = 29, int countSubMax = 6, int amountSubMax = 12)
        {
            try
            {
                int nameLength = 0;
                string menuName = null;
                string name = getStringByByte(menu.name, nameMax, out nameLength, out menuName);
                string count = menu.quantity.ToString("#,##0");
                string amount = menu.amount.ToString("#,##0");

                string body = " " + name;
                for (int indent = nameLength; indent < nameMax; indent++)
                    body += " ";
                for (int indent = count.Length; indent < countMax; indent++)
                    body += " ";
                body += count;
                for (int indent = amount.Length; indent < amountMax; indent++)
                    body += " ";
                body += amount;

                if (!string.IsNullOrEmpty(menuName))
                    body += "\r\n " + menuName.Replace("\r\n", "\n").Replace("\n", "\r\n");

                // The null-conditional check skips options when the list is null or empty.
                if (menu.goods_option_list?.Count > 0)
                {
                    foreach (var subItem in menu.goods_option_list)
                    {
                        if (subItem == null) continue;

                        string subname = prefixSub + subItem.name;
                        if (subItem.quantity > 0 || subItem.price > 0)
                        {
                            int subnameLength = 0;
                            string subMenuName = null;
                            subname = getStringByByte(subname, nameSubMax, out subnameLength, out subMenuName);
                            string subcount = subItem.quantity > 1 ? subItem.quantity.ToString("#,##0") : string.Empty;
                            string subamount = subItem.price > 0 ? subItem.price.ToString("#,##0") : string.Empty;

                            body += "\r\n" + subname;
                            for (int indent = subnameLength; indent < nameSubMax; indent++)
                                body += " ";
                            for (int indent = subcount.Length; indent < countSubMax; indent++)
                                body += " ";
                            body += subcount;
                            for (int indent = subamount.Length; indent < amountSubMax; indent++)
                                body += " ";
                            body += subamount;

                            if (!string.IsNullOrEmpty(subMenuName))
                                body += "\r\n " + subMenuName.Replace("\r\n", "\n").Replace("\n", "\r\n");
                        }
                        else
                        {
                            body += "\r\n" + subname;
                        }
                    }
                }

                // Returns one string per printed line, in the same order as the DeliveryAppMenu
                // overload.
                List<String> strings = body.Replace("\r\n", "\n").Split('\n').ToList();

                return strings;
            }
            catch (Exception) { }
            return null;
        }
        #endregion

    }
}
