/*
 * Answers status questions about orders, their goods and their options, builds serving-status
 * labels, sums alcohol quantities and delivery fees, and drives order detail display, order
 * editing and test-order cancellation. The cooking and serving checks have three levels: order,
 * then goods, then option. Each public wrapper fixes one status constant and passes the goods and
 * options flags down, and each level returns false as soon as its own status differs. Every public
 * helper catches exceptions, logs them and returns a fallback such as false, -99, null or the
 * caller's default. Editing and cancelling read and write through the DaoBaseCRM passed in, and
 * check GlobalValue for the POS mode, the main form and the device identity.
 */
using Newtonsoft.Json;
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using MELTETIX.ModooPos.App.baemin;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.order;
using MELTETIX.ModooPos.App.ui.popup.order;
using Settings = MELTETIX.ModooPos.App.common.Settings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.model.db;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;
using V2 = QUADARIO.CydeNia.App.V2;

namespace MELTETIX.ModooPos.App.common
{
    public partial class OrderUtils
    {
        #region orderGoods, orderGoodsOption, Order 조리중,조리완료,조리전 여부

        /// <summary>
        /// 조리상태가 지정된 상태 인지 확인
        /// options : true : orderGoodsOption 에 설정된 조리상태도 확인 (orderGoods.COOKING_STATUS 에 해당하는 조리상테를 가진 orderGoodsOption 만 확인하게 됨, 지정된 상태가 아니면 false 반환)
        ///           false : orderGoodsOption 의 조리상태는 확인하지 않음 (goodsNm 만 확인)
        /// </summary>
        private static bool isInCookingStatus(V2OrderGoods orderGoods, String status, bool options)
        {
            try
            {
                // The goods' own status must match before any option is examined. For example,
                // goods in INPROCESS with options [INPROCESS, INBEFORE], checked against
                // INPROCESS, return false at the second option. Goods with null or empty options
                // return true as soon as their own status matches.
                if (string.Compare(status, orderGoods.COOKING_STATUS) == 0)
                {
                    if (options)
                    {
                        var option_count = orderGoods.options?.Count ?? 0;  //null 예외처리
                        if (option_count > 0)
                        {
                            foreach (var option in orderGoods.options)
                            {
                                if (!isInCookingStatus(option, status))
                                {
                                    return false;
                                }
                            }
                        }
                    }

                    return true;
                }
            }
            catch (Exception e)
            {
                // Any exception is logged and the method falls through to false, so a failure
                // reads as "not in this status".
                Log.Error(e);
            }
            return false;
        }


