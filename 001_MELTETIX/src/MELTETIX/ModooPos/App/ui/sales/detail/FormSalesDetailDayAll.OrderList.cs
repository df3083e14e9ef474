/*
 * Lists the day's orders for the chosen sales date, with optional filters for order type, order
 * status and delivery person, or a lookup by one order number, and fills the summary labels for
 * totals, payment methods and vault cash. Delivery-person buttons are paged through
 * _pageInfoDeliveryMan, and clicking one stores the choice in _deliveryMan and calls fillOrderList
 * again. fillOrderList rebuilds _ordersAll and its status sub-lists, then hands _orders to
 * setOrderPageInfo and showOrderPerPage. Nothing is loaded until _initialized is true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.control;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.Properties;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.sales.detail
{
    public partial class FormSalesDetailDayAll : Form, IMainFormChildFrm
    {
        #region 배달원 처리

        /// <summary>
        /// Blanks, deselects and disables every delivery-person button and clears the current
        /// choice, so any button the current page does not fill stays inactive.
        /// </summary>
        private void clearDeliveryManButtons()
        {
            _deliveryMan = null;

            _buttonDeliveryMans?.ForEach(o =>
            {
                o.Text = string.Empty;
                o.Selected = false;
                o.Enabled = false;
                o.Tag = null;
            });
        }

        /// <summary>
        /// Fills the buttons with one page of the list; on null page info or an empty list it
        /// returns after clearing, leaving all buttons disabled.
        /// </summary>
        private void ShowDeliveryManPerPage(List<DeliveryMan> deliveryMans)
        {
            clearDeliveryManButtons();

            try
            {
                if (_pageInfoDeliveryMan == null) return;
                if ((deliveryMans?.Count ?? 0) < 1) return;

                // Zero-based index of the first entry on the current page; for example, page 2
                // with 8 per page starts at 8.
                var start = (_pageInfoDeliveryMan.mCurPage - 1) * _pageInfoDeliveryMan.mItemPerPage;
                // The end is clamped to the item count: with 13 people, page 2 of 8 gives end 13,
                // so indexes 8 to 12 fill buttons 0 to 4.
                var end = _pageInfoDeliveryMan.mCurPage * _pageInfoDeliveryMan.mItemPerPage >= _pageInfoDeliveryMan.mItemCnt ?
                    _pageInfoDeliveryMan.mItemCnt : _pageInfoDeliveryMan.mCurPage * _pageInfoDeliveryMan.mItemPerPage;

                for (int i = start; i < end; ++i)
                {
                    var deliveryMan = deliveryMans[i];
                    // i - start maps the list index to a button position, so the button list must
                    // hold at least mItemPerPage buttons; otherwise ElementAt throws and the catch
                    // below reports it.
                    var button = _buttonDeliveryMans?.ElementAt(i - start);
                    if (button == null) continue;

                    // TrimEnd drops trailing spaces from the stored name before it is shown.
                    button.Text = deliveryMan.EMPLOYEE_NAME.TrimEnd();
                    button.Enabled = true;
                    button.Selected = _deliveryMan != null && deliveryMan == _deliveryMan;
                    button.Tag = deliveryMan;
                }

                // The arrows are enabled only when a page exists before or after the current one.
                var totalPages = _pageInfoDeliveryMan.GetTotalPages();
                buttonDeliveryManPageUp.Enabled = totalPages > 0 && _pageInfoDeliveryMan.mCurPage > 1;
                buttonDeliveryManPageDown.Enabled = totalPages > 0 && _pageInfoDeliveryMan.mCurPage < totalPages;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                ToastsManager.toastsError(ex.Message, 10000);
            }
        }

        /// <summary>
        /// Ignores the click when paging has not been set up or no page is current, then redraws
        /// from _deliveryMans.
        /// </summary>
        private void buttonDeliveryManPageUp_Click(object sender, EventArgs e)
        {
            if ((_pageInfoDeliveryMan?.mCurPage ?? 0) <= 0) return;
            _pageInfoDeliveryMan.PagePrev();
            ShowDeliveryManPerPage(_deliveryMans);
        }

        /// <summary>
        /// Uses the same guard as page up before moving forward and redrawing.
        /// </summary>
        private void buttonDeliveryManPageDown_Click(object sender, EventArgs e)
        {
            if (_pageInfoDeliveryMan == null || _pageInfoDeliveryMan.mCurPage == 0) return;
            _pageInfoDeliveryMan.PageNext();
            ShowDeliveryManPerPage(_deliveryMans);
        }

        /// <summary>
        /// Stores the choice, marks only the matching button as selected, and reloads the order
        /// list so the filter applies; errors are only logged.
        /// </summary>
        private void filterDeliveryMan(DeliveryMan deliveryMan)
        {
            try
            {
                _deliveryMan = deliveryMan;

                _buttonDeliveryMans?.ForEach(o =>
                {
                    // Tag is typed as object, so == compares references; a null choice deselects
                    // every button.
                    o.Selected = _deliveryMan != null && o.Tag == _deliveryMan;
                });

                fillOrderList();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void buttonDeliveryMan_Click(object sender, EventArgs e)
        {
            // Clicking the person who is already chosen passes null, which turns the filter off.
            var deliveryMan = (sender as ColorButtonImage)?.Tag as DeliveryMan;
            filterDeliveryMan(_deliveryMan == deliveryMan ? null : deliveryMan);
        }

        #endregion

        /// <summary>
        /// Rebuilds every order list and summary label for the picked date; the lists are reset
        /// first so the previous query's orders are not kept.
        /// </summary>
        private void fillOrderList()
        {
            if (_initialized == false)
                return;

            _orders = null;
            _ordersInProgressing = null;
            _ordersCompleted = null;
            _ordersCanceled = null;
            _ordersAll = null;

            // The date is read from the picker on each call, so the picker is the source of the
            // sales date.
            _dateTimeSales = dateTimePickerOrderDate.Value;

            // 매출에 따른 주문 정보 조회
            if (string.IsNullOrEmpty(_searchApprovalOrderNo))
            {
                // SALES_DATE is passed as eight digits, year, month, day.
                var param = new Hashtable()
                {
                    { "SALES_DATE", _dateTimeSales.ToString("yyyyMMdd") }
                };

                // ALL adds no type keys. Shop, delivery and kiosk each add ORDER_TYPE with
                // TOGO_FILTER "T", while take-out adds only ORDER_TYPE_SUB.
                if (_filterOrderType != ORDER_TYPE.ALL)
                {
                    if (_filterOrderType == ORDER_TYPE.SHOP)
                    {
                        param.Add("ORDER_TYPE", "S");
                        param.Add("TOGO_FILTER", "T");
                    }
                    else if (_filterOrderType == ORDER_TYPE.DELIVERY)
                    {
                        param.Add("ORDER_TYPE", "D");
                        param.Add("TOGO_FILTER", "T");
                    }
                    else if (_filterOrderType == ORDER_TYPE.TOGO)
                    {
                        param.Add("ORDER_TYPE_SUB", "T");
                    }
                    else if (_filterOrderType == ORDER_TYPE.KIOSK)
                    {
                        param.Add("ORDER_TYPE", "K");
                        param.Add("TOGO_FILTER", "T");
                    }
                }

                // Status filters map to codes: completed to F, in progress to S and D, canceled to
                // C; ALL adds no key.
                if (_filterOrderStatus != ORDER_STATUS.ALL)
                {
                    if (_filterOrderStatus == ORDER_STATUS.COMPLETED)
                    {
                        param.Add("ORDER_STATUS_IN", new string[] { "F" });
                    }
                    else if (_filterOrderStatus == ORDER_STATUS.INPROGRESSING)
                    {
                        param.Add("ORDER_STATUS_IN", new string[] { "S", "D" });
                    }
                    else if (_filterOrderStatus == ORDER_STATUS.CANCELED)
                    {
                        param.Add("ORDER_STATUS_IN", new string[] { "C" });
                    }
                }

                // _ordersAll stays null when the query returns null, and every later step
                // tolerates that through ?. and ??.
                _ordersAll = _dao.selectDetailOrderBySalesDate(param)?.ToList();

                // 배달원 조회
                if (string.IsNullOrEmpty(_deliveryMan?.EMPLOYEE_NO) == false)
                {
                    // The delivery-person filter runs in memory after the query and only when the
                    // chosen person has a non-empty EMPLOYEE_NO; it keeps orders whose
                    // DELIVERY_MAN equals that number.
                    _ordersAll = _ordersAll?.Where(o => string.Compare(o.DELIVERY_MAN, _deliveryMan.EMPLOYEE_NO) == 0)?.ToList();
                }
            }
            else
            {
                // A search by order number ignores the date, type, status and delivery filters;
                // the list holds that one order or is null.
                var order = _dao.SelectOrderByOrderID(_searchApprovalOrderNo);
                _ordersAll = order != null ? new List<Order>() { order } : null;
            }

            // 주문상품 표시용 상품 목록
            _ordersAll?.ForEach(o => o.OrderGoodsList = o.OrderGoodsList ?? _dao.V2SelectOrderGoods(o));

            // The three status lists are derived from _ordersAll, so an order whose status matches
            // none of the helpers is counted only in the total.
            _ordersInProgressing = _ordersAll?.Where(o =>
                OrderUtils.isInProcessingOrder(o.ORDER_STATUS)
            )?.ToList();

            _ordersCompleted = _ordersAll?.Where(o =>
                 OrderUtils.isCompletedOrder(o.ORDER_STATUS)
            )?.ToList();

            _ordersCanceled = _ordersAll?.Where(o =>
                 OrderUtils.isCanceledOrder(o.ORDER_STATUS)
            )?.ToList();

            // Single-method and split-payment totals count only completed orders, whereas
            // discount and unpaid lists are taken from every order, including canceled and
            // in-progress ones.
            var ordersPaymentCash = _ordersCompleted?.Where(o => OrderUtils.isPaymentMethodCash(o.PAYMENT_METHOD))?.ToList();
            var ordersPaymentCard = _ordersCompleted?.Where(o => OrderUtils.isPaymentMethodCard(o.PAYMENT_METHOD))?.ToList();
            var ordersPaymentSimple = _ordersCompleted?.Where(o => OrderUtils.isPaymentMethodSimple(o.PAYMENT_METHOD))?.ToList();
            var ordersPaymentFintech = _ordersCompleted?.Where(o => OrderUtils.isPaymentMethodFintech(o.PAYMENT_METHOD))?.ToList();
            var ordersPaymentPrepaid = _ordersCompleted?.Where(o => OrderUtils.isPaymentMethodPrepayment(o.PAYMENT_METHOD))?.ToList();
            var ordersPaymentDiscount = _ordersAll?.Where(o => OrderUtils.isPaymentDiscount(o))?.ToList();
            var ordersPaymentUnpaid = _ordersAll?.Where(o => OrderUtils.isPaymentMethodUnpaid(o.PAYMENT_METHOD))?.ToList();
            // Split-payment orders are kept apart so their cash, card, easy-payment and coupon
            // parts can be added to those amounts below.
            var ordersPaymentMulti = _ordersCompleted?.Where(o => OrderUtils.isPaymentMethodMulti(o.PAYMENT_METHOD))?.ToList();

            // 주문 목록 세팅
            _orders = _ordersAll;

            // 시제금 조회
            _vaultCashes = _dao.selectTVaultCash(
                SalesUtils.getSalesDate(_dateTimeSales), ORDERCOLUMN: "create_date", SORTMETHOD: "desc")?
                .ToList();

            // 주문 현황
            labelSalesTotalTitle.Text = string.Format("총주문({0:#,##0}건)", _ordersAll?.Count ?? 0);
            // Total and canceled amounts sum AMOUNT, while sales and in-progress amounts sum
            // PAYMENT. A null list shows "0원" through ??, and an empty list sums to 0, which shows
            // the same text.
            labelSalesTotalAmount.Text = _ordersAll?.Sum(o => o.AMOUNT).ToString("#,##0원") ?? "0원";
            labelSalesTitle.Text = string.Format("매출({0:#,##0}건)", _ordersCompleted?.Count ?? 0);
            labelSalesAmount.Text = _ordersCompleted?.Sum(o => o.PAYMENT).ToString("#,##0원") ?? "0원";
            labelSalesCancelTitle.Text = string.Format("취소({0:#,##0}건)", _ordersCanceled?.Count ?? 0);
            labelSalesCancelAmount.Text = _ordersCanceled?.Sum(o => o.AMOUNT).ToString("#,##0원") ?? "0원";
            labelSalesInPorcessingTitle.Text = string.Format("진행중({0:#,##0}건)", _ordersInProgressing?.Count ?? 0);
            labelSalesInPorcessingAmount.Text = _ordersInProgressing?.Sum(o => o.PAYMENT).ToString("#,##0원") ?? "0원";
            labelSalesDiscountTitle.Text = string.Format("할인({0:#,##0}건)", ordersPaymentDiscount?.Count ?? 0);
            labelSalesDiscountAmount.Text = ordersPaymentDiscount?.Sum(o => o.DISCOUNT_AMOUNT).ToString("#,##0원") ?? "0원";
            labelSalesUnpaidTitle.Text = string.Format("미수금({0:#,##0}건)", ordersPaymentUnpaid?.Count ?? 0);
            labelSalesUnpaidAmount.Text = ordersPaymentUnpaid?.Sum(o => o.UNPAID).ToString("#,##0원") ?? "0원";

            // Example: cash orders paying 10,000 and 5,000 plus a split order with MPAIDCASH 3,000
            // show 18,000, while the title still counts 2 orders, because split orders are not in
            // the count.
            var amountCash = (ordersPaymentCash?.Sum(o => o.PAYMENT) ?? 0) + (ordersPaymentMulti?.Sum(o => o.MPAIDCASH) ?? 0);
            labelPaymentCashTitle.Text = string.Format("현금({0:#,##0}건)", ordersPaymentCash?.Count ?? 0);
            labelPaymentCashAmount.Text = amountCash.ToString("#,##0원");

            var amountCard = (ordersPaymentCard?.Sum(o => o.PAYMENT) ?? 0) + (ordersPaymentMulti?.Sum(o => o.MPAIDCARD) ?? 0);
            labelPaymentCardTitle.Text = string.Format("카드({0:#,##0}건)", ordersPaymentCard?.Count ?? 0);
            labelPaymentCardAmount.Text = amountCard.ToString("#,##0원");

            // Split payments add their easy-payment part (MPAIDSIMPLE) here and their coupon part
            // (MPAIDFINTECH) to the coupon amount, so each part is counted once.
            var amountSimple = (ordersPaymentSimple?.Sum(o => o.PAYMENT) ?? 0) + (ordersPaymentMulti?.Sum(o => o.MPAIDSIMPLE) ?? 0);
            labelPaymentSimpleTitle.Text = string.Format("간편결제({0:#,##0}건)", ordersPaymentSimple?.Count ?? 0);
            labelPaymentSimpleAmount.Text = amountSimple.ToString("#,##0원");

            labelPaymentPrepaidTitle.Text = string.Format("선결제({0:#,##0}건)", ordersPaymentPrepaid?.Count ?? 0);
            // Prepaid orders have no split-payment part, so only PAYMENT is summed.
            labelPaymentPrepaidAmount.Text = ordersPaymentPrepaid?.Sum(o => o.PAYMENT).ToString("#,##0원") ?? "0원";
            var amountFintech = (ordersPaymentFintech?.Sum(o => o.PAYMENT) ?? 0) + (ordersPaymentMulti?.Sum(o => o.MPAIDFINTECH) ?? 0);
            labelPaymentFintechTitle.Text = string.Format("쿠폰결제({0:#,##0}건)", ordersPaymentFintech?.Count ?? 0);
            labelPaymentFintechAmount.Text = amountFintech.ToString("#,##0원");

            // The vault-cash rows were requested sorted by create_date descending, so the first
            // row is the latest and its balance is shown; the count covers every row returned.
            var amountVaultCash = _vaultCashes?.FirstOrDefault()?.balance ?? 0;
            labelVaultCashTitle.Text = string.Format("시재금({0:#,##0}건)", _vaultCashes?.Count ?? 0);
            labelVaultCashAmount.Text = amountVaultCash.ToString("#,##0원");

            // Paging is set up before the page is drawn, so showOrderPerPage sees the new item
            // count.
            setOrderPageInfo();
            showOrderPerPage(false);
        }

        /// <summary>
        /// Moves the picker and _dateTimeSales to the given date, refreshes the date label, and
        /// reapplies the current order-type filter; errors are only logged.
        /// </summary>
        private void setDate(DateTime dateTime)
        {
            try
            {
                dateTimePickerOrderDate.Value = dateTime;
                _dateTimeSales = dateTime;
                UpdateDateLabel(_dateTimeSales);
                updateOrderType(_filterOrderType);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Creates the page info for the first non-empty list and afterwards only updates its
        /// count, keeping the current page. A page of 0 becomes 1. An empty or null list leaves
        /// _pageInfo unchanged.
        /// </summary>
        private void setOrderPageInfo()
        {
            if ((_orders?.Count ?? 0) > 0)
            {
                if (_pageInfo == null)
                {
                    _pageInfo = new PageInfo(_orders.Count, PAGE_PER_ITEM);
                }
                else
                {
                    _pageInfo.mItemCnt = _orders.Count;
                }

                if (_pageInfo.mCurPage == 0)
                {
                    _pageInfo.mCurPage = 1;
                }
            }
        }
    }
}
