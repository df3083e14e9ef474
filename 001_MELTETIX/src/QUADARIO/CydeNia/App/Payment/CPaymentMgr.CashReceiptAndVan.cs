/*
 * Cancels card or cash payments on a BackgroundWorker, issues and cancels cash receipts through
 * the configured card terminal, prints the related receipts, and maps payment settings to VAN
 * company records. BW_DoWork cancels one or two payment details off the UI thread and packs
 * everything into a CArg_Result. BW_RunWorkerCompleted then does the rest on the UI thread: it
 * resets the order, reverses reward points, opens the exchange box, prints, records vault cash,
 * and may cancel the whole order. ProcessResultCashReceipt parses a terminal's cash receipt
 * approval and inserts an IssueCashReceipt row. CancelApprovalCashReceipt sends a cancel through
 * CashReceiptCancelApproval and writes the cancel number back to that row.
 */
using System;
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;

using Newtonsoft.Json;

using AxKFTC_ASYNCFORPOSLib;

using AxLGUBASEOPENAPILib;

using AxKisPosAgentLib;

using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.Model;

using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.payment;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.popup;

using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;


namespace QUADARIO.CydeNia.App.Payment
{
    partial class CPaymentMgr
    {
        /// <summary>
        /// //////////////////////////////////////////////////////////
        /// 이하 결제 취소 
        /// </summary>
        private void BW_DoWork(object sender, DoWorkEventArgs e)
        {
            // e.Argument must be a CArg_Work. A wrong type throws here, before the try block, so
            // the exception goes to the worker and reaches the completed handler as e.Error.
            CArg_Work ArgWork = (CArg_Work)e.Argument;
            CArg_Result ArgResult = new CArg_Result();

            try
            {
                // Copies the DAO, order, payments and rewards into the result, so the completed
                // handler can finish the job without the work argument.
                ArgResult.m_Dao = ArgWork.m_Dao;
                ArgResult.m_Order = ArgWork.m_Order;

                ArgResult.PaymentMethod = ArgWork.m_Order?.PAYMENT_METHOD;
                // Only a cash payment method carries an amount here; any other method gives 0. The
                // completed handler uses this value to record a vault cash cancellation.
                ArgResult.Cash = OrderUtils.isPaymentMethodCash(ArgWork.m_Order?.PAYMENT_METHOD) ? OrderUtils.getCashSales(ArgWork.m_Order) : 0;
                ArgResult.cancelWithOrder = ArgWork.cancelWithOrder;
                // ToList takes a snapshot of the payment details for the reward reversal loop in
                // the completed handler.
                ArgResult.payments = ArgWork.m_PD?.ToList();
                ArgResult.rewards = ArgWork.rewards;

                // Only one or two payment details are handled; for any other count no
                // CancelApproval is called.
                if (ArgWork.m_PD.Count == 1)
                {
                    // The exchange box type is read from the order before cancelling, while the
                    // order still has its payment data.
                    ArgResult.m_eExchangeOpenType = CExchangeBoxMgr.GetTypeFromOrder(ArgWork.m_Order);

                    CancelApproval(
                        ArgWork.m_PD[0], ArgWork.m_Dao, GetCurrentPort(), ArgWork.barcode,
                        ref ArgResult.m_bCancelApproval,
                        ref ArgResult.m_bChangeDB,
                        ref ArgResult.m_strExplain);
                }
                else if (ArgWork.m_PD.Count == 2)
                {
                    ArgResult.m_eExchangeOpenType = CExchangeBoxMgr.GetTypeFromOrder(ArgWork.m_Order);

                    // The first detail is cancelled first; the second is attempted only if this
                    // one succeeds.
                    CancelApproval(
                        ArgWork.m_PD[0], ArgWork.m_Dao, GetCurrentPort(), ArgWork.barcode,
                        ref ArgResult.m_bCancelApproval,
                        ref ArgResult.m_bChangeDB,
                        ref ArgResult.m_strExplain);

                    // Keeps the first cancel's explanation, because the second CancelApproval
                    // overwrites m_strExplain through its ref argument.
                    String str0 = ArgResult.m_strExplain;

                    if (true == ArgResult.m_bCancelApproval)
                    {
                        // When the device company asks for it, the question repeats until the user
                        // answers Yes, so the second cancel cannot start while the card may still
                        // be inserted.
                        if (GetCurrentSPAYMENT_DEVICE_COMPANY().bMultipleApprovalMsgBox)
                        {
                            DialogResult dialogResult = DialogResult.No;
                            do
                            {
                                dialogResult = MessageBox.AskYesNo("카드 결제가 끝났으면 카드를 결제기에서 제거 해 주세요.\n" +
                                    "카드를 제거 했습니까?");
                            } while (dialogResult == DialogResult.No);
                                
                            // This runs on the worker thread, so refocusing the main form goes
                            // through Invoke, which marshals the call to the UI thread.
                            GlobalValue.FormMain.Invoke(
                                GlobalValue.FormMain.m_delegateCallBackMainFormFuction,
                                ECALL_BACK_MF_FUNCTION.SET_MAIN_FORM_FOCUS, null);
                            
                        }
                        else
                        {
                            //결제/결제취소 금액이 큰 경우,한번에 결제/결제취소금액을 모두 줄일 수 없음(카드 제거 상태 모니터링 안됨)
                            //키시스 틸트 모드에서 금액이 큰 경우,카드 제거 상태 모니터링 기준을 맞출 수 없음
                            //그런 이유로 고정 시간 Sleep
                            Thread.Sleep(200);
                        }

                        ////////////////////
                        //두번째 결제 취소//
                        ////////////////////
                        CancelApproval(
                            ArgWork.m_PD[1], ArgWork.m_Dao, GetCurrentPort(), ArgWork.barcode,
                            ref ArgResult.m_bCancelApproval,
                            ref ArgResult.m_bChangeDB,
                            ref ArgResult.m_strExplain);

                        // The combined text lists the second result first, then the first.
                        // m_bCancelApproval and m_bChangeDB now hold only the second cancel's
                        // outcome.
                        ArgResult.m_strExplain = ArgResult.m_strExplain + "\n" + str0;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is shown here and not rethrown, so e.Result is still set below and
                // the completed handler gets whatever was filled in.
                MessageBox.ShowException(ex);
            }

            // The completed handler reads this object back from e.Result.
            e.Result = ArgResult;
        }

        private void BW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Set to true only when the whole order is cancelled; it decides below whether the
            // parent form closes.
            bool cancelWithOrder = false;

            try
            {
                // When the worker threw, reading e.Result would throw, so only the error message
                // is shown.
                if (e.Error != null)
                {
                    MessageBox.Error("Error:" + e.Error.Message);
                }
                else
                {
                    // This is the CArg_Result that BW_DoWork stored in e.Result.
                    CArg_Result ArgResult = (CArg_Result)e.Result;

                    // Success path: the order is reset, reward points are reversed, and the order
                    // is marked cancelled. Then the exchange box opens, the cancel receipt prints,
                    // and cash and order state are updated.
                    if (ArgResult.m_bCancelApproval == true)
                    {
                        //1.결제 상태 취소전으로 변경
                        //원래 주문의 할인 금액을 가지고 있는다.
                        int beforeDiscount = ArgResult.m_Order.DISCOUNT;
                        string beforeType = ArgResult.m_Order.DISCOUNT_TYPE;

                        // Sets the payment status to "inBefore" before rewards are reversed and
                        // the order row is rewritten.
                        ArgResult.m_Dao.updateOrderPaymentStatus(ArgResult.m_Order.ORDER_NO, "inBefore");

                        // Reward points are reversed once per payment, only when rewards exist.
                        // m_Order is passed by ref, so cancelRewardPoint may replace it.
                        if (ArgResult.rewards?.Count() > 0)
                        {
                            ArgResult.payments?.ForEach(p =>
                            {
                                cancelRewardPoint(ArgResult.m_Dao, ref ArgResult.m_Order, p, ArgResult.rewards, true);
                            });
                        }

                        // UpdateOrderCancel clears the discount on the order object and in the DB,
                        // which is why the discount was saved above.
                        UpdateOrderCancel(ArgResult.m_Dao, ArgResult.m_Order);

                        //환전기 기동
                        CExchangeBoxMgr.Open_ExchangeBox(ArgResult.m_eExchangeOpenType);

                        /// 할인 정보를 다시 넣어준다.. 영수증은 할인을 적용한 상태로 출력해야 로직이 타기 때문에 프린트 하기 전에 다시 넣어준다.
                        if(beforeDiscount > 0)
                        { 
                            // Restores the discount only in memory so the printed cancel receipt
                            // shows it. For example, DISCOUNT 1000 is written as 0 to the DB, then
                            // set back to 1000 before printing.
                            ArgResult.m_Order.DISCOUNT = beforeDiscount;
                            ArgResult.m_Order.DISCOUNT_TYPE = beforeType;
                        }
                        // Prints while the restored discount is still on the order object.
                        PrintCancelPaymentReceipt(ArgResult.m_Dao, ArgResult.m_Order);

                        // Shows the success notice with the combined explanation from the worker.
                        using (FormNotify dlg = new FormNotify("[결제 취소 성공]", ArgResult.m_strExplain, 3000, true))
                        {
                            dlg.ShowDialog(this.m_Parent);
                        }

                        #region 현금 시재

                        // Both checks must pass: a positive cash amount and a cash payment method.
                        if (ArgResult.Cash > 0 && OrderUtils.isPaymentMethodCash(ArgResult.PaymentMethod))
                        {
                            // Records the cancelled cash amount in the vault cash ledger against
                            // the order's sales date and the current employee.
                            VaultCashUtils.addCashSalesCancellation(ArgResult.m_Dao, ArgResult.Cash, ArgResult.m_Order.SALES_DATE, GlobalValue.Employee, ArgResult.m_Order.ORDER_NO);
                        }

                        #endregion

                        // For ORDER_TYPE "K", cancelling the order is always attempted. Other
                        // orders are cancelled fully only when cancelWithOrder was requested and
                        // no non-cancelled payment details remain. Otherwise
                        // CancelOrderIfReSalesClose decides.
                        if (ArgResult.m_Order.ORDER_TYPE == "K")
                        {
                            if (CancelOrderAndReSalesClose(ArgResult.m_Dao, ArgResult.m_Order) == true)
                            {
                                cancelWithOrder = true;

                                if (Settings.Data.operation_management.use_order_cancel_reason == true)
                                {
                                    // A cancel reason is stored with code "C" only when the
                                    // operation setting enables cancel reasons.
                                    ArgResult.m_Dao.InsertOrderReason(ArgResult.m_Order.ORDER_NO, "C", Program.g_strOrderCancelReason_Writer, Program.g_strOrderCancelReason_Writer);
                                }
                            }
                        }
                        else
                        {
                            if (ArgResult.cancelWithOrder)
                            {
                                // Reloads the payment details that are not yet cancelled, so the
                                // check below sees the state after this cancel.
                                var paymentDetailsNotCanceled = ArgResult.m_Dao.SelectPaymentDetailList_ExcludeCancel(ArgResult.m_Order.ORDER_NO)?.ToList();

                                // A null list counts as zero remaining. Thanks to
                                // short-circuiting, CancelOrderAndReSalesClose runs only when
                                // nothing remains.
                                if ((paymentDetailsNotCanceled?.Count ?? 0) < 1 && CancelOrderAndReSalesClose(ArgResult.m_Dao, ArgResult.m_Order) == true)
                                {
                                    cancelWithOrder = true;

                                    if (Settings.Data.operation_management.use_order_cancel_reason == true)
                                    {
                                        // Same cancel reason record as in the "K" branch, written
                                        // only when that setting is on.
                                        ArgResult.m_Dao.InsertOrderReason(ArgResult.m_Order.ORDER_NO, "C", Program.g_strOrderCancelReason_Writer, Program.g_strOrderCancelReason_Writer);
                                    }
                                }
                            }
                            else if (CancelOrderIfReSalesClose(ArgResult.m_Dao, ArgResult.m_Order) == true)
                            {
                                // Only this call's true result marks the order as cancelled on
                                // this path.
                                cancelWithOrder = true;
                            }
                        }

                        #region 마이벨푸드 연결

                        // In order POS mode sendUpdateOrder is used; otherwise, when an order POS
                        // is attached, sendUpdatedOrder is used.
                        if (GlobalValue.IsOrderPosMode) OrderUtils.sendUpdateOrder(ArgResult.m_Order.ORDER_NO);
                        else if (GlobalValue.HasOrderPos) OrderUtils.sendUpdatedOrder(ArgResult.m_Order.ORDER_NO);

                        #endregion
                    }
                    else
                    {
                        //결제 실패 출력(결제취소 진행 불가 포함)
                        using (FormNotify dlg = new FormNotify("[결제 취소 실패]", ArgResult.m_strExplain, 20000, true))
                        {
                            // The failure notice also covers a cancel that could not start, and it
                            // uses a longer display value than the success notice.
                            dlg.ShowDialog(this.m_Parent);
                        }
                    }

                    // Reloads the order from the DB on both success and failure, so the UI refresh
                    // uses stored values, not the in-memory object with its restored discount.
                    QUADARIO.CydeNia.App.Model.Order order = ArgResult.m_Dao.SelectOrderByOrderID(ArgResult.m_Order.ORDER_NO);

                    if (order != null)
                    {
                        // A null reload skips the UI refresh callback.
                        ArgResult.m_Order = order;

                        ((IPaymentMgr)m_Parent).ICallBackPaymentMgr(EPaymentCallBack.UPDATE_UI);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions here are only shown; the parent is still re-enabled below.
                MessageBox.ShowException(ex);
            }

            // Sits outside the try block, so the parent is re-enabled even after an exception.
            this.m_Parent.Enabled = true;

            // The parent closes only when the whole order was cancelled and m_bParentClose is set.
            // Otherwise the parent is told the cancel worker has finished.
            if (cancelWithOrder == true && m_bParentClose == true)
            {
                this.m_Parent.Close();
            }
            else
            {
                ((IPaymentMgr)m_Parent).ICallBackPaymentMgr(EPaymentCallBack.CANCEL_WORKER_THREAD_COMPLETED);
            }

        }

        /// <summary>
        /// Returns false without writing when the order or its number is missing. Otherwise it
        /// clears the method, sets status "D" and PAID 0. A discounted order gets PAYMENT reset to
        /// AMOUNT and its discount zeroed with type "W". For example, AMOUNT 10000 with DISCOUNT
        /// 1000 becomes PAYMENT 10000 and DISCOUNT 0.
        /// </summary>
        private bool UpdateOrderCancel(DaoBaseCRM pDao, QUADARIO.CydeNia.App.Model.Order pOrder)
        {
            if (pOrder == null || string.IsNullOrEmpty(pOrder.ORDER_NO)) return false;

            pOrder.PAYMENT_METHOD = "";
            pOrder.ORDER_STATUS = "D";
            pOrder.PAID = 0;

            if (pOrder.DISCOUNT > 0)
            {
                pOrder.PAYMENT = pOrder.AMOUNT;
                pOrder.DISCOUNT = 0;
                pOrder.DISCOUNT_AMOUNT = 0;
                pOrder.DISCOUNT_TYPE = "W";
            }

            // The result is the DAO update's result.
            return pDao.UpdatePaymentInfoToOrder(pOrder);
        }

        /// <summary>
        /// Returns UNKNOWN for every order; pOrder is not read.
        /// </summary>
        public static EDELIVERY_DETAIL_BUTTON_TYPE1 GetDeliveryDetailButtonType1(QUADARIO.CydeNia.App.Model.Order pOrder)
        {
            EDELIVERY_DETAIL_BUTTON_TYPE1 eReturn = EDELIVERY_DETAIL_BUTTON_TYPE1.UNKNOWN;

            return eReturn;
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        //현금영수증
        public static void ProcessResultCashReceipt(
            string ORDER_NO, string PAYMENT_ID, 
            ECOMMON_PAYMENT_RETURN eReturnCode, string strInput, string strOutput,
            out bool bApproval, out bool bSaveDB, out string strRefExplain, out String approvalNo,
            string strDeal_Separation, int iApprovalNoneTaxAmount, CApprovalResult ApprovalResult = null)
        {
            // The outputs are set first, so every early return reports no approval, no save and an
            // empty approval number.
            bApproval = false;
            bSaveDB = false;
            strRefExplain = "";
            approvalNo = string.Empty;

            if (eReturnCode != ECOMMON_PAYMENT_RETURN.SUCCESS)
            {
                // A display-message code shows the terminal's own reply. Any other failure is
                // shown as "[code]message" using GetErrorMsg.
                if (eReturnCode == ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG)
                {
                    strRefExplain = string.Format("응답메시지 : {0}", strOutput);
                }
                else
                {
                    string s = GetErrorMsg(eReturnCode);
                    strRefExplain = string.Format("[{0}]{1}", (int)eReturnCode, s);
                }

                return;
            }

            //파싱 전의 원본 데이타 저장을 위해 생성해둠
            CApprovalResultMgr ApprovalResultMgr = new CApprovalResultMgr();

            ECOMMON_PAYMENT_RETURN eRetParse = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            // The factory picks the terminal implementation that parses the raw output into
            // ApprovalResultMgr.
            QUADARIO.CydeNia.App.Payment.CardTerminals.ICardTerminal cardTerminal = QUADARIO.CydeNia.App.Payment.CardTerminals.CardTerminalFactory.GetCardTerminal();

            eRetParse = cardTerminal.ParseApprovalResultData(
                PAYMENT_TYPE.APPROVAL_RECEIPT_CASH, strOutput,
                ApprovalResultMgr, ref strRefExplain, ApprovalResult);

            // The parsed fields plus the raw input are saved to file before the success check, so
            // failed parses are logged too when any result was created.
            if (ApprovalResultMgr.m_Result != null)
            {
                ApprovalResultMgr.m_Result.Add("입력값:", strInput);

                SaveResult2File(ApprovalResultMgr.m_Result, true);
            }

            if (eRetParse == ECOMMON_PAYMENT_RETURN.SUCCESS)
            {
                // bApproval becomes true as soon as parsing succeeds. If a required field is
                // missing below, the caller sees approved but not saved.
                bApproval = true;

                string strDealDate = string.Empty;
                // Each required field (deal date, approval number, printed ID number, amount, tax)
                // must be present, or the method returns with bSaveDB false.
                if (ApprovalResultMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strDealDate) == false)
                {
                    bSaveDB = false;
                    return;
                }

                string strApprovalNo = string.Empty;
                if (ApprovalResultMgr.FindResult(CPaymentStatic.APPROVAL_NO, ref strApprovalNo) == false)
                {
                    bSaveDB = false;
                    return;
                }

                string strTaxOutCardNo = String.Empty;
                if (ApprovalResultMgr.FindResult(CPaymentStatic.PRINT_CARD_NO, ref strTaxOutCardNo) == false)
                {
                    bSaveDB = false;
                    return;
                }

                string strTmp = string.Empty;
                int iTotalAmount = 0;
                int iSaleAmount = 0;
                int iTax = 0;

                if (ApprovalResultMgr.FindResult(CPaymentStatic.AMOUNT, ref strTmp) == false)
                {
                    bSaveDB = false;
                    return;
                }

                // Thousands separators are stripped before parsing, so "11,000" becomes 11000.
                if (int.TryParse(strTmp.Replace(",", ""), out iTotalAmount) == false)
                {
                    bSaveDB = false;
                    return;
                }

                if (ApprovalResultMgr.FindResult(CPaymentStatic.TAX, ref strTmp) == false)
                {
                    bSaveDB = false;
                    return;
                }

                // strTmp is reused; it now holds the tax field text.
                if (int.TryParse(strTmp.Replace(",", ""), out iTax) == false)
                {
                    bSaveDB = false;
                    return;
                }

                // The approval number is returned only after every required field was found and
                // parsed.
                approvalNo = strApprovalNo;

                // The sale amount is derived as total minus tax; for example, a total of 11000
                // with tax 1000 stores a sale amount of 10000. The status is "A" and all cancel
                // fields are null.
                IssueCashReceipt issueCashReceipt = new IssueCashReceipt()
                {
                    ORDER_NO = ORDER_NO,
                    PAYMENT_ID = PAYMENT_ID,
                    APPROVAL_STATUS = "A",
                    APPROVAL_NO = strApprovalNo,
                    APPROVAL_CANCEL_NO = null,
                    APPROVAL_ID_NO = strTaxOutCardNo,
                    APPROVAL_DEAL_SEPARATION = strDeal_Separation,
                    APPROVAL_TOTAL_AMOUNT = iTotalAmount,
                    APPROVAL_SALE_AMOUNT = iTotalAmount - iTax,
                    APPROVAL_TAX = iTax,
                    APPROVAL_RAW_DATA = null,
                    APPROVAL_CANCEL_RAW_DATA = null,
                    APPROVAL_DATETIME = strDealDate,
                    APPROVAL_CANCEL_DATETIME = null,
                    CREATE_DATE = null,
                    UPDATE_DATE = null,
                };

                DaoBaseCRM dao = new DaoBaseCRM();

                // bSaveDB is true only when the insert reports success.
                if (dao.InsertIssueCashReceipt(issueCashReceipt))
                {
                    bSaveDB = true;
                }
            }
            else
            {
                eReturnCode = eRetParse;
                return;
            }
        }

        /// <summary>
        /// Builds a cancel request from the stored cash receipt: approval type 2, and the number,
        /// date, amount and ID come from the receipt. Product and device values come from the
        /// original payment, and cancel device values from the current login. The non-tax amount is
        /// the whole total when tax is zero or less; for example, total 5000 with tax 0 gives 5000.
        /// Otherwise it is 0.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN CashReceiptCancelApproval(
            int iComPort, QUADARIO.CydeNia.App.Model.PaymentDetail PD,

            IssueCashReceipt issueCashReceipt,
            ECANCEL_REASON_CODE_CASH eCancelReasonCode,
            bool bOutput_Display,
            bool bMulti_Dealer,
            string strTerminal_No,
            bool bOutput_Statement,

            ref string strInMsg, ref string strOutMsg)
        {
            // Checks the port first, so a bad port returns COMPORT_CONNECT_ERROR without
            // contacting the terminal.
            if (CheckComPort(iComPort) == false)
            {
                return ECOMMON_PAYMENT_RETURN.COMPORT_CONNECT_ERROR;
            }

            /////////////////////////////
            /////////////////////////////

            QUADARIO.CydeNia.App.Model.PaymentDetail paymentDetail_Cancel = new QUADARIO.CydeNia.App.Model.PaymentDetail()
            {
                PAYMENT_ID = issueCashReceipt.PAYMENT_ID, ORDER_NO = issueCashReceipt.ORDER_NO, PAYMENT_CHANGE_NO = 0,
                DEAL_DATE = issueCashReceipt.APPROVAL_DATETIME, 
                APPROVAL_TYPE = 2,
                APPROVAL_CHANGE_TYPE = 0,
                APPROVAL_NO = issueCashReceipt.APPROVAL_NO, 
                APPROVAL_AMOUNT = issueCashReceipt.APPROVAL_TOTAL_AMOUNT.ToString(),
                APPROVAL_COMPANY_NAME = string.Empty,
                APPROVAL_MONTH = 0,
                APPROVAL_CARD_NO = issueCashReceipt.APPROVAL_ID_NO,
                APPROVAL_CASH_DEAL_SEPARATION = issueCashReceipt.APPROVAL_DEAL_SEPARATION,
                APPROVAL_TAX = issueCashReceipt.APPROVAL_TAX.ToString(),
                APPROVAL_NONE_TAX_AMOUNT = issueCashReceipt.APPROVAL_TAX <= 0 ? issueCashReceipt.APPROVAL_TOTAL_AMOUNT : 0,

                APPROVAL_PRODUCT_CODE = PD.APPROVAL_PRODUCT_CODE,
                APPROVAL_DEVICE_ID = PD.APPROVAL_DEVICE_ID,
                APPROVAL_DEVICE_NO = PD.APPROVAL_DEVICE_NO,

                CANCEL_PRODUCT_CODE = GlobalValue.ProductCode,
                CANCEL_DEVICE_ID = GlobalValue.DEVICE_ID,
                CANCEL_DEVICE_NO = GlobalValue.LoginData?.device_no ?? string.Empty,
            };

            ECOMMON_PAYMENT_RETURN eRetSend = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            
            QUADARIO.CydeNia.App.Payment.CardTerminals.ICardTerminal cardTerminal = QUADARIO.CydeNia.App.Payment.CardTerminals.CardTerminalFactory.GetCardTerminal();

            // The terminal fills strInMsg and strOutMsg through ref, and the caller parses them.
            eRetSend = cardTerminal.Cancel_Cash(
                iComPort, paymentDetail_Cancel, eCancelReasonCode,
                bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement,
                ref strInMsg, ref strOutMsg);

            return eRetSend;
        }

        public static void CancelApprovalCashReceipt(
            QUADARIO.CydeNia.App.Model.PaymentDetail PD,

            IssueCashReceipt issueCashReceipt,

            int iComport,
            out int resultCancelApproval,
            out bool bChangeDB,
            ref string strExplain)
        {
            // -1 means not cancelled; it becomes 0 only on a parsed success.
            resultCancelApproval = -1;
            bChangeDB = false;

            if (PD == null) return;

            if (CheckComPort(iComport) == false) return;

            // strExplain must be non-null; a null value returns before anything is sent.
            if (strExplain == null) return;

            strExplain = "";
            // The printer is woken before the terminal is contacted; failure ends the cancel with
            // that error text.
            if (WakeUpPrinter() == false)
            {
                strExplain = GetErrorMsg(ECOMMON_PAYMENT_RETURN.WAKE_UP_PRINTER_ERROR);
                return;
            }

            string strInput = "";
            string strOutput = "";

            // Sends the cancel with reason DEAL, display output on, single dealer and an empty
            // terminal number. A statement is requested only when payment printing is not set.
            ECOMMON_PAYMENT_RETURN eRet = CashReceiptCancelApproval(
                iComport, PD, issueCashReceipt,
                ECANCEL_REASON_CODE_CASH.DEAL,
                true, false, "", !Settings.IsSetPaymentPrint(),
                ref strInput, ref strOutput);

            //파싱 전의 원본 데이타 저장을 위해 생성해둠
            CApprovalResultMgr ApprovalResultMgr = new CApprovalResultMgr();
            
            QUADARIO.CydeNia.App.Payment.CardTerminals.ICardTerminal cardTerminal = QUADARIO.CydeNia.App.Payment.CardTerminals.CardTerminalFactory.GetCardTerminal();

            if (eRet != ECOMMON_PAYMENT_RETURN.SUCCESS)
            {
                // Both branches format as "[code]text". The display-message code uses the
                // terminal's raw reply as the text.
                if (eRet == ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG)
                {
                    strExplain = string.Format("[{0}]{1}", (int)eRet, strOutput);
                }
                else
                {
                    string s = GetErrorMsg(eRet);
                    strExplain = string.Format("[{0}]{1}", (int)eRet, s);
                }

                return;
            }

            /////////////////////
            //파싱 및 DB 업데이트
            eRet = cardTerminal.ParseCancelResultData(
                (PAYMENT_TYPE)PD.APPROVAL_TYPE, strOutput,
                ApprovalResultMgr, ref strExplain, null);

            // On a parse failure, resultCancelApproval stays -1 and strExplain keeps whatever the
            // parser wrote.
            if (eRet != ECOMMON_PAYMENT_RETURN.SUCCESS) return;

            // Only a result the manager actually created gets the raw input appended and is saved
            // to file, flagged as a cancel.
            if (!ApprovalResultMgr.m_bCreate) return;

            //파싱 전 입력된 데이타를 입력
            ApprovalResultMgr.m_Result.Add("입력값:", strInput);

            SaveResult2File(ApprovalResultMgr.m_Result, false);

            // Always true here, because failures returned above.
            if (eRet == ECOMMON_PAYMENT_RETURN.SUCCESS)
            {
                resultCancelApproval = 0;

                //승인일시
                string strDealDate = string.Empty;
                // The return values are not checked, so a missing date or number leaves an empty
                // string in the update.
                ApprovalResultMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strDealDate);

                //승인번호
                string strApprovalNo = string.Empty;
                ApprovalResultMgr.FindResult(CPaymentStatic.APPROVAL_NO, ref strApprovalNo);

                //DB 업데이트
                {
                    // The cancel number and time go onto the same IssueCashReceipt object that was
                    // passed in.
                    issueCashReceipt.APPROVAL_CANCEL_NO = strApprovalNo;
                    issueCashReceipt.APPROVAL_CANCEL_DATETIME = strDealDate;

                    DaoBaseCRM dao = new DaoBaseCRM();

                    // Only a negative count counts as failure; after that, bChangeDB is set.
                    if (dao.UpdateIssueCashReceiptCancel(issueCashReceipt) < 0)
                    {
                        strExplain = "결제 취소 정보 DB에 업데이트 실패!!";
                        return;
                    }
                    bChangeDB = true;
                }
            }
        }

        public static void PrintCashReceipt(QUADARIO.CydeNia.App.Model.Order order, QUADARIO.CydeNia.App.Model.PaymentDetail paymentDetail, bool bApproval)
        {
            // The split number is found from the order number and the payment's change number, so
            // the receipt covers the matching split.
            int Get_PamentSplit_SplitNo = CPaymentMgr.Get_PamentSplit_SplitNo(order.ORDER_NO, paymentDetail.PAYMENT_CHANGE_NO);

            // bApproval selects the approval receipt mode; otherwise the cancel receipt mode is
            // used.
            if (bApproval == true)
            {
                CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.FIRST_PRINT_ALL_OPTION__PAYMENT_APPROVAL_RECEIPT,
                                        order.ORDER_UUID, order.ORDER_NO, null, Get_PamentSplit_SplitNo);
            }
            else
            {
                CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.FIRST_PRINT_ALL_OPTION__PAYMENT_CANCEL_RECEIPT,
                                        order.ORDER_UUID, order.ORDER_NO, null, Get_PamentSplit_SplitNo);
            }
        }

