/*
 * Sends order-placed and order-pickup notification texts through the account texting API, skipping
 * pure delivery orders and orders without a texting phone. The two synchronous senders differ only
 * in the template key they pass, and report the outcome as an integer plus an error string. The
 * Async wrappers repeat the skip checks on the calling thread, then run the synchronous sender on
 * the thread pool and turn a negative result into a warning toast. Their callers get no result, so
 * failures there show only as toasts and log entries.
 */
using MELTETIX.ModooPos.App.openapi;
using MELTETIX.ModooPos.App.openapi.acct;
using QUADARIO.CydeNia.App.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MELTETIX.ModooPos.App.common
{
    public class TextingUtils
    {
        /// <summary>
        /// Result codes: 1 when nothing was sent (delivery order or empty phone), 0 when the API
        /// reports success, -1 when it reports failure, and -99 when an exception was caught. For
        /// -1 and -99 the message is placed in error; for 0 and 1 error stays empty.
        /// </summary>
        public static int sendTextingOrderPlaced(Order order, out string error, string resend = "Y")
        {
            error = string.Empty;

            try
            {
                if (OrderUtils.isPureDeliveryOrder(order))
                {
                    // 배달주문 text 발송불가
                }
                else
                {
                    // The order?. check sends a null order to the skip result 1; a non-empty phone
                    // implies a non-null order, so the unguarded order. accesses below do not meet
                    // null.
                    if (string.IsNullOrEmpty(order?.TEXTING_PHONE))
                    {
                    }
                    else
                    {
                        string goods = OrderUtils.getTextingStringOrderGoods(order);

                        // Template parameters are positional: store name, phone, waiting number,
                        // then the goods text from OrderUtils; resend is forwarded unchanged and
                        // defaults to "Y".
                        MELTETIX.ModooPos.App.model.openapi.RestApiResult<MELTETIX.ModooPos.App.model.openapi.acct.response.AcctResponseBase> ret =
                            MELTETIX.ModooPos.App.openapi.acct.Texting.send(GlobalValue.LoginAuthorization, order?.ORDER_NO, "order_placed", resend, order?.TEXTING_PHONE, new List<string>
                            {
                                GlobalValue.ProfileData.store_name,
                                order.TEXTING_PHONE,
                                order.ORDER_WAITING_NO,
                                goods,
                            });
                        if (!ApiUtils.isSuccess(ret))
                        {
                            error = string.Format("알림톡을 발송할 수 없습니다.\r\n{0}", ret.message);
                            return -1;
                        }
                        return 0;
                    }
                }
            }
            catch (Exception ee)
            {
                Log.Error(ee);
                error = ee.Message;
                return -99;
            }
            return 1;
        }

        public static void sendTextingOrderPlacedAsync(Order order, string resend = "Y")
        {
            if (OrderUtils.isPureDeliveryOrder(order))
            {
                // 배달주문 text 발송불가
            }
            else if (string.IsNullOrEmpty(order?.TEXTING_PHONE))
            {
            }
            else
            {
                // The task is not awaited, so this returns before the text is sent, and any toast
                // is raised from a pool thread.
                Task.Run(() =>
                {
                    try
                    {
                        string err;
                        int rsp = sendTextingOrderPlaced(order, out err, resend);
                        // Only -1 and -99 produce a toast; 0 and 1 pass silently.
                        if (rsp < 0)
                        {
                            ToastsManager.toastsWarning(err, 10000);
                        }
                    }
                    catch (Exception ee)
                    {
                        Log.Error(ee);
                        ToastsManager.toastsWarning(ee.Message, 10000);
                    }
                });
            }
        }

        /// <summary>
        /// Same flow and result codes as sendTextingOrderPlaced, differing only in the
        /// "order_pickup" template key.
        /// </summary>
        public static int sendTextingOrderPickup(Order order, out string error, string resend = "Y")
        {
            error = string.Empty;

            try
            {
                if (OrderUtils.isPureDeliveryOrder(order))
                {
                    // 배달주문 text 발송불가
                }
                else
                {
                    if (string.IsNullOrEmpty(order?.TEXTING_PHONE))
                    {
                    }
                    else
                    {
                        string goods = OrderUtils.getTextingStringOrderGoods(order);

                        MELTETIX.ModooPos.App.model.openapi.RestApiResult<MELTETIX.ModooPos.App.model.openapi.acct.response.AcctResponseBase> ret =
                            MELTETIX.ModooPos.App.openapi.acct.Texting.send(GlobalValue.LoginAuthorization, order?.ORDER_NO, "order_pickup", resend, order?.TEXTING_PHONE, new List<string>
                            {
                                GlobalValue.ProfileData.store_name,
                                order.TEXTING_PHONE,
                                order.ORDER_WAITING_NO,
                                goods,
                            });
                        if (!ApiUtils.isSuccess(ret))
                        {
                            error = string.Format("알림톡을 발송할 수 없습니다.\r\n{0}", ret.message);
                            return -1;
                        }
                        return 0;
                    }
                }
            }
            catch (Exception ee)
            {
                Log.Error(ee);
                error = ee.Message;
                return -99;
            }
            return 1;
        }

        public static void sendTextingOrderPickupAsync(Order order, string resend = "Y")
        {
            if (OrderUtils.isPureDeliveryOrder(order))
            {
                // 배달주문 text 발송불가
            }
            else if (string.IsNullOrEmpty(order?.TEXTING_PHONE))
            {
            }
            else
            {
                // Runs sendTextingOrderPickup on the thread pool without awaiting it; negative
                // results and unexpected exceptions become warning toasts.
                Task.Run(() =>
                {
                    try
                    {
                        string err;
                        int rsp = sendTextingOrderPickup(order, out err, resend);
                        if (rsp < 0)
                        {
                            ToastsManager.toastsWarning(err, 10000);
                        }
                    }
                    catch (Exception ee)
                    {
                        Log.Error(ee);
                        ToastsManager.toastsWarning(ee.Message, 10000);
                    }
                });
            }
        }
    }
}
