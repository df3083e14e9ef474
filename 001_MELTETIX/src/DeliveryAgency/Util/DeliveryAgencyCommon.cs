/*
 * Helpers for delivery-agency orders. They join a login ID onto an order number to make a unique
 * id and split it back at a 14-character boundary. They pick the user's delivery companies from
 * GlobalValue state, turn order goods into menu entries, and convert call and payment models
 * between their V1 and V2 shapes, with a merge that overlays one V2 call on another. Every method
 * catches all exceptions and returns null, or -99 for the split, so callers must check results.
 * Nullable V2 numbers become -1 in V1, and convertToV2 copies that -1 back as a real value.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.deliveryAgency;
using System;
using System.Collections.Generic;
using System.Linq;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;

namespace DeliveryAgency.Util
{
    public class DeliveryAgencyCommon
    {
        #region DeliveryAgency Util
        /// <summary>
        /// Appends uid to orderNo unless IndexOf finds uid at index 1 or later; a match at index 0
        /// does not count. An empty uid is found at 0, so it is appended and orderNo comes back
        /// unchanged. A null orderNo or uid throws and yields null.
        /// </summary>
        public static string getUniqeIdFromMyBellOrder(string uid, string orderNo)
        {
            try
            {
                if (orderNo.IndexOf(uid) > 0) return orderNo;
                else return orderNo + uid;
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// Uses the global LoginID as the uid. A null order gives null. When ORDER_NO is 14
        /// characters, splitUniqeIdToMyBellOrder recovers both parts.
        /// </summary>
        public static string getUniqeIdFromMyBellOrder(Order order)
        {
            try
            {
                return getUniqeIdFromMyBellOrder(GlobalValue.LoginID, order.ORDER_NO);
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// Undoes the join for 14-character order numbers: a 20-character id gives a 14-character
        /// orderNo and a 6-character uid. Outputs are set before the try, so a null uniqueId
        /// returns -99 with both outputs empty rather than unassigned.
        /// </summary>
        public static int splitUniqeIdToMyBellOrder(string uniqueId, out string uid, out string orderNo)
        {
            uid = string.Empty;
            orderNo = string.Empty;

            try
            {
                if (uniqueId.Length > 14)
                {
                    orderNo = uniqueId.Substring(0, 14);
                    uid = uniqueId.Substring(14);
                }
                else orderNo = uniqueId;

                return 0;
            }
            catch (Exception) { }
            return -99;
        }

        /// <summary>
        /// Returns null when the split fails, for instance on a null id.
        /// </summary>
        public static string splitUniqeIdToMyBellOrderNo(string uniqueId)
        {
            try
            {
                string uid, orderNo;
                int nRtn = splitUniqeIdToMyBellOrder(uniqueId, out uid, out orderNo);
                if (nRtn == 0) return orderNo;
            }
            catch (Exception) { }
            return null;
        }

        public static DeliveryCompany getFirstUserDeliveryCompany()
        {
            try
            {
                // If the list itself is null, the lifted comparison null < 1 is false and
                // execution continues. FirstOrDefault then throws on the null source, and the
                // catch still yields null.
                if (GlobalValue.ProfileData == null || GlobalValue.UserDeliveryCompanies?.Count < 1) return null;
                return GlobalValue.UserDeliveryCompanies.FirstOrDefault();
            }
            catch (Exception) { }
            return null;
        }

        public static DeliveryCompany findUserDeliveryCompany(string id)
        {
            try
            {
                if (GlobalValue.ProfileData == null || GlobalValue.UserDeliveryCompanies?.Count < 1) return null;
                // The ID match ignores case. When several companies share an ID, the first wins,
                // and null comes back when none match.
                return GlobalValue.UserDeliveryCompanies.Where(c => string.Compare(c.ID, id, true) == 0)?.ToList()?.FirstOrDefault();
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// Succeeds only when exactly one company is registered and its ID matches without regard
        /// to case. With zero, several, or a null list (null != 1 is true), the result is null even
        /// if one of them would match.
        /// </summary>
        public static DeliveryCompany isMatchUserDeliveryCompany(string id)
        {
            try
            {
                if (GlobalValue.ProfileData == null || GlobalValue.UserDeliveryCompanies?.Count != 1) return null;
                DeliveryCompany deliveryCompany = GlobalValue.UserDeliveryCompanies.FirstOrDefault();
                if (deliveryCompany != null && string.Compare(deliveryCompany.ID, id, true) == 0) return deliveryCompany;
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// Maps each goods line one to one, copying name, quantity, price and total amount, with
        /// type, memo and subMenu left null. A null list gives null and an empty list gives an
        /// empty list. An exception on any element, such as a null entry, discards the whole list
        /// and returns null.
        /// </summary>
        public static List<Model.DataMenu> convertToMenu(List<V2OrderGoods> orderGoodsList)
        {
            try
            {
                if (orderGoodsList != null)
                {
                    List<Model.DataMenu> list = new List<Model.DataMenu>();
                    foreach (V2OrderGoods v2OrderGoods in orderGoodsList)
                    {
                        List<Model.DataSubMenu> dataSubMenus = null;
                        Model.DataMenu dataMenu = new Model.DataMenu
                        {
                            name = v2OrderGoods.NAME,
                            count = v2OrderGoods.QUANTITY,
                            price = v2OrderGoods.PRICE,
                            amount = v2OrderGoods.TOTAL_AMOUNT,
                            type = null,
                            memo = null,
                            subMenu = dataSubMenus
                        };
                        list.Add(dataMenu);
                    }
                    return list;
                }
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// A null order gives null, and so does a null OrderGoodsList.
        /// </summary>
        public static List<Model.DataMenu> convertToMenu(Order order)
        {
            try
            {
                return convertToMenu(order.OrderGoodsList);
            }
            catch (Exception) { }
            return null;
        }

        #endregion

        #region DeliveryAgency Model 변환

        public static Model.DataNotificationPayment convertToV1(Model.DataNotificationPaymentV2 dataNotificationPaymentV2)
        {
            try
            {
                // A null V2 amount becomes -1, and the other fields copy across unchanged. A null
                // input throws inside the try and returns null.
                Model.DataNotificationPayment v1 = new Model.DataNotificationPayment
                {
                    type = dataNotificationPaymentV2.type,
                    approvalNumber = dataNotificationPaymentV2.approvalNumber,
                    amount = dataNotificationPaymentV2.amount ?? -1,
                    time = dataNotificationPaymentV2.time,
                    issuer = dataNotificationPaymentV2.issuer,
                    acquirer = dataNotificationPaymentV2.acquirer,
                    status = dataNotificationPaymentV2.status
                };
                return v1;
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// As with the notification conversion, a null amount becomes -1 and the other fields copy
        /// across directly.
        /// </summary>
        public static PaymentInformation convertToV1(PaymentInformationV2 paymentInformationV2)
        {
            try
            {
                PaymentInformation paymentInformation = new PaymentInformation
                {
                    type = paymentInformationV2.type,
                    approvalNumber = paymentInformationV2.approvalNumber,
                    amount = paymentInformationV2.amount ?? -1,
                    time = paymentInformationV2.time,
                    issuer = paymentInformationV2.issuer,
                    acquirer = paymentInformationV2.acquirer,
                    status = paymentInformationV2.status
                };
                return paymentInformation;
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// A null or empty list gives null, not an empty list, so a call with no payments ends up
        /// with null payments. A null element makes the single-item overload return null, which is
        /// added, so the result can hold null entries.
        /// </summary>
        public static List<PaymentInformation> convertToV1(List<PaymentInformationV2> paymentInformationsV2)
        {
            try
            {
                if (paymentInformationsV2 == null || paymentInformationsV2.Count < 1) return null;
                List<PaymentInformation> paymentInformations = new List<PaymentInformation>();
                foreach (var paymentInformationV2 in paymentInformationsV2)
                {
                    PaymentInformation paymentInformation = convertToV1(paymentInformationV2);
                    paymentInformations.Add(paymentInformation);
                }
                return paymentInformations;
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// CHARGE, EXTRA_CHARGE, TOTAL_CHARGE and COOKING_TIME turn null into -1, and CALL_NO_SUB
        /// is not carried over. Payments go through the list overload, so empty V2 payments become
        /// null.
        /// </summary>
        public static DeliveryAgencyCall convertToV1(DeliveryAgencyCallV2 deliveryAgencyCallV2)
        {
            try
            {
                DeliveryAgencyCall deliveryAgencyCall = new DeliveryAgencyCall
                {
                    ORDER_NO = deliveryAgencyCallV2.ORDER_NO,
                    AGENCY = deliveryAgencyCallV2.AGENCY,
                    CALL_NO = deliveryAgencyCallV2.CALL_NO,
                    PHONE = deliveryAgencyCallV2.PHONE,
                    CHARGE = deliveryAgencyCallV2.CHARGE ?? -1,
                    EXTRA_CHARGE = deliveryAgencyCallV2.EXTRA_CHARGE ?? -1,
                    TOTAL_CHARGE = deliveryAgencyCallV2.TOTAL_CHARGE ?? -1,
                    COOKING_TIME = deliveryAgencyCallV2.COOKING_TIME ?? -1,
                    MEMO = deliveryAgencyCallV2.MEMO,
                    STATUS = deliveryAgencyCallV2.STATUS,
                    AVAILABLE_COOKING_TIMES = deliveryAgencyCallV2.AVAILABLE_COOKING_TIMES,
                    DELIVERY_RIDER_STATUS = deliveryAgencyCallV2.DELIVERY_RIDER_STATUS,
                    DELIVERY_NOTICE = deliveryAgencyCallV2.DELIVERY_NOTICE,
                    DELIVERY_MAN_ID = deliveryAgencyCallV2.DELIVERY_MAN_ID,
                    DELIVERY_MAN_NAME = deliveryAgencyCallV2.DELIVERY_MAN_NAME,
                    DELIVERY_MAN_PHONE = deliveryAgencyCallV2.DELIVERY_MAN_PHONE,
                    REGISTER_TIME = deliveryAgencyCallV2.REGISTER_TIME,
                    ASSIGN_TIME = deliveryAgencyCallV2.ASSIGN_TIME,
                    PICKUP_TIME = deliveryAgencyCallV2.PICKUP_TIME,
                    COMPLETE_TIME = deliveryAgencyCallV2.COMPLETE_TIME,
                    payments = convertToV1(deliveryAgencyCallV2.payments)
                };
                return deliveryAgencyCall;
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// The amount goes straight across, so a -1 written by convertToV1 arrives in V2 as -1
        /// rather than null.
        /// </summary>
        public static PaymentInformationV2 convertToV2(PaymentInformation paymentInformation)
        {
            try
            {
                PaymentInformationV2 paymentInformationV2 = new PaymentInformationV2
                {
                    type = paymentInformation.type,
                    approvalNumber = paymentInformation.approvalNumber,
                    amount = paymentInformation.amount,
                    time = paymentInformation.time,
                    issuer = paymentInformation.issuer,
                    acquirer = paymentInformation.acquirer,
                    status = paymentInformation.status
                };
                return paymentInformationV2;
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// Null or empty input returns null, and a null element becomes a null entry.
        /// </summary>
        public static List<PaymentInformationV2> convertToV2(List<PaymentInformation> paymentInformations)
        {
            try
            {
                if (paymentInformations == null || paymentInformations.Count < 1) return null;
                List<PaymentInformationV2> paymentInformationV2s = new List<PaymentInformationV2>();
                foreach (var paymentInformation in paymentInformations)
                {
                    PaymentInformationV2 paymentInformationV2 = convertToV2(paymentInformation);
                    paymentInformationV2s.Add(paymentInformationV2);
                }
                return paymentInformationV2s;
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// Copies the eight rate-check fields one to one with no defaults. A null input returns
        /// null.
        /// </summary>
        public static DeliveryAgencyRateCheckV2 convertToV2(DeliveryAgencyRateCheck deliveryAgencyRateCheck)
        {
            try
            {
                DeliveryAgencyRateCheckV2 deliveryAgencyRateCheckV2 = new DeliveryAgencyRateCheckV2
                {
                    statusDelivery = deliveryAgencyRateCheck.statusDelivery,
                    status = deliveryAgencyRateCheck.status,
                    charge = deliveryAgencyRateCheck.charge,
                    extraCharge = deliveryAgencyRateCheck.extraCharge,
                    baseCookingTime = deliveryAgencyRateCheck.baseCookingTime,
                    distance = deliveryAgencyRateCheck.distance,
                    latitude = deliveryAgencyRateCheck.latitude,
                    longitude = deliveryAgencyRateCheck.longitude
                };
                return deliveryAgencyRateCheckV2;
            }
            catch (Exception) { }
            return null;
        }

        public static DeliveryAgencyCallV2 convertToV2(DeliveryAgencyCall deliveryAgencyCall)
        {
            try
            {
                // CALL_NO_SUB is null because convertToV1 drops it, so a V2 to V1 to V2 round trip
                // loses it. Numeric fields that were null in the first V2 come back as -1.
                DeliveryAgencyCallV2 deliveryAgencyCallV2 = new DeliveryAgencyCallV2
                {
                    ORDER_NO = deliveryAgencyCall.ORDER_NO,
                    AGENCY = deliveryAgencyCall.AGENCY,
                    CALL_NO = deliveryAgencyCall.CALL_NO,
                    CALL_NO_SUB = null,
                    PHONE = deliveryAgencyCall.PHONE,
                    CHARGE = deliveryAgencyCall.CHARGE,
                    EXTRA_CHARGE = deliveryAgencyCall.EXTRA_CHARGE,
                    TOTAL_CHARGE = deliveryAgencyCall.TOTAL_CHARGE,
                    COOKING_TIME = deliveryAgencyCall.COOKING_TIME,
                    MEMO = deliveryAgencyCall.MEMO,
                    STATUS = deliveryAgencyCall.STATUS,
                    AVAILABLE_COOKING_TIMES = deliveryAgencyCall.AVAILABLE_COOKING_TIMES,
                    DELIVERY_RIDER_STATUS = deliveryAgencyCall.DELIVERY_RIDER_STATUS,
                    DELIVERY_NOTICE = deliveryAgencyCall.DELIVERY_NOTICE,
                    DELIVERY_MAN_ID = deliveryAgencyCall.DELIVERY_MAN_ID,
                    DELIVERY_MAN_NAME = deliveryAgencyCall.DELIVERY_MAN_NAME,
                    DELIVERY_MAN_PHONE = deliveryAgencyCall.DELIVERY_MAN_PHONE,
                    REGISTER_TIME = deliveryAgencyCall.REGISTER_TIME,
                    ASSIGN_TIME = deliveryAgencyCall.ASSIGN_TIME,
                    PICKUP_TIME = deliveryAgencyCall.PICKUP_TIME,
                    COMPLETE_TIME = deliveryAgencyCall.COMPLETE_TIME,
                    payments = convertToV2(deliveryAgencyCall.payments)
                };
                return deliveryAgencyCallV2;
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// Each field takes right's value when it is non-null and left's otherwise. For example,
        /// left CHARGE 3000 with right CHARGE null gives 3000, while a non-null right STATUS
        /// replaces left's. The payments list is taken whole from one side, not combined, and the
        /// result shares that list instance. A null right returns null. A null left fails only when
        /// some right field is null, since ?? reads left only then.
        /// </summary>
        public static DeliveryAgencyCallV2 merge(DeliveryAgencyCallV2 left, DeliveryAgencyCallV2 right)
        {
            try
            {
                // AVAILABLE_COOKING_TIMES, DELIVERY_RIDER_STATUS and DELIVERY_NOTICE follow the
                // same right-over-left rule as the other fields.
                DeliveryAgencyCallV2 deliveryAgencyCallV2 = new DeliveryAgencyCallV2
                {
                    ORDER_NO = right.ORDER_NO ?? left.ORDER_NO,
                    AGENCY = right.AGENCY ?? left.AGENCY,
                    CALL_NO = right.CALL_NO ?? left.CALL_NO,
                    CALL_NO_SUB = right.CALL_NO_SUB ?? left.CALL_NO_SUB,
                    PHONE = right.PHONE ?? left.PHONE,
                    CHARGE = right.CHARGE ?? left.CHARGE,
                    EXTRA_CHARGE = right.EXTRA_CHARGE ?? left.EXTRA_CHARGE,
                    TOTAL_CHARGE = right.TOTAL_CHARGE ?? left.TOTAL_CHARGE,
                    COOKING_TIME = right.COOKING_TIME ?? left.COOKING_TIME,
                    MEMO = right.MEMO ?? left.MEMO,
                    STATUS = right.STATUS ?? left.STATUS,
                    AVAILABLE_COOKING_TIMES = right.AVAILABLE_COOKING_TIMES ?? left.AVAILABLE_COOKING_TIMES,
                    DELIVERY_RIDER_STATUS = right.DELIVERY_RIDER_STATUS ?? left.DELIVERY_RIDER_STATUS,
                    DELIVERY_NOTICE = right.DELIVERY_NOTICE ?? left.DELIVERY_NOTICE,
                    DELIVERY_MAN_ID = right.DELIVERY_MAN_ID ?? left.DELIVERY_MAN_ID,
                    DELIVERY_MAN_NAME = right.DELIVERY_MAN_NAME ?? left.DELIVERY_MAN_NAME,
                    DELIVERY_MAN_PHONE = right.DELIVERY_MAN_PHONE ?? left.DELIVERY_MAN_PHONE,
                    REGISTER_TIME = right.REGISTER_TIME ?? left.REGISTER_TIME,
                    ASSIGN_TIME = right.ASSIGN_TIME ?? left.ASSIGN_TIME,
                    PICKUP_TIME = right.PICKUP_TIME ?? left.PICKUP_TIME,
                    COMPLETE_TIME = right.COMPLETE_TIME ?? left.COMPLETE_TIME,
                    payments = right.payments ?? left.payments
                };
                return deliveryAgencyCallV2;
            }
            catch (Exception) { }
            return null;
        }

        #endregion
    }
}