        public static void Print_CancelAnotherDevicePayment_last()
        {
            DaoBaseCRM dao = new DaoBaseCRM();

            // Loads the most recent cancel-from-another-device record and prints it.
            TCancelPaymentAnother cpa = dao.TCancelPaymentAnother_SelectLastData();

            Print_CancelAnotherDevicePayment(cpa);
        }
        public static void Print_CancelAnotherDevicePayment_bySeq(int seq)
        {
            DaoBaseCRM dao = new DaoBaseCRM();

            // Loads the record with the given sequence number and prints it.
            TCancelPaymentAnother cpa = dao.TCancelPaymentAnother_SelectDataBySeq(seq);
            
            Print_CancelAnotherDevicePayment(cpa);
        }
        public static void Print_CancelAnotherDevicePayment(TCancelPaymentAnother cpa, bool forcePrint = false)
        {
            // A missing record prints nothing.
            if (cpa == null) return;

            if (forcePrint == false)
            {
                // A negative payment print index skips printing unless forcePrint is true.
                if (Settings.Data.Payment.PAYMENT_PRINT_SELECT_INDEX < 0) return;
            }

            CPrintParamDic Print_Parm = new CPrintParamDic();

            // The printer looks up the record under the key "TCancelPaymentAnother".
            Print_Parm.Add("TCancelPaymentAnother", cpa);

            CPrinterStaticFunction.PrintAtFirstDevcie(EPRINT_PROCESS_MODE.FIRST_PRINT_NO_PREVIEW__CANCEL_ANOTHER_DEVICE_PAYMENT, Print_Parm);
        }