        /// <summary>
        /// option 의 조리상태 확인
        /// </summary>
        private static bool isInCookingStatus(V2OrderGoodsOption orderGoodsOption, String status)
        {
            try
            {
                // This is the lowest level, and only the option's own COOKING_STATUS is compared.
                // With string.Compare, a null on one side matches only another null.
                return (string.Compare(status, orderGoodsOption.COOKING_STATUS) == 0);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// 조리전 여부
        /// true : 모든 조리품목 조리전
        /// false : 1개이상 "조리전" 이 아닌 상태
        /// </summary>
        public static bool isCookingBefore(Order order, bool goods = false, bool options = false)
        {
            try
            {
                // The goods and options flags pass through unchanged, so the caller decides how
                // deep below the order the INBEFORE check goes.
                return isInCookingStatus(order, OrderProduct.COOKING_STATUS.INBEFORE, goods, options);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// 조리전 여부
        /// true : 모든 조리옵션 조리전
        /// false : 1개이상 "조리전" 이 아닌 상태
        /// </summary>
        public static bool isCookingBefore(V2.Model.V2OrderGoods orderGoods, bool options)
        {
            try
            {
                // With options false, only the goods' own COOKING_STATUS is compared. With true,
                // every option must also be INBEFORE, and a goods without options passes on its
                // own status.
                return isInCookingStatus(orderGoods, OrderProduct.COOKING_STATUS.INBEFORE, options);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// 조리전 여부
        /// true : 조리전
        /// false : 조리전 아님
        /// </summary>
        public static bool isCookingBefore(V2.Model.V2OrderGoodsOption orderGoodsOption)
        {
            try
            {
                return isInCookingStatus(orderGoodsOption, OrderProduct.COOKING_STATUS.INBEFORE);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// 조리중 여부
        /// true : 모든 조리품목 조리중
        /// false : 1개이상 "조리중" 이 아닌 상태
        /// </summary>
        public static bool isInCooking(Order order, bool goods = false, bool options = false)
        {
            try
            {
                // This is the same order-level call as isCookingBefore, with the status fixed to
                // INPROCESS. Each goods and each option reached by the flags must also be
                // INPROCESS for a true result.
                return isInCookingStatus(order, OrderProduct.COOKING_STATUS.INPROCESS, goods, options);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// 조리중 여부
        /// true : 모든 조리옵션 조리중
        /// false : 1개이상 "조리중" 이 아닌 상태
        /// </summary>
        public static bool isInCooking(V2.Model.V2OrderGoods orderGoods, bool options)
        {
            try
            {
                // Example: goods in INPROCESS with one option still INBEFORE give true with
                // options false and false with options true.
                return isInCookingStatus(orderGoods, OrderProduct.COOKING_STATUS.INPROCESS, options);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// 조리중 여부
        /// true : 조리중
        /// false : 조리중 아님
        /// </summary>
        public static bool isInCooking(V2.Model.V2OrderGoodsOption orderGoodsOption)
        {
            try
            {
                return isInCookingStatus(orderGoodsOption, OrderProduct.COOKING_STATUS.INPROCESS);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }


        /// <summary>
        /// 조리완료 여부
        /// true : 모든 조리품목 조리완료
        /// false : 1개이상 "조리완료" 이 아닌 상태
        /// </summary>
        public static bool isCookingDone(Order order, bool goods = false, bool options = false)
        {
            try
            {
                // INCOMPLETE is the constant compared for "cooking done" at every level reached.
                return isInCookingStatus(order, OrderProduct.COOKING_STATUS.INCOMPLETE, goods, options);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// 조리완료 여부
        /// true : 모든 조리옵션 조리완료
        /// false : 1개이상 "조리완료" 이 아닌 상태
        /// </summary>
        public static bool isCookingDone(V2.Model.V2OrderGoods orderGoods, bool options)
        {
            try
            {
                // With options true, goods marked INCOMPLETE still return false while any option
                // has another cooking status.
                return isInCookingStatus(orderGoods, OrderProduct.COOKING_STATUS.INCOMPLETE, options);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// 조리완료 여부
        /// true : 조리완료
        /// false : 조리완료 아님
        /// </summary>
        public static bool isCookingDone(V2.Model.V2OrderGoodsOption orderGoodsOption)
        {
            try
            {
                return isInCookingStatus(orderGoodsOption, OrderProduct.COOKING_STATUS.INCOMPLETE);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        #endregion

        #region orderGoods Status

        /// <summary>
        /// 출고상태 label
        /// </summary>
        public static String getServingStatusDisplay(string SERVING_STATUS)
        {
            try
            {
                // Each of the three serving constants maps to a fixed label. Any other value falls
                // through to an empty string, as does an exception after it is logged.
                if (String.Compare(OrderProduct.SERVING_STATUS.INCOMPLETE, SERVING_STATUS) == 0) return "출고완료";
                if (String.Compare(OrderProduct.SERVING_STATUS.INPROCESS, SERVING_STATUS) == 0) return "출고중";
                if (String.Compare(OrderProduct.SERVING_STATUS.INBEFORE, SERVING_STATUS) == 0) return "출고전";
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// This is the order-level serving check: the order's own SERVING_STATUS must equal status
        /// first. With goods true, every entry of OrderGoodsList must match as well, each checked
        /// with the options flag. A null or empty goods list passes, so an order without goods is
        /// judged by its own status only.
        /// </summary>
        private static bool isInServingStatus(Order order, String status, bool goods = false, bool options = false)
        {
            try
            {
                if (String.Compare(status, order.SERVING_STATUS) == 0)
                {
                    // When goods is false, the options flag has no effect, because options are
                    // reached only through this goods loop.
                    if (goods)
                    {
                        var orderGoods_count = order.OrderGoodsList?.Count ?? 0;
                        if (orderGoods_count > 0)
                        {
                            foreach (var orderGoodsItem in order.OrderGoodsList)
                            {
                                if (!isInServingStatus(orderGoodsItem, status, options))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// This is the goods-level serving check. A mismatch on the goods itself returns false
        /// without looking at options, and with options true the first option that differs returns
        /// false.
        /// </summary>
        private static bool isInServingStatus(V2.Model.V2OrderGoods orderGoods, String status, bool options)
        {
            try
            {
                if (String.Compare(status, orderGoods.SERVING_STATUS) == 0)
                {
                    if (options)
                    {
                        var option_count = orderGoods.options?.Count ?? 0;
                        if (option_count > 0)
                        {
                            foreach (var option in orderGoods.options)
                            {
                                if (!isInServingStatus(option, status))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        private static bool isInServingStatus(V2.Model.V2OrderGoodsOption orderGoodsOption, String status)
        {
            try
            {
                // An option is compared only on its own SERVING_STATUS, with no further levels
                // below it.
                return (String.Compare(status, orderGoodsOption.SERVING_STATUS) == 0);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }


        /// <summary>
        /// 출고전 여부
        /// </summary>
        public static bool isServingBefore(Order order, bool goods = false, bool options = false)
        {
            try
            {
                // Example: isServingBefore(order, true, false) is true only if the order and every
                // one of its goods are INBEFORE, whatever the options hold.
                return isInServingStatus(order, OrderProduct.SERVING_STATUS.INBEFORE, goods, options);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        public static bool isServingBefore(V2.Model.V2OrderGoods orderGoods, bool options)
        {
            try
            {
                // With options false, only the goods' SERVING_STATUS decides. With true, each
                // option must also be INBEFORE.
                return isInServingStatus(orderGoods, OrderProduct.SERVING_STATUS.INBEFORE, options);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        public static bool isServingBefore(V2.Model.V2OrderGoodsOption orderGoodsOption)
        {
            try
            {
                return isInServingStatus(orderGoodsOption, OrderProduct.SERVING_STATUS.INBEFORE);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }


        /// <summary>
        /// 출고중 여부
        /// </summary>
        public static bool isInServing(Order order, bool goods = false, bool options = false)
        {
            try
            {
                // This is the order-level INPROCESS check, with goods and options flags working
                // the same way as in isServingBefore.
                return isInServingStatus(order, OrderProduct.SERVING_STATUS.INPROCESS, goods, options);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        public static bool isInServing(V2.Model.V2OrderGoods orderGoods, bool options)
        {
            try
            {
                return isInServingStatus(orderGoods, OrderProduct.SERVING_STATUS.INPROCESS, options);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        public static bool isInServing(V2.Model.V2OrderGoodsOption orderGoodsOption)
        {
            try
            {
                return isInServingStatus(orderGoodsOption, OrderProduct.SERVING_STATUS.INPROCESS);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }


        /// <summary>
        /// 출고완료 여부
        /// </summary>
        public static bool isServingDone(Order order, bool goods = false, bool options = false)
        {
            try
            {
                // INCOMPLETE marks "serving done"; the goods and options flags widen the check as
                // in the other wrappers.
                return isInServingStatus(order, OrderProduct.SERVING_STATUS.INCOMPLETE, goods, options);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        public static bool isServingDone(V2.Model.V2OrderGoods orderGoods, bool options)
        {
            try
            {
                return isInServingStatus(orderGoods, OrderProduct.SERVING_STATUS.INCOMPLETE, options);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        public static bool isServingDone(V2.Model.V2OrderGoodsOption orderGoodsOption)
        {
            try
            {
                return isInServingStatus(orderGoodsOption, OrderProduct.SERVING_STATUS.INCOMPLETE);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

		/// <summary>
		/// 주문내역에 주류 수량 합계 계산
		/// </summary>
		/// <param name="v2OrderGoodsList"></param>
		/// <returns></returns>
		public static int getAlcoholAmount(List<V2.Model.V2OrderGoods> v2OrderGoodsList)
        {
            // A null or empty list returns 0 before any summing takes place.
            if ((v2OrderGoodsList?.Count ?? 0) < 1)
            {
                return 0;
            }

            // Goods count when their own alcohol flag is in use, options when their linked goods'
            // flag is.
            var goodsAmount = v2OrderGoodsList?.Where(g => g?.goods?.goods_alcohol_flag != null && g.goods.goods_alcohol_flag.isUse()).Sum(g => g.AMOUNT) ?? 0;

            // Options are summed apart from goods and count whenever their own LinkGoods is
            // flagged, even when the parent goods is not flagged. Example: goods A (AMOUNT 2,
            // flagged) plus goods B (AMOUNT 1, not flagged) carrying an option of AMOUNT 3 whose
            // LinkGoods is flagged gives 2 + 3 = 5.
            var amountOption = 0;
            v2OrderGoodsList.ForEach(g => amountOption += g.options?.Sum(o => {
                // The "== true" turns the nullable result of the null-conditional isUse call into
                // a plain condition, so a missing LinkGoods counts as 0.
                if (o.LinkGoods?.goods_alcohol_flag != null && o.LinkGoods?.goods_alcohol_flag.isUse() == true)
                {
                    return o.AMOUNT;
                }
                return 0;
            }) ?? 0);

            return goodsAmount + amountOption;
        }
		#endregion

        #region 배민 라이더스 배달 호출 및 상태 여부
        /// <summary>
		/// 배민 라이널스 배달 호출 여부 
		/// </summary>
		public static bool isMateConnectDeliveryCall(MELTETIX.ModooPos.App.model.DeliveryAgencyCall deliveryAgencyCall)
        {
            try
            {
				// This returns true only when the call exists and its AGENCY equals
				// MateConnect.NAME exactly.
				return (deliveryAgencyCall != null && String.Compare(MELTETIX.ModooPos.App.mateConnect.MateConnect.NAME, deliveryAgencyCall.AGENCY) == 0);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        public static int getBaselDeliveryFee(Order order, int defaultValue = 0)
        {
            try
            {
                // A null BASE_DELIVERY_FEE yields defaultValue. A value that is set, including 0,
                // is returned as it is.
                return (order.BASE_DELIVERY_FEE == null ? defaultValue : order.BASE_DELIVERY_FEE.Value);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return defaultValue;
        }

        public static int getExtraDeliveryFee(Order order, int defaultValue = 0)
        {
            try
            {
                // EXTRA_DELIVERY_FEE follows the same rule: null gives defaultValue, and any
                // stored value is returned.
                return (order.EXTRA_DELIVERY_FEE == null ? defaultValue : order.EXTRA_DELIVERY_FEE.Value);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return defaultValue;
        }

        public static int? getTotalDeliveryFee(Order order)
        {
            try
            {
                // A total exists only when the base fee is set, and a missing extra fee counts as
                // 0. Example: base 3000 with no extra gives 3000, base 3000 with extra 500 gives
                // 3500, and a null base gives null even when an extra fee is stored.
                return (order.BASE_DELIVERY_FEE == null ? null : (int?)(order.BASE_DELIVERY_FEE.Value + order.EXTRA_DELIVERY_FEE.GetValueOrDefault(0)));
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return null;
        }

        public static int? getTotalDeliveryFee(Order order, int defaultValue)
        {
            try
            {
                // This reuses the nullable total and replaces only the null case with
                // defaultValue.
                var totalDeliveryFee = getTotalDeliveryFee(order);
                return totalDeliveryFee.HasValue ? totalDeliveryFee.Value :  defaultValue;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return null;
        }

        #endregion

        // 주문상세화면을 표시하는 함수
        public static int showOrderDetial(Order order, IWin32Window owner, String deliverManName = null)
		{
			// The checks run in a fixed order and the first match decides which form opens. A
			// Bmagent order never reaches the MateConnect check, and an order that is both togo
			// and delivery takes the togo branch. The return code tells the caller what was shown:
			// 20 Bmagent view, 10 MateConnect, 11 QR pure delivery, 5 kiosk, 4 receipt detail, 1
			// shop detail, 2 delivery detail. It returns -20 when the Bmagent view fails and -99
			// after an exception.
			try
			{
				#region 배민1 주문 여부
				// 배민1 주문
				if (OrderUtils.isBmagentOrder(order) == true)
				{
					var resultCode = BmagentUtils.showOrderDetail(order, true);
					// A negative code from BmagentUtils shows a warning that includes that code,
					// and returns -20 without opening any POS form.
					if(resultCode < 0)
					{
						ToastsManager.toastsWarning(String.Format("배민주문접수PC Lite 주문 상세화면을 표시 할 수 없습니다.({0})", resultCode), 10000);
						return -20;
					}
					return (1* 20);
				}
				#endregion


				#region  메이트커넥트 (배민라이더스) 주문
				// 메이트커넥트 (배민라이더스) 주문
				if (OrderUtils.isMateConnectOrder(order))
				{
					MELTETIX.ModooPos.App.mateConnect.model.MateOrdInfoData mateOrderInfoData = null;
					// Remote order info is fetched only when alwaysRequestOrderInfo is set or
					// isSalesDateMatch holds. Otherwise mateOrderInfoData stays null and the form
					// opens without it.
					if (MELTETIX.ModooPos.App.common.Settings.Data.MateConnect.alwaysRequestOrderInfo == true || isSalesDateMatch(order) == true)
					{
						mateOrderInfoData = MELTETIX.ModooPos.App.mateConnect.MateConnect.orderInfo(order.ORDER_NO_LINKED)?.data;
						// A failed lookup only warns, and the MateConnect form is still shown,
						// with null data.
						if (mateOrderInfoData == null)
						{
							ToastsManager.toastsWarning("MATE CONNECT 주문정보를 확인 할 수 없습니다.", 10000);
						}
					}

					// The using block disposes the modal form once ShowDialog returns, before the
					// code is returned.
					using (var theOrder = new FormShowOrderMateConnect(order, mateOrderInfoData, false))
					{
						theOrder.ShowDialog(owner);
					}
					return 10;
				}
				#endregion
				
				
				#region 순수배달인 QR주문
				// Both conditions must hold. A QR order that is not pure delivery goes on to the
				// later branches.
				if (OrderUtils.isOrderQR(order) == true && OrderUtils.isPureDeliveryOrder(order) == true)
				{
					// 순수배달인 QR 주문 확인 화면
					using (var theOrder = new FormShowReceiptDetail(order))
					{
						theOrder.ShowDialog(owner);
					}
					return 11;
				}
				#endregion
				

				#region 매장주문 && 포장주문
				//##정상적인 음식점의 경우 식사구분이 포장일 때 포장주문으로 request 하므로 매장 주문으로 판단해선 안됨.
				if(OrderUtils.isTogoOrder(order) == true)
				{
					//2022.12.08 : 키오스크 주문 -  매장주문 관련 판단 로직 추가
					//키오스크 주문에 대한 주문 확인 창
					if (isKioskOrder(order.ORDER_TYPE))
					{
						// Within the togo branch, kiosk orders are recognised first, so they get
						// the kiosk view and never the shop or receipt forms.
						using (var theOrder = new FormShowOrderKiosk(order))
						{
							theOrder.ShowDialog(owner);
						}
						return 5;
					}
					else if (isShopOrder(order.ORDER_TYPE) == true)
					{
						// 선결제 사용시 - 무조건 매장 주문 확인 화면
						if (MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_prepayment_order == true)
						{
							// 선결제 매장 주문 수신
							using (var theOrder = new FormShowReceiptDetail(order))
							{
								theOrder.ShowDialog(owner);
							}
							return 4;
						}
						else
						{
							// 선결제 사용 안함 - 테이블 현황에서 주문한 주문건에 대해서는 모주문 확인 화면
							using (var theOrder = new FormOrderShopDetail(order))
							{
								theOrder.ShowDialog(owner);
							}
							return 1;
						}
					}
					else
					{
						// home_order_dbclk_action 0 selects the shop detail form (code 1), and any
						// other value selects the receipt detail form (code 4). The same setting
						// decides the delivery, shop and fallback branches below.
						if (MELTETIX.ModooPos.App.common.Settings.Data.operation_management.home_order_dbclk_action == 0)
						{
							using (var theOrder = new FormOrderShopDetail(order))
							{
								theOrder.ShowDialog(owner);
							}
							return 1;
						}
						else
						{
							using (var theOrder = new FormShowReceiptDetail(order))
							{
								theOrder.ShowDialog(owner);
							}
							return 4;
						}
					}
				}
				#endregion
				
				
				#region 배달주문 && 포장주문
				// 모바일 앱 주문
				else if(isDeliveryOrder(order.ORDER_TYPE) == true)
				{
					// The delivery detail form is opened by ORDER_NO rather than by the Order
					// object, and a null deliverManName becomes an empty string.
					if (MELTETIX.ModooPos.App.common.Settings.Data.operation_management.home_order_dbclk_action == 0)
					{
						using (var theOrder = new FormOrderDeliveryDetail(order.ORDER_NO, deliverManName ?? string.Empty))
						{
							theOrder.ShowDialog(owner);
						}
						return 2;
					}
					else
					{
						using (var theOrder = new FormShowReceiptDetail(order))
						{
							theOrder.ShowDialog(owner);
						}
						return 4;
					}
				}
				#endregion
				
				#region 매장주문
				// 배달앱 주문이 아닌건에 대해서 확인 창 호출
				else if (isShopOrder(order.ORDER_TYPE) == true)
				{
					// 선결제 사용시 - 무조건 매장 주문 확인 화면
					if (MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_prepayment_order == true)
					{
						// 선결제 매장 주문 수신
						using (var theOrder = new FormShowReceiptDetail(order))
						{
							theOrder.ShowDialog(owner);
							// Returning inside the using block still disposes the form once
							// control leaves the block.
							return 4;
						}
					}
					else
					{
						// 선결제 사용 안함 - 테이블 현황에서 주문한 주문건에 대해서는 모주문 확인 화면
						if (MELTETIX.ModooPos.App.common.Settings.Data.operation_management.home_order_dbclk_action == 0)
						{
							using (var theOrder = new FormOrderShopDetail(order))
							{
								theOrder.ShowDialog(owner);
								return 1;
							}
						}
						else
						{
							using (var theOrder = new FormShowReceiptDetail(order))
							{
								theOrder.ShowDialog(owner);
								return 4;
							}
						}
					}
				}
				#endregion

				#region 키오스크
				//2022.12.08 : 키오스크 주문 -  매장주문 관련 판단 로직 추가
				else if (isKioskOrder(order.ORDER_TYPE) == true)
				{
					// This branch is reached only by kiosk orders that are not togo, since togo
					// kiosk orders were handled above.
					using (var theOrder = new FormShowOrderKiosk(order))
					{
						theOrder.ShowDialog(owner);
					}
					return 5;
				}
				#endregion

				#region 매장주문 && 포장주문 - fintech 통과 주문
				else
				{
					// 선결제 사용시 - 무조건 매장 주문 확인 화면
					if (MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_prepayment_order == true)
					{
						// Orders that match none of the earlier types are handled like shop
						// orders: with prepayment on, the receipt view opens, and otherwise the
						// double-click setting decides.
						using (var theOrder = new FormShowReceiptDetail(order))
						{
							theOrder.ShowDialog(owner);
						}
						return 4;
					}
					else
					{
						// 선결제 사용 안함 - 테이블 현황에서 주문한 주문건에 대해서는 모주문 확인 화면
						if (MELTETIX.ModooPos.App.common.Settings.Data.operation_management.home_order_dbclk_action == 0)
						{
							using (var theOrder = new FormOrderShopDetail(order))
							{
								theOrder.ShowDialog(owner);
								return 1;
							}
						}
						else
						{
							using (var theOrder = new FormShowReceiptDetail(order))
							{
								theOrder.ShowDialog(owner);
								return 4;
							}
						}
					}
				}
				#endregion
			}
			catch (Exception e)
			{
				// Only the message is logged. Any exception, including one raised while a form is
				// open, ends in -99.
				Log.Error(e.Message);
			}
			return -99;
		}

        // 주문상세화면을 표시하는 함수
        public static int showOrderDetial(DaoBaseCRM dao, String ORDER_NO, IWin32Window owner, String deliverManName = null)
        {
            try
            {
                // This loads the order by number through the DAO and delegates to the Order
                // overload. Any exception while loading or displaying ends in -99.
                var order = dao.SelectOrderByOrderID(ORDER_NO);
                return showOrderDetial(order, owner, deliverManName);
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }
            return -99;
        }

        /// <summary>
        /// Returns true when personal data should be hidden: for a null, completed or cancelled
        /// order, once privacyProtectionHour hours have passed since ORDER_DATE, and also when
        /// anything throws.
        /// </summary>
        public static bool isPrivacyProtection(Order order, Int32 privacyProtectionHour/*개인정보보호 처리 시간*/)
        {
            try
            {
                if (order == null) return true;
                if (isCompletedOrder(order) == true) return true;
                if (isCanceledOrder(order) == true) return true;
                // The comparison is strict. Example: an order placed at 10:00 with 3 hours is
                // protected from just after 13:00, not at 13:00 exactly.
                if ((DateTime.Now - order.ORDER_DATE.AddHours(privacyProtectionHour)).TotalSeconds > 0) return true;
                return false;
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
            }
            return true;
        }


        /// <summary>
        /// 주문내역 수정
        /// 수정모드로 샵앤오더 화면을 표시
        /// 메인포스 모드일 경우 이미 테이블이 잠겨 있는상태
        /// 오더POS 모드일 경우 수정 가능여부 판단 후,
        ///     false : 테이블 잠김을 해제할 수 없는 상태 (해제할 수 없는 상태로 확인되는 테이블이 CydeNia(메인포스) 의 정보와 다를 수 있음)
        ///     true : 수정모드로 샵앤오더는 표시, 테이블이 잠겨있으면 잠김을 해제, 테이블이 잠겨 있지 않으면 잠그기를 시도
        /// </summary>
        public static void editOrder(Form form, DaoBaseCRM dao, 
            String ORDER_NO, 
            Boolean replaceMainPosOrder /*오더POS 에서 메인POS 데이터 덮어쓰기 flag, true:덮어쓰기, false:변경하지않음*/
            )
        {
            // getOrder reads the current row, and a missing order ends the edit with no message.
            Order order = getOrder(dao, ORDER_NO);
            if (order == null)
            {
                return;
            }

            // These type flags are computed from the order as first read. They are not recomputed
            // after the replace step below.
            bool isShopSalesOrder = (isShopOrder(order) == true);                       //매장
            bool isDeliverySalesOrder = (isDeliveryOrder(order) == true);               //배달(포장)
            bool isPureDeliverySalesOrder = (isPureDeliveryOrder(order) == true);       //배달
			bool isTogoSalesOrder = (isTogoOrder(order) == true);						//포장

            bool isOrderKiosk = (isKioskOrder(order) == true);
			bool isQrOrder = (isOrderQR(order) == true);


			#region 주문수정 기능/수정기능 그룹별 처리
			// Kiosk orders and QR pure-delivery orders are refused before any table is touched, so
			// these exits have nothing to unlock.
			if (isOrderKiosk == true)
			{
				ToastsManager.toastsInformation("키오스크 주문은 수정 할 수 없습니다.");
				return;
			}

			if (isQrOrder == true && isPureDeliverySalesOrder == true)
			{
				ToastsManager.toastsInformation("연동된 배달 주문은 수정 할 수 없습니다.", 5 * StringUtils.SECONDS);
				return;
			}


			// lockedTable is set only when this method takes the lock itself in order POS mode.
			// The later failure paths release it through the main form. In main POS mode it stays
			// null and nothing is unlocked.
			TTable lockedTable = null;
			//순수 매장주문
			if (isPureShopOrder(order) == true)
			{
				// For pure shop orders, the table id is read from CUSTOMER_TEL_NUM and looked up
				// as a shop table. An unknown table stops the edit.
				String target_TABLE_ID = order.CUSTOMER_TEL_NUM;
				TTable targetTable = TableUtils.getShopTable(dao, target_TABLE_ID);

				if (targetTable == null)
				{
					ToastsManager.toastsWarning("테이블 정보를 확인 할 수 없습니다.\r\n해당 테이블 정보가 없습니다.", 10 * StringUtils.SECONDS);
					return;
				}

				// 메인포스 모드인 경우 POS 에서 주문 변경이므로, 테이블 잠김 상태에 대한 처리를 해준다.
				if (GlobalValue.IsMainPosMode == true)
				{
					// 포장 주문건이 아닌경우에만 테이블 잠금 처리를 수행한다.
					if (isTogoSalesOrder == false)
					{
						// 테이블이 잠겨있는 상태인지 확인
						LockTable lockTable = LockTableManage.getLockTable(targetTable.floor_id, targetTable.table_id);
						// In main POS mode, an existing lock is released only after the user
						// confirms. The table is not locked again by this method.
						if (lockTable != null)
						{
							if (DialogResult.Yes != MessageBox.AskYesNo(form, String.Format("이미 잠겨진 테이블입니다.\r\n({0}-{1})\r\n\r\n테이블 잠김을 해제 하시겠습니까?", lockTable.from_product_code, lockTable.from_device_id)))
							{
								return;
							}

							// 해재할 수 없는 상태 (CydeNia 의 테이블 잠김 모드 정보와 다를 수 있음)
							int resultRemoteClick = LockTableManage.removeLockTable(targetTable.floor_id, targetTable.table_id);
							// A negative result means the lock could not be released and the edit
							// stops; the local lock state may differ from CydeNia's.
							if (resultRemoteClick < 0)
							{
								ToastsManager.toastsInformation(String.Format("테이블 잠김을 해제 할 수 없습니다.\r\n{0}-{1}", lockTable.from_product_code, lockTable.from_device_id));
								return;
							}

							// 잠겨있던 정보를 해제를 한 경우 전송
							string targetDeviceId = GlobalValue.TableDevices?.Where(o => String.Compare(targetTable.table_id, o.table_id) == 0)?.FirstOrDefault()?.device_id;
							// The device bound to this table in GlobalValue.TableDevices, if any,
							// is told about the change through the main form. A table without a
							// device skips this step.
							if (String.IsNullOrEmpty(targetDeviceId) == false)
							{
								GlobalValue.FormMain?.sendLockTalbeToOrderTab(targetTable, targetDeviceId);
							}
						}
					}
				}
				else
				{
					// 현재 FORM 이 NULL 인 상태에서는 테이블을 잠글 수 없으므로 해제할 수 없는 상태 (CydeNia 의 테이블 잠김 모드 정보와 다를 수 있음)
					if(GlobalValue.FormMain == null)
					{
						ToastsManager.toastsInformation("메인 Form을 확인 할 수 없습니다.", 5 * StringUtils.SECONDS);
						return;
					}

					String failMsg = null;
					// The lock is taken under this POS's product code and device id. A negative
					// result shows failMsg and stops, with lockedTable still null.
					int resultCode = GlobalValue.FormMain.lockTalbe(targetTable, GlobalValue.ProductCode, GlobalValue.DEVICE_ID, out failMsg);
					if (resultCode < 0)
					{
						ToastsManager.toastsInformation(failMsg, 5 * StringUtils.SECONDS);
						return;
					}
					lockedTable = targetTable;
				}
			}

			// 오더POS 에서 메인POS 주문 덮어쓰기 기능
			if (GlobalValue.IsOrderPosMode == true && replaceMainPosOrder == true)
			{
				string replaceFailMsg;
				// Replacing the main POS order runs before the status check. If it fails, the
				// error is shown and the table locked above is released. If it succeeds, the order
				// is read again, so the status check and the edit form see the replaced data.
				int resultCode = OrderPosUtils.doReplacePlaceOrderRawWithGet(form, dao, null, null, order.ORDER_UUID, order.ORDER_NO, out replaceFailMsg);
				if (resultCode < 0)
				{
					ToastsManager.toastsError(replaceFailMsg);
					if (lockedTable != null) GlobalValue.FormMain.unlockTalbe(lockedTable, GlobalValue.ProductCode, GlobalValue.DEVICE_ID, out _);
					return;
				}
				order = getOrder(dao, ORDER_NO);
			}

            // 주문 상태 체크 참고 isOrderProcessing 함수
            if (isInProcessingOrder(order) == false)
            {
                // The status check uses the order as it stands after any replace. A finished or
                // cancelled order releases the lock taken here and stops.
                ToastsManager.toastsInformation("완료/취소된 주문은 수정 할 수 없습니다.", 5 * StringUtils.SECONDS);
                if (lockedTable != null) GlobalValue.FormMain.unlockTalbe(lockedTable, GlobalValue.ProductCode, GlobalValue.DEVICE_ID, out _);
                return;
            }
			#endregion 주문수정 기능/수정기능 그룹별 처리


			// The edit form gets the receipt type derived from the order and the display
			// categories. It opens modal over GlobalValue.FormMain, not over the form argument.
			FormOrder theForm = new FormOrder(null, getReceiptOfOrderType(order), GlobalValue.OrderDisplayMenus?.OrderDisplayCategoryList,  order)
			{
				CID = order.CUSTOMER_TEL_NUM,                           // 고객 번호 필요로 설정
				FormBorderStyle = FormBorderStyle.FixedDialog,
				Text = "",
				MaximizeBox = false,
				MinimizeBox = false,
				RequireAskPrint = true,                                 //영수증 취소/확인 요청메시지 표출 여부
				StartPosition = FormStartPosition.CenterParent,
			};
			// The form is not disposed here.
			theForm.ShowDialog(GlobalValue.FormMain);
        }


        //--------------------------
        // 테스트 주문 관련
        public static bool isTestOrder(Order order)
        {
            try
            {
                // A test order must be a kiosk or order-tab order whose ORDER_NO_SUB begins with
                // "TEST_ORDER_". An empty sub number never qualifies.
                return ((isKioskOrder(order) == true || isOrderTabOrder(order) == true) && String.IsNullOrEmpty(order.ORDER_NO_SUB) == false && order.ORDER_NO_SUB.IndexOf("TEST_ORDER_") == 0);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        public static int cancelTestOrderPayment(DaoBaseCRM dao, Order order, PaymentDetail payment, PaymentSplit paymentSplit)
        {
            try
            {
                // The test-payment check comes first and returns -10. The null check returns -11,
                // and an amount that cannot be parsed returns -12.
                if (isTestPayment(payment) == false)
                {
                    ToastsManager.toastsInformation("취소할 결제가 테스트 결제가 아닙니다.", 5 * StringUtils.SECONDS);
                    return -10;
                }
                if (payment == null)
                {
                    ToastsManager.toastsInformation("취소할 결제 정보를 확인 할 수 없습니다.", 5 * StringUtils.SECONDS);
                    return -11;
                }

                int paymentAmount;
                // APPROVAL_AMOUNT is stored as a string and must parse as an int. If it does not,
                // the method stops before any total changes.
                if (int.TryParse(payment.APPROVAL_AMOUNT, out paymentAmount) == false)
                {
                    ToastsManager.toastsWarning("결제 금액 정보를 확인 할 수 없습니다.", 10 * StringUtils.SECONDS);
                    return -12;
                }

                // The amount is subtracted from the matching payment bucket and from PAID. An
                // approval type that is not card, cash or fintech reduces only PAID. Example: PAID
                // 10000 and MPAIDCARD 10000 with a card payment of 4000 cancelled leaves both at
                // 6000.
                if (isApprovalTypeCard(payment.APPROVAL_TYPE))          // 카드
                {
                    order.MPAIDCARD = (order.MPAIDCARD - paymentAmount);
                }
                else if (isApprovalTypeCash(payment.APPROVAL_TYPE))     //현금
                {
                    order.MPAIDCASH = (order.MPAIDCASH - paymentAmount);
                }
                else if (isApprovalTypeFintech(payment.APPROVAL_TYPE))  //선결제
                {
                    order.MPAIDFINTECH = (order.MPAIDFINTECH - paymentAmount);
                }

                order.PAID = (order.PAID - paymentAmount);
                // Both totals are written before the payment row is marked cancelled. MPAIDSIMPLE
                // is written back unchanged.
                dao.updateRelatedPayment(order.ORDER_NO, null, null, order.PAID, null, null, null, null, null);
                dao.UpdateOrderInfo_Delivery_MultiPayment(order.ORDER_NO, order.MPAIDCASH, order.MPAIDCARD, order.MPAIDFINTECH, order.MPAIDSIMPLE);

                Hashtable data = new Hashtable()
                {
                    { "APPROVAL_CHANGE_TYPE", QUADARIO.CydeNia.App.Payment.PAYMENT_TYPE.APPROVAL_CANCEL },              // 승인 취소
                    { "PAYMENT_ID", payment.PAYMENT_ID },
                    { "CANCEL_PRODUCT_CODE", GlobalValue.ProductCode },
                    { "CANCEL_DEVICE_ID", String.Empty },
                    { "CANCEL_DEVICE_NO", String.Empty }
                };
                // The payment is marked as APPROVAL_CANCEL with this POS's product code and empty
                // device fields.
                dao.UpdateData("Payment.UpdateApprovalChangeType", data);

                // 분할 결제 승인 취소
                if (paymentSplit != null)
                {
                    // When a split is given, its cancel update is keyed by ORDER_NO and SPLIT_NO.
                    // PAYMENT_ID is added only when it is present.
                    Hashtable split = new Hashtable()
                    {
                        { "ORDER_NO", paymentSplit.ORDER_NO },
                        { "SPLIT_NO", paymentSplit.SPLIT_NO },
                    };
                    if (String.IsNullOrEmpty(paymentSplit.PAYMENT_ID) == false) split.Add("PAYMENT_ID", paymentSplit.PAYMENT_ID);
                    dao.UpdateData("PaymentSplit.Update_CancelPayment", split);
                }

                // Returns 0 on success. An exception is logged, shown as an error toast and
                // returns -99.
                return 0;
            }
            catch (Exception e)
            {
                Log.Error(e);
                ToastsManager.toastsError("cancelTestOrder : " + e.Message, 10 * StringUtils.SECONDS);
            }
            return -99;
        }

        public static int cancelTestOrder(DaoBaseCRM dao, Order order)
        {
            try
            {
                // Only orders that pass isTestOrder are cancelled. Anything else returns -10 with
                // no database change.
                if (isTestOrder(order) == false)
                {
                    ToastsManager.toastsInformation("취소할 주문이 테스트 주문이 아닙니다.", 5 * StringUtils.SECONDS);
                    return -10;
                }

                // Only payments that are not already cancelled are loaded. Those with
                // APPROVAL_TYPE 5 and an APPROVAL_CHANGE_TYPE other than 999 are first sent to
                // FinTechPaymentManager for an approval cancel.
                var payments = dao.SelectPaymentDetailList_ExcludeCancel(order.ORDER_NO)?.ToList();
                List<PaymentDetail> fintechPayments = payments?.Where(o => o.APPROVAL_TYPE == 5 && o.APPROVAL_CHANGE_TYPE != 999).ToList();
                if((fintechPayments?.Count ?? 0) > 0)
                {
                    foreach(var item in fintechPayments)
                    {
                        if(item.APPROVAL_TYPE == 5 && item.APPROVAL_CHANGE_TYPE != 999)
                        {
                            var cancelResult = MELTETIX.ModooPos.App.fintech.FinTechPaymentManager.doApprovalCancel(item);
                            // A negative error or a null result only raises a warning. The loop
                            // and the local cancellation carry on, so the order is still marked
                            // cancelled locally.
                            if(cancelResult.error < 0)
                            {
                                ToastsManager.toastsWarning(String.Format("{0} - {1}", cancelResult.error, cancelResult.message), 10 * StringUtils.SECONDS);
                            }

                            if(cancelResult.result == null)
                            {
                                ToastsManager.toastsWarning("선결제 승인 취소 정보를 확인 할 수 없습니다.", 10 * StringUtils.SECONDS);
                            }
                        }
                    }
                }

                // Every loaded payment, of any approval type, is then marked APPROVAL_CANCEL one
                // row at a time, using the same fields as in cancelTestOrderPayment.
                payments?.ForEach(p =>
                {
                    Hashtable data = new Hashtable()
                    {
                        { "APPROVAL_CHANGE_TYPE", QUADARIO.CydeNia.App.Payment.PAYMENT_TYPE.APPROVAL_CANCEL },       // 승인 취소
                        { "PAYMENT_ID", p.PAYMENT_ID },
                        { "CANCEL_PRODUCT_CODE", GlobalValue.ProductCode },
                        { "CANCEL_DEVICE_ID", String.Empty },
                        { "CANCEL_DEVICE_NO", String.Empty }
                    };
                    dao.UpdateData("Payment.UpdateApprovalChangeType", data);
                });

                // 결제 금액 처리
                dao.updateRelatedPayment(order.ORDER_NO, null, null,
                    0, 0, null, null, null, null);

                // 주문 처리
                dao.updateOrderStatusAll(order.ORDER_NO,
                    "C",
                    OrderProduct.COOKING_STATUS.INCANCEL, OrderProduct.SERVING_STATUS.INCANCEL,
                    OrderProduct.RE_REQUEST_STATUS.INCANCEL);

                // In main POS mode the update goes to CydeNia; otherwise it goes to the other
                // program, so the cancelled state reaches the other side either way.
                if (GlobalValue.IsMainPosMode == true)
                {
                    sendUpdatedOrder(order.ORDER_NO, null); //마이콜로 주문전송
                }
                else
                {
                    sendUpdateOrder(order.ORDER_NO, null);  //상대프로그램으로 주문전송
                }

                // Returns 0 once the update has been sent for the current mode. An exception
                // anywhere above is logged, shown and returns -99.
                return 0;
            }
            catch (Exception e)
            {
                Log.Error(e);
                ToastsManager.toastsError("cancelTestOrder : " + e.Message, 10 * StringUtils.SECONDS);
            }
            return -99;
        }
    }
}
