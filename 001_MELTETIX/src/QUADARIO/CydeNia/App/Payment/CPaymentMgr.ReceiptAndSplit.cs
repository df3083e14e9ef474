/*
 * Handles the printing, notification and bookkeeping that follow a payment approval.
 * DoPaymentComplete is the main entry point. It reads the order's non-cancelled payment details
 * and approved reward uses, rebuilds the order's per-method paid buckets and status, and saves the
 * order. On the split path it then calls GetLastPaymentSplitPaymentType to turn the approval into
 * a split type code, and InsertPaymentSplit to append a PaymentSplit row. The print helpers pass
 * order identifiers to CPrinterStaticFunction. The notify helpers route UI work through
 * GlobalValue.FormMain. Everything reads the shared Settings.Data configuration.
 */
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.fintech;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.order;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.popup.payment;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;
using QUADARIO.CydeNia.App.V2.Model;

namespace QUADARIO.CydeNia.App.Payment
{
    partial class CPaymentMgr
    {
        /// <summary>
        /// The only guard is on dao; order must be non-null whenever dao is. Only the order UUID
        /// and number, order_id and printIndex reach the printer call. parent, orderGoods and
        /// payments are never read, and no ref argument is reassigned.
        /// </summary>
        public static void PrintPaymentReceipt(Form parent, ref DaoBaseCRM dao, ref Order order, ref System.Collections.Generic.List<V2OrderGoods> orderGoods, ref System.Collections.Generic.List<PaymentDetail> payments, string order_id, int printIndex)
        {
            if (dao != null)
            {
                CPrinterStaticFunction.PrintReceipt(EPRINT_PROCESS_MODE.FIRST_PRINT_ALL_OPTION__PAYMENT_APPROVAL_RECEIPT, order.ORDER_UUID, order.ORDER_NO, order_id, printIndex, true);
            }
            return;
        }


        /// <summary>
        /// Returns silently when printing is switched off by a negative print select index, or when
        /// Dao or order is null. Otherwise it reloads the order's details and recalculates every
        /// goods line before printing. iPaymentSplitNo goes to the printer unchanged, so -1 is sent
        /// when the caller gives no split.
        /// </summary>
        public static void PrintCancelPaymentReceipt(DaoBaseCRM Dao, Order order, int iPaymentSplitNo = -1)
        {
            if (Settings.Data.Payment.PAYMENT_PRINT_SELECT_INDEX < 0) return;

            if (Dao == null) return;
            if (order == null) return;

            // order is passed by ref, so the code below works on whatever object this call leaves
            // in the variable, and the detail lists must be loaded before calculate runs.
            MELTETIX.ModooPos.App.order.OrderManager.GetOrderDetails(Dao, ref order);

            if (order.OrderGoodsList != null)
            {
                // The flag is computed once for the whole order and then applied to each goods
                // line.
                bool isNeedCalculate = OrderUtils.isNeedCalculate(order);
                order.OrderGoodsList.ForEach(o => o.calculate(isNeedCalculate));
            }

            CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.FIRST_PRINT_ALL_OPTION__PAYMENT_CANCEL_RECEIPT, order.ORDER_UUID, order.ORDER_NO, null, iPaymentSplitNo, true);

            return;
        }

        /// <summary>
        /// Returns true for every named device company case except NONE. NONE and any index that
        /// matches no case, such as an out-of-range setting, leave the result false.
        /// </summary>
        public static Boolean WakeUpPrinter()
        {
            Boolean bAwakePrinter = false;
            switch (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX)
            {
                case (int)EPAYMENT_DEVICE_COMPANY.DAOU_DATA:
                    {
                        bAwakePrinter = true;
                    }
                    break;
                case (int)EPAYMENT_DEVICE_COMPANY.KOCES:
                    {
                        bAwakePrinter = true;
                    }
                    break;
                case (int)EPAYMENT_DEVICE_COMPANY.NICE:
                    {
                        bAwakePrinter = true;
                    }
                    break;
                case (int)EPAYMENT_DEVICE_COMPANY.KFTC:
                    {
                        bAwakePrinter = true;
                    }
                    break;
                case (int)EPAYMENT_DEVICE_COMPANY.KSNET:
                    {
                        bAwakePrinter = true;
                    }
                    break;
                case (int)EPAYMENT_DEVICE_COMPANY.KOVAN:
                    {
                        bAwakePrinter = true;
                    }
                    break;
                case (int)EPAYMENT_DEVICE_COMPANY.KICC:
                    {
                        bAwakePrinter = true;
                    }
                    break;
                case (int)EPAYMENT_DEVICE_COMPANY.KIS:
                    {
                        bAwakePrinter = true;
                    }
                    break;
                case (int)EPAYMENT_DEVICE_COMPANY.KCP:
                    {
                        bAwakePrinter = true;
                    }
                    break;
                case (int)EPAYMENT_DEVICE_COMPANY.SMARTRO:
                    {
                        bAwakePrinter = true;
                    }
                    break;
                case (int)EPAYMENT_DEVICE_COMPANY.JT_NET:
                    {
                        bAwakePrinter = true;
                    }
                    break;
                // NONE breaks without setting the flag, so callers get false, the same as for an
                // unknown index.
                case (int)EPAYMENT_DEVICE_COMPANY.NONE:
                    break;
            }
            return bAwakePrinter;
        }