        public static string GetCurPaymentDeviceNo()
        {
            // The device number depends on company and sub-index. KSNET and KICC return one only
            // for sub-index 0. JT_NET returns the CAT number for 0 and the reader number
            // otherwise. For example, KSNET with sub-index 1 breaks out and returns "", as do all
            // other companies.
            switch ((EPAYMENT_DEVICE_COMPANY)Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX)
            {
                case EPAYMENT_DEVICE_COMPANY.KSNET:
                    if(Settings.Data.Payment.PAYMENT_DEVICE_NAME_SUB_INDEX == 0) return Settings.Data.Payment.KSNET_KSCAT_DEVICE_NO;
                    break;
                case EPAYMENT_DEVICE_COMPANY.JT_NET:
                    if (Settings.Data.Payment.PAYMENT_DEVICE_NAME_SUB_INDEX == 0) return Settings.Data.Payment.JTNET_CAT_DEVICE_NO;
                    else                                                      return Settings.Data.Payment.JTNET_READER_DEVICE_NO;
                case EPAYMENT_DEVICE_COMPANY.KICC:
                    if (Settings.Data.Payment.PAYMENT_DEVICE_NAME_SUB_INDEX == 0) return Settings.Data.Payment.KICC_DEAON_DEVICE_NO;
                    break;
            }

            return "";
        }

