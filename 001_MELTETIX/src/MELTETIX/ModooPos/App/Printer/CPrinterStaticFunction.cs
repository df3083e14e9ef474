/*
 * Static helpers that drive order, receipt and report printing over ten printer slots configured
 * in Settings. Most public entry methods first skip all work when every slot is PRINTER_NONE, then
 * choose the target slots and start one background thread per target, carrying a CPrintThreadParam
 * or CPrintThreadParam2. Each thread body takes Program.g_PrinterThreadlock so jobs run one at a
 * time. It rebuilds the slot's PrinterMgr in Program.gPrintMgrList and asks the user to retry
 * while the connection fails. It then loads what it needs, prints what the mode and the slot's
 * option list call for, and after a finished job deinitializes and clears the slot. Smaller
 * helpers look up names, cut strings to a byte budget, supply default print layouts and fill
 * settings combo boxes.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;  // IList
using System.Management;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.order;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.payment;
using System.Linq;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.ui;
using System.ServiceProcess;
using System.Threading;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.Printer
{
    /// <summary>
    /// Holds no instance state; the members share Program.gPrintMgrList,
    /// Program.g_PrinterThreadlock and Settings.
    /// </summary>
    public class CPrinterStaticFunction
    {
        #region SELECT_ETC

        /// <summary>
        /// 선불사용처 이름
        /// </summary>
        /// <param name="OD"></param>
        public static string GetPrepaidCompany(Order OD)
        {
            // Finds the name of the order's prepaid company: the PREPAIDCOMPANY common codes are
            // loaded, and the CODE_NAME of the first row whose CODE equals OD.PREPAIDCMPCODE is
            // returned. A null or empty code list, or no matching row, leaves the empty string.
            string sRet = "";

            DaoBaseCRM daoCRM = new MELTETIX.ModooPos.App.db.DaoBaseCRM();
            if (daoCRM != null)
            {
                IList<CommonCode>listCC = daoCRM.SelectCommonCodeByGroup("PREPAIDCOMPANY", "CODE", "");
                if (listCC != null && listCC.Count > 0)
                {
                    foreach (CommonCode CC in listCC)
                    {
                        // Ordinal string equality; the loop stops at the first match, so duplicate
                        // codes resolve to the earliest row the DAO returned.
                        if (OD.PREPAIDCMPCODE == CC.CODE)
                        {
                            sRet = CC.CODE_NAME;
                            break;
                        }
                    }
                }
            }

            return sRet;
        }

        public static string GetFloorName(DaoBaseCRM refDao, Order NewOrder)
        {
            // An order that OrderUtils.isShopOrder rejects gets an empty string; a shop order gets
            // its first customer address line as the floor name.
            if (!OrderUtils.isShopOrder(NewOrder))
            {
                return string.Empty;
            }

            return NewOrder.CUSTOMER_ADDRESS_1;
        }

        /// <summary>
        /// Cuts source to a head that fits in count bytes of Encoding.Default and returns it.
        /// resultCount gets the head's byte length and nameExtra the text left over, or null when
        /// the scan ends without a cut. The scan also stops at the first newline: the text after it
        /// becomes nameExtra and the newline itself is dropped.
        /// </summary>
        public static string getStringByByte( string source, int count , out int resultCount, out string nameExtra )
        {
            resultCount = 0;
            nameExtra = null;
            try
            {
                string result = String.Empty;
                int byteLength = 0;

                // The cut is tried only when count is below StringUtils.GetTextLength(source);
                // otherwise the whole source is returned unchanged, newlines included, and
                // nameExtra stays null.
                int maxCount = StringUtils.GetTextLength( source );

                if( count < maxCount )
                {
                    // Characters are taken one at a time, so result.Length equals i inside the
                    // loop and indexes the rest of source. Example with ASCII text at one byte per
                    // character, when GetTextLength reports more than 4: source "ABCDEF" with
                    // count 4 keeps A to D (4 bytes), E brings the total to 5, so the result is
                    // "ABCD", nameExtra is "EF" and resultCount is 4.
                    for(int i = 0; i < source.Length; i++)
                    {
                        string check = source.Substring( i, 1 );

                        // The newline is tested before its bytes are counted. For "AB\nCD" with
                        // count 3, when the cut is tried, the result is "AB" and nameExtra skips
                        // the newline to give "CD".
                        if (check == "\n")
                        {
                            nameExtra = source.Substring( result.Length + 1 );

                            break;
                        }

                        // The running total includes the current character, so the character that
                        // crosses count goes whole into nameExtra; a multi-byte character at the
                        // limit is never split.
                        byteLength = byteLength + Encoding.Default.GetBytes( check ).Length;
                        if( byteLength > count )
                        {
                            nameExtra = source.Substring( result.Length );

                            break;
                        }
                        else
                        {
                            result += check;
                        }
                    }
                }
                else
                {
                    result = source;
                }

                // Counted again from the finished result, so it is the byte length of the kept
                // characters, or of the whole source when no cut was tried.
                resultCount = Encoding.Default.GetBytes( result ).Length;

                return result;
            }
            catch( Exception )
            {
            }

            // Reached only after an exception was swallowed above. resultCount is 0 here, because
            // its only later assignment is the last step before the normal return; nameExtra keeps
            // any value set before the failure.
            return String.Empty;
        }

        /// <summary>
        /// Maps a print option type to its default item layout. The seven named types return the
        /// array CPrinterStatic provides; any other value, such as OPTION_MAX, gets a one-entry
        /// layout that prints ORDER_NO at default size without bold.
        /// </summary>
        public static PrintItemData[] GetDefaultPrintItemDataDataByOptionType( EPRINT_OPTION_TYPE eType )
        {
            switch( eType )
            {
                case EPRINT_OPTION_TYPE.DELIVERY_STATEMENT:
                    return CPrinterStatic.PRINT_DEFAULT_ITEM_DELIVERY_STATEMENT;
                case EPRINT_OPTION_TYPE.DELIVERY_ORDER:
                    return CPrinterStatic.PRINT_DEFAULT_ITEM_DELIVERY_ORDER;
                case EPRINT_OPTION_TYPE.DELIVERY_RECEIPT:
                    return CPrinterStatic.PRINT_DEFAULT_ITEM_DELIVERY_RECEIPT;
                case EPRINT_OPTION_TYPE.SHOP_BILL:
                    return CPrinterStatic.PRINT_DEFAULT_ITEM_SHOP_BILL;
                case EPRINT_OPTION_TYPE.SHOP_ORDER:
                    return CPrinterStatic.PRINT_DEFAULT_ITEM_SHOP_ORDER;
                case EPRINT_OPTION_TYPE.SHOP_RECEIPT:
                    return CPrinterStatic.PRINT_DEFAULT_ITEM_SHOP_RECEIPT;
                case EPRINT_OPTION_TYPE.KIOSK_ORDER:
                    return CPrinterStatic.PRINT_DEFAULT_ITEM_KIOSK_ORDER;
                default:
                    // Built fresh on each call, so a caller may change it without touching any
                    // other layout.
                    PrintItemData[] sample = new PrintItemData[]{
                        new PrintItemData()
                        {
                            ITEM_CODE = EPrintItemCode .ORDER_NO,
                            ITEM_FONT_DATA = new PrintFontData()
                            {
                                FONT_SIZE = EPRINT_REGION_FONT_SIZE .DEFAULT,
                                FONT_BOLD = false
                            }
                        }
                    };

                    return sample;
            }
        }

        #endregion

        #region PrinterMgr_Print_Funtions-StaticArea

        /// <summary>
        /// 주문의 배달전표/주문서/영수증을 인쇄한다.
        /// </summary>
        /// <param name="eProcessMode"></param>
        /// <param name="orderUuid"></param>
        /// <param name="strOrderNo"></param>
        public static void Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE eProcessMode, string orderUuid, string strOrderNo, CODHList ODHList = null, int iPamentSplit_SplitNo = -1, bool bPrintGoods = true)
        {
            // Dispatcher on the calling thread. It checks that at least one printer is chosen,
            // settles the order-sheet decision for cancellations (possibly with a dialog), picks
            // the slot or slots for the mode and starts one background thread per slot. Nothing
            // waits for those threads, so the method returns before printing finishes; modes
            // without a case below start no thread.
            try
            {
                bool isSelectedPrinter = false;
                // Slots 0 to 9 are checked by casting the loop counter to EPRINTER_INDEX; the
                // count of ten is fixed here and in each slot loop below. This loop does not stop
                // at the first hit, but the outcome is the same.
                for (int ii = 0; ii < 10; ii++)
                {
                    if (Settings.getPrinterDataByIndex((EPRINTER_INDEX)ii).PRINTER_SELECT_NAME != CPrinterStatic.PRINTER_NONE)
                    {
                        isSelectedPrinter = true;
                    }
                }
                if (!isSelectedPrinter)
                {
                    return;
                }

                // 주문취소인 경우는 주문서 인쇄 여부에 따라서 인쇄를 여부를 결정한다.
                bool isPrintOrderInfo = true;
                // Only cancellations consult PRINT_ORDER_INFO_WHEN_CANCEL_ORDER. ASK_BEFORE_PRINT
                // shows a Yes/No dialog on this thread before any print thread starts, DO_NOT_ASK
                // prints the order sheets, and any other value suppresses them. Every other mode
                // keeps isPrintOrderInfo true.
                if (eProcessMode == EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_CANCEL)
                {
                    if (Settings.Data.Print.PRINT_ORDER_INFO_WHEN_CANCEL_ORDER == EPOIWCO_Type.ASK_BEFORE_PRINT)
                    {
                        isPrintOrderInfo = (MessageBox.AskYesNo("주문서를 인쇄 하시겠습니까?") == DialogResult.Yes);
                    }
                    else
                    {
                        isPrintOrderInfo = (Settings.Data.Print.PRINT_ORDER_INFO_WHEN_CANCEL_ORDER == EPOIWCO_Type.DO_NOT_ASK);
                    }
                }

                switch (eProcessMode)
                {
                    case EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_APPROVAL:  // 주문 승인시 저장된 상요자 인쇄 옵션대로 배달전표/주문서/영수증 인쇄 -> 실제 주문 승인시에는 주문서 인쇄는 무조건 출력. 취소시에만 확인하도록 한다.
                    case EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_CANCEL:    // 주문 취소시 저장된 상요자 인쇄 옵션대로 배달전표/주문서/영수증 인쇄 -> 실제 주문 취소시에는 주문서 인쇄 여부를 확인하도록 한다.
                        // One thread per selected slot, each with its own CPrintThreadParam. The
                        // threads still print one after another because each thread body takes
                        // Program.g_PrinterThreadlock, and the start order does not fix which slot
                        // gets the lock first.
                        for (int ii = 0; ii < 10; ii++)    // 프린터 각 장비별 품목을 따로 인쇄한다
                        {
                            if (Settings.getPrinterDataByIndex((EPRINTER_INDEX)ii).PRINTER_SELECT_NAME != CPrinterStatic.PRINTER_NONE)
                            {
                                // Background Thread 이용하여 인쇄 속도 높인다. 며칠 동안 꼬심 ㅡ.,ㅡ
                                // 장비 1개당 쓰레드 1개 사용해야 한다.
                                Thread PrintThread = new Thread(new ParameterizedThreadStart(Thread_Print_DeliveryPaper_OrderPaper_Receipt));
                                // Background threads do not keep the process alive, so a job still
                                // waiting on the lock when the application exits is dropped.
                                PrintThread.IsBackground = true;
                                CPrintThreadParam printThreadParam = new CPrintThreadParam();
                                printThreadParam.SetData(eProcessMode, (EPRINTER_INDEX)ii, orderUuid, strOrderNo, isPrintOrderInfo, ODHList, iPamentSplit_SplitNo, bPrintGoods);

                                PrintThread.Start(printThreadParam);
                            }
                        }

                        break;
                    case EPRINT_PROCESS_MODE.FIRST_PRINT_ALL_OPTION__PAYMENT_APPROVAL_RECEIPT: // 1번 장비에서 결제 승인시 영수증을 기존 인쇄 옵션대로 출력.
                    case EPRINT_PROCESS_MODE.FIRST_PRINT_ALL_OPTION__PAYMENT_CANCEL_RECEIPT: // 1번 장비에서 결제 승취소시 영수증을 기존 인쇄 옵션대로 출력.
                        {
                            EPRINTER_INDEX printIndex = EPRINTER_INDEX.INDEX_0;
                            // Receipt slot choice: when a payment device company is set (index
                            // other than 0) and a payment print slot is set (other than -1), that
                            // slot is used as configured, without checking its printer name.
                            // Otherwise the first slot with a chosen printer is used. Example:
                            // company index 2 and print slot 3 send the receipt to slot 3 even
                            // when slot 1 is the first selected one.
                            if (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX != 0 &&
                                Settings.Data.Payment.PAYMENT_PRINT_SELECT_INDEX != -1)
                            {
                                printIndex = (EPRINTER_INDEX)Settings.Data.Payment.PAYMENT_PRINT_SELECT_INDEX;
                            }
                            else
                            {
                                for (int ii = 0; ii < 10; ii++)    // 장비 중 선택된 프린터만 인쇄한다.
                                {
                                    if (Settings.getPrinterDataByIndex((EPRINTER_INDEX)ii).PRINTER_SELECT_NAME != CPrinterStatic.PRINTER_NONE)
                                    {
                                        printIndex = (EPRINTER_INDEX)ii;
                                        break;
                                    }
                                }

                            }

                            Thread PrintThread = new Thread(new ParameterizedThreadStart(Thread_Print_DeliveryPaper_OrderPaper_Receipt));
                            PrintThread.IsBackground = true;
                            CPrintThreadParam printThreadParam = new CPrintThreadParam();
                            printThreadParam.SetData(eProcessMode, printIndex, orderUuid, strOrderNo, isPrintOrderInfo, ODHList, iPamentSplit_SplitNo, bPrintGoods);

                            PrintThread.Start(printThreadParam);
                        }

                        break;
                    case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_STATEMENT:  // 1번 장비에서 배달계산서 출력.
                    case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_ORDER:      // 1번 장비에서 배달전표 출력.
                    case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_RECEIPT:     // 1번 장비에서 배달영수증 출력.
                    case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_BILL:           // 1번 장비에서 매장계산서 출력.
                    case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_ORDER:          // 1번 장비에서 매장주문서 출력.
                    case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_RECEIPT:        // 1번 장비에서 매장영수증 출력.
                    case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__KIOSK_ORDER:         // 키오스크 주문서 출력.
                        {
                            // The early check guarantees that a selected slot exists, so this loop
                            // always replaces the INDEX_0 default with the lowest selected slot.
                            EPRINTER_INDEX printIndex = EPRINTER_INDEX.INDEX_0;

                            // 장비 중 선택된 프린터만 인쇄한다.
                            for (int ii = 0; ii < 10; ii++) {
                                if (Settings.getPrinterDataByIndex((EPRINTER_INDEX)ii).PRINTER_SELECT_NAME != CPrinterStatic.PRINTER_NONE)
                                {
                                    printIndex = (EPRINTER_INDEX)ii;
                                    break;
                                }
                            }

                            Thread PrintThread = new Thread(new ParameterizedThreadStart(Thread_Print_DeliveryPaper_OrderPaper_Receipt));
                            PrintThread.IsBackground = true;
                            CPrintThreadParam printThreadParam = new CPrintThreadParam();
                            printThreadParam.SetData(eProcessMode, printIndex, orderUuid, strOrderNo, isPrintOrderInfo, ODHList, iPamentSplit_SplitNo, bPrintGoods);

                            PrintThread.Start(printThreadParam);
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                // Only errors raised while dispatching land here and show a dialog; failures
                // inside a print thread are handled by that thread's own catch.
                MessageBox.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Thread body for the order print modes. paramObj must be a CPrintThreadParam; the cast
        /// sits inside the try, so a wrong type is reported by the catch below. The method connects
        /// the slot, reloads the order with its goods, prints each document that the mode and the
        /// slot's options allow, and releases the slot.
        /// </summary>
        public static void Thread_Print_DeliveryPaper_OrderPaper_Receipt(object paramObj)
        {
            // Shared with Thread_Print_Receipt and Thread_PrintAtFirstDevcie, so only one job uses
            // any printer at a time. The lock is held for the whole job, including while a retry
            // dialog waits for the user, so every other queued job waits too.
            lock (Program.g_PrinterThreadlock)  // 동시 출력 방지
            {
                try
                {
                    CPrintThreadParam param = (CPrintThreadParam)paramObj;

                    int printIndex;
                    // Connection loop: any PrinterMgr left in the slot is deinitialized and
                    // replaced by a new one, which connects by the slot's configured printer name.
                    // On failure the user is asked to retry. Yes repeats the loop; any other
                    // answer deinitializes and clears the slot and ends the job without printing.
                    while (true)
                    {
                        printIndex = (int)param.m_ePRINTER_INDEX;

                        if (Program.gPrintMgrList[printIndex] != null)
                        {
                            Program.gPrintMgrList[printIndex].DeInitPrinter();
                            Program.gPrintMgrList[printIndex] = null;
                        }
                        // The new PrinterMgr is stored in the shared slot before connecting, so
                        // the cleanup on a declined retry finds it there.
                        Program.gPrintMgrList[printIndex] = new PrinterMgr((EPRINTER_INDEX)printIndex);

                        // PRINTER_SELECT_NAME is read from Settings on every attempt, so a name
                        // changed while the retry dialog is open is used by the next try.
                        if (Program.gPrintMgrList[printIndex].ConnectPrinter(Settings.getPrinterDataByIndex(param.m_ePRINTER_INDEX).PRINTER_SELECT_NAME))
                        {
                            break;
                        }

                        // The dialog names the slot by its PRINTER_DISPLAY_STRING and is shown
                        // from this background thread while the print lock is held.
                        string AskString = string.Format("[{0}] 프린터에서 연결 오류가 났습니다. 재 인쇄를 할까요?\n재 인쇄가 안 될 경우 프린터 연결 및 설정을 확인 해 주세요.",
                            Settings.getPrinterDataByIndex(param.m_ePRINTER_INDEX).PRINTER_DISPLAY_STRING);
                        if( MessageBox.AskYesNo( AskString ) != DialogResult.Yes )
                        {
                            if (Program.gPrintMgrList[printIndex] != null)
                            {
                                Program.gPrintMgrList[printIndex].DeInitPrinter();
                                Program.gPrintMgrList[printIndex] = null;
                            }

                            return;
                        }
                    }

                    DaoBaseCRM daoCRM = new MELTETIX.ModooPos.App.db.DaoBaseCRM();
                    // 항상 최신 주문 정보로 출력하기 위해서 주문 정보를 새로 DB에서 가져온다.
                    Order OD = daoCRM.SelectOrderByOrderID(param.m_strOrderNo);
                    if( OD == null && !string.IsNullOrEmpty( param.m_orderUuid ) )
                    {
                        OD = OrderUtils.getOrderByOrderUUID( daoCRM, param.m_orderUuid );
                    }

                    // GetOrderDetails takes OD by ref and may replace it. If OD is still null
                    // after this call, the next line throws, the catch below shows the error as a
                    // toast, and nothing prints.
                    OrderManager.GetOrderDetails(daoCRM, ref OD);
                    
                    // Goods are reloaded with V2SelectOrderGoods, replacing any list
                    // GetOrderDetails set. isNeedCalculate is asked once per order, and the same
                    // flag is passed to every good's calculate.
                    OD.OrderGoodsList = daoCRM.V2SelectOrderGoods(OD);
                    // 577104 -주문 정보의 할인 금액이 잘못되어 들어있어서 재계산하여 인쇄 하도록 추가함..
                    if (OD.OrderGoodsList != null)
                    {
                        bool needCalculate = OrderUtils.isNeedCalculate(OD);

                        OD.OrderGoodsList.ForEach(o => {
                            o.calculate(needCalculate);
                        });
                    }

                    // LINKED_ORDER_INFO JSON is parsed only when it is non-empty and
                    // linkedOrderInfo is still null; otherwise the existing value, possibly null,
                    // is kept. A null value lets the delivery statement print, since that check
                    // falls back to true.
                    OD.linkedOrderInfo = (!string.IsNullOrEmpty(OD.LINKED_ORDER_INFO) && OD.linkedOrderInfo == null) ? JsonUtils.getJsonObject<LinkedOrderInfo>(OD.LINKED_ORDER_INFO) : OD.linkedOrderInfo;                    

                    // Only the mode, the ODHList, the split number and the goods flag reach the
                    // PrinterMgr print calls; the slot, the order keys and m_isPrintOrderInfo stay
                    // in this method.
                    PrintEtcParam Param = new PrintEtcParam();
                    Param.m_eProcessMode = param.m_eProcessMode;
                    Param.m_ODHList = param.m_ODHList;
                    Param.m_iPaymentSplit_SplitNo = param.m_iPaymentSplit_SplitNo;
                    Param.m_bPrintGoods = param.m_bPrintGoods;

                    // The slot's own options give the on/off state, the copy count and the extra
                    // shop copy for every document type below.
                    PrintDeviceData currentDeviceSetInfo = Settings.getPrinterDataByIndex(param.m_ePRINTER_INDEX);

                    switch (param.m_eProcessMode)
                    {
                        case EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_APPROVAL:  // 주문 승인시 저장된 상요자 인쇄 옵션대로 배달전표/주문서/영수증 인쇄
                        case EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_CANCEL:    // 주문 취소시 저장된 상요자 인쇄 옵션대로 배달전표/주문서/영수증 인쇄
                            {
                                // Every option type from DELIVERY_STATEMENT up to OPTION_MAX is
                                // visited in enum order, and its settings are read by the type's
                                // integer value. A type without a case here is skipped;
                                // SHOP_RECEIPT has none in these modes. Each continue inside the
                                // inner switch moves on to the next option type.
                                for (EPRINT_OPTION_TYPE eOptionType = EPRINT_OPTION_TYPE.DELIVERY_STATEMENT; eOptionType < EPRINT_OPTION_TYPE.OPTION_MAX; eOptionType++)
                                {
                                    PrintOptionData option = currentDeviceSetInfo.PRINT_OPTION_LIST[(int)eOptionType];

                                    switch (eOptionType)
                                    {
                                        case EPRINT_OPTION_TYPE.DELIVERY_STATEMENT:
                                            {
                                                // Delivery statement: needs ORDER_TYPE "D" and the
                                                // option on. On a cancellation it also needs the
                                                // order-sheet decision, and a parsed linked-order
                                                // printDeliveryReceipt of false suppresses it.
                                                if (OD.ORDER_TYPE != "D") continue;
                                                if (!option.ON_OFF) continue;
                                                if (param.m_eProcessMode == EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_CANCEL && !param.m_isPrintOrderInfo) continue;
                                                
                                                // 2018-03-04 배달계산서 출력 여부 판독
                                                if( !(OD.linkedOrderInfo?.printDeliveryReceipt ?? true) ) continue;
                                                
                                                // Each copy is its own start/end print job; a
                                                // PRINT_COUNT of 0 or less prints nothing.
                                                for (int index = 0; index < option.PRINT_COUNT; index++)
                                                {
                                                    // Every document call sits between T_StartPrint and
                                                    // T_EndPrint on the same PrinterMgr.
                                                    Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                                    Program.gPrintMgrList[printIndex].PrintDeliveryStatement(OD, Param);
                                                    Program.gPrintMgrList[printIndex].T_EndPrint();
                                                }
                                            }
                                            break;
                                        case EPRINT_OPTION_TYPE.DELIVERY_ORDER:
                                            {
                                                // Delivery order sheet: same order-type, on/off and
                                                // cancellation gates as the statement, plus a check
                                                // that this slot has goods to print.
                                                if (OD.ORDER_TYPE != "D") continue;
                                                if (!option.ON_OFF) continue;
                                                if (param.m_eProcessMode == EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_CANCEL && !param.m_isPrintOrderInfo) continue;

                                                // 477047::A. 카운타봇 프린터 출력물 인쇄 조건 검토 요청
                                                var hasGoods = (Param.m_ODHList?.m_ListV2 == null) ? GoodsUtils.hasGoodsToPrint ( printIndex + 1, OD ) :
                                                                                              GoodsUtils.hasGoodsToPrint( daoCRM, printIndex + 1, Param.m_ODHList.m_ListV2 );
                                                // GoodsUtils is given printIndex + 1, so slot 0 is
                                                // asked about as printer 1. When the call carried an
                                                // ODHList with an m_ListV2, only those goods are
                                                // checked; otherwise all of the order's goods are.
                                                if( !hasGoods ) continue;

                                                for (int index = 0; index < option.PRINT_COUNT; index++)
                                                {
                                                    Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                                    Program.gPrintMgrList[printIndex].PrintDeliveryOrder(OD, Param);
                                                    Program.gPrintMgrList[printIndex].T_EndPrint();
                                                }
                                            }
                                            break;
                                        case EPRINT_OPTION_TYPE.DELIVERY_RECEIPT:
                                            {
                                                if (OD.ORDER_TYPE != "D") continue;
                                                if (!option.ON_OFF) continue;
                                                // In these modes the delivery receipt is skipped
                                                // when ORDER_TYPE_SUB is "T"; the payment receipt
                                                // modes below have no such check.
                                                if (OD.ORDER_TYPE_SUB == "T") continue;

                                                for (int index = 0; index < option.PRINT_COUNT; index++)
                                                {
                                                    Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                                    Program.gPrintMgrList[printIndex].PrintDeliveryReceipt(OD, Param, ERECEIPT_PRINT_TYPE.CUSTOMER);
                                                    // With PRINT_SHOP_RECEIPT the shop copy follows the
                                                    // customer copy in the same job, after a paper cut.
                                                    // Example: PRINT_COUNT 2 with the shop copy on gives
                                                    // two jobs and four receipts.
                                                    if (option.PRINT_SHOP_RECEIPT)
                                                    {
                                                        Program.gPrintMgrList[printIndex].T_CutPaper();
                                                        Program.gPrintMgrList[printIndex].PrintDeliveryReceipt(OD, Param, ERECEIPT_PRINT_TYPE.SHOP);
                                                    }
                                                    Program.gPrintMgrList[printIndex].T_EndPrint();
                                                }
                                            }
                                            break;
                                        case EPRINT_OPTION_TYPE.SHOP_BILL:
                                            {
                                                // Shop bill: needs ORDER_TYPE "S" and the option on,
                                                // but not the order-sheet decision, so it still
                                                // prints on a cancellation where order sheets were
                                                // declined.
                                                if (OD.ORDER_TYPE != "S") continue;
                                                if (!option.ON_OFF) continue;

                                                for (int index = 0; index < option.PRINT_COUNT; index++)
                                                {
                                                    Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                                    Program.gPrintMgrList[printIndex].PrintShopBill(OD, Param);
                                                    Program.gPrintMgrList[printIndex].T_EndPrint();
                                                }
                                            }
                                            break;
                                        case EPRINT_OPTION_TYPE.SHOP_ORDER:
                                            {
                                                if( OD.ORDER_TYPE != "S" ) continue;
                                                if( !option.ON_OFF ) continue;
                                                // Shop order sheets depend on the order-sheet
                                                // decision in both modes. For approvals started by
                                                // Print_DeliveryPaper_OrderPaper_Receipt that
                                                // decision is always true, so only cancellations can
                                                // turn them off.
                                                if (!param.m_isPrintOrderInfo) continue;

                                                // 477047::A. 카운타봇 프린터 출력물 인쇄 조건 검토 요청
                                                var hasGoods = (Param.m_ODHList?.m_ListV2 == null) ? GoodsUtils.hasGoodsToPrint ( printIndex + 1, OD ) :
                                                                                              GoodsUtils.hasGoodsToPrint( daoCRM, printIndex + 1, Param.m_ODHList.m_ListV2 );
                                                if( !hasGoods ) continue;

                                                for( int index = 0; index < option.PRINT_COUNT; index++ )
                                                {
                                                    Program.gPrintMgrList[printIndex].T_StartPrint( false );
                                                    Program.gPrintMgrList[printIndex].PrintShopOrder( OD, Param, eOptionType );
                                                    Program.gPrintMgrList[printIndex].T_EndPrint();
                                                }
                                            }
                                            break;
                                        case EPRINT_OPTION_TYPE.KIOSK_ORDER:
                                            {
                                                // Orders with ORDER_TYPE "K" print through
                                                // PrintShopOrder with KIOSK_ORDER instead of
                                                // SHOP_ORDER; they need the option on and the
                                                // order-sheet decision.
                                                if (OD.ORDER_TYPE != "K")
                                                {
                                                    continue;
                                                }

                                                if (option.ON_OFF && param.m_isPrintOrderInfo)
                                                {
                                                    for (int index = 0; index < option.PRINT_COUNT; index++)
                                                    {
                                                        Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                                        Program.gPrintMgrList[printIndex].PrintShopOrder(OD, Param, eOptionType);
                                                        Program.gPrintMgrList[printIndex].T_EndPrint();
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                            break;
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_ALL_OPTION__PAYMENT_APPROVAL_RECEIPT: // 1번 장비에서 결제 승인시 영수증을 기존 인쇄 옵션대로 출력.
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_ALL_OPTION__PAYMENT_CANCEL_RECEIPT: // 1번 장비에서 결제 승취소시 영수증을 기존 인쇄 옵션대로 출력.
                            {
                                // Payment receipt modes act on only two option types; every other
                                // type passes through the switch without printing.
                                for (EPRINT_OPTION_TYPE eOptionType = EPRINT_OPTION_TYPE.DELIVERY_STATEMENT; eOptionType < EPRINT_OPTION_TYPE.OPTION_MAX; eOptionType++)
                                {
                                    PrintOptionData option = currentDeviceSetInfo.PRINT_OPTION_LIST[(int)eOptionType];

                                    switch (eOptionType)
                                    {
                                        case EPRINT_OPTION_TYPE.DELIVERY_RECEIPT:
                                            {
                                                // A "D" order prints its delivery receipt here
                                                // whatever its ORDER_TYPE_SUB is.
                                                if (OD.ORDER_TYPE != "D") continue;
                                                if (!option.ON_OFF) continue;

                                                for (int index = 0; index < option.PRINT_COUNT; index++)
                                                {
                                                    Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                                    Program.gPrintMgrList[printIndex].PrintDeliveryReceipt(OD, Param, ERECEIPT_PRINT_TYPE.CUSTOMER);
                                                    if (option.PRINT_SHOP_RECEIPT)
                                                    {
                                                        Program.gPrintMgrList[printIndex].T_CutPaper();
                                                        Program.gPrintMgrList[printIndex].PrintDeliveryReceipt(OD, Param, ERECEIPT_PRINT_TYPE.SHOP);
                                                    }
                                                    Program.gPrintMgrList[printIndex].T_EndPrint();
                                                }
                                            }
                                            break;
                                        case EPRINT_OPTION_TYPE.SHOP_RECEIPT:
                                            {
                                                // The shop receipt prints for any order with
                                                // ORDER_TYPE_SUB "T" and for every "S" or "K" order.
                                                // Example: a "D" order with sub type "T" gets both
                                                // the delivery receipt above and this shop receipt
                                                // when both options are on.
                                                if (OD.ORDER_TYPE_SUB == "T" || OD.ORDER_TYPE == "S" || OD.ORDER_TYPE == "K")
                                                {
                                                    if (option.ON_OFF)
                                                    {
                                                        for (int index = 0; index < option.PRINT_COUNT; index++)
                                                        {
                                                            Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                                            Program.gPrintMgrList[printIndex].PrintShopReceipt(OD, Param, ERECEIPT_PRINT_TYPE.CUSTOMER);
                                                            if (option.PRINT_SHOP_RECEIPT)
                                                            {
                                                                Program.gPrintMgrList[printIndex].T_CutPaper();
                                                                Program.gPrintMgrList[printIndex].PrintShopReceipt(OD, Param, ERECEIPT_PRINT_TYPE.SHOP);
                                                            }
                                                            Program.gPrintMgrList[printIndex].T_EndPrint();
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                            break;
                        // Single-document modes print one copy straight away, ignoring ON_OFF,
                        // PRINT_COUNT and the order type; only the receipt cases read the slot's
                        // PRINT_SHOP_RECEIPT flag.
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_STATEMENT:     // 1번 장비에서 배달계산서 출력.
                            {
                                Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                Program.gPrintMgrList[printIndex].PrintDeliveryStatement(OD, Param);
                                Program.gPrintMgrList[printIndex].T_EndPrint();
                            }
                            break;
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_ORDER:         // 1번 장비에서 배달전표 출력.
                            {
                                Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                Program.gPrintMgrList[printIndex].PrintDeliveryOrder(OD, Param);
                                Program.gPrintMgrList[printIndex].T_EndPrint();
                            }
                            break;
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_RECEIPT:       // 1번 장비에서 배달영수증 출력.
                            {
                                // Only PRINT_SHOP_RECEIPT is read from this option, to decide on
                                // the extra shop copy.
                                PrintOptionData option = currentDeviceSetInfo.PRINT_OPTION_LIST[(int)EPRINT_OPTION_TYPE.DELIVERY_RECEIPT];

                                Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                Program.gPrintMgrList[printIndex].PrintDeliveryReceipt(OD, Param, ERECEIPT_PRINT_TYPE.CUSTOMER);
                                if (option.PRINT_SHOP_RECEIPT)
                                {
                                    Program.gPrintMgrList[printIndex].T_CutPaper();
                                    Program.gPrintMgrList[printIndex].PrintDeliveryReceipt(OD, Param, ERECEIPT_PRINT_TYPE.SHOP);
                                }
                                Program.gPrintMgrList[printIndex].T_EndPrint();
                            }
                            break;
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_BILL:              // 1번 장비에서 매장계산서 출력.
                            {
                                Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                Program.gPrintMgrList[printIndex].PrintShopBill(OD, Param);
                                Program.gPrintMgrList[printIndex].T_EndPrint();
                            }
                            break;
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_ORDER:             // 1번 장비에서 매장주문서 출력.
                            {
                                Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                Program.gPrintMgrList[printIndex].PrintShopOrder(OD, Param, EPRINT_OPTION_TYPE.SHOP_ORDER);
                                Program.gPrintMgrList[printIndex].T_EndPrint();
                            }
                            break;
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__KIOSK_ORDER:         // 키오스크 주문서 출력.
                            {
                                Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                Program.gPrintMgrList[printIndex].PrintShopOrder(OD, Param, EPRINT_OPTION_TYPE.KIOSK_ORDER);
                                Program.gPrintMgrList[printIndex].T_EndPrint();
                            }
                            break;
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_RECEIPT:           // 1번 장비에서 매장영수증 출력.
                            {
                                PrintOptionData option = currentDeviceSetInfo.PRINT_OPTION_LIST[(int)EPRINT_OPTION_TYPE.SHOP_RECEIPT];

                                Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                Program.gPrintMgrList[printIndex].PrintShopReceipt(OD, Param, ERECEIPT_PRINT_TYPE.CUSTOMER);
                                if (option.PRINT_SHOP_RECEIPT)
                                {
                                    Program.gPrintMgrList[printIndex].T_CutPaper();
                                    Program.gPrintMgrList[printIndex].PrintShopReceipt(OD, Param, ERECEIPT_PRINT_TYPE.SHOP);
                                }
                                Program.gPrintMgrList[printIndex].T_EndPrint();
                            }
                            break;
                    }

                    // Releasing the slot after each job means the next job always reconnects from
                    // scratch in the loop above.
                    Program.gPrintMgrList[printIndex].DeInitPrinter();
                    Program.gPrintMgrList[printIndex] = null;
                }
                catch (Exception ex)
                {
                    // Any failure inside the job, including a wrong parameter type or a missing
                    // order, is shown as an error toast with the full exception text.
                    ToastsManager.toastsError(ex.ToString(), 10000);
                }
            }
        }

        /// <summary>
        /// Receipt-only dispatcher. It makes the same printer check as above but starts
        /// Thread_Print_Receipt, passes ORDER_NO_SUB so that one part of a split payment can be
        /// printed, and sets m_isPrintOrderInfo to false. Order approval and order cancel modes
        /// print on every selected slot. The payment modes print on the slot given by printIndex,
        /// and a negative printIndex prints nothing. Other modes start no thread.
        /// </summary>
        public static void PrintReceipt( EPRINT_PROCESS_MODE eProcessMode, string ORDER_UUID, string ORDER_NO,string ORDER_NO_SUB, int printIndex , bool printGoods = true )
        {
            try
            {
                bool isSelectedPrinter = false;
                for (int ii = 0; ii < 10; ii++)
                {
                    if (Settings.getPrinterDataByIndex((EPRINTER_INDEX)ii).PRINTER_SELECT_NAME != CPrinterStatic.PRINTER_NONE)
                    {
                        isSelectedPrinter = true;
                        // Stopping at the first selected slot is enough to know that printing is
                        // possible.
                        break;
                    }
                }
                if (!isSelectedPrinter)
                {
                    return;
                }

                switch (eProcessMode)
                {
                    case EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_APPROVAL:  // 선택된 모든 프린터에서 영수증 출력.
                    case EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_CANCEL:
                    {
                        for (int ii = 0; ii < 10; ii++)    // 장비 중 선택된 프린터만 인쇄한다.
                        {
                            if (Settings.getPrinterDataByIndex((EPRINTER_INDEX)ii).PRINTER_SELECT_NAME != CPrinterStatic.PRINTER_NONE)
                            {
                                // m_isPrintOrderInfo false means the thread always skips shop and
                                // kiosk order sheets, and on a cancellation it also skips the
                                // delivery statement and the delivery order.
                                CPrintThreadParam printThreadParam = new CPrintThreadParam()
                                {
                                    m_eProcessMode = eProcessMode,
                                    m_ePRINTER_INDEX = (EPRINTER_INDEX)ii,
                                    m_orderUuid = ORDER_UUID,
                                    m_strOrderNo = ORDER_NO,
                                    m_orderNoSub = ORDER_NO_SUB,
                                    m_isPrintOrderInfo = false,
                                    m_ODHList = null,
                                    m_iPaymentSplit_SplitNo = -1,
                                    m_bPrintGoods = printGoods
                                };

                                Thread PrintThread = new Thread(new ParameterizedThreadStart(Thread_Print_Receipt))
                                {
                                    IsBackground = true
                                };

                                PrintThread.Start(printThreadParam);
                            }
                        }

                        break;
                    }
                    case EPRINT_PROCESS_MODE.FIRST_PRINT_ALL_OPTION__PAYMENT_APPROVAL_RECEIPT: // 지정된 장비에서 결제 승인시 영수증 출력.
                    case EPRINT_PROCESS_MODE.FIRST_PRINT_ALL_OPTION__PAYMENT_CANCEL_RECEIPT:   // 지정된 장비에서 결제 취소시 영수증 출력.
                    {
                        EPRINTER_INDEX printIndexResult = EPRINTER_INDEX.INDEX_0;

                        // printIndex is used as given, without checking that the slot has a
                        // printer chosen; the INDEX_0 default is never used, because negative
                        // values return first.
                        if (printIndex >= 0)
                        {
                            printIndexResult = (EPRINTER_INDEX) printIndex;
                        }
                        else
                        {
                            return;
                        }

                        CPrintThreadParam printThreadParam = new CPrintThreadParam()
                        {
                            m_eProcessMode = eProcessMode,
                            m_ePRINTER_INDEX = printIndexResult,
                            m_orderUuid = ORDER_UUID,
                            m_strOrderNo = ORDER_NO,
                            m_orderNoSub = ORDER_NO_SUB,
                            m_isPrintOrderInfo = false,
                            m_ODHList = null,
                            m_iPaymentSplit_SplitNo = -1,
                            m_bPrintGoods = printGoods
                        };

                        Thread PrintThread = new Thread(new ParameterizedThreadStart(Thread_Print_Receipt))
                        {
                            IsBackground = true
                        };

                        PrintThread.Start(printThreadParam);
                    }
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Thread body for receipt jobs, with the same lock and connection loop as
        /// Thread_Print_DeliveryPaper_OrderPaper_Receipt. It finds the order from the order number,
        /// the sub-order's payments or the UUID, and gathers the payments, goods and reward entries
        /// to show. It then prints by mode and hands those lists to the shop receipt.
        /// </summary>
        public static void Thread_Print_Receipt(object paramObj)
        {
            lock (Program.g_PrinterThreadlock)  // 동시 출력 방지
            {
                try
                {
                    CPrintThreadParam param = (CPrintThreadParam)paramObj;

                    int printIndex;
                    while (true)
                    {
                        printIndex = (int)param.m_ePRINTER_INDEX;

                        if (Program.gPrintMgrList[printIndex] != null)
                        {
                            Program.gPrintMgrList[printIndex].DeInitPrinter();
                            Program.gPrintMgrList[printIndex] = null;
                        }
                        Program.gPrintMgrList[printIndex] = new PrinterMgr((EPRINTER_INDEX)printIndex);

                        if (Program.gPrintMgrList[printIndex].ConnectPrinter(Settings.getPrinterDataByIndex(param.m_ePRINTER_INDEX).PRINTER_SELECT_NAME))
                        {
                            break;
                        }

                        string AskString = string.Format("[{0}] 프린터에서 연결 오류가 났습니다. 재 인쇄를 할까요?\n재 인쇄가 안 될 경우 프린터 연결 및 설정을 확인 해 주세요.",
                            Settings.getPrinterDataByIndex(param.m_ePRINTER_INDEX).PRINTER_DISPLAY_STRING);
                        if( MessageBox.AskYesNo( AskString ) != DialogResult.Yes )
                        {
                            if (Program.gPrintMgrList[printIndex] != null)
                            {
                                Program.gPrintMgrList[printIndex].DeInitPrinter();
                                Program.gPrintMgrList[printIndex] = null;
                            }

                            return;
                        }
                    }

                    DaoBaseCRM dao = new MELTETIX.ModooPos.App.db.DaoBaseCRM();
                    // 항상 최신 주문 정보로 출력하기 위해서 주문 정보를 새로 DB에서 가져온다.
                    string orderNo = param.m_strOrderNo;

                    // When a sub-order number is given, its payments are loaded first. They decide
                    // which payments the receipt lists and supply the order number if none was
                    // passed.
                    List<PaymentDetail> paymentsBySplitNum = string.IsNullOrEmpty(param.m_orderNoSub)
                                                            ? null : dao.selectPaymentByOrderNoSub( param.m_orderNoSub );

                    if (string.IsNullOrEmpty(orderNo))
                    {
                        // Takes the ORDER_NO of the first sub-order payment. With no sub-order or
                        // no payments it stays null, and the UUID lookup below is the only way
                        // left to find the order.
                        orderNo = paymentsBySplitNum?.FirstOrDefault()?.ORDER_NO;
                    }

                    Order OD = string.IsNullOrEmpty( orderNo ) ? null : OrderUtils.getOrder( dao, orderNo );
                    if( OD == null && !string.IsNullOrEmpty( param.m_orderUuid ) )
                    {
                        OD = OrderUtils.getOrderByOrderUUID( dao, param.m_orderUuid );
                    }

                    // Without an order the job ends here with an information toast, and nothing is
                    // printed.
                    if (OD == null)
                    {
                        ToastsManager.toastsInformation( "영수증 인쇄할 주문 번호를 확인 할 수 없습니다." , 5000 );

                        return;
                    }

                    // All payments of the order, cancelled ones included; an order with none ends
                    // the job with an information toast.
                    var pList  = dao.SelectPaymentDetailList_IncludingCancel(OD.ORDER_NO)?.ToList();

                    if ((pList?.Count ?? 0) < 1)
                    {
                        ToastsManager.toastsInformation("결제 정보가 없는 주문의 영수증 출력이 요청 되었습니다.\r\n\r\n주문번호 : " +(OD.ORDER_NO ?? string.Empty), 5000);

                        return;
                    }

                    // Compares how many payments the whole order has with how many belong to the
                    // sub-order. Example: 3 order payments with 1 in the sub-order give true; 2
                    // and 2 give false. With no sub-order the split list is null and counts as 0,
                    // and since at least one payment exists at this point, the flag is then always
                    // true.
                    bool HasSplitPayment = ((pList?.Count??0) != (paymentsBySplitNum?.Count??0));
                    // The receipt lists every payment of the order, or only the sub-order's
                    // payments when a sub-order number was given.
                    List<PaymentDetail> paymentList = string.IsNullOrEmpty(param.m_orderNoSub) ? pList : paymentsBySplitNum;
                    
                    // With a sub-order, only goods whose ORDER_NO_SUB matches it under
                    // string.Compare (culture-sensitive) are kept, and goods with an empty sub
                    // number are dropped. The list comes from the order as OrderUtils.getOrder
                    // loaded it.
                    List<V2OrderGoods> orderGoods = string.IsNullOrEmpty(param.m_orderNoSub)
                        ? OD.OrderGoodsList
                        : OD.OrderGoodsList.Where(o => !string.IsNullOrEmpty(o.ORDER_NO_SUB) && string.Compare(o.ORDER_NO_SUB, param.m_orderNoSub) == 0)?.ToList();

                    // Only the goods that will be printed are recalculated, all with the flag
                    // isNeedCalculate gives for the order.
                    if ((orderGoods?.Count ?? 0) > 0)
                    {
                        bool needCalculate = OrderUtils.isNeedCalculate(OD);

                        orderGoods.ForEach(o => o.calculate(needCalculate));
                    }

                    OD.linkedOrderInfo = (!string.IsNullOrEmpty(OD.LINKED_ORDER_INFO) && OD.linkedOrderInfo == null) ? JsonUtils.getJsonObject<LinkedOrderInfo>(OD.LINKED_ORDER_INFO) : OD.linkedOrderInfo;

                    // Reward entries for the order are split into used and earned lists for the
                    // receipt; with no entries both lists stay empty.
                    var rewardList = dao.selectReward(order_no: OD.ORDER_NO);

                    List<TReward> rewardsUse = new List<TReward>();
                    List<TReward> rewardsEarn = new List<TReward>();

                    if (rewardList?.Count > 0)
                    {
                        // Only the payments shown on this receipt are scanned, so with a sub-order
                        // only its payments' rewards appear.
                        foreach (var payment in paymentList)
                        {
                            // A payment whose APPROVAL_CHANGE_TYPE is 999 takes its rewards
                            // through getApprovalCancelOnlyReward; every other value uses
                            // getApprovalOnlyReward.
                            var isApproval = (payment.APPROVAL_CHANGE_TYPE == 999) ? false : true;
                            // Rewards are tied to a payment when their payment_id compares equal
                            // to its PAYMENT_ID.
                            var relatedPayment = rewardList.Where( o => string.Compare(o.payment_id, payment.PAYMENT_ID) == 0)?.ToList();

                            var relatedReward = isApproval ? RewardUtils.getApprovalOnlyReward(relatedPayment)
                                                           : RewardUtils.getApprovalCancelOnlyReward(relatedPayment);
                            // An entry goes to rewardsUse when its action is a minus on purchase
                            // or a plus on cancelled purchase. It goes to rewardsEarn when its
                            // action is a plus on purchase or a minus on cancelled purchase. The
                            // two tests are separate, so an action matching one test from each
                            // pair lands in both lists.
                            relatedReward?.ForEach(o => {
                                if (RewardUtils.isActionMinusOnPurchase(o.action)) {
                                    rewardsUse.Add(o);
                                } else if (RewardUtils.isActionPlusOnCancelPurchase(o.action)) {
                                    rewardsUse.Add(o);
                                }

                                if (RewardUtils.isActionPlusOnPurchase(o.action)) {
                                    rewardsEarn.Add(o);
                                } else if (RewardUtils.isActionMinusOnCancelPurchase(o.action)) {
                                    rewardsEarn.Add(o);
                                }
                            }); 
                        }   
                    }

                    PrintEtcParam Param = new PrintEtcParam();
                    Param.m_eProcessMode = param.m_eProcessMode;
                    Param.m_ODHList = param.m_ODHList;
                    Param.m_iPaymentSplit_SplitNo = param.m_iPaymentSplit_SplitNo;
                    Param.m_bPrintGoods = param.m_bPrintGoods;

                    PrintDeviceData currentDeviceSetInfo = Settings.getPrinterDataByIndex(param.m_ePRINTER_INDEX);

                    // Same mode handling as Thread_Print_DeliveryPaper_OrderPaper_Receipt, except
                    // for the payment modes and the single shop receipt mode, where the receipts
                    // differ as noted below.
                    switch (param.m_eProcessMode)
                    {
                        case EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_APPROVAL:  // 주문 승인시 저장된 상요자 인쇄 옵션대로 배달전표/주문서/영수증 인쇄
                        case EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_CANCEL:    // 주문 취소시 저장된 상요자 인쇄 옵션대로 배달전표/주문서/영수증 인쇄
                            {
                                for (EPRINT_OPTION_TYPE eOptionType = EPRINT_OPTION_TYPE.DELIVERY_STATEMENT; eOptionType < EPRINT_OPTION_TYPE.OPTION_MAX; eOptionType++)
                                {
                                    PrintOptionData option = currentDeviceSetInfo.PRINT_OPTION_LIST[(int)eOptionType];

                                    switch (eOptionType)
                                    {
                                        case EPRINT_OPTION_TYPE.DELIVERY_STATEMENT:
                                            {
                                                if (OD.ORDER_TYPE != "D") continue;
                                                if (!option.ON_OFF) continue;
                                                if( param.m_eProcessMode == EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_CANCEL && !param.m_isPrintOrderInfo ) continue;
                                                
                                                // 2018-03-04 배달계산서 출력 여부 판독
                                                if (!(OD.linkedOrderInfo?.printDeliveryReceipt ?? true)) continue;
                                                
                                                for (int index = 0; index < option.PRINT_COUNT; index++)
                                                {
                                                    Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                                    Program.gPrintMgrList[printIndex].PrintDeliveryStatement(OD, Param);
                                                    Program.gPrintMgrList[printIndex].T_EndPrint();
                                                }
                                            }
                                            break;
                                        case EPRINT_OPTION_TYPE.DELIVERY_ORDER:
                                            {
                                                if (OD.ORDER_TYPE != "D") continue;
                                                if (!option.ON_OFF) continue;
                                                if( param.m_eProcessMode == EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_CANCEL && !param.m_isPrintOrderInfo ) continue;

                                                // 477047::A. 카운타봇 프린터 출력물 인쇄 조건 검토 요청
                                                var hasGoods = (Param.m_ODHList?.m_ListV2 == null) ? GoodsUtils.hasGoodsToPrint ( printIndex + 1, OD ) :
                                                                                              GoodsUtils.hasGoodsToPrint( dao, printIndex + 1, Param.m_ODHList.m_ListV2 );
                                                if( !hasGoods ) continue;

                                                for (int index = 0; index < option.PRINT_COUNT; index++)
                                                {
                                                    Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                                    Program.gPrintMgrList[printIndex].PrintDeliveryOrder(OD, Param);
                                                    Program.gPrintMgrList[printIndex].T_EndPrint();
                                                }
                                            }
                                            break;
                                        case EPRINT_OPTION_TYPE.DELIVERY_RECEIPT:
                                            {
                                                if (OD.ORDER_TYPE != "D") continue;
                                                if (!option.ON_OFF) continue;
                                                if (OD.ORDER_TYPE_SUB == "T") continue;

                                                for (int index = 0; index < option.PRINT_COUNT; index++)
                                                {
                                                    Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                                    Program.gPrintMgrList[printIndex].PrintDeliveryReceipt(OD, Param, ERECEIPT_PRINT_TYPE.CUSTOMER);
                                                    if (option.PRINT_SHOP_RECEIPT)
                                                    {
                                                        Program.gPrintMgrList[printIndex].T_CutPaper();
                                                        Program.gPrintMgrList[printIndex].PrintDeliveryReceipt(OD, Param, ERECEIPT_PRINT_TYPE.SHOP);
                                                    }
                                                    Program.gPrintMgrList[printIndex].T_EndPrint();
                                                }
                                            }
                                            break;
                                        case EPRINT_OPTION_TYPE.SHOP_BILL:
                                            {
                                                if (OD.ORDER_TYPE != "S") continue;
                                                if (!option.ON_OFF) continue;

                                                for (int index = 0; index < option.PRINT_COUNT; index++)
                                                {
                                                    Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                                    Program.gPrintMgrList[printIndex].PrintShopBill(OD, Param);
                                                    Program.gPrintMgrList[printIndex].T_EndPrint();
                                                }
                                            }
                                            break;
                                        case EPRINT_OPTION_TYPE.SHOP_ORDER:
                                            {
                                                if (OD.ORDER_TYPE != "S") continue;
                                                if (!option.ON_OFF) continue;
                                                // With parameters built by PrintReceipt,
                                                // m_isPrintOrderInfo is false, so shop order sheets
                                                // never print from that path.
                                                if (!param.m_isPrintOrderInfo) continue;

                                                var hasGoods = Param.m_ODHList?.m_ListV2 == null ? GoodsUtils.hasGoodsToPrint(printIndex + 1, OD) :
                                                            GoodsUtils.hasGoodsToPrint(dao, printIndex + 1, Param.m_ODHList.m_ListV2);
                                                if (!hasGoods) continue;

                                                for (int index = 0; index < option.PRINT_COUNT; index++)
                                                {
                                                    Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                                    Program.gPrintMgrList[printIndex].PrintShopOrder(OD, Param, eOptionType);
                                                    Program.gPrintMgrList[printIndex].T_EndPrint();
                                                }
                                            }
                                            break;
                                        case EPRINT_OPTION_TYPE.KIOSK_ORDER:
                                            {
                                                if (OD.ORDER_TYPE != "K")
                                                {
                                                    continue;
                                                }
                                                if (option.ON_OFF && param.m_isPrintOrderInfo)
                                                {
                                                    for (int index = 0; index < option.PRINT_COUNT; index++)
                                                    {
                                                        Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                                        Program.gPrintMgrList[printIndex].PrintShopOrder(OD, Param, eOptionType);
                                                        Program.gPrintMgrList[printIndex].T_EndPrint();
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                            break;
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_ALL_OPTION__PAYMENT_APPROVAL_RECEIPT: // 1번 장비에서 결제 승인시 영수증을 기존 인쇄 옵션대로 출력.
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_ALL_OPTION__PAYMENT_CANCEL_RECEIPT: // 1번 장비에서 결제 승취소시 영수증을 기존 인쇄 옵션대로 출력.
                            {
                                for (EPRINT_OPTION_TYPE eOptionType = EPRINT_OPTION_TYPE.DELIVERY_STATEMENT; eOptionType < EPRINT_OPTION_TYPE.OPTION_MAX; eOptionType++)
                                {
                                    PrintOptionData option = currentDeviceSetInfo.PRINT_OPTION_LIST[(int)eOptionType];

                                    switch (eOptionType)
                                    {
                                        case EPRINT_OPTION_TYPE.DELIVERY_RECEIPT:
                                            {
                                                // In the payment modes here, neither the delivery
                                                // receipt nor the shop receipt checks ON_OFF;
                                                // PRINT_COUNT copies print whenever the order type
                                                // fits.
                                                if (OD.ORDER_TYPE != "D") continue;

                                                for (int index = 0; index < option.PRINT_COUNT; index++)
                                                {
                                                    Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                                    Program.gPrintMgrList[printIndex].PrintDeliveryReceipt(OD, Param, ERECEIPT_PRINT_TYPE.CUSTOMER);
                                                    if (option.PRINT_SHOP_RECEIPT)
                                                    {
                                                        Program.gPrintMgrList[printIndex].T_CutPaper();
                                                        Program.gPrintMgrList[printIndex].PrintDeliveryReceipt(OD, Param, ERECEIPT_PRINT_TYPE.SHOP);
                                                    }
                                                    Program.gPrintMgrList[printIndex].T_EndPrint();
                                                }
                                            }
                                            break;
                                        case EPRINT_OPTION_TYPE.SHOP_RECEIPT:
                                            {
                                                if (OD.ORDER_TYPE_SUB == "T" || OD.ORDER_TYPE == "S" || OD.ORDER_TYPE == "K")
                                                {
                                                    for (int index = 0; index < option.PRINT_COUNT; index++)
                                                    {
                                                        Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                                        // This overload receives the filtered goods, the
                                                        // payments, the reward lists and the split flag. The
                                                        // lists go by ref, so if the call replaces any of
                                                        // them, the shop copy printed next receives the
                                                        // replaced value.
                                                        Program.gPrintMgrList[printIndex].PrintShopReceipt(ref OD, ref orderGoods, ref paymentList, ref rewardsUse, ref rewardsEarn, HasSplitPayment, Param, ERECEIPT_PRINT_TYPE.CUSTOMER);
                                                        if (option.PRINT_SHOP_RECEIPT)
                                                        {
                                                            Program.gPrintMgrList[printIndex].T_CutPaper();
                                                            Program.gPrintMgrList[printIndex].PrintShopReceipt(ref OD, ref orderGoods, ref paymentList, ref rewardsUse, ref rewardsEarn, HasSplitPayment, Param, ERECEIPT_PRINT_TYPE.SHOP);
                                                        }
                                                        Program.gPrintMgrList[printIndex].T_EndPrint();
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                            break;
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_STATEMENT:     // 1번 장비에서 배달계산서 출력.
                            {
                                Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                Program.gPrintMgrList[printIndex].PrintDeliveryStatement(OD, Param);
                                Program.gPrintMgrList[printIndex].T_EndPrint();
                            }
                            break;
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_ORDER:         // 1번 장비에서 배달전표 출력.
                            {
                                Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                Program.gPrintMgrList[printIndex].PrintDeliveryOrder(OD, Param);
                                Program.gPrintMgrList[printIndex].T_EndPrint();
                            }
                            break;
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_RECEIPT:       // 1번 장비에서 배달영수증 출력.
                            {
                                PrintOptionData option = currentDeviceSetInfo.PRINT_OPTION_LIST[(int)EPRINT_OPTION_TYPE.DELIVERY_RECEIPT];

                                Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                Program.gPrintMgrList[printIndex].PrintDeliveryReceipt(OD, Param, ERECEIPT_PRINT_TYPE.CUSTOMER);
                                if (option.PRINT_SHOP_RECEIPT)
                                {
                                    Program.gPrintMgrList[printIndex].T_CutPaper();
                                    Program.gPrintMgrList[printIndex].PrintDeliveryReceipt(OD, Param, ERECEIPT_PRINT_TYPE.SHOP);
                                }
                                Program.gPrintMgrList[printIndex].T_EndPrint();
                            }
                            break;
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_BILL:              // 1번 장비에서 매장계산서 출력.
                            {
                                Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                Program.gPrintMgrList[printIndex].PrintShopBill(OD, Param);
                                Program.gPrintMgrList[printIndex].T_EndPrint();
                            }
                            break;
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_ORDER:              // 1번 장비에서 매장주문서 출력.
                            {
                                Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                Program.gPrintMgrList[printIndex].PrintShopOrder(OD, Param, EPRINT_OPTION_TYPE.SHOP_ORDER);
                                Program.gPrintMgrList[printIndex].T_EndPrint();
                            }
                            break;
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__KIOSK_ORDER:         // 키오스크 주문서 출력.
                            {
                                Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                Program.gPrintMgrList[printIndex].PrintShopOrder(OD, Param, EPRINT_OPTION_TYPE.KIOSK_ORDER);
                                Program.gPrintMgrList[printIndex].T_EndPrint();
                            }
                            break;
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_RECEIPT:           // 1번 장비에서 매장영수증 출력.
                            {
                                PrintOptionData option = currentDeviceSetInfo.PRINT_OPTION_LIST[(int)EPRINT_OPTION_TYPE.SHOP_RECEIPT];

                                Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                Program.gPrintMgrList[printIndex].PrintShopReceipt(ref OD, ref orderGoods, ref paymentList, ref rewardsUse, ref rewardsEarn, HasSplitPayment, Param, ERECEIPT_PRINT_TYPE.CUSTOMER);
                                if (option.PRINT_SHOP_RECEIPT)
                                {
                                    Program.gPrintMgrList[printIndex].T_CutPaper();
                                    Program.gPrintMgrList[printIndex].PrintShopReceipt(ref OD, ref orderGoods, ref paymentList, ref rewardsUse, ref rewardsEarn, HasSplitPayment, Param, ERECEIPT_PRINT_TYPE.SHOP);
                                }
                                Program.gPrintMgrList[printIndex].T_EndPrint();
                            }
                            break;
                    }
                    // Released after the job so that the next job reconnects from scratch.
                    Program.gPrintMgrList[printIndex].DeInitPrinter();
                    Program.gPrintMgrList[printIndex] = null;
                }
                catch (Exception ex)
                {
                    ToastsManager.toastsError(ex.ToString(), 10000);
                }
            }
        }

        public static bool Print_Check_PayMethod(Order pOrderData)
        {
            // Decides from the order and the print settings whether a receipt applies. A null
            // order gives false; ORDER_TYPE "S" gives true; sub type "T" with package flag "P"
            // gives true. PAYMENT_METHOD "C", "S" and "P" give true only when PRINT_WHEN_CARD,
            // PRINT_WHEN_CASH and PRINT_WHEN_PREPAID are set, "N" and "M" always give true, and
            // anything else gives false.
            if (pOrderData == null) {
                return false;
            }

            // Only ORDER_TYPE is upper-cased before comparing, so "s" also counts, and it must not
            // be null here; the other codes must match exactly.
            if (pOrderData.ORDER_TYPE.ToUpper() == "S") {
                return true;
            }

            if(pOrderData.ORDER_TYPE_SUB == "T" && pOrderData.ORDER_PACKAGE_FLAG == "P")    // 포장주문 승인시 포장영수증 출력 옵션을 탈수 있게 하기로 함. 2017-11-30.
            {
                return true;
            }

            // Example: ORDER_TYPE "D", no package flag, PAYMENT_METHOD "C" and PRINT_WHEN_CARD off
            // give false.
            if (pOrderData.PAYMENT_METHOD == "C" && Settings.Data.Print.PRINT_WHEN_CARD)
                return true;
            if (pOrderData.PAYMENT_METHOD == "S" && Settings.Data.Print.PRINT_WHEN_CASH)
                return true;
            if (pOrderData.PAYMENT_METHOD == "P" && Settings.Data.Print.PRINT_WHEN_PREPAID)
                return true;
            if (pOrderData.PAYMENT_METHOD == "N" || pOrderData.PAYMENT_METHOD == "M")
                return true;

            return false;
        }

        /// <summary>
        /// 복합결제 수단 표기를 위한 부모스 CODE 값 변환
        /// </summary>
        /// <param name="SPLIT_PAYMENT_TYPE"></param>
        /// <returns></returns>
        public static string Get_CPaymentSplit_PaymentType_String(string SPLIT_PAYMENT_TYPE)
        {
            // Exact, case-sensitive matches map each split payment code to a display label. DCASH,
            // DLCASH and LCASH share one label, DCCARD and LCARD share another, and an unknown or
            // null code gives an empty string.
            if (SPLIT_PAYMENT_TYPE == "DCCARD")
                return "카드";
            if (SPLIT_PAYMENT_TYPE == "DICARD")
                return "IC카드";
             if (SPLIT_PAYMENT_TYPE == "DCASH")
                return "현금";
            if (SPLIT_PAYMENT_TYPE == "DLCASH")
                return "현금";
            if (SPLIT_PAYMENT_TYPE == "LCASH")
                return "현금";
            if (SPLIT_PAYMENT_TYPE == "LCARD")
                return "카드";
            if (SPLIT_PAYMENT_TYPE == "FINTECH")
                return "쿠폰결제";
            if (SPLIT_PAYMENT_TYPE == "DSIMPLE")
                return "간편결제";
            if (SPLIT_PAYMENT_TYPE == "POINT")
                return "포인트결제";

            return "";
        }

        #endregion

        #region SECTION_PRINT_AT_FIRST_DEVICE

        /// <summary>
        /// Starts one Thread_PrintAtFirstDevcie job on the lowest slot with a chosen printer,
        /// carrying the mode and the caller's CPrintParamDic.
        /// </summary>
        public static void PrintAtFirstDevcie(EPRINT_PROCESS_MODE eProcessMode, CPrintParamDic paramDic)
        {
            try
            {
                bool isSelectedPrinter = false;
                for (int ii = 0; ii < 10; ii++)
                {
                    if (Settings.getPrinterDataByIndex((EPRINTER_INDEX)ii).PRINTER_SELECT_NAME != CPrinterStatic.PRINTER_NONE)
                    {
                        isSelectedPrinter = true;
                    }
                }
                if (!isSelectedPrinter)
                {
                    // Unlike the order dispatchers, which return silently, this one tells the user
                    // that nothing was printed.
                    ToastsManager.toastsInformation("설정되어 있는 프린터가 없어서 인쇄가 되지 않았습니다.", 5000);
                    return;
                }

                // Always replaced by the loop below, because the check above guarantees a selected
                // slot.
                EPRINTER_INDEX printIndex = EPRINTER_INDEX.INDEX_0;

                // 장비 중 선택된 프린터만 인쇄한다.
                for (int ii = 0; ii < 10; ii++)
                {
                    if (Settings.getPrinterDataByIndex((EPRINTER_INDEX)ii).PRINTER_SELECT_NAME != CPrinterStatic.PRINTER_NONE)
                    {
                        printIndex = (EPRINTER_INDEX)ii;
                        break;
                    }
                }

                Thread PrintThread = new Thread(new ParameterizedThreadStart(Thread_PrintAtFirstDevcie));
                PrintThread.IsBackground = true;

                CPrintThreadParam2 printThreadParam = new CPrintThreadParam2();
                printThreadParam.SetData(eProcessMode, printIndex, paramDic);
                PrintThread.Start(printThreadParam);
            }
            catch (Exception ex)
            {
                MessageBox.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Like PrintAtFirstDevcie, but for a slot the caller names. A negative index prints
        /// nothing, and no printer selection check is made here before the thread starts.
        /// </summary>
        public static void PrintAtIndexDevice(EPRINT_PROCESS_MODE eProcessMode, int index, CPrintParamDic paramDic)
        {
            try
            {
                EPRINTER_INDEX printIndex = EPRINTER_INDEX.INDEX_0;

                if (index >= 0)
                {
                    printIndex = (EPRINTER_INDEX) index;
                }
                else
                {
                    return;
                }

                Thread PrintThread = new Thread(new ParameterizedThreadStart(Thread_PrintAtFirstDevcie));
                PrintThread.IsBackground = true;

                CPrintThreadParam2 printThreadParam = new CPrintThreadParam2()
                {
                    m_eProcessMode = eProcessMode,
                    m_ePRINTER_INDEX = printIndex,
                    m_ParamDic = paramDic
                };

                PrintThread.Start(printThreadParam);
            }
            catch (Exception ex)
            {
                MessageBox.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Thread body for report and notice jobs, with the same lock and connection loop as the
        /// order threads. Each mode reads its inputs from param.m_ParamDic.m_Dic by fixed keys,
        /// which must match the names the caller added, such as "SalesCloseItem" and
        /// "SalesCloseDeliverMan" from SalesClosePrint.print. Entries read with a direct cast throw
        /// on a wrong type, and the catch reports that as a toast; entries read with as give null
        /// instead.
        /// </summary>
        public static void Thread_PrintAtFirstDevcie(object paramObj)
        {
            lock (Program.g_PrinterThreadlock)  // 동시 출력 방지
            {
                try
                {
                    CPrintThreadParam2 param = (CPrintThreadParam2)paramObj;

                    int printIndex;
                    while (true)
                    {
                        printIndex = (int)param.m_ePRINTER_INDEX;

                        if (Program.gPrintMgrList[printIndex] != null)
                        {
                            Program.gPrintMgrList[printIndex].DeInitPrinter();
                            Program.gPrintMgrList[printIndex] = null;
                        }
                        Program.gPrintMgrList[printIndex] = new PrinterMgr((EPRINTER_INDEX)printIndex);

                        if (Program.gPrintMgrList[printIndex].ConnectPrinter(Settings.getPrinterDataByIndex(param.m_ePRINTER_INDEX).PRINTER_SELECT_NAME))
                        {
                            break;
                        }

                        string AskString = string.Format("[{0}] 프린터에서 연결 오류가 났습니다. 재 인쇄를 할까요?\n재 인쇄가 안 될 경우 프린터 연결 및 설정을 확인 해 주세요.",
                            Settings.getPrinterDataByIndex(param.m_ePRINTER_INDEX).PRINTER_DISPLAY_STRING);
                        if (MessageBox.AskYesNo(AskString) != DialogResult.Yes)
                        {
                            if (Program.gPrintMgrList[printIndex] != null)
                            {
                                Program.gPrintMgrList[printIndex].DeInitPrinter();
                                Program.gPrintMgrList[printIndex] = null;
                            }

                            return;
                        }
                    }

                    // Unlike the order threads, no order is loaded up front; each case works from
                    // its dictionary entries.
                    switch (param.m_eProcessMode)
                    {
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_NO_PREVIEW__CANCEL_ANOTHER_DEVICE_PAYMENT:
                            {
                                Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                // The cast needs a TCancelPaymentAnother stored under this key.
                                TCancelPaymentAnother paymentInfo = (TCancelPaymentAnother)param.m_ParamDic.m_Dic["TCancelPaymentAnother"];
                                Program.gPrintMgrList[printIndex].Print_CancelAnotherDevicePayment(paymentInfo);
                                Program.gPrintMgrList[printIndex].T_EndPrint();
                            }
                            break;
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_NO_PREVIEW__SALES_CLOSE:
                            {
                                // 정산서 인쇄는 인쇄 시작과 끝을 스스로 한다.
                                SalesCloseEx SalesCloseEx = (SalesCloseEx)param.m_ParamDic.m_Dic["SalesCloseEx"];
                                List<SalesCloseDeliverMan> listSalesCloseDeliverMan = (List<SalesCloseDeliverMan>)param.m_ParamDic.m_Dic["SalesCloseDeliverMan"];
                                Program.gPrintMgrList[printIndex].PrintSalesClose(SalesCloseEx, listSalesCloseDeliverMan);
                            }
                            break;
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_NO_PREVIEW__SALES_CLOSE_ITEM:
                            {
                                // No T_StartPrint or T_EndPrint wraps printSalesCloseItem here,
                                // just as in the sales close case above.
                                SalesCloseItem salesCloseItem = (SalesCloseItem)param.m_ParamDic.m_Dic["SalesCloseItem"];
                                List<SalesCloseDeliverMan> listSalesCloseDeliverMan = (List<SalesCloseDeliverMan>)param.m_ParamDic.m_Dic["SalesCloseDeliverMan"];
                                string posSeqNo;

                                Program.gPrintMgrList[printIndex].printSalesCloseItem(salesCloseItem, listSalesCloseDeliverMan, out posSeqNo);
                            }
                            break;
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_NO_PREVIEW__TEST:
                            {
                                // The caller supplies title and body for a test page; body must be
                                // a List<string>.
                                string title = (string)param.m_ParamDic.m_Dic["title"];
                                List<string> body = (List<string>)param.m_ParamDic.m_Dic["body"];
                                Program.gPrintMgrList[printIndex].TestPrint(title, body);
                            }
                            break;
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_TABLE_MOVE:
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_TABLE_MERGE:
                            {
                                // Table move and merge slips print only for orders that
                                // OrderUtils.isPureShopOrder accepts, using the SHOP_ORDER option
                                // type. Other orders print nothing, yet the slot is still
                                // connected and released.
                                DaoBaseCRM daoCRM = new MELTETIX.ModooPos.App.db.DaoBaseCRM();

                                string sOrderNo = param.m_ParamDic.m_Dic["orderNo"] as string;
                                string title = param.m_ParamDic.m_Dic["title"] as string;
                                string FromTable = param.m_ParamDic.m_Dic["fromTable"] as string;
                                string ToTable = param.m_ParamDic.m_Dic["toTable"] as string;

                                Order OD = OrderUtils.getOrder(daoCRM, sOrderNo);

                                if (OrderUtils.isPureShopOrder(OD))
                                {
                                    // A fixed PrintEtcParam: no ODHList, split number -1 and goods
                                    // printing on.
                                    PrintEtcParam prarm = new PrintEtcParam()
                                    {
                                        m_eProcessMode = param.m_eProcessMode,
                                        m_ODHList = null,
                                        m_iPaymentSplit_SplitNo = -1,
                                        m_bPrintGoods = true
                                    };

                                    Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                    Program.gPrintMgrList[printIndex].PrintTableAction(OD, title, FromTable, ToTable, prarm, EPRINT_OPTION_TYPE.SHOP_ORDER);
                                    Program.gPrintMgrList[printIndex].T_EndPrint();
                                }
                            }
                            break;
                        case EPRINT_PROCESS_MODE.FIRST_PRINT_WAITING_NUMBER:
                            {
                                // Read with as, so an entry of another type yields null and
                                // nothing prints; callers must use this exact key.
                                TWaitingNumber watingNumber = param.m_ParamDic.m_Dic["watingNumber"] as TWaitingNumber;

                                if (watingNumber != null)
                                {
                                    Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                    Program.gPrintMgrList[printIndex].PrintWaitingNumber(watingNumber);
                                    Program.gPrintMgrList[printIndex].T_EndPrint();
                                }
                            }
                            break;
                        case EPRINT_PROCESS_MODE.PRINT_STAFF_CALL:
                            {
                                TStaffCall staffCall = param.m_ParamDic.m_Dic["staffCall"] as TStaffCall;

                                // floor_name and table_name may be null; only staffCall decides
                                // whether the slip prints.
                                string floorName = param.m_ParamDic.m_Dic["floor_name"] as string;
                                string tableName = param.m_ParamDic.m_Dic["table_name"] as string;

                                if (staffCall != null)
                                {
                                    Program.gPrintMgrList[printIndex].T_StartPrint(false);
                                    Program.gPrintMgrList[printIndex].PrintStaffCall(staffCall, floorName, tableName);
                                    Program.gPrintMgrList[printIndex].T_EndPrint();
                                }
                            }
                            break;
                        // PRINT_RECEIPT and any mode without a case print nothing here, but the
                        // slot is still connected and released.
                        case EPRINT_PROCESS_MODE.PRINT_RECEIPT:
                            break;
                    }


                    // Released after every mode, including those that printed nothing.
                    Program.gPrintMgrList[printIndex].DeInitPrinter();
                    Program.gPrintMgrList[printIndex] = null;
                }
                catch (Exception ex)
                {
                    ToastsManager.toastsError(ex.ToString(), 10000);
                }
            }
        }

        #endregion

        #region SectionSelectPrinterSupported

        /// <summary>
        /// Fills the printer selection list: PRINTER_NONE at position 0, the two built-in supported
        /// printers at 1 and 2, then every installed printer name in the order InstalledPrinters
        /// returns them. Clearing first makes a repeated call rebuild the list rather than append
        /// to it.
        /// </summary>
        public static void SetSelectPrinterComboBox(ComboBox cbx)
        {
            cbx.Items.Clear();
            cbx.Items.Add(CPrinterStatic.PRINTER_NONE);
            cbx.Items.Add(CPrinterStatic.PRINTER_SUPORTED[(int)EPRINTER_SUPPORTED_INDEX.INDEX_1_TRP300_DEF]);
            cbx.Items.Add(CPrinterStatic.PRINTER_SUPORTED[(int)EPRINTER_SUPPORTED_INDEX.INDEX_4_SPP_N300_LAN]);

            if (System.Drawing.Printing.PrinterSettings.InstalledPrinters != null &&
                System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count > 0)
            {
                foreach (string str in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    cbx.Items.Add(str);
                }
            }
        }

        /// <summary>
        /// Lists the port names from DeviceUtils.getPortNames; a null result leaves the box empty.
        /// </summary>
        public static void SetSelectPrinterComportComboBox(ComboBox cbx)
        {
            cbx.Items.Clear();

            var portNames = DeviceUtils.getPortNames();

            portNames?.ForEach(o => { cbx.Items.Add( o ); });
        }

        /// <summary>
        /// Fills the box with the entries of CPrinterStatic.PRINTER_BAUD_RATE_LIST in list order,
        /// after clearing it.
        /// </summary>
        public static void SetSelectPrinterBaudRateComboBox(ComboBox cbx)
        {
            cbx.Items.Clear();

            foreach (string str in CPrinterStatic.PRINTER_BAUD_RATE_LIST)
            {
                cbx.Items.Add(str);
            }
        }

        #endregion
    }

}