        /// <summary>
        /// Shows the approval-in-progress notice on the main form, then gives focus back to the
        /// main form. The message line is swapped for one specific device company only when the
        /// current device entry's strExtCode equals the daemon code checked below.
        /// </summary>
        public static void ShowApprovalInform()
        {
            SCallBackMainFormFuction param = new SCallBackMainFormFuction();
            param.param0 = "결제 승인 요청중...";
            param.param1 = "결제기 화면의 내용을 확인 해 주세요.";
            var currentSPAYMENT_DEVICE_COMPANY = GetCurrentSPAYMENT_DEVICE_COMPANY();
            var ePaymentCompany = (EPAYMENT_DEVICE_COMPANY)Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX;
            // Because && short-circuits, strExtCode is read only when the configured company
            // matches. The other companies never dereference the current device entry here.
            if (ePaymentCompany == EPAYMENT_DEVICE_COMPANY.KIS && currentSPAYMENT_DEVICE_COMPANY.strExtCode == "KIS_DEAMON")
            {
                param.param1 = "KIS-AGENT 화면 내용을 확인 해 주세요.";
            }
            // param2 is a numeric setting for the notify form; the success notice uses 1000 for
            // the same field.
            param.param2 = 2000;
            param.param3 = false;
            // Control.Invoke runs the delegate on FormMain's UI thread and blocks until it
            // finishes, so this can be called from a worker thread. The notify form is shown
            // before focus is moved back.
            GlobalValue.FormMain.Invoke(GlobalValue.FormMain.m_delegateCallBackMainFormFuction, ECALL_BACK_MF_FUNCTION.SHOW_FORM_NOTIFY, param);
            GlobalValue.FormMain.Invoke(GlobalValue.FormMain.m_delegateCallBackMainFormFuction, ECALL_BACK_MF_FUNCTION.SET_MAIN_FORM_FOCUS, null);
        }

        /// <summary>
        /// Same pattern as ShowApprovalInform, but the caller's strRefExplain is the message line
        /// and param2 is 1000 instead of 2000.
        /// </summary>
        public static void ShowApprovalSuccessInform(string strRefExplain)
        {
            SCallBackMainFormFuction param = new SCallBackMainFormFuction();
            param.param0 = "결제 승인 성공";
            param.param1 = strRefExplain;
            param.param2 = 1000;
            param.param3 = false;
            GlobalValue.FormMain.Invoke(GlobalValue.FormMain.m_delegateCallBackMainFormFuction, ECALL_BACK_MF_FUNCTION.SHOW_FORM_NOTIFY, param);
            GlobalValue.FormMain.Invoke(GlobalValue.FormMain.m_delegateCallBackMainFormFuction, ECALL_BACK_MF_FUNCTION.SET_MAIN_FORM_FOCUS, null);
        }

        #region 분할 결제

