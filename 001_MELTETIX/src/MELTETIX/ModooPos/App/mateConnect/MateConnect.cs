/*
 * Connects the POS to an external order-relay agent through static methods: it maps the agent's
 * order, status and payment codes to the POS's one-letter codes, drives the agent's lifecycle, and
 * turns incoming orders into local goods and order records. The expected call order is create,
 * which clears IsRunning, then executeCheck, which looks up the store code, sets IsRunning and may
 * call salesOpen; salesOpen enables periodic checks and starts order intake, and ordCheckEnd or
 * destory turns checking off again. runCheck throttles check calls onto a background task, which
 * stores the latest status in _mateCheckData for IsSalesOpen and IsSalesClose and updates IsLogin.
 * MateConnectStore, filled by strInfo, supplies the store code that strOpen and strClose require.
 * Most methods catch every exception, log it, and return a negative code or null instead of
 * throwing.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using static MELTETIX.ModooPos.App.mateConnect.Magent;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.mateConnect.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.order;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin;
using MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.OrderApp.General;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.mateConnect {
    /// <summary>
    /// Every member is static, so the running, login, store and check state below is shared across
    /// the whole process. _isInCheking, _lastChekDateTime and _mateCheckData are written from the
    /// background task that runCheck starts.
    /// </summary>
    class MateConnect {
        public static readonly string NAME = "MATE CONNECT";

        public const string MATE_CONNECT_AGENT_FILE_NAME = "Magent.dll";
        
        public const string MATE_CONNECT_AGENT_FILE_PATH_NAME = "C:\\Mconnect\\Magent.dll";

        public const string MATE_CONNECT_DOWNLOAD_URL = "https://kr.object.ncloudstorage.com/matepos/mconnect/MconnectDownloader.exe";

        /// <summary>
        /// Flag value compared against isPrepaid and returned by isPrepaidFromPAYMENT_METHOD; the
        /// negative answer there is the literal N.
        /// </summary>
        public const string YES = "Y";

        /// <summary>
        /// Default throttle for runCheck(): a new background check starts only when at least this
        /// many seconds have passed since the last completed one.
        /// </summary>
        public const int CHECK_INTERVAL_SECOND = 30;

        /// <summary>
        /// Open-status codes. check sends O or C depending on GlobalValue.IsSalesOpened, and the
        /// two-letter in-progress codes make neither IsSalesOpen nor IsSalesClose true.
        /// </summary>
        public const string OPEN_STATUS_OPEN = "O";

        public const string OPEN_STATUS_OPENING = "OI";

        public const string OPEN_STATUS_CLOSING = "CI";

        public const string OPEN_STATUS_CLOSE = "C";

        /// <summary>
        /// orderDelivery sends goods and option IDs longer than this many characters as
        /// MATE_CONNECT_GOODS_CODE_BM instead of their own ID.
        /// </summary>
        public const int MATE_CONNECT_GOODS_CODE_LENGTH = 20;

        public const string MATE_CONNECT_GOODS_CODE_BM = "BM";

        /// <summary>
        /// Prepended to option names in the delivery request, so an option named X is sent as " -
        /// X".
        /// </summary>
        public const string MATE_CONNECT_OPTION_MENU_PREFIX = " - ";

        /// <summary>
        /// Order-state words. convertToORDER_STATUS compares them ignoring case,
        /// convertFromORDER_STATUS returns them, and orderDelivery lowercases them before sending.
        /// </summary>
        public const string ORDER_STATE_REGISTER = "REGISTER";

        public const string ORDER_STATE_RECEIVE = "RECEIVE";

        public const string ORDER_STATE_CONFIRM = "CONFIRM";

        public const string ORDER_STATE_DELIVERY = "DELIVERY";

        public const string ORDER_STATE_COMPLETE = "COMPLETE";

        public const string ORDER_STATE_CANCEL = "CANCEL";

        public const string ORDER_STATE_RETURN = "RETURN";

        public const string ORDER_STATUS_NEW = "new";

        public const string ORDER_STATUS_CANCEL = "cancel";

        /// <summary>
        /// Order-type codes read from orderType. T maps to S in convertToORDER_TYPE, and both T and
        /// P map to sub-type T in convertToORDER_TYPE_SUB.
        /// </summary>
        public const string ORDER_TYPE_DELIVERY = "D";

        public const string ORDER_TYPE_PICKUP = "P";

        public const string ORDER_TYPE_TABLE = "T";

        /// <summary>
        /// Channel codes compared against orderChannel. convertToORDER_FROM maps five of them to an
        /// order-source name and returns an empty string for the rest.
        /// </summary>
        public const string ORDER_CHANNEL_BAECHELIN = "BAECHELIN";

        public const string ORDER_CHANNEL_BAEMIN = "BAEMIN";

        public const string ORDER_CHANNEL_BDTG = "BDTG";

        public const string ORDER_CHANNEL_COUPANGEATS = "CPEATS";

        public const string ORDER_CHANNEL_DKY = "DKY";

        public const string ORDER_CHANNEL_IFLAND = "IFLAND";

        public const string ORDER_CHANNEL_JINJU = "JINJU";

        public const string ORDER_CHANNEL_KAKAO = "KAKAO";

        public const string ORDER_CHANNEL_MUKKEBI = "MUKKEBI";

        public const string ORDER_CHANNEL_NAVER = "NAVER";

        public const string ORDER_CHANNEL_ONLINE = "ONLINE";

        public const string ORDER_CHANNEL_SPONGE = "SPONGE";

        public const string ORDER_CHANNEL_WMPO = "WMPO";

        public const string ORDER_CHANNEL_YOGIYO = "YOGIYO";
        
        /// <summary>
        /// Channel-detail codes read from orderChannelDetail by convertToORDER_TYPE_SUB and
        /// getDisplayChannelDetailName.
        /// </summary>
        public const string ORDER_CHANNEL_DETAIL_BAEMIN = "BAEMIN";
        
        public const string ORDER_CHANNEL_DETAIL_BAERA = "BAERA";
        
        public const string ORDER_CHANNEL_DETAIL_ONE = "ONE";
        
        public const string ORDER_CHANNEL_DETAIL_ORDER = "ORDER";
        
        public const string ORDER_CHANNEL_DETAIL_RECEIPT = "RECEIPT";
        
        public const string ORDER_CHANNEL_DETAIL_BAROGO = "BAROGO";
        
        public const string ORDER_CHANNEL_DETAIL_CNTT = "CNTT";
        
        public const string ORDER_CHANNEL_DETAIL_NAVER = "NAVER";
        
        public const string ORDER_CHANNEL_DETAIL_PLACE = "place";
        
        public const string ORDER_CHANNEL_DETAIL_CALL = "CALL";
        
        public const string ORDER_CHANNEL_DETAIL_HOME = "HOME";
        
        public const string ORDER_CHANNEL_DETAIL_KIOSK = "KIOSK";
        
        public const string ORDER_CHANNEL_DETAIL_EXPRESS = "EXPRESS";
        
        public const string ORDER_CHANNEL_DETAIL_INTEGRATION = "INTEGRATION";

        public const string ORDER_CHANNEL_DETAIL_RECEIPT_EXP = "RECEIPT_EXP";

        public const string ORDER_CHANNEL_DETAIL_SCRAPING = "SCRAPING";

        /// <summary>
        /// Tender codes handled by convert(MatePaymentData...). CASH and the two card codes give a
        /// method still to be paid, while PREPAID, ETC and the discount codes mark the payment as
        /// prepaid.
        /// </summary>
        public const string PAYMENT_TENDER_CODE_PREPAID = "PREPAID";

        public const string PAYMENT_TENDER_CODE_CASH = "CASH";

        public const string PAYMENT_TENDER_CODE_CARD = "CARD";

        public const string PAYMENT_TENDER_CODE_CARDTERMINAL = "CARDTERMINAL";

        public const string PAYMENT_TENDER_CODE_BAEMINDSC = "BAEMINDSC";

        public const string PAYMENT_TENDER_CODE_CPEATSDSC = "CPEATSDSC";

        public const string PAYMENT_TENDER_CODE_KAKAODSC = "KAKAODSC";

        public const string PAYMENT_TENDER_CODE_ECOUPONDSC = "ECOUPONDSC";

        public const string PAYMENT_TENDER_CODE_BRANDDSC = "BRANDDSC";

        public const string PAYMENT_TENDER_CODE_ETC = "ETC";

        /// <summary>
        /// Status strings delivered by the agent's check callbacks. They are compared
        /// case-sensitively everywhere except in isDeliveryAccept.
        /// </summary>
        public const string CHECK_ORDER_STATUS_ORDER_CONFIRM = "order.confirm";

        public const string CHECK_ORDER_STATUS_ORDER_CANCELCONFIRM = "order.cancelconfirm";

        public const string CHECK_ORDER_STATUS_ORDER_SUCCESS = "order.success";

        public const string CHECK_ORDER_STATUS_ORDER_RETURN = "order.return";

        public const string CHECK_ORDER_STATUS_DELIVERY_ACCEPT = "delivery.accept";

        public const string CHECK_ORDER_STATUS_DELIVERY_CANCELFONFIRM = "delivery.cancelconfirm";

        public const int PRIVACY_PROTECTION_HOUR = 3;

        /// <summary>
        /// The local goods category and option category use this same ID, and the goods set uses
        /// the same literal. This lets goods and options created for incoming orders be found again
        /// by name and price.
        /// </summary>
        public static readonly string GOODS_CATEGORY_ID = "mate_connect";

        public static readonly string GOODS_CATEGORY_NAME = NAME;

        public static readonly string GOODS_OPTION_CATEGORY_ID = GOODS_CATEGORY_ID;

        /// <summary>
        /// create and destory set this to false, and executeCheck sets it to true; check does
        /// nothing while it is false.
        /// </summary>
        public static bool IsRunning { get; private set; } = false;

        /// <summary>
        /// Updated from loginYN on every successful check.
        /// </summary>
        public static bool IsLogin { get; private set; } = false;

        /// <summary>
        /// Reads the status saved by the last background check. With no check data, or while it
        /// holds an in-progress code, both IsSalesOpen and IsSalesClose are false.
        /// </summary>
        public static bool IsSalesOpen => !string.IsNullOrEmpty(_mateCheckData?.openStatus) && string.Compare(OPEN_STATUS_OPEN, _mateCheckData?.openStatus) == 0;

        public static bool IsSalesClose => !string.IsNullOrEmpty(_mateCheckData?.openStatus) && string.Compare(OPEN_STATUS_CLOSE, _mateCheckData?.openStatus) == 0;

        /// <summary>
        /// Store info returned by strInfo. Its strCode is required by strOpen and strClose, and
        /// check queries it again while strCode is empty.
        /// </summary>
        public static MateMateStrInfoData MateConnectStore { get; set; } = null;

        /// <summary>
        /// Passed as the first argument of every check call; nothing in this class assigns it, so
        /// it stays 0.
        /// </summary>
        private static int _setWindowOpt = 0;

        /// <summary>
        /// Starts at DateTime.MinValue, so the first runCheck finds the interval elapsed.
        /// </summary>
        private static DateTime _lastChekDateTime = DateTime.MinValue;

        /// <summary>
        /// Set while a background check runs; runCheck returns 20 instead of starting another one.
        /// </summary>
        private static bool _isInCheking = false;

        /// <summary>
        /// salesOpen turns this on, and ordCheckEnd and destory turn it off; runCheck returns 10
        /// while it is off.
        /// </summary>
        private static bool _useRunChecking = false;

        /// <summary>
        /// Last result of the background check. check sets its out parameter to null first, and
        /// that parameter is this field, so a failed check clears it.
        /// </summary>
        private static MateCheckData _mateCheckData = null;

        /// <summary>
        /// 주문유건 변환
        /// </summary>
        /// <param name="mateOrdInfoData"></param>
        /// <returns></returns>
        public static string convertToORDER_TYPE(MateOrdInfoData mateOrdInfoData) {
            try {
                // Table orders (T) become S and every other non-empty type becomes D. An empty
                // type, or a null argument whose access throws, gives an empty string.
                if (!string.IsNullOrEmpty(mateOrdInfoData.orderType)) {
                    if (string.Compare(mateOrdInfoData.orderType, ORDER_TYPE_TABLE) == 0) return "S";
                    else return "D";
                }
            } catch (Exception) {
            }
            return string.Empty;
        }

        /// <summary>
        /// 주문출처 변환
        /// </summary>
        /// <param name="mateOrdInfoData"></param>
        /// <returns></returns>
        public static string convertToORDER_FROM(MateOrdInfoData mateOrdInfoData) {
            try {
                // Compares orderChannel exactly against five channel codes and returns the
                // matching order-source name. Unknown or empty channels, and a null argument, give
                // an empty string.
                if (!string.IsNullOrEmpty(mateOrdInfoData.orderChannel)) {
                    if (string.Compare(mateOrdInfoData.orderChannel, ORDER_CHANNEL_BAEMIN) == 0) {
                        return BaeminOrderManager.NAME;
                    } else if (string.Compare(mateOrdInfoData.orderChannel, ORDER_CHANNEL_YOGIYO) == 0) {
                        return YogiyoOrderManager.NAME;
                    } else if (string.Compare(mateOrdInfoData.orderChannel, ORDER_CHANNEL_NAVER) == 0) {
                        return GeneralOrderManager.ORDER_APP_NAME_NAVER;
                    } else if (string.Compare(mateOrdInfoData.orderChannel, ORDER_CHANNEL_KAKAO) == 0) {
                        return GeneralOrderManager.ORDER_APP_NAME_KAKAO;
                    } else if (string.Compare(mateOrdInfoData.orderChannel, ORDER_CHANNEL_COUPANGEATS) == 0) {
                        return CoupangEatsOrderManager.NAME;
                    }
                }
            } catch (Exception) {
            }
            return string.Empty;
        }

        /// <summary>
        /// 주문유형 2 변환
        /// </summary>
        /// <param name="mateOrdInfoData"></param>
        /// <returns></returns>
        public static string convertToORDER_TYPE_SUB(MateOrdInfoData mateOrdInfoData) {
            try {
                // Table type is checked first, then channel detail, then pickup. So a pickup order
                // with detail ONE returns 1 rather than T.
                if (!string.IsNullOrEmpty(mateOrdInfoData.orderType) && string.Compare(mateOrdInfoData.orderType, ORDER_TYPE_TABLE) == 0) {
                    return ORDER_TYPE_TABLE;
                } else if (!string.IsNullOrEmpty(mateOrdInfoData.orderChannelDetail)) {
                    // BAERA and ONE both give sub-type 1; EXPRESS and RECEIPT_EXP both give E.
                    if (string.Compare(ORDER_CHANNEL_DETAIL_BAERA, mateOrdInfoData.orderChannelDetail) == 0 || string.Compare(ORDER_CHANNEL_DETAIL_ONE, mateOrdInfoData.orderChannelDetail) == 0) {
                        return "1";
                    } else if (string.Compare(ORDER_CHANNEL_DETAIL_EXPRESS, mateOrdInfoData.orderChannelDetail) == 0 || string.Compare(ORDER_CHANNEL_DETAIL_RECEIPT_EXP, mateOrdInfoData.orderChannelDetail) == 0) {
                        return "E";
                    }
                }

                // A pickup order falls back to sub-type T when no detail code matched.
                if (!string.IsNullOrEmpty(mateOrdInfoData.orderType) && string.Compare(mateOrdInfoData.orderType, ORDER_TYPE_PICKUP) == 0) {
                    return ORDER_TYPE_TABLE;
                }
            } catch (Exception) {
            }
            return string.Empty;
        }

        public static string convertToORDER_STATUS(string orderState) {
            try {
                // Case-insensitive. Confirm, register and receive all collapse to S, so REGISTER
                // becomes S, and convertFromORDER_STATUS then turns that into CONFIRM.
                if (string.Compare(ORDER_STATE_CONFIRM, orderState, true) == 0 || string.Compare(ORDER_STATE_REGISTER, orderState, true) == 0 || string.Compare(ORDER_STATE_RECEIVE, orderState, true) == 0) {
                    return "S";
                } else if (string.Compare(ORDER_STATE_DELIVERY, orderState, true) == 0) {
                    return "D";
                } else if (string.Compare(ORDER_STATE_COMPLETE, orderState, true) == 0) {
                    return "F";
                } else if (string.Compare(ORDER_STATE_CANCEL, orderState, true) == 0 || string.Compare(ORDER_STATE_RETURN, orderState, true) == 0) {
                    return "C";
                }
            } catch (Exception ex) {
                Log.Error(ex);
            }
            // Unknown states, including null, return null.
            return null;
        }

        public static string convertFromORDER_STATUS(string ORDER_STATUS) {
            try {
                // Case-sensitive inverse of convertToORDER_STATUS. S maps only to CONFIRM, and
                // lowercase or unknown letters return null.
                if (string.Compare("S", ORDER_STATUS) == 0) {
                    return ORDER_STATE_CONFIRM;
                } else if (string.Compare("D", ORDER_STATUS) == 0) {
                    return ORDER_STATE_DELIVERY;
                } else if (string.Compare("F", ORDER_STATUS) == 0) {
                    return ORDER_STATE_COMPLETE;
                } else if (string.Compare("C", ORDER_STATUS) == 0) {
                    return ORDER_STATE_CANCEL;
                }
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return null;
        }

        public static string convertCheckToORDER_STATUS(string orderState) {
            try {
                // Maps callback status strings to POS status letters. A rejected or cancelled
                // delivery request puts the order back to S rather than C.
                if (string.Compare(CHECK_ORDER_STATUS_ORDER_CONFIRM, orderState) == 0) {
                    return "S";
                } else if (string.Compare(CHECK_ORDER_STATUS_DELIVERY_ACCEPT, orderState) == 0) {
                    return "D";
                } else if (string.Compare(CHECK_ORDER_STATUS_ORDER_SUCCESS, orderState) == 0) {
                    return "F";
                } else if (string.Compare(CHECK_ORDER_STATUS_ORDER_CANCELCONFIRM, orderState) == 0 || string.Compare(CHECK_ORDER_STATUS_ORDER_RETURN, orderState) == 0) {
                    return "C";
                } else if (string.Compare(CHECK_ORDER_STATUS_DELIVERY_CANCELFONFIRM, orderState) == 0) {
                    return "S";
                }
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return null;
        }

        public static bool isOrderStateConfirm(MateOrdCheckDirectData mateOrdCheckDirect) {
            try {
                // Exact comparison, so null data or a status with different casing gives false.
                return string.Compare(CHECK_ORDER_STATUS_ORDER_CONFIRM, mateOrdCheckDirect?.orderStatus) == 0;
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return false;
        }

        public static bool isDeliveryAccept(MateOrdCheckDirectData mateOrdCheckDirect) {
            try {
                // Unlike the neighbouring checks, this comparison ignores case.
                return string.Compare(CHECK_ORDER_STATUS_DELIVERY_ACCEPT, mateOrdCheckDirect?.orderStatus, true) == 0;
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return false;
        }

        public static bool isDeliveryCancelFonfirm(MateOrdCheckDirectData mateOrdCheckDirect) {
            try {
                return string.Compare(CHECK_ORDER_STATUS_DELIVERY_CANCELFONFIRM, mateOrdCheckDirect?.orderStatus) == 0;
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return false;
        }

        public static string convertCheckToPosOrderDisplay(string orderState) {
            try {
                // Returns a display message for a callback status, or null for any string it does
                // not recognise.
                if (string.Compare(CHECK_ORDER_STATUS_ORDER_CONFIRM, orderState) == 0) {
                    return "주문이 접수 되었습니다.";
                } else if (string.Compare(CHECK_ORDER_STATUS_DELIVERY_ACCEPT, orderState) == 0) {
                    return "배달을 호출 하였습니다.";
                } else if (string.Compare(CHECK_ORDER_STATUS_ORDER_SUCCESS, orderState) == 0) {
                    return "배달이 완료 되었습니다.";
                } else if (string.Compare(CHECK_ORDER_STATUS_ORDER_CANCELCONFIRM, orderState) == 0 || string.Compare(CHECK_ORDER_STATUS_ORDER_RETURN, orderState) == 0) {
                    return "주문이 취소 되었습니다.";
                } else if (string.Compare(CHECK_ORDER_STATUS_DELIVERY_CANCELFONFIRM, orderState) == 0) {
                    return "배달 요청이 거절/취소 되었습니다.";
                }
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return null;
        }

        public static string convertCheckToPosOrderDisplay(MateOrdInfoData mateOrdInfoData) {
            try {
                // Uses the same grouping as convertToORDER_STATUS, comparing ignoring case. A null
                // argument throws inside the try, and the method returns null.
                if (string.Compare(ORDER_STATE_CONFIRM, mateOrdInfoData.orderState, true) == 0 || string.Compare(ORDER_STATE_REGISTER, mateOrdInfoData.orderState, true) == 0 || string.Compare(ORDER_STATE_RECEIVE, mateOrdInfoData.orderState, true) == 0) {
                    return "주문이 접수 되었습니다.";
                } else if (string.Compare(ORDER_STATE_DELIVERY, mateOrdInfoData.orderState, true) == 0) {
                    return "배달을 호출 하였습니다.";
                } else if (string.Compare(ORDER_STATE_COMPLETE, mateOrdInfoData.orderState, true) == 0) {
                    return "주문이 완료 되었습니다.";
                } else if (string.Compare(ORDER_STATE_CANCEL, mateOrdInfoData.orderState, true) == 0 || string.Compare(ORDER_STATE_RETURN, mateOrdInfoData.orderState, true) == 0) {
                    return "주문이 취소 되었습니다.";
                }
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// 주문 결제수단 변환
        /// </summary>
        /// <param name="matePaymentData"></param>
        /// <returns></returns>
        public static int convert(MatePaymentData matePaymentData, out bool paymentCompleted, out string PAYMENT_METHOD, out string PREPAIDCMPCODE) {
            // Outputs start empty, so every failure path leaves them at these defaults.
            paymentCompleted = false;
            PAYMENT_METHOD = string.Empty;
            PREPAIDCMPCODE = string.Empty;
            try {
                // An isPrepaid flag of Y marks the payment prepaid, but a tender code below can
                // still overwrite PAYMENT_METHOD. For example, isPrepaid Y with tender CASH leaves
                // paymentCompleted true and the method S.
                if (!string.IsNullOrEmpty(matePaymentData.isPrepaid) && string.Compare(YES, matePaymentData.isPrepaid) == 0) {
                    paymentCompleted = true;
                    PAYMENT_METHOD = "P";
                }
                if (!string.IsNullOrEmpty(matePaymentData.tenderCode)) {
                    if (string.Compare(PAYMENT_TENDER_CODE_PREPAID, matePaymentData.tenderCode) == 0) {
                        paymentCompleted = true;
                        PAYMENT_METHOD = "P";
                    } else if (string.Compare(PAYMENT_TENDER_CODE_CASH, matePaymentData.tenderCode) == 0) {
                        PAYMENT_METHOD = "S";
                    } else if (string.Compare(PAYMENT_TENDER_CODE_CARD, matePaymentData.tenderCode) == 0 || string.Compare(PAYMENT_TENDER_CODE_CARDTERMINAL, matePaymentData.tenderCode) == 0) {
                        PAYMENT_METHOD = "C";
                    } else if (string.Compare(PAYMENT_TENDER_CODE_ETC, matePaymentData.tenderCode) == 0) {
                        // ETC and each discount tender are treated as prepaid, with PREPAIDCMPCODE
                        // set to PP999.
                        paymentCompleted = true;
                        PAYMENT_METHOD = "P";
                        PREPAIDCMPCODE = "PP999";
                    } else if (string.Compare(PAYMENT_TENDER_CODE_BAEMINDSC, matePaymentData.tenderCode) == 0) {
                        paymentCompleted = true;
                        PAYMENT_METHOD = "P";
                        PREPAIDCMPCODE = "PP999";
                    } else if (string.Compare(PAYMENT_TENDER_CODE_CPEATSDSC, matePaymentData.tenderCode) == 0) {
                        paymentCompleted = true;
                        PAYMENT_METHOD = "P";
                        PREPAIDCMPCODE = "PP999";
                    } else if (string.Compare(PAYMENT_TENDER_CODE_KAKAODSC, matePaymentData.tenderCode) == 0) {
                        paymentCompleted = true;
                        PAYMENT_METHOD = "P";
                        PREPAIDCMPCODE = "PP999";
                    } else if (string.Compare(PAYMENT_TENDER_CODE_ECOUPONDSC, matePaymentData.tenderCode) == 0) {
                        paymentCompleted = true;
                        PAYMENT_METHOD = "P";
                        PREPAIDCMPCODE = "PP999";
                    } else if (string.Compare(PAYMENT_TENDER_CODE_BRANDDSC, matePaymentData.tenderCode) == 0) {
                        paymentCompleted = true;
                        PAYMENT_METHOD = "P";
                        PREPAIDCMPCODE = "PP999";
                    }
                }
                // Returns 0 when a method was chosen and -1 when neither the flag nor the tender
                // code matched. -99 comes from an exception, such as a null payment.
                return string.IsNullOrEmpty(PAYMENT_METHOD) ? -1 : 0;
            } catch (Exception) {
            }
            return -99;
        }

        /// <summary>
        /// 주문 결제수단 변환
        /// </summary>
        /// <param name="matePaymentDatas"></param>
        /// <returns></returns>
        public static int convert(List<MatePaymentData> matePaymentDatas, out bool paymentCompleted, out string PAYMENT_METHOD, out string PREPAIDCMPCODE) {
            paymentCompleted = false;
            PAYMENT_METHOD = string.Empty;
            PREPAIDCMPCODE = string.Empty;
            try {
                // Tries each payment in list order and stops at the first one that yields a
                // method, so that payment's values are the ones returned.
                if (matePaymentDatas?.Count > 0) {
                    foreach (var matePaymentData in matePaymentDatas) {
                        int ret = convert(matePaymentData, out paymentCompleted, out PAYMENT_METHOD, out PREPAIDCMPCODE);
                        if (ret == 0) {
                            return 0;
                        }
                    }
                }
                // Reached for a null or empty list, or when no payment matched. Each failed
                // attempt resets the outputs, so they come back empty and false.
                return -1;
            } catch (Exception) {
            }
            return -99;
        }

        /// <summary>
        /// 주문 결제수단 변환
        /// </summary>
        /// <param name="mateOrdInfoData"></param>
        /// <returns></returns>
        public static int convert(MateOrdInfoData mateOrdInfoData, out bool paymentCompleted, out string PAYMENT_METHOD, out string PREPAIDCMPCODE) {
            paymentCompleted = false;
            PAYMENT_METHOD = string.Empty;
            PREPAIDCMPCODE = string.Empty;
            try {
                // A null order throws here; the method then returns -99 with the default outputs.
                return convert(mateOrdInfoData.payments, out paymentCompleted, out PAYMENT_METHOD, out PREPAIDCMPCODE);
            } catch (Exception) {
            }
            return -99;
        }

        /// <summary>
        /// 선불여부 변환
        /// </summary>
        /// <param name="PAYMENT_METHOD"></param>
        /// <returns></returns>
        public static string isPrepaidFromPAYMENT_METHOD(string PAYMENT_METHOD) {
            try {
                // Returns Y when OrderUtils classes the method as prepayment, otherwise N; the
                // result is empty only if that check throws.
                return OrderUtils.isPaymentMethodPrepayment(PAYMENT_METHOD) ? YES : "N";
            } catch (Exception) {
            }
            return string.Empty;
        }

        /// <summary>
        /// 결제유형 변환
        /// </summary>
        /// <param name="PAYMENT_METHOD"></param>
        /// <returns></returns>
        public static string paymentMethodFromPAYMENT_METHOD(string PAYMENT_METHOD) {
            try {
                // Cash gives 1 and card gives 2. Any other method, including prepaid, gives an
                // empty string.
                if (OrderUtils.isPaymentMethodCash(PAYMENT_METHOD)) {
                    return "1";
                } else if (OrderUtils.isPaymentMethodCard(PAYMENT_METHOD)) {
                    return "2";
                }
            } catch (Exception) {
            }
            return string.Empty;
        }

        /// <summary>
        /// 주소 변환
        /// </summary>
        /// <param name="geocodeAddress"></param>
        /// <returns></returns>
        public static DeliveryAddress convertToAddress(GeocodeAddress geocodeAddress) {
            try {
                DeliveryAddress address = new DeliveryAddress();
                // Builds the lot-number address from the province part down to the lot. Trim
                // removes only outer spaces, so an empty middle element such as ri leaves a double
                // space, as in "A B C  D".
                address.address = string.Format("{0} {1} {2} {3} {4}", geocodeAddress.elements.siDo, geocodeAddress.elements.siGuGun, geocodeAddress.elements.dongMyun, geocodeAddress.elements.ri, geocodeAddress.elements.landLot).Trim();
                address.addressDetail = geocodeAddress.elements.detail;
                // roadAddress holds only the two top-level region parts. The road name, building
                // number, building name and detail go into roadAddressDetail.
                address.roadAddress = string.Format("{0} {1}", geocodeAddress.elements.siDo, geocodeAddress.elements.siGuGun).Trim();
                address.roadAddressDetail = string.Format("{0} {1} {2} {3}", geocodeAddress.elements.roadName, geocodeAddress.elements.buildingNumber, geocodeAddress.elements.buildingName, geocodeAddress.elements.detail).Trim();
                return address;
            } catch (Exception ex) {
                // A null geocode or null elements throws above and gives null; orderDelivery
                // reports that case as -22.
                Log.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// 고객 전화번호 변환
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public static string convertToCustomerTelNo(QUADARIO.CydeNia.App.Model.Order order) {
            try {
                // The order's own phone number wins; the customer record's number is used only
                // when it is empty.
                return !string.IsNullOrEmpty(order.ORDER_TEL_NUM) ? order.ORDER_TEL_NUM : order.CUSTOMER_TEL_NUM;
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// 할인 금암 계산
        /// </summary>
        /// <param name="totalDiscount"></param>
        /// <param name="totalAmount"></param>
        /// <param name="amount"></param>
        /// <param name="accumulatedDiscount"></param>
        /// <returns></returns>
        private static int calcDiscountAmountSplit(int totalDiscount, int totalAmount, int amount, ref int accumulatedDiscount) {
            try {
                // Splits totalDiscount across lines in proportion to each line's amount, rounding
                // half up, and keeps the running total from exceeding totalDiscount. Lines with no
                // amount, and calls after the whole discount is used, get 0.
                if (amount > 0 && totalDiscount > 0 && totalDiscount > accumulatedDiscount) {
                    // Example: a discount of 1000 over a total of 3000 with lines of 1000 and
                    // 2000. The first gives 1000*(1000/3000)+0.5 = 333.8, truncated to 333; the
                    // second gives 667.2, truncated to 667; together they make 1000.
                    int discount = (int)(totalDiscount * ((float)amount / (float)totalAmount) + 0.5f);
                    // Rounding up can overshoot: a discount of 5 over two lines of 1 (total 2)
                    // gives 3 and then 3, so the second is cut to 5-3 = 2. Rounding down is not
                    // corrected, so three lines of 100 sharing a discount of 100 get 33 each and 1
                    // stays unassigned.
                    if (accumulatedDiscount + discount > totalDiscount) {
                        discount = totalDiscount - accumulatedDiscount;
                        accumulatedDiscount = totalDiscount;
                    } else {
                        accumulatedDiscount += discount;
                    }
                    return discount;
                }
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return 0;
        }

        /// <summary>
        /// 채널 표시 이름
        /// </summary>
        /// <param name="orderChannelDetail"></param>
        /// <returns></returns>
        public static string getDisplayChannelDetailName(string orderChannelDetail) {
            try {
                // Returns a display label for the channel-detail codes it knows, and an empty
                // string for any other value, including null.
                if (string.Compare(ORDER_CHANNEL_DETAIL_BAERA, orderChannelDetail) == 0 || string.Compare(ORDER_CHANNEL_DETAIL_ONE, orderChannelDetail) == 0) {
                    return "배민1";
                } else if (string.Compare(ORDER_CHANNEL_DETAIL_CALL, orderChannelDetail) == 0) {
                    return "콜센터";
                } else if (string.Compare(ORDER_CHANNEL_DETAIL_HOME, orderChannelDetail) == 0) {
                    return "홈서비스";
                } else if (string.Compare(ORDER_CHANNEL_DETAIL_KIOSK, orderChannelDetail) == 0) {
                    return "키오스크";
                } else if (string.Compare(ORDER_CHANNEL_DETAIL_EXPRESS, orderChannelDetail) == 0 || string.Compare(ORDER_CHANNEL_DETAIL_RECEIPT_EXP, orderChannelDetail) == 0) {
                    return "요기요 익스프레스";
                }
            } catch (Exception ex) {
                Log.Error(ex.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// 호출
        /// </summary>
        /// <param name="formWaitJob"></param>
        /// <param name="returnType"></param>
        /// <param name="callbackPtr"></param>
        /// <param name="callbackPtrEvent"></param>
        /// <param name="winUserHwnd"></param>
        /// <returns></returns>
        public static int executeCheck(FormWaitJob formWaitJob, string returnType, MATE_CALLBACK_RET_INT_T callbackPtr, MATE_CALLBACK_RET_VOID_T callbackPtrEvent, IntPtr winUserHwnd) {
            try {
                // After an initial one-second pause, store info is polled up to this many times,
                // one second apart. The call can therefore block the calling thread for about 11
                // seconds plus request time.
                int MATE_CONNECT_INFO_RETRY_COUNT = 10;
                if (GlobalValue.UseMateConnect) {
                    System.Threading.Thread.Sleep(1000);
                    for (int i = 0; i < MATE_CONNECT_INFO_RETRY_COUNT; i++) {
                        // Shows the number of attempts left, counting down from 10 to 1.
                        formWaitJob?.updateMessage(string.Format("MATE CONNECT 매장 정보 요청 중입니다.({0}회 시도 남음)", MATE_CONNECT_INFO_RETRY_COUNT - i));
                        MateConnectStore = strInfo(false);
                        // Getting a store code ends polling early; without one the loop simply
                        // runs out and execution continues.
                        if (!string.IsNullOrEmpty(MateConnectStore?.strCode)) {
                            break;
                        }
                        System.Threading.Thread.Sleep(1000);
                    }
                    // IsRunning is set even when no store code was obtained, so check can run and
                    // keep retrying strInfo later.
                    MateConnect.IsRunning = true;
                    // Only an opened sales day continues into salesOpen, whose result is returned.
                    // Otherwise the method returns 10, and it returns 1 when the integration is
                    // off.
                    if (GlobalValue.IsSalesOpened) {
                        return MateConnect.salesOpen(formWaitJob, returnType, callbackPtr, callbackPtrEvent, winUserHwnd);
                    }
                    return 10;
                }
                return 1;
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return -99;
        }

        public static int create(string returnType, MATE_CALLBACK_RET_INT_T callbackPtr, MATE_CALLBACK_RET_VOID_T callbackPtrEvent, IntPtr winUserHwnd, bool callExecuteCheck) {
            // Cleared before anything else, so check stays idle until executeCheck runs.
            MateConnect.IsRunning = false;
            try {
                if (GlobalValue.UseMateConnect && GlobalValue.InstalledMateConnect) {
                    // Registers with the agent using the group ID and token from the interwork
                    // settings.
                    ApiResult<ResponseMateCreate> resultApi = MateConnectApi.mateCreate(GlobalValue.MateConnectInterwork.mate_connect_posGrpId, GlobalValue.MateConnectInterwork.mate_connect_token);
                    // -10 means the call itself failed, and -20 means the agent's response carried
                    // an error; the API calls below use the same two-level check.
                    if (!MateConnectApi.isSuccess(resultApi)) {
                        ToastsManager.toastsError(string.Format("MATE CONNECT를 실행 할 수 없습니다.\r\n{0}({1})", resultApi.message, resultApi.retcode), 10000);
                        return -10;
                    }
                    if (!MateConnectApi.isSuccess(resultApi.response)) {
                        ToastsManager.toastsError(MateConnectApi.getErrorMessage(resultApi.response), 10000);
                        return -20;
                    }

                    // executeCheck is called with no wait form, so its status messages are dropped
                    // and only its return code passes through.
                    if (callExecuteCheck) {
                        return executeCheck(null, returnType, callbackPtr, callbackPtrEvent, winUserHwnd);
                    }
                    return 0;
                }
                return 1;
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return -99;
        }

        public static int destory() {
            try {
                if (GlobalValue.UseMateConnect) {
                    // The flags are cleared before the destroy call, so checking stops even when
                    // that call fails and -1 is returned.
                    _useRunChecking = false;
                    MateConnect.IsRunning = false;
                    ApiResult<ResponseMateDestory> resultApi = MateConnectApi.mateDestory();
                    if (!MateConnectApi.isSuccess(resultApi)) {
                        ToastsManager.toastsError(string.Format("MATE CONNECT를 종료 할 수 없습니다.\r\n{0}({1})", resultApi.message, resultApi.retcode), 10000);
                        return -1;
                    }
                    MateConnect.IsRunning = false;
                    return 0;
                }
                return 1;
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return -99;
        }

        public static int salesOpen(FormWaitJob formWaitJob, string returnType, MATE_CALLBACK_RET_INT_T callbackPtr, MATE_CALLBACK_RET_VOID_T callbackPtrEvent, IntPtr winUserHwnd) {
            try {
                if (GlobalValue.UseMateConnect && GlobalValue.InstalledMateConnect) {
                    // 영업 시작 호출
                    if (GlobalValue.IsSalesOpened) {
                        if (!string.IsNullOrEmpty(MateConnectStore?.strCode)) {
                            formWaitJob?.updateMessage("MATE CONNECT 영업 시작을 호출 중입니다.");
                            strOpen(GlobalValue.SalesDate);
                        }
                    }

                    // Enables periodic checking. runCheck then starts a background check at once
                    // if the interval since the last completed check has passed.
                    _useRunChecking = true;
                    formWaitJob?.updateMessage("MATE CONNECT Check 실행 중입니다.");
                    System.Threading.Thread.Sleep(1000);
                    MateConnect.runCheck();

                    // Order intake starts only when a return type is given, with the callback and
                    // window handle passed to the agent; -30 means the start call failed.
                    if (!string.IsNullOrEmpty(returnType)) {
                        formWaitJob?.updateMessage("MATE CONNECT 주문 접수 시작을 요청 합니다.");
                        System.Threading.Thread.Sleep(1000);
                        ApiResult<ResponseMateOrdCheckStart> resultApi = MateConnectApi.mateOrdCheckStart(returnType, callbackPtr, winUserHwnd);
                        if (!MateConnectApi.isSuccess(resultApi)) {
                            string message = string.Format("MATE CONNECT 주문 접수 시작을 할 수 없습니다.\r\n{0}({1})", resultApi.message, resultApi.retcode);
                            ToastsManager.toastsError(message, 10000);
                            Log.Error(message);
                            return -30;
                        }
                    }
                    return 0;
                }
                return 1;
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return -99;
        }

        public static int strOpen(string salesDate) {
            try {
                if (GlobalValue.UseMateConnect) {
                    // Returns -1 for a missing sales date and -2 for a missing store code before
                    // any call. -10 and -20 then follow the call/response split.
                    if (string.IsNullOrEmpty(salesDate)) {
                        ToastsManager.toastsError("영업일을 확인할 수 없습니다.", 10000);
                        return -1;
                    }
                    if (string.IsNullOrEmpty(MateConnectStore?.strCode)) {
                        ToastsManager.toastsError("MATE CONNECT 매장 코드를 확인 할 수 없습니다.", 10000);
                        return -2;
                    }
                    ApiResult<ResponseMateStrOpen> resultApi = MateConnectApi.mateStrOpen(MateConnectStore.strCode, salesDate);
                    if (!MateConnectApi.isSuccess(resultApi)) {
                        string message = string.Format("MATE CONNECT 개점을 호출 할 수 없습니다.\r\n{0}({1})", resultApi.message, resultApi.retcode);
                        ToastsManager.toastsError(message, 10000);
                        Log.Error(message);
                        return -10;
                    }
                    if (!MateConnectApi.isSuccess(resultApi.response)) {
                        ToastsManager.toastsError(MateConnectApi.getErrorMessage(resultApi.response), 10000);
                        return -20;
                    }
                    return 0;
                }
                return 1;
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return -99;
        }

        public static int strClose(string salesDate) {
            try {
                if (GlobalValue.UseMateConnect) {
                    // Works like strOpen but sends the close call, with the same -1, -2, -10 and
                    // -20 codes.
                    if (string.IsNullOrEmpty(salesDate)) {
                        ToastsManager.toastsError("영업일을 확인할 수 없습니다.", 10000);
                        return -1;
                    }
                    if (string.IsNullOrEmpty(MateConnectStore?.strCode)) {
                        ToastsManager.toastsError("MATE CONNECT 매장 코드를 확인 할 수 없습니다.", 10000);
                        return -2;
                    }
                    ApiResult<ResponseMateStrClose> resultApi = MateConnectApi.mateStrClose(MateConnectStore.strCode, salesDate);
                    if (!MateConnectApi.isSuccess(resultApi)) {
                        string message = string.Format("MATE CONNECT 마감을 호출 할 수 없습니다.\r\n{0}({1})", resultApi.message, resultApi.retcode);
                        ToastsManager.toastsError(message, 10000);
                        Log.Error(message);
                        return -10;
                    }
                    if (!MateConnectApi.isSuccess(resultApi.response)) {
                        ToastsManager.toastsError(MateConnectApi.getErrorMessage(resultApi.response), 10000);
                        return -20;
                    }
                    return 0;
                }
                return 1;
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return -99;
        }

        public static int ordCheckEnd(bool destoryMateConnect) {
            try {
                if (GlobalValue.UseMateConnect) {
                    // Periodic checks stop first. A failed end call is only reported, and the
                    // method still returns 0, or continues into destory and returns destory's
                    // code.
                    _useRunChecking = false;
                    ApiResult<ResponseMateOrdCheckEnd> resultApi = MateConnectApi.mateOrdCheckEnd();
                    if (!MateConnectApi.isSuccess(resultApi)) {
                        string message = string.Format("MATE CONNECT 주문 접수 종료를 할 수 없습니다.\r\n{0}({1})", resultApi.message, resultApi.retcode);
                        ToastsManager.toastsError(message, 10000);
                        Log.Error(message);
                    }
                    if (destoryMateConnect) {
                        return destory();
                    }
                    return 0;
                }
                return 1;
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return -99;
        }

        public static int check(out MateCheckData mateCheckData) {
            mateCheckData = null;
            try {
                // Returns 1 without calling the agent unless the integration is on and IsRunning
                // is true.
                if (GlobalValue.UseMateConnect && MateConnect.IsRunning) {
                    // Each check sends the current sales date, plus O or C taken from
                    // GlobalValue.IsSalesOpened.
                    ApiResult<ResponseMateCheck> resultApi = MateConnectApi.mateCheck(_setWindowOpt, GlobalValue.SalesDate, GlobalValue.IsSalesOpened ? OPEN_STATUS_OPEN : OPEN_STATUS_CLOSE);
                    if (!MateConnectApi.isSuccess(resultApi)) {
                        // Failures here show 3-second toasts, shorter than the 10-second ones used
                        // elsewhere in this class.
                        ToastsManager.toastsWarning(string.Format("MATE CONNECT 상태를 확인 할 수 없습니다.\r\n{0}({1})", resultApi.message, resultApi.retcode), 3000);
                        return -10;
                    }
                    if (!MateConnectApi.isSuccess(resultApi.response)) {
                        ToastsManager.toastsError(MateConnectApi.getErrorMessage(resultApi.response), 3000);
                        return -20;
                    }
                    mateCheckData = resultApi.response?.data;
                    // A null result or a loginYN that is not a use flag sets IsLogin to false.
                    MateConnect.IsLogin = StringUtils.isUse(mateCheckData?.loginYN);
                    // Each successful check retries the store lookup silently until a store code
                    // is known.
                    if (string.IsNullOrEmpty(MateConnectStore?.strCode)) {
                        MateConnectStore = strInfo(false);
                    }
                    return 0;
                }
                return 1;
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return -99;
        }

        public static int runCheck(int checkIntervalSecond) {
            try {
                if (GlobalValue.UseMateConnect && GlobalValue.InstalledMateConnect) {
                    // Returns 10 while checking is disabled and 20 while a previous check is still
                    // running. 0 means a check was scheduled or the interval has not passed yet.
                    if (!_useRunChecking) {
                        return 10;
                    }
                    if (_isInCheking) {
                        return 20;
                    }
                    // Example: with the default 30-second interval, a call 12 seconds after the
                    // last completed check returns 0 without starting anything.
                    double elapsedSeconds = (DateTime.Now - _lastChekDateTime).TotalSeconds;
                    if (elapsedSeconds >= checkIntervalSecond) {
                        // The check runs on a thread-pool task, so the caller is not blocked. Its
                        // result lands in _mateCheckData, which IsSalesOpen and IsSalesClose read.
                        Task.Run(() => {
                            _isInCheking = true;
                            try {
                                MateConnect.check(out _mateCheckData);
                                // The timestamp is taken after the check returns, whatever its
                                // result, so the interval counts from completion.
                                _lastChekDateTime = DateTime.Now;
                                // The login toast appears only when status was received and its
                                // login flag is not set. A failed check leaves the data null and
                                // shows nothing here.
                                if (_mateCheckData != null && !StringUtils.isUse(_mateCheckData.loginYN)) {
                                    // MATE CONNECT 로그인 하십시오.
                                    ToastsManager.toastsInformation("MATE CONNECT 로그인 하십시오.", 5000);
                                }
                            } catch (Exception ex) {
                                Log.Error(ex);
                            } finally {
                                // Cleared in finally, so an exception in the task cannot leave the
                                // flag set.
                                _isInCheking = false;
                            }
                        });
                    }
                    return 0;
                }
                return 1;
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return -99;
        }

        public static int runCheck() {
            // Uses the 30-second CHECK_INTERVAL_SECOND.
            return MateConnect.runCheck(MateConnect.CHECK_INTERVAL_SECOND);
        }

        public static ResponseMateOrdInfo orderInfo(string ftkOrderNo) {
            try {
                // Looks up one order by its ftkOrderNo; any failure shows a toast and returns
                // null.
                ApiResult<ResponseMateOrdInfo> resultApi = MateConnectApi.mateOrdInfo(ftkOrderNo);
                if (!MateConnectApi.isSuccess(resultApi)) {
                    string message = string.Format("MATE CONNECT 주문정보를 확인 할 수 없습니다.\r\n{0}({1})", resultApi.message, resultApi.retcode);
                    ToastsManager.toastsError(message, 10000);
                    Log.Error(message);
                    return null;
                }

                if (!MateConnectApi.isSuccess(resultApi.response)) {
                    ToastsManager.toastsError(MateConnectApi.getErrorMessage(resultApi.response), 10000);
                    return null;
                }
                return resultApi.response;
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return null;
        }

        public static MateOrdInfoDatas orderList(string reqDate) {
            try {
                ApiResult<ResponseMateOrdList> resultApi = MateConnectApi.mateOrdList(reqDate);
                if (!MateConnectApi.isSuccess(resultApi)) {
                    string message = string.Format("MATE CONNECT 주문리스트를 확인 할 수 없습니다.\r\n{0}({1})", resultApi.message, resultApi.retcode);
                    ToastsManager.toastsError(message, 10000);
                    Log.Error(message);
                    return null;
                }

                if (!MateConnectApi.isSuccess(resultApi.response)) {
                    ToastsManager.toastsError(MateConnectApi.getErrorMessage(resultApi.response), 10000);
                    return null;
                }

                // The order list is not in the response body. The agent writes it to a file and
                // returns that file's path.
                var ordListFilePath = resultApi.response?.data?.ordListFilePath;
                if (string.IsNullOrEmpty(ordListFilePath)) {
                    ToastsManager.toastsError("MATE CONNECT 주문리스트의 응답 파일 정보를 확인 할 수 없습니다.", 10000);
                    return null;
                }
                if (!File.Exists(ordListFilePath)) {
                    ToastsManager.toastsError(string.Format("MATE CONNECT 주문리스트의 응답 파일을 확인 할 수 없습니다.\r\n{0}", ordListFilePath), 10000);
                    return null;
                }
                // The file is read as UTF-16 (Encoding.Unicode) and parsed into MateOrdInfoDatas;
                // a read or parse error is logged and gives null.
                string responseText = File.ReadAllText(ordListFilePath, Encoding.Unicode);
                return JsonConvert.DeserializeObject<MateOrdInfoDatas>(responseText);
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return null;
        }

        public static ResponseMateOrdInfo orderDeliveryInfo(string SALES_DATE, string ORDER_NO) {
            try {
                // Looks up the delivery record by POS sales date and order number; failures show a
                // toast and return null.
                ApiResult<ResponseMateOrdInfo> resultApi = MateConnectApi.mateOrdDeliveryInfo(SALES_DATE, ORDER_NO);
                if (!MateConnectApi.isSuccess(resultApi)) {
                    string message = string.Format("MATE CONNECT 배달주문정보를 확인 할 수 없습니다.\r\n{0}({1})", resultApi.message, resultApi.retcode);
                    ToastsManager.toastsError(message, 10000);
                    Log.Error(message);
                    return null;
                }
                if (!MateConnectApi.isSuccess(resultApi.response)) {
                    ToastsManager.toastsError(MateConnectApi.getErrorMessage(resultApi.response), 10000);
                    return null;
                }
                return resultApi.response;
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// 주문 배달 대행 요청
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="ORDER_NO"></param>
        /// <param name="ORDER_STATUS"></param>
        /// <returns>0 : 성공</returns>
        public static int orderDelivery(DaoBaseCRM dao, string ORDER_NO, string ORDER_STATUS) {
            try {
                // 주문 정보
                QUADARIO.CydeNia.App.Model.Order order = dao.SelectOrderByOrderID(ORDER_NO);
                // Returns -10 when the order number is not found.
                if (order == null) {
                    string message = string.Format("MATE CONNECT 내점 주문 배달 대행 요청할 주문 정보를 확인 할 수 없습니다.\r\n{0}", ORDER_NO);
                    ToastsManager.toastsError(message, 10000);
                    return -10;
                }
                // An order that is no longer in processing is skipped, returning 1 with no
                // message.
                if (!OrderUtils.isInProcessingOrder(order)) {
                    return 1;
                }
                // An order already in delivery status cannot be requested again; the method
                // returns -30.
                if (OrderUtils.isDeliveringOrder(order.ORDER_STATUS)) {
                    string message = string.Format("배달 호출된 주문은 MATE CONNECT 내점 주문 배달 대행 요청할 수 없습니다.\r\n{0}", ORDER_NO);
                    ToastsManager.toastsError(message, 10000);
                    return -30;
                }
                // Loads the goods and options into the order; an order without goods gives -11.
                OrderManager.GetOrderDetails(dao, ref order);
                if ((order.OrderGoodsList?.Count ?? 0) < 1) {
                    string message = string.Format("MATE CONNECT 내점 주문 배달 대행 요청할 주문 상품 정보를 확인 할 수 없습니다.\r\n{0}", ORDER_NO);
                    ToastsManager.toastsError(message, 10000);
                    return -11;
                }
                // Geocodes the order address into geocodeAddress. A negative result gives -20, and
                // missing latitude or longitude gives -21.
                int ret = MapUtils.updateOrderGeocode(order, dao, true, out GeocodeAddress geocodeAddress, out string errorMsg);
                if (ret < 0) {
                    string message = string.Format("주문번호({0})의 주소 정보를 확인 할 수 없습니다.({1})", order.ORDER_NO, ret);
                    ToastsManager.toastsError(message, 10000);
                    return -20;
                }
                if (!order.LATITUDE.HasValue || !order.LONGITUDE.HasValue) {
                    string message = string.Format("주문번호({0})의 위도/경보 정보를 확인 할 수 없습니다.\r\n{1}", order.ORDER_NO, errorMsg);
                    ToastsManager.toastsError(message, 10000);
                    return -21;
                }
                // Converts the geocode into the four address fields of the request; a null result
                // gives -22.
                DeliveryAddress deliveryAddress = convertToAddress(geocodeAddress);
                if (deliveryAddress == null) {
                    string message = string.Format("MATE CONNECT에 전송할 주소 정보로 변환 할 수 없습니다.\r\n{1}", order.ORDER_NO, errorMsg);
                    ToastsManager.toastsError(message, 10000);
                    return -22;
                }
                // The order-level discount is spread over goods and option lines by
                // calcDiscountAmountSplit. order.AMOUNT is the denominator and accDiscount is the
                // shared running total.
                int totalDiscount = order.DISCOUNT_AMOUNT;
                int accDiscount = 0;
                List<RequestMateOrdDeliveryOrderItemData> orderItems = new List<RequestMateOrdDeliveryOrderItemData>();
                order.OrderGoodsList.ForEach(g => {
                    // IDs longer than 20 characters are sent as BM. For example, a 22-character ID
                    // is sent as BM, while a 10-character ID is sent unchanged.
                    string goodsCode = g.GOODS_ID.Length > MATE_CONNECT_GOODS_CODE_LENGTH ? MATE_CONNECT_GOODS_CODE_BM : g.GOODS_ID;
                    // The saleAmount sent for each line is its amount minus that line's share of
                    // the discount.
                    int discountAmount = calcDiscountAmountSplit(totalDiscount, order.AMOUNT, g.AMOUNT, ref accDiscount);
                    orderItems.Add(new RequestMateOrdDeliveryOrderItemData() {
                        menuCode = goodsCode,
                        menuName = g.NAME,
                        saleQuantity = g.QUANTITY,
                        saleAmount = g.AMOUNT - discountAmount,
                        unitAmount = g.PRICE,
                        totalDcAmount = discountAmount,
                    });
                    // Options follow their goods line, get their own share of the discount, and
                    // have " - " prepended to their names.
                    g.options?.ForEach(o => {
                        discountAmount = calcDiscountAmountSplit(totalDiscount, order.AMOUNT, o.AMOUNT, ref accDiscount);
                        orderItems.Add(new RequestMateOrdDeliveryOrderItemData() {
                            menuCode = o.GOODS_OPTION_ID.Length > MATE_CONNECT_GOODS_CODE_LENGTH ? MATE_CONNECT_GOODS_CODE_BM : o.GOODS_OPTION_ID,
                            menuName = MATE_CONNECT_OPTION_MENU_PREFIX + o.NAME,
                            saleQuantity = o.QUANTITY,
                            saleAmount = o.AMOUNT - discountAmount,
                            unitAmount = o.PRICE,
                            totalDcAmount = discountAmount,
                        });
                    });
                });
                // A non-empty ORDER_STATUS argument overrides the stored status. The letter is
                // mapped back to a state word and lowercased, so D becomes delivery; an unknown
                // letter leaves orderState null.
                string orderState = convertFromORDER_STATUS(string.IsNullOrEmpty(ORDER_STATUS) ? order.ORDER_STATUS : ORDER_STATUS)?.ToLower();
                // orderMemo prefers the store memo and falls back to the general memo.
                string orderMemo = string.IsNullOrEmpty(order.ORDER_MEMO_STORE) ? order.ORDER_MEMO : order.ORDER_MEMO_STORE;
                // With no rider memo, riderMemo copies the general memo only when there is no
                // store memo. For example, an empty store memo and general memo G put G in both
                // fields, while store memo S gives orderMemo S and an empty riderMemo.
                string riderMemo = string.IsNullOrEmpty(order.ORDER_MEMO_RIDER) ? (string.IsNullOrEmpty(order.ORDER_MEMO_STORE) ? order.ORDER_MEMO : string.Empty) : order.ORDER_MEMO_RIDER;
                // saleAmount is the payment minus any positive discount. For example, a payment of
                // 20000 with a discount of 2000 sends 18000; a zero or negative discount leaves
                // 20000.
                int saleAmount = order.PAYMENT - (order.DISCOUNT_AMOUNT > 0 ? order.DISCOUNT_AMOUNT : 0);
                RequestMateOrdDeliveryData requestData = new RequestMateOrdDeliveryData() {
                    operDt = order.SALES_DATE,
                    extPosOrderNo = order.ORDER_NO,
                    orderDate = order.ORDER_DATE.ToString("yyyyMMdd"),
                    orderTime = order.ORDER_DATE.ToString("HHmmss"),
                    orderState = orderState,
                    customerTelNo = convertToCustomerTelNo(order),
                    address = deliveryAddress.address,
                    addressDetail = deliveryAddress.addressDetail,
                    roadAddress = deliveryAddress.roadAddress,
                    roadAddressDetail = deliveryAddress.roadAddressDetail,
                    saleAmount = saleAmount,
                    isPrepaid = isPrepaidFromPAYMENT_METHOD(order.PAYMENT_METHOD),
                    paymentMethod = paymentMethodFromPAYMENT_METHOD(order.PAYMENT_METHOD),
                    orderMemo = orderMemo,
                    riderMemo = riderMemo,
                    orderItems = orderItems,
                };
                // -1 means the call failed, and -2 means the agent's response carried an error.
                ApiResult<ResponseMateOrdDelivery> resultApi = MateConnectApi.mateOrdDelivery(requestData);
                if (!MateConnectApi.isSuccess(resultApi)) {
                    string message = string.Format("MATE CONNECT 내점 주문 배달 대행 요청을 확인 할 수 없습니다.\r\n{0}({1})", resultApi.message, resultApi.retcode);
                    ToastsManager.toastsError(message, 10000);
                    Log.Error(message);
                    return -1;
                }
                if (!MateConnectApi.isSuccess(resultApi.response)) {
                    ToastsManager.toastsError(MateConnectApi.getErrorMessage(resultApi.response), 10000);
                    return -2;
                }
                string stateMessage = "MATE CONNECT 내점 주문 배달 대행 요청 하였습니다.";
                // A confirm request records a delivery-agency call with STATUS request, once per
                // order: an existing record for the order is left unchanged.
                if (!string.IsNullOrEmpty(orderState) && string.Compare(ORDER_STATE_CONFIRM, orderState, true) == 0) {
                    DeliveryAgencyCall deliveryAgencyCall = dao.SelectDeliveryAgencyCallByOrderNo(order.ORDER_NO);
                    if (deliveryAgencyCall == null) {
                        deliveryAgencyCall = new DeliveryAgencyCall() {
                            ORDER_NO = order.ORDER_NO,
                            AGENCY = NAME,
                            CALL_NO = string.Empty,
                            CALL_NO_SUB = null,
                            PHONE = convertToCustomerTelNo(order),
                            CHARGE = 0,
                            EXTRA_CHARGE = 0,
                            TOTAL_CHARGE = 0,
                            COOKING_TIME = 0,
                            MEMO = string.IsNullOrEmpty(order.ORDER_MEMO_RIDER) ? order.ORDER_MEMO : order.ORDER_MEMO_RIDER,
                            STATUS = "request",
                            AVAILABLE_COOKING_TIMES = null,
                            DELIVERY_RIDER_STATUS = null,
                            DELIVERY_NOTICE = null,
                            DELIVERY_MAN_ID = null,
                            DELIVERY_MAN_NAME = null,
                            DELIVERY_MAN_PHONE = null,
                            REGISTER_TIME = null,
                            ASSIGN_TIME = null,
                            PICKUP_TIME = null,
                            COMPLETE_TIME = null,
                            payments = null
                        };
                        // A failed save is only reported; the method still returns 0 because the
                        // agent request had already succeeded.
                        if (dao.SaveDeliveryAgencyCall(deliveryAgencyCall) < 0) {
                            ToastsManager.toastsError(string.Format("{0} 배달호출 정보를 저장할 수 없습니다.", NAME), 10000);
                        }
                    }
                } else if (string.Compare(ORDER_STATE_COMPLETE, orderState, true) == 0) {
                    stateMessage = "MATE CONNECT 내점 주문 완료 요청 하였습니다.";
                } else if (string.Compare(ORDER_STATE_CANCEL, orderState, true) == 0) {
                    stateMessage = "MATE CONNECT 내점 주문 취소 요청 하였습니다.";
                }
                ToastsManager.toastsInformation(stateMessage);
                return 0;
            } catch (Exception ex) {
                Log.Error(ex);
                ToastsManager.toastsError(ex.Message, 10000);
            }
            return -99;
        }

        public static MateMateStrInfoData strInfo(bool showMessage) {
            try {
                // showMessage controls only the toasts; call failures are logged either way. Every
                // failure, including an empty data payload, returns null.
                ApiResult<ResponseMateStrInfo> resultApi = MateConnectApi.mateStrInfo();
                if (!MateConnectApi.isSuccess(resultApi)) {
                    string message = string.Format("MATE CONNECT 매장 정보를 조회 할 수 없습니다.\r\n{0}({1})", resultApi.message, resultApi.retcode);
                    Log.Error(message);
                    if (showMessage) {
                        ToastsManager.toastsError(message, 10000);
                    }
                    return null;
                }
                if (!MateConnectApi.isSuccess(resultApi.response)) {
                    if (showMessage) {
                        ToastsManager.toastsError(MateConnectApi.getErrorMessage(resultApi.response), 10000);
                    }
                    return null;
                }
                if (resultApi.response.data == null) {
                    if (showMessage) {
                        ToastsManager.toastsError("MATE CONNECT 매장 정보가 없습니다.", 10000);
                    }
                    return null;
                }
                return resultApi.response?.data;
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return null;
        }

        public static int strReg(bool showMessage) {
            try {
                // Registers the store under brand code S. The login ID is used as brandStrCd, and
                // the profile fields default to empty strings.
                string brand = "S";
                RequestMateStrRegDataItem data = new RequestMateStrRegDataItem() {
                    posGrpId = GlobalValue.MateConnectInterwork.mate_connect_posGrpId,
                    brandStrCd = GlobalValue.LoginID,
                    strNm = GlobalValue.ProfileData?.user_store_name ?? string.Empty,
                    repNm = GlobalValue.ProfileData?.user_store_ceo_name ?? string.Empty,
                    taxNo = GlobalValue.ProfileData?.user_store_reg_num ?? string.Empty
                };
                RequestMateStrRegData requestData = new RequestMateStrRegData() {
                    data = data,
                };
                ApiResult<ResponseMateStrReg> resultApi = MateConnectApi.mateStrReg(brand, requestData);
                if (!MateConnectApi.isSuccess(resultApi)) {
                    string message = string.Format("MATE CONNECT 매장 정보를 등록 할 수 없습니다.\r\n{0}({1})", resultApi.message, resultApi.retcode);
                    Log.Error(message);
                    if (showMessage) {
                        ToastsManager.toastsError(message, 10000);
                    }
                    // When the call fails, the API's own apiResult code is returned; otherwise the
                    // method returns 0.
                    return resultApi.apiResult;
                }
                return 0;
            } catch (Exception ex) {
                Log.Error(ex);
            }
            return -99;
        }

        private static TGoods getGoods(DaoBaseCRM dao, string goods_name, int goods_price) {
            try {
                // Finds goods in the integration category by exact name and price; exceptions
                // become null.
                return dao.getGoods(GOODS_CATEGORY_ID, goods_name, goods_price);
            } catch (Exception) {
            }
            return null;
        }

        private static TGoods getGoods(DaoBaseCRM dao, string goods_id, string goods_category_id) {
            try {
                // Looks goods up by ID and category; getOrderGoods uses it right after addGoods to
                // load the new row.
                return dao.getGoods(goods_id, goods_category_id);
            } catch (Exception) {
            }
            return null;
        }

        private static int addGoods(DaoBaseCRM dao, string goods_name, int goods_price, string goods_option_categories, out string goods_id) {
            goods_id = null;
            try {
                // The goods set and category are created on first use, so the first incoming order
                // can add goods to an empty goods table.
                TGoodsSet goodsSet = dao.getGoodsSet("mate_connect");
                if (goodsSet == null) {
                    int ret_goodsSet = dao.insertGoodsSet("mate_connect", "배달앱", "U", "S2", "배달앱 상품 세트", "", "", "Y");
                    if (ret_goodsSet < 0) {
                        string retMessage = string.Format("{0} 상품 세트를 생성 할 수 없습니다.", MateConnect.NAME);
                        Log.Error(retMessage);
                        ToastsManager.toastsWarning(retMessage, 5000);
                        // Failure codes are offset by step. A set failure of -3 returns -1003 and
                        // a category failure of -3 returns -2003; other negatives come straight
                        // from insertGoods.
                        return -1000 + ret_goodsSet;
                    }
                }
                TGoodsCategory tGoodsCategory = dao.getGoodsCategory(GOODS_CATEGORY_ID);
                if (tGoodsCategory == null) {
                    // The new category is placed after the existing ones in the set (count + 1).
                    int ret_goodsCategory = dao.insertGoodsCategory("mate_connect", GOODS_CATEGORY_ID, GOODS_CATEGORY_NAME, GOODS_CATEGORY_NAME, string.Empty, dao.getGoodsCategoryCount("mate_connect") + 1, "N");
                    if (ret_goodsCategory < 0) {
                        string retMessage = string.Format("{0} 상품 카데고리를 생성 할 수 없습니다.", MateConnect.NAME);
                        Log.Error(retMessage);
                        ToastsManager.toastsWarning(retMessage, 5000);
                        return -2000 + ret_goodsCategory;
                    }
                }

                // A fresh goods ID is generated and the goods are appended to the end of the
                // category's display order. The ID is handed back only when the insert did not
                // fail.
                string goods_new_id = GoodsUtils.getNewGoodsId();
                int ret = dao.insertGoods(GOODS_CATEGORY_ID, goods_new_id, goods_name, string.Empty, string.Empty, goods_price, goods_option_categories, dao.getGoodsCount(GOODS_CATEGORY_ID) + 1, "N", "Y", "OnSale", null, null, null, "N", "N", string.Empty, "N", "Y");
                goods_id = (ret >= 0 ? goods_new_id : null);
                return ret;
            } catch (Exception ex) {
                Log.Error(ex.Message);
                ToastsManager.toastsWarning(ex.Message, 5000);
            }
            return -99;
        }

        private static TGoodsOption getGoodsOption(DaoBaseCRM dao, string goods_option_name, int goods_option_price) {
            try {
                // Options are matched by exact name and price within the option category, so the
                // same name at a different price becomes a separate option.
                return dao.getGoodsOption(GOODS_OPTION_CATEGORY_ID, goods_option_name, goods_option_price);
            } catch (Exception ex) {
                Log.Error(ex.Message);
                ToastsManager.toastsWarning(ex.Message, 5000);
            }
            return null;
        }

        private static TGoodsOption getGoodsOption(DaoBaseCRM dao, string goods_option_id) {
            try {
                return dao.getGoodsOption(goods_option_id);
            } catch (Exception ex) {
                Log.Error(ex.Message);
                ToastsManager.toastsWarning(ex.Message, 5000);
            }
            return null;
        }

        private static int addGoodsOption(DaoBaseCRM dao, string goods_option_name, int goods_option_price, out string goods_option_id) {
            goods_option_id = null;
            try {
                // Prepares the set and category the same way as addGoods, with the same -1000 and
                // -2000 offsets but without toasts.
                TGoodsSet goodsSet = dao.getGoodsSet("mate_connect");
                if (goodsSet == null) {
                    int ret_goodsSet = dao.insertGoodsSet("mate_connect", "배달앱", "U", "S2", "배달앱 상품 세트", "", "", "Y");
                    if (ret_goodsSet < 0) {
                        return -1000 + ret_goodsSet;
                    }
                }
                TGoodsOptionCategory tGoodsOptionCategory = dao.getGoodsOptionCategory(GOODS_OPTION_CATEGORY_ID);
                if (tGoodsOptionCategory == null) {
                    int ret_goodsOptionCategory = dao.insertGoodsOptionCategory("mate_connect", GOODS_OPTION_CATEGORY_ID, NAME, NAME, "N", 0, dao.getGoodsOptionCategoryCount("mate_connect") + 1, "N");
                    if (ret_goodsOptionCategory < 0) {
                        return -2000 + ret_goodsOptionCategory;
                    }
                }

                // Inserts the option at the end of the category's display order and hands back its
                // ID only on success.
                string goods_option_new_id = GoodsUtils.getNewGoodsOptionId();
                int ret = dao.insertGoodsOption(GOODS_OPTION_CATEGORY_ID, goods_option_new_id, goods_option_name, string.Empty, string.Empty, goods_option_price, dao.getGoodsOptionCount(GOODS_OPTION_CATEGORY_ID) + 1, "N", null, "N", 2, "OnSale", "N");
                goods_option_id = (ret >= 0 ? goods_option_new_id : null);
                return ret;
            } catch (Exception ex) {
                Log.Error(ex.Message);
                ToastsManager.toastsWarning(ex.Message, 5000);
            }
            return -99;
        }

        public static List<V2OrderGoods> getOrderGoods(DaoBaseCRM dao, string ORDER_NO, MateOrdInfoData mateOrdInfoData, string ORDER_FROM, string ORDER_TYPE_SUB) {
            try {
                // Returns null when the order has no menu lines. Later, any goods or option that
                // cannot be found or created makes the whole result null.
                if ((mateOrdInfoData?.menu?.Count ?? 0) < 1) {
                    return null;
                }
                List<V2OrderGoods> orderGoodsList = new List<V2OrderGoods>();
                V2OrderGoods v2OrderGoods = null;
                // Walks the menu lines in order. Levels 0 and 1 start a new goods line, level 2
                // attaches to the most recent goods line as an option, and other levels are
                // ignored.
                for (int i = 0; i < mateOrdInfoData.menu.Count; i++) {
                    MateMenuData menu = mateOrdInfoData.menu.ElementAtOrDefault(i);
                    if (menu == null) {
                        continue;
                    } else if (menu.channelMenuLevel == 0 || menu.channelMenuLevel == 1) {
                        // Goods are reused by name and price. When missing, they are created, with
                        // the option category attached only if this line has options, and then
                        // reloaded by the new ID.
                        TGoods goods = getGoods(dao, menu.menuName, menu.price);
                        if (goods == null) {
                            string goods_id;
                            int ret_addGoods = addGoods(dao, menu.menuName, menu.price, (menu.option?.Count ?? 0) > 0 ? GOODS_OPTION_CATEGORY_ID : "", out goods_id);
                            // GOODS_OPTION_CATEGORY_ID holds the same value as GOODS_CATEGORY_ID,
                            // so this reload searches the category the goods were just created in.
                            goods = ret_addGoods < 0 ? null : getGoods(dao, goods_id, GOODS_OPTION_CATEGORY_ID);
                        }
                        if (goods == null) {
                            return null;
                        }
                        // A short GUID links this goods line to each of its options through
                        // ORDER_ITEM_ID.
                        string ORDER_ITEM_ID = QUADARIO.CydeNia.App.Utils.ShortGuid.NewGuid().Value;
                        List<V2OrderGoodsOption> options = null;
                        if ((menu.option?.Count ?? 0) > 0) {
                            options = new List<V2OrderGoodsOption>();
                            for (int j = 0; j < menu.option.Count; j++) {
                                MateMenuOptionData optionData = menu.option.ElementAtOrDefault(j);
                                if (optionData == null) {
                                    continue;
                                }
                                // Option price is clamped to at least 0 and quantity defaults to
                                // 1. For example, an option with quantity 0 and price 500 counts
                                // as 1 x 500 = 500.
                                string optionName = optionData.optionName.Trim();
                                int optionPrice = optionData.price > 0 ? optionData.price : 0;
                                int optionQuantity = optionData.quantity > 0 ? optionData.quantity : 1;
                                int optionAmount = optionPrice * optionQuantity;
                                TGoodsOption tGoodsOption = getGoodsOption(dao, optionName, optionPrice);
                                if (tGoodsOption == null) {
                                    string goods_option_id;
                                    int ret_addGoodsOption = addGoodsOption(dao, optionName, optionPrice, out goods_option_id);
                                    tGoodsOption = ret_addGoodsOption < 0 ? null : getGoodsOption(dao, goods_option_id);
                                }
                                if (tGoodsOption == null) {
                                    return null;
                                }
                                // Inline options share the goods line's DISPLAY_ORDER, the menu
                                // index i, and are ordered by their own index j; no discount is
                                // applied at option level.
                                V2OrderGoodsOption v2OrderGoodsOption = new V2OrderGoodsOption() {
                                    ORDER_NO = ORDER_NO,
                                    ORDER_ITEM_ID = ORDER_ITEM_ID,
                                    GOODS_ID = goods.goods_id,
                                    GOODS_OPTION_CATEGORY_ID = tGoodsOption.goods_option_category_id,
                                    GOODS_OPTION_ID = tGoodsOption.goods_option_id,
                                    GOODS_OPTION_REQUIRED = "N",
                                    RELATION_CODE = optionData.optionCode,
                                    DISPLAY_ORDER = i,
                                    OPTION_DISPLAY_ORDER = j,
                                    NAME = optionName,
                                    QUANTITY = optionQuantity,
                                    PRICE = optionPrice,
                                    AMOUNT = optionAmount,
                                    APPLYDISCOUNT = false,
                                    DISCOUNTRATE = 0,
                                    DISCOUNTED_AMOUNT = optionAmount,
                                    T_GOODS_OPTION_DISPLAY_ORDER = tGoodsOption.display_order,
                                    COOKING_STATUS = "inProcess",
                                    SERVING_STATUS = "inBefore",
                                    LINK_GOODS_ID = tGoodsOption.goods_option_goods_link_id,
                                };
                                options.Add(v2OrderGoodsOption);
                            }
                        }
                        // Goods amounts and discounts are taken from the menu line as sent, not
                        // recomputed. DISPLAY_ORDER is the raw menu index, so it skips numbers
                        // where null or level-2 lines sit.
                        V2OrderGoods item = new V2OrderGoods() {
                            ORDER_NO = ORDER_NO,
                            ORDER_ITEM_ID = ORDER_ITEM_ID,
                            DISPLAY_ORDER = i,
                            GOODS_ID = goods.goods_id,
                            GOODS_CATEGORY_ID = goods.goods_category_id,
                            RELATION_CODE = string.Empty,
                            NAME = goods.goods_name,
                            QUANTITY = menu.quantity,
                            PRICE = menu.price,
                            AMOUNT = menu.totalAmount,
                            TOTAL_AMOUNT = menu.totalAmount,
                            APPLYDISCOUNT = false,
                            DISCOUNTRATE = 0,
                            DISCOUNT_AMOUNT = menu.discountAmount,
                            DISCOUNTED_AMOUNT = menu.saleAmount,
                            DISCOUNTED_TOTAL_AMOUNT = menu.saleAmount,
                            ORDER_TYPE_SUB = ORDER_TYPE_SUB,
                            SUB_MENU_NOTE = null,
                            T_GOODS_DISPLAY_ORDER = goods.display_order,
                            COOKING_STATUS = "inProcess",
                            SERVING_STATUS = "inBefore",
                            GOODS_COOKING_STATUS = "inProcess",
                            GOODS_SERVING_STATUS = "inBefore",
                            goods = goods,
                            options = options,
                            CheckedChange = false,
                        };
                        // calculate(true) runs on the fully built item before it is added and
                        // remembered as the target for later level-2 lines.
                        item.calculate(true);
                        orderGoodsList.Add(item);
                        v2OrderGoods = item;
                    } else if (menu.channelMenuLevel == 2) {
                        // A sub-menu that comes before any goods line has nothing to attach to, so
                        // it is skipped with a warning.
                        if (v2OrderGoods == null) {
                            ToastsManager.toastsWarning("MATE CONNECT 상품 정보 오류 : 하위메뉴를 추가할 메인메뉴를 확인 할 수 없습니다.", 10000);
                            continue;
                        }
                        // Every hyphen is removed, not only a leading one, so "- Extra-hot"
                        // becomes "Extrahot".
                        string optionName = Regex.Replace(menu.menuName.Trim(), "-", string.Empty).Trim();
                        int optionPrice = menu.price > 0 ? menu.price : 0;
                        int optionQuantity = menu.quantity > 0 ? menu.quantity : 1;
                        // Unlike inline options, the amount here is the line's totalAmount as
                        // sent, not price times quantity.
                        int optionAmount = menu.totalAmount;
                        TGoodsOption tGoodsOption = getGoodsOption(dao, optionName, optionPrice);
                        if (tGoodsOption == null) {
                            string goods_option_id;
                            int ret_addGoodsOption = addGoodsOption(dao, optionName, optionPrice, out goods_option_id);
                            tGoodsOption = ret_addGoodsOption < 0 ? null : getGoodsOption(dao, goods_option_id);
                        }
                        if (tGoodsOption == null) {
                            return null;
                        }
                        // The option takes the goods line's item ID, goods ID and display order,
                        // and is placed after the options already on that line.
                        V2OrderGoodsOption v2OrderGoodsOption = new V2OrderGoodsOption() {
                            ORDER_NO = ORDER_NO,
                            ORDER_ITEM_ID = v2OrderGoods.ORDER_ITEM_ID,
                            GOODS_ID = v2OrderGoods.GOODS_ID,
                            GOODS_OPTION_CATEGORY_ID = tGoodsOption.goods_option_category_id,
                            GOODS_OPTION_ID = tGoodsOption.goods_option_id,
                            GOODS_OPTION_REQUIRED = "N",
                            RELATION_CODE = menu.menuCode,
                            DISPLAY_ORDER = v2OrderGoods.DISPLAY_ORDER,
                            OPTION_DISPLAY_ORDER = v2OrderGoods?.options?.Count ?? 0,
                            NAME = optionName,
                            QUANTITY = optionQuantity,
                            PRICE = optionPrice,
                            AMOUNT = optionAmount,
                            APPLYDISCOUNT = false,
                            DISCOUNTRATE = 0,
                            DISCOUNTED_AMOUNT = optionAmount,
                            T_GOODS_OPTION_DISPLAY_ORDER = tGoodsOption.display_order,
                            COOKING_STATUS = "inProcess",
                            SERVING_STATUS = "inBefore",
                            LINK_GOODS_ID = tGoodsOption.goods_option_goods_link_id,
                        };
                        // The options list is created here when the goods line had no inline
                        // options.
                        if (v2OrderGoods.options == null) {
                            v2OrderGoods.options = new List<V2OrderGoodsOption>();
                        }
                        v2OrderGoods.options.Add(v2OrderGoodsOption);
                    }
                }

                // For this order source, option quantities are multiplied by the goods quantity
                // and the goods totals are rebuilt. For example, goods with quantity 2 and amount
                // 20000 plus one 500 option give an option quantity of 2, an option amount of 1000
                // and a TOTAL_AMOUNT of 21000.
                if (MELTETIX.ModooPos.App.common.OrderUtils.isCoupangEatsOrder(ORDER_FROM)) { // 쿠팡이츠 옵션 개수 = 옵션 * 상품개수
                    orderGoodsList?.ForEach(g => {
                        if ((g.options?.Count ?? 0) > 0) {
                            if (g.QUANTITY > 1) {
                                g.options.ForEach(o => {
                                    o.QUANTITY = o.QUANTITY * g.QUANTITY;
                                    o.AMOUNT = o.DISCOUNTED_AMOUNT = o.PRICE * o.QUANTITY;
                                });
                            }
                            // Totals are rebuilt even when the goods quantity is 1, and only
                            // options with a positive price are counted.
                            int optionsSum = g.options.Sum(o => (o.PRICE > 0 ? (o.PRICE * o.QUANTITY) : 0));
                            g.TOTAL_AMOUNT = g.AMOUNT + optionsSum;
                            g.DISCOUNTED_TOTAL_AMOUNT = g.DISCOUNTED_AMOUNT + optionsSum;
                        }
                    });
                } else if (MELTETIX.ModooPos.App.common.OrderUtils.isYogiyoOrder(ORDER_FROM)) {
                    // For this source, only option quantities and amounts are scaled; the goods
                    // totals keep the values from the menu line.
                    orderGoodsList?.ForEach(g => {
                        if ((g.options?.Count ?? 0) > 0 && g.QUANTITY > 1) {
                            g.options.ForEach(o => {
                                o.QUANTITY = o.QUANTITY * g.QUANTITY;
                                o.AMOUNT = o.DISCOUNTED_AMOUNT = o.PRICE * o.QUANTITY;
                            });
                        }
                    });
                }
                return orderGoodsList;
            } catch (Exception ex) {
                Log.Error(ex.Message);
                ToastsManager.toastsWarning(ex.Message, 5000);
            }
            return null;
        }

        /// <summary>
        /// 배달앱 주문 이력 추가
        /// </summary>
        /// <param name="POS_ORDER_NO"></param>
        /// <param name="mateOrdInfoData"></param>
        /// <returns></returns>
        public static int addDeliveryAppHistory(DaoBaseCRM dao, string POS_ORDER_NO, MateOrdInfoData mateOrdInfoData) {
            try {
                // Returns -10 without order data. Otherwise it returns the dao insert result, or
                // -99 on an exception.
                if (mateOrdInfoData == null) {
                    return -10;
                }

                // History rows are stored with the integration NAME as POS_NO and the external
                // order number, linked to the POS order number.
                string POS_NO = MateConnect.NAME;
                string ORDER_NO = mateOrdInfoData.ftkOrderNo;
                // The direct phone number is preferred over the safe number, and the same value
                // fills both phone arguments.
                string CALL_PHONE_NO = string.IsNullOrEmpty(mateOrdInfoData.phoneNo) ? (string.IsNullOrEmpty(mateOrdInfoData.safePhoneNo) ? string.Empty : mateOrdInfoData.safePhoneNo) : mateOrdInfoData.phoneNo;
                double finalAmount = mateOrdInfoData.totalAmount;
                // Lot and road addresses are joined with their details only when the base part
                // exists; otherwise they are empty.
                string address = string.IsNullOrEmpty(mateOrdInfoData?.address?.addressJibun) ? string.Empty : (mateOrdInfoData.address.addressJibun + " " + mateOrdInfoData.address.addressDetail);
                string addressNew = string.IsNullOrEmpty(mateOrdInfoData?.address?.addressRoad) ? string.Empty : (mateOrdInfoData.address.addressRoad + " " + mateOrdInfoData.address.addressRoadDetail);
                // The whole incoming order is kept as JSON in ORIGIN_DATA.
                string ORIGIN_DATA = JsonUtils.getJsonString<MateOrdInfoData>(mateOrdInfoData);

                return dao.InsertDeliveryAppHistory(POS_NO, ORDER_NO, POS_ORDER_NO, CALL_PHONE_NO, CALL_PHONE_NO, finalAmount, address, addressNew, ORIGIN_DATA);
            } catch (Exception ex) {
                Log.Error(ex.Message);
                ToastsManager.toastsWarning(ex.Message, 5000);
                return -99;
            }
        }
    }
}
