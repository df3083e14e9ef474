/*
 * Converts orders between the order-server shapes (OrderSheet, PlaceOrderData) and the POS shapes
 * (DeliveryAppOrderPaper, DeliveryAppOrder, Order), and reads or writes the goods, customer and
 * address rows those orders need. Static mappers turn numeric codes and single letters into enum
 * values, labels and codes, and back again. On the inbound path, convertDeliveryAppOrder calls
 * convertToDeliveryAppOrderPaper, which calls the per-field getters, and then wraps the paper.
 * Instance methods share one DaoBaseCRM; static overloads take the DAO as a parameter. Most
 * methods catch their own exceptions and return a fallback (None, an empty string, null or a
 * negative number), so callers must check the result rather than expect an exception.
 */
using log4net;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.orderServer;
using Newtonsoft.Json;
using shortid;
using shortid.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.OrderSheetProcess;
using QUADARIO.CydeNia.App.OrderSheetProcess.Model;
using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.orderServer
{
    /// <summary>
    /// Holds no state besides the DAO, so one instance can serve many orders; the static members
    /// need no instance.
    /// </summary>
    public class OrderServerOrderManager
    {
        /// <summary>
        /// Shared by every instance method that reads or writes goods, customers, addresses, orders
        /// and history; set once in the constructor and never replaced.
        /// </summary>
        private DaoBaseCRM _dao = null;

        /// <summary>
        /// Length passed to ShortId when getOrderNumber has to make up an order number because the
        /// sheet carries none.
        /// </summary>
        private const Int32 _orderNumberLength = 16;

        /// <summary>
        /// Large-category goods code used to look up the last goods code and the next display
        /// index, and copied onto each DeliveryAppOrder; nextMyBellGoodsCode falls back to a code
        /// that starts with these same three digits.
        /// </summary>
        private const String _GOODS_GUBUN_CODE_L = "920";

        public OrderServerOrderManager()
        {
            this._dao = new DaoBaseCRM();
        }

        /// <summary>
        /// Overload for OrderSheet; the string overload below maps the one-letter ORDER_TYPE codes
        /// instead.
        /// </summary>
        public static DeliveryAppOrderPaper.OrderType getOrderType(OrderSheet orderSheet)
        {
            try
            {
                // The order_from check comes first, so a sheet from "order_kiosk" (compared
                // case-insensitively) is a Kiosk order even when order_type says 1 or 2. Otherwise
                // 1 is Shop, 2 is Delivery and 3 is Kiosk. Any other value, or a null sheet (its
                // NullReferenceException is caught and logged), yields None.
                if (String.Compare(orderSheet.order_from, "order_kiosk", true) == 0)
                    return DeliveryAppOrderPaper.OrderType.Kiosk;
                else if (orderSheet.order_type == 1) return DeliveryAppOrderPaper.OrderType.Shop;
                else if (orderSheet.order_type == 2) return DeliveryAppOrderPaper.OrderType.Delivery;
                else if (orderSheet.order_type == 3) return DeliveryAppOrderPaper.OrderType.Kiosk;
            }
            catch (Exception ex)
            {
                Log.Error("OrderServerOrderManager", ex);
            }
            return DeliveryAppOrderPaper.OrderType.None;
        }

        /// <summary>
        /// Inverse of the numeric mapping in getOrderType(OrderSheet): "S" gives 1, "D" gives 2 and
        /// "K" gives 3. The comparison is case-sensitive, so "s" falls through to 0, and so do null
        /// and any other letter.
        /// </summary>
        public static Int32 getPlaceOrderOrderType(String ORDER_TYPE)
        {
            try
            {
                if (String.Compare("S", ORDER_TYPE) == 0) return 1;
                else if (String.Compare("D", ORDER_TYPE) == 0) return 2;
                else if (String.Compare("K", ORDER_TYPE) == 0) return 3;
            }
            catch (Exception ex)
            {
                Log.Error("OrderServerOrderManager", ex);
            }
            return 0;
        }

        /// <summary>
        /// Maps the enum to the one-letter code that getOrderType(String) reads back; None, and any
        /// value without a case, gives an empty string. Delivery, for example, becomes "D" and then
        /// turns back into Delivery.
        /// </summary>
        public static String getORDER_TYPE(DeliveryAppOrderPaper.OrderType orderType)
        {
            try
            {
                switch (orderType)
                {
                    case DeliveryAppOrderPaper.OrderType.Delivery: return "D";
                    case DeliveryAppOrderPaper.OrderType.Shop:return "S";
                    case DeliveryAppOrderPaper.OrderType.Kiosk: return "K";
                    default:break;
                }
            }
            catch(Exception e)
            {

            }
            return string.Empty;
        }

        /// <summary>
        /// Reverse of getORDER_TYPE. The compare is case-sensitive, and null or an unknown letter
        /// yields None.
        /// </summary>
        public static DeliveryAppOrderPaper.OrderType getOrderType(String ORDER_TYPE)
        {
            try
            {
                if (String.Compare("D", ORDER_TYPE) == 0) return DeliveryAppOrderPaper.OrderType.Delivery;
                else if (String.Compare("S", ORDER_TYPE) == 0) return DeliveryAppOrderPaper.OrderType.Shop;
                else if (String.Compare("K", ORDER_TYPE) == 0) return DeliveryAppOrderPaper.OrderType.Kiosk;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
            return DeliveryAppOrderPaper.OrderType.None;
        }

        /// <summary>
        /// Builds the label shown for an order type. The sub type is checked first, so a Delivery
        /// or Kiosk order whose sub type is Togo shows the takeout label, not its own.
        /// </summary>
        public static String getDisplayOrderType(DeliveryAppOrderPaper.OrderType orderType, DeliveryAppOrderPaper.OrderTypeSub orderTypeSub)
        {
            try
            {
                if (orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.Togo) return "포장";
                else if (orderType == DeliveryAppOrderPaper.OrderType.Delivery) return "배달";
                else if (orderType == DeliveryAppOrderPaper.OrderType.Kiosk) return "키오스크";
                else if (orderType == DeliveryAppOrderPaper.OrderType.Shop) return "매장";
            }
            catch (Exception ex)
            {
            }
            return String.Empty;
        }

        /// <summary>
        /// Formats the store request and the delivery request for display, putting the prefix
        /// before each one.
        /// </summary>
        public static String getDisplayRequestMemo(MELTETIX.ModooPos.App.model.orderServer.PlaceOrderData placeOrder, string prefix = "")
        {
            try
            {
                // When both requests are present they are joined on two lines, each with the
                // prefix. With prefix "> ", store "no onion" and delivery "ring bell", the result
                // is "> 매장요청 사항 : no onion\r\n> 배달요청 사항 : ring bell".
                if (String.IsNullOrEmpty(placeOrder?.customer_request_store) == false)
                {
                    if (String.IsNullOrEmpty(placeOrder?.customer_request_delivery) == false)
                    {
                        return string.Format("{0}매장요청 사항 : {1}\r\n{2}배달요청 사항 : {3}", prefix, placeOrder.customer_request_store, prefix, placeOrder.customer_request_delivery);
                    }
                }

                // Only one request is present here. A null placeOrder reaches this line, throws,
                // and the catch returns an empty string.
                if (String.IsNullOrEmpty(placeOrder.customer_request_store) == false) return string.Format("{0}매장요청 사항 : {1}", prefix, placeOrder.customer_request_store);
                else if (String.IsNullOrEmpty(placeOrder.customer_request_delivery) == false) return string.Format("{0}배달요청 사항 : {1}", prefix, placeOrder.customer_request_delivery);
            }
            catch (Exception ex)
            {
            }
            return String.Empty;
        }

        /// <summary>
        /// Only order_type_detail 1 counts as Togo; any other value, or a null sheet, is None.
        /// </summary>
        public static DeliveryAppOrderPaper.OrderTypeSub getOrderTypeSub(OrderSheet orderSheet)
        {
            try
            {
                if (orderSheet.order_type_detail == 1) return DeliveryAppOrderPaper.OrderTypeSub.Togo;
            }
            catch (Exception ex)
            {
                Log.Error("OrderServerOrderManager", ex);
            }
            return DeliveryAppOrderPaper.OrderTypeSub.None;
        }
        /// <summary>
        /// The PlaceOrderData overload also treats a dining_location of exactly "TakeOut" as Togo,
        /// which is the value getPlaceOrderDiningLocation writes for takeout orders. C# overload
        /// resolution picks this overload over the OrderSheet one when it is called with a
        /// PlaceOrderData.
        /// </summary>
        public static DeliveryAppOrderPaper.OrderTypeSub getOrderTypeSub(MELTETIX.ModooPos.App.model.orderServer.PlaceOrderData placeOrder)
        {
            try
            {
                if (placeOrder.order_type_detail == 1) return DeliveryAppOrderPaper.OrderTypeSub.Togo;

                if (String.Compare("TakeOut", placeOrder.dining_location) == 0) return DeliveryAppOrderPaper.OrderTypeSub.Togo;

            }
            catch (Exception ex)
            {
                Log.Error("OrderServerOrderManager", ex);
            }
            return DeliveryAppOrderPaper.OrderTypeSub.None;
        }

        /// <summary>
        /// Inverse of getOrderTypeSub for outbound orders: a takeout sub type gives 1, and anything
        /// else (or an exception inside OrderUtils) gives 0.
        /// </summary>
        public static Int32 getPlaceOrderOrderTypeDetail(String ORDER_TYPE_SUB)
        {
            try
            {
                if (OrderUtils.isTogoOrder(ORDER_TYPE_SUB)) return 1;

            }
            catch (Exception ex)
            {
                Log.Error("OrderServerOrderManager", ex);
            }
            return 0;
        }

        /// <summary>
        /// Sheet type 1 is a new order and 2 a cancellation; other values give None.
        /// </summary>
        public static DeliveryAppOrderPaper.OrderPaperType getOrderPaperType(OrderSheet orderSheet)
        {
            try
            {
                if (orderSheet.sheet_type == 1) return DeliveryAppOrderPaper.OrderPaperType.New;
                else if (orderSheet.sheet_type == 2) return DeliveryAppOrderPaper.OrderPaperType.Cancel;
            }
            catch (Exception ex)
            {
                Log.Error("OrderServerOrderManager", ex);
            }
            return DeliveryAppOrderPaper.OrderPaperType.None;
        }


        /// <summary>
        ///마이콜 2 결제수단 구분 1 배달결제 2 카드결제 3 현금결제 4 선결재 5 무료 
        ///원포인트 1 선결제 2 주문시 결제(점주카드) 3 주문시 결제(배달비대납 점주카드) 4 주문시 결제(고객카드) 5 주문 시 결제(배달비대납 고객카드)
        /// </summary>
        public static Int32 getPlaceOrderOrderPay(Order order)
        {
            try
            {
                if (OrderUtils.isOrderPayTypePrepay(order) || OrderUtils.isStatusInCompletePayment(order)) return 1;
                else if (String.Compare("P", order.PAYMENT_METHOD) == 0) return 1;
                else if (String.Compare("C", order.PAYMENT_METHOD) == 0) return 2;
                else if (String.Compare("S", order.PAYMENT_METHOD) == 0) return 3;
                else if (String.Compare("I", order.PAYMENT_METHOD) == 0) return 4;
                else if (String.Compare("F", order.PAYMENT_METHOD) == 0) return 5;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return 0;
        }

        public static DeliveryAppOrderPaper.Payment getPayment(OrderSheet orderSheet)
        {
            try
            {
                // Only order_pay values 1 to 3 have an enum value here; 0, 4, 5 and any other
                // number give None.
                if (orderSheet.order_pay == 1) return DeliveryAppOrderPaper.Payment.Prepayment;
                else if (orderSheet.order_pay == 2) return DeliveryAppOrderPaper.Payment.Card;
                else if (orderSheet.order_pay == 3) return DeliveryAppOrderPaper.Payment.Cash;
            }
            catch (Exception ex)
            {
                Log.Error("OrderServerOrderManager", ex);
            }
            return DeliveryAppOrderPaper.Payment.None;
        }

        /// <summary>
        ///마이콜 주문상태 (W : 결제 대기 삭제, D : 배차, F : 조리완료, P : 배달중, T : 배달완료, C : 주문취소) 
        ///원포인트 (inProcess: 진행, inComplete: 조리완료, inCancel: 주문취소)
        /// </summary>
        public static String getPlaceOrderOrderStaus(String ORDER_STAUS)
        {
            try
            {
                // "S" and "D" both map to inProcess. Letters that have no branch here, and null,
                // give an empty string.
                if (String.Compare("S", ORDER_STAUS) == 0) return "inProcess";
                else if (String.Compare("D", ORDER_STAUS) == 0) return "inProcess";
                else if (String.Compare("F", ORDER_STAUS) == 0) return "inComplete";
                else if (String.Compare("C", ORDER_STAUS) == 0) return "inCancel";
            }
            catch (Exception ex)
            {
                Log.Error("getPlaceOrderOrderStaus", ex);
            }
            return String.Empty;
        }

        public static String getPlaceOrderOrderFrom(QUADARIO.CydeNia.App.Model.Order order)
        {
            try
            {
                // The delivery check comes first, and a delivery order always reports the product
                // code even when ORDER_FROM is set. Shop and kiosk orders keep their own
                // ORDER_FROM and fall back to the product code only when it is empty. An order of
                // none of the three types gives an empty string.
                if (OrderUtils.isDeliveryOrder(order))
                {
                    return GlobalValue.ProductCode;
                }
                else if (OrderUtils.isShopOrder(order))
                {
                    if (string.IsNullOrEmpty(order.ORDER_FROM))
                    {
                        return GlobalValue.ProductCode;
                    }
                    else
                    {
                        return order.ORDER_FROM;
                    }
                }
                else if (OrderUtils.isKioskOrder(order))
                {
                    if (string.IsNullOrEmpty(order.ORDER_FROM))
                    {
                        return GlobalValue.ProductCode;
                    }
                    else
                    {
                        return order.ORDER_FROM;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("getPlaceOrderOrderStaus", ex);
            }
            return String.Empty;
        }

        public static String getPlaceOrderName(QUADARIO.CydeNia.App.Model.Order order)
        {
            try
            {
                // Computed once because every branch below uses it: a takeout order takes the
                // takeout label in place of its type label.
                bool isTogoOrder = OrderUtils.isTogoOrder(order);
                if (OrderUtils.isDeliveryOrder(order))
                {
                    if (string.IsNullOrEmpty(order.ORDER_FROM))
                    {
                        // A delivery order with no ORDER_FROM shows the customer phone, formatted
                        // by StringUtils.toPhoneNumFormat. The kiosk branch below uses the raw
                        // CUSTOMER_TEL_NUM without formatting.
                        return string.Format("{0}({1})", isTogoOrder ? "포장" : "배달", StringUtils.toPhoneNumFormat(order.CUSTOMER_TEL_NUM));
                    }
                    else
                    {
                        return string.Format("{0}({1})", isTogoOrder ? "포장" : "배달", order.ORDER_FROM);
                    }
                }
                else if (OrderUtils.isShopOrder(order))
                {
                    // For a shop order that is not takeout, the value in parentheses joins the two
                    // address fields with a dash: address 1 "A" and address 2 "3" give "매장(A-3)".
                    // A takeout shop order always gives "포장(매장)".
                    var s =string.Format("{0}({1})", isTogoOrder ? "포장" : "매장", isTogoOrder ? "매장" : order.CUSTOMER_ADDRESS_1 + "-" + order.CUSTOMER_ADDRESS_2);
                    return s;
                }
                else if (OrderUtils.isKioskOrder(order))
                {
                    if (string.IsNullOrEmpty(order.ORDER_FROM))
                    {
                        return string.Format("{0}({1})", isTogoOrder ? "포장" : "키오스크", order.CUSTOMER_TEL_NUM);
                    }
                    else
                    {
                        return string.Format("{0}({1})", isTogoOrder ? "포장" : "키오스크", order.ORDER_FROM);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("getPlaceOrderOrderStaus", ex);
            }
            return String.Empty;
        }

        public static String getPlaceOrderDiningLocation(QUADARIO.CydeNia.App.Model.Order order)
        {
            try
            {
                // Takeout is checked before the order type, so a takeout delivery order yields
                // "TakeOut", not "Delivery". getOrderTypeSub(PlaceOrderData) reads this same
                // string back as Togo.
                if (OrderUtils.isTogoOrder(order)) return "TakeOut";
                else if (OrderUtils.isDeliveryOrder(order)) return "Delivery";
                else if (OrderUtils.isShopOrder(order) || OrderUtils.isKioskOrder(order)) return "EatIn";
            }
            catch (Exception ex)
            {
                Log.Error("getPlaceOrderOrderStaus", ex);
            }
            return String.Empty;
        }

        public static string getRequest(OrderSheet orderSheet)
        {
            // Starts empty so that a sheet with no requests, or a null sheet (the exception is
            // caught), returns "" and not null.
            var request = string.Empty;
            try
            {

                if (String.IsNullOrEmpty(orderSheet.customer_request_store) == false) request += orderSheet.customer_request_store;
                // The newline is added only when a store request came before. Store "A" and
                // delivery "B" give "A" + NewLine + "B"; delivery "B" alone gives "B" with no
                // leading newline.
                if (String.IsNullOrEmpty(orderSheet.customer_request_delivery) == false)
                {
                    if (String.IsNullOrEmpty(request) == false)
                    {
                        request += Environment.NewLine;
                    }
                    request += orderSheet.customer_request_delivery;
                }
            }
            catch (Exception ex)
            {
                Log.Error("OrderServerOrderManager", ex);
            }
            return request;
        }

        /// <summary>
        /// 주문번호
        /// </summary>
        public static String getOrderNumber(OrderSheet orderSheet)
        {
            try
            {
                // A new random 16-character id is made on each call when order_id is empty, so two
                // calls for the same sheet give different numbers. Callers must call this once and
                // keep the value, as convertToDeliveryAppOrderPaper does.
                return String.IsNullOrEmpty(orderSheet.order_id) ? ShortId.Generate(new GenerationOptions(false, true, _orderNumberLength)) : orderSheet.order_id;
            }
            catch (Exception ex)
            {
                Log.Error("OrderServerOrderManager", ex);
            }
            return String.Empty;
        }

        /// <summary>
        /// 업체 주문번호
        /// </summary>
        public static String getOrderNumberSub(OrderSheet orderSheet)
        {
            try
            {
                // Returns order_id_2 as it stands, or an empty string when it is missing or the
                // sheet is null.
                if (String.IsNullOrEmpty(orderSheet.order_id_2) == false) return orderSheet.order_id_2;
            }
            catch (Exception ex)
            {
                Log.Error("OrderServerOrderManager", ex);
            }
            return String.Empty;
        }


        public static String getTogoNumberDisplayText(OrderSheet orderSheet)
        {
            try
            {
                // Produces text only for a takeout sheet that has an order_id_2; for every other
                // sheet the result is an empty string.
                if (OrderServerOrderManager.getOrderTypeSub(orderSheet) == DeliveryAppOrderPaper.OrderTypeSub.Togo)
                {
                    if (String.IsNullOrEmpty(orderSheet.order_id_2) == false) return "포장번호 : " + orderSheet.order_id_2;
                }
            }
            catch (Exception ex)
            {
                Log.Error("OrderServerOrderManager", ex);
            }
            return String.Empty;
        }

        public static String getTogoNumberDisplayText(PlaceOrderData placeOrder)
        {
            try
            {
                // Accepts a "TakeOut" dining_location on its own as well as the sub type from
                // getOrderTypeSub, so either signal lets order_id_2 through.
                if (OrderServerOrderManager.getOrderTypeSub(placeOrder) == DeliveryAppOrderPaper.OrderTypeSub.Togo || String.Compare("TakeOut", placeOrder.dining_location) == 0)
                {
                    if (String.IsNullOrEmpty(placeOrder.order_id_2) == false) return "포장번호 : " + placeOrder.order_id_2;
                }
            }
            catch (Exception ex)
            {
                Log.Error("OrderServerOrderManager", ex);
            }
            return String.Empty;
        }

        public static List<DeliveryAppMenu> getOrderMenu(OrderSheet orderSheet)
        {
            // Created before the try, so an exception part way through still returns the items
            // converted so far, not null.
            List<DeliveryAppMenu> listMenu = new List<DeliveryAppMenu>();
            try
            {

                if (orderSheet.order_detail != null && orderSheet.order_detail.Count > 0)
                {
                    orderSheet.order_detail.ForEach(o =>
                    {
                        // Left null, not empty, when the item has no options, so consumers of
                        // subMenu must check for null.
                        List<DeliveryAppSubMenu> subMenu = null;
                        if (o.options != null && o.options.Count > 0)
                        {
                            subMenu = new List<DeliveryAppSubMenu>();
                            o.options.ForEach(s =>
                            {
                                subMenu.Add(new DeliveryAppSubMenu()
                                {
                                    name = s.name, quantity = s.quantity, price = s.price
                                });
                            });
                        }
                        listMenu.Add(new DeliveryAppMenu()
                        {
                            name = o.name, quantity = o.quantity, price = o.price, amount = o.amount, subMenu = subMenu
                        });
                    });
                }
            }
            catch (Exception ex)
            {
                Log.Error("OrderServerOrderManager", ex);
            }
            return listMenu;
        }

        public static DeliveryAppOrderPaper convertToDeliveryAppOrderPaper(MELTETIX.ModooPos.App.model.orderServer.Request request, MELTETIX.ModooPos.App.model.orderServer.PlaceOrderData placeOrder)
        {
            try
            {
                // placeOrder 가 null 인경우, OrderSheet 객체를 생성할 수 없으므로 null return
                if (placeOrder == null)
                {
                    return null;
                }

                DeliveryAppOrderPaper.OrderTypeSub orderTypeSub = OrderServerOrderManager.getOrderTypeSub(placeOrder);
                // A togo order without a customer phone uses the orderer's name as the phone;
                // every other order uses the customer phone as sent.
                var phone = String.IsNullOrEmpty(placeOrder.customer_phone) && orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.Togo ? placeOrder.name : placeOrder.customer_phone;
                var togoNumber = getOrderNumberSub(placeOrder);
                
                // Most fields come from the OrderSheet-based getters, which take placeOrder
                // directly, while the sub type and takeout number come from the PlaceOrderData
                // overloads. A null request throws at request.from_product_code, and the catch
                // returns null.
                return new DeliveryAppOrderPaper()
                {
                    rawData = null,
                    deliveryApp = placeOrder.name,
                    deliveryAppSub = String.Empty,
                    appOrderCompany = request.from_product_code,
                    orderType = OrderServerOrderManager.getOrderType(placeOrder), // 주문타입('배달', '매장', '키오스크')
                    orderTypeSub = orderTypeSub,
                    orderPaperType = OrderServerOrderManager.getOrderPaperType(placeOrder), // 신규, 삭제
                    payment = OrderServerOrderManager.getPayment(placeOrder), // 결제수단(앱선결제, 카드결제, 현금결제)
                    request = OrderServerOrderManager.getRequest(placeOrder), // 요청사항 1
                    requestShop = placeOrder.customer_request_store, // 요청사항 1
                    requestDelivery = placeOrder.customer_request_delivery,
                    orderNumber = OrderServerOrderManager.getOrderNumber(placeOrder), // 주문번호
                    orderNumberSub = togoNumber, // 업체주문번호                    
                    orderTogoNumber = orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.Togo ? togoNumber : string.Empty,
                    orderSerialNumber = orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.Togo ? togoNumber : string.Empty,
                    orderDateTime = placeOrder.order_datetime, // 주문일자
                    orderStore = placeOrder.order_store, // 가게명
                    landLotBasedAddress = String.IsNullOrEmpty(placeOrder.address_jibun) && orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.Togo ? getTogoNumberDisplayText(placeOrder) : placeOrder.address_jibun, //배달주소
                    roadNameAddress = placeOrder.address_road, //  배달주소(도로명)
                    phone = phone, //전화번호
                    listMenu = OrderServerOrderManager.getOrderMenu(placeOrder),
                    // 메뉴
                    amount = placeOrder.order_amount
                };
            }
            catch (Exception ex)
            {
                Log.Error("OrderServerOrderManager", ex);
            }
            return null;
        }

        public static DeliveryAppOrder convertDeliveryAppOrder(MELTETIX.ModooPos.App.model.orderServer.Request request, MELTETIX.ModooPos.App.model.orderServer.PlaceOrderData placeOrder)
        {
            try
            {
                // placeOrder 가 null 인경우, OrderSheet 객체를 생성할 수 없으므로 null return
                if (placeOrder == null)
                {
                    return null;
                }

                // The paper is built first because the order's type and sub type are copied from
                // it; a null paper, whether from bad input or a caught exception, stops the
                // conversion with null.
                var customerOrder = OrderServerOrderManager.convertToDeliveryAppOrderPaper(request, placeOrder);
                if (customerOrder == null) return null;
                return new DeliveryAppOrder(request.from_product_code)
                {
                    appOrderCompany = request.from_product_code,
                    GOODS_GUBUN_CODE_L = OrderServerOrderManager._GOODS_GUBUN_CODE_L,
                    PREPAIDCMPCODE = placeOrder.prepaid_code, // 선결제 PG사
                    orderType = customerOrder.orderType,
                    orderTypeSub = customerOrder.orderTypeSub,

                    timeout = 0, // 접수 타임아웃  (초, 이 값은 0과 999사이 값을 지원한다. 값이 0 이면 영구히 화면에 머물게 됨)
                    customer = customerOrder, // 고객 주문서
                    store = null, // 매장 주문서
                };
            }
            catch (Exception ex)
            {
                Log.Error("OrderSheetOrder", ex);
            }
            return null;
        }

        private Boolean isNormalPhone(String phone)
        {
            try
            {
                // Removes dashes and trims before testing. "010-1234-5678" becomes "01012345678":
                // it has 11 characters and does not start with "050", so the result is true.
                // "0501-234-5678" and short numbers such as "1234-5678" give false, and so does a
                // null phone, whose exception is caught.
                String temp = phone.Replace("-", string.Empty).Trim();

                // 050 이면서 길이가 ~ 인경우 기본 정보 처리 하지 않는다.
                if (temp.Length > 8 && temp.IndexOf("050") != 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
            }
            return false;
        }

        public String lastMyBellGoodsCode()
        {
            try
            {
                // Asks the DAO for the last goods code under the "920" category; an exception
                // returns null, which nextMyBellGoodsCode treats the same as having no goods.
                String lastGoodsCode = this._dao.GetGoodsLastCode(OrderServerOrderManager._GOODS_GUBUN_CODE_L);
                return lastGoodsCode;
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        private String nextMyBellGoodsCode()
        {
            try
            {
                String lastGoodsCode = lastMyBellGoodsCode();
                // With no existing goods code, numbering starts from this fixed first code.
                if (String.IsNullOrEmpty(lastGoodsCode)) return "920001001";
                // The last code is parsed as a number and increased by one; a code that does not
                // parse as Int32 throws, and the method returns null.
                Int32 next = Convert.ToInt32(lastGoodsCode.Trim()) + 1;

                // Splits the next number into three 3-digit groups from the right. The last group
                // wraps from 999 to 000 and is then bumped to 1, so no code ends in 000. For
                // example, "920001999" becomes 920002000, then S=0 turns into 1, M=2 and L=920,
                // which gives "920002001".
                Int32 constS = next % 1000;
                Int32 constM = (next / 1000) % 1000;
                Int32 constL = (next / 1000000) % 1000;
                if (constS == 0) constS = 1;
                // D3 pads each group to three digits so the joined code always has nine
                // characters, which addMyBellGoods relies on when it cuts the code into Substrings
                // at offsets 0, 3 and 6.
                String const_L = constL.ToString("D3");
                String const_M = constM.ToString("D3");
                String const_S = constS.ToString("D3");

                String ret = const_L + const_M + const_S;
                return ret;
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        private Int32 nextMyBellGoodsOrderIdx()
        {
            try
            {
                // Gives the display index for a new goods row in the same category; -99 comes back
                // when the DAO throws.
                Int32 nextOrderIdx = this._dao.GetNextGoodsOrderIdx(OrderServerOrderManager._GOODS_GUBUN_CODE_L);
                return nextOrderIdx;
            }
            catch (Exception ex)
            {
            }
            return -99;
        }

        private Goods findMyBellGoods(String GOODS_NAME, Int32 GOODS_AMOUNT)
        {
            try
            {
                // Matches on both name and price, so a menu with the same name at a new price is
                // not found and will be added as separate goods; the first row wins when several
                // match.
                IList<Goods> listGoods = this._dao.GetGoodsByNameAmount(GOODS_NAME, GOODS_AMOUNT);
                if (listGoods != null && listGoods.Count > 0)
                {
                    return listGoods.ElementAt(0);
                }

            }
            catch (Exception ex)
            {
                // DB 조회중 에러가 발생한 경우 For Develop Only
            }

            return null;
        }

        private Int32 addMyBellGoods(String GOODS_NAME, Int32 GOODS_AMOUNT)
        {
            try
            {
                // When a POS manager is present, registration goes through it first, and a
                // non-negative result is returned at once. A negative result falls through to the
                // local insert below.
                if (GlobalValue.PosManager != null)
                {
                    var goodsCode1 = GlobalValue.PosManager.registerGoods(GOODS_NAME, GOODS_AMOUNT);
                    if (goodsCode1 >= 0)
                    {
                        return goodsCode1;
                    }
                }

                // The local insert needs a code and a display index; with no code the method stops
                // with -1 before any row is written.
                String nextGoodsCode = nextMyBellGoodsCode();
                Int32 nextGoodsOrderIdx = nextMyBellGoodsOrderIdx();
                if (String.IsNullOrEmpty(nextGoodsCode)) return -1;
                String GOODS_GUBUN_CODE_L = nextGoodsCode.Substring(0, 3);
                String GOODS_GUBUN_CODE_M = nextGoodsCode.Substring(3, 3);
                String GOODS_GUBUN_CODE_S = nextGoodsCode.Substring(6, 3);
                System.Collections.Hashtable hash = new System.Collections.Hashtable();
                hash.Add("GOODS_CODE", nextGoodsCode);
                hash.Add("GOODS_NAME", GOODS_NAME);
                hash.Add("GOODS_DISCOUNT", 0);
                hash.Add("GOODS_AMOUNT", GOODS_AMOUNT);
                hash.Add("ORDER_IDX", nextGoodsOrderIdx);
                hash.Add("GOODS_GUBUN_CODE_L", GOODS_GUBUN_CODE_L);
                hash.Add("GOODS_GUBUN_CODE_M", GOODS_GUBUN_CODE_M);
                hash.Add("GOODS_GUBUN_CODE_S", GOODS_GUBUN_CODE_S);

                // Returns 0 when the insert succeeds and -10 when it fails, not the new goods
                // code. Callers such as getMybellOrderDetail only test for a result of 0 or more
                // and then look the goods up again by name and price.
                Boolean result = this._dao.InsertData("Manager.AddGoodsItem2", hash);
                return result ? 0 : -10;
            }
            catch (Exception ex)
            {
                // DB 조회중 에러가 발생한 경우 For Develop Only
            }
            return -99;
        }

        public static TGoods getGoods(DaoBaseCRM dao, String goods_id, String goods_category_id)
        {
            try
            {
                // A null DAO gives null rather than an exception; a DAO exception is logged and
                // also gives null.
                return dao?.getGoods(goods_id, goods_category_id);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }
        private TGoods getGoods(String goods_id, String goods_category_id)
        {
            // The instance form passes the shared DAO to the static lookup.
            return getGoods(this._dao, goods_id, goods_category_id);
        }

        public static TGoodsOption getMyBellV2GoodsOption(DaoBaseCRM dao, String goods_option_id)
        {
            try
            {
                // Same null-DAO and exception handling as getGoods.
                return dao?.getGoodsOption(goods_option_id);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }
        private TGoodsOption getMyBellV2GoodsOption(String goods_option_id)
        {
            return getMyBellV2GoodsOption(this._dao, goods_option_id);
        }

        private Int32 insertMybellCustomer(Customer customer)
        {
            try
            {
                // Copies every customer column into the parameter table used by the
                // Order.InsertCustomer statement. The result is 0 on success, -1 when the insert
                // reports failure, and -99 when it throws.
                System.Collections.Hashtable hash = new System.Collections.Hashtable();
                hash.Add("CUSTOMER_TEL_NUM", customer.CUSTOMER_TEL_NUM);
                hash.Add("CUSTOMER_NAME", customer.CUSTOMER_NAME);
                hash.Add("ZIPCODE", customer.ZIPCODE);
                hash.Add("CUSTOMER_ADDRESS_1", customer.CUSTOMER_ADDRESS_1);
                hash.Add("CUSTOMER_ADDRESS_2", customer.CUSTOMER_ADDRESS_2);
                hash.Add("DISPLAY_ADDR", customer.DISPLAY_ADDR);
                hash.Add("BLD_ADDR_FLAG", customer.BLD_ADDR_FLAG);
                hash.Add("NEW_ZIPCODE", customer.NEW_ZIPCODE);
                hash.Add("ROAD_NAME_ADDRESS_1", customer.ROAD_NAME_ADDRESS_1);
                hash.Add("ROAD_NAME_ADDRESS_2", customer.ROAD_NAME_ADDRESS_2);
                hash.Add("ADDRESS_GUBUN", customer.ADDRESS_GUBUN);
                hash.Add("CURRPOINT", customer.CURRPOINT);
                Boolean result = this._dao.InsertData("Order.InsertCustomer", hash);
                return result ? 0 : -1;
            }
            catch (Exception ex)
            {
                // DB 조회중 에러가 발생한 경우 For Develop Only
            }
            return -99;
        }

        /// <summary>
        /// 고객 정보 저장
        /// </summary>
        public Int32 saveMybellCustomer(Customer customer, String LAND_LOT_BASED, String ROAD_NAME, String ADDRESS_CATEGORY)
        {
            try
            {
                // The customer lookup uses the phone with dashes removed, but the address steps
                // below pass CUSTOMER_TEL_NUM exactly as given. A null phone throws here, and the
                // method returns -99.
                Customer findCustomer = this.findMybellCustomerByPhone(customer.CUSTOMER_TEL_NUM.Replace("-", String.Empty).Trim());
                // An existing customer row is never overwritten; only a missing one is inserted,
                // and any insert failure is reported as -10.
                Int32 result = findCustomer == null ? insertMybellCustomer(customer) : 0;
                if (result < 0) return -10;
                CustomerAddress findCustomerAddr = this.findMybellCustomerAddress(customer.CUSTOMER_TEL_NUM, ADDRESS_CATEGORY);

                if (findCustomerAddr == null)
                {
                    return insertMybellCustomerAddress(customer.CUSTOMER_TEL_NUM, LAND_LOT_BASED, ROAD_NAME, ADDRESS_CATEGORY);
                }
                else if(string.Compare(findCustomerAddr.LAND_LOT_BASED, LAND_LOT_BASED) != 0 || string.Compare(findCustomerAddr.ROAD_NAME, ROAD_NAME) != 0)
                {
                    return updateMybellCustomerAddress(customer.CUSTOMER_TEL_NUM, LAND_LOT_BASED, ROAD_NAME, ADDRESS_CATEGORY);
                }
                return 0;
            }
            catch (Exception ex)
            {
                // DB 조회중 에러가 발생한 경우 For Develop Only
            }
            return -99;
        }

        private Customer findMybellCustomerByPhone(string phone)
        {
            try
            {
                
                // Strips dashes and trims again, so callers may pass a formatted number. The first
                // matching row is returned; no match, or a DAO exception, gives null.
                IList<Customer> listCustomer = this._dao.SelectCustomerByCustomerTelNum(phone.Replace("-", string.Empty).Trim());
                if (listCustomer != null && listCustomer.Count > 0)
                {
                    return listCustomer.ElementAt(0);
                }

            }
            catch (Exception ex)
            {
                // DB 조회중 에러가 발생한 경우 For Develop Only
            }
            return null;
        }

        private Customer findMybellCustomerByAddress(String landLotBasedAddress, String roadNameAddress, String ADDRESS_CATEGORY)
        {
            try
            {
                IList<Customer> listCustomer = null;
                // The road-name query runs first. The land-lot query runs only when that one was
                // skipped or returned null; an empty list from the road-name query is kept as it
                // is.
                if (String.IsNullOrEmpty(roadNameAddress) == false)
                {
                    listCustomer = this._dao.SelectCustomerByCustomerAddressRoadName(ADDRESS_CATEGORY, roadNameAddress);
                }

                if (listCustomer == null && String.IsNullOrEmpty(landLotBasedAddress) == false)
                {
                    listCustomer = this._dao.SelectCustomerByCustomerAddressLandLotBase(ADDRESS_CATEGORY, landLotBasedAddress);
                }

                //  예외사항 : 전화번호가 050으로 시작하면 다른 고객은 명칭은 같지만 개체가 다름, 조회 대상에서 제외
                Customer customer = listCustomer.Where(c => c.CUSTOMER_TEL_NUM.Replace("-", String.Empty).IndexOf("050") != 0).First<Customer>();

                return customer;
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        public Customer findMybellCustomer(DeliveryAppOrderPaper orderPaper, String ADDRESS_CATEGORY)
        {
            try
            {
                Customer customer = null;

                // Tries the phone first and may fall back to the address. Example: phone
                // "010-1111-2222" not found gives null right away. Phone "0501-234-5678" not
                // found, or found with a 050 number on file, goes on to the address search. If
                // that finds nobody with a normal phone, the result is the phone match, which may
                // be the 050 customer or null.
                if (String.IsNullOrEmpty(orderPaper.phone) == false)
                {
                    // When a real phone is given and no customer has it, the search stops here; an
                    // unknown relay number goes on to the address search.
                    customer = this.findMybellCustomerByPhone(orderPaper.phone);

                    if (customer == null && this.isNormalPhone(orderPaper.phone))
                    {
                        return null;
                    }

                    // A customer found by phone is returned at once only when its stored number
                    // also passes isNormalPhone.
                    Boolean isNormal = customer != null && this.isNormalPhone(customer.CUSTOMER_TEL_NUM);
                    if (isNormal) return customer;
                }

                if (String.IsNullOrEmpty(orderPaper.landLotBasedAddress) == false || String.IsNullOrEmpty(orderPaper.roadNameAddress) == false)
                {
                    Customer customer1 = this.findMybellCustomerByAddress(orderPaper.landLotBasedAddress, orderPaper.roadNameAddress, ADDRESS_CATEGORY);
                    // An address match is accepted only when its number passes isNormalPhone;
                    // otherwise the phone result from above is kept.
                    if (customer1 != null && this.isNormalPhone(customer1.CUSTOMER_TEL_NUM))
                        return customer1;
                }

                return customer;

            }
            catch (Exception ex)
            {
            }
            return null;
        }

        public CustomerAddress findMybellCustomerAddress(String CUSTOMER_TEL_NUM, String ADDRESS_CATEGORY)
        {
            try
            {
                // Looks up by the phone exactly as passed, with no dash removal, together with the
                // address category; the first row wins.
                IList<CustomerAddress> listCustomerAddress = this._dao.SelectCustomerAddress(CUSTOMER_TEL_NUM, ADDRESS_CATEGORY);
                if (listCustomerAddress != null && listCustomerAddress.Count > 0)
                {
                    return listCustomerAddress.ElementAt(0);
                }

            }
            catch (Exception ex)
            {
                // DB 조회중 에러가 발생한 경우 For Develop Only
            }

            return null;
        }

        public int insertMybellCustomerAddress(String CUSTOMER_TEL_NUM, String LAND_LOT_BASED, String ROAD_NAME, String ADDRESS_CATEGORY)
        {
            try
            {
                // The DAO takes the category before the two addresses, which is a different order
                // from this method's parameters. The DAO's return value is passed through, and -99
                // is returned when it throws.
                return this._dao.InsertCustomerAddress(CUSTOMER_TEL_NUM, ADDRESS_CATEGORY, LAND_LOT_BASED, ROAD_NAME);
            }
            catch (Exception ex)
            {
            }
            return -99;
        }

        public int updateMybellCustomerAddress(String CUSTOMER_TEL_NUM, String LAND_LOT_BASED, String ROAD_NAME, String ADDRESS_CATEGORY)
        {
            try
            {
                // The argument order is the same as in insertMybellCustomerAddress; -99 is
                // returned when the DAO throws.
                return this._dao.UpdateCustomerAddress(CUSTOMER_TEL_NUM, ADDRESS_CATEGORY, LAND_LOT_BASED, ROAD_NAME);
            }
            catch (Exception ex)
            {
            }
            return -99;
        }

        public int saveMybellCustomerAddress(String CUSTOMER_TEL_NUM, String LAND_LOT_BASED, String ROAD_NAME, String ADDRESS_CATEGORY)
        {
            try
            {

                // An upsert: unlike saveMybellCustomer, an existing row is always updated, even
                // when the addresses are unchanged.
                CustomerAddress findCustomerAddress = this.findMybellCustomerAddress(CUSTOMER_TEL_NUM, ADDRESS_CATEGORY);
                if (findCustomerAddress == null)
                {
                    return this._dao.InsertCustomerAddress(CUSTOMER_TEL_NUM, ADDRESS_CATEGORY, LAND_LOT_BASED, ROAD_NAME);
                }
                else
                {
                    return this._dao.UpdateCustomerAddress(CUSTOMER_TEL_NUM, ADDRESS_CATEGORY, LAND_LOT_BASED, ROAD_NAME);
                }
            }
            catch (Exception ex)
            {
            }
            return -99;
        }

        public List<OrderDetail> getMybellOrderDetail(string ORDER_NO, DeliveryAppOrderPaper orderPaper)
        {
            try
            {
                List<OrderDetail> listOrderDetail = new List<OrderDetail>();
                // Every menu line must be matched to a goods row, or created when none exists. The
                // whole list is null if any line cannot be resolved, or if listMenu is null (the
                // exception is caught).
                for (int i = 0; i < orderPaper.listMenu.Count; i++)
                {
                    DeliveryAppMenu menu = orderPaper.listMenu[i];
                    if (menu != null)
                    {
                        Goods findGoods = this.findMyBellGoods(menu.name, menu.price);
                        if (findGoods == null)
                        {
                            // The lookup is repeated after a successful add because addMyBellGoods
                            // returns a status, not the goods row.
                            Int32 addResult = this.addMyBellGoods(menu.name, menu.price);
                            if (addResult >= 0)
                            {
                                findGoods = this.findMyBellGoods(menu.name, menu.price);
                            }
                        }

                        if (findGoods == null)
                        {
                            return null;
                        }

                        List<OrderDetailSub> listOrderDetailSub = null;
                        String SUB_MENU_NOTE = null;
                        if (menu.subMenu != null && menu.subMenu.Count > 0)
                        {
                            listOrderDetailSub = new List<OrderDetailSub>();
                            SUB_MENU_NOTE = string.Empty;
                            foreach (var s in menu.subMenu)
                            {
                                if (s != null)
                                {
                                    // An option's amount is price times quantity only when both
                                    // are positive; otherwise it is 0 and no price is shown. For
                                    // example, "Cheese", 500 and 2 give 1000, which adds
                                    // "Cheese(1,000원)\r\n" to the note when the culture groups
                                    // digits with a comma.
                                    Int32 price = s.price > 0 && s.quantity > 0 ? s.price * s.quantity : 0;
                                    var pricStr = price > 0 ? "(" + price.ToString("#,##0원") + ")" : string.Empty;
                                    SUB_MENU_NOTE += s.name.Trim() + pricStr + "\r\n";
                                    OrderDetailSub detailSub = new OrderDetailSub()
                                    {
                                        ORDER_NO = ORDER_NO,
                                        GOODS_CODE = findGoods.GOODS_CODE,
                                        RELATION_CODE = findGoods.RELATION_CODE,
                                        MENU_ORDER = i,
                                        NAME = s.name.Trim(),
                                        QUANTITY = s.quantity > 0 ? s.quantity : 1,
                                        PRICE = s.price > 0 ? s.price : 0,
                                        AMOUNT = price,
                                    };
                                    listOrderDetailSub.Add(detailSub);
                                }
                            }
                        }

                        OrderDetail orderDetail = new OrderDetail()
                        {
                            ORDER_NO = ORDER_NO,
                            NO = i,
                            GOODS_CODE = findGoods.GOODS_CODE,
                            RELATION_CODE = findGoods.RELATION_CODE,
                            QTY = menu.quantity,
                            AMOUNT = menu.price,
                            APPLYDISCOUNT = findGoods.GOODS_DISCOUNT,
                            DISCOUNTRATE = 0,
                            SUB_MENU_NOTE = SUB_MENU_NOTE,
                            GOODS_NAME = menu.name,
                            PRICE = menu.price,
                            ORDER_DETAIL_SUB = listOrderDetailSub,
                            m_bCheckedChange = false
                        };
                        // Calc runs after every field is set, and before the detail is added to
                        // the list.
                        orderDetail.Calc();
                        listOrderDetail.Add(orderDetail);
                    }
                }

                return listOrderDetail;
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// placeOrder -> List<TR.CydeNia.App.V2.Model.V2OrderGoods>
        /// </summary>
        public static List<V2OrderGoods> getOrderGoods(DaoBaseCRM dao,
            string ORDER_NO,
            string ORDER_TYPE_SUB,
            MELTETIX.ModooPos.App.model.orderServer.PlaceOrderData placeOrder,
            Boolean genOrderItemId)
        {
            try
            {
                // A null placeOrder, a null order_detail or an empty order_detail gives null, not
                // an empty list. Each item must match a catalog goods row by goods_id and
                // category, and each option must match a goods option row, or the whole result is
                // null.
                if ((placeOrder?.order_detail?.Count ?? 0) > 0)
                {
                    List<V2OrderGoods> v2OrderGoodsList = new List<V2OrderGoods>();
                    foreach (var iGoods in placeOrder.order_detail.Select((value, index) => new {value, index}))
                    {
                        var Goods = iGoods.value;
                        if (Goods != null)
                        {
                            TGoods tGoods = getGoods(dao, Goods.goods_id, Goods.goods_category_id);
                            if (tGoods == null)
                            {
                                return null;
                            }

                            Int32 qty = Goods.quantity;
                            // A new ShortGuid is used when genOrderItemId is set or the item has
                            // no id. The same id is stamped on the item and on each of its
                            // options, which links them together.
                            string ORDER_ITEM_ID = genOrderItemId || string.IsNullOrEmpty(Goods.order_item_id) ? ShortGuid.NewGuid().Value : Goods.order_item_id;
                            List<V2OrderGoodsOption> listOption = null;
                            if ((Goods.options?.Count ?? 0) > 0)
                            {
                                listOption = new List<V2OrderGoodsOption>();
                                foreach (var iOption in Goods.options.Select((value, index) => new {value, index}))
                                {
                                    var Option = iOption.value;
                                    if (Option != null)
                                    {
                                        var name = Option.name.Trim();

                                        var optionPrice = Option.price;
                                        var optionQty = Option.quantity;
                                        var optionAmount = Option.amount;

                                        TGoodsOption goodsOption = getMyBellV2GoodsOption(dao, Option.goods_option_id);
                                        if (goodsOption == null)
                                        {
                                            return null;
                                        }
                                        // The option's category is found in the cached
                                        // GlobalValue.GoodsOptionCategories; when it is not there,
                                        // the required flag defaults to "N".
                                        TGoodsOptionCategory goodsOptionCategory = MELTETIX.ModooPos.App.common.GlobalValue.GoodsOptionCategories?.Where(o => string.Compare(goodsOption.goods_option_category_id, o.goods_option_category_id) == 0)?.FirstOrDefault();
                                        V2OrderGoodsOption orderGoodsOption = new V2OrderGoodsOption()
                                        {
                                            ORDER_NO = ORDER_NO,
                                            ORDER_ITEM_ID = ORDER_ITEM_ID,
                                            GOODS_ID = tGoods.goods_id,
                                            GOODS_OPTION_CATEGORY_ID = goodsOption.goods_option_category_id,
                                            GOODS_OPTION_ID = goodsOption.goods_option_id,
                                            GOODS_OPTION_REQUIRED = goodsOptionCategory?.goods_option_category_required ?? "N",
                                            RELATION_CODE = goodsOption.goods_option_id,
                                            DISPLAY_ORDER = iGoods.index,
                                            OPTION_DISPLAY_ORDER = iOption.index,
                                            NAME = name,
                                            QUANTITY = optionQty,
                                            PRICE = optionPrice,
                                            AMOUNT = optionAmount,
                                            APPLYDISCOUNT = false,
                                            DISCOUNTRATE = 0,
                                            DISCOUNTED_AMOUNT = optionAmount,
                                            T_GOODS_OPTION_DISPLAY_ORDER = goodsOption.display_order,
                                            COOKING_STATUS = "inProcess",
                                            SERVING_STATUS = "inBefore",
                                            LINK_GOODS_ID = goodsOption.goods_option_goods_link_id,
                                            CREATE_DATE = DateTime.Now
                                        };
                                        listOption.Add(orderGoodsOption);
                                    }
                                }
                            }

                            V2OrderGoods finalGoods = new V2OrderGoods()
                            {
                                ORDER_NO = ORDER_NO,
                                ORDER_NO_SUB = placeOrder.order_id,
                                ORDER_ITEM_ID = ORDER_ITEM_ID,
                                DISPLAY_ORDER = iGoods.index,
                                GOODS_ID = tGoods.goods_id,
                                GOODS_CATEGORY_ID = tGoods.goods_category_id,
                                RELATION_CODE = string.Empty,
                                NAME = tGoods.goods_name,
                                QUANTITY = Goods.quantity,
                                PRICE = Goods.price,
                                AMOUNT = Goods.amount,
                                TOTAL_AMOUNT = Goods.amount,
                                APPLYDISCOUNT = false,
                                DISCOUNTRATE = 0,
                                DISCOUNTED_AMOUNT = Goods.amount,
                                DISCOUNTED_TOTAL_AMOUNT = Goods.amount,
                                ORDER_TYPE_SUB = ORDER_TYPE_SUB,
                                SUB_MENU_NOTE = null,
                                T_GOODS_DISPLAY_ORDER = tGoods.display_order,
                                COOKING_STATUS = "inProcess",
                                SERVING_STATUS = "inBefore",
                                GOODS_COOKING_STATUS = "inProcess",
                                GOODS_SERVING_STATUS = "inBefore",
                                ORDER_GOODS_MEMO = Goods.request,
                                CREATE_DATE = DateTime.Now,
                                goods = tGoods,
                                options = listOption,
                                CheckedChange = false
                            };
                            // calculate runs only after the options list is attached to the item.
                            finalGoods.calculate(true);
                            v2OrderGoodsList.Add(finalGoods);
                        }
                    }

                    return v2OrderGoodsList;
                }
            }
            catch (Exception ex)
            {
            }
            return null;
        }
        public List<V2OrderGoods> getOrderGoods(
            string ORDER_NO,
            string ORDER_TYPE_SUB,
            MELTETIX.ModooPos.App.model.orderServer.PlaceOrderData placeOrder,
            Boolean genOrderItemId)
        {
            // The instance form passes the shared DAO to the static builder.
            return getOrderGoods(this._dao, ORDER_NO, ORDER_TYPE_SUB, placeOrder, genOrderItemId);
        }

        public QUADARIO.CydeNia.App.Model.Order findOrder(String ORDER_NO)
        {
            try
            {
                // Returns the DAO's result for the order number, or null after logging an
                // exception.
                return this._dao.SelectOrderByOrderID(ORDER_NO);
            }
            catch (Exception ex)
            {
                Log.Error("OrderServerOrderManager", ex);
            }
            return null;
        }

        public QUADARIO.CydeNia.App.Model.DeliveryAppHistory findDeliveryAppHistoryByOrderNumber(String ORDER_NO, String ORDER_FROM)
        {
            try
            {
                // Looks up history by ORDER_FROM and order number with the other filters left at
                // -1, null or 0; the first row wins, and no row or an exception gives null.
                IList<DeliveryAppHistory> listHistory = this._dao.SelectDeliveryAppHistory(-1, ORDER_FROM, ORDER_NO, null, null, 0d, null, null);
                if (listHistory != null && listHistory.Count > 0)
                {
                    return listHistory.ElementAt(0);
                }
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        public QUADARIO.CydeNia.App.Model.DeliveryAppHistory findDeliveryAppHistoryByOrderPaper(DeliveryAppOrderPaper orderPaper, String ORDER_FROM)
        {
            try
            {
                // Same lookup as findDeliveryAppHistoryByOrderNumber, keyed by the paper's
                // orderNumber; a null paper throws here, and the method returns null.
                IList<DeliveryAppHistory> listHistory = this._dao.SelectDeliveryAppHistory(-1, ORDER_FROM, orderPaper.orderNumber, null, null, 0d, null, null);
                if (listHistory != null && listHistory.Count > 0)
                {
                    return listHistory.ElementAt(0);
                }
            }
            catch (Exception ex)
            {
            }
            return null;
        }
    }
}