        /// <summary>
        /// Builds and inserts one PaymentSplit row and returns its SPLIT_NO, or -1 when the DAO
        /// insert fails. DoPaymentComplete stores this return in m_iPaymentSplitNo, so -1 there
        /// means no row was written. The stored AMOUNT depends on whether a purchase-deducting
        /// reward is attached and whether a fintech part must be taken out.
        /// </summary>
        public static int InsertPaymentSplit(DaoBaseCRM pDao, Order pOrder, CPaymentSplitData pPaymentSplitData, string strPaymentSplit_PaymentType, string PAYMENT_ID, int iPaymentChangeNo, FinTechPayment finTechPayment = null, bool paymentHasIncludeReward = false)
        {
            var db = new PaymentSplit();
            // This is an exact, case-sensitive match on the type code, so only "FINTECH" marks
            // this row as the fintech row.
            bool isFinTechPayment = string.Compare("FINTECH", strPaymentSplit_PaymentType) == 0;
            db.ORDER_NO = pOrder.ORDER_NO;
            db.PAYMENT_ID = PAYMENT_ID;
            // Split numbers follow the highest existing one. A negative result means the order has
            // no split yet, so the first row gets 0; a last number of 2 gives 3.
            int iSplitNo = pDao.GetPaymentSplitLastNo(pOrder.ORDER_NO);
            if (iSplitNo < 0)
                db.SPLIT_NO = 0;
            else
                db.SPLIT_NO = iSplitNo + 1;
            // The enum's numeric value is stored as a single character; a value of 65, for
            // example, would be stored as "A".
            db.SPLIT_TYPE = ((char)(int)pPaymentSplitData.m_eSplitType).ToString();
            db.STATUS = 0;

            // AMOUNT is adjusted only when a reward is attached and its action is
            // minus-on-purchase; any other reward stores the plain paid amount.
            if (pPaymentSplitData.Reward != null && RewardUtils.isActionMinusOnPurchase(pPaymentSplitData.Reward.action))
            {
                var amount = pPaymentSplitData.m_iPaidAmount - pPaymentSplitData.m_iDiscountAmount;
                // Example: paid 10000, discount 0, point 10000. The net equals the point, so the
                // whole 10000 is stored. With point 3000 and paymentHasIncludeReward true, 7000 is
                // stored; with it false, 10000 is stored.
                if (pPaymentSplitData.Reward.point == amount)
                {
                    db.AMOUNT = pPaymentSplitData.m_iPaidAmount;
                }
                else
                {
                    db.AMOUNT = pPaymentSplitData.m_iPaidAmount - (paymentHasIncludeReward ? pPaymentSplitData.Reward.point : 0);
                }

                // The fintech portion is taken out only when this row is not itself the fintech
                // row. Continuing the example, 7000 with a 2000 fintech payment becomes 5000.
                if (finTechPayment != null && !isFinTechPayment)
                {
                    db.AMOUNT -= finTechPayment.PaymentAmount;
                }
            }
            else
            {
                // With no deducting reward the gross paid amount is stored, and the discount is
                // kept separately in DISCOUNT_MONEY.
                db.AMOUNT = pPaymentSplitData.m_iPaidAmount;
            }

            // Menu items are serialized to JSON only for MENU splits; every other split type
            // stores an empty string.
            if (pPaymentSplitData.m_eSplitType == EPaymentSplitType.MENU) db.MENU_DATA = JsonUtils.getJsonString(pPaymentSplitData.m_MenuDataList);
            else db.MENU_DATA = "";
            db.SPLIT_PAYMENT_TYPE = strPaymentSplit_PaymentType;
            db.PAYMENT_CHANGE_NO = iPaymentChangeNo;
            db.DISCOUNT_MONEY = pPaymentSplitData.m_iDiscountAmount;

            // Both operands are plain bools, so the non-short-circuit & gives the same result as
            // &&. The fintech type fields are filled only on the fintech row.
            if (finTechPayment != null & isFinTechPayment)
            {
                db.FINTECH_TYPE = FinTechPaymentManager.getFinTechType(finTechPayment);
                db.FINTECH_TYPE_SUB = FinTechPaymentManager.getFinTechTypeSub(finTechPayment);
            }

            if (!pDao.InsertPaymentSplit(db)) return -1;
            return db.SPLIT_NO;
        }
        public static string GetLastPaymentSplitPaymentType(DaoBaseCRM pDao, Order pOrder, string PAYMENT_ID, string strLocalPaymentMethod, ref int PaymentChangeNo)
        {
            string strPaymentSplitPayment_Type = "";
            // Reset first, so the caller sees -1 whenever no payment detail was matched.
            PaymentChangeNo = -1;
            // 취소된 건 외에서 마지막 결제
            var origin = pDao.SelectPaymentDetailList_ExcludeCancel(pOrder.ORDER_NO);
            var paymentDetailList = origin?.ToList();
            PaymentDetail PD = null;
            if (string.IsNullOrEmpty(PAYMENT_ID))
            {
                if ((paymentDetailList?.Count ?? 0) > 0)
                {
                    foreach (var item in paymentDetailList)
                    {
                        // Details whose APPROVAL_CHANGE_TYPE is 999 are never chosen as the
                        // latest.
                        if (item.APPROVAL_CHANGE_TYPE == 999) continue;
                        if (PD == null)
                        {
                            PD = item;
                        }
                        else
                        {
                            // The comparison is strictly greater, so when two details share a
                            // change number the first in list order is kept.
                            if (item.PAYMENT_CHANGE_NO > PD.PAYMENT_CHANGE_NO) PD = item;
                        }
                    }
                }
            }
            else
            {
                // A null list or a missing ID leaves PD null, which sends control to the
                // letter-only fallback below.
                PD = paymentDetailList?.Find(p => !string.IsNullOrEmpty(p.PAYMENT_ID) && string.Compare(PAYMENT_ID, p.PAYMENT_ID) == 0);
            }
            if (PD != null)
            {
                if (PD.APPROVAL_TYPE == (int)EPAYMENT_TYPE.CARD)
                {
                    strPaymentSplitPayment_Type = "DCCARD";
                }
                else if (PD.APPROVAL_TYPE == (int)EPAYMENT_TYPE.CASH)
                {
                    strPaymentSplitPayment_Type = "DCASH";
                }
                else if (PD.APPROVAL_TYPE == (int)EPAYMENT_TYPE.MANUAL_CARD)
                {
                    strPaymentSplitPayment_Type = "DICARD";
                }
                else if (PD.APPROVAL_TYPE == (int)EPAYMENT_TYPE.MANUAL_CASH)
                {
                    // Manual cash is split into POINT or DLCASH, depending on whether OrderUtils
                    // sees the detail as a point-paid local cash payment.
                    strPaymentSplitPayment_Type = OrderUtils.isPointPaidLocalCashPayment(PD) ? "POINT" : "DLCASH";
                }
                else if (PD.APPROVAL_TYPE == (int)EPAYMENT_TYPE.SIMPLE)
                {
                    strPaymentSplitPayment_Type = "DSIMPLE";
                }
                else if (PD.APPROVAL_TYPE == (int)EPAYMENT_TYPE.FINTECH)
                {
                    // A fintech detail is mapped by the caller's letter, and "O" is not handled
                    // here. With "O" the result stays empty, but the change number is still set
                    // below.
                    if (strLocalPaymentMethod == "C")
                    {
                        strPaymentSplitPayment_Type = "LCARD";
                    }
                    else if (strLocalPaymentMethod == "S")
                    {
                        strPaymentSplitPayment_Type = "LCASH";
                    }
                    else if (strLocalPaymentMethod == "I")
                    {
                        strPaymentSplitPayment_Type = "DSIMPLE";
                    }
                    else if (strLocalPaymentMethod == "F")
                    {
                        strPaymentSplitPayment_Type = "FINTECH";
                    }
                }

                // The change number is copied whenever a detail was found, even if no type code
                // matched.
                PaymentChangeNo = PD.PAYMENT_CHANGE_NO;
            }
            else
            {
                // No matching detail: only the caller's letter decides, and here "O" maps to
                // POINT.
                if (strLocalPaymentMethod == "C")
                {
                    strPaymentSplitPayment_Type = "LCARD";
                }
                else if (strLocalPaymentMethod == "S")
                {
                    strPaymentSplitPayment_Type = "LCASH";
                }
                else if (strLocalPaymentMethod == "I")
                {
                    strPaymentSplitPayment_Type = "DSIMPLE";
                }
                else if (strLocalPaymentMethod == "F")
                {
                    strPaymentSplitPayment_Type = "FINTECH";
                }
                else if (strLocalPaymentMethod == "O")
                {
                    strPaymentSplitPayment_Type = "POINT";
                }
            }

            return strPaymentSplitPayment_Type;
        }
        /// <summary>
        /// Returns true when the split list is null, empty, or every row has STATUS 999. One row
        /// with any other status makes it false.
        /// </summary>
        public static bool IsAllCancedlPaymentSplit(DaoBaseCRM pDao, string strOrderNo)
        {
            bool bAll = true;
            IList<PaymentSplit> paymentSplitList = pDao.SelectPaymentSplit(strOrderNo);
            if (paymentSplitList != null)
            {
                var list = paymentSplitList as System.Collections.Generic.List<PaymentSplit>;
                var split = list.Find(x => x.STATUS != 999);
                if (split == null) return true;
                else return false;
            }
            return bAll;
        }
        /// <summary>
        /// True only when at least one split row survives the DAO's cancel filter.
        /// </summary>
        public static bool IsPaymentSplit(DaoBaseCRM pDao, string strOrderNo)
        {
            var paymentSplitList = pDao.SelectPaymentSplit_ExcludeCancle(strOrderNo);
            if (paymentSplitList != null && paymentSplitList.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Finds the first split row, in DAO order, whose PAYMENT_CHANGE_NO matches, and returns
        /// its SPLIT_NO, or -1 when there is none. A new DaoBaseCRM is created when the caller
        /// passes none. Any exception is shown to the user and also ends in -1.
        /// </summary>
        public static int Get_PamentSplit_SplitNo(string strOrderNo, int PAYMENT_CHANGE_NO, DaoBaseCRM pDao = null)
        {
            try
            {
                if (pDao == null) pDao = new DaoBaseCRM();
                IList<PaymentSplit> paymentSplitList = pDao.SelectPaymentSplit(strOrderNo);
                var list = paymentSplitList as System.Collections.Generic.List<PaymentSplit>;
                var split = list.Find(x => x.PAYMENT_CHANGE_NO == PAYMENT_CHANGE_NO);
                return split?.SPLIT_NO ?? -1;
            }
            catch (Exception e)
            {
                MELTETIX.ModooPos.App.common.MessageBox.ShowException(e, false);
            }
            return -1;
        }

        #endregion

        /// <summary>
        /// 결제 성공 후 데이터 조정
        /// </summary>
        /// <param name="finTechPayment">핀테크 결제 여부에 따른 핀테크 구분 데이터</param>
        public static bool DoPaymentComplete(DaoBaseCRM pDao, Order pOrder, string PAYMENT_ID, CPaymentSplitData pPaymentSplitData,
            FinTechPayment finTechPayment, bool sendCompletedOrder)
        {
            // Two modes. With pPaymentSplitData null, the order is settled as fully paid from its
            // payment details. Otherwise the current split is added to the order's running totals,
            // the order status is decided from the total paid, and a new split row is appended.
            // Returns false on null inputs, a null detail list, or a failed order update.
            if (pOrder == null || pDao == null) return false;
            var paymentDetailList = pDao.SelectPaymentDetailList_ExcludeCancel(pOrder.ORDER_NO);
            if (paymentDetailList == null) return false;
            // Reward uses are fetched once and used by both modes to fill MPAIDPOINT.
            var rewardList = RewardUtils.getApprovalOnlyReward(pDao, pOrder.ORDER_NO);
            var RewardUseList = RewardUtils.getApprovalOnlyRewardUse(rewardList);
            if (pPaymentSplitData == null)
            {
                pOrder.PAYMENT_SUB_METHOD = "";
                // Settles the whole order: the finish flag is set before the method buckets are
                // filled.
                pOrder.PAYMENT_FINISH_FLAG = (int)EPAYMENT_FINISH_FLAG.DONE_PAID_DATA;
                PaymentDetail PD = paymentDetailList[0];
                // With more than one detail, each bucket holds the sum of that type's amounts.
                // The same goes for MPAIDPOINT.
                if (paymentDetailList.Count() > 1)
                {
                    // Several details make the order mixed: the buckets are reset and then summed
                    // per type. Example: card 6000 plus cash 4000 gives MPAIDCARD 6000 and
                    // MPAIDCASH 4000.
                    pOrder.PAYMENT_METHOD = "M";
                    pOrder.MPAIDCARD = 0;
                    pOrder.MPAIDCASH = 0;
                    pOrder.MPAIDSIMPLE = 0;
                    pOrder.MPAIDFINTECH = 0;
                    pOrder.MPAIDPOINT = 0;
                    foreach (PaymentDetail PDItem in paymentDetailList)
                    {
                        int iPaidAmount = 0;
                        // iPaidAmount starts at 0 and is filled by ParseText2Int from the
                        // APPROVAL_AMOUNT text with spaces trimmed.
                        ParseText2Int(PDItem.APPROVAL_AMOUNT.Trim(' '), ref iPaidAmount);
                        // Manual card counts as card and manual cash as cash. Any other approval
                        // type adds nothing to the money buckets.
                        if (PDItem.APPROVAL_TYPE == (int)EPAYMENT_TYPE.CARD || PDItem.APPROVAL_TYPE == (int)EPAYMENT_TYPE.MANUAL_CARD)
                        {
                            pOrder.MPAIDCARD += iPaidAmount;
                        }
                        else if (PDItem.APPROVAL_TYPE == (int)EPAYMENT_TYPE.CASH || PDItem.APPROVAL_TYPE == (int)EPAYMENT_TYPE.MANUAL_CASH)
                        {
                            pOrder.MPAIDCASH += iPaidAmount;
                        }
                        else if (PDItem.APPROVAL_TYPE == (int)EPAYMENT_TYPE.SIMPLE)
                        {
                            pOrder.MPAIDSIMPLE += iPaidAmount;
                        }
                        else if (PDItem.APPROVAL_TYPE == (int)EPAYMENT_TYPE.FINTECH)
                        {
                            pOrder.MPAIDFINTECH += iPaidAmount;
                        }

                        // Points are added only for reward uses whose payment_id matches this
                        // detail, so several matched details add up into MPAIDPOINT.
                        var reward = RewardUseList?.Find(o => string.Compare(PDItem.PAYMENT_ID, o.payment_id) == 0);
                        if (reward != null)
                        {
                            pOrder.MPAIDPOINT += reward.point;
                        }
                    }
                }
                else
                {
                    // A single detail sets one method letter, and an unlisted approval type
                    // becomes "N".
                    if (PD.APPROVAL_TYPE == (int)EPAYMENT_TYPE.CARD || PD.APPROVAL_TYPE == (int)EPAYMENT_TYPE.MANUAL_CARD)
                    {
                        pOrder.PAYMENT_METHOD = "C";
                    }
                    else if (PD.APPROVAL_TYPE == (int)EPAYMENT_TYPE.CASH || PD.APPROVAL_TYPE == (int)EPAYMENT_TYPE.MANUAL_CASH)
                    {
                        pOrder.PAYMENT_METHOD = "S";
                    }
                    else if (PD.APPROVAL_TYPE == (int)EPAYMENT_TYPE.SIMPLE)
                    {
                        pOrder.PAYMENT_METHOD = "I";
                        pOrder.SIMPLE_TYPE = PD.SIMPLE_TYPE;//EZ 간편결제의 CI , BC , CARD 
                        pOrder.SIMPLE_TYPE_SUB = PD.SIMPLE_TYPE_SUB;
                    }
                    else if (PD.APPROVAL_TYPE == (int)EPAYMENT_TYPE.FINTECH)
                    {
                        pOrder.PAYMENT_METHOD = "F";
                    }
                    else
                    {
                        pOrder.PAYMENT_METHOD = "N";
                    }

                    // The fintech type fields are copied from the argument whenever it is given,
                    // whatever the detail's approval type.
                    if (finTechPayment != null)
                    {
                        pOrder.FINTECH_TYPE = FinTechPaymentManager.getFinTechType(finTechPayment);
                        pOrder.FINTECH_TYPE_SUB = FinTechPaymentManager.getFinTechTypeSub(finTechPayment);
                    }

                    var reward = RewardUseList?.Find(o => string.Compare(PD.PAYMENT_ID, o.payment_id) == 0);
                    if (reward != null)
                    {
                        // Assigned rather than added. Without a match, MPAIDPOINT keeps the
                        // order's existing value, because this path never resets it.
                        pOrder.MPAIDPOINT = reward.point;
                    }
                }

                // When prepayment orders are enabled, ORDER_STATUS is left as it was rather than
                // set to finished.
                if (!Settings.Data.operation_management.use_prepayment_order)
                {
                    pOrder.ORDER_STATUS = "F";
                }
                // The whole-payment path treats the order as fully paid, so PAID equals PAYMENT.
                pOrder.PAID = pOrder.PAYMENT;

                // The payment status is written before UpdatePaymentInfoToOrder, and it is not
                // reverted if that update returns false.
                pDao.updateOrderPaymentStatus(pOrder.ORDER_NO, "inComplete");
                if (!pDao.UpdatePaymentInfoToOrder(pOrder)) return false;

                if (Program.gPosManager != null)
                {
                    Program.gPosManager.sendSalesInformation(pOrder, 1);
                }

                // A cash ledger entry is added only when the order's cash sales are positive.
                var cash = OrderUtils.getCashSales(pOrder);
                if (cash > 0)
                {
                    // 입출금내역 추가
                    VaultCashUtils.addCashSalesRegistration(pDao, pOrder, GlobalValue.Employee);
                }

                // Only when sendCompletedOrder is set is the order marked complete and the
                // completed order sent on.
                if (sendCompletedOrder)
                {
                    OrderUtils.updateOrderStatus(pDao, pOrder.ORDER_NO, "inComplete", "inComplete");    // 주문완료건으로

                    // 완료된 주문을 매장으로 전송
                    OrderUtils.sendOrderCompleted(pDao, pOrder);
                }
            }
            else
            {
                // Split path. Discount handling comes first because the PAYMENT it changes feeds
                // the later steps.
                pOrder.PAYMENT_SUB_METHOD = "SP";                               // Split Payment
                pOrder.DISCOUNT_TYPE = pPaymentSplitData.m_strDiscountType;
                // Only discount type "W" accumulates into DISCOUNT and DISCOUNT_AMOUNT. PAYMENT is
                // reduced for every type; for example 20000 with a 1000 discount becomes 19000.
                if (pOrder.DISCOUNT_TYPE == "W")
                {
                    pOrder.DISCOUNT += pPaymentSplitData.m_iDiscountAmount;
                    pOrder.DISCOUNT_AMOUNT = pOrder.DISCOUNT;
                }
                pOrder.PAYMENT = pOrder.PAYMENT - pPaymentSplitData.m_iDiscountAmount;
                pOrder.PAYMENT_METHOD = "M";
                // The buckets and PAID are rebuilt from zero, using the stored splits plus the
                // current payment.
                pOrder.MPAIDCARD = 0;
                pOrder.MPAIDCASH = 0;
                pOrder.MPAIDSIMPLE = 0;
                pOrder.MPAIDFINTECH = 0;
                pOrder.MPAIDPOINT = 0;
                pOrder.PAID = 0;

                // 결제된 총 금액
                var sumApprovalMoney = 0;

                // 분할 결제 리스트
                var paymentSplits = pDao.SelectPaymentSplit(pOrder.ORDER_NO)?.ToList()?.Where(o => o.STATUS != 999)?.ToList();

                // #분할 결제 내역이 있을 경우
                if ((paymentSplits?.Count ?? 0) > 0)
                {
                    // Each stored split adds its amount net of discount to its type's bucket, but
                    // its gross AMOUNT to sumApprovalMoney. For example, DCASH 5000 with a 500
                    // discount adds 4500 to cash and 5000 to the sum. POINT and other codes add
                    // only to the sum.
                    foreach (PaymentSplit item in paymentSplits)
                    {
                        // #1.4.1 수정 : 할인 금액 합산
                        if (item.SPLIT_PAYMENT_TYPE == "DCASH" || item.SPLIT_PAYMENT_TYPE == "DLCASH" || item.SPLIT_PAYMENT_TYPE == "LCASH")
                        {
                            pOrder.MPAIDCASH += item.AMOUNT - item.DISCOUNT_MONEY;
                        }
                        else if (item.SPLIT_PAYMENT_TYPE == "DCCARD" || item.SPLIT_PAYMENT_TYPE == "DICARD" || item.SPLIT_PAYMENT_TYPE == "LCARD")
                        {
                            pOrder.MPAIDCARD += item.AMOUNT - item.DISCOUNT_MONEY;
                        }
                        else if (item.SPLIT_PAYMENT_TYPE == "DSIMPLE")
                        {
                            pOrder.MPAIDSIMPLE += item.AMOUNT - item.DISCOUNT_MONEY;
                        }
                        else if (item.SPLIT_PAYMENT_TYPE == "FINTECH")
                        {
                            pOrder.MPAIDFINTECH += item.AMOUNT - item.DISCOUNT_MONEY;
                        }

                        // #1.4.1 추가 : 결제 총 금액 합산
                        sumApprovalMoney += item.AMOUNT;
                    }
                }

                // MPAIDPOINT was reset to 0 above, so here it equals the sum of approved reward
                // points, and that total joins the paid sum.
                if ((RewardUseList?.Count ?? 0) > 0)
                {
                    pOrder.MPAIDPOINT += RewardUseList.Sum(o => o.point);
                    sumApprovalMoney += pOrder.MPAIDPOINT;
                }

                // 포인트 결제 내역이 없을 경우에만 분할 결재 금액을 세팅
                if (pPaymentSplitData.Reward == null)
                {
                    // The current split has no row yet, so it is added by hand: its net amount
                    // goes to the bucket for its sub form, any unlisted sub form counts as cash,
                    // and the gross paid amount goes to the sum.
                    if (pPaymentSplitData.m_ePaymentType == FormPayment.ESUB_FORM.CARD)
                        pOrder.MPAIDCARD += pPaymentSplitData.m_iPaidAmount - pPaymentSplitData.m_iDiscountAmount;
                    else if (pPaymentSplitData.m_ePaymentType == FormPayment.ESUB_FORM.SIMPLE)
                        pOrder.MPAIDSIMPLE += pPaymentSplitData.m_iPaidAmount - pPaymentSplitData.m_iDiscountAmount;
                    else if (pPaymentSplitData.m_ePaymentType == FormPayment.ESUB_FORM.FINTECH)
                        pOrder.MPAIDFINTECH += pPaymentSplitData.m_iPaidAmount - pPaymentSplitData.m_iDiscountAmount;
                    else if (pPaymentSplitData.m_ePaymentType == FormPayment.ESUB_FORM.CASH)
                        pOrder.MPAIDCASH += pPaymentSplitData.m_iPaidAmount - pPaymentSplitData.m_iDiscountAmount;
                    else // 무통장
                        pOrder.MPAIDCASH += pPaymentSplitData.m_iPaidAmount - pPaymentSplitData.m_iDiscountAmount;

                    // 포인트 결제 내역이 없을 경우에만 추가
                    sumApprovalMoney += pPaymentSplitData.m_iPaidAmount;
                }
                else
                {
                    // #4041 포인트 사용 금액이 주문금액에 가산됨
                    var amount = pPaymentSplitData.m_iPaidAmount - pPaymentSplitData.m_iDiscountAmount;
                    // The fintech part is 0 when no fintech payment was passed.
                    var finTechAmount = finTechPayment?.PaymentAmount ?? 0;
                    // 전액이 포인트
                    if (pPaymentSplitData.Reward.point == amount)
                    {
                        // When the whole net amount is paid by points, only PAYMENT is reduced. No
                        // bucket changes and nothing is added to the sum here.
                        pOrder.PAYMENT -= amount;
                    }
                    else
                    {
                        // 그외
                        if (pPaymentSplitData.m_ePaymentType == FormPayment.ESUB_FORM.CARD)
                        {
                            // Example: paid 10000, discount 0, point 3000, fintech 2000 on card
                            // gives MPAIDCARD plus 5000, PAYMENT minus 3000, and the sum plus
                            // 5000.
                            pOrder.MPAIDCARD += (amount - pPaymentSplitData.Reward.point);
                            pOrder.MPAIDCARD -= finTechAmount;
                        }
                        else if (pPaymentSplitData.m_ePaymentType == FormPayment.ESUB_FORM.SIMPLE)
                        {
                            pOrder.MPAIDSIMPLE += (amount - pPaymentSplitData.Reward.point);
                            pOrder.MPAIDSIMPLE -= finTechAmount;
                        }
                        else if (pPaymentSplitData.m_ePaymentType == FormPayment.ESUB_FORM.FINTECH)
                        {
                            // The fintech sub form is not reduced by the fintech amount, unlike
                            // the card, simple and cash cases.
                            pOrder.MPAIDFINTECH += (amount - pPaymentSplitData.Reward.point);
                        }
                        else if (pPaymentSplitData.m_ePaymentType == FormPayment.ESUB_FORM.CASH)
                        {
                            pOrder.MPAIDCASH += (amount - pPaymentSplitData.Reward.point);
                            pOrder.MPAIDCASH -= finTechAmount;
                        }
                        pOrder.PAYMENT -= pPaymentSplitData.Reward.point;
                        // #1.4.1 추가 : 결제 총 금액 합산
                        sumApprovalMoney += pPaymentSplitData.m_iPaidAmount - finTechAmount - pPaymentSplitData.Reward.point;
                    }
                }

                // PAID counts only the money buckets; reward points in MPAIDPOINT are left out.
                pOrder.PAID = pOrder.MPAIDCARD
                            + pOrder.MPAIDCASH
                            + pOrder.MPAIDSIMPLE
                            + pOrder.MPAIDFINTECH;

                // #해당 주문 완료 여부 확인
                if (sumApprovalMoney == pOrder.AMOUNT)
                {
                    // Reached only when the paid sum exactly equals AMOUNT. Anything above 0 but
                    // different, say 12000 of 20000, goes to status "D"; a sum of 0 goes to status
                    // "S".
                    if (!Settings.Data.operation_management.use_prepayment_order)
                    {
                        pOrder.ORDER_STATUS = "F";
                    }
                    pDao.updateOrderPaymentStatus(pOrder.ORDER_NO, "inComplete");
                }
                else if (sumApprovalMoney > 0) // 일부라도 결제되었을 경우
                {
                    pOrder.ORDER_STATUS = "D";
                    pDao.updateOrderPaymentStatus(pOrder.ORDER_NO, "inProcess");
                }
                else
                {
                    pOrder.ORDER_STATUS = "S";
                    pDao.updateOrderPaymentStatus(pOrder.ORDER_NO, "inBefore");
                }

                // The order is saved before the current split row is inserted. That is why the
                // current payment had to be added to the totals by hand above.
                if (pDao.UpdatePaymentInfoToOrder(pOrder))
                {
                    if (pOrder.ORDER_STATUS == "F")
                    {
                        // Split rows get the finish flag only once the order is finished.
                        pDao.UpdatePaymentSplitFinishFlag(pOrder, (int)EPAYMENT_FINISH_FLAG.DONE_PAID_DATA);
                    }

                    string strPaymentSplitPayment_Type = "";
                    int PaymentChangeNo = -1;

                    #region 결제된거 조회해서 얼마인지 봐야함.
                    // The sub form chooses the letter, and cash paid with a reward uses "O". Any
                    // other sub form skips the lookup, leaving an empty type code and change
                    // number -1.
                    if (pPaymentSplitData.m_ePaymentType == FormPayment.ESUB_FORM.CARD)
                    {
                        strPaymentSplitPayment_Type = GetLastPaymentSplitPaymentType(pDao, pOrder, PAYMENT_ID, "C", ref PaymentChangeNo);
                    }
                    else if (pPaymentSplitData.m_ePaymentType == FormPayment.ESUB_FORM.CASH)
                    {
                        strPaymentSplitPayment_Type = GetLastPaymentSplitPaymentType(pDao, pOrder, PAYMENT_ID, pPaymentSplitData.Reward == null ? "S" : "O", ref PaymentChangeNo);
                    }
                    else if (pPaymentSplitData.m_ePaymentType == FormPayment.ESUB_FORM.SIMPLE)
                    {
                        strPaymentSplitPayment_Type = GetLastPaymentSplitPaymentType(pDao, pOrder, PAYMENT_ID, "I", ref PaymentChangeNo);
                    }
                    else if (pPaymentSplitData.m_ePaymentType == FormPayment.ESUB_FORM.FINTECH)
                    {
                        strPaymentSplitPayment_Type = GetLastPaymentSplitPaymentType(pDao, pOrder, PAYMENT_ID, "F", ref PaymentChangeNo);
                    }

                    // paymentHasIncludeReward is true, so a partly-point payment stores its amount
                    // with the reward point taken out.
                    pPaymentSplitData.m_iPaymentSplitNo = InsertPaymentSplit(pDao, pOrder, pPaymentSplitData, strPaymentSplitPayment_Type, PAYMENT_ID, PaymentChangeNo, finTechPayment, true);

                    // A cash-type split with a positive gross paid amount adds a ledger entry
                    // whose raw JSON tags it with the new split number.
                    if (OrderUtils.isSplitePaymentCash(strPaymentSplitPayment_Type))
                    {
                        var paidAmount = pPaymentSplitData.m_iPaidAmount;
                        if (paidAmount > 0)
                        {
                            var stringRaw = VaultCashRawItem.toJson(new VaultCashRawItem { type = "분할결제", valueInt = pPaymentSplitData.m_iPaymentSplitNo });

                            // 입출금내역 추가
                            VaultCashUtils.addCashSalesRegistration(pDao, paidAmount, pOrder?.SALES_DATE, GlobalValue.Employee, pOrder.ORDER_NO, stringRaw);
                        }
                    }

                    #endregion
                }
                else
                {
                    // Returns false after the payment status was already written above.
                    return false;
                }

                // Sales information and the completion steps run only when this split finished the
                // order.
                if (pOrder.ORDER_STATUS == "F")
                {
                    if (Program.gPosManager != null)
                    {
                        Program.gPosManager.sendSalesInformation(pOrder, 1);
                    }

                    if (sendCompletedOrder)
                    {
                        OrderUtils.updateOrderStatus(pDao, pOrder.ORDER_NO, "inComplete", "inComplete");    // 주문완료건으로
                        // 완료된 주문을 매장으로 전송
                        OrderUtils.sendOrderCompleted(pDao, pOrder);
                    }
                }

                // The toast appears on every successful split save, including partial payments.
                ToastsManager.toastsInformation("분할 결제 완료 했습니다.", 2000);
            }
            return true;
        }
    }
}
