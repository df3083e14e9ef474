/*
 * Wraps a reward-point service for checkout and keeps a local record of each point movement.
 * Earning, cancelling an earn, using and cancelling a use each come as a pair. One method calls
 * the service and returns its response data or null. A second method calls the first, then writes
 * a TReward row through the DAO and returns a status code. Every service and storage method first
 * checks GlobalValue.UseReward and GlobalValue.RewardShop, and the showMessage flag only controls
 * the warning toasts. The remaining helpers sort stored reward rows by their action string, which
 * must match the literals sent to the service.
 */
using MELTETIX.ModooPos.App.model.openapi.reward.data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 리워드 유틸리티
    /// </summary>
    public static class RewardUtils
    {
        /// <summary>
        /// 금액으로 적립 포인트를 구합니다.
        /// </summary>
        /// <param name="amount"></param>
        /// <returns></returns>
        public static int calcEarnPoint(int amount)
        {
            try
            {
                // With reward switched off, the method skips the calculation and returns 0.
                if (GlobalValue.UseReward) 
                {
                    // The rate is a percentage, applied in float arithmetic, and the int cast
                    // truncates toward zero. With shop_earn_point_rate 25 and amount 10,001, the
                    // product is 2500.25 and the result is 2500.
                    return (int)(amount * (GlobalValue.RewardShop.shop_earn_point_rate / 100.0f));
                }
            }
            catch (Exception ex)
            {
                // If UseReward is on but RewardShop is null, the dereference above throws. The
                // exception is logged here and the method falls through to return 0.
                Log.Error(ex);
            }

            return 0;
        }

        #region [리워드 * Reward 관련]

        /// <summary>
        /// 구매시 포인트 적립
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public static bool isActionPlusOnPurchase(string action)
        {
            try
            {
                // string.Compare with two strings is case-sensitive and culture-aware. A null
                // action compares unequal instead of throwing, so null gives false. This literal
                // is also the action earnPoint sends and the one calcUseagePoint sums, so all
                // three spellings must stay identical.
                return (string.Compare("PlusOnPurchase", action) == 0);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return false;
        }


        /// <summary>
        /// 구매취소시 포인트 적립 취소
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public static bool isActionMinusOnCancelPurchase(string action)
        {
            try
            {
                // Matches the action earnCancelPoint sends when an earn is reversed. A different
                // case or spelling yields false.
                return (string.Compare("MinusOnCancelPurchase", action) == 0);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return false;
        }


        /// <summary>
        /// 구매시 포인트 사용
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public static bool isActionMinusOnPurchase(string action)
        {
            try
            {
                // Matches the action usePoint sends to the service when points are spent on a
                // purchase.
                return (string.Compare("MinusOnPurchase", action) == 0);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return false;
        }


        /// <summary>
        /// 구매취소시 포인트 사용 취소
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public static bool isActionPlusOnCancelPurchase(string action)
        {
            try
            {
                // Matches the action useCancelPoint sends when a spend is reversed.
                // getApprovalOnlyReward uses this check to find reversed spends.
                return (string.Compare("PlusOnCancelPurchase", action) == 0);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return false;
        }

        /// <summary>
        /// 리워드 프린트용 타이틀 문자열을 구합니다.
        /// </summary>
        /// <param name="reward"></param>
        /// <returns></returns>
        public static string getPrintText(model.db.TReward reward)
        {
            try
            {
                // A null reward or an empty action skips every check and the method returns an
                // empty string. The four literals are distinct, so the order of the checks below
                // does not change which title is chosen.
                if (!string.IsNullOrEmpty(reward?.action))
                {
                    if (RewardUtils.isActionPlusOnPurchase(reward?.action))
                    {
                        return "구매 포인트 적립";
                    }

                    if (RewardUtils.isActionMinusOnCancelPurchase(reward?.action))
                    {
                        return "구매 포인트 적립 취소";
                    }

                    if (RewardUtils.isActionMinusOnPurchase(reward?.action))
                    {
                        return "구매 포인트 사용";
                    }

                    if (RewardUtils.isActionPlusOnCancelPurchase(reward?.action))
                    {
                        return "구매 포인트 사용 취소";
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            // An action outside the four known literals also ends here, so a printed slip gets a
            // blank title instead of an error.
            return string.Empty;
        }

        /// <summary>
        /// 포인트 적립
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="point"></param>
        /// <param name="tot_amt"></param>
        /// <param name="memo"></param>
        /// <param name="order_no"></param>
        /// <param name="order_id"></param>
        /// <param name="showMessage"></param>
        /// <returns></returns>
        public static PointPlusResponseData earnPoint(string phone, int point, int tot_amt, string memo, string order_no, string order_id, bool showMessage = true)
        {
            try
            {
                // Without reward enabled or shop settings loaded, the service is not called.
                // Callers must treat null as "nothing earned".
                if (!GlobalValue.UseReward || null == GlobalValue.RewardShop)
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning("리워드를 사용할 수 없는 매장이거나, 매장의 리워드 정보를 확인 할 수 없습니다.", 10000);
                    }

                    return null;
                }

                // The expiry is the local clock plus shop_point_validity_period days.
                DateTime now = DateTime.Now;
                now = now.AddDays(GlobalValue.RewardShop.shop_point_validity_period);
                // Only the date part is kept, so the time of day is dropped. A period of 0 yields
                // today's date.
                string expired_date = now.ToString("yyyy-MM-dd");

                // The shop's current earn rate is sent along with the point value. The point value
                // itself is not recomputed here, so callers supply it, for example from
                // calcEarnPoint.
                float earn_rate = GlobalValue.RewardShop.shop_earn_point_rate;

                var apiResult = MELTETIX.ModooPos.App.openapi.reward.Point.plus(GlobalValue.LoginAuthorization, phone, "PlusOnPurchase", point, expired_date, tot_amt, earn_rate, memo, order_no, order_id);
                // Success is checked on two levels. The outer result covers the call itself, and
                // apiResult.response covers the service's own answer. Both must succeed before the
                // data is returned.
                if (ApiUtils.isSuccess(apiResult))
                {
                    if (ApiUtils.isSuccess(apiResult.response))
                    {
                        // The response data is handed back as is. The overload taking a DAO reads
                        // approval_no, action, remain_point and deal_date from it.
                        return apiResult.response.data;
                    }
                    else
                    {
                        if (showMessage)
                        {
                            ToastsManager.toastsWarning(string.Format("{0}\r\n\r\n리워드 포인트를 적립할 수 없습니다.", ApiUtils.getResultMessage(apiResult.response)), 10000);
                        }

                        return null;
                    }
                }
                else
                {
                    // When the call itself fails, the warning uses the outer result's message.
                    // Execution then falls through to the final return null.
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning(string.Format("{0}\r\n\r\n리워드 포인트를 적립할 수 없습니다.", apiResult.message), 10000);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error toast in this catch is shown even when showMessage is false. This
                // pattern repeats in every catch below that calls toastsError.
                Log.Error(ex);

                ToastsManager.toastsError(ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// 포인트 적립
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="order_no"></param>
        /// <param name="order_id"></param>
        /// <param name="payment_id"></param>
        /// <param name="phone"></param>
        /// <param name="amount"></param>
        /// <param name="point"></param>
        /// <param name="product_code"></param>
        /// <param name="device_id"></param>
        /// <param name="memo"></param>
        /// <returns>-2: 등록 정보 없거나 오류, -1:사용할 수 없는 매장, -10:pos 정보 저장 오류, -99:사용 실패, 0:성공</returns>
        public static int earnPoint(db.DaoBaseCRM dao, string order_no, string order_id, string payment_id, string phone, int amount, int point, string product_code, string device_id, string memo = null, bool showMessage = true)
        {
            try
            {
                // This repeats the check made inside the inner earnPoint so that this overload can
                // return the distinct code -1 before any network call.
                if (!GlobalValue.UseReward || null == GlobalValue.RewardShop)
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning("리워드를 사용할 수 없는 매장이거나, 매장의 리워드 정보를 확인 할 수 없습니다.", 10000);
                    }
                    return -1;
                }

                // showMessage is forwarded. On a service failure the inner method may already have
                // shown a detailed warning, and the else branch below adds a second, generic one.
                var apiResultData = earnPoint(phone, point, amount, memo, order_no, order_id, showMessage);
                if (null != apiResultData)
                {
                    // The row combines the server's approval number, action, remaining balance and
                    // deal date with the caller's order data, point and amount. A null
                    // origin_arppoval_no marks the row as an original approval rather than a
                    // reversal.
                    model.db.TReward reward = new model.db.TReward
                    {
                        approval_no = apiResultData.approval_no,
                        order_no = order_no,
                        order_id = order_id,
                        payment_id = payment_id,
                        phone = phone,
                        action = apiResultData.action,
                        amount = amount,
                        point = point,
                        balance = apiResultData.remain_point,
                        origin_arppoval_no = null,
                        product_code = product_code,
                        device_id = device_id,
                        approval_datetime = apiResultData.deal_date,
                        raw_data = null
                    };

                    // The insert happens only after the service has approved. A return of -10
                    // therefore means the points exist on the server but no local row records
                    // them.
                    if (!dao.insertReward(reward))
                    {
                        if (showMessage)
                        {
                            ToastsManager.toastsWarning("리워드 포인트 적립 정보를 저장 할 수 없습니다.", 10000);
                        }

                        return -10;
                    }

                    return 0;
                }
                else
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning("리워드 포인트를 적립할 수 없습니다.", 10000);
                    }

                    return -2;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                ToastsManager.toastsError(ex.Message, 10000);
            }

            // -99 is reached only through the catch, because every path in the try returns.
            return -99;
        }

        /// <summary>
        /// 포인트 적립 취소
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="point"></param>
        /// <param name="approval_no"></param>
        /// <param name="showMessage"></param>
        /// <returns></returns>
        public static PointCancelApprovalResponseData earnCancelPoint(string phone, int point, string approval_no, bool showMessage = true)
        {
            try
            {
                // Without reward enabled or shop settings loaded, no cancellation request is sent
                // and null is returned.
                if (!GlobalValue.UseReward || null == GlobalValue.RewardShop)
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning("리워드를 사용할 수 없는 매장이거나, 매장의 리워드 정보를 확인 할 수 없습니다.", 10000);
                    }

                    return null;
                }

                // The cancellation carries the original approval number and the full point value
                // passed in. The service is asked for the MinusOnCancelPurchase action, which the
                // local reward row then stores.
                var apiResult = MELTETIX.ModooPos.App.openapi.reward.Point.cancelApproval(GlobalValue.LoginAuthorization, phone, "MinusOnCancelPurchase", point, approval_no);
                if (ApiUtils.isSuccess(apiResult))
                {
                    if (ApiUtils.isSuccess(apiResult.response))
                    {
                        return apiResult.response.data;
                    }
                    else
                    {
                        if (showMessage)
                        {
                            ToastsManager.toastsWarning(string.Format("{0}\r\n\r\n리워드 포인트 적립 취소를 할 수 없습니다.", ApiUtils.getResultMessage(apiResult.response)), 10000);
                        }

                        return null;
                    }
                }
                else
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning(string.Format("{0}\r\n\r\n리워드 포인트 적립 취소를 할 수 없습니다.", apiResult.message), 10000);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                ToastsManager.toastsError(ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// 포인트 적립 취소
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="earnReward"></param>
        /// <param name="showMessage"></param>
        /// <returns>-2: 등록 정보 없거나 오류, -1:사용할 수 없는 매장, -10:pos 정보 저장 오류, -99:사용 실패, 0:성공</returns>
        public static int earnCancelPoint(db.DaoBaseCRM dao, model.db.TReward earnReward, string product_code, string device_id, out PointCancelApprovalResponseData pointCancelApprovalResponseData, bool showMessage = true)
        {
            // The out value is cleared first, so every early return and the exception path leave
            // it null.
            pointCancelApprovalResponseData = null;

            try
            {
                if (!GlobalValue.UseReward || null == GlobalValue.RewardShop)
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning("리워드를 사용할 수 없는 매장이거나, 매장의 리워드 정보를 확인 할 수 없습니다.", 10000);
                    }
                    return -1;
                }

                // earnReward must be non-null. A null row throws here and the method returns -99.
                // Phone, point and approval number all come from the stored earn row.
                var apiResultData = earnCancelPoint(earnReward.phone, earnReward.point, earnReward.approval_no, showMessage);
                if (null != apiResultData)
                {
                    // For the reversal row, approval_no is the response's origin_approval_no and
                    // origin_arppoval_no is the earn row's approval number. getApprovalOnlyReward
                    // later matches rows by approval_no.
                    model.db.TReward reward = new model.db.TReward
                    {
                        approval_no = apiResultData.origin_approval_no,
                        order_no = earnReward.order_no,
                        order_id = earnReward.order_id,
                        payment_id = earnReward.payment_id,
                        phone = earnReward.phone,
                        action = apiResultData.action,
                        amount = earnReward.amount,
                        point = earnReward.point,
                        balance = apiResultData.remain_point,
                        origin_arppoval_no = earnReward.approval_no,
                        product_code = product_code,
                        device_id = device_id,
                        approval_datetime = apiResultData.deal_date,
                        raw_data = null
                    };

                    // A failed insert returns -10 with the out value still null, even though the
                    // server has already performed the cancellation.
                    if (!dao.insertReward(reward))
                    {
                        if (showMessage)
                        {
                            ToastsManager.toastsWarning("리워드 포인트 적립 취소 정보를 저장 할 수 없습니다.", 10000);
                        }
                        return -10;
                    }

                    // The response is exposed to the caller only once both the service call and
                    // the local insert have succeeded.
                    pointCancelApprovalResponseData = apiResultData;

                    return 0;
                }
                else
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning("리워드 포인트 적립 취소를 할 수 없습니다.", 10000);
                    }

                    return -2;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                ToastsManager.toastsError(ex.Message, 10000);
            }

            return -99;
        }

        /// <summary>
        /// 리워드 적립 취소 확인
        /// </summary>
        /// <param name="form"></param>
        /// <param name="phone"></param>
        /// <param name="approval_no"></param>
        /// <returns></returns>
        public static bool confirmearnCancelPoint(Form form, string phone, string approval_no)
        {
            try
            {
                // Looks up the original approval so that points already spent can be shown before
                // an earn is reversed.
                var apiResult = MELTETIX.ModooPos.App.openapi.reward.Point.searchApproval(GlobalValue.LoginAuthorization, phone, approval_no);
                if (ApiUtils.isSuccess(apiResult))
                {
                    if (ApiUtils.isSuccess(apiResult.response))
                    {
                        var data = apiResult.response.data;
                        if (null != data)
                        {
                            // When part of the earned points is already used, the user confirms
                            // with the three figures formatted "#,##0", so 12345 shows as
                            // "12,345". Answering No returns false.
                            if (data.approval_info.use_point > 0)
                            {
                                var msg = string.Format("주문시 {0} 포인트 적립이 되었으나, 이미 {1} 포인트가 사용되어 {2} 포인트만 적립 취소 됩니다.\r\r계속 진행 하시겠습니다.", data.approval_info.point.ToString("#,##0"), data.approval_info.use_point.ToString("#,##0"), data.approval_info.remain_point.ToString("#,##0"));
                                return (DialogResult.Yes == MessageBox.AskYesNo(form, msg));
                            }
                            else
                            {
                                // With nothing used from the earn, the reversal proceeds without
                                // asking.
                                return true;
                            }
                        }
                    }
                }

                // Any failed level or a null data object leads to a generic question instead of a
                // refusal, so the user can still choose to continue.
                return (DialogResult.Yes == MessageBox.AskYesNo(form, "구매시 적립된 포인트 정보를 조회 할 수 없습니다.\r\n계속 진행 하시겠습니까?"));
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                ToastsManager.toastsError(ex.Message, 10000);
            }

            // An exception, for example a null approval_info, returns false, and the caller treats
            // that as the user declining.
            return false;
        }

        /// <summary>
        /// 포인트 사용
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="point"></param>
        /// <param name="tot_amt"></param>
        /// <param name="memo"></param>
        /// <param name="order_no"></param>
        /// <param name="order_id"></param>
        /// <param name="showMessage"></param>
        /// <returns></returns>
        public static PointMinusResponseData usePoint(string phone, int point, int tot_amt, string memo, string order_no, string order_id, bool showMessage = true)
        {
            try
            {
                // Without reward enabled or shop settings loaded, no spend request is sent and
                // null is returned.
                if (!GlobalValue.UseReward || null == GlobalValue.RewardShop)
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning("리워드를 사용할 수 없는 매장이거나, 매장의 리워드 정보를 확인 할 수 없습니다.", 10000);
                    }

                    return null;
                }

                // The spend is sent with the MinusOnPurchase action, the memo and the order
                // identifiers.
                var apiResult = MELTETIX.ModooPos.App.openapi.reward.Point.minus(GlobalValue.LoginAuthorization, phone, "MinusOnPurchase", point, memo, order_no, order_id);
                if (ApiUtils.isSuccess(apiResult))
                {
                    // Only when the service's own answer also succeeds is the response data,
                    // including the new approval number and balance, returned.
                    if (ApiUtils.isSuccess(apiResult.response))
                    {
                        return apiResult.response.data;
                    }
                    else
                    {
                        if (showMessage)
                        {
                            ToastsManager.toastsWarning(string.Format("{0}\r\n\r\n리워드 포인트를 사용할 수 없습니다.", ApiUtils.getResultMessage(apiResult.response)), 10000);
                        }

                        return null;
                    }
                }
                else
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning(string.Format("{0}\r\n\r\n리워드 포인트를 사용할 수 없습니다.", apiResult.message), 10000);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                ToastsManager.toastsError(ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// 포인트 사용 저장
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="pointMinusResponse"></param>
        /// <param name="order_no"></param>
        /// <param name="order_id"></param>
        /// <param name="payment_id"></param>
        /// <param name="amount"></param>
        /// <param name="product_code"></param>
        /// <param name="device_id"></param>
        /// <returns>-2: 등록 정보 없거나 오류, -1:사용할 수 없는 매장, -10:pos 정보 저장 오류, -99:사용 실패, 0:성공</returns>
        public static int usePointSaveToDB(db.DaoBaseCRM dao, PointMinusResponseData pointMinusResponse, string order_no, string order_id, string payment_id, int amount, string product_code, string device_id, out model.db.TReward reward, bool showMessage = true)
        {
            // The out row is cleared first, so the -1 and -2 exits and the exception path leave it
            // null.
            reward = null;

            try
            {
                if (!GlobalValue.UseReward || null == GlobalValue.RewardShop)
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning("리워드를 사용할 수 없는 매장이거나, 매장의 리워드 정보를 확인 할 수 없습니다.", 10000);
                    }
                    return -1;
                }

                // A missing service response returns -2 without touching the database.
                if (null == pointMinusResponse)
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning("저장할 리워드 사용 포인트 정보를 확인 할 수 없습니다.", 10000);
                    }
                    return -2;
                }


                // Phone and point come from the service response rather than from the caller. The
                // row is assigned to the out value before the insert, so the caller holds it even
                // when -10 is returned.
                reward = new model.db.TReward
                {
                    approval_no = pointMinusResponse.approval_no,
                    order_no = order_no,
                    order_id = order_id,
                    payment_id = payment_id,
                    phone = pointMinusResponse.phone,
                    action = pointMinusResponse.action,
                    amount = amount,
                    point = pointMinusResponse.point,
                    balance = pointMinusResponse.remain_point,
                    origin_arppoval_no = null,
                    product_code = product_code,
                    device_id = device_id,
                    approval_datetime = pointMinusResponse.deal_date,
                    raw_data = null
                };

                if (!dao.insertReward(reward))
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning("리워드 포인트 사용 정보를 저장 할 수 없습니다.", 10000);
                    }
                    return -10;
                }

                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                ToastsManager.toastsError(ex.Message, 10000);
            }

            return -99;
        }

        /// <summary>
        /// 포인트 사용 저장
        /// * Payment도 같이 저장함 
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="pointMinusResponse"></param>
        /// <param name="order_no"></param>
        /// <param name="order_id"></param>
        /// <param name="amount"></param>
        /// <param name="product_code"></param>
        /// <param name="device_id"></param>
        /// <returns>-2: 등록 정보 없거나 오류, -1:사용할 수 없는 매장, -10:pos 정보 저장 오류, -20:결제 정보 저장 오류, -99:사용 실패, 0:성공</returns>
        public static int usePointSaveToDBWithPayment(db.DaoBaseCRM dao, PointMinusResponseData pointMinusResponse, string order_no, string order_id, int amount, string product_code, string device_id, out string PAYMENT_ID, out model.db.TReward reward, bool showMessage = true)
        {
            PAYMENT_ID = null;
            reward = null;

            try
            {
                if (!GlobalValue.UseReward || null == GlobalValue.RewardShop)
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning("리워드를 사용할 수 없는 매장이거나, 매장의 리워드 정보를 확인 할 수 없습니다.", 10000);
                    }
                    return -1;
                }

                if (null == pointMinusResponse)
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning("저장할 리워드 사용 포인트 정보를 확인 할 수 없습니다.", 10000);
                    }
                    return -2;
                }

                // A 21-character Nanoid becomes the payment id. The same value goes into the
                // reward row and the payment detail, which links the two records.
                PAYMENT_ID = Nanoid.Nanoid.Generate(size: 21);

                reward = new model.db.TReward
                {
                    approval_no = pointMinusResponse.approval_no,
                    order_no = order_no,
                    order_id = order_id,
                    payment_id = PAYMENT_ID,
                    phone = pointMinusResponse.phone,
                    action = pointMinusResponse.action,
                    amount = amount,
                    point = pointMinusResponse.point,
                    balance = pointMinusResponse.remain_point,
                    origin_arppoval_no = null,
                    product_code = product_code,
                    device_id = device_id,
                    approval_datetime = pointMinusResponse.deal_date,
                    raw_data = null
                };

                // The reward row is written before the payment detail. A later -20 therefore
                // leaves a reward row with no matching payment row.
                if (!dao.insertReward(reward))
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning("리워드 포인트 사용 정보를 저장 할 수 없습니다.", 10000);
                    }
                    return -10;
                }

                // Starting at -1 makes the pre-increment below yield 0 when the order has no
                // payment rows yet.
                int change_no = -1;

                // Cancelled payment rows are included, so the new change number is higher than
                // every number already used by the order.
                var list = dao.SelectPaymentDetailList_IncludingCancel(order_no)?.ToList<QUADARIO.CydeNia.App.Model.PaymentDetail>();
                if (list?.Count > 0)
                {
                    try
                    {
                        // The highest existing PAYMENT_CHANGE_NO is taken. With rows 0, 1 and 2
                        // the new row gets 3. An exception from Max is swallowed, which keeps -1,
                        // so the new row gets 0.
                        change_no = list.Max<QUADARIO.CydeNia.App.Model.PaymentDetail>((o) => { return (o.PAYMENT_CHANGE_NO); });
                    }
                    catch
                    {
                    }
                }

                // The payment detail marks the spend with "reward" as company and issuer code and
                // the spend's approval number. Null product or device values fall back to empty
                // strings.
                var paymentDetail = new QUADARIO.CydeNia.App.Model.PaymentDetail
                {
                    PAYMENT_ID = PAYMENT_ID,
                    ORDER_NO = order_no,
                    ORDER_UUID = order_id,
                    PAYMENT_CHANGE_NO = ++change_no,
                    DEAL_DATE = pointMinusResponse.deal_date,
                    APPROVAL_TYPE = 4,
                    APPROVAL_CHANGE_TYPE = 0,//0=승인,20 = 부분,1= 취소
                    APPROVAL_NO = pointMinusResponse.approval_no,
                    APPROVAL_AMOUNT = "0",
                    APPROVAL_COMPANY_NAME = "reward",
                    APPROVAL_MONTH = 0,
                    APPROVAL_CARD_NO = string.Empty,
                    APPROVAL_CASH_DEAL_SEPARATION = string.Empty,
                    APPROVAL_TAX = "0",
                    APPROVAL_NONE_TAX_AMOUNT = 0,
                    ISSUER_CODE = "reward",
                    ISSUER_NAME = null,
                    ACQUIRER_CODE = null,
                    ACQUIRER_NAME = null,
                    APPROVAL_RAW_DATA = null,
                    APPROVAL_CANCEL_RAW_DATA = null,
                    FINTECH_TYPE = null,
                    FINTECH_TYPE_SUB = null,
                    SIMPLE_TYPE = null,
                    SIMPLE_TYPE_SUB = null,
                    DEVICE_NO = string.Empty,
                    DEVICE_VAN_CODE = string.Empty,
                    DEVICE_BUSINESS_NO = string.Empty,

                    APPROVAL_PRODUCT_CODE = product_code ?? string.Empty,
                    APPROVAL_DEVICE_ID = device_id ?? string.Empty,
                    APPROVAL_DEVICE_NO = GlobalValue.DeviceNo ?? string.Empty,
                    CANCEL_PRODUCT_CODE = string.Empty,
                    CANCEL_DEVICE_ID = string.Empty,
                    CANCEL_DEVICE_NO = string.Empty,

                    HANDWRITING = "N",
                };

                // A failed payment insert returns -20 after the reward row is already stored,
                // leaving PAYMENT_ID and the out row set for the caller.
                if(!dao.InsertPaymentDetail(paymentDetail, PAYMENT_ID))
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning("결제 정보를 저장 할 수 없습니다.", 10000);
                    }
                    return -20;
                }

                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                ToastsManager.toastsError(ex.Message, 10000);
            }

            return -99;
        }

        /// <summary>
        /// 포인트 사용
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="origin_arppoval_no"></param>
        /// <param name="order_no"></param>
        /// <param name="order_id"></param>
        /// <param name="payment_id"></param>
        /// <param name="phone"></param>
        /// <param name="amount"></param>
        /// <param name="point"></param>
        /// <param name="product_code"></param>
        /// <param name="device_id"></param>
        /// <param name="memo"></param>
        /// <returns>-2: 등록 정보 없거나 오류, -1:사용할 수 없는 매장, -10:pos 정보 저장 오류, -99:사용 실패, 0:성공</returns>
        public static int usePoint(db.DaoBaseCRM dao, string origin_arppoval_no, string order_no, string order_id, string payment_id, string phone, int amount, int point, string product_code, string device_id, string memo = null, bool showMessage = true)
        {
            try
            {
                // This check returns -1 before any service call, as in the earn overload.
                if (!GlobalValue.UseReward || null == GlobalValue.RewardShop)
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning("리워드를 사용할 수 없는 매장이거나, 매장의 리워드 정보를 확인 할 수 없습니다.", 10000);
                    }
                    return -1;
                }

                // showMessage is forwarded, so a service failure can show both the detailed inner
                // warning and the generic warning below.
                var apiResultData = usePoint(phone, point, amount, memo, order_no, order_id, showMessage);
                if (null != apiResultData)
                {
                    // Unlike earnPoint, this row records the origin_arppoval_no supplied by the
                    // caller. The point and phone saved are the caller's values, not the
                    // response's.
                    model.db.TReward reward = new model.db.TReward
                    {
                        approval_no = apiResultData.approval_no,
                        order_no = order_no,
                        order_id = order_id,
                        payment_id = payment_id,
                        phone = phone,
                        action = apiResultData.action,
                        amount = amount,
                        point = point,
                        balance = apiResultData.remain_point,
                        origin_arppoval_no = origin_arppoval_no,
                        product_code = product_code,
                        device_id = device_id,
                        approval_datetime = apiResultData.deal_date,
                        raw_data = null
                    };

                    // The spend is already approved on the server when this insert runs, so -10
                    // means the points were deducted without a local record.
                    if (!dao.insertReward(reward))
                    {
                        if (showMessage)
                        {
                            ToastsManager.toastsWarning("리워드 포인트 사용 정보를 저장 할 수 없습니다.", 10000);
                        }
                        return -10;
                    }

                    return 0;
                }
                else
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning("리워드 포인트를 사용할 수 없습니다.", 10000);
                    }

                    return -2;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                ToastsManager.toastsError(ex.Message, 10000);
            }

            return -99;
        }

        /// <summary>
        /// 포인트 사용 취소
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="point"></param>
        /// <param name="approval_no"></param>
        /// <param name="showMessage"></param>
        /// <returns></returns>
        public static PointCancelApprovalResponseData useCancelPoint(string phone, int point, string approval_no, bool showMessage = true)
        {
            try
            {
                // Without reward enabled or shop settings loaded, no reversal of a spend is sent
                // and null is returned.
                if (!GlobalValue.UseReward || null == GlobalValue.RewardShop)
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning("리워드를 사용할 수 없는 매장이거나, 매장의 리워드 정보를 확인 할 수 없습니다.", 10000);
                    }

                    return null;
                }

                // This is the same cancelApproval call as the earn reversal, but with the
                // PlusOnCancelPurchase action.
                var apiResult = MELTETIX.ModooPos.App.openapi.reward.Point.cancelApproval(GlobalValue.LoginAuthorization, phone, "PlusOnCancelPurchase", point, approval_no);
                if (ApiUtils.isSuccess(apiResult))
                {
                    if (ApiUtils.isSuccess(apiResult.response))
                    {
                        return apiResult.response.data;
                    }
                    else
                    {
                        if (showMessage)
                        {
                            ToastsManager.toastsWarning(string.Format("{0}\r\n\r\n리워드 포인트 사용 취소를 할 수 없습니다.", ApiUtils.getResultMessage(apiResult.response)), 10000);
                        }

                        return null;
                    }
                }
                else
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning(string.Format("{0}\r\n\r\n리워드 포인트 사용 취소를 할 수 없습니다.", apiResult.message), 10000);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                ToastsManager.toastsError(ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// 포인트 사용 취소
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="earnReward"></param>
        /// <param name="showMessage"></param>
        /// <returns>-2: 등록 정보 없거나 오류, -1:사용할 수 없는 매장, -10:pos 정보 저장 오류, -99:사용 실패, 0:성공</returns>
        public static int useCancelPoint(db.DaoBaseCRM dao, model.db.TReward earnReward, string product_code, string device_id, out PointCancelApprovalResponseData pointCancelApprovalResponseData, bool showMessage = true)
        {
            // The out value starts as null so that only a full success hands back the response.
            pointCancelApprovalResponseData = null;

            try
            {
                if (!GlobalValue.UseReward || null == GlobalValue.RewardShop)
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning("리워드를 사용할 수 없는 매장이거나, 매장의 리워드 정보를 확인 할 수 없습니다.", 10000);
                    }
                    return -1;
                }

                // The parameter named earnReward holds the stored spend row here. Its phone, point
                // and approval number drive the reversal, and a null row ends in -99.
                var apiResultData = useCancelPoint(earnReward.phone, earnReward.point, earnReward.approval_no, showMessage);
                if (null != apiResultData)
                {
                    // As with earn reversals, approval_no is the response's origin_approval_no and
                    // origin_arppoval_no is the spend row's approval number.
                    model.db.TReward reward = new model.db.TReward
                    {
                        approval_no = apiResultData.origin_approval_no,
                        order_no = earnReward.order_no,
                        order_id = earnReward.order_id,
                        payment_id = earnReward.payment_id,
                        phone = earnReward.phone,
                        action = apiResultData.action,
                        amount = earnReward.amount,
                        point = earnReward.point,
                        balance = apiResultData.remain_point,
                        origin_arppoval_no = earnReward.approval_no,
                        product_code = product_code,
                        device_id = device_id,
                        approval_datetime = apiResultData.deal_date,
                        raw_data = null
                    };

                    // A failed insert returns -10 after the server has already restored the
                    // points, leaving the out value null.
                    if (!dao.insertReward(reward))
                    {
                        if (showMessage)
                        {
                            ToastsManager.toastsWarning("리워드 포인트 적립 사용 정보를 저장 할 수 없습니다.", 10000);
                        }
                        return -10;
                    }

                    pointCancelApprovalResponseData = apiResultData;

                    return 0;
                }
                else
                {
                    if (showMessage)
                    {
                        ToastsManager.toastsWarning("리워드 포인트 사용 취소를 할 수 없습니다.", 10000);
                    }

                    return -2;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                ToastsManager.toastsError(ex.Message, 10000);
            }

            return -99;
        }


        /// <summary>
        /// 리워드 포인트 사용/적립 데이터들
        /// </summary>
        /// <param name="rewards"></param>
        /// <returns></returns>
        public static model.db.RewardUsagePointData calcUseagePoint(List<model.db.TReward> rewards)
        {
            try
            {
                // A null or empty list returns null rather than an object with four zero totals,
                // so callers must check for null.
                if (rewards?.Count > 0)
                {
                    int earnApproval = 0;
                    int earnCancel = 0;
                    int useApproval = 0;
                    int useCancel = 0;

                    // Points are summed per action, and rows with any other action are skipped.
                    // For example, rows PlusOnPurchase 100, MinusOnCancelPurchase 100 and
                    // MinusOnPurchase 50 give earnApproval 100, earnCancel 100, useApproval 50 and
                    // useCancel 0.
                    rewards.ForEach((r) =>
                    {
                        if (0 == string.Compare("PlusOnPurchase", r.action))
                        {
                            earnApproval += r.point;
                        }
                        else if (0 == string.Compare("MinusOnCancelPurchase", r.action))
                        {
                            earnCancel += r.point;
                        }
                        else if (0 == string.Compare("MinusOnPurchase", r.action))
                        {
                            useApproval += r.point;
                        }
                        else if (0 == string.Compare("PlusOnCancelPurchase", r.action))
                        {
                            useCancel += r.point;
                        }
                    });

                    return new model.db.RewardUsagePointData()
                    {
                        earnApproval = earnApproval,
                        earnCancel = earnCancel,
                        useApproval = useApproval,
                        useCancel = useCancel
                    };
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return null;
        }

        /// <summary>
        /// 리워드 승인건 데이터들
        /// </summary>
        /// <param name="rewards"></param>
        /// <returns></returns>
        public static List<model.db.TReward> getApprovalOnlyReward(this List<model.db.TReward> rewards)
        {
            try
            {
                // A null or empty list returns null.
                if (rewards?.Count > 0)
                {
                    // ToList takes a snapshot of the reversal rows. RemoveAll below changes the
                    // same list, and enumerating a deferred Where over a list while it is modified
                    // would throw.
                    var cancelList = rewards.Where(p => { return RewardUtils.isActionPlusOnCancelPurchase(p.action); })?.ToList();

                    var cancelList2 = rewards.Where(p => { return RewardUtils.isActionMinusOnCancelPurchase(p.action); })?.ToList();

                    // Every row whose approval_no equals a reversal row's approval_no is removed
                    // in place, the reversal itself included. For example, rows A (PlusOnPurchase,
                    // X), B (MinusOnCancelPurchase, X) and C (MinusOnPurchase, Y) leave only C.
                    cancelList?.ForEach((p) =>
                    {
                        rewards.RemoveAll(o => {  return (0 == string.Compare(p.approval_no, o.approval_no)); });
                    });

                    cancelList2?.ForEach((p) =>
                    {
                        rewards.RemoveAll(o => { return (0 == string.Compare(p.approval_no, o.approval_no)); });
                    });

                    // The same list instance is returned, so the caller's list has already lost
                    // the removed rows.
                    return rewards;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                ToastsManager.toastsError(ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// 리워드 취소 승인건 데이터들
        /// </summary>
        /// <param name="rewards"></param>
        /// <returns></returns>
        public static List<model.db.TReward> getApprovalCancelOnlyReward(this List<model.db.TReward> rewards)
        {
            try
            {
                if (rewards?.Count > 0)
                {
                    // Only reversal rows are selected here, and the input list is left unchanged.
                    var cancelList = rewards.Where(p => { return RewardUtils.isActionPlusOnCancelPurchase(p.action); })?.ToList();

                    var cancelList2 = rewards.Where(p => { return RewardUtils.isActionMinusOnCancelPurchase(p.action); })?.ToList();

                    // The result lists PlusOnCancelPurchase rows first, then MinusOnCancelPurchase
                    // rows, each in input order.
                    var ret = new List<model.db.TReward>();

                    if (cancelList?.Count > 0)
                    {
                        ret.AddRange(cancelList);
                    }

                    if (cancelList2?.Count > 0)
                    {
                        ret.AddRange(cancelList2);
                    }

                    // Input that contains no reversals yields an empty list, while null or empty
                    // input yields null.
                    return ret;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                ToastsManager.toastsError(ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// 주문건 리워드 승인 데이터들
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="ORDER_NO"></param>
        /// <returns></returns>
        public static List<model.db.TReward> getApprovalOnlyReward(db.DaoBaseCRM dao, string ORDER_NO)
        {
            try
            {
                // The list read for the order goes straight into the in-place filter, so reversed
                // approvals and their reversal rows are dropped before it is returned.
                var rewards = dao.selectReward(order_no: ORDER_NO);
                return RewardUtils.getApprovalOnlyReward(rewards);
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                ToastsManager.toastsError(ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// 주문건 리워드 승인 데이터들
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="ORDER_NO"></param>
        /// <returns></returns>
        public static List<model.db.TReward> getApprovalOnlyRewardEarn(db.DaoBaseCRM dao, string ORDER_NO)
        {
            try
            {
                // Reversed pairs are removed first, then only PlusOnPurchase rows are kept. A null
                // from the lookup passes through as null.
                var rewards = getApprovalOnlyReward(dao, ORDER_NO);

                return rewards?.Where(o => RewardUtils.isActionPlusOnPurchase(o.action))?.ToList();
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                ToastsManager.toastsError(ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// 주문건 리워드 승인 데이터들
        /// </summary>
        /// <param name="rewards"></param>
        /// <returns></returns>
        public static List<model.db.TReward> getApprovalOnlyRewardEarn(List<model.db.TReward> rewards)
        {
            try
            {
                // Unlike the overload taking a DAO, this one does not drop reversed approvals. It
                // keeps every PlusOnPurchase row, so callers should pass a list that has already
                // been filtered.
                return rewards?.Where(o => RewardUtils.isActionPlusOnPurchase(o.action))?.ToList();
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                ToastsManager.toastsError(ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// 주문건 리워드 승인 데이터들
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="ORDER_NO"></param>
        /// <returns></returns>
        public static List<model.db.TReward> getApprovalOnlyRewardUse(db.DaoBaseCRM dao, string ORDER_NO)
        {
            try
            {
                // Reversed spends are removed first, then only MinusOnPurchase rows remain, so a
                // spend that was cancelled does not appear.
                var rewards = getApprovalOnlyReward(dao, ORDER_NO);

                return rewards?.Where(o => RewardUtils.isActionMinusOnPurchase(o.action))?.ToList();
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                ToastsManager.toastsError(ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// 주문건 리워드 승인 데이터들
        /// </summary>
        /// <param name="rewards"></param>
        /// <returns></returns>
        public static List<model.db.TReward> getApprovalOnlyRewardUse(List<model.db.TReward> rewards)
        {
            try
            {
                // This filters by action only. A spend that was later reversed still appears
                // unless the list was first passed through getApprovalOnlyReward.
                return rewards?.Where(o => RewardUtils.isActionMinusOnPurchase(o.action))?.ToList();
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                ToastsManager.toastsError(ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// 리워드 결제 조건창 모드 확인 -  '적립' 
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static bool isEarnMode(string mode)
        {
            try
            {
                // The match is case-sensitive, so "Earn" is not earn mode, and a null mode gives
                // false.
                return (0 == string.Compare("earn", mode));
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return false;
        }

        /// <summary>
        /// 리워드 결제 조건창 모드 확인 -  '사용' 
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static bool isUseMode(string mode)
        {
            try
            {
                // The match is case-sensitive, so "USE" is not use mode, and a null mode gives
                // false.
                return (0 == string.Compare("use", mode));
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return false;
        }

        /// <summary>
        /// 리워드 결제 조건창에서 적립금 가져오기
        /// </summary>
        /// <param name="rewardPayment"></param>
        /// <returns></returns>
        public static int getRewardPaymentEarnPoint(model.db.RewardPaymentData rewardPayment)
        {
            try
            {
                // earnPoint is returned only in earn mode. A null object or any other mode gives
                // 0, so mode "earn" with earnPoint 500 gives 500, and mode "use" gives 0.
                return (null != rewardPayment && isEarnMode(rewardPayment.mode)) ? rewardPayment.earnPoint : 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return 0;
        }

        /// <summary>
        /// 리워드 결제 조건창에서 사용금 가져오기
        /// </summary>
        /// <param name="rewardPayment"></param>
        /// <returns></returns>
        public static int getRewardPaymentUsePoint(model.db.RewardPaymentData rewardPayment)
        {
            try
            {
                // usePoint is returned only in use mode. A null object, earn mode or an unknown
                // mode gives 0, so the earn and use amounts are never both nonzero for one object.
                return (null != rewardPayment && isUseMode(rewardPayment.mode)) ? rewardPayment.usePoint : 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return 0;
        }


        #endregion
    }
}
