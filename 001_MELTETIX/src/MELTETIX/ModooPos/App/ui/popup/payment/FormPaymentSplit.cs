/*
 * Runs a split-payment dialog for one order. In payment mode each press of the pay button charges
 * one part of the remaining balance, and in cancel mode each press reverses one recorded split.
 * Both paths end in refreshData, which reloads the order and its split rows from the database,
 * recomputes the paid and remaining amounts into the shared m_PaymentSplitData, and rebuilds the
 * split and menu lists. That shared object is what FormPayment or CPaymentMgr receives, so its
 * totals must be current before each payment. After any successful change OrderNeedRefresh is
 * true, and closing then reports OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.ui.popup.payment
{
    /// <summary>
    /// 분할 결제 화면. 결제 모드에서는 금액 / N분의 1 / 메뉴별로 한 번에 한 건씩 나누어 결제하고,
    /// 취소 모드에서는 결제된 분할 건을 하나씩 취소하고, 모두 취소되면 주문을 취소한다. 주문이 바뀌면 OrderNeedRefresh 가 true 가 된다.
    /// </summary>
    public partial class FormPaymentSplit : FormBase
    {
        /// <summary>
        /// Chooses which controls onLoad shows and the title suffix; the three-argument constructor
        /// always uses PAYMENT.
        /// </summary>
        public enum ESHOW_MODE
        {
            PAYMENT,
            CANCEL,
        }

        /// <summary>
        /// Shared with FormPayment and CPaymentMgr for each payment. refreshData rewrites its
        /// order, total, remaining amount and active split list, and buttonPay_Click sets the
        /// per-payment fields.
        /// </summary>
        public CPaymentSplitData m_PaymentSplitData;

        /// <summary>
        /// 결제/취소로 주문 정보가 바뀌어 호출한 쪽이 주문을 다시 읽어야 하는지
        /// </summary>
        public bool OrderNeedRefresh { get; private set; }

        private readonly string _title;
        /// <summary>
        /// Replaced by the reloaded order in refreshData; the caller's ref variable is not updated,
        /// since only the reference is stored here.
        /// </summary>
        private Order _order;
        private readonly bool _sendCompletedOrder;
        private readonly ESHOW_MODE _showMode;
        private readonly bool _askCancel;
        /// <summary>
        /// One data-access object serves every read and write here and is also handed to the
        /// payment calls through m_PaymentSplitData.
        /// </summary>
        private readonly DaoBaseCRM _dao = new DaoBaseCRM();

        /// <summary>
        /// All split rows for the order, including those with status 999, which are listed as
        /// cancelled but left out of every sum.
        /// </summary>
        private List<PaymentSplit> _splitList = new List<PaymentSplit>();

        public FormPaymentSplit(string title, ref Order order, bool sendCompletedOrder)
            : this(title, ref order, sendCompletedOrder, ESHOW_MODE.PAYMENT, true)
        {
        }

        /// <param name="askCancel">취소 모드에서 분할 건을 취소하기 전에 확인을 묻는다.</param>
        public FormPaymentSplit(string title, ref Order order, bool sendCompletedOrder, ESHOW_MODE showMode, bool askCancel = true)
        {
            InitializeComponent();

            _title = title;
            _order = order;
            _sendCompletedOrder = sendCompletedOrder;
            _showMode = showMode;
            _askCancel = askCancel;

            // m_iTotalAmount, m_iReceiveAmount and m_SplitList are not set here; refreshData fills
            // them when the form loads.
            m_PaymentSplitData = new CPaymentSplitData()
            {
                m_Dao = _dao,
                m_DBOrder = order,
                m_eApprovalResult = PAYMENT_TYPE.NONE,
                m_strTableName = order?.TABLE_NAME ?? string.Empty,
            };

            labelTitle.Text = string.Format("{0} - {1}", title, showMode == ESHOW_MODE.CANCEL ? "분할 결제 취소" : "분할 결제");
        }

        public override void onLoad(object sender, EventArgs e)
        {
            // Cancel mode hides the payment inputs and shows only the split-cancel button; the
            // same lists are loaded in both modes.
            bool isCancel = _showMode == ESHOW_MODE.CANCEL;
            panelPayment.Visible = !isCancel;
            buttonCancelSplit.Visible = isCancel;

            refreshData();
        }

        /// <summary>
        /// 주문과 분할 결제 내역을 다시 읽어 화면을 갱신한다.
        /// </summary>
        private void refreshData()
        {
            // If the order cannot be read again, the last known order is kept and used for the
            // rest of the refresh.
            Order dbOrder = OrderUtils.getOrder(_dao, _order.ORDER_NO);
            if (dbOrder != null)
            {
                _order = dbOrder;
            }
            m_PaymentSplitData.m_DBOrder = _order;

            _splitList = _dao.SelectPaymentSplit(_order.ORDER_NO)?.ToList() ?? new List<PaymentSplit>();

            // Example: total 30,000, splits of 10,000 and 5,000 with the 5,000 one at status 999,
            // and 2,000 paid by points gives paid 10,000 and remaining 18,000; the remainder never
            // drops below 0.
            int paidAmount = _splitList.Where(o => o.STATUS != 999).Sum(o => o.AMOUNT);
            int remainAmount = Math.Max(0, _order.AMOUNT - paidAmount - _order.MPAIDPOINT);

            m_PaymentSplitData.m_iTotalAmount = _order.AMOUNT;
            m_PaymentSplitData.m_iReceiveAmount = remainAmount;
            m_PaymentSplitData.m_SplitList = _splitList.Where(o => o.STATUS != 999).ToList();

            labelTotalValue.Text = string.Format("{0:#,##0} 원", _order.AMOUNT);
            labelPaidValue.Text = string.Format("{0:#,##0} 원", paidAmount);
            labelRemainValue.Text = string.Format("{0:#,##0} 원", remainAmount);
            // Prefills the full remaining balance, so pressing pay without editing settles the
            // rest in one part.
            textBoxAmount.Text = remainAmount.ToString();

            listViewSplit.BeginUpdate();
            listViewSplit.Items.Clear();
            foreach (PaymentSplit split in _splitList)
            {
                ListViewItem item = new ListViewItem(split.SPLIT_NO.ToString());
                item.SubItems.Add(getSplitPaymentTypeDisplay(split.SPLIT_PAYMENT_TYPE));
                item.SubItems.Add(string.Format("{0:#,##0}", split.AMOUNT));
                item.SubItems.Add(split.STATUS == 999 ? "취소" : "결제");
                item.Tag = split;
                listViewSplit.Items.Add(item);
            }
            listViewSplit.EndUpdate();

            listViewMenu.BeginUpdate();
            listViewMenu.Items.Clear();
            // Menu items already covered by an active menu split are hidden so they cannot be
            // charged twice.
            List<string> paidItemIds = getPaidMenuItemIds();
            foreach (var goods in _order.OrderGoodsList ?? new List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoods>())
            {
                if (paidItemIds.Contains(goods.ORDER_ITEM_ID))
                {
                    continue;
                }
                ListViewItem item = new ListViewItem(goods.NAME);
                item.SubItems.Add(string.Format("{0:#,##0}", goods.TOTAL_AMOUNT));
                item.Tag = goods;
                listViewMenu.Items.Add(item);
            }
            listViewMenu.EndUpdate();

            // Pay stays disabled once nothing is left to charge.
            buttonPay.Enabled = remainAmount > 0;
        }

        private List<string> getPaidMenuItemIds()
        {
            List<string> ids = new List<string>();
            // Only active splits with menu data count, so cancelling a menu split puts its items
            // back into the menu list.
            foreach (PaymentSplit split in _splitList.Where(o => o.STATUS != 999 && !string.IsNullOrEmpty(o.MENU_DATA)))
            {
                try
                {
                    List<PaymentSplitMenuData> menus = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PaymentSplitMenuData>>(split.MENU_DATA);
                    menus?.ForEach(m => ids.Add(m.m_OrderItemId));
                }
                catch (Exception ex)
                {
                    // A row whose menu data fails to parse is logged and skipped, so its items
                    // stay listed as unpaid.
                    Log.Error(ex);
                }
            }
            return ids;
        }

        /// <summary>
        /// Maps a stored split payment type to its display label; an unknown type is shown as its
        /// raw code.
        /// </summary>
        private static string getSplitPaymentTypeDisplay(string SPLIT_PAYMENT_TYPE)
        {
            if (OrderUtils.isSplitePaymentCash(SPLIT_PAYMENT_TYPE)) return "현금";
            if (SPLIT_PAYMENT_TYPE == "DCCARD" || SPLIT_PAYMENT_TYPE == "DICARD" || SPLIT_PAYMENT_TYPE == "LCARD") return "카드";
            if (SPLIT_PAYMENT_TYPE == "DSIMPLE") return "간편결제";
            if (SPLIT_PAYMENT_TYPE == "FINTECH") return "선결제";
            if (SPLIT_PAYMENT_TYPE == "POINT") return "포인트";
            return SPLIT_PAYMENT_TYPE;
        }

        private void buttonOneOfN_Click(object sender, EventArgs e)
        {
            int count;
            if (!int.TryParse(textBoxCount.Text, out count) || count < 1)
            {
                ToastsManager.toastsInformation("나눌 인원 수를 입력 하십시오.", 3000);
                return;
            }

            // 나머지는 첫 건에 더한다.
            int remain = m_PaymentSplitData.m_iReceiveAmount;
            // Example: remaining 10,000 split 3 ways gives 3,333 + 1 = 3,334 for this part,
            // leaving 6,666 for later parts.
            int amount = remain / count + remain % count;
            textBoxAmount.Text = amount.ToString();
        }

        private void listViewMenu_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            int sum = listViewMenu.CheckedItems.Cast<ListViewItem>().Sum(o => ((QUADARIO.CydeNia.App.V2.Model.V2OrderGoods)o.Tag).TOTAL_AMOUNT);
            // When every item is unchecked the sum is 0 and the amount box keeps its last value.
            if (sum > 0)
            {
                textBoxAmount.Text = sum.ToString();
            }
        }

        private void buttonPay_Click(object sender, EventArgs e)
        {
            int amount;
            if (!int.TryParse(textBoxAmount.Text.Replace(",", ""), out amount) || amount < 1)
            {
                ToastsManager.toastsInformation("결제할 금액을 입력 하십시오.", 3000);
                return;
            }

            // Compared with the remaining amount from the last refreshData, which already
            // subtracts points.
            if (amount > m_PaymentSplitData.m_iReceiveAmount)
            {
                ToastsManager.toastsInformation("남은 금액보다 많이 결제 할 수 없습니다.", 3000);
                return;
            }

            // Checked items are stored with the payment so refreshData can hide them afterwards;
            // the charged amount still comes from the text box and may differ from their total.
            List<PaymentSplitMenuData> menus = listViewMenu.CheckedItems.Cast<ListViewItem>()
                .Select(o => (QUADARIO.CydeNia.App.V2.Model.V2OrderGoods)o.Tag)
                .Select(g => new PaymentSplitMenuData() { m_OrderItemId = g.ORDER_ITEM_ID, m_GoodsCode = g.GOODS_ID, m_GoodsName = g.NAME, m_Amount = g.TOTAL_AMOUNT })
                .ToList();

            m_PaymentSplitData.m_iPaidAmount = amount;
            m_PaymentSplitData.m_iDiscount = 0;
            m_PaymentSplitData.m_iDiscountAmount = 0;
            m_PaymentSplitData.m_strDiscountType = string.Empty;
            m_PaymentSplitData.m_MenuDataList = menus;
            // Any checked item makes it a menu split; otherwise a person count that is neither
            // empty nor 1 makes it one-of-N, and anything else is a plain amount split. For
            // example, count 3 with nothing checked gives ONE_OF_N.
            m_PaymentSplitData.m_eSplitType = menus.Count > 0 ? EPaymentSplitType.MENU
                                            : (textBoxCount.Text.Trim().Length > 0 && textBoxCount.Text.Trim() != "1") ? EPaymentSplitType.ONE_OF_N
                                            : EPaymentSplitType.SPLIT;

            bool paid;
            if (CPaymentMgr.IsSelectedPaymentDevice())
            {
                // With a payment device selected, FormPayment performs the approval, and any
                // result other than NONE counts as paid.
                using (FormPayment payment = new FormPayment(_title, _order, true, m_PaymentSplitData, _sendCompletedOrder))
                {
                    payment.ShowDialog(this);
                    paid = payment.m_PaymentData.m_eApprovalResult != PAYMENT_TYPE.NONE;
                }
            }
            else
            {
                // Without a device the payment is completed locally and marked as approved without
                // a device.
                paid = CPaymentMgr.DoPaymentLocalComplete(_dao, _order, m_PaymentSplitData, _sendCompletedOrder);
                if (paid)
                {
                    m_PaymentSplitData.m_eApprovalResult = PAYMENT_TYPE.APPROVAL_NO_DEVICE;
                }
            }

            if (!paid)
            {
                return;
            }

            OrderNeedRefresh = true;
            // Reloads before the completion check so the remaining amount includes the part just
            // paid.
            refreshData();

            if (OrderUtils.isCompletedOrder(_order) || m_PaymentSplitData.m_iReceiveAmount <= 0)
            {
                close(DialogResult.OK);
            }
        }

        private void buttonCancelSplit_Click(object sender, EventArgs e)
        {
            if (listViewSplit.SelectedItems.Count < 1)
            {
                ToastsManager.toastsInformation("취소할 분할 결제를 선택 하십시오.", 3000);
                return;
            }

            PaymentSplit split = (PaymentSplit)listViewSplit.SelectedItems[0].Tag;
            // Cancelled rows stay in the list, so selecting one is refused here.
            if (split.STATUS == 999)
            {
                ToastsManager.toastsInformation("이미 취소된 결제 입니다.", 3000);
                return;
            }

            if (_askCancel && MessageBox.AskYesNo(this, string.Format("{0:#,##0}원 결제를 취소 하시겠습니까?", split.AMOUNT)) != DialogResult.Yes)
            {
                return;
            }

            // 결제기 승인 건은 결제기로 먼저 취소한다.
            PaymentDetail paymentDetail = string.IsNullOrEmpty(split.PAYMENT_ID) ? null
                : _dao.SelectPaymentDetailList_ExcludeCancel(_order.ORDER_NO)?.FirstOrDefault(o => string.Compare(o.PAYMENT_ID, split.PAYMENT_ID) == 0);
            // Device cancellation runs only when the split has a payment id matching an
            // uncancelled payment detail; other splits go straight to the database update below.
            if (paymentDetail != null)
            {
                string barcode = null;
                // Cancelling a simple payment through an external barcode reader needs a scanned
                // barcode first; closing the scan popup aborts the whole cancel before anything
                // changes.
                if (OrderUtils.isApprovalTypeSimple(paymentDetail.APPROVAL_TYPE) && Settings.UseExternalBarcodeReader)
                {
                    using (FormBarCodeRead popup = new FormBarCodeRead(string.Empty, true, false))
                    {
                        if (DialogResult.OK != popup.ShowDialog(this))
                        {
                            return;
                        }
                        barcode = popup.BarCode;
                    }
                }

                bool bCancelApproval = false;
                bool bChangeDB = false;
                string strExplain = string.Empty;
                // The cursor is reset in finally so an exception from the device call does not
                // leave the wait cursor showing.
                Cursor = Cursors.WaitCursor;
                try
                {
                    CPaymentMgr.CancelApproval(paymentDetail, _dao, CPaymentMgr.GetCurrentPort(), barcode, ref bCancelApproval, ref bChangeDB, ref strExplain);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }

                // A refused device cancellation stops here, leaving the split and the order
                // amounts untouched.
                if (!bCancelApproval)
                {
                    MessageBox.Error(this, string.Format("결제를 취소 할 수 없습니다.\r\n{0}", strExplain));
                    return;
                }

                // The device cancel succeeded but its database change did not, so the message is
                // shown and the split is still marked cancelled below.
                if (!bChangeDB)
                {
                    MessageBox.Error(this, strExplain);
                }
            }

            // 분할 건 취소 표시 후 주문의 결제 금액을 되돌린다.
            Hashtable param = new Hashtable()
            {
                { "ORDER_NO", split.ORDER_NO },
                { "SPLIT_NO", split.SPLIT_NO },
            };
            if (!string.IsNullOrEmpty(split.PAYMENT_ID)) param.Add("PAYMENT_ID", split.PAYMENT_ID);
            _dao.UpdateData("PaymentSplit.Update_CancelPayment", param);

            // Uses the amount net of the split's discount: a 10,000 card split with 1,000 discount
            // lowers MPAIDCARD by 9,000. Point splits match no bucket, so for them only PAID is
            // recomputed from the four buckets.
            int amount = split.AMOUNT - split.DISCOUNT_MONEY;
            if (OrderUtils.isSplitePaymentCash(split.SPLIT_PAYMENT_TYPE)) _order.MPAIDCASH -= amount;
            else if (split.SPLIT_PAYMENT_TYPE == "DCCARD" || split.SPLIT_PAYMENT_TYPE == "DICARD" || split.SPLIT_PAYMENT_TYPE == "LCARD") _order.MPAIDCARD -= amount;
            else if (split.SPLIT_PAYMENT_TYPE == "DSIMPLE") _order.MPAIDSIMPLE -= amount;
            else if (split.SPLIT_PAYMENT_TYPE == "FINTECH") _order.MPAIDFINTECH -= amount;
            _order.PAID = _order.MPAIDCARD + _order.MPAIDCASH + _order.MPAIDSIMPLE + _order.MPAIDFINTECH;

            _dao.updateRelatedPayment(_order.ORDER_NO, null, null, _order.PAID, null, null, null, null, null);
            _dao.UpdateOrderInfo_Delivery_MultiPayment(_order.ORDER_NO, _order.MPAIDCASH, _order.MPAIDCARD, _order.MPAIDFINTECH, _order.MPAIDSIMPLE);
            // The status returns to inBefore when every split is cancelled and stays inProcess
            // otherwise.
            _dao.updateOrderPaymentStatus(_order.ORDER_NO, CPaymentMgr.IsAllCancedlPaymentSplit(_dao, _order.ORDER_NO) ? "inBefore" : "inProcess");

            CPaymentMgr.PrintCancelPaymentReceipt(_dao, _order, split.SPLIT_NO);

            m_PaymentSplitData.m_eApprovalResult = PAYMENT_TYPE.APPROVAL_CANCEL;
            OrderNeedRefresh = true;
            refreshData();

            // 분할 결제가 모두 취소되면 주문을 취소한다.
            if ((_dao.SelectPaymentSplit_ExcludeCancle(_order.ORDER_NO)?.Count ?? 0) < 1)
            {
                // No active split is left, so the order is cancelled. A cancel reason is stored
                // only if the reloaded order shows as cancelled and the setting asks for reasons.
                CPaymentMgr.CancelOrderAndReSalesClose(_dao, _order);
                if (OrderUtils.isCanceledOrder(OrderUtils.getOrder(_dao, _order.ORDER_NO)) && Settings.Data.operation_management.use_order_cancel_reason)
                {
                    _dao.InsertOrderReason(_order.ORDER_NO, "C", MELTETIX.ModooPos.App.Program.g_strOrderCancelReason_Writer, MELTETIX.ModooPos.App.Program.g_strOrderCancelReason_Reason);
                }
                close(DialogResult.OK);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Reports OK whenever a payment or cancellation happened while the dialog was open, so
            // the caller knows to reload.
            close(OrderNeedRefresh ? DialogResult.OK : DialogResult.Cancel);
        }
    }
}
