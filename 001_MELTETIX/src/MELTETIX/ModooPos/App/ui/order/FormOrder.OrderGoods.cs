/*
 * Manages the order's goods lines on the order screen and keeps the on-screen totals in step with
 * them. Lines are added by doAddOrderMenu, which either merges with a matching line or appends a
 * new one, and are changed or removed by modifyOrderGoods, removeOrderGoods and the option and
 * memo removers. Each of these ends in updateOrderGoodsList, which redraws the list, recomputes
 * the totals and then refreshes the customer display. The shared state is _order, whose
 * OrderGoodsList, PAYMENT and DISCOUNT_AMOUNT are rewritten here, and _isModifiedOrder, which each
 * add or remove sets. Address lookup and prepaid-company selection write their results into
 * _inputFrm rather than into the order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using QUADARIO.CydeNia.App.Model;
using MELTETIX.ModooPos.App.db;
using System.Linq;
using MELTETIX.ModooPos.App.ui.popup.order;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.common;
using System.Net.Mail;
using Newtonsoft.Json;
using static MELTETIX.ModooPos.App.common.OrderUtils;
using static MELTETIX.ModooPos.App.common.StringUtils;
using System.Windows;
using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.V2.Model;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;
using QUADARIO.CydeNia.App.V2.Forms;
using System.Net.Http;
using static MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.ui.order
{
    public partial class FormOrder : FormBase
    {
        /// <summary>
        /// Lets the user pick a prepaid company from the PREPAIDCOMPANY common codes and stores the
        /// chosen code in _inputFrm.PREPAIDCMPCODE; cancelling the dialog leaves the previous code
        /// unchanged.
        /// </summary>
        private void selectPrepaidCompany()
        {
            IList<CommonCode> preList = _dao.SelectCommonCodeByGroup("PREPAIDCOMPANY", "CODE");
            // With a null or empty code list no dialog is shown at all.
            if ((preList?.Count ?? 0) < 1)
            {
                return;
            }

            string logiPreID = ""; // 선불 우선 회사여부 - PayCo(포장) 3 시리즈(배달)
            if (!string.IsNullOrEmpty(_cidPhoneNumber))
            {
                // 이전 선불 주문이 3시리즈 인지 확인한다.
                logiPreID = _dao.SelectMyLastPrepaidCmpID(_cidPhoneNumber);
            }

            // logiPreID stays an empty string when no caller phone number is known, so the dialog
            // then gets no earlier prepaid company to start from.
            MELTETIX.ModooPos.App.ui.popup.payment.FormSelectPrepaidPayment f = new MELTETIX.ModooPos.App.ui.popup.payment.FormSelectPrepaidPayment(logiPreID);
            f.SetPrepaidCompanyList(preList);
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                _inputFrm.PREPAIDCMPCODE = f.SelectedItemCODE;
            }
        }

        /// <summary>
        /// Looks up the typed address through JusoApi and copies the road, jibun and new zipcode
        /// fields into _inputFrm.
        /// </summary>
        private bool getRoadAddr(bool bAutoParse = true)
        {
            QUADARIO.CydeNia.App.JusoApi juso = new QUADARIO.CydeNia.App.JusoApi();
            bool isJusoGetted = juso.Load(tbAddress1.Text, tbAddress2.Text, _addressType);
            if (_inputFrm != null)
            {
                _inputFrm.tbRoadAddr1 = juso.mRoadAddr1;
                _inputFrm.tbRoadAddr2 = juso.mRoadAddr2;
                _inputFrm.tbNewZipcode = juso.mNewZipcode;
                _inputFrm.tbJibunAddr1 = juso.mJibunAddr1;
                _inputFrm.tbJibunAddr2 = juso.mJibunAddr2;
            }

            // 아파트명 + 동 + 호 수동 선택모드 초기화.
            _isPickAptBlg = false;

            // The result depends only on whether either zipcode field in _inputFrm is filled, not
            // on the value returned by juso.Load.
            if (!string.IsNullOrEmpty(_inputFrm.tbZipcode) ||!string.IsNullOrEmpty(_inputFrm.tbNewZipcode)) {
                
                return true;
            }

            return false;
        }

        /// <summary>
        /// Updates only the order's AMOUNT and PAYMENT fields; no labels are touched.
        /// </summary>
        private void RecalacPayment()
        {
            // AMOUNT is the gross goods total; PAYMENT is the goods' total after their automatic
            // discounts, less the order discount and points but not money already paid in.
            _order.AMOUNT = (int)calculateTotalAmount(_order.OrderGoodsList);
            _order.PAYMENT = (int)calculateTotalPayment(_order.OrderGoodsList) - _order.DiscountTotalAmount - _order.MPAIDPOINT;
        }

        /// <summary>
        /// Puts every list and summary label back to zero or empty; updateOrderTotal calls it
        /// first, so a null order leaves a blank summary.
        /// </summary>
        private void resetOrderTotal()
        {
            labelOrderListQuantity.Text = "0";
            labelOrderListDiscount.Text = "0";
            labelOrderListPayment.Text = "0";

            // 주문금액 
            labelSummaryTotalAmount.Text = "0";

            // 할인금액
            labelSummaryDiscountAmount.Text = "0";

            // 포인트 금액
            labelSummaryPoint.Text = "0";

            // 할인구분
            labelSummaryDiscountType.Text = string.Empty;

            // 입금금액(선수금)
            labelSummaryAmountDue.Text = "0";

            // 지불금액
            labelSummaryPayment.Text = "0";

            // 거스름돈
            labelSummaryChange.Text = "0";
        }

        /// <summary>
        /// Recomputes every total from the goods list and the order's discount and point fields,
        /// writes PAYMENT and DISCOUNT_AMOUNT back onto the order, and fills the labels.
        /// </summary>
        private void updateOrderTotal(QUADARIO.CydeNia.App.Model.Order order)
        {
            resetOrderTotal();

            if (order == null)
            {
                return;
            }

            int amount = (int)calculateTotalAmount(order.OrderGoodsList);
            int payment = (int)calculateTotalPayment(order.OrderGoodsList);
            // For example, 20,000 gross and 19,000 after the goods' own discounts gives 1,000
            // shown as the list discount.
            int discountAmount = amount - payment; // 자동 할인 금액
            int manualDiscountAmount = 0; // 수동 할인 금액
            int pointAmount = 0;
            int amountDue = _order.PaidAmount; // 입금 금액
            bool isManualDiscount = false;
            // When the order's payment or the order itself is split, the discount button is
            // disabled further down.
            bool finalCheck = QUADARIO.CydeNia.App.Payment.CPaymentMgr.IsPaymentSplit(_dao, _order.ORDER_NO) || OrderUtils.isSplitOrder_DB(_dao, _order.ORDER_NO);

            // A null goods list shows a quantity of 0.
            this.labelOrderListQuantity.Text = 
                (order.OrderGoodsList?.Sum(o => o.QUANTITY) ?? 0).ToString("#,##0");

            this.labelOrderListDiscount.Text = discountAmount.ToString("#,##0");
            this.labelOrderListPayment.Text = payment.ToString("#,##0");

            // 수동 할인
            if (order != null && order.DISCOUNT > 0)
            {
                // Type "W" takes DISCOUNT as a fixed amount, while type "%" takes it as a
                // percentage of the already auto-discounted payment.
                if (order.DISCOUNT_TYPE == "W")
                {
                    manualDiscountAmount = order.DISCOUNT;
                    payment -= order.DISCOUNT;
                    this.labelSummaryDiscountType.Text = "금액 할인";
                }
                else if (_order.DISCOUNT_TYPE == "%")
                {
                    // With a payment of 19,000 and DISCOUNT 10 this gives 1,900 and leaves 17,100;
                    // the cast drops any fraction.
                    manualDiscountAmount = (int)(payment * (order.DISCOUNT / 100.0f));
                    payment -= manualDiscountAmount;
                    this.labelSummaryDiscountType.Text = string.Format("{0}% 할인", order.DISCOUNT);
                }

                isManualDiscount = true;
            }
            // This is written even with no manual discount, so an earlier value is reset to 0.
            order.DISCOUNT_AMOUNT = manualDiscountAmount;
            // Points are taken off after the manual discount, so a percentage discount is never
            // applied to the points.
            if (order.MPAIDPOINT > 0)
            {
                pointAmount = order.MPAIDPOINT;
                payment -= order.MPAIDPOINT;
            }

            // Remaining payment is what is left after the automatic and manual discounts, points
            // and money already paid in; with amount 20,000, automatic 1,000, manual 2,000, points
            // 1,000 and 5,000 paid in, 11,000 is shown.
            int remainPayment = payment - amountDue;

            // PAYMENT keeps the auto discount, manual discount and points but not the amount paid
            // in, so it differs from the remaining payment shown in the summary by that amount.
            order.PAYMENT = payment;

            // 주문금액 
            this.labelSummaryTotalAmount.Text = amount.ToString("#,##0");

            // 할인금액
            this.labelSummaryDiscountAmount.Text = manualDiscountAmount.ToString("#,##0");

            // 포인트 금액
            this.labelSummaryPoint.Text = pointAmount.ToString("#,##0");

            // 입금금액(선수금)
            this.labelSummaryAmountDue.Text = amountDue.ToString("#,##0");

            // 지불금액
            this.labelSummaryPayment.Text = remainPayment.ToString("#,##0");

            buttonDiscount.Selected = isManualDiscount;
            buttonDiscount.Enabled = !finalCheck;
        }

        /// <summary>
        /// The steps keep this order: the list is filled first, then the totals rewrite PAYMENT and
        /// DISCOUNT_AMOUNT, and the customer display is refreshed last, after those fields are set.
        /// </summary>
        private void updateOrderGoodsList(V2OrderGoods ensureVisiblevOrderGoods = null, V2OrderGoodsOption ensureVisiblevOrderGoodsOption = null, bool ensureVisiblevOrderGoodsMemo = false)
        {
            fillOrderList(ensureVisiblevOrderGoods, ensureVisiblevOrderGoodsOption, ensureVisiblevOrderGoodsMemo);
            updateOrderTotal(_order);
            sendToCustomerDisplay();
        }

        /// <summary>
        /// Adds one goods line to _order, creating the order and its list when needed; it returns
        /// the line that was added or increased and scrolls the list to it.
        /// </summary>
        private V2OrderGoods doAddOrderMenu(V2OrderGoods v2OrderGoods)
        {
            if (v2OrderGoods == null || v2OrderGoods.goods == null)
            {
                return null;
            }

            if (_order == null)
            {
                // A new order starts in progress for cooking with serving and payment not yet
                // begun, and it is marked as a takeout order when IsTogoOrder is set.
                _order = new QUADARIO.CydeNia.App.Model.Order
                {
                    ORDER_TYPE_SUB = (IsTogoOrder ? TogoOrderType.T.ToString() : string.Empty),
                    COOKING_STATUS = "inProcess",
                    SERVING_STATUS = "inBefore",
                    PAYMENT_STATUS = "inBefore"
                };
            }

            if (_order.OrderGoodsList == null)
            {
                _order.OrderGoodsList = new List<V2OrderGoods>();
            }

            V2OrderGoods existedV2OrderGoods = null;
            // With this setting a click on a menu already in the order raises that line's quantity
            // instead of adding a new line.
            if (Settings.UseMenuClickToIncreaseOrderMenu)
            {
                // Candidates share the GOODS_ID and are on the same takeout side: takeout lines
                // are only merged with takeout lines, and other lines only with other lines.
                List<V2OrderGoods> orderGoods =

                    OrderUtils.isTogoOrder(v2OrderGoods.ORDER_TYPE_SUB) ?
                        _order.OrderGoodsList.Where(o => o.GOODS_ID.Equals(v2OrderGoods.GOODS_ID) && string.Compare(o.ORDER_TYPE_SUB, TogoOrderType.T.ToString()) == 0).ToList() :
                        _order.OrderGoodsList.Where(o => o.GOODS_ID.Equals(v2OrderGoods.GOODS_ID) && string.Compare(o.ORDER_TYPE_SUB, TogoOrderType.T.ToString()) != 0).ToList();

                // Goods without option categories merge with the first candidate; goods with
                // options merge only under the same-options setting.
                if (string.IsNullOrEmpty(v2OrderGoods.goods.goods_option_categories))
                {
                    existedV2OrderGoods = orderGoods?.FirstOrDefault();
                }
                else if (Settings.UseMenuClickToIncreaseOrderMenuSameOptions)
                {
                    if (orderGoods?.Count > 0)
                    {
                        if (v2OrderGoods.options?.Count > 0)
                        {
                            foreach (var o in orderGoods)
                            {
                                // A candidate matches when it has the same number of options and
                                // each of its options has a GOODS_OPTION_ID found among the new
                                // options, so 2 options {A,B} match {B,A}. A new line with no
                                // options never merges here.
                                if (o?.options?.Count > 0 && v2OrderGoods.options.Count == o.options.Count)
                                {
                                    foreach (var p in v2OrderGoods.options)
                                    {
                                        List<V2OrderGoodsOption> sameOptions = o.options.Where(x => v2OrderGoods.options.Count(y => string.Compare(x.GOODS_OPTION_ID, y.GOODS_OPTION_ID) == 0) > 0)?.ToList();
                                        if (o.options.Count == sameOptions?.Count)
                                        {
                                            existedV2OrderGoods = o;
                                            break;
                                        }
                                    }
                                }
                                if (existedV2OrderGoods != null) break;
                            }
                        }
                    }
                }
            }

            if (existedV2OrderGoods == null)
            {
                // A negative DISPLAY_ORDER means no position was set, so the line goes at the end;
                // with 3 lines already present it gets 3, and its options get the same value.
                if (v2OrderGoods.DISPLAY_ORDER < 0)
                {
                    v2OrderGoods.DISPLAY_ORDER = _order.OrderGoodsList.Count;
                    v2OrderGoods.options?.ForEach(o => o.DISPLAY_ORDER = v2OrderGoods.DISPLAY_ORDER);
                }
                if (v2OrderGoods.ORDER_ITEM_ID == null)
                {
                    v2OrderGoods.ORDER_ITEM_ID = ShortGuid.NewGuid().Value;
                }

                v2OrderGoods.calculate();
                _order.OrderGoodsList.Add(v2OrderGoods);

                // 정렬옵션 사용하는 경우 
                if (Settings.Data.operation_management.use_sort_order_goods) _order.OrderGoodsList.Sort(delegate (V2OrderGoods l, V2OrderGoods r) 
                {
                    int res = l.T_GOODS_DISPLAY_ORDER - r.T_GOODS_DISPLAY_ORDER;
                    if (res == 0) res = l.DISPLAY_ORDER - r.DISPLAY_ORDER;

                    return res;
                });

            }
            else if (StringUtils.isUse(v2OrderGoods.goods.goods_market_price_flag))
            {
                // Market-price goods add the quantity entered with the price, not just one.
                existedV2OrderGoods.QUANTITY += v2OrderGoods.QUANTITY;
                existedV2OrderGoods.calculate();
            }
            else
            {
                // Other goods go up by one, and only required options follow the line quantity; a
                // line at 2 with a required option goes to 3 and the option to 3, while optional
                // options keep their own quantity.
                existedV2OrderGoods.QUANTITY++;
                existedV2OrderGoods.options?.ForEach(o =>
                {
                    if (StringUtils.isUse(o.GOODS_OPTION_REQUIRED))
                    {
                        o.QUANTITY = existedV2OrderGoods.QUANTITY;
                        o.calcuate();
                    }
                });
                existedV2OrderGoods.calculate();
            }

            _isModifiedOrder = true;

            V2OrderGoods last = existedV2OrderGoods != null ? existedV2OrderGoods : v2OrderGoods;
            updateOrderGoodsList(last, last?.options?.LastOrDefault(), false);

            return last;
        }

        /// <summary>
        /// Turns a menu button item into a new order line; it returns null for non-TGoods items,
        /// for split-payment orders, for a cancelled price dialog, or when an exception is logged.
        /// </summary>
        private V2OrderGoods doAddOrderMenu(TOrderDisplayGoods tOrderDisplayGoods)
        {
            try
            {
                if (tOrderDisplayGoods?.Goods is TGoods tGoods)
                {
                    // 분할결제 된 주문은 추가할 수 없다.
                    if (this.CheckPaymentSplit(true)) return null;

                    V2OrderGoods vOrderGoods = OrderUtils.getDefaultNewOrderGoods(_order?.ORDER_NO, tOrderDisplayGoods, this.IsTogoOrder);
                    // A market-price item with a price of 0 needs its price and quantity entered
                    // first; a quantity below 1 cancels the add.
                    if (StringUtils.isUse(tGoods.goods_market_price_flag) && tGoods.goods_price == 0)
                    {
                        List<V2OrderGoods> existV2OrderGoodsList = _order?.OrderGoodsList?.Where(o => o.GOODS_ID.Equals(vOrderGoods.GOODS_ID)).ToList();
                        FormV2InputPrice f = new FormV2InputPrice(vOrderGoods, existV2OrderGoodsList);
                        if (f.ShowDialog(this) != DialogResult.OK) return null;
                        if (f.Quantity < 1) return null;

                        vOrderGoods.PRICE = f.Price;
                        vOrderGoods.QUANTITY = f.Quantity;
                    }

                    return doAddOrderMenu(vOrderGoods);
                }
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
            }

            return null;
        }

        /// <summary>
        /// Removes the line with the same ORDER_ITEM_ID and GOODS_ID, renumbers the remaining
        /// lines, and moves the focus to the neighbouring line.
        /// </summary>
        private void removeOrderGoods(V2OrderGoods v2OrderGoods)
        {
            if (v2OrderGoods == null || _order?.OrderGoodsList == null) return;

            // 2022.08.18 v2OrderGoods.GOODS_ID가 null 인 것을 확인했다. goods 테이블 데이터에 문제가 있음.
            V2OrderGoods found = _order.OrderGoodsList.Where(T => T.ORDER_ITEM_ID == v2OrderGoods.ORDER_ITEM_ID &&
                T.GOODS_ID.Equals(v2OrderGoods.GOODS_ID)).FirstOrDefault();
            
            if (found != null)
            {
                // This is the position just before the removed line; removing index 2 of 5 focuses
                // the line now at index 1, and removing index 0 gives -1, so the first line is
                // focused instead, or none if the list is empty.
                int idx = _order.OrderGoodsList.IndexOf(found) - 1;
                _order.OrderGoodsList.Remove(found);
                // The remaining lines are renumbered 0..n-1, so the DISPLAY_ORDER values stay
                // contiguous for the next append and for sorting.
                for(int i=0;i < _order.OrderGoodsList.Count;i++)
                {
                    var v2OrderGoodsReOrder = _order.OrderGoodsList.ElementAt(i);
                    if (v2OrderGoodsReOrder != null)
                    {
                        v2OrderGoodsReOrder.DISPLAY_ORDER = i;
                        v2OrderGoodsReOrder.options?.ForEach(o => o.DISPLAY_ORDER = v2OrderGoodsReOrder.DISPLAY_ORDER);
                    }
                }
                _isModifiedOrder = true;
                V2OrderGoods last = (idx >= 0 && _order.OrderGoodsList.Count > idx) ? _order.OrderGoodsList.ElementAt(idx) : _order.OrderGoodsList.FirstOrDefault();
                updateOrderGoodsList(last, null, false);
            }
        }

        /// <summary>
        /// Opens the editing dialogs for one line; split orders and lines whose status does not
        /// allow changes are left alone.
        /// </summary>
        private void modifyOrderGoods(V2OrderGoods v2OrderGoods)
        {
            if (_order == null || _order.OrderGoodsList == null) return;

            // 분할결제 주문은 수정불가.
            if (this.CheckSplitOrder_Modify()) return;
            if (!this.canModifyOrderGoodsStatus(v2OrderGoods)) return;

            // 2022.08.18 v2OrderGoods.GOODS_ID가 null 인 것을 확인했다. goods 테이블 데이터에 문제가 있음.
            V2OrderGoods found = _order.OrderGoodsList.Where(T => T.ORDER_ITEM_ID == v2OrderGoods.ORDER_ITEM_ID &&
                T.GOODS_ID.Equals(v2OrderGoods.GOODS_ID)).FirstOrDefault();
            if (found != null && found.goods != null)
            {
                DialogResult result;
                // Market-price goods first get the price dialog: cancelling ends the edit, and a
                // quantity below 1 removes the line. Otherwise the new price and quantity are
                // applied, and the detail dialog is still opened afterwards.
                if (StringUtils.isUse(found.goods.goods_market_price_flag))
                {
                    List<V2OrderGoods> existV2OrderGoodsList = _order.OrderGoodsList.Where(o => o.GOODS_ID.Equals(v2OrderGoods.GOODS_ID)).ToList(); // 전체임
                    FormV2InputPrice f = new FormV2InputPrice(found, existV2OrderGoodsList);
                    result = f.ShowDialog(this);
                    if (result != DialogResult.OK) return;
                    if (f.Quantity < 1)
                    {
                        removeOrderGoods(v2OrderGoods);
                        return;
                    }
                    else
                    {
                        found.PRICE = f.Price;
                        found.QUANTITY = f.Quantity;
                        found.calculate();
                        updateOrderGoodsList(v2OrderGoods, null, false);
                    }
                }

                MELTETIX.ModooPos.App.ui.popup.order.FormOrderGoodsDetail f1 = new MELTETIX.ModooPos.App.ui.popup.order.FormOrderGoodsDetail(found);
                result = f1.ShowDialog(this);

                // Only a dialog that reports changes leads to a redraw, and a quantity dropped
                // below 1 there removes the line instead.
                if (f1.NeedRefresh)
                {
                    if (found.QUANTITY < 1)
                    {
                        removeOrderGoods(found);
                        return;
                    }
                    else
                    {
                        updateOrderGoodsList(v2OrderGoods, null, false);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the first option of the matching line whose GOODS_OPTION_ID equals the given
        /// option, then recalculates the line; any exception is logged and the list is left as it
        /// was.
        /// </summary>
        private void removeOrderGoodsOption(V2OrderGoods orderGoods, V2OrderGoodsOption orderGoodsOption)
        {
            if (_order?.OrderGoodsList == null || orderGoods == null) return;

            try
            {
                // 2022.08.18 v2OrderGoods.GOODS_ID가 null 인 것을 확인했다. goods 테이블 데이터에 문제가 있음.
                var found = _order.OrderGoodsList.Where(T => T.isSameOrderWithoutOrderNo(orderGoods)).FirstOrDefault();
                var od = found?.options?.Where(o => string.Compare(o.GOODS_OPTION_ID, orderGoodsOption.GOODS_OPTION_ID) == 0).FirstOrDefault();
                if (od != null)
                {
                    found.options.Remove(od);
                    found.calculate();
                    updateOrderGoodsList(orderGoods, null, false);
                }
            }
            catch (System.Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Clears the memo of the matching line and recalculates it; if no line matches, nothing
        /// changes and the list is not redrawn.
        /// </summary>
        private void removeOrderGoodsMemo(V2OrderGoods orderGoods)
        {
            if (_order?.OrderGoodsList == null || orderGoods == null) return;

            try
            {
                // 2022.08.18 v2OrderGoods.GOODS_ID가 null 인 것을 확인했다. goods 테이블 데이터에 문제가 있음.
                var found = _order.OrderGoodsList.Where(T => T.isSameOrderWithoutOrderNo(orderGoods)).FirstOrDefault();
                if (found != null)
                {
                    found.ORDER_GOODS_MEMO = string.Empty;
                    found.calculate();
                    updateOrderGoodsList(orderGoods, null, false);
                }
            }
            catch (System.Exception e)
            {
                Log.Error(e);
            }
        }
    }
}
