/*
 * Builds a sales-close summary from a chain of database queries and prints it on the first receipt
 * printer that connects. Create first fixes a time window, from a previous create date to a last
 * create date, and stores it in a parameter table. It then runs one query per total, copying each
 * result into the shared m_SC record, and loads a per-deliverer list into m_SCDMList. The three
 * print methods read those two fields, so Create must have returned true first, which IsCreate
 * reports. Each print method scans the ten printer slots in Program.gPrintMgrList and prints at
 * most once per pass.
 */
using MELTETIX.ModooPos.App.db;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.Model;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.Printer
{
    class CSalesClosePrinterMgrV2
    {
        /// <summary>
        /// Set to true only at the end of a Create call in which every checked query returned a
        /// result and nothing threw.
        /// </summary>
        private bool m_bCreate;
        /// <summary>
        /// Data access object, recreated on each Create call; every query in this class goes
        /// through it.
        /// </summary>
        private DaoBaseCRM m_Dao;
        /// <summary>
        /// Accumulated closing totals, replaced with a fresh instance at the start of Create, so a
        /// call that returns false leaves it partly filled.
        /// </summary>
        private SalesCloseEx m_SC;
        /// <summary>
        /// Per-deliverer summary for the closing date, handed to the printer together with m_SC;
        /// Create does not check it for null.
        /// </summary>
        private List<SalesCloseDeliverMan> m_SCDMList;

        /// <summary>
        /// Lets callers confirm that Create succeeded before calling a print method.
        /// </summary>
        public bool IsCreate()
        {
            return m_bCreate;
        }

        /// <summary>
        /// Fills m_SC for one closing window and returns false when any checked query returns null
        /// or anything throws. When both dates are non-empty they set the end of the window
        /// directly; otherwise the end is looked up, optionally limited to strMonth in yyyyMM form.
        /// An empty strMonth turns off month filtering in every step.
        /// </summary>
        public bool Create(string strSalesCloseDate, string strCreateDate, string strMonth)
        {
            try
            {
                m_Dao = new DaoBaseCRM();

                m_SC = new SalesCloseEx();
                // Reused as the result holder of each successive query; the null check after each
                // query aborts the whole build.
                SalesCloseEx objSalesCloseEx = new SalesCloseEx();

                // Shared query parameters: LAST_CREATE_DATE is added first and PREV_CREATE_DATE
                // later, so every total query below sees the same pair of dates.
                Hashtable htParam = new Hashtable();

                // Stay empty unless strMonth is given; then they become patterns ending in % for
                // the requested month and the month after it.
                string firstMonth = "";
                string secondMonth = "";

                bool bCheckMonth = false;

                // strMonth must have at least six characters with digits at positions 4 and 5, or
                // Substring or int.Parse throws and the catch returns false. Example: 202312 gives
                // firstMonth 202312% and, after the wrap to January of the next year, secondMonth
                // 202401%; 202305 gives 202305% and 202306%.
                if (strMonth != "")
                {
                    string strYear = strMonth.Substring(0, 4);
                    string strMonth2 = strMonth.Substring(4, 2);
                    string strSecondYear = strYear;

                    int nSecondMonth = int.Parse(strMonth2) + 1;

                    if (nSecondMonth > 12)
                    {
                        nSecondMonth = 1;
                        strSecondYear = (int.Parse(strYear) + 1).ToString();
                    }

                    firstMonth = string.Format("{0}{1}%", strYear, strMonth2);
                    // {1:0#} pads the computed month to two digits so 1 becomes 01; firstMonth
                    // needs no padding because it reuses the original substring.
                    secondMonth = string.Format("{0}{1:0#}%", strSecondYear, nSecondMonth);

                    Hashtable htParam2 = new Hashtable();
                    htParam2.Add("MONTH", secondMonth);
                    // CHECK_COUNT from this query decides below whether the last create date is
                    // read with the following month's pattern instead of the requested one.
                    objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.CheckMonthData", htParam2);
                    if (objSalesCloseEx == null)
                        return false;

                    bCheckMonth = objSalesCloseEx.CHECK_COUNT;
                }

                // The overall count of closings decides whether an earlier closing exists to start
                // the window from.
                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_TotalSalesCloseCount", null);
                if (objSalesCloseEx == null)
                    return false;

                int nTotalCount = objSalesCloseEx.TOTAL_SALES_CLOSE_COUNT;


                // The supplied dates are used only if both are non-empty; if either is empty, both
                // are replaced by the looked-up latest closing.
                if (strSalesCloseDate == "" || strCreateDate == "")
                {
                    if (strMonth != "")
                    {
                        Hashtable htParam2 = new Hashtable();

                        // When the check on the following month was true, the latest closing is
                        // read with secondMonth, otherwise with firstMonth.
                        if (bCheckMonth)
                        {
                            htParam2.Add("MONTH", secondMonth);
                            objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_LAST_CREATE_DATE_MONTH_PLUSE", htParam2);
                        }
                        else
                        {
                            htParam2.Add("MONTH", firstMonth);
                            objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_LAST_CREATE_DATE_MONTH", htParam2);
                        }
                        if (objSalesCloseEx == null)
                            return false;

                        htParam2.Clear();
                    }
                    else
                    {

                        objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_LAST_CREATE_DATE", null);
                        if (objSalesCloseEx == null)
                            return false;
                    }

                    m_SC.LAST_CREATE_DATE = objSalesCloseEx.LAST_CREATE_DATE;
                    m_SC.LAST_SALES_CLOSE_DATE = objSalesCloseEx.LAST_SALES_CLOSE_DATE;
                }
                else
                {
                    m_SC.LAST_CREATE_DATE = strCreateDate;
                    m_SC.LAST_SALES_CLOSE_DATE = strSalesCloseDate;
                }

                htParam.Add("LAST_CREATE_DATE", m_SC.LAST_CREATE_DATE);

                // With at most one closing on record there is no earlier one, so the window starts
                // at the fixed 2015-01-01 values; they are written into the last query result so
                // the copy into m_SC below picks them up.
                if (nTotalCount <= 1)
                {
                    objSalesCloseEx.PREV_CREATE_DATE = "2015-01-01 00:00:00";
                    objSalesCloseEx.PREV_SALES_CLOSE_DATE = "2015-01-01";
                }
                else
                {
                    if (strMonth != "")
                    {
                        Hashtable htParam2 = new Hashtable();
                        htParam2.Add("MONTH", firstMonth);
                        // Returns the ROW_ID of the month's closing, which is used to reach the
                        // row before it.
                        objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_PREV_CREATE_DATE_MONTH", htParam2);
                        if (objSalesCloseEx == null)
                            return false;

                        htParam2.Clear();

                        // For any row after the first, the row at ROW_ID - 1 supplies the window
                        // start.
                        if (objSalesCloseEx.ROW_ID > 1)
                        {
                            htParam2.Add("ROW_ID", objSalesCloseEx.ROW_ID - 1);
                            objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_PREV_CREATE_DATE_CHECK_MONTH", htParam2);
                            if (objSalesCloseEx == null)
                                return false;
                        }
                        else
                        {
                            // On the first row there is no earlier row, so the same row is read
                            // and its PREV_CREATE_DATE is moved back one day to midnight; a value
                            // for day D at any time becomes day D-1 at 00:00:00, with the close
                            // date set to day D-1.
                            htParam2.Add("ROW_ID", objSalesCloseEx.ROW_ID);
                            objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_PREV_CREATE_DATE_CHECK_MONTH", htParam2);
                            if (objSalesCloseEx == null)
                                return false;

                            DateTime dt;
                            // A value not in exactly yyyy-MM-dd HH:mm:ss form falls back to the
                            // fixed 2015-01-01 start.
                            if (DateTime.TryParseExact(objSalesCloseEx.PREV_CREATE_DATE, "yyyy-MM-dd HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out dt))
                            {
                                objSalesCloseEx.PREV_CREATE_DATE = dt.AddDays(-1).ToString("yyyy-MM-dd 00:00:00");
                                objSalesCloseEx.PREV_SALES_CLOSE_DATE = dt.AddDays(-1).ToString("yyyy-MM-dd");
                            }
                            else
                            {
                                objSalesCloseEx.PREV_CREATE_DATE = "2015-01-01 00:00:00";
                                objSalesCloseEx.PREV_SALES_CLOSE_DATE = "2015-01-01";
                            }
                        }
                        htParam2.Clear();
                    }
                    else
                    {
                        // Without a month, the previous closing is found from the LAST_CREATE_DATE
                        // already in htParam.
                        objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_PREV_CREATE_DATE", htParam);
                        if (objSalesCloseEx == null)
                            return false;
                    }
                }

                m_SC.PREV_CREATE_DATE = objSalesCloseEx.PREV_CREATE_DATE;
                m_SC.PREV_SALES_CLOSE_DATE = objSalesCloseEx.PREV_SALES_CLOSE_DATE;

                // htParam now holds both ends of the window, and every total query from here on
                // reads this same pair.
                htParam.Add("PREV_CREATE_DATE", m_SC.PREV_CREATE_DATE);

                // Each query below fills one or two fields of m_SC, such as a count and an amount;
                // the first null result stops the build with the earlier fields already written.
                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_TOTAL_SALES", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.TOTAL_COUNT = objSalesCloseEx.TOTAL_COUNT;
                m_SC.TOTAL_SALES = objSalesCloseEx.TOTAL_SALES;

                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_PAYMENT_CASH", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.PAYMENT_CASH_COUNT = objSalesCloseEx.PAYMENT_CASH_COUNT;
                m_SC.PAYMENT_CASH = objSalesCloseEx.PAYMENT_CASH;

                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_PAYMENT_CARD", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.PAYMENT_CARD_COUNT = objSalesCloseEx.PAYMENT_CARD_COUNT;
                m_SC.PAYMENT_CARD = objSalesCloseEx.PAYMENT_CARD;

                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_PAYMENT_FINTECH", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.PAYMENT_FINTECH_COUNT = objSalesCloseEx.PAYMENT_FINTECH_COUNT;
                m_SC.PAYMENT_FINTECH = objSalesCloseEx.PAYMENT_FINTECH;

                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_PAYMENT_PRE", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.PAYMENT_PRE_COUNT = objSalesCloseEx.PAYMENT_PRE_COUNT;
                m_SC.PAYMENT_PRE = objSalesCloseEx.PAYMENT_PRE;

                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_PAYMENT_UNPAID", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.PAYMENT_UNPAID_COUNT = objSalesCloseEx.PAYMENT_UNPAID_COUNT;
                m_SC.PAYMENT_UNPAID = objSalesCloseEx.PAYMENT_UNPAID;

                // The delivery and shop groups repeat the payment split: a count, then the CASH,
                // CARD, FINTECH, PRE and UNPAID amounts.
                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_DELIVERY_COUNT", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.DELIVERY_COUNT = objSalesCloseEx.DELIVERY_COUNT;

                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_DELIVERY_CASH", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.DELIVERY_CASH = objSalesCloseEx.DELIVERY_CASH;

                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_DELIVERY_CARD", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.DELIVERY_CARD = objSalesCloseEx.DELIVERY_CARD;

                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_DELIVERY_FINTECH", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.DELIVERY_FINTECH = objSalesCloseEx.DELIVERY_FINTECH;

                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_DELIVERY_PRE", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.DELIVERY_PRE = objSalesCloseEx.DELIVERY_PRE;

                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_DELIVERY_UNPAID", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.DELIVERY_UNPAID = objSalesCloseEx.DELIVERY_UNPAID;

                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_SHOP_COUNT", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.SHOP_COUNT = objSalesCloseEx.SHOP_COUNT;


                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_SHOP_CASH", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.SHOP_CASH = objSalesCloseEx.SHOP_CASH;

                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_SHOP_CARD", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.SHOP_CARD = objSalesCloseEx.SHOP_CARD;

                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_SHOP_FINTECH", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.SHOP_FINTECH = objSalesCloseEx.SHOP_FINTECH;

                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_SHOP_PRE", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.SHOP_PRE = objSalesCloseEx.SHOP_PRE;

                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_SHOP_UNPAID", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.SHOP_UNPAID = objSalesCloseEx.SHOP_UNPAID;

                objSalesCloseEx = m_Dao.Select_CloseEx("V2Goods.Select_AMOUNT_INFO", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.AMOUNT = objSalesCloseEx.AMOUNT;

                // htParam is cloned before ORDER_TYPE is added, so the base table keeps only the
                // two dates. Adding the key to htParam itself would make the second Add of
                // ORDER_TYPE throw. The S result fills the _SHOP field and the D result the
                // _DELIVERY field.
                Hashtable htTypeParam = (Hashtable)htParam.Clone();

                htTypeParam.Add("ORDER_TYPE", "S");
                objSalesCloseEx = m_Dao.Select_CloseEx("V2Goods.Select_AMOUNT_INFO_OrderType", htTypeParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.AMOUNT_SHOP = objSalesCloseEx.AMOUNT;

                // A fresh clone is made for each order type for the same reason.
                htTypeParam = (Hashtable)htParam.Clone();

                htTypeParam.Add("ORDER_TYPE", "D");
                objSalesCloseEx = m_Dao.Select_CloseEx("V2Goods.Select_AMOUNT_INFO_OrderType", htTypeParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.AMOUNT_DELIVERY = objSalesCloseEx.AMOUNT;

                // Discounts and used points follow the same order as the amounts: the overall
                // total, then S, then D.
                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_DISCOUNT_INFO", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.DISCOUNT = objSalesCloseEx.DISCOUNT;

                htTypeParam = (Hashtable)htParam.Clone();

                htTypeParam.Add("ORDER_TYPE", "S");
                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_DISCOUNT_INFO_OrderType", htTypeParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.DISCOUNT_SHOP = objSalesCloseEx.DISCOUNT;

                htTypeParam = (Hashtable)htParam.Clone();

                htTypeParam.Add("ORDER_TYPE", "D");
                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_DISCOUNT_INFO_OrderType", htTypeParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.DISCOUNT_DELIVERY = objSalesCloseEx.DISCOUNT;

                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_POINTPAID", htParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.USED_POINT = objSalesCloseEx.USED_POINT;

                htTypeParam = (Hashtable)htParam.Clone();

                htTypeParam.Add("ORDER_TYPE", "S");
                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_POINTPAID_OrderType", htTypeParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.USED_POINT_SHOP = objSalesCloseEx.USED_POINT;

                htTypeParam = (Hashtable)htParam.Clone();

                htTypeParam.Add("ORDER_TYPE", "D");
                objSalesCloseEx = m_Dao.Select_CloseEx("SalesClose.Select_POINTPAID_OrderType", htTypeParam);
                if (objSalesCloseEx == null)
                    return false;

                m_SC.USED_POINT_DELIVERY = objSalesCloseEx.USED_POINT;

                //배달 앱 전표 출력 관련

                m_SC.DELIVERY_APP_INFO_LIST = new List<SalesCloseDeliveryAppInfo>();

                // A single phone-order record goes first in the list, added only when its amount
                // or order count is above zero; a null result is skipped rather than treated as
                // failure.
                SalesCloseDeliveryAppInfo saleapps = m_Dao.GetSalesCloseDeliveryPhone(htParam);

                if (saleapps != null)
                {
                    if (saleapps.APP_AMOUNT > 0 || saleapps.APP_ORDER_COUNT > 0)
                    {
                        m_SC.DELIVERY_APP_INFO_LIST.Add(new SalesCloseDeliveryAppInfo()
                        {
                            APP_COMPANY = saleapps.APP_COMPANY,
                            APP_ORDER_COUNT = saleapps.APP_ORDER_COUNT,
                            APP_AMOUNT = saleapps.APP_AMOUNT
                        });
                    }
                }

                // Unlike the phone record, a null list here fails the whole build, while an empty
                // list just adds nothing. Each entry is copied into a new object before it is
                // added.
                List<SalesCloseDeliveryAppInfo> list2 = m_Dao.SelectSalesCloseDeliveryAppInfo(htParam);

                if (list2 == null)
                    return false;

                if (list2.Count > 0)
                {
                    foreach (var item in list2)
                    {
                        SalesCloseDeliveryAppInfo info = new SalesCloseDeliveryAppInfo();

                        info.APP_COMPANY = item.APP_COMPANY;
                        info.APP_ORDER_COUNT = item.APP_ORDER_COUNT;
                        info.APP_AMOUNT = item.APP_AMOUNT;

                        m_SC.DELIVERY_APP_INFO_LIST.Add(info);
                    }
                }

                // The deliverer summary is keyed by the closing date alone, not by the create-date
                // window in htParam.
                m_SCDMList = m_Dao.SelectSalesCloseDeliverManSummeryByDate(m_SC.LAST_SALES_CLOSE_DATE);

            }
            catch
            {
                return false;
            }

            // Reached only when no step returned early and no exception was caught.
            m_bCreate = true;
            return true;
        }

        /// <summary>
        /// Prints the full closing report on the first configured printer that connects. A slot
        /// that fails to connect shows an error with its 1-based number, and the scan moves on;
        /// after one successful print the scan stops. If no slot connects, nothing is printed. m_SC
        /// and m_SCDMList are passed unchecked, so a successful Create is required.
        /// </summary>
        public void PrintSalesClose()
        {
            // The outer loop runs once, unless an exception occurs and the user answers Yes, which
            // restarts the scan from slot 0.
            while (true)
            {
                try
                {
                    for (int i = 0; i < 10; i++)
                    {
                        // Slots are tried in index order and those set to PRINTER_NONE are
                        // skipped, so the lowest configured slot that connects does the printing.
                        if (Settings.getPrinterDataByIndex((EPRINTER_INDEX)i).PRINTER_SELECT_NAME == CPrinterStatic.PRINTER_NONE)
                            continue;

                        // A manager still held in the slot, for example one not released because
                        // printing threw on an earlier pass, is released before a new one is
                        // created.
                        if (Program.gPrintMgrList[i] != null)
                        {
                            Program.gPrintMgrList[i].DeInitPrinter();
                            Program.gPrintMgrList[i] = null;
                        }

                        Program.gPrintMgrList[i] = new PrinterMgr((EPRINTER_INDEX)i);
                        // A failed connection leaves the unconnected manager in the slot; it is
                        // released the next time a scan reaches this slot.
                        if (!Program.gPrintMgrList[i].ConnectPrinter(Settings.getPrinterDataByIndex((EPRINTER_INDEX)i).PRINTER_SELECT_NAME))
                        {
                            MessageBox.Error($"[{i + 1}]번 프린터 연결 에러 : 프린터 연결 및 설정을 확인 해 주세요.");
                            continue;
                        }

                        // The printer is released right after printing, leaving the slot null
                        // again.
                        Program.gPrintMgrList[i].PrintSalesClose2(m_SC, m_SCDMList);

                        Program.gPrintMgrList[i].DeInitPrinter();
                        Program.gPrintMgrList[i] = null;
                        break;
                    }
                }
                catch (Exception)
                {
                    // Any exception from creating, connecting or printing lands here; a No answer
                    // falls through to the break and the report is not printed.
                    if (MsgBox.AskYesNo("인쇄시 문제가 발생 하였습니다. 다시 인쇄를 할까요?", false, false) == DialogResult.Yes)
                    {
                        continue;
                    }
                }
                break;
            }
        }

        /// <summary>
        /// Same scan and retry flow as PrintSalesClose, but prints the shop-order version of the
        /// report.
        /// </summary>
        public void PrintSalesCloseShop()
        {
            while (true)
            {
                try
                {
                    for (int i = 0; i < 10; i++)
                    {
                        if (Settings.getPrinterDataByIndex((EPRINTER_INDEX)i).PRINTER_SELECT_NAME == CPrinterStatic.PRINTER_NONE)
                            continue;

                        if (Program.gPrintMgrList[i] != null)
                        {
                            Program.gPrintMgrList[i].DeInitPrinter();
                            Program.gPrintMgrList[i] = null;
                        }

                        Program.gPrintMgrList[i] = new PrinterMgr((EPRINTER_INDEX)i);
                        if (!Program.gPrintMgrList[i].ConnectPrinter(Settings.getPrinterDataByIndex((EPRINTER_INDEX)i).PRINTER_SELECT_NAME))
                        {
                            MessageBox.Error($"[{i + 1}]번 프린터 연결 에러 : 프린터 연결 및 설정을 확인 해 주세요.");
                            continue;
                        }

                        // Only this call differs from the full-report method; slot selection and
                        // release are the same.
                        Program.gPrintMgrList[i].PrintSalesClose2Shop(m_SC, m_SCDMList);

                        Program.gPrintMgrList[i].DeInitPrinter();
                        Program.gPrintMgrList[i] = null;
                        break;
                    }
                }
                catch (Exception)
                {
                    // Yes restarts the whole scan from slot 0, so a printer that already printed
                    // part of the report may print it again.
                    if (MsgBox.AskYesNo("인쇄시 문제가 발생 하였습니다. 다시 인쇄를 할까요?", false, false) == DialogResult.Yes)
                    {
                        continue;
                    }
                }
                break;
            }
        }

        /// <summary>
        /// Same scan and retry flow as PrintSalesClose, but prints the delivery-order version of
        /// the report.
        /// </summary>
        public void PrintSalesCloseDelivery()
        {
            while (true)
            {
                try
                {
                    for (int i = 0; i < 10; i++)
                    {
                        if (Settings.getPrinterDataByIndex((EPRINTER_INDEX)i).PRINTER_SELECT_NAME == CPrinterStatic.PRINTER_NONE)
                            continue;

                        if (Program.gPrintMgrList[i] != null)
                        {
                            Program.gPrintMgrList[i].DeInitPrinter();
                            Program.gPrintMgrList[i] = null;
                        }

                        Program.gPrintMgrList[i] = new PrinterMgr((EPRINTER_INDEX)i);
                        if (!Program.gPrintMgrList[i].ConnectPrinter(Settings.getPrinterDataByIndex((EPRINTER_INDEX)i).PRINTER_SELECT_NAME))
                        {
                            MessageBox.Error($"[{i + 1}]번 프린터 연결 에러 : 프린터 연결 및 설정을 확인 해 주세요.");
                            continue;
                        }

                        // Only this call differs from the full-report method; the manager is still
                        // released and the slot set back to null afterwards.
                        Program.gPrintMgrList[i].PrintSalesClose2Delivery(m_SC, m_SCDMList);
                        Program.gPrintMgrList[i].DeInitPrinter();
                        Program.gPrintMgrList[i] = null;
                        break;
                    }
                }
                catch (Exception)
                {
                    // As in the other two methods, only a Yes answer repeats the scan; any other
                    // answer ends the method.
                    if (MsgBox.AskYesNo("인쇄시 문제가 발생 하였습니다. 다시 인쇄를 할까요?", false, false) == DialogResult.Yes)
                    {
                        continue;
                    }
                }
                break;
            }
        }
    }
}
