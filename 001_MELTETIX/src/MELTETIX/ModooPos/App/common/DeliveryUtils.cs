/*
 * Calls the default delivery agency for an order and answers agency queries. The public
 * after-order entry checks that the agency is ready and that the store delivers the order itself.
 * It then follows the call-after-order setting: open the registration dialog, or call at once with
 * the default cooking time. An immediate call makes sure the order has a geocode, builds the
 * addresses, phone, memo and menus, picks the V1 or V2 overload by manager version, stores the
 * returned call record, shows a toast and asks the main form to refresh the order list. Results
 * are 0 for done, positive for skipped and negative for failed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DeliveryAgency;
using DeliveryAgency.Model;
using DeliveryAgency.Util;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.deliveryAgency;
using MELTETIX.ModooPos.App.ui.main;
using MELTETIX.ModooPos.App.ui.popup;
using Order = QUADARIO.CydeNia.App.Model.Order;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 기본 배달대행사(Settings.DefaultDeliveryAgencyID) 호출 도우미.
    /// 주문 후 자동호출 설정값 : 0 사용하지 않음, 1 배달등록 창 열기, 2 기본조리시간으로 호출
    /// </summary>
    public static class DeliveryUtils
    {
        /// <summary>
        /// Values stored in Settings.DefaultDeliveryAgencyUseCallAfterOrdered.
        /// </summary>
        public const int CALL_AFTER_ORDER_NONE = 0;
        public const int CALL_AFTER_ORDER_OPEN_FORM = 1;
        public const int CALL_AFTER_ORDER_DEFAULT_COOKING_TIME = 2;

        private static bool isDeliveryAgencyReady()
        {
            // All three must hold: the feature is enabled, the manager exists and an agency id is
            // set; if any is missing, callers skip without error.
            return Settings.DefaultDeliveryAgencyUse && GlobalValue.DeliveryAgencyManager != null && !string.IsNullOrEmpty(Settings.DefaultDeliveryAgencyID);
        }

        /// <summary>
        /// 배달앱 주문을 등록한 뒤 설정(주문 후 배달대행 자동호출)에 따라 배달대행을 호출합니다.
        /// 가게가 직접 배달하는 배달 주문만 호출합니다.
        /// </summary>
        public static int callDeliveryAgencyCallAfterOrder(Form form, ISubMain subMain, DaoBaseCRM dao, Order order, DeliveryAppOrder deliveryAppOrder)
        {
            try
            {
                // Returns a positive 1 because there is nothing to do rather than a failure.
                if (order == null || !isDeliveryAgencyReady())
                {
                    return 1;
                }
                // Returns 2 for orders that are not pure delivery orders, so other order types
                // never reach the agency.
                if (!OrderUtils.isPureDeliveryOrder(order))
                {
                    return 2;
                }

                int result = callDeliveryAgencyCallAfterOrder(Settings.DefaultDeliveryAgencyUseCallAfterOrdered, form, dao, order);
                if (result == 0 && subMain != null)
                {
                    // Runs only on 0, which the overload returns both after the dialog closes
                    // (whatever the user chose there) and after a successful immediate call.
                    subMain.ISM_Show_OrderDelivery();
                }
                return result;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return -99;
        }

        /// <summary>
        /// callType 1 : 배달등록 창을 엽니다. 2 : 기본조리시간으로 바로 호출합니다. 그 밖의 값은 아무것도 하지 않습니다.
        /// </summary>
        public static int callDeliveryAgencyCallAfterOrder(int callType, Form form, DaoBaseCRM dao, Order order)
        {
            try
            {
                if (order == null)
                {
                    return -1;
                }
                // Checked again because this overload is public and can be called directly with
                // any callType.
                if (GlobalValue.DeliveryAgencyManager == null)
                {
                    ToastsManager.toastsError("연동된 배달대행사가 없습니다.", 10000);
                    return -2;
                }

                if (callType == CALL_AFTER_ORDER_OPEN_FORM)
                {
                    // The modal dialog blocks until it closes and is disposed by the using block;
                    // its outcome is not inspected.
                    using (FormDeliveryAgencyCall frm = new FormDeliveryAgencyCall(order.ORDER_NO, GlobalValue.DeliveryAgencyManager.Agency, GlobalValue.DeliveryAgencyManager.ListCookingTime))
                    {
                        frm.ShowDialog(form);
                    }
                    return 0;
                }
                if (callType == CALL_AFTER_ORDER_DEFAULT_COOKING_TIME)
                {
                    return callDeliveryAgency(dao, order, Settings.DefaultDeliveryAgencyCookingTime);
                }
                // callType 0 or any unknown value returns 1 and does nothing.
                return 1;
            }
            catch (Exception e)
            {
                Log.Error(e);
                // The toast shows the order number and the exception text for 10 seconds.
                ToastsManager.toastsError(string.Format("{0} - 배달대행을 호출 할 수 없습니다.(-99)\r\n{1}", order?.ORDER_NO, e.Message), 10000);
            }
            return -99;
        }

        /// <summary>
        /// 주문을 배달대행사에 새로 호출하고 받은 호출 정보를 저장합니다.
        /// </summary>
        private static int callDeliveryAgency(DaoBaseCRM dao, Order order, int cookingTime)
        {
            GeocodeAddress geocodeAddress = dao.SelectOrderGeocodeAddress(order.ORDER_NO);
            // The stored geocode and both order coordinates are all needed. If any is missing,
            // MapUtils geocodes again and fills geocodeAddress through its out parameter, and a
            // negative result stops the call with -3.
            if (geocodeAddress == null || !order.LATITUDE.HasValue || !order.LONGITUDE.HasValue)
            {
                string reason;
                int ret = MapUtils.updateOrderGeocode(order, dao, true, out geocodeAddress, out reason);
                if (ret < 0)
                {
                    ToastsManager.toastsError(string.Format("주문번호({0})의 주소 정보를 확인 할 수 없습니다.({1})\r\n{2}", order.ORDER_NO, ret, reason), 10000);
                    return -3;
                }
            }

            // Concatenation treats null as empty, so missing parts still leave the joining space:
            // "12 Main" and "101" give "12 Main 101", and two nulls give " ".
            string landLotBasedAddress = order.CUSTOMER_ADDRESS_1 + " " + order.CUSTOMER_ADDRESS_2;
            string roadNameAddress = order.ROAD_NAME_ADDRESS_1 + " " + order.ROAD_NAME_ADDRESS_2;
            // The order phone is preferred over the customer phone, and null becomes empty. Dashes
            // and spaces are then removed, so "02-123 4567" becomes "021234567".
            string orderPhone = (string.IsNullOrEmpty(order.ORDER_TEL_NUM) ? order.CUSTOMER_TEL_NUM : order.ORDER_TEL_NUM) ?? string.Empty;
            orderPhone = orderPhone.Replace("-", string.Empty).Replace(" ", string.Empty).Trim();
            // The rider memo wins, and the general order memo is used only when the rider memo is
            // empty.
            string memo = string.IsNullOrEmpty(order.ORDER_MEMO_RIDER) ? order.ORDER_MEMO : order.ORDER_MEMO_RIDER;

            // Parsed once and cached on the order. A failed parse stays null, so partner_id is
            // sent as empty and store_id as null.
            if (!string.IsNullOrEmpty(order.LINKED_ORDER_INFO) && order.linkedOrderInfo == null)
            {
                order.linkedOrderInfo = JsonUtils.getJsonObject<LinkedOrderInfo>(order.LINKED_ORDER_INFO);
            }

            DeliveryAgencyManager manager = GlobalValue.DeliveryAgencyManager;
            List<DataMenu> menus = null;
            // Menus are sent only when the agency's settings enable them; otherwise null is
            // passed.
            if (manager.Agency?.settings != null && manager.Agency.settings.isEnabedMenu())
            {
                var orderGoods = dao.V2SelectOrderGoods(order);
                if (orderGoods != null)
                {
                    menus = DeliveryAgencyCommon.convertToMenu(orderGoods);
                }
            }

            ApiResult apiResult;
            int saveResult;
            // The comparison ignores case, and any other version, including null, takes the V2
            // branch.
            if (string.Compare(manager.Version, "V1", true) == 0)
            {
                DeliveryAgencyCall deliveryAgencyCall;
                // Both branches pass identical arguments, and the phone appears twice. Only the
                // out type differs, which decides the overload and the DAO save method below.
                apiResult = manager.call_new(GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID, order.ORDER_NO, landLotBasedAddress, roadNameAddress, null, null, memo, cookingTime, manager.getPayType(order.PAYMENT_METHOD), order.AMOUNT, order.MPAIDCARD, order.MPAIDCASH, orderPhone, orderPhone, order.LATITUDE, order.LONGITUDE, geocodeAddress, menus, order.ORDER_NO_SUB ?? string.Empty, order.linkedOrderInfo?.partner_id ?? string.Empty, order.linkedOrderInfo?.store_id, out deliveryAgencyCall);
                // A negative result and a missing call record are both treated as failure and
                // return -4.
                if (apiResult.result < 0 || deliveryAgencyCall == null)
                {
                    return reportCallError(order, apiResult);
                }
                saveResult = dao.SaveDeliveryAgencyCall(deliveryAgencyCall);
            }
            else
            {
                DeliveryAgencyCallV2 deliveryAgencyCallV2;
                apiResult = manager.call_new(GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID, order.ORDER_NO, landLotBasedAddress, roadNameAddress, null, null, memo, cookingTime, manager.getPayType(order.PAYMENT_METHOD), order.AMOUNT, order.MPAIDCARD, order.MPAIDCASH, orderPhone, orderPhone, order.LATITUDE, order.LONGITUDE, geocodeAddress, menus, order.ORDER_NO_SUB ?? string.Empty, order.linkedOrderInfo?.partner_id ?? string.Empty, order.linkedOrderInfo?.store_id, out deliveryAgencyCallV2);
                if (apiResult.result < 0 || deliveryAgencyCallV2 == null)
                {
                    return reportCallError(order, apiResult);
                }
                saveResult = dao.insertReplaceDeliveryAgencyCall(deliveryAgencyCallV2);
            }

            // By this point the agency has already accepted the call, so -5 means the call exists
            // at the agency but was not stored locally.
            if (saveResult < 0)
            {
                ToastsManager.toastsError(string.Format("{0} - 배달대행 호출 정보를 저장 할 수 없습니다.({1})", order.ORDER_NO, saveResult), 10000);
                return -5;
            }

            ToastsManager.toastsNotice(string.Format("{0} - 배달대행을 호출 하였습니다.", order.ORDER_NO), 5000);
            // The return value is ignored; it is -1 when no main form is listening.
            MainFormEvents.UpdateOrderList(null, null, null);
            return 0;
        }

        private static int reportCallError(Order order, ApiResult apiResult)
        {
            // The ?. operators keep the error toast working even when apiResult is null.
            ToastsManager.toastsError(string.Format("{0} - 배달대행을 호출 할 수 없습니다.({1})\r\n{2} - {3}", order.ORDER_NO, apiResult?.result, apiResult?.message, apiResult?.valueString), 10000);
            return -4;
        }

        /// <summary>
        /// 기본 배달대행사의 예치금 입금 계좌 ("은행명 계좌번호 예금주"). 배달대행을 쓰지 않거나 조회할 수 없으면 빈 문자열.
        /// </summary>
        public static string getDefaultDeliveryAgencyBankAccount()
        {
            try
            {
                // ProfileData supplies the store registration number used in the query.
                if (!isDeliveryAgencyReady() || GlobalValue.ProfileData == null)
                {
                    return string.Empty;
                }

                DeliveryAgencyFinanceV2 finance;
                ApiResult result = GlobalValue.DeliveryAgencyManager.deliveryAgency_finance(GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID, GlobalValue.ProfileData.user_store_reg_num, out finance);
                // A bank name and an account number are both required; the account holder is
                // optional.
                if (result == null || result.result < 0 || finance == null || string.IsNullOrEmpty(finance.bankName) || string.IsNullOrEmpty(finance.bankAccount))
                {
                    return string.Empty;
                }
                // "Bank 1234 Holder" when there is a holder, otherwise "Bank 1234".
                return string.Format("{0} {1}{2}", finance.bankName, finance.bankAccount, string.IsNullOrEmpty(finance.bankAccountHolder) ? string.Empty : " " + finance.bankAccountHolder);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return string.Empty;
        }

        /// <summary>
        /// 주문 주소로 배달대행사 배달료를 조회합니다. V1 배달대행사의 결과는 V2 형식으로 바꿉니다.
        /// </summary>
        public static ApiResult getDeliveryCharge(Order order, string agencyId, string customerAddress, string roadNameAddress, GeocodeAddress geocodeAddress, out DeliveryAgencyRateCheckV2 deliveryAgencyRateCheckV2)
        {
            // Cleared first so that every early or failing return leaves it null.
            deliveryAgencyRateCheckV2 = null;
            try
            {
                DeliveryAgencyManager manager = GlobalValue.DeliveryAgencyManager;
                if (manager == null)
                {
                    return new ApiResult { result = -1, message = "연동된 배달대행사가 없습니다." };
                }

                // A null order throws here and comes back through the catch as -99.
                string phone = string.IsNullOrEmpty(order.ORDER_TEL_NUM) ? order.CUSTOMER_TEL_NUM : order.ORDER_TEL_NUM;
                if (string.Compare(manager.Version, "V1", true) == 0)
                {
                    DeliveryAgencyRateCheck deliveryAgencyRateCheck;
                    ApiResult apiResult = manager.call_checkCharge(GlobalValue.LoginID, agencyId, customerAddress, roadNameAddress, order.CUSTOMER_ADDRESS_1, order.CUSTOMER_ADDRESS_2, string.Empty, order.LATITUDE, order.LONGITUDE, geocodeAddress, phone, order.AMOUNT, out deliveryAgencyRateCheck);
                    // Converted only on success; on failure the out value stays null, but
                    // apiResult is still returned unchanged.
                    if (apiResult.result >= 0 && deliveryAgencyRateCheck != null)
                    {
                        deliveryAgencyRateCheckV2 = DeliveryAgencyCommon.convertToV2(deliveryAgencyRateCheck);
                    }
                    return apiResult;
                }

                // V2 managers fill the V2 object directly, without conversion.
                return manager.call_checkCharge(GlobalValue.LoginID, agencyId, customerAddress, roadNameAddress, order.CUSTOMER_ADDRESS_1, order.CUSTOMER_ADDRESS_2, string.Empty, order.LATITUDE, order.LONGITUDE, geocodeAddress, phone, order.AMOUNT, out deliveryAgencyRateCheckV2);
            }
            catch (Exception e)
            {
                Log.Error(e);
                return new ApiResult { result = -99, message = e.Message };
            }
        }
    }
}
