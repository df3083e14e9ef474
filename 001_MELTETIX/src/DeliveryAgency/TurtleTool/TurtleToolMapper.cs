/*
 * Adapts a delivery service's HTTP API, reached through static TurtleToolApi calls, to the
 * IDeliveryAPIMapper shape that the point-of-sale app works with. Each public operation makes one
 * or a few remote calls, rejects a null reply, checks the reply through TurtleToolError, copies
 * the needed fields into the app's model types, and hands the result out through an out parameter
 * cast to the caller's T, while the returned ApiResult carries the outcome code.
 * setDeliveryCompany has to run before any remote call, because it gives TurtleToolApi its base
 * URL and stores the company in a static field that every instance shares. Static helpers turn the
 * remote call flags and card approvals into the app's status words and payment records. The
 * methods with try blocks catch every exception and answer -99 in an ApiResult, or null from the
 * helpers.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.deliveryAgency;
using DeliveryAgency.Model;
using DeliveryAgency.TurtleTool.Model;
using System.Globalization;
using System.Linq;
using ResponseCallList = DeliveryAgency.Model.ResponseCallList;
using ResponseDepositList = DeliveryAgency.Model.ResponseDepositList;
using ResponseCheckCharge = DeliveryAgency.TurtleTool.Model.ResponseCheckCharge;

namespace DeliveryAgency.TurtleTool
{
    /// <summary>
    /// Outcome codes in ApiResult.result follow one pattern: 0 means success and 1 means success
    /// with a note or with nothing to do. Negative codes are errors whose meaning depends on the
    /// method. In the list, count and lookup methods, -1 means no reply and -2 means a reply that
    /// reported failure. -10 marks a rejected request or bad input, and -99 marks an exception.
    /// Generic out values are filled only on success and are default(T) otherwise.
    /// </summary>
    public class TurtleToolMapper : IDeliveryAPIMapper
    {
        /// <summary>
        /// Written into AGENCY on every DeliveryAgencyCall built in call_new, call_modify and
        /// call_get, so stored calls can be traced back to this mapper.
        /// </summary>
        public static readonly string NAME = "turtletool";
        /// <summary>
        /// Eight cooking-time choices in ascending order, stepping by 5 up to 30 and then jumping
        /// to 40. getCookingTimes returns this same list object, so a caller that edits it changes
        /// it for every later caller.
        /// </summary>
        public static readonly List<int> COOKING_TIMES = new List<int>() { 0, 5, 10, 15, 20, 25, 30, 40 };

        /// <summary>
        /// Static, so it is shared by every TurtleToolMapper instance and by all threads. The last
        /// setDeliveryCompany call wins. In the code shown it is only written, in
        /// setDeliveryCompany.
        /// </summary>
        private static DeliveryCompany DELIVERY_COMPANY = null;

        /// <summary>
        /// Turns the timestamp fields of a single-call reply into the app's call status word. A
        /// field counts as set when it is non-empty, except cancel, which must equal "true". The
        /// checks run from cancel, then the latest stage back to the earliest, so a call with both
        /// done and pickup set comes out as "complete". The result is null when nothing is set, or
        /// when info is null and the property access throws.
        /// </summary>
        public static string convertToMyBellDeliveryAgencyCallStatus(ResponseCallInfo responseCallInfo)
        {
            try
            {
                // A culture-sensitive ordinal comparison is not used here, but CurrentCulture
                // comparison is still case-sensitive. Only the exact text "true" marks a cancel,
                // so "True" or "1" falls through to the stage checks.
                if (String.Compare(responseCallInfo.info.cancel, "true", StringComparison.CurrentCulture) == 0)
                {
                    return "cancel";
                }
                else if (!String.IsNullOrEmpty(responseCallInfo.info.done))
                {
                    return "complete";
                }
                else if (!String.IsNullOrEmpty(responseCallInfo.info.pickup))
                {
                    return "pickup";
                }
                else if (!String.IsNullOrEmpty(responseCallInfo.info.assign))
                {
                    return "assign";
                }
                else if (!String.IsNullOrEmpty(responseCallInfo.info.reg))
                {
                    return "register";
                }
            }
            catch (Exception)
            {
            }

            // Reached when no field matched or when the try block threw, for example on a null
            // reply or null info. Callers such as call_get then store a null STATUS.
            return null;
        }

        /// <summary>
        /// Same decision order as convertToMyBellDeliveryAgencyCallStatus, but it emits the
        /// API-facing words prefixed with "delivery". A reply with only reg set gives
        /// "deliveryRegister". A reply with reg, assign and done set gives "deliveryComplete".
        /// </summary>
        public static string convertToDeliveryAgencyApiStatus(ResponseCallInfo responseCallInfo)
        {
            try
            {
                if (String.Compare(responseCallInfo.info.cancel, "true", StringComparison.CurrentCulture) == 0)
                {
                    return "deliveryCancel";
                }
                else if (!String.IsNullOrEmpty(responseCallInfo.info.done))
                {
                    return "deliveryComplete";
                }
                else if (!String.IsNullOrEmpty(responseCallInfo.info.pickup))
                {
                    return "deliveryPickup";
                }
                else if (!String.IsNullOrEmpty(responseCallInfo.info.assign))
                {
                    return "deliveryAssign";
                }
                else if (!String.IsNullOrEmpty(responseCallInfo.info.reg))
                {
                    return "deliveryRegister";
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Overload for list items whose stage fields are flags rather than timestamps: every flag
        /// must equal "true" exactly. Unlike the timestamp version, it never returns null for a
        /// readable item. When no flag is "true", even if all are empty, it falls back to
        /// "deliveryRegister". Null comes back only if dataState itself is null and the access
        /// throws.
        /// </summary>
        public static string convertToDeliveryAgencyApiStatus(DataState dataState)
        {
            try
            {
                // Cancel is checked first, so an item with cancel and done both "true" reports
                // "deliveryCancel".
                if (String.Compare(dataState.cancel, "true", StringComparison.CurrentCulture) == 0)
                {
                    return "deliveryCancel";
                }
                else if(String.Compare(dataState.done, "true", StringComparison.CurrentCulture) == 0)
                {
                    return "deliveryComplete";
                }
                else if (String.Compare(dataState.pickup, "true", StringComparison.CurrentCulture) == 0)
                {
                    return "deliveryPickup";
                }
                else if (String.Compare(dataState.assign, "true", StringComparison.CurrentCulture) == 0)
                {
                    return "deliveryAssign";
                }
                else
                {
                    return "deliveryRegister";
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Identical rules to the DataState overload, for the DataStateList item type. Which
        /// overload runs is chosen at compile time from the element type of the list being mapped.
        /// </summary>
        public static string convertToDeliveryAgencyApiStatus(DataStateList dataStateList)
        {
            try
            {
                if (String.Compare(dataStateList.cancel, "true", StringComparison.CurrentCulture) == 0)
                {
                    return "deliveryCancel";
                }
                else if (String.Compare(dataStateList.done, "true", StringComparison.CurrentCulture) == 0)
                {
                    return "deliveryComplete";
                }
                else if (String.Compare(dataStateList.pickup, "true", StringComparison.CurrentCulture) == 0)
                {
                    return "deliveryPickup";
                }
                else if (String.Compare(dataStateList.assign, "true", StringComparison.CurrentCulture) == 0)
                {
                    return "deliveryAssign";
                }
                else
                {
                    return "deliveryRegister";
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Builds one app payment record per non-null card approval in info.cdauths. It returns
        /// null, not an empty list, when there are no approvals. A null cdauths or null info throws
        /// inside the try and also yields null, so callers must treat null as "no card payments".
        /// </summary>
        public static List<MELTETIX.ModooPos.App.model.PaymentInformation> convertToMyBellPaymentInformation(ResponseCallInfo responseCallInfo)
        {
            try
            {
                List<MELTETIX.ModooPos.App.model.PaymentInformation> payments = null;

                // An empty approval list skips straight to the final return null, so call_get sees
                // no payments list at all rather than an empty one.
                if(responseCallInfo.info.cdauths.Count > 0)
                {
                    payments = new List<MELTETIX.ModooPos.App.model.PaymentInformation>();
                    foreach (var cdauth in responseCallInfo.info.cdauths)
                    {
                        // Null entries are skipped, so the returned list can be shorter than
                        // cdauths and can even be empty while still non-null.
                        if (cdauth != null)
                        {
                            DateTime dt;
                            // The raw time is expected as two-digit year, month, day, hour,
                            // minute, second and one fractional digit, 13 characters in all. It is
                            // rewritten to a four-digit year with dashes and colons, and the
                            // fraction is dropped. If the text does not match exactly, the raw
                            // value is kept as is, so mixed formats can reach the app.
                            string time = DateTime.TryParseExact(cdauth.time, "yyMMddHHmmssf", null, DateTimeStyles.None, out dt) ? dt.ToString("yyyy-MM-dd HH:mm:ss") : cdauth.time;

                            // Every record takes its amount from info.money, the call's amount,
                            // not from the approval itself. Two approvals on one call therefore
                            // both carry the same full amount. call_list instead uses each
                            // approval's own total.
                            PaymentInformation payment = new PaymentInformation()
                            {
                                type = "card",
                                approvalNumber = cdauth.authno,
                                amount = responseCallInfo.info.money,
                                time = time,
                                issuer = cdauth.isname,
                                acquirer = cdauth.acname,
                                status = CommonCode.convertAuthtypeToMyBellStatus(cdauth.authtype)
                            };

                            payments.Add(payment);
                        }
                    }

                    return payments;
                }
            }
            catch(Exception)
            {
            }

            return null;
        }

        public int setDeliveryCompany(DeliveryCompany deliveryCompany)
        {
            try
            {
                
                // The company is stored before the URL is applied. If API_URL handling throws, the
                // static field already holds the new company while the catch reports -99.
                DELIVERY_COMPANY = deliveryCompany;
                TurtleToolApi.setUrl(deliveryCompany.API_URL);
                return 0;
            }
            catch (Exception)
            {
                // Covers a null deliveryCompany, where reading API_URL throws, and any failure
                // inside TurtleToolApi.setUrl.
                return -99;
            }
        }

        /// <summary>
        /// Maps the app's one-letter payment codes to the remote pay type words: "C" gives card,
        /// "S" gives cash and "P" gives prepay. The match is case-sensitive. Lower-case letters,
        /// any other text or a null input match no case and return null.
        /// </summary>
        public String getPayType(String myBellPayType)
        {
            try
            {
                switch (myBellPayType)
                {
                    case "C":
                        return "card";

                    case "S":
                        return "cash";

                    case "P":
                        return "prepay";
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        public ApiResult account_mapping(string loginId, string deliveryAgencyID, string businessRegistrationNumber)
        {
            try
            {
                // Only loginId and deliveryAgencyID are sent. businessRegistrationNumber takes no
                // part in the request.
                var response = TurtleToolApi.Mapping(loginId, deliveryAgencyID);

                if (response == null)
                {
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error",
                        valueString = "응답을 확인 할 수 없습니다."
                    };
                }
                else if (String.Compare(response.result, "true", true) != 0)
                {
                    // A result other than "true" (compared ignoring case) is not always a failure
                    // here. Error codes "0000" and "0302" are reported as result 1 with "success",
                    // which lets the caller treat those replies as an already usable mapping.
                    if (String.Compare(response.error, "0000") == 0 || String.Compare(response.error, "0302") == 0)
                    {
                        return new ApiResult()
                        {
                            result = 1,
                            message = "success"
                        };
                    }
                    else
                    {
                        // message is trimmed before being passed on. If the reply carries no
                        // message, Trim throws and the catch turns the outcome into -99 instead of
                        // -2.
                        return new ApiResult()
                        {
                            result = -2,
                            message = "error",
                            valueString = response.message.Trim()
                        };
                    }
                }
                else
                {
                    // Only an explicit "true" result (in any letter case) gives the plain success
                    // code 0.
                    return new ApiResult()
                    {
                        result = 0,
                        message = "success"
                    };
                }
            }
            catch (Exception ee)
            {
                return new ApiResult()
                {
                    result = -99,
                    message = "error"
                };
            }
        }

        /// <summary>
        /// Fetches the store's distance-based fee table and converts each row into a
        /// DeliveryAgencyRate. Only distance and charge come from the reply: extraCharge is fixed
        /// at 0 and description at null. agencyId is not sent.
        /// </summary>
        public ApiResult account_rateTable<T>(string storeID, string agencyId, out T deliveryAgencyRateTable)
        {
            deliveryAgencyRateTable = default(T);

            try
            {
                var response = TurtleToolApi.Paytable(storeID);

                if (response == null)
                {
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error",
                        valueString = "응답을 확인 할 수 없습니다."
                    };
                }
                else if (!TurtleToolError.IsSuccess(response))
                {
                    return new ApiResult()
                    {
                        result = -2,
                        message = response.message,
                        valueString = response.error
                    };
                }

                List<DeliveryAgencyRate> deliveryAgencyRates = new List<DeliveryAgencyRate>();
                // A successful reply with a null items list throws here and ends as -99. An empty
                // items list gives an empty table with result 0.
                foreach (var item in response.items)
                {
                    deliveryAgencyRates.Add(new DeliveryAgencyRate()
                    {
                        distance = item.dist,
                        charge = item.charge,
                        extraCharge = 0,
                        description = null
                    });
                }

                // Convert.ChangeType returns the object unchanged when T is exactly its runtime
                // type, here List<DeliveryAgencyRate>. Because the list does not implement
                // IConvertible, any other T throws InvalidCastException, and the catch reports -99
                // with the out value left at default.
                deliveryAgencyRateTable = (T)Convert.ChangeType(deliveryAgencyRates, typeof(T));

                return new ApiResult()
                {
                    result = 0,
                    message = "success"
                };
            }
            catch (Exception ee)
            {
                return new ApiResult()
                {
                    result = -99,
                    message = "error"
                };
            }
        }

        /// <summary>
        /// Reads the store record and keeps only the store id and the remaining deposit. The name,
        /// phone, both address forms and the coordinates are left null or 0, so callers needing
        /// them must look elsewhere.
        /// </summary>
        public ApiResult account_shop<T>(string storeID, string agencyId, out T deliveryAgencyShop)
        {
            deliveryAgencyShop = default(T);

            try
            {
                var response = TurtleToolApi.StoreInfo(storeID);

                if (response == null)
                {
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error",
                        valueString = "응답을 확인 할 수 없습니다."
                    };
                }
                else if (!TurtleToolError.IsSuccess(response))
                {
                    return new ApiResult()
                    {
                        result = -2,
                        message = response.message,
                        valueString = response.error
                    };
                }

                var deliveryAgencyShopInformation = new DeliveryAgencyShopInformation()
                {
                    id = response.store,
                    name = null,
                    phone = null,
                    addressLandLotBased = null,
                    addressRoad = null,
                    latitude = 0,
                    longitude = 0,
                    deposit = response.remain
                };

                // T must be DeliveryAgencyShopInformation for the cast to succeed; see the note on
                // ChangeType in account_rateTable.
                deliveryAgencyShop = (T)Convert.ChangeType(deliveryAgencyShopInformation, typeof(T));

                return new ApiResult()
                {
                    result = 0,
                    message = "success"
                };
            }
            catch (Exception ee)
            {
                return new ApiResult()
                {
                    result = -99,
                    message = "error"
                };
            }
        }

        /// <summary>
        /// Makes no remote call. It always answers result 1, "success", with deliveryAgencyShops
        /// left at default(T), so callers get a non-error code but no shop data.
        /// </summary>
        public ApiResult account_searchShop<T>(string storeID, string agencyId, string businessRegistrationNumber, out T deliveryAgencyShops)
        {
            deliveryAgencyShops = default(T);
            return new ApiResult()
            {
                result = 1,
                message = "success"
            };
        }

        /// <summary>
        /// Counts calls in the start–end range by fetching the full StateList and counting
        /// callinfo. This is the same request account_callList makes, so the count and the list
        /// agree when both run over the same range.
        /// </summary>
        public ApiResult account_callListCount(string storeID, string agencyId, string start, string end, out int count)
        {
            count = -1;

            try
            {
                var response = TurtleToolApi.StateList(storeID, start, end);

                if (response == null)
                {
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error",
                        valueString = "응답을 확인 할 수 없습니다."
                    };
                }
                else if (!TurtleToolError.IsSuccess(response))
                {
                    return new ApiResult()
                    {
                        result = -2,
                        message = response.message,
                        valueString = response.error
                    };
                }

                // A successful reply with null callinfo throws here, leaving count at -1 and
                // returning -99.
                count = response.callinfo.Count;

                return new ApiResult()
                {
                    result = 0,
                    message = "success"
                };
            }
            catch (Exception ee)
            {
                return new ApiResult()
                {
                    result = -99,
                    message = "error"
                };
            }
        }

        /// <summary>
        /// page and countPerPage are never sent to the remote service. The whole range comes back
        /// as one page: with 7 calls in range the result has count 7, countPerPage 7, page 1 and
        /// totalPage 1. With no calls, countPerPage is 0.
        /// </summary>
        public ApiResult account_callList<T>(string storeID, string agencyId, string start, string end, int page, int countPerPage, out T responseCallList)
        {
            responseCallList = default(T);

            try
            {
                var response = TurtleToolApi.StateList(storeID, start, end);

                if (response == null)
                {
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error",
                        valueString = "응답을 확인 할 수 없습니다."
                    };
                }
                else if (!TurtleToolError.IsSuccess(response))
                {
                    return new ApiResult()
                    {
                        result = -2,
                        message = response.message,
                        valueString = response.error
                    };
                }

                List<DeliveryAgencyCallInformation> calls = new List<DeliveryAgencyCallInformation>();
                foreach (var call in response.callinfo)
                {
                    // Only the order number, the call number and the flag-derived status are
                    // filled. Addresses, amounts, charges, timestamps and rider fields stay null
                    // or 0, so a caller needing details must use call_list or call_get.
                    calls.Add(new DeliveryAgencyCallInformation()
                    {
                        orderNumber = call.trackno,
                        callNumber = call.seq,
                        status = convertToDeliveryAgencyApiStatus(call),
                        landLotBasedAddress = null,
                        loadNameAddress = null,
                        memo = null,
                        paymentMethod = null,
                        amount = 0,
                        phone = null,
                        charge = 0,
                        extraCharge = 0,
                        timeRegister = null,
                        timeAssign = null,
                        timePickup = null,
                        timeComplete = null,
                        timeCancel = null,
                        deliveryManID = null,
                        deliveryManName = null,
                        deliveryManPhone = null
                    });
                }

                // error is hard-coded to 0, because the failure paths above have already returned.
                // The remote message text is passed through unchanged.
                ResponseCallList responseCallLIst = new ResponseCallList()
                {
                    error = 0,
                    message = response.message,
                    count = response.callinfo.Count,
                    countPerPage = response.callinfo.Count,
                    page = 1,
                    totalPage = 1,
                    calls = calls
                };

                // T must be DeliveryAgency.Model.ResponseCallList, as aliased in the usings, for
                // the cast to work.
                responseCallList = (T)Convert.ChangeType(responseCallLIst, typeof(T));

                return new ApiResult()
                {
                    result = 0,
                    message = "success"
                };
            }
            catch (Exception ee)
            {
                return new ApiResult()
                {
                    result = -99,
                    message = "error"
                };
            }
        }

        /// <summary>
        /// Unlike account_callListCount, the count comes from the count field the service reports,
        /// not from counting items. It can therefore differ from the number of rows
        /// account_salesList returns for the same range.
        /// </summary>
        public ApiResult account_salesListCount(string storeID, string agencyId, string start, string end, out int count)
        {
            count = -1;

            try
            {
                var response = TurtleToolApi.Sales(storeID, start, end);

                if (response == null)
                {
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error",
                        valueString = "응답을 확인 할 수 없습니다."
                    };
                }
                else if (!TurtleToolError.IsSuccess(response))
                {
                    return new ApiResult()
                    {
                        result = -2,
                        message = response.message,
                        valueString = response.error
                    };
                }

                count = response.count;

                return new ApiResult()
                {
                    result = 0,
                    message = "success"
                };
            }
            catch (Exception ee)
            {
                return new ApiResult()
                {
                    result = -99,
                    message = "error"
                };
            }
        }

        /// <summary>
        /// Fetches per-date sales for the range and returns them as a single page. As with the
        /// other list methods, page and countPerPage are not sent.
        /// </summary>
        public ApiResult account_salesList<T>(string storeID, string agencyId, string start, string end, int page, int countPerPage, out T responseSalesList)
        {
            responseSalesList = default(T);

            try
            {
                var response = TurtleToolApi.Sales(storeID, start, end);

                if (response == null)
                {
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error",
                        valueString = "응답을 확인 할 수 없습니다."
                    };
                }
                else if (!TurtleToolError.IsSuccess(response))
                {
                    return new ApiResult()
                    {
                        result = -2,
                        message = response.message,
                        valueString = response.error
                    };
                }

                List<DeliveryAgencySalesInformation> sales = new List<DeliveryAgencySalesInformation>();
                foreach (var item in response.items)
                {
                    // total is computed locally as cash + card + prepay. For example, 12000 cash,
                    // 8000 card and 0 prepay give a total of 20000.
                    sales.Add(new DeliveryAgencySalesInformation()
                    {
                        date = item.date,
                        cash = item.cash,
                        card = item.card,
                        prepay = item.prepay,
                        total = item.cash + item.card + item.prepay
                    });
                }

                // count and countPerPage here come from items.Count, not from response.count as in
                // account_salesListCount.
                ResponseSalesList responseSalesList1 = new ResponseSalesList()
                {
                    error = 0,
                    message = response.message,
                    count = response.items.Count,
                    countPerPage = response.items.Count,
                    page = 1,
                    totalPage = 1,
                    sales = sales
                };

                responseSalesList = (T)Convert.ChangeType(responseSalesList1, typeof(T));

                return new ApiResult()
                {
                    result = 0,
                    message = "success"
                };
            }
            catch (Exception ee)
            {
                return new ApiResult()
                {
                    result = -99,
                    message = "error"
                };
            }
        }

        /// <summary>
        /// Reports the deposit history length from the service's own count field, the same way
        /// account_salesListCount does.
        /// </summary>
        public ApiResult account_depositListCount(string storeID, string agencyId, string start, string end, out int count)
        {
            count = -1;

            try
            {
                var response = TurtleToolApi.DepositList(storeID, start, end);

                if (response == null)
                {
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error",
                        valueString = "응답을 확인 할 수 없습니다."
                    };
                }
                else if (!TurtleToolError.IsSuccess(response))
                {
                    return new ApiResult()
                    {
                        result = -2,
                        message = response.message,
                        valueString = response.error
                    };
                }

                count = response.count;

                return new ApiResult()
                {
                    result = 0,
                    message = "success"
                };
            }
            catch (Exception ee)
            {
                return new ApiResult()
                {
                    result = -99,
                    message = "error"
                };
            }
        }

        /// <summary>
        /// Maps each deposit history row into the app's deposit record and wraps them in a
        /// single-page ResponseDepositList. T must be the aliased
        /// DeliveryAgency.Model.ResponseDepositList.
        /// </summary>
        public ApiResult account_depositList<T>(string storeID, string agencyId, string start, string end, int page, int countPerPage, out T responseDepositList)
        {
            responseDepositList = default(T);

            try
            {
                var response = TurtleToolApi.DepositList(storeID, start, end);

                if (response == null)
                {
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error",
                        valueString = "응답을 확인 할 수 없습니다."
                    };
                }
                else if (!TurtleToolError.IsSuccess(response))
                {
                    return new ApiResult()
                    {
                        result = -2,
                        message = response.message,
                        valueString = response.error
                    };
                }

                List<DeliveryAgencyDepositInformation> deposits = new List<DeliveryAgencyDepositInformation>();
                foreach (var item in response.items)
                {
                    // status receives the service's in/out marker text unchanged, with no
                    // translation into app codes, and description receives the row comment.
                    deposits.Add(new DeliveryAgencyDepositInformation()
                    {
                        time = item.date,
                        status= item.inout,
                        amount = item.amount,
                        description = item.comment
                    });
                }

                ResponseDepositList responseDepositList1 = new ResponseDepositList()
                {
                    error = 0,
                    message = response.message,
                    count = response.items.Count,
                    countPerPage = response.items.Count,
                    page = 1,
                    totalPage = 1,
                    deposit = deposits
                };

                responseDepositList = (T)Convert.ChangeType(responseDepositList1, typeof(T));

                return new ApiResult()
                {
                    result = 0,
                    message = "success"
                };
            }
            catch (Exception ee)
            {
                return new ApiResult()
                {
                    result = -99,
                    message = "error"
                };
            }
        }

        /// <summary>
        /// Combines three remote reads in sequence: store info for the open and close times,
        /// getExtraCharge for the surcharge, and getDeliveryManWait for the rider availability
        /// text. None of their failures stop the method. It still returns 0 with whatever values
        /// were obtained.
        /// </summary>
        public ApiResult deliveryAgency_status<T>(string storeID, string agencyId, out T deliveryAgencyStatus)
        {
            deliveryAgencyStatus = default(T);

            try
            {
                // The store info reply is not passed through TurtleToolError.IsSuccess. Only a
                // null reply is handled, by leaving openTime and closeTime null below.
                var response = TurtleToolApi.StoreInfo(storeID);
                int extraCharge;
                // The ApiResult is discarded. On failure, extraCharge keeps the 0 that
                // getExtraCharge assigns before calling out, so a failed lookup looks the same as
                // no surcharge.
                getExtraCharge(storeID, agencyId, out extraCharge);
                int wait;
                String deliveryManStatus;
                // On failure, deliveryManStatus stays string.Empty and wait stays 0. wait is read
                // here but not put into the status object.
                getDeliveryManWait(storeID, agencyId, out wait, out deliveryManStatus);

                // name, phone and status are always null. Only the times, the extra charge and the
                // rider status text carry data.
                var deliveryAgencyStatus1 = new DeliveryAgencyStatus()
                {
                    name = null,
                    phone = null,
                    status = null,
                    openTime = response == null ? null : response.open,
                    closeTime = response == null ? null : response.finish,
                    extraCharge = extraCharge,
                    deliveryManStatus = deliveryManStatus
                };

                deliveryAgencyStatus = (T)Convert.ChangeType(deliveryAgencyStatus1, typeof(T));

                return new ApiResult()
                {
                    result = 0,
                    message = "success"
                };
            }
            catch (Exception ee)
            {
                return new ApiResult()
                {
                    result = -99,
                    message = "error"
                };
            }
        }

        /// <summary>
        /// Counts notice board entries in the date range from the service's count field. The type
        /// argument does not reach the remote call, so every board type gets the same count.
        /// </summary>
        public ApiResult deliveryAgency_boardListCount(string storeID, string agencyId, string type, string start, string end, out int count)
        {
            count = -1;

            try
            {
                var response = TurtleToolApi.NoticeList(storeID, start, end);

                if (response == null)
                {
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error",
                        valueString = "응답을 확인 할 수 없습니다."
                    };
                }
                else if (!TurtleToolError.IsSuccess(response))
                {
                    return new ApiResult()
                    {
                        result = -2,
                        message = response.message,
                        valueString = response.error
                    };
                }

                count = response.count;

                return new ApiResult()
                {
                    result = 0,
                    message = "success"
                };
            }
            catch (Exception ee)
            {
                return new ApiResult()
                {
                    result = -99,
                    message = "error"
                };
            }
        }

        /// <summary>
        /// Lists notices in the range as one page of DeliveryAgencyBoardArticle. type, page and
        /// countPerPage are not sent, so the result is the same for every board type and page
        /// number.
        /// </summary>
        public ApiResult deliveryAgency_boardList<T>(string storeID, string agencyId, string type, string start, string end, int page, int countPerPage, out T responseBoardList)
        {
            responseBoardList = default(T);

            try
            {
                var response = TurtleToolApi.NoticeList(storeID, start, end);

                if (response == null)
                {
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error",
                        valueString = "응답을 확인 할 수 없습니다."
                    };
                }
                else if (!TurtleToolError.IsSuccess(response))
                {
                    return new ApiResult()
                    {
                        result = -2,
                        message = response.message,
                        valueString = response.error
                    };
                }

                List<DeliveryAgencyBoardArticle> articles = new List<DeliveryAgencyBoardArticle>();
                foreach (var item in response.notices)
                {
                    // The numeric notice number becomes the string id that deliveryAgency_board
                    // later parses back with int.TryParse. No title comes from the service, so
                    // title stays null.
                    articles.Add(new DeliveryAgencyBoardArticle()
                    {
                        id = item.no.ToString(),
                        title = null,
                        contents = item.content,
                        time = item.date
                    });
                }

                ResponseBoardList responseBoardList1 = new ResponseBoardList()
                {
                    error = 0,
                    message = response.message,
                    count = response.notices.Count,
                    countPerPage = response.notices.Count,
                    page = 1,
                    totalPage = 1,
                    articles = articles
                };

                responseBoardList = (T)Convert.ChangeType(responseBoardList1, typeof(T));

                return new ApiResult()
                {
                    result = 0,
                    message = "success"
                };
            }
            catch (Exception ee)
            {
                return new ApiResult()
                {
                    result = -99,
                    message = "error"
                };
            }
        }

        /// <summary>
        /// Fetches one notice by number. The app passes the id as a string, so it must parse as an
        /// int first. For example, "12" is sent as 12, while "abc" or an empty string returns -10
        /// without any remote call.
        /// </summary>
        public ApiResult deliveryAgency_board<T>(string storeID, string agencyId, string type, string articleID, out T deliveryAgencyBoardArticle)
        {
            deliveryAgencyBoardArticle = default(T);

            try
            {
                int no;
                // int.TryParse also rejects values outside the int range and decimals such as
                // "3.5", so those return -10 as well.
                if (!int.TryParse(articleID, out no))
                {
                    return new ApiResult()
                    {
                        result = -10,
                        message = "error",
                        valueString = "잘못된 값입니다."
                    };
                }

                var response = TurtleToolApi.NoticeItem(storeID, no);

                if (response == null)
                {
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error",
                        valueString = "응답을 확인 할 수 없습니다."
                    };
                }
                else if (!TurtleToolError.IsSuccess(response))
                {
                    return new ApiResult()
                    {
                        result = -2,
                        message = response.message,
                        valueString = response.error
                    };
                }

                DeliveryAgencyBoardArticle deliveryAgencyBoardArticle1 = new DeliveryAgencyBoardArticle()
                {
                    id = response.no.ToString(),
                    title = null,
                    contents = response.content,
                    time = response.date
                };

                deliveryAgencyBoardArticle = (T)Convert.ChangeType(deliveryAgencyBoardArticle1, typeof(T));

                return new ApiResult()
                {
                    result = 0,
                    message = "success"
                };
            }
            catch (Exception ee)
            {
                return new ApiResult()
                {
                    result = -99,
                    message = "error"
                };
            }
        }

        /// <summary>
        /// Reads the store's bank name, account number and account holder from the same store info
        /// request used by account_shop. Both a null reply and a failed reply give -1 with no
        /// valueString, so the two cases cannot be told apart here.
        /// </summary>
        public ApiResult deliveryAgency_finance<T>(string store, string agencyId, string businessRegistrationNumber, out T deliveryAgencyFinance)
        {
            deliveryAgencyFinance = default(T);

            try
            {
                var response = TurtleToolApi.StoreInfo(store);

                if (response == null || !TurtleToolError.IsSuccess(response))
                {
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error"
                    };
                }

                DeliveryAgencyFinance deliveryAgencyFinance1 = new DeliveryAgencyFinance()
                {
                    bankName = response.bank,
                    bankAccount = response.accnt,
                    bankAccountHolder = response.accntname
                };

                deliveryAgencyFinance = (T)Convert.ChangeType(deliveryAgencyFinance1, typeof(T));

                return new ApiResult()
                {
                    result = 0,
                    message = "success"
                };
            }
            catch (Exception ee)
            {
                // Unlike the earlier account methods, the exception text is returned in
                // valueString for display or logging.
                return new ApiResult()
                {
                    result = -99,
                    message = "error",
                    valueString = ee.ToString()
                };
            }
        }

        /// <summary>
        /// Asks the service for the fee and deliverability to an address, sending only storeID and
        /// one address string. The address parts, coordinates, geocode, phone and amount are not
        /// sent.
        /// </summary>
        public ApiResult call_checkCharge<T>(string storeID, string agencyId, string addressLandLotBased, string addressRoadName, 
            string landLotBasedAddressPart1, string landLotBasedAddressPart2, string landLotBasedAddressPart3, 
            double? latitude, double? longitude, GeocodeAddress geocodeAddress, string phone, int amount, out T deliveryAgencyRateCheck)
        {
            deliveryAgencyRateCheck = default(T);

            try
            {
                ResponseCheckCharge response = null;
                // The land-lot address is tried first. The road-name address is tried only if the
                // first attempt was skipped or returned null. A non-null failure reply for the
                // land-lot address is not retried with the road name.
                if (!string.IsNullOrEmpty(addressLandLotBased))
                {
                    response = TurtleToolApi.CheckCharge(storeID, addressLandLotBased);
                }
                if (response == null && !string.IsNullOrEmpty(addressRoadName))
                {
                    response = TurtleToolApi.CheckCharge(storeID, addressRoadName);
                }
                // With both addresses empty, no request is made, response stays null, and the
                // method returns -2.
                if (response != null)
                {
                    if (TurtleToolError.IsSuccess(response))
                    {
                        // ispossible is compared ignoring case: "TRUE" gives "possible" and
                        // StatusDelivery 1, and any other value, including null, gives
                        // "impossible" and 0. baseCookingTime is set to -1 because the reply has
                        // no such field. Coordinates come back from the service, not from the
                        // inputs.
                        DeliveryAgencyRateCheck deliveryAgencyRateCheck1 = new DeliveryAgencyRateCheck()
                        {
                            status = (String.Compare(response.ispossible, "true", true) == 0) ? "possible" : "impossible",
                            statusDelivery = (StatusDelivery)((String.Compare(response.ispossible, "true", true) == 0) ? 1 : 0),
                            charge = response.charge,
                            extraCharge = response.extra,
                            baseCookingTime = -1,
                            distance = response.dist,
                            latitude = response.lat,
                            longitude = response.lon,
                        };

                        deliveryAgencyRateCheck = (T)Convert.ChangeType(deliveryAgencyRateCheck1, typeof(T));

                        return new ApiResult()
                        {
                            result = 0,
                            message = "success"
                        };
                    }
                    else
                    {
                        return new ApiResult()
                        {
                            result = -1,
                            message = "error",
                            valueString = response.message
                        };
                    }
                }
                else
                {
                    return new ApiResult()
                    {
                        result = -2,
                        message = "error"
                    };
                }
            }
            catch (Exception ee)
            {
                return new ApiResult()
                {
                    result = -99,
                    message = "error"
                };
            }
        }

        /// <summary>
        /// Registers a new delivery call. Only the store uid, order number, both address forms,
        /// building, unit, comment, converted cook time, pay type, total money and tel are sent.
        /// The split card and cash amounts, orderPhone, coordinates, geocode, menu and the order,
        /// partner and partner-user ids are not forwarded.
        /// </summary>
        public ApiResult call_new<T>(string uid, string agencyId, string orderNo, string address, string doroaddress, string building, string dongho, string comment, int cooktime, string paytype, int money, int? moneyCard, int? moneyCash, string tel, string orderPhone, double? latitude, double? longitude, GeocodeAddress geocodeAddress, List<DataMenu> menu, string order_id, string partner_id, string partner_user_id, out T deliveryAgencyCall)
        {
            deliveryAgencyCall = default(T);

            try
            {
                // The app's cook time is converted to the remote format by
                // TurtleToolApi.ConvertCookTimeToTurtleTool, while the unconverted value is kept
                // in COOKING_TIME below. The app therefore always sees its own value.
                ResponseCall response = TurtleToolApi.CallNew(uid, orderNo, address, doroaddress, building, dongho, comment, TurtleToolApi.ConvertCookTimeToTurtleTool(cooktime), paytype, money,tel);

                if (response != null)
                {
                    if (TurtleToolError.IsSuccess(response))
                    {
                        DeliveryAgencyCall deliveryAgencyCall1 = null;

                        // The record is built before result is checked, because the successful
                        // return needs it. A reply without callinfo leads to success with
                        // deliveryAgencyCall left at default(T).
                        if (response.callinfo != null)
                        {
                            // A new call always starts as "register", with empty rider fields and
                            // empty assign, pickup and complete times. CHARGE, EXTRA_CHARGE and
                            // TOTAL_CHARGE come from the reply, not from the money argument.
                            deliveryAgencyCall1 = new DeliveryAgencyCall()
                            {
                                ORDER_NO = orderNo,
                                AGENCY = NAME,
                                CALL_NO = response.callinfo.seq,
                                PHONE = tel,
                                CHARGE = response.charge,
                                EXTRA_CHARGE = response.extra,
                                TOTAL_CHARGE = response.total,
                                COOKING_TIME = cooktime,
                                MEMO = comment,
                                STATUS = "register",
                                DELIVERY_MAN_ID = string.Empty,
                                DELIVERY_MAN_NAME = string.Empty,
                                DELIVERY_MAN_PHONE = string.Empty,
                                REGISTER_TIME = response.callinfo.reg,
                                ASSIGN_TIME = string.Empty,
                                PICKUP_TIME = string.Empty,
                                COMPLETE_TIME = string.Empty,
                            };
                        }

                        // A reply that passes IsSuccess can still carry result "false" (any letter
                        // case), meaning the service refused the call. That case returns -10 with
                        // the text from GetCallErrorString, and the record built above is dropped.
                        if (String.Compare(response.result, "false", true) == 0)
                        {
                            string error = TurtleToolError.GetCallErrorString(response);
                            return new ApiResult()
                            {
                                result = -10,
                                message = "error",
                                valueString = error
                            };
                        }

                        deliveryAgencyCall = deliveryAgencyCall1 != null ? (T)Convert.ChangeType(deliveryAgencyCall1, typeof(T)) : default(T);

                        return new ApiResult()
                        {
                            result = 0,
                            message = "success"
                        };
                    }
                    else
                    {
                        // When the reply fails IsSuccess, the service's error code goes in message
                        // and its message text in valueString, the reverse of the account methods.
                        return new ApiResult()
                        {
                            result = -1,
                            message = response.error,
                            valueString = response.message
                        };
                    }
                }
                else
                {
                    // -98 is used only here, to tell a missing reply apart from the -1 of a failed
                    // reply.
                    return new ApiResult()
                    {
                        result = -98,
                        message = "error",
                        valueString = "응답을 확인 할 수 없습니다."
                    };
                }
            }
            catch (Exception ee)
            {

                return new ApiResult()
                {
                    result = -99,
                    message = "error",
                    valueString = ee.ToString()
                };
            }
        }

        /// <summary>
        /// Resends a call's details for an existing order, using the same parameters call_new
        /// sends. Only orderNo identifies the call to the service, and callNumber is not passed on.
        /// A successful reply is mapped exactly as in call_new, with STATUS reset to "register".
        /// </summary>
        public ApiResult call_modify<T>(string uid, string agencyId, string orderNo, string callNumber, string address, string doroaddress, string building, string dongho, string comment, int cooktime, string paytype, int money, int? moneyCard, int? moneyCash, string tel, string orderPhone, double? latitude, double? longitude, GeocodeAddress geocodeAddress, List<DataMenu> menu, out T deliveryAgencyCall)
        {
            deliveryAgencyCall = default(T);

            try
            {
                // Cook time goes through the same conversion as in call_new. The raw value is kept
                // for COOKING_TIME.
                ResponseCall response = TurtleToolApi.CallModify(uid, orderNo, address, doroaddress, building, dongho, comment, TurtleToolApi.ConvertCookTimeToTurtleTool(cooktime), paytype, money,tel);

                if (response != null && TurtleToolError.IsSuccess(response))
                {
                    if (String.Compare(response.result, "false", true) == 0)
                    {
                        string error = TurtleToolError.GetCallErrorString(response);

                        // resultcode is compared with plain == and is case- and format-exact. Only
                        // "0104" turns a "false" result into result 1 with the error text. Every
                        // other code gives -10.
                        if(response.resultcode == "0104")
                        {
                            // 요청하는 주문과 요청내용이 일치하는 경우 - 수정 실패
                            return new ApiResult()
                            {
                                result = 1,
                                message = "success",
                                valueString = error
                            };
                        }
                        else
                        {
                            // 요청하는 주문을 배차요청할 수 없는 경우
                            return new ApiResult()
                            {
                                result = -10,
                                message = "error",
                                valueString = error
                            };
                        }
                    }

                    // Reached only when result is not "false". The record is built only if
                    // callinfo is present, and otherwise success comes back with default(T).
                    DeliveryAgencyCall deliveryAgencyCall1 = null;

                    if (response.callinfo != null)
                    {
                        deliveryAgencyCall1 = new DeliveryAgencyCall()
                        {
                            ORDER_NO = orderNo,
                            AGENCY = NAME,
                            CALL_NO = response.callinfo.seq,
                            PHONE = tel,
                            CHARGE = response.charge,
                            EXTRA_CHARGE = response.extra,
                            TOTAL_CHARGE = response.total,
                            COOKING_TIME = cooktime,
                            MEMO = comment,
                            STATUS = "register",
                            DELIVERY_MAN_ID = string.Empty,
                            DELIVERY_MAN_NAME = string.Empty,
                            DELIVERY_MAN_PHONE = string.Empty,
                            REGISTER_TIME = response.callinfo.reg,
                            ASSIGN_TIME = string.Empty,
                            PICKUP_TIME = string.Empty,
                            COMPLETE_TIME = string.Empty,
                        };
                    }

                    deliveryAgencyCall = deliveryAgencyCall1 != null ? (T)Convert.ChangeType(deliveryAgencyCall1, typeof(T)) : default(T);

                    return new ApiResult()
                    {
                        result = 0,
                        message = "success"
                    };
                }
                else
                {
                    // Covers both a null reply and a reply that failed IsSuccess. It reads error
                    // and message from the reply for the result.
                    return new ApiResult()
                    {
                        result = -1,
                        message = response.error,
                        valueString = response.message
                    };
                }
            }
            catch (Exception ee)
            {

                return new ApiResult()
                {
                    result = -99,
                    message = "error",
                    valueString = ee.ToString()
                };
            }
        }

        /// <summary>
        /// Asks the service to cancel a call identified by store uid, order number and call
        /// sequence. The order, partner and partner-user ids are not sent. A reply must pass
        /// IsSuccess on the whole reply and then on its resultcode before this counts as a plain
        /// success.
        /// </summary>
        public ApiResult call_cancel(string uid, string agencyId, string orderNo, string seq, string order_id, string partner_id, string partner_user_id)
        {
            try
            {
                ResponseCancel response = TurtleToolApi.Cancel(uid, orderNo, seq);

                if (response != null && TurtleToolError.IsSuccess(response))
                {
                    // A second IsSuccess overload checks the resultcode string itself, separately
                    // from the reply-level check above.
                    if (!TurtleToolError.IsSuccess(response.resultcode))
                    {
                        // 미배차(배차요청 이전) 일 경우 취소 불가능
                        // 배차 진행중이지만 이미 취소가 요청된 건일 경우 취손 불가능
                        string error = TurtleToolError.GetCallCancelErrorString(response);
                        // resultcode "0201" is reported as result 1 with the error text, so the
                        // caller can treat the call as needing no further cancel. Any other code
                        // gives -10 with the code itself in message.
                        if(response.resultcode == "0201")
                        {
                            return new ApiResult()
                            {
                                result = 1,
                                message = "success",
                                valueString = error
                            };
                        }
                        else
                        {
                            return new ApiResult()
                            {
                                result = -10,
                                message = response.resultcode,
                                valueString = error
                            };
                        }
                    }

                    return new ApiResult()
                    {
                        result = 0,
                        message = "success"
                    };
                }
                else
                {
                    // Both a null reply and a failed reply-level check give -1, with no error
                    // text.
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error"
                    };
                }
            }
            catch (Exception ee)
            {

                return new ApiResult()
                {
                    result = -99,
                    message = "error",
                    valueString = ee.ToString()
                };
            }
        }

        /// <summary>
        /// Fetches the live state of one call by CALL_NO and ORDER_NO, with end also passed to the
        /// service, and builds a full DeliveryAgencyCall. The ORDER_NO and CALL_NO in the result
        /// are the caller's inputs, not values echoed by the service.
        /// </summary>
        public ApiResult call_get<T>(string uid, string agencyId, string ORDER_NO, string CALL_NO, string end, out T deliveryAgencyCall)
        {
            deliveryAgencyCall = default(T);

            try
            {
                ResponseCallInfo response = TurtleToolApi.CallInfo(uid, CALL_NO, ORDER_NO, end);

                if (response != null)
                {
                    // A failed reply gives -10 here, unlike -2 in the list methods, with the
                    // service's error code in valueString.
                    if (!TurtleToolError.IsSuccess(response))
                    {
                        return new ApiResult()
                        {
                            result = -10,
                            message = "error",
                            valueString = response.error
                        };
                    }
                    
                    // Status comes from the timestamp-based converter, so it can be null when no
                    // stage is set. The raw reg, assign, pickup and done stamps are copied
                    // unformatted. payments is null when the call has no card approvals.
                    DeliveryAgencyCall deliveryAgencyCall1 = new DeliveryAgencyCall()
                    {
                        ORDER_NO = ORDER_NO,
                        AGENCY = NAME,
                        CALL_NO = CALL_NO,
                        PHONE = response.info.tel,
                        CHARGE = response.info.charge,
                        EXTRA_CHARGE = response.info.extra,
                        TOTAL_CHARGE = response.info.total,
                        COOKING_TIME = TurtleToolApi.ConvertCookTimeToMybell(response.info.cooktime),
                        MEMO = response.info.comment,
                        STATUS = convertToMyBellDeliveryAgencyCallStatus(response),
                        DELIVERY_MAN_ID = response.info.crid,
                        DELIVERY_MAN_NAME = response.info.crname,
                        DELIVERY_MAN_PHONE = response.info.crhp,
                        REGISTER_TIME = response.info.reg,
                        ASSIGN_TIME = response.info.assign,
                        PICKUP_TIME = response.info.pickup,
                        COMPLETE_TIME = response.info.done,
                        payments = convertToMyBellPaymentInformation(response),
                    };
                    
                    // T must be DeliveryAgencyCall; any other type throws and becomes -99 with the
                    // exception text.
                    deliveryAgencyCall = (T)Convert.ChangeType(deliveryAgencyCall1, typeof(T));

                    return new ApiResult()
                    {
                        result = 0,
                        message = "success"
                    };
                }
                else
                {
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error"
                    };
                }
            }
            catch (Exception ee)
            {

                return new ApiResult()
                {
                    result = -99,
                    message = "error",
                    valueString = ee.ToString()
                };
            }
        }

        /// <summary>
        /// Counts calls in the range by fetching the full Lookup result and counting calls. This is
        /// the same request call_list makes, so the count matches the list length for the same
        /// range.
        /// </summary>
        public ApiResult call_listCount(string storeID, string agencyId, string start, string end, out int count)
        {
            count = -1;

            try
            {
                var response = TurtleToolApi.Lookup(storeID, start, end);

                if (response == null)
                {
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error",
                        valueString = "응답을 확인 할 수 없습니다."
                    };
                }
                else if (!TurtleToolError.IsSuccess(response))
                {
                    return new ApiResult()
                    {
                        result = -2,
                        message = response.message,
                        valueString = response.error
                    };
                }

                count = response.calls.Count;

                return new ApiResult()
                {
                    result = 0,
                    message = "success"
                };
            }
            catch (Exception ee)
            {
                return new ApiResult()
                {
                    result = -99,
                    message = "error",
                    valueString = ee.ToString()
                };
            }
        }

        /// <summary>
        /// Returns full call details for the range as a bare list, not wrapped in a
        /// ResponseCallList. Paging arguments are not used. T must be
        /// List&lt;DeliveryAgencyCallInformation&gt; for the cast to succeed.
        /// </summary>
        public ApiResult call_list<T>(string storeID, string agencyId, string start, string end, int page, int countPerPage, out T deliveryAgencyCallInformation)
        {
            deliveryAgencyCallInformation = default(T);

            try
            {
                var response = TurtleToolApi.Lookup(storeID, start, end);

                if (response == null)
                {
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error",
                        valueString = "응답을 확인 할 수 없습니다."
                    };
                }
                else if (!TurtleToolError.IsSuccess(response))
                {
                    return new ApiResult()
                    {
                        result = -2,
                        message = response.message,
                        valueString = response.error
                    };
                }

                List<DeliveryAgencyCallInformation> calls = new List<DeliveryAgencyCallInformation>();
                foreach (var call in response.calls)
                {
                    List<DeliveryAgencyPaymentInformation> payments = null;

                    // A null cdauths leaves payments null. An empty one gives an empty list, which
                    // differs from convertToMyBellPaymentInformation, where an empty list yields
                    // null.
                    if(call.cdauths != null)
                    {
                        payments = new List<DeliveryAgencyPaymentInformation>();
                        foreach (var cdauth in call.cdauths)
                        {
                            // Each record uses the approval's own total and its raw time string,
                            // without the reformatting convertToMyBellPaymentInformation applies.
                            // Null entries in cdauths are not skipped, so one throws and ends the
                            // whole method with -99.
                            payments.Add(new DeliveryAgencyPaymentInformation()
                            {
                                type = "card",
                                approvalNumber = cdauth.authno,
                                amount = cdauth.total,
                                time = cdauth.time,
                                issuer = cdauth.isname,
                                acquirer = cdauth.acname,
                                status = CommonCode.convertAuthtypeToMyBellStatus(cdauth.authtype)
                            });
                        }
                    }
                    
                    // Status uses the flag-based converter overload matching the item type. The
                    // land-lot field receives call.address, and the road-name field stays null.
                    // All times are the raw strings from the reply.
                    calls.Add(new DeliveryAgencyCallInformation()
                    {
                        orderNumber = call.trackno,
                        callNumber = call.seq,
                        status = convertToDeliveryAgencyApiStatus(call),
                        landLotBasedAddress = call.address,
                        loadNameAddress = null,
                        memo = call.comment,
                        paymentMethod = call.paytype,
                        amount = call.money,
                        phone = call.tel,
                        charge = call.charge,
                        extraCharge = call.extra,
                        timeRegister = call.regtime,
                        timeAssign = call.assign,
                        timePickup = call.pickup,
                        timeComplete = call.done,
                        timeCancel = call.cancel,
                        deliveryManID = call.crid,
                        deliveryManName = call.crname,
                        deliveryManPhone = call.crhp,
                        payments = payments
                    });
                }

                deliveryAgencyCallInformation = (T)Convert.ChangeType(calls, typeof(T));

                return new ApiResult()
                {
                    result = 0,
                    message = "success"
                };
            }
            catch (Exception ee)
            {
                return new ApiResult()
                {
                    result = -99,
                    message = "error",
                    valueString = ee.ToString()
                };
            }
        }

        /// <summary>
        /// Reads the store's current extra charge. extraCharge is set to 0 before the call, so
        /// every failure path leaves 0, and deliveryAgency_status relies on that when it ignores
        /// this result.
        /// </summary>
        public ApiResult getExtraCharge(string uid, string agencyId, out int extraCharge)
        {
            extraCharge = 0;

            try
            {
                var response = TurtleToolApi.Extra(uid);

                if (response == null || !TurtleToolError.IsSuccess(response))
                {
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error"
                    };
                }
                extraCharge = response.extra;
                return new ApiResult()
                {
                    result = 0,
                    message = "success"
                };
            }
            catch (Exception ee)
            {
                return new ApiResult()
                {
                    result = -99,
                    message = "error",
                    valueString = ee.ToString()
                };
            }
        }

        /// <summary>
        /// Reads rider wait information. wait and waitStatus are preset to 0 and empty so that
        /// deliveryAgency_status can use them even when this method fails.
        /// </summary>
        public ApiResult getDeliveryManWait(string uid, string agencyId, out int wait, out string waitStatus)
        {
            wait = 0;
            waitStatus = string.Empty;

            try
            {
                var response = TurtleToolApi.Wait(uid);

                if (response == null || !TurtleToolError.IsSuccess(response))
                {
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error"
                    };
                }

                // A successful reply with no wait rows is reported as -2 with a message text, kept
                // apart from the -1 of a failed request.
                if(response.waits == null || response.waits.Count < 1)
                {
                    return new ApiResult()
                    {
                        result = -2,
                        message = "error",
                        valueString = "상태 정보가 없습니다."
                    };
                }

                // Only the last row of waits is used. With rows for several periods, the final
                // entry in the reply's order decides the result, and earlier rows are ignored.
                DataWait dataWait = response.waits.Last();

                wait = dataWait.wait;
                // The raw waitState is turned into display text by
                // CommonCode.getWaitStateDisplayText, and that text is what deliveryAgency_status
                // shows.
                waitStatus = CommonCode.getWaitStateDisplayText(dataWait.waitState);

                return new ApiResult()
                {
                    result = 0,
                    message = "success"
                };
            }
            catch (Exception ee)
            {
                return new ApiResult()
                {
                    result = -99,
                    message = "error",
                    valueString = ee.ToString()
                };
            }
        }

        /// <summary>
        /// Sends a free-text message to a rider for a given order and call. Only success or failure
        /// is returned, with no data from the reply.
        /// </summary>
        public ApiResult senMessageToDeliveryMan(string uid, string agencyId, string orderNo, string callNo, string deliveryManID, string message)
        {
            try
            {
                // TurtleToolApi.CrMsg takes the rider id second, before orderNo and callNo, which
                // is a different order from this method's own parameters. Keep this order if
                // either signature changes.
                var response = TurtleToolApi.CrMsg(uid, deliveryManID, orderNo, callNo, message);

                if (response == null || !TurtleToolError.IsSuccess(response))
                {
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error"
                    };
                }

                return new ApiResult()
                {
                    result = 0,
                    message = "success"
                };
            }
            catch (Exception ee)
            {
                return new ApiResult()
                {
                    result = -99,
                    message = "error",
                    valueString = ee.ToString()
                };
            }
        }

        /// <summary>
        /// Reads the store's remaining deposit balance. deposit starts at 0 rather than null, so a
        /// caller cannot tell a failed read from a zero balance by the value alone; only the result
        /// code shows the difference.
        /// </summary>
        public ApiResult getDeposit(string uid, string agencyId, out int? deposit)
        {
            deposit = 0;

            try
            {
                var response = TurtleToolApi.BalanceCheck(uid);

                if (response == null || !TurtleToolError.IsSuccess(response))
                {
                    return new ApiResult()
                    {
                        result = -1,
                        message = "error"
                    };
                }

                deposit = response.remain;

                return new ApiResult()
                {
                    result = 0,
                    message = "success"
                };
            }
            catch (Exception ee)
            {
                return new ApiResult()
                {
                    result = -99,
                    message = "error",
                    valueString = ee.ToString()
                };
            }
        }

        /// <summary>
        /// Returns TurtleToolBoard.boards as it stands. The try only guards against an exception
        /// while reading that member, in which case null is returned.
        /// </summary>
        public List<DataBoardInformation> getBoards()
        {
            try
            {
                return TurtleToolBoard.boards;
            }
            catch (Exception ee)
            {
            }

            return null;
        }

        /// <summary>
        /// Returns the shared COOKING_TIMES list itself, not a copy, so the app's cooking-time
        /// choices are exactly the eight values defined on the class.
        /// </summary>
        public List<int> getCookingTimes()
        {
            try
            {
                return COOKING_TIMES;
            }
            catch (Exception ee)
            {
            }

            return null;
        }
    }
}
