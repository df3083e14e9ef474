/*
 * Maps delivery-app order data into the POS's codes and records: order type and sub-type, status,
 * payment method, addresses, order goods lines and delivery-app history rows. getLinkedOrderInfo
 * holds the type rules, and the ORDER_TYPE and sub-type helpers call it. The three convert
 * overloads nest, from an order list to one order to its item info. getOrderGoods resolves each
 * ordered item and option against a catalog behind DaoBaseCRM, first by id, then by name and
 * price, and inserts missing entries under the fixed Bmagent category ids. Failures are reported
 * through null, empty strings or negative codes instead of exceptions.
 */
using log4net;
using MELTETIX.ModooPos.App.baemin.model;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.openapi.naver;
using Nanoid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Model.Naver.Geocoding;
using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.baemin
{
    /// <summary>
    /// Stateless helper class. Every method except one insertGoodsOption overload is static, so
    /// callers pass in the DAO and order data for each call.
    /// </summary>
    class BmagentUtils
    {
        private readonly JsonSerializerSettings _jsonSerializerSettings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
        };

        /// <summary>
        /// Derives POS order codes from deliveryType and serviceType and returns the linking info.
        /// ORDER_TYPE is "S" only for EAT_IN and "D" otherwise. The sub-type starts as "T" for
        /// TAKEOUT, then serviceType can overwrite it: BAERA gives "1" and BAEMIN_STORE gives "S".
        /// For example, TAKEOUT with BAEMIN gives "D" and "T", and TAKEOUT with BAEMIN_STORE gives
        /// "D" and "S". All matches are case-sensitive.
        /// </summary>
        public static LinkedOrderInfo getLinkedOrderInfo(OrderData bmOrder, out string ORDER_TYPE, out string ORDER_TYPE_SUB)
        {
            // The out values are assigned before the try, so they stay empty strings if bmOrder is
            // null and the method returns null.
            ORDER_TYPE = string.Empty;
            ORDER_TYPE_SUB = string.Empty;

            bool isDilivery = false;
            bool isTakeout = false;
            bool isEatIn = false;

            try
            {
                string serviceType = bmOrder.serviceType;
                string deliveryType = bmOrder.deliveryType;
                string deliveryCarryType = bmOrder.deliveryCarryType;

                // An unknown or null deliveryType sets none of the three flags, so the order
                // becomes a plain "D" order with an empty sub-type.
                if (string.Compare("DELIVERY", deliveryType) == 0)
                {
                    isDilivery = true;
                }
                else if (string.Compare("TAKEOUT", deliveryType) == 0)
                {
                    isTakeout = true;
                }
                else if (string.Compare("EAT_IN", deliveryType) == 0)
                {
                    isEatIn = true;
                }

                ORDER_TYPE = isEatIn ? "S" : "D";
                if (isTakeout)
                {
                    ORDER_TYPE_SUB = "T";
                }

                // BAEMIN itself, like any unlisted service type, leaves the sub-type set by the
                // delivery type as it is.
                if (string.Compare("BAEMIN", serviceType) != 0)
                {
                    if (string.Compare("BAERA", serviceType) == 0)
                    {
                        ORDER_TYPE_SUB = "1";
                    }
                    else if (string.Compare("BAEMIN_STORE", serviceType) == 0)
                    {
                        ORDER_TYPE_SUB = "S";
                    }
                }

                // Every POS-side identifier is left null. Only the delivery-app fields and tip
                // amounts are carried over, and partialCanceledAmountSum falls back to 0 when
                // ItemInfo is missing.
                return new LinkedOrderInfo()
                {
                    code = null,
                    extra_code = null,
                    name = null,
                    store_name = null,
                    order_no = null,
                    order_no_sub = null,
                    waiting_no = null,
                    receipt_no = null,
                    extra_no1 = null,
                    reserve_datetime = null,
                    significant = null,
                    serviceType = serviceType,
                    deliveryType = deliveryType,
                    deliveryCarryType = deliveryCarryType,
                    deliveryChargeTip = bmOrder.ItemInfo?.deliveryChargeTip,
                    deliveryTip = bmOrder.ItemInfo?.deliveryTip,
                    partialCanceledAmountSum = bmOrder.ItemInfo?.partialCanceledAmountSum ?? 0,
                };
            }
            catch (Exception ex)
            {
            }
            // Reached only when an exception was swallowed, such as a null bmOrder.
            return null;
        }

        /// <summary>
        /// Thin wrapper over getLinkedOrderInfo that keeps only ORDER_TYPE and discards the built
        /// info object.
        /// </summary>
        public static string convertToORDER_TYPE(OrderData bmOrder)
        {
            try
            {
                string ORDER_TYPE = string.Empty;
                string ORDER_TYPE_SUB = string.Empty;
                getLinkedOrderInfo(bmOrder, out ORDER_TYPE, out ORDER_TYPE_SUB);
                return ORDER_TYPE;
            }
            catch (Exception ex)
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the same constant name for every input, and bmOrder is not read. The history
        /// methods below use Bmagent.NAME as their ORDER_FROM instead.
        /// </summary>
        public static string convertToORDER_FROM(OrderData bmOrder)
        {
            try
            {
                return global::MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.BaeminOrderManager.NAME;
            }
            catch (Exception ex)
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Same as convertToORDER_TYPE but returns the sub-type, which is empty for non-takeout
        /// BAEMIN orders.
        /// </summary>
        public static string convertToORDER_TYPE_SUB(OrderData bmOrder)
        {
            try
            {
                string ORDER_TYPE = string.Empty;
                string ORDER_TYPE_SUB = string.Empty;
                getLinkedOrderInfo(bmOrder, out ORDER_TYPE, out ORDER_TYPE_SUB);
                return ORDER_TYPE_SUB;
            }
            catch (Exception ex)
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Maps the app status to the POS status, ignoring case: RECEIPT to "S", COMPLETED to "F",
        /// CANCEL to "C". Any other status, including NEW, gives null.
        /// </summary>
        public static string convertToORDER_STATUS(OrderData bmOrder)
        {
            try
            {
                if (string.Compare("RECEIPT", bmOrder.orderStatus, true) == 0)
                {
                    return "S";
                }
                else if (string.Compare("COMPLETED", bmOrder.orderStatus, true) == 0)
                {
                    return "F";
                }
                else if (string.Compare("CANCEL", bmOrder.orderStatus, true) == 0)
                {
                    return "C";
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return null;
        }

        /// <summary>
        /// Reverse mapping that is case-sensitive, unlike convertToORDER_STATUS. Both "S" and "D"
        /// map back to RECEIPT, so RECEIPT to "S" and back to RECEIPT round-trips, but a "D" order
        /// never round-trips to "D".
        /// </summary>
        public static string convertFromORDER_STATUS(string ORDER_STATUS)
        {
            try
            {
                if (string.Compare("S", ORDER_STATUS) == 0)
                {
                    return "RECEIPT";
                }
                else if (string.Compare("D", ORDER_STATUS) == 0)
                {
                    return "RECEIPT";
                }
                else if (string.Compare("F", ORDER_STATUS) == 0)
                {
                    return "COMPLETED";
                }
                else if (string.Compare("C", ORDER_STATUS) == 0)
                {
                    return "CANCEL";
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return null;
        }

        /// <summary>
        /// Returns a Korean display message for NEW, RECEIPT, COMPLETED or CANCEL, ignoring case,
        /// and null for any other status.
        /// </summary>
        public static string convertCheckToPosOrderDisplay(string orderStatus)
        {
            try
            {
                if (string.Compare("NEW", orderStatus, true) == 0)
                {
                    return "신규 주문입니다.";
                }
                else if (string.Compare("RECEIPT", orderStatus, true) == 0)
                {
                    return "주문이 접수 되었습니다.";
                }
                else if (string.Compare("COMPLETED", orderStatus, true) == 0)
                {
                    return "주문이 완료 되었습니다.";
                }
                else if (string.Compare("CANCEL", orderStatus, true) == 0)
                {
                    return "주문이 취소 되었습니다.";
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return null;
        }

        /// <summary>
        /// A null order passes a null status, so the string overload returns null.
        /// </summary>
        public static string convertCheckToPosOrderDisplay(OrderData bmOrder)
        {
            try
            {
                return convertCheckToPosOrderDisplay(bmOrder?.orderStatus);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return null;
        }

        /// <summary>
        /// True only when serviceType is exactly "BAERA". The history code uses this check to store
        /// the dong name instead of a full street address.
        /// </summary>
        public static bool isBaemin1(OrderData bmOrder)
        {
            try
            {
                return string.Compare("BAERA", bmOrder?.serviceType) == 0 ? true : false;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// Unlike convertToORDER_STATUS, this check is case-sensitive, so "receipt" returns false.
        /// </summary>
        public static bool isOrderStateReceipt(OrderData bmOrder)
        {
            try
            {
                return string.Compare("RECEIPT", bmOrder?.orderStatus) == 0 ? true : false;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// Maps the item info's paymentType to POS payment fields. PREPAID and ETC both mark
        /// payment as completed with method "P", and differ only in the prepaid company code (PP001
        /// or PP999). MEET_CASH gives "S" and MEET_CARD gives "C", neither completed. Returns 0
        /// when a method was set, -1 for an unknown type and -99 on an exception, such as a null
        /// itemInfo.
        /// </summary>
        public static int convert(OrderItemInfoData itemInfo, out bool paymentCompleted, out string PAYMENT_METHOD, out string PREPAIDCMPCODE)
        {
            paymentCompleted = false;
            PAYMENT_METHOD = string.Empty;
            PREPAIDCMPCODE = string.Empty;

            try
            {
                if (string.Compare("PREPAID", itemInfo.paymentType) == 0)
                {
                    paymentCompleted = true;
                    PAYMENT_METHOD = "P";
                    PREPAIDCMPCODE = "PP001";
                }
                else if (string.Compare("MEET_CASH", itemInfo.paymentType) == 0)
                {
                    PAYMENT_METHOD = "S";
                }
                else if (string.Compare("MEET_CARD", itemInfo.paymentType) == 0)
                {
                    PAYMENT_METHOD = "C";
                }
                else if (string.Compare("ETC", itemInfo.paymentType) == 0)
                {
                    paymentCompleted = true;
                    PAYMENT_METHOD = "P";
                    PREPAIDCMPCODE = "PP999";
                }

                // A null or unknown paymentType leaves PAYMENT_METHOD empty, which is the only
                // path to -1.
                return string.IsNullOrEmpty(PAYMENT_METHOD) ? -1 : 0;
            }
            catch (Exception e)
            {
                return -99;
            }
        }

        /// <summary>
        /// Tries each order in turn and returns 0 at the first one whose payment type maps. The out
        /// values then belong to that order.
        /// </summary>
        public static int convert(List<OrderData> bmOrders, out bool paymentCompleted, out string PAYMENT_METHOD, out string PREPAIDCMPCODE)
        {
            paymentCompleted = false;
            PAYMENT_METHOD = string.Empty;
            PREPAIDCMPCODE = string.Empty;

            try
            {
                if (bmOrders?.Count > 0)
                {
                    foreach (OrderData bmOrder in bmOrders)
                    {
                        // Each call resets the out values first, so if no order maps they end up
                        // empty, as set by the last attempt.
                        int ret = convert(bmOrder, out paymentCompleted, out PAYMENT_METHOD, out PREPAIDCMPCODE);
                        if (ret == 0)
                        {
                            return 0;
                        }
                    }
                }

                // Also returned for a null or empty list.
                return -1;
            }
            catch (Exception e)
            {
                return -99;
            }
        }

        /// <summary>
        /// Unwraps ItemInfo. A null order throws inside the try and gives -99, while a null
        /// ItemInfo makes the inner overload return -99.
        /// </summary>
        public static int convert(OrderData mateOrdInfoData, out bool paymentCompleted, out string PAYMENT_METHOD, out string PREPAIDCMPCODE)
        {
            paymentCompleted = false;
            PAYMENT_METHOD = string.Empty;
            PREPAIDCMPCODE = string.Empty;

            try
            {
                return convert(mateOrdInfoData.ItemInfo, out paymentCompleted, out PAYMENT_METHOD, out PREPAIDCMPCODE);
            }
            catch (Exception e)
            {
                return -99;
            }
        }


        /// <summary>
        /// Returns "Y" or "N" from OrderUtils' prepayment test, or an empty string if that test
        /// throws.
        /// </summary>
        public static string isPrepaidFromPAYMENT_METHOD(string PAYMENT_METHOD)
        {
            try
            {
                return (OrderUtils.isPaymentMethodPrepayment(PAYMENT_METHOD) ? "Y" : "N");
            }
            catch (Exception e)
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Converts a POS payment method to "1" for cash or "2" for card, using OrderUtils'
        /// predicates. A prepaid or unknown method gives an empty string.
        /// </summary>
        public static string paymentMethodFromPAYMENT_METHOD(string PAYMENT_METHOD)
        {
            try
            {
                if (OrderUtils.isPaymentMethodCash(PAYMENT_METHOD))
                {
                    return "1";
                }
                else if (OrderUtils.isPaymentMethodCard(PAYMENT_METHOD))
                {
                    return "2";
                }
            }
            catch (Exception e)
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds the stored address row for an order. It also geocodes the customer address
        /// through the Naver Maps API and stores the result as JSON. A null customerInfo throws, is
        /// logged, and the method returns null.
        /// </summary>
        public static TOrderAddress convertToAddress(string order_no, string order_uuid, string order_id, string order_from, OrderCustomerInfoData customerInfo)
        {
            try
            {
                GeocodeAddress address = null;

                // The road-name address is preferred. The lot-number (jibun) address is used only
                // when the road one is null or empty.
                string addressStr = (string.IsNullOrEmpty(customerInfo.addressRoad) ? customerInfo.addressJibun : customerInfo.addressRoad);
                if (!string.IsNullOrEmpty(addressStr))
                {
                    string requestErrorText;
                    // The detail part is appended, and Trim removes the trailing space when the
                    // detail is empty. For example, a road address of "A-ro 1" with an empty
                    // detail is sent as "A-ro 1".
                    GeocodeResponse response = NaverMapApi.geocoding_geocode((addressStr + " " + customerInfo.addressDetail).Trim(), null, null, null, null, null, out requestErrorText);
                    if (response == null)
                    {
                        // A failed request shows the error text in a toast for 10000 ms. The
                        // method still goes on and builds the address row.
                        ToastsManager.toastsError(requestErrorText, 10000);
                    }

                    // Runs even when the response is null, so whatever GeocodingUtils returns for
                    // that case decides geocode_address.
                    address = GeocodingUtils.convertToAddress(response, customerInfo.addressDetail);
                }

                // The raw customer fields are copied unchanged next to the geocoded result.
                // Latitude and longitude are converted to nullable doubles, so a missing
                // coordinate stays null instead of becoming 0.
                return new TOrderAddress
                {
                    order_no = order_no,
                    order_uuid = order_uuid,
                    order_id = order_id,
                    order_from = order_from,
                    address = customerInfo.address,
                    address_dong = customerInfo.addressDong,
                    address_jibun = customerInfo.addressJibun,
                    address_road = customerInfo.addressRoad,
                    address_detail = customerInfo.addressDetail,
                    latitude = customerInfo.latitude == null ? null : ((double?)customerInfo.latitude.Value),
                    longitude = customerInfo.longitude == null ? null : ((double?)customerInfo.longitude.Value),
                    phone = customerInfo.phoneNo,
                    expire_minute = customerInfo.safetyNoExpireMin,
                    delivery_status = null,
                    geocode_address = address == null ? null : JsonUtils.getJsonString(address),
                    extra_info_json = null,
                };
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return null;
        }

        /// <summary>
        /// Prefers the order's own phone number and falls back to the customer number when that is
        /// null or empty. The fallback is returned even if it is empty too.
        /// </summary>
        public static string convertToCustomerTelNo(Order order)
        {
            try
            {
                return (!string.IsNullOrEmpty(order.ORDER_TEL_NUM) ? order.ORDER_TEL_NUM : order.CUSTOMER_TEL_NUM);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return null;
        }

        /// <summary>
        /// Returns this line's share of a total discount, proportional to amount over totalAmount
        /// and rounded half up by adding 0.5 before truncating. For example, with a 1000 discount
        /// over a 3000 total, an amount of 1000 gets 333. If accumulatedDiscount is already 900,
        /// 900 + 333 exceeds 1000, so the share is capped at 100. accumulatedDiscount is written
        /// only in that capped case; otherwise it keeps the value passed in.
        /// </summary>
        private static int calcDiscountAmountSplit(int totalDiscount, int totalAmount, int amount, ref int accumulatedDiscount)
        {
            try
            {
                // A zero amount, no discount, or a discount already fully handed out yields 0
                // without dividing.
                if (amount > 0 && totalDiscount > 0 && totalDiscount > accumulatedDiscount)
                {
                    int discountAmount = (int)(((float)totalDiscount) * (((float)amount) / ((float)totalAmount)) + 0.5f);
                    if (accumulatedDiscount + discountAmount > totalDiscount)
                    {
                        discountAmount = totalDiscount - accumulatedDiscount;
                        accumulatedDiscount = totalDiscount;
                    }
                    return discountAmount;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return 0;
        }


        /// <summary>
        /// Looks a goods entry up by id within the given category. A null dao gives null, and DAO
        /// exceptions are logged and give null.
        /// </summary>
        public static TGoods getGoods(DaoBaseCRM dao, string goods_id, string goods_category_id)
        {
            try
            {
                // The null-conditional call also covers a null dao.
                return dao?.getGoods(goods_id, goods_category_id);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return null;
        }

        /// <summary>
        /// 배달앱 상품 카테고리 : 의 메뉴(상품명, 가격) 이름으로 상품 찾기
        /// </summary>
        private static TGoods findGoods(DaoBaseCRM dao, string goods_name, int goods_price)
        {
            // A lookup by name and price under the fixed delivery-app goods category. Any DAO
            // exception is swallowed and reported as "not found".
            try
            {
                return dao.getGoods(Bmagent.GOODS_CATEGORY_ID, goods_name, goods_price);
            }
            catch (Exception e1)
            {
            }

            return null;
        }

        /// <summary>
        /// 배달앱 상품 등록
        /// </summary>
        /// <returns></returns>
        private static int insertGoods(DaoBaseCRM dao, string goods_name, int goods_price, string goods_option_categories, string goods_id)
        {
            // Ensures the "order_app" goods set and the fixed goods category exist before
            // inserting the goods row. Failures are offset so the caller can tell the step: -1000
            // + ret for the set, -2000 + ret for the category. For example, a set insert that
            // returns -1 gives -1001. The final goods insert returns its own code, and an
            // exception gives -99.
            try
            {
                // When a POS manager is present, the goods is registered at the POS too.
                if (Program.gPosManager != null)
                {
                    Program.gPosManager.registerGoods(goods_name, goods_price, null);
                }

                // insertGoodsSet
                TGoodsSet tGoodsSet = dao.getGoodsSet("order_app");
                // The set is created only on first use, so later calls reuse the existing row.
                if (tGoodsSet == null)
                {
                    int ret = dao.insertGoodsSet("order_app", "배달앱", "U", "S2", "배달앱 상품 세트", "", "", "Y");
                    if (ret < 0)
                    {
                        return -1000 + ret;
                    }
                }

                // insertGoodsCategory
                TGoodsCategory tGoodsCategory = dao.getGoodsCategory(Bmagent.GOODS_CATEGORY_ID);
                if (tGoodsCategory == null)
                {
                    // The new category is placed after the existing ones by using the current
                    // category count plus one as its display order.
                    int ret = dao.insertGoodsCategory("order_app", Bmagent.GOODS_CATEGORY_ID, Bmagent.GOODS_CATEGORY_NAME, Bmagent.GOODS_CATEGORY_NAME, "", dao.getGoodsCategoryCount("order_app", null, null) + 1, "N");
                    if (ret < 0)
                    {
                        return -2000 + ret;
                    }
                }

                // The goods' display order is likewise the count in the category plus one, so each
                // new goods entry sorts last.
                return dao.insertGoods(Bmagent.GOODS_CATEGORY_ID, goods_id,
                    goods_name,
                    "",
                    "",
                    goods_price,
                    goods_option_categories,
                    dao.getGoodsCount(Bmagent.GOODS_CATEGORY_ID, null, null, null, null, null) + 1,
                    "N", "Y", "OnSale", null, null, null, "N", "N", "", "N", "Y");
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// 배달앱 상품 등록
        /// </summary>
        /// <returns></returns>
        private static int insertGoods(DaoBaseCRM dao, string goods_name, int goods_price, string goods_option_categories, out string goods_id)
        {
            // goods_id stays null unless the insert returns a non-negative code.
            goods_id = null;

            try
            {
                // A freshly generated id is used here, unlike getOrderGoods, which inserts with
                // the app's item code as the id.
                string goods_id_new = GoodsUtils.getNewGoodsId();

                int ret = insertGoods(dao, goods_name, goods_price, goods_option_categories, goods_id_new);
                goods_id = (ret < 0 ? null : goods_id_new);
                return ret;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Looks an option up by id. DAO exceptions are swallowed and give null.
        /// </summary>
        private static TGoodsOption getGoodsOption(DaoBaseCRM dao, string goods_option_id)
        {
            try
            {
                return dao.getGoodsOption(goods_option_id);
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// 배달앱 상품옵션 카테고리 : 의 옵션(상품옵션명, 가격) 이름으로 상품 찾기
        /// </summary>
        public static TGoodsOption findGoodsOption(DaoBaseCRM dao, string goods_option_name, int goods_option_price)
        {
            try
            {
                // Matches by name and price within the fixed delivery-app option category. Two
                // options sharing both name and price therefore resolve to the same catalog row.
                return dao.getGoodsOption(Bmagent.GOODS_OPTION_CATEGORY_ID, goods_option_name, goods_option_price);
            }
            catch (Exception e1)
            {
            }

            return null;
        }

        /// <summary>
        /// 배달앱 상품옵션 등록
        /// </summary>
        /// <returns></returns>
        private static int insertGoodsOption(DaoBaseCRM dao, string goods_option_name, int goods_option_price, string goods_option_id)
        {
            // Same flow as the goods insert: make sure the "order_app" set exists, then the option
            // category, then insert the option, with the same -1000 and -2000 offsets for set and
            // category failures.
            try
            {
                // insertGoodsSet
                TGoodsSet tGoodsSet = dao.getGoodsSet("order_app");
                if (tGoodsSet == null)
                {
                    int ret = dao.insertGoodsSet("order_app", "배달앱", "U", "S2", "배달앱 상품 세트", "", "", "Y");
                    if (ret < 0)
                    {
                        return -1000 + ret;
                    }
                }

                // insertGoodsOptionCategory
                TGoodsOptionCategory tGoodsOptionCategory = dao.getGoodsOptionCategory(Bmagent.GOODS_OPTION_CATEGORY_ID);
                if (tGoodsOptionCategory == null)
                {
                    // The option category is named with Bmagent.NAME and gets the current category
                    // count plus one as its display order.
                    int ret = dao.insertGoodsOptionCategory("order_app", Bmagent.GOODS_OPTION_CATEGORY_ID, Bmagent.NAME, Bmagent.NAME, "N", 0, dao.getGoodsOptionCategoryCount("order_app", null, null) + 1, "N");
                    if (ret < 0)
                    {
                        return -2000 + ret;
                    }
                }

                // The option's display order is the option count in the category plus one.
                return dao.insertGoodsOption(Bmagent.GOODS_OPTION_CATEGORY_ID, goods_option_id,
                    goods_option_name,
                    "",
                    "",
                    goods_option_price,
                    dao.getGoodsOptionCount(Bmagent.GOODS_OPTION_CATEGORY_ID, null, null, null, null, null) + 1,
                    "N", null, "N", 2, "OnSale", "N");
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// 배달앱 상품옵션 등록
        /// </summary>
        /// <returns></returns>
        private int insertGoodsOption(DaoBaseCRM dao, string goods_option_name, int goods_option_price, out string goods_option_id)
        {
            goods_option_id = null;

            try
            {
                // An instance method, unlike the static overload it calls. The new option id is
                // generated by GoodsUtils, and the out id stays null if the insert fails.
                string goods_option_id_new = GoodsUtils.getNewGoodsOptionId();

                int ret = insertGoodsOption(dao, goods_option_name, goods_option_price, goods_option_id_new);
                goods_option_id = (ret < 0 ? null : goods_option_id_new);
                return ret;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Turns the app's order items into POS order goods lines, each with its option lines. Each
        /// item is resolved by its code, then by name and price, and inserted with its code as the
        /// id if neither lookup finds it. If any item or option can't be resolved or created, the
        /// whole call returns null rather than a partial list. Catalog rows created before the
        /// failure remain.
        /// </summary>
        public static List<V2OrderGoods> getOrderGoods(OrderData bmOrder, DaoBaseCRM dao, string ORDER_NO, string ORDER_TYPE_SUB)
        {
            try
            {
                // A null order, null item info, or an empty item list gives null, not an empty
                // list.
                List<OrderItemInfoItemData> Items = bmOrder?.ItemInfo?.Items;
                if (Items?.Count > 0)
                {
                    List<V2OrderGoods> v2OrderGoodsList = new List<V2OrderGoods>();

                    // index is the item's position in the source list, counting null items that
                    // are skipped. It becomes DISPLAY_ORDER for the goods line and for all its
                    // options.
                    foreach (var (value, index) in bmOrder.ItemInfo.Items.Select((value, index) => (value, index)))
                    {
                        OrderItemInfoItemData bmItem = value;
                        if (bmItem != null)
                        {
                            // The app's numeric item code is used as the goods id in the
                            // delivery-app category.
                            TGoods tgoods = getGoods(dao, bmItem.code.ToString(), Bmagent.GOODS_CATEGORY_ID);
                            if (tgoods == null)
                            {
                                // The fallback by name and price can match a goods entry created
                                // under a different id.
                                tgoods = findGoods(dao, bmItem.name, bmItem.price);
                            }
                            if (tgoods == null)
                            {
                                string goods_id = bmItem.code.ToString();
                                // The option category id is attached only when the item has
                                // options. Otherwise an empty string is passed.
                                int ret = insertGoods(dao, bmItem.name, bmItem.price, (bmItem.options?.Count > 0 ? Bmagent.GOODS_OPTION_CATEGORY_ID : ""), goods_id);
                                // The goods row is read back after inserting, so the line uses the
                                // stored values, including display order and name.
                                tgoods = (ret < 0 ? null : getGoods(dao, goods_id, Bmagent.GOODS_CATEGORY_ID));
                            }
                            if (tgoods == null)
                            {
                                return null;
                            }

                            // This id links the goods line to its option lines. All options of one
                            // item share it.
                            string ORDER_ITEM_ID = ShortGuid.NewGuid().Value;

                            List<V2OrderGoodsOption> v2OrderGoodsOptions = null;
                            if (bmItem.options?.Count > 0)
                            {
                                v2OrderGoodsOptions = new List<V2OrderGoodsOption>();
                                for (int i = 0; i < bmItem.options.Count; i++)
                                {
                                    OrderItemInfoItemOptionData bmItemOption = bmItem.options[i];

                                    if (bmItemOption != null)
                                    {
                                        // Options are matched and stored by their trimmed name. A
                                        // null option name throws here, and the exception makes
                                        // the whole method return null.
                                        string bmProductName = bmItemOption.name.Trim();
                                        int bmProductPrice = bmItemOption.price;
                                        // A missing, zero or negative quantity counts as 1.
                                        int bmProductQuantity = ((bmItemOption.quantity ?? 0) > 0 ? bmItemOption.quantity.Value : 1);
                                        // For example, an option priced 500 with quantity 3 gives
                                        // 1500, which is stored as both AMOUNT and
                                        // DISCOUNTED_AMOUNT.
                                        int bmFinalPrice = (bmProductPrice * bmProductQuantity);

                                        // Options are found by name and price, not by code. The
                                        // code is used only as the id when a new option has to be
                                        // created.
                                        TGoodsOption tgoption = findGoodsOption(dao, bmProductName, bmProductPrice);
                                        if (tgoption == null)
                                        {
                                            // A code of 0 is treated as missing, and a random
                                            // 21-character Nanoid from the given alphabet is used
                                            // as the id instead.
                                            string goods_option_id = (bmItemOption.code == 0 ? Nanoid.Nanoid.Generate("_-0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ", 21) : bmItemOption.code.ToString());
                                            int ret = insertGoodsOption(dao, bmProductName, bmProductPrice, goods_option_id);
                                            tgoption = (ret < 0 ? null : getGoodsOption(dao, goods_option_id));
                                        }
                                        if (tgoption == null)
                                        {
                                            return null;
                                        }

                                        // OPTION_DISPLAY_ORDER is the index in the source option
                                        // list, so null options leave gaps in the numbering. No
                                        // discount is applied, so the discounted amount equals the
                                        // full amount.
                                        V2OrderGoodsOption v2OrderGoodsOption = new V2OrderGoodsOption
                                        {
                                            ORDER_NO = ORDER_NO,
                                            ORDER_ITEM_ID = ORDER_ITEM_ID,
                                            GOODS_ID = tgoods.goods_id,
                                            GOODS_OPTION_CATEGORY_ID = tgoption.goods_option_category_id,
                                            GOODS_OPTION_ID = tgoption.goods_option_id,
                                            GOODS_OPTION_REQUIRED = "N",
                                            RELATION_CODE = "",
                                            DISPLAY_ORDER = index,
                                            OPTION_DISPLAY_ORDER = i,
                                            NAME = bmProductName,
                                            QUANTITY = bmProductQuantity,
                                            PRICE = bmProductPrice,
                                            AMOUNT = bmFinalPrice,
                                            APPLYDISCOUNT = false,
                                            DISCOUNTRATE = 0,
                                            DISCOUNTED_AMOUNT = bmFinalPrice,
                                            T_GOODS_OPTION_DISPLAY_ORDER = tgoption.display_order,
                                            COOKING_STATUS = "inProcess",
                                            SERVING_STATUS = "inBefore",
                                            LINK_GOODS_ID = tgoption.goods_option_goods_link_id,
                                        };
                                        v2OrderGoodsOptions.Add(v2OrderGoodsOption);
                                    }
                                }
                            }

                            // NAME comes from the catalog row, not from the app item, so a goods
                            // entry found by code keeps its stored name. The amounts are price
                            // times quantity; for example, 8000 × 2 gives 16000 in all four amount
                            // fields.
                            V2OrderGoods v2OrderGoods = new V2OrderGoods
                            {
                                ORDER_NO = ORDER_NO,
                                ORDER_ITEM_ID = ORDER_ITEM_ID,
                                DISPLAY_ORDER = index,
                                GOODS_ID = tgoods.goods_id,
                                GOODS_CATEGORY_ID = tgoods.goods_category_id,
                                RELATION_CODE = "",
                                NAME = tgoods.goods_name,
                                QUANTITY = bmItem.quantity,
                                PRICE = bmItem.price,
                                AMOUNT = (bmItem.price * bmItem.quantity),
                                TOTAL_AMOUNT = (bmItem.price * bmItem.quantity),
                                APPLYDISCOUNT = false,
                                DISCOUNTRATE = 0,
                                DISCOUNTED_AMOUNT = (bmItem.price * bmItem.quantity),
                                DISCOUNTED_TOTAL_AMOUNT = (bmItem.price * bmItem.quantity),
                                ORDER_TYPE_SUB = ORDER_TYPE_SUB,
                                SUB_MENU_NOTE = null,
                                T_GOODS_DISPLAY_ORDER = tgoods.display_order,
                                COOKING_STATUS = "inProcess",
                                SERVING_STATUS = "inBefore",
                                GOODS_COOKING_STATUS = "inProcess",
                                GOODS_SERVING_STATUS = "inBefore",
                                goods = tgoods,
                                options = v2OrderGoodsOptions,
                                CheckedChange = false,
                            };
                            // Runs after the option list is attached to the line.
                            v2OrderGoods.calculate(true);

                            v2OrderGoodsList.Add(v2OrderGoods);
                        }
                    }

                    // Null items are skipped, so the list can be shorter than the source item
                    // list.
                    return v2OrderGoodsList;
                }
            }
            catch (Exception e)
            {
            }

            // Also reached when any step throws, since the exception is swallowed without logging.
            return null;
        }

        /// <summary>
        /// Upserts one delivery-app history row, keyed by Bmagent.NAME and the app's order number,
        /// with the POS order number, phone, total amount, addresses and the full order as JSON.
        /// Returns -10 for a null order, the DAO result otherwise, and -99 after logging and a 5000
        /// ms warning toast on an exception.
        /// </summary>
        public static int saveDeliveryAppHistory(DaoBaseCRM dao, string POS_ORDER_NO, OrderData bmOrder)
        {
            try
            {
                if (bmOrder == null)
                {
                    return -10;
                }

                OrderCustomerInfoData customerInfoData = bmOrder.customerInfo;

                string ORDER_FROM = Bmagent.NAME;
                string ORDER_NUMBER = bmOrder.orderNo;
                string TELL_NO = bmOrder.customerInfo?.phoneNo;

                double ORDER_AMOUNT = (bmOrder.ItemInfo?.amountTotal ?? 0);
                // For BAERA orders both address fields hold only the dong. Other orders use the
                // lot-number address or the road address plus detail, or an empty string when the
                // base address is missing.
                string ADDRESS = (isBaemin1(bmOrder) ? customerInfoData?.addressDong : (string.IsNullOrEmpty(customerInfoData?.addressJibun) ? string.Empty : (customerInfoData.addressJibun + " " + customerInfoData.addressDetail).Trim()));
                string ADDRESS_NEW = (isBaemin1(bmOrder) ? customerInfoData?.addressDong : (string.IsNullOrEmpty(customerInfoData?.addressRoad) ? string.Empty : (customerInfoData.addressRoad + " " + customerInfoData.addressDetail).Trim()));
                string ORDER_DISPLAY = JsonUtils.getJsonString(bmOrder);

                // The lookup decides between insert and update, so saving the same order again
                // overwrites its row instead of adding a new one.
                DeliveryAppHistory deliveryAppHistory = dao.findDeliveryAppHistoryByOrderNumber(ORDER_FROM, ORDER_NUMBER);
                if (deliveryAppHistory == null)
                {
                    // The customer phone number is passed for both phone parameters.
                    return dao.InsertDeliveryAppHistory(ORDER_FROM, ORDER_NUMBER, POS_ORDER_NO, TELL_NO, TELL_NO, ORDER_AMOUNT, ADDRESS, ADDRESS_NEW, ORDER_DISPLAY);
                }
                else
                {
                    return dao.UpdateDeliveryAppHistory(ORDER_FROM, ORDER_NUMBER, POS_ORDER_NO, TELL_NO, TELL_NO, ORDER_AMOUNT, ADDRESS, ADDRESS_NEW, ORDER_DISPLAY);
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
                ToastsManager.toastsWarning(e.Message, 5000);
            }
            return -99;
        }

        /// <summary>
        /// Records a status event as a history row with an empty POS order number, no phone, zero
        /// amount and no address. The status object is serialized as the display JSON.
        /// </summary>
        public static int addDeliveryAppHistory(DaoBaseCRM dao, model.OrderStatus orderStatus)
        {
            try
            {
                if (orderStatus == null)
                {
                    return -10;
                }

                string ORDER_FROM = Bmagent.NAME;
                string ORDER_NUMBER = orderStatus.orderNo;
                string TELL_NO = string.Empty;
                double ORDER_AMOUNT = 0d;
                string ADDRESS = string.Empty;
                string ADDRESS_NEW = string.Empty;
                string ORDER_DISPLAY = JsonUtils.getJsonString(orderStatus);
                // Always inserts and never looks up an existing row first, unlike
                // saveDeliveryAppHistory.
                return dao.InsertDeliveryAppHistory(ORDER_FROM, ORDER_NUMBER, string.Empty, TELL_NO, TELL_NO, ORDER_AMOUNT, ADDRESS, ADDRESS_NEW, ORDER_DISPLAY);
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
                ToastsManager.toastsWarning(e.Message, 5000);
            }
            return -99;
        }

        /// <summary>
        /// Maps a delivery status code to its Korean display text. NONE gives an empty string, and
        /// any unknown code, or null, is returned unchanged. Matching is case-sensitive.
        /// </summary>
        public static string getDeliveryStatusDisplayText(string deliveryStatus)
        {
            try
            {
                if (string.Compare("NONE", deliveryStatus) == 0)
                {
                    return string.Empty;
                }

                //배달대행사가 설정됨
                if (string.Compare("AGENCY_ASSIGNED", deliveryStatus) == 0)
                {
                    return "배달대행사가 설정됨";
                }
                //라이더 배정
                if (string.Compare("RIDER_ASSIGNED", deliveryStatus) == 0)
                {
                    return "라이더가 배정됨";
                }
                //라이더가 조리 요청
                if (string.Compare("COOK_REQUESTED", deliveryStatus) == 0)
                {
                    return "라이더가 조리 요청함";
                }
                //조리 시간이 추가됨
                if (string.Compare("PICKUP_PREPARATION_TIME_CHANGED", deliveryStatus) == 0)
                {
                    return "조리 시간이 추가됨";
                }
                //조리 완료
                if (string.Compare("COOK_COMPLETED", deliveryStatus) == 0)
                {
                    return "매장에서 조리 완료함";

                }
                //가게에 도착 예정
                if (string.Compare("START_TO_PICKUP_LOCATION", deliveryStatus) == 0)
                {
                    return "라이더가 가게에 곧 도착함";

                }
                //가게에 도착
                if (string.Compare("ARRIVED_SHOP", deliveryStatus) == 0)
                {
                    return "라이더가 가게에 도착함";

                }
                //상품 픽업 완료
                if (string.Compare("PICKUP_COMPLETED", deliveryStatus) == 0)
                {
                    return "라이더가 상품을 매장에서 픽업함";

                }
                //배달 완료
                if (string.Compare("DELIVERY_COMPLETED", deliveryStatus) == 0)
                {
                    return "전달이 완료됨";

                }
                //배달 취소
                if (string.Compare("DELIVERY_CANCELED", deliveryStatus) == 0)
                {
                    return "배달이 취소됨";

                }
                //라이더 미배정 (단기 지연)
                if (string.Compare("SHORT_TERM_UNALLOCATED", deliveryStatus) == 0)
                {
                    return "라이더 배정이 지연됨(단기 지연)";

                }
                //라이더 미배정 (장기 지연)
                if (string.Compare("LONG_TERM_UNALLOCATED", deliveryStatus) == 0)
                {
                    return "라이더 배정이 지연됨(장기 지연)";

                }

                // Unrecognised codes are shown as they are, not hidden.
                return deliveryStatus;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return string.Empty;
        }

        /// <summary>
        /// Delegates to the DAO and returns 0 if it doesn't throw; an exception is logged and gives
        /// -99.
        /// </summary>
        public static int doOrderProtection(DaoBaseCRM dao, Order order)
        {
            try
            {
                dao.doOrderProtection(order);
                return 0;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return -99;
        }

        /// <summary>
        /// Asks the agent to open its order detail view for the given order. When update is set, it
        /// calls GetOrder first. Returns the agent's result, -1 if no agent is set in GlobalValue,
        /// or -99 on an exception.
        /// </summary>
        public static int showOrderDetail(string orderNo, bool update)
        {
            try
            {
                string action = "open";
                string view = "orderDetail";

                if (update)
                {
                    GlobalValue.Bmagent?.GetOrder(orderNo);
                }
                // An empty order number is passed as null.
                return GlobalValue.Bmagent?.controlView(action, view, string.IsNullOrEmpty(orderNo) ? null : orderNo) ?? -1;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return -99;
        }
        /// <summary>
        /// Uses the order's ORDER_NO_SUB, not ORDER_NO, as the agent's order number. A null order
        /// passes null.
        /// </summary>
        public static int showOrderDetail(Order order, bool update)
        {
            return showOrderDetail(order?.ORDER_NO_SUB, update);
        }
    }
}