        /// <summary>
        /// Van사아이디를 가져옴
        /// </summary>
        /// <returns></returns>
        public static EPAYMENT_DEVICE_COMPANY getCurrentVanId()
        {
            try
            {
                // Casting an int to an enum never throws, even for undefined values. NONE is
                // returned only if reading the settings throws.
                return (EPAYMENT_DEVICE_COMPANY)Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            return EPAYMENT_DEVICE_COMPANY.NONE;
        }

        /// <summary>
        /// 밴사ID로 밴사 정보를 가져옴.
        /// </summary>
        /// <param name="id">VanCompany ID</param>
        /// <returns></returns>
        public static VANCompany getVanCompany(EPAYMENT_DEVICE_COMPANY id)
        {
            try
            {
                // Returns the first company with a matching id, or null when the list is null or
                // nothing matches.
                return CPaymentStatic.VAN?.Where(o => o.id == id).FirstOrDefault();
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            return null;
        }

        public static VANCompany getVanCompany(string code)
        {
            try
            {
                // string.Compare with two arguments is culture-sensitive and case-sensitive; the
                // first match wins.
                return CPaymentStatic.VAN?.Where(o => string.Compare(o.code, code) == 0).FirstOrDefault();
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            return null;
        }

        public static EPAYMENT_DEVICE_COMPANY getVanId(string code)
        {
            // An unknown code maps to NONE.
            return getVanCompany(code)?.id ?? EPAYMENT_DEVICE_COMPANY.NONE;
        }

        public static string getVanCode(EPAYMENT_DEVICE_COMPANY id)
        {
            // An unknown id gives a null code.
            return getVanCompany(id)?.code;
        }

        public static bool useVoluntaryCashReceipt()
        {
            try
            {
                // The global voluntary flag applies only when a payment device is selected and its
                // company supports voluntary cash receipts. Exceptions are logged and give false.
                if(IsSelectedPaymentDevice() == true)
                {
                    if (GetCurrentSPAYMENT_DEVICE_COMPANY().useVoluntaryCashReceipt == true)
                    {
                        return GlobalValue.CashReceiptVoluntary;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            return false;
        }
    }
}
