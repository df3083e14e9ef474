/*
 * Wraps a native VPOS client DLL for credit card, IC card, cash receipt and barcode simple-payment
 * approvals and cancellations, and turns the DLL's fixed-width responses into keyed results. Each
 * approval or cancel method first picks a terminal id and business number from settings, the store
 * profile or caller parameters. It then pads every request field to a fixed width, calls
 * KovanAuthPlusSetInit and then KovanAuthPlus, and joins the response buffers into one positional
 * record in strOutMsg. ParseApprovalResultData and ParseCancelResultData split a record of that
 * layout with the same widths into RMgr. Approvals store tax, terminal id and sometimes business
 * number in the shared static _approvalRequest and cancels clear it; ParseApprovalResultData reads
 * it back, so parsing depends on which call ran last. Lookup tables and small helpers translate
 * the DLL's int results and four-digit response codes into ECOMMON_PAYMENT_RETURN values and
 * display text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using MELTETIX.ModooPos.App;
using common = MELTETIX.ModooPos.App.common;
using Log = MELTETIX.ModooPos.App.common.Log;
using Newtonsoft.Json;
using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Payment
{
    internal class CKOVAN_VPOS
    {
        /// <summary>
        /// Absolute path used twice: moduleExists tests it with File.Exists, and every
        /// KovanAuthPlus* DllImport names it as the library. The DLL is therefore loaded from
        /// exactly this location on the first imported call, and changing the constant moves the
        /// existence check and all six imports together. kovanVPosKovanA7_ALL is the one import
        /// that does not use it.
        /// </summary>
        public const string MODULE_FILE_PATH_NAME = @"C:\KOVAN\VPOS_Client.dll";

        /// <summary>
        /// The single response code that isSuccess accepts. Every other value, including codes that
        /// differ only by padding, is a failure for both parse methods and for every approval and
        /// cancel method.
        /// </summary>
        public const string ERROR_CODE_SUCCESS = "0000";

        /// <summary>
        /// Four-character values, the same width as the 4-byte rTranType response buffer, so they
        /// line up with the first field of the joined response record.
        /// </summary>
        public const string TRAN_TYPE_APPROVAL = "0210";

        public const string TRAN_TYPE_CANCEL = "0430";

        public const string TRAN_TYPE_CHECK_INQUIRY = "0800";

        /// <summary>
        /// Two-character transaction codes for the 2-byte tcode request field. S0 is sent by
        /// Approval_CreditCard and S1 by Cancel_CreditCard; the credit-card branches of both parse
        /// methods read the resulting records.
        /// </summary>
        private const string _tcode_S0 = "S0";
        private const string _tcode_S1 = "S1";

        /// <summary>
        /// 41 is sent by Approval_Cash and 42 by Cancel_Cash.
        /// </summary>
        private const string _tcode_41 = "41";
        private const string _tcode_42 = "42";

        /// <summary>
        /// C0 is sent by Approval_ICCard and C1 by Cancel_ICCard; the parse methods handle both
        /// through the APPROVAL_IC_CARD branch.
        /// </summary>
        private const string _tcode_C0 = "C0";
        private const string _tcode_C1 = "C1";

        /// <summary>
        /// Q0 is sent by Approval_SimplePayment and Q1 by Cancel_SimplePayment.
        /// </summary>
        private const string _tcode_Q0 = "Q0";
        private const string _tcode_Q1 = "Q1";

        /// <summary>
        /// Values for the 2-byte installment field when it carries a deal kind instead of months.
        /// Approval_Cash sends 00 for deal separation 1 and 3 and 01 for 2, and Approval_ICCard
        /// always sends 00.
        /// </summary>
        private const string _halbu_cash_00 = "00";
        private const string _halbu_cash_01 = "01";
        /// <summary>
        /// The cancel-side values: Cancel_Cash sends 10 for separation 1 and 11 for separation 2,
        /// while separation 3 goes back to 00 in both directions.
        /// </summary>
        private const string _halbu_cash_10 = "10";
        private const string _halbu_cash_11 = "11";

        /// <summary>
        /// Compile-time constant behind AvailableSimplePayment, so that property returns true for
        /// this module without reading any setting.
        /// </summary>
        private const bool _availableSimplePayment = true;

        /// <summary>
        /// Reports only whether the DLL file is present at MODULE_FILE_PATH_NAME. It neither loads
        /// the library nor resolves an entry point, so a true result can still be followed by an
        /// exception on the first imported call; the approval and cancel methods catch that and
        /// return UNKNOWN_ERROR.
        /// </summary>
        public static bool moduleExists(out string error)
        {
            // error stays empty on success. A missing file gives a message naming the path, and an
            // exception gives its own message after logging, with false returned in both failure
            // cases.
            error = string.Empty;

            try
            {
                if (File.Exists(MODULE_FILE_PATH_NAME))
                {
                    return true;
                }

                error = $"KOVAN VPOS 설치를 확인 할 수 없습니다.\r\n'{MODULE_FILE_PATH_NAME}' 파일을 확인 할 수 없습니다.";
            }
            catch (Exception e)
            {
                error = e.Message;
                Log.Error(e);
            }

            return false;
        }


        /// <summary>
        /// Main request/response entry point. The first sixteen byte arrays are request fields and
        /// the next twenty are response buffers. Byte arrays are blittable, so the marshaller pins
        /// each one and the native code writes straight into the caller's r buffers. No lengths are
        /// passed, so the DLL knows each buffer only by its allocation, which the callers size to
        /// the field widths the parse methods later use. The int result is what
        /// AUTH_RESPONSE_MESSAGE and convertErrcodeToPaymentReturn interpret.
        /// </summary>
        [DllImport(MODULE_FILE_PATH_NAME, CharSet = CharSet.Ansi)]
        extern public static int KovanAuthPlus(
            byte[] tcode,
            byte[] tid,
            byte[] halbu,
            byte[] tamt,
            byte[] ori_date,
            byte[] ori_authno,
            byte[] tran_serial,
            byte[] idno,
            byte[] amt_flag,
            byte[] tax_amt,
            byte[] sfee_amt,
            byte[] free_amt,
            byte[] filler,
            byte[] pgdata_flag,
            byte[] pgdata_len,
            byte[] pgdata,

            byte[] rTranType,
            byte[] rErrCode,
            byte[] rCardno,
            byte[] rHalbu,
            byte[] rTamt,
            byte[] rTranDate,
            byte[] rTranTime,
            byte[] rAuthNo,
            byte[] rMerNo,
            byte[] rTranSerial,
            byte[] rIssueCard,          //  발급사
            byte[] rPurchaseCard,    //  매입사
            byte[] rSignPath,
            byte[] rMsg1,
            byte[] rMsg2,
            byte[] rMsg3,
            byte[] rMsg4,
            byte[] rFiller,
            byte[] rpgdata_len,
            byte[] rpgdata);

        /// <summary>
        /// Every approval and cancel method calls this immediately before KovanAuthPlus. A negative
        /// result stops the method with COMMON_INIT_DEVICE_ERROR, and the reason goes to strInMsg
        /// rather than strOutMsg, so callers that show only strOutMsg see no text for this case.
        /// </summary>
        [DllImport(MODULE_FILE_PATH_NAME, CharSet = CharSet.Ansi)]
        extern public static int KovanAuthPlusSetInit();

        /// <summary>
        /// The simple-payment methods use this to hand the DLL a 512-character, space-padded string
        /// before KovanAuthPlus: the calling-interface value for approvals and the barcode for
        /// cancels. A separate 512-byte buffer receives output.
        /// </summary>
        [DllImport(MODULE_FILE_PATH_NAME, CharSet = CharSet.Ansi)]
        extern public static int KovanAuthPlusSet(
            byte[] input,
            byte[] output);

        /// <summary>
        /// Output-only counterpart of KovanAuthPlusSet: a single buffer and no input.
        /// </summary>
        [DllImport(MODULE_FILE_PATH_NAME, CharSet = CharSet.Ansi)]
        extern public static int KovanAuthPlusGet(byte[] output);


        /// <summary>
        /// Same input/output shape as KovanAuthPlusSet, bound to a separate export of the same DLL.
        /// </summary>
        [DllImport(MODULE_FILE_PATH_NAME, CharSet = CharSet.Ansi)]
        extern public static int KovanAuthPlusSet2(
            byte[] input,
            byte[] output);

        /// <summary>
        /// Output-only counterpart of KovanAuthPlusSet2.
        /// </summary>
        [DllImport(MODULE_FILE_PATH_NAME, CharSet = CharSet.Ansi)]
        extern public static int KovanAuthPlusGet2(byte[] output);

        /// <summary>
        /// Imported from a different DLL, found by the normal library search rather than through
        /// MODULE_FILE_PATH_NAME. It takes a port number and a StringBuilder together with the size
        /// the caller allocated for it.
        /// </summary>
        [DllImport(@"externalModuleWrap.dll", CharSet = CharSet.Ansi)]
        extern public static int kovanVPosKovanA7_ALL(int input_port_number, StringBuilder buffer, int size);


        /// <summary>
        /// 카드 승인 요청 데이터 클래스
        /// </summary>
        public class ApprovalRequest
        {
            /// <summary>
            /// Every approval method assigns tax from its strTax argument after the terminal-id
            /// checks pass, overriding this empty default. The parse methods add a TAX entry only
            /// when tax is non-null. A single instance lives in the static _approvalRequest; each
            /// cancel method sets that field to null, so only the most recent approval's values are
            /// ever available to the parsers.
            /// </summary>
            public string tax { get; set; } = string.Empty;
            /// <summary>
            /// ParseApprovalResultData copies this into the DEVICE_NO entry when it is non-empty.
            /// Every approval sets it to the terminal id it actually sent, either tid_1 or tid_2.
            /// </summary>
            public string tid { get; set; }
            /// <summary>
            /// Only Approval_CreditCard and Approval_SimplePayment set this. Records parsed after a
            /// cash or IC approval therefore get no DEVICE_BUSINESS_NO entry, even though those
            /// approvals may still send a business number in the filler.
            /// </summary>
            public string business_no { get; set; }
        }

        /// <summary>
        /// 마지막 승인 요청 데이터
        /// app카드에 사용된다.
        /// </summary>
        private static ApprovalRequest _approvalRequest = null;

        #region 전문결과 A7-n 의 단말기 상태값
        /// <summary>
        /// Maps two-character reader status codes to display text, read through getA7Response. The
        /// key made of two spaces is a real entry, so a blank status field resolves to text instead
        /// of failing the lookup.
        /// </summary>
        public static readonly Dictionary<string, string> A7_RESPONSE = new Dictionary<string, string>()
        {
            {"00", "리더기 상태 정상" },
            {"01", "리더기 Tamper 오류(Integrity Check Error)" },
            {"02", "Reader Error(IC카드를 넣어주세요)" },
            {"03", "IC Error" },
            {"04", "금액 요청 Reader" },
            {"05", "금액 요청 IC" },
            {"06", "IC 거래 불가(IC 카드 거래 불가.)" },
            {"07", "FallBack" },
            {"08", "IC 카드 삽입되어있음" },
            {"09", "상황에 맞지 않는 명령." },
            {"10", "상호인증오류" },
            {"11", "암호화/복호화오류" },
            {"12", "IC카드를 넣어주세요(2xxx, 6xxx)" },
            {"13", "리더기 KEY 다운로드 요망" },
            {"14", "리더기 동작 중 사용자가 강제로 카드 분리" },
            {"15", "현금IC 계좌 비밀번호 오류" },
            {"99", "기타 오류(Serial Open Error , Timeout , 통신오류 등)" },
            {"  ", "환경설정-미사용" },
        };
        #endregion

        #region ERROR CODES
        /// <summary>
        /// ERROR CODES
        /// </summary>
        public static readonly Dictionary<string, string> ERROR_CODES = new Dictionary<string, string>()
        {
            {"0000", "정상" },

            { "4001", "리더기 포트 미설정" },
            { "4002", "무결성점검 실패" },
            { "4003", "거래요청시 TID가 vpos 설정한 TID와 다름" },
            { "4004", "포트 열기 실패" },
            { "4005", "vpos에 설정한 시리얼번호와 리더기 시리얼번호가 다름\r\nIC 리더기 케이블등 점검하세요. 리더기가 응답없습니다.(리더기 전원케이블 문제등..)" },
            { "4006", "승인서버 IP 형식이 맞지 않음" },
            { "4007", "승인서버 포트 미설정" },
            { "4008", "다중사업자 활성시 요청전문 사업자번호 오류" },

            { "5001", "IC 리딩 실패" },
            { "5002", "거래금액이 없음" },
            { "5003", "IC 카드 인식불가" },
            { "5004", "IC 카드 삽입되어 있음" },
            { "5005", "거래 flow에서 상황에 맞지않는 명령이 호출" },
            { "5006", "IC카드인데 MS리딩이 발생" },
            { "5007", "IC카드 처리중 강제로 카드분리" },
            { "5008", "기타오류" },
            { "5009", "기타오류(정의되지 않은 오류)" },
            { "5010", "은련카드를 일반거래요청" },
            { "5011", "리더기가 카드구분(IC,MS) 판단하지 못함" },
            { "5012", "pin 미입력" },

            { "5013", "리더기 연결이 끊어짐" },
            { "5014", "리더기 사용불가" },
            { "5015", "리더기 명령 기타응답" },

            { "5016", "은련카드 AID 선택오류" },
            { "5017", "현금영수증 고객정보 미입력" },
            { "5018", "App카드 길이오류" },


            { "7001", "DLL 파일이 없음" },
            { "7002", "DLL 명령어가 없음" },
            { "7003", "pin 암호화 오류" },

            { "8001", "거래중 사용자 중단 요청" },
            { "8002", "거래중 망취소(리더기판단)" },
            { "8003", "거래중 망취소(응답 미수신)" },
            { "8004", "거래거절(승인서버 기타응답)" },
            { "8005", "pin거래 MS불가" },
            { "8006", "서명오류 취소(화면서명- 전송할 서명파일 없음)" },

            { "8324", "거래거절(승인서버응답)" },
            { "8325", "거래거절(이미 취소된 취소요청 거절 승인서버응답)" },
            { "8326", "DLL/OCX에서 요청전문,응답전문의 거래금액,거래고유번호 차이 발생시 오류로 반환 (2020.12.04 추가)" },
            { "8555", "거래거절(승인서버응답이 공백)" },
            { "8899", "거래거절(승인서버응답이 기타)" },
            { "8999", "KAKAO Transaction Option 간편결제 부가정보를 추가거래 요청시 발생 2차 거래요청해야함." },
            { "9999", "기타" },
        };
        #endregion

        #region AUTH RESPONSE MESSAGE
        /// <summary>
        /// Keyed by the int that KovanAuthPlus returns. 0 maps to empty text, and the detailed
        /// convertErrcodeToPaymentReturn skips this lookup for 0 anyway. -1 and anything below -11
        /// have no entry and get getAuthResponseMessage's generic unknown-result text.
        /// </summary>
        public static readonly Dictionary<int, string> AUTH_RESPONSE_MESSAGE = new Dictionary<int, string>()
        {
            { 0, string.Empty},
            { -2, "프로그램 통신 접속 실패" },
            { -3, "프로그램 통신 전송 실패" },
            { -4, "프로그램 수신 준비 실패" },
            { -5, "프로그램 통신 수신 실패" },
            { -6, "거래구분오류" },
            { -7, "할부개월오류" },
            { -8, "취소시 원거래일오류" },
            { -9, "취소시 원승인번호 오류" },
            { -10, "거래일련번호 오류" },
            { -11, "수표조회정보 오류" },
        };
        #endregion

        #region AUTH RESPONSE
        /// <summary>
        /// AUTH RESPONSE
        /// </summary>
        public static readonly Dictionary<int, ECOMMON_PAYMENT_RETURN> AUTH_RESPONSE_PAYMENT_RETURN = new Dictionary<int, ECOMMON_PAYMENT_RETURN>()
        {
            { 0, ECOMMON_PAYMENT_RETURN.SUCCESS },
            { -2, ECOMMON_PAYMENT_RETURN.KOVAN_RESPONSE_2 },
            { -3, ECOMMON_PAYMENT_RETURN.KOVAN_RESPONSE_3 },
            { -4, ECOMMON_PAYMENT_RETURN.KOVAN_RESPONSE_4 },
            { -5, ECOMMON_PAYMENT_RETURN.KOVAN_RESPONSE_5 },
            { -6, ECOMMON_PAYMENT_RETURN.KOVAN_RESPONSE_6 },
            { -7, ECOMMON_PAYMENT_RETURN.KOVAN_RESPONSE_7 },
            { -8, ECOMMON_PAYMENT_RETURN.KOVAN_RESPONSE_8 },
            { -9, ECOMMON_PAYMENT_RETURN.KOVAN_RESPONSE_9 },
            { -10, ECOMMON_PAYMENT_RETURN.KOVAN_RESPONSE_10 },
            { -11, ECOMMON_PAYMENT_RETURN.KOVAN_RESPONSE_11 },
        };
        #endregion

        #region ERROR CODE PAYMENT RETURN
        /// <summary>
        /// ERROR CODE PAYMENT RETURN
        /// </summary>
        public static readonly Dictionary<string, ECOMMON_PAYMENT_RETURN> ERROR_CODE_PAYMENT_RETURN = new Dictionary<string, ECOMMON_PAYMENT_RETURN>()
        {
            { "0000", ECOMMON_PAYMENT_RETURN.SUCCESS },

            { "4001", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_4001 },
            { "4002", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_4002 },
            { "4003", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_4003 },
            { "4004", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_4004 },
            { "4005", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_4005 },
            { "4006", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_4006 },
            { "4007", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_4007 },
            { "4008", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_4008 },

            { "5001", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_5001 },
            { "5002", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_5002 },
            { "5003", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_5003 },
            { "5004", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_5004 },
            { "5005", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_5005 },
            { "5006", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_5006 },
            { "5007", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_5007 },
            { "5008", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_5008 },
            { "5009", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_5009 },
            { "5010", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_5010 },
            { "5011", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_5011 },
            { "5012", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_5012 },
            { "5013", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_5013 },
            { "5014", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_5014 },
            { "5015", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_5015 },
            { "5016", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_5016 },
            { "5017", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_5017 },
            { "5018", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_5018 },

            { "7001", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_7001 },
            { "7002", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_7002 },
            { "7003", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_7003 },

            { "8001", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_8001 },
            { "8002", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_8002 },
            { "8003", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_8003 },
            { "8004", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_8004 },
            { "8005", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_8005 },
            { "8006", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_8006 },

            { "8324", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_8324 },
            { "8325", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_8325 },
            { "8326", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_8326 },
            { "8555", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_8555 },
            { "8899", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_8899 },
            { "8999", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_8999 },
            { "9999", ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_9999 },
        };
        #endregion

        /// <summary>
        /// Returns 0 with value set to the table text when key is present, and -1 when it is
        /// absent, in which case TryGetValue leaves value null. A null key makes TryGetValue throw;
        /// the method then logs it, puts the exception message in value and returns -99. For
        /// example "02" returns 0, "16" returns -1, and null returns -99.
        /// </summary>
        public static int getA7Response(string key, out string value)
        {
            try
            {
                return A7_RESPONSE.TryGetValue(key, out value) ? 0 : -1;
            }
            catch (Exception e)
            {
                Log.Error(e);
                value = e.Message;
                return -99;
            }
        }

        /// <summary>
        /// Returns the table text for a known result, a fixed unknown-result text for values such
        /// as -1 or -12, or the exception message if the lookup throws. The detailed
        /// convertErrcodeToPaymentReturn uses it as the first line of a failure message whenever
        /// the DLL result is non-zero.
        /// </summary>
        public static string getAuthResponseMessage(int result)
        {
            try
            {
                string value;
                if(AUTH_RESPONSE_MESSAGE.TryGetValue(result, out value))
                {
                    return value;
                }

                return "알 수 없는 결과값 입니다.";
            }
            catch (Exception e)
            {
                Log.Error(e);
                return e.Message;
            }
        }

        /// <summary>
        /// Forward mapping through AUTH_RESPONSE_PAYMENT_RETURN. For example -4 gives
        /// KOVAN_RESPONSE_4, 0 gives SUCCESS, and an unmapped -1 falls through to UNKNOWN_ERROR.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN convertAuthResponseToPaymentReturn(int result)
        {
            try
            {
                ECOMMON_PAYMENT_RETURN value;
                if(AUTH_RESPONSE_PAYMENT_RETURN.TryGetValue(result, out value))
                {
                    return value;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        /// <summary>
        /// Reverse of convertAuthResponseToPaymentReturn by linear scan, returning the first key
        /// whose value matches. Each value occurs once in the table, so the answer is unique:
        /// KOVAN_RESPONSE_9 gives -9 and SUCCESS gives 0. Values outside the table, UNKNOWN_ERROR
        /// among them, give -99.
        /// </summary>
        public static int convertPaymentResultToAuthResponse(ECOMMON_PAYMENT_RETURN paymentReturn)
        {
            try
            {
                foreach(var var in AUTH_RESPONSE_PAYMENT_RETURN)
                {
                    if (var.Value == paymentReturn)
                        return var.Key;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            return -99;
        }

        /// <summary>
        /// Exact match against ERROR_CODE_SUCCESS using string.Compare. The raw four characters
        /// from the response are passed in without trimming, so "0000" succeeds while "000 ", "000"
        /// and an empty string all fail. string.Compare orders null before any string, so a null
        /// code is also a failure.
        /// </summary>
        public static bool isSuccess(string errcode)
        {
            try
            {
                /// '0000' 일 때만 성공, 나머지는 실패이다.
                return string.Compare(ERROR_CODE_SUCCESS, errcode) == 0;
            }
            catch(Exception e)
            {
                Log.Error(e);
            }

            return false;
        }

        /// <summary>
        /// Looks the code up in ERROR_CODES. An unknown code returns a fixed unknown-code text. A
        /// null code makes TryGetValue throw, and after logging it returns the same text.
        /// </summary>
        public static string getErrorMessage(string errcode)
        {
            try
            {
                string value;
                if (ERROR_CODES.TryGetValue(errcode, out value))
                {
                    return value;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            return "알 수 없는 에러코드 입니다.";
        }

        /// <summary>
        /// Collapses every failure to COMMON_DISPLAY_RECEIVE_MSG and puts the ERROR_CODES text in
        /// errorMessage. ERROR_CODE_PAYMENT_RETURN is not consulted, so "4004" is reported as a
        /// display message, not KOVAN_ERROR_4004. Both parse methods call this overload and discard
        /// the text.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN convertErrcodeToPaymentReturn(string errcode, out string errorMessage)
        {
            errorMessage = string.Empty;

            try
            {
                /// '0000' 일 때만 성공, 나머지는 실패이다.
                if (isSuccess(errcode))
                {
                    return ECOMMON_PAYMENT_RETURN.SUCCESS;
                }

                errorMessage = getErrorMessage(errcode);

                return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        /// <summary>
        /// Same success rule as the short overload, so the DLL result never turns a "0000" code
        /// into a failure. On failure the message is built from up to six parts joined by
        /// Environment.NewLine. For example, result -2, errcode "4004", rMsg1 " retry " and three
        /// blank messages give the -2 text, then the 4004 text, then "retry", each on its own line.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN convertErrcodeToPaymentReturn(int result, string errcode, string rMsg1, string rMsg2, string rMsg3, string rMsg4, out string errorMessage)
        {
            errorMessage = string.Empty;

            try
            {
                if(isSuccess(errcode))
                {
                    return ECOMMON_PAYMENT_RETURN.SUCCESS;
                }

                // A zero DLL result adds no prefix, so when the call itself succeeded but the
                // response code is a failure, the message begins directly with the code's text.
                var sAuthResultMessage = result == 0 ? string.Empty : getAuthResponseMessage(result) + Environment.NewLine;

                // The null-conditional Trim keeps a null message null, and the IsNullOrEmpty
                // checks below then skip it just as they skip a message made only of white space.
                var sRMsg1 = rMsg1?.Trim();
                var sRMsg2 = rMsg2?.Trim();
                var sRMsg3 = rMsg3?.Trim();
                var sRMsg4 = rMsg4?.Trim();

                // The code text is always present in a failure message, even for an unknown code,
                // where it is the generic unknown-code text; the module messages are only ever
                // appended after it.
                errorMessage = sAuthResultMessage + getErrorMessage(errcode);

                if(!string.IsNullOrEmpty(sRMsg1))
                    errorMessage = errorMessage + Environment.NewLine + sRMsg1;

                if (!string.IsNullOrEmpty(sRMsg2))
                    errorMessage = errorMessage + Environment.NewLine + sRMsg2;

                if (!string.IsNullOrEmpty(sRMsg3))
                    errorMessage = errorMessage + Environment.NewLine + sRMsg3;

                if (!string.IsNullOrEmpty(sRMsg4))
                    errorMessage = errorMessage + Environment.NewLine + sRMsg4;

                return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }


        #region ERROR CODE PAYMENT RETURN
        /// <summary>
        /// Reverse lookup: the code mapped to the value, or null when nothing matches.
        /// </summary>
        public static string convertPaymentResultToErrcode(ECOMMON_PAYMENT_RETURN paymentReturn)
        {
            // The scan returns the first key in insertion order whose value matches. Each
            // ECOMMON_PAYMENT_RETURN value appears once in ERROR_CODE_PAYMENT_RETURN, so SUCCESS
            // gives "0000" and KOVAN_ERROR_8555 gives "8555".
            try
            {
                foreach (var var in ERROR_CODE_PAYMENT_RETURN)
                {
                    if (var.Value == paymentReturn)
                        return var.Key;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            return null;
        }
        #endregion

        #region PAYMENT RESULT ERROR CODE MESSAGE
        /// <summary>
        /// PAYMENT RESULT ERROR CODE MESSAGE
        /// </summary>
        /// <param name="paymentReturn"></param>
        /// <returns></returns>
        public static string getPaymentResultErrcodeMessage(ECOMMON_PAYMENT_RETURN paymentReturn)
        {
            // Chains the reverse lookup into getErrorMessage, so KOVAN_ERROR_5002 yields the
            // ERROR_CODES text for "5002". Values not in the table, UNKNOWN_ERROR among them, fall
            // through to a fixed text whose wording differs from getErrorMessage's own fallback.
            try
            {
                // Same first-match scan as above.
                foreach (var var in ERROR_CODE_PAYMENT_RETURN)
                {
                    if (var.Value == paymentReturn)
                        return getErrorMessage(var.Key);
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            return "알 수 없는 오류코드 입니다.";
        }
        #endregion


        /// <summary>
        /// Prefers the business number configured for this module and falls back to the store
        /// profile's registration number when that is null or empty. An exception is logged and
        /// gives an empty string. The multi-business branches of the callers turn that empty result
        /// into their missing business number message before any DLL call.
        /// </summary>
        private static string getPGBusinessNumber()
        {
            try
            {
                var sValue = common.Settings.Data.Payment.KOVAN_VPOS_VAN.business_number;
                return string.IsNullOrEmpty(sValue) ? common.GlobalValue.ProfileData.user_store_reg_num : sValue;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            return string.Empty;
        }

        #region 카드 승인
        /**
         * @brief   카드 승인
         * @param   iComPort             - Com Port
         * @param   strAmount             - 승인 금액
         * @param   strMonth              - 할부 월
         * @param   strService          - 봉사료
         * @param   strTax                   - 세금
         * @param   bOutput_Display         - 화면 출력 여부
         * @param   bMulti_Dealer       - Multi Terminal 사용 여부
         * @param   strTerminal_No      - Multi Terminal 번호
         * @param   bOutput_Statement    - 전표 출력 
         * @param   bTax_free               - 면세
         * @param   strInMsg             - IN data
         * @param   strOutMsg         - OUT data
         * @return
         */
        public static ECOMMON_PAYMENT_RETURN Approval_CreditCard(
            int iComPort,
            string strAmount,
            string strMonth,
            string strService,
            string strTax,
            bool bOutput_Display,
            bool bMulti_Dealer,
            string strTerminal_No,
            bool bOutput_Statement,
            bool bTax_free,
            CardApprovalParam param,
            ref string strInMsg,
            ref string strOutMsg)
        {
            // Validation runs before any DLL call and reports problems as
            // COMMON_DISPLAY_RECEIVE_MSG with the reason in strOutMsg. Only after validation
            // passes is _approvalRequest replaced and the request built.
            try
            {
                // Default route: terminal id tid_1 and the store profile's registration number,
                // read fresh from settings on every call.
                var sTid = common.Settings.Data.Payment.KOVAN_VPOS_VAN.tid_1;
                var sBusinessNumber = common.GlobalValue.ProfileData.user_store_reg_num;

                // useMultiVan is true only when param.Param1 is present and holds the boolean
                // true. A Param1 of another type makes the cast throw, and the catch returns
                // UNKNOWN_ERROR. When useMultiVan is true the branch below is skipped, so tid_1
                // and the store number are used even if use_multi_business is on.
                var useMultiVan = param?.Param1 != null && (bool)param.Param1;

                /// 다중벤 기능 실행
                if(!useMultiVan && common.Settings.Data.Payment.KOVAN_VPOS_VAN.use_multi_business)
                {
                    // Multi-business route: tid_2 replaces the terminal id and getPGBusinessNumber
                    // replaces the business number. Both must be non-empty, or the method returns
                    // before _approvalRequest is touched.
                    sTid = common.Settings.Data.Payment.KOVAN_VPOS_VAN.tid_2;
                    sBusinessNumber = getPGBusinessNumber();

                    if(string.IsNullOrEmpty(sTid))
                    {
                        strOutMsg = "오프PG TID 값이 없습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }

                    if(string.IsNullOrEmpty(sBusinessNumber))
                    {
                        strOutMsg = "다중사업자 사업자번호가 없습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }
                }

                // This check covers the default route, where tid_1 may be empty; on the
                // multi-business route tid_2 has already passed the same check.
                if(String.IsNullOrEmpty(sTid))
                {
                    strOutMsg = "VAN TID 값이 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }

                /// 승인 요청 데이터 저장
                _approvalRequest = new ApprovalRequest() { tax = strTax, tid = sTid, business_no = sBusinessNumber };

                // These allocations only fix each field's width. Every t array is replaced below
                // by Encoding.Default.GetBytes of a string padded to that array's Length, so the
                // DLL receives the padded string's bytes, not this buffer.
                byte[] tCode = new byte[2];                             // 거래코드                 char(2)
                byte[] tTid = new byte[10];                             // 단말기 번호            char(10)
                byte[] tHalbu = new byte[2];                          // 할부조회            char(2)

                byte[] tTamt = new byte[9];                             // 총승인금액          char(9)
                byte[] tOriDate = new byte[6];                          // 원거래일자      char(6)
                byte[] tOriAuthno = new byte[12];                   // 원승인번호     char(12)
                byte[] tTranSerial = new byte[12];                    // 거래일련번호     char(12)
                byte[] tIdno = new byte[33];                            // 주민사업자번호 char(33)

                byte[] tAmtFlag = new byte[3];                          // 금액처리구분     char(3)
                byte[] tTaxAmt = new byte[9];                          // 세금     char(9)
                byte[] tSfeeAmt = new byte[9];                          // 봉사료 char(9)
                byte[] tFreeAmt = new byte[9];                          // 면세금액        char(9)

                byte[] tFiller = new byte[100];                         // FILLER 일단 ' '
                byte[] tPgflag = new byte[2];                            // PG 데이타 유무     char(3)
                byte[] tPglen = new byte[3];                             // PG 데이타 길이   char(3)
                byte[] tPgdata = new byte[500];                       // PG Data

                // Response buffers are passed as allocated and filled by the DLL. Their widths
                // define the joined record that the parse methods split: 4, 4, 18, 2, 9, 6, 6, 12,
                // 15, 12, 30, 30, 50, four times 100, 102, 3 and 500, or 1,203 characters in all.
                // Any change here must be mirrored in ParseApprovalResultData and
                // ParseCancelResultData.
                byte[] rTranType = new byte[4];     //응답:거래종류
                byte[] rErrCode = new byte[4];      //응답:응답코드
                byte[] rCardno = new byte[18];      //응답:카드번호
                byte[] rHalbu = new byte[2];        //응답:할부개월수
                byte[] rTamt = new byte[9];         //응답:거래금액
                byte[] rTranDate = new byte[6];     //응답:거래일자
                byte[] rTranTime = new byte[6];     //응답:거래시간
                byte[] rAuthNo = new byte[12];      //응답:승인번호
                byte[] rMerNo = new byte[15];       //응답:가맹점번호
                byte[] rTranSerial = new byte[12];  //응답:거래고유번호
                byte[] rIssueCard = new byte[30];   //응답:발급사
                byte[] rPurchaseCard = new byte[30];//응답:매입사
                byte[] rSignPath = new byte[50];    //응답:서명경로
                byte[] rMsg1 = new byte[100];       //응답:설명용 MSG1
                byte[] rMsg2 = new byte[100];       //응답:설명용 MSG2
                byte[] rMsg3 = new byte[100];       //응답:설명용 MSG3
                byte[] rMsg4 = new byte[100];       //응답:설명용 MSG4
                byte[] rFiller = new byte[102];     //응답:Filler
                byte[] rpgdata_len = new byte[3];   //응답:PG데이터길이
                byte[] rpgdata = new byte[500];     //응답:PG데이터

                // Holds the DLL's int result. The -99 start value is overwritten by KovanAuthPlus,
                // because every earlier exit returns before nRes is read.
                int nRes = -99;

                // S0 selects a credit card approval; the other fields below fill the same layout
                // every method uses.
                tCode = Encoding.Default.GetBytes(_tcode_S0);
                // The terminal id is right-aligned with leading spaces, so a 7-character id gets 3
                // spaces in front. PadLeft never truncates, so the 10-character width holds only
                // for ids of up to 10 characters.
                tTid = Encoding.Default.GetBytes(sTid.PadLeft(tTid.Length));
                // Installment months are zero-padded to two characters, so "3" becomes "03". A
                // null strMonth throws here; the catch then returns UNKNOWN_ERROR, although
                // _approvalRequest has already been replaced.
                tHalbu = Encoding.Default.GetBytes(strMonth.PadLeft(tHalbu.Length, '0'));
                // The amount is zero-padded to 9 digits, so "15000" becomes "000015000". An amount
                // longer than 9 digits is sent wider than the field.
                tTamt = Encoding.Default.GetBytes(strAmount.PadLeft(tTamt.Length, '0'));
                // An approval has no original transaction, so the original date and original
                // approval number are sent as 6 and 12 spaces.
                tOriDate = Encoding.Default.GetBytes("".PadLeft(tOriDate.Length));
                tOriAuthno = Encoding.Default.GetBytes("".PadLeft(tOriAuthno.Length));
                // The serial is the local time formatted HHmmss and left-aligned in 12 characters,
                // for example "134501" followed by six spaces. Two requests in the same second
                // therefore carry the same serial.
                tTranSerial = Encoding.Default.GetBytes(DateTime.Now.ToString("HHmmss").PadRight(tTranSerial.Length));
                tIdno = Encoding.Default.GetBytes("".PadLeft(tIdno.Length));
                tAmtFlag = Encoding.Default.GetBytes("".PadLeft(tAmtFlag.Length));
                // Tax is zero-padded like the amount, while the service-fee and tax-free fields
                // are always nine zeros in this request.
                tTaxAmt = Encoding.Default.GetBytes(strTax.PadLeft(tTaxAmt.Length, '0'));
                tSfeeAmt = Encoding.Default.GetBytes("".PadLeft(tSfeeAmt.Length, '0'));
                tFreeAmt = Encoding.Default.GetBytes("".PadLeft(tFreeAmt.Length, '0'));

                // The filler starts as 100 spaces. When a business number exists, its first 10
                // bytes overwrite offsets 23 through 32; otherwise the filler stays blank.
                tFiller = Encoding.Default.GetBytes("".PadLeft(tFiller.Length));
                if (!string.IsNullOrEmpty(sBusinessNumber))
                {
                    // Exactly 10 bytes are copied, so the business number must encode to at least
                    // 10 bytes. A shorter one makes Array.Copy throw, which the catch turns into
                    // UNKNOWN_ERROR, and bytes beyond the tenth are not sent.
                    Array.Copy(Encoding.Default.GetBytes(sBusinessNumber), 0, tFiller, 23, 10);
                }

                // The PG flag, the PG length ("000") and 500 characters of PG data are sent blank
                // for every request these methods build.
                tPgflag = Encoding.Default.GetBytes("".PadLeft(tPgflag.Length));
                tPglen = Encoding.Default.GetBytes("".PadLeft(tPglen.Length, '0'));
                tPgdata = Encoding.Default.GetBytes("".PadLeft(tPgdata.Length));

                {
                    /// 프로그램 시작시 최초 '1' 번만 호출
                    var iRes = KovanAuthPlusSetInit();
                    // A negative init result returns before KovanAuthPlus, leaving strOutMsg as
                    // the caller passed it and writing the reason to strInMsg.
                    if (iRes < 0)
                    {
                        strInMsg = "VPOS 초기화 호출 실패 하였습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_INIT_DEVICE_ERROR;
                    }

                    // Blocking call into the DLL. The request arrays are read and all twenty
                    // response buffers are written in place, in the order they are listed.
                    nRes = KovanAuthPlus(tCode, tTid, tHalbu, tTamt, tOriDate, tOriAuthno, tTranSerial,
                        tIdno, tAmtFlag, tTaxAmt, tSfeeAmt, tFreeAmt, tFiller, tPgflag, tPglen, tPgdata,
                        rTranType, rErrCode, rCardno, rHalbu, rTamt, rTranDate, rTranTime, rAuthNo, rMerNo,
                        rTranSerial, rIssueCard, rPurchaseCard, rSignPath,
                        rMsg1, rMsg2, rMsg3, rMsg4, rFiller, rpgdata_len, rpgdata);

                    // Each buffer is decoded separately at its full allocated length with
                    // Encoding.Default; bytes the DLL did not write remain zero in the buffer.
                    var sTranType = Encoding.Default.GetString(rTranType);
                    var sErrCode = Encoding.Default.GetString(rErrCode);
                    var sCardno = Encoding.Default.GetString(rCardno);
                    var sHalbu = Encoding.Default.GetString(rHalbu);
                    var sTamt = Encoding.Default.GetString(rTamt);
                    var sTranDate = Encoding.Default.GetString(rTranDate);
                    var sTranTime = Encoding.Default.GetString(rTranTime);
                    var sAuthNo = Encoding.Default.GetString(rAuthNo);
                    var sMerNo = Encoding.Default.GetString(rMerNo);
                    var sTranSerial = Encoding.Default.GetString(rTranSerial);
                    var sIssueCard = Encoding.Default.GetString(rIssueCard);
                    var sPurchaseCard = Encoding.Default.GetString(rPurchaseCard);
                    var sSignPath = Encoding.Default.GetString(rSignPath);
                    var sMsg1 = Encoding.Default.GetString(rMsg1);
                    var sMsg2 = Encoding.Default.GetString(rMsg2);
                    var sMsg3 = Encoding.Default.GetString(rMsg3);
                    var sMsg4 = Encoding.Default.GetString(rMsg4);
                    var sFiller = Encoding.Default.GetString(rFiller);
                    var sPgDataLen = Encoding.Default.GetString(rpgdata_len);
                    var sPgData = Encoding.Default.GetString(rpgdata);

                    // Appended in the same order as the response parameters of KovanAuthPlus. That
                    // order forms the positional record the parse methods read field by field.
                    var sb = new StringBuilder();
                    sb.Append(sTranType);
                    sb.Append(sErrCode);
                    sb.Append(sCardno);
                    sb.Append(sHalbu);
                    sb.Append(sTamt);
                    sb.Append(sTranDate);
                    sb.Append(sTranTime);
                    sb.Append(sAuthNo);
                    sb.Append(sMerNo);
                    sb.Append(sTranSerial);
                    sb.Append(sIssueCard);
                    sb.Append(sPurchaseCard);
                    sb.Append(sSignPath);
                    sb.Append(sMsg1);
                    sb.Append(sMsg2);
                    sb.Append(sMsg3);
                    sb.Append(sMsg4);
                    sb.Append(sFiller);
                    sb.Append(sPgDataLen);
                    sb.Append(sPgData);

                    // On success strOutMsg keeps this record. On failure it is replaced below by
                    // the readable message, so callers receive either the record or the text,
                    // never both.
                    strOutMsg = sb.ToString();

                    // The full record and selected fields are written at debug level, the
                    // card-number field included, since the record starts with it.
                    Log.Debug(strOutMsg);
                    Log.Debug($"승인번호 : {sAuthNo}");
                    Log.Debug($"세금 : {strTax}");
                    Log.Debug($"승인금액 : {sTamt}");
                    Log.Debug($"승인일시 : {sTranDate}{sTranTime}");
                    Log.Debug($"발급사 : {sIssueCard}");
                    Log.Debug($"매입사 : {sPurchaseCard}");

                    // Both the DLL result and the response code feed the failure text, but success
                    // depends on the response code alone: "0000" returns SUCCESS even when nRes is
                    // negative.
                    var eRes = convertErrcodeToPaymentReturn(nRes, sErrCode, sMsg1, sMsg2, sMsg3, sMsg4, out string Message);
                    if(eRes != ECOMMON_PAYMENT_RETURN.SUCCESS)
                    {
                        strOutMsg = Message;
                    }

                    return eRes;
                }
            }
            catch(Exception e)
            {
                // Exceptions from settings access, null inputs, short business numbers or loading
                // the DLL all end here. Their message goes to strOutMsg, and the method returns
                // UNKNOWN_ERROR.
                strOutMsg = e.Message;
                /// Log 출력 생략
            }

            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }
        #endregion


        #region 카드 취소
        /**
         * @brief   카드 취소
         * @param   param               - 취소대상 정보
         * @param   iComPort                - Com Port
         * @param   bOutput_Display         - 화면 출력 여부
         * @param   bMulti_Dealer       - Multi Terminal 사용 여부
         * @param   strTerminal_No      - Multi Terminal 번호
         * @param   bOutput_Statement    - 전표 출력 
         * @param   strInMsg             - IN data
         * @param   strOutMsg         - OUT data
         * @return
         */
        public static ECOMMON_PAYMENT_RETURN Cancel_CreditCard(
            int iComPort,
            PaymentDetail paymentDetail,
            bool bOutput_Display,
            bool bMulti_Dealer,
            string strTerminal_No,
            bool bOutput_Statement,
            CardCancelParam param,
            ref string strInMsg,
            ref string strOutMsg)
        {
            // Same validation-first structure as Approval_CreditCard. The terminal id and business
            // number for the cancel are chosen from caller parameters and settings before anything
            // is sent.
            try
            {
                // Param1 and Param2 are optional caller-supplied terminal id and business number.
                // A non-string value in either makes the cast throw, and the catch returns
                // UNKNOWN_ERROR.
                var sTidParam = param?.Param1 == null ? null : (string)param.Param1;
                var sBusinessNumberParam = param?.Param2 == null ? null : (string)param.Param2;

                // A supplied terminal id always wins. Without one, tid_1 is the starting value,
                // which the branches below may still replace.
                var sTid = string.IsNullOrEmpty(sTidParam) ? common.Settings.Data.Payment.KOVAN_VPOS_VAN.tid_1 : sTidParam;
                var sBusinessNumber = sBusinessNumberParam;

                // useParam is true when at least one of the two parameters is missing, which is
                // the case the multi-business fallback handles.
                var useParam = string.IsNullOrEmpty(sTidParam) || string.IsNullOrEmpty(sBusinessNumberParam);

                // Both parameters missing: tid_1 and the store number are used, regardless of
                // use_multi_business. With use_multi_business on, a lone TID keeps that TID and
                // gets getPGBusinessNumber, and a lone business number is replaced along with the
                // TID by tid_2 and getPGBusinessNumber. With it off, or with both supplied, the
                // given values stand, and an empty business number becomes the store number.
                var backup = string.IsNullOrEmpty(sTidParam) && string.IsNullOrEmpty(sBusinessNumberParam);
                if(backup)
                {
                    sTid = common.Settings.Data.Payment.KOVAN_VPOS_VAN.tid_1;
                    sBusinessNumber = common.GlobalValue.ProfileData.user_store_reg_num;
                } 
                else
                {
                    if (useParam && common.Settings.Data.Payment.KOVAN_VPOS_VAN.use_multi_business)
                    {
                        // Inside the multi-business fallback, a supplied TID is kept and a missing
                        // one becomes tid_2, while the business number always comes from
                        // getPGBusinessNumber, replacing any supplied value.
                        sTid = string.IsNullOrEmpty(sTidParam) ? common.Settings.Data.Payment.KOVAN_VPOS_VAN.tid_2 : sTidParam;
                        sBusinessNumber = getPGBusinessNumber();

                        if (string.IsNullOrEmpty(sTid))
                        {
                            strOutMsg = "오프PG TID 값이 없습니다.";
                            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                        }

                        if (string.IsNullOrEmpty(sBusinessNumber))
                        {
                            strOutMsg = "다중사업자 사업자번호가 없습니다.";
                            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                        }
                    }

                    /// 사업자 번호가 없을 시에는 기본 벤 사업자번호를 사용한다.
                    if (string.IsNullOrEmpty(sBusinessNumber))
                    {
                        // Reached when use_multi_business is off and only the TID was supplied, or
                        // when a supplied business number is empty.
                        sBusinessNumber = common.GlobalValue.ProfileData.user_store_reg_num;
                    }
                }

                // Checked after the route is chosen, so an empty tid_1 on the backup route or an
                // empty default TID is caught before _approvalRequest is cleared.
                if (String.IsNullOrEmpty(sTid))
                {
                    strOutMsg = "VAN TID 값이 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }

                /// 승인 요청 데이터 리셋
                _approvalRequest = null;

                // Same field widths as the approvals. Because _approvalRequest was cleared just
                // above, a later ParseCancelResultData adds no TAX entry, and a later
                // ParseApprovalResultData finds no TAX and returns UNKNOWN_ERROR.
                byte[] tCode = new byte[2];               //거래코드                char(2)
                byte[] tTid = new byte[10];               //단말기번호             char(10)
                byte[] tHalbu = new byte[2];              //할부조회                char(2)
                byte[] tTamt = new byte[9];               //총승인금액             char(9)
                byte[] tOriDate = new byte[6];            //원거래일자             char(6)
                byte[] tOriAuthno = new byte[12];         //원승인번호             char(12)
                byte[] tTranSerial = new byte[12];        //거래일련번호           char(12)
                byte[] tIdno = new byte[33];              //주민사업자번호         char(33)

                byte[] tAmtFlag = new byte[3];            //금액처리구분            char(3)
                byte[] tTaxAmt = new byte[9];             //세금                   char(9)
                byte[] tSfeeAmt = new byte[9];            //봉사료                 char(9)
                byte[] tFreeAmt = new byte[9];            //면세금액               char(9)

                byte[] tFiller = new byte[100];           //FILLER 일단 ' '
                byte[] tPgflag = new byte[2];             //PG 데이타 유무          char(3)
                byte[] tPglen = new byte[3];              //PG 데이타 길이          char(3)
                byte[] tPgdata = new byte[500];           //PG Data

                byte[] rTranType = new byte[4];      //응답:거래종류
                byte[] rErrCode = new byte[4];       //응답:응답코드
                byte[] rCardno = new byte[18];       //응답:카드번호
                byte[] rHalbu = new byte[2];         //응답:할부개월수
                byte[] rTamt = new byte[9];          //응답:거래금액
                byte[] rTranDate = new byte[6];      //응답:거래일자
                byte[] rTranTime = new byte[6];      //응답:거래시간
                byte[] rAuthNo = new byte[12];       //응답:승인번호
                byte[] rMerNo = new byte[15];        //응답:가맹점번호
                byte[] rTranSerial = new byte[12];   //응답:거래고유번호
                byte[] rIssueCard = new byte[30];    //응답:발급사
                byte[] rPurchaseCard = new byte[30]; //응답:매입사
                byte[] rSignPath = new byte[50];     //응답:서명경로
                byte[] rMsg1 = new byte[100];        //응답:설명용 MSG1
                byte[] rMsg2 = new byte[100];        //응답:설명용 MSG2
                byte[] rMsg3 = new byte[100];        //응답:설명용 MSG3
                byte[] rMsg4 = new byte[100];        //응답:설명용 MSG4
                byte[] rFiller = new byte[102];      //응답:Filler
                byte[] rpgdata_len = new byte[3];    //응답:PG데이터길이
                byte[] rpgdata = new byte[500];      //응답:PG데이터

                // As in the approvals, -99 is replaced by the DLL result before it is read.
                int nRes = -99;

                // S1 marks a credit cancel. Installment, amount, date, approval number and tax
                // come from the stored PaymentDetail, so the cancel repeats the original values
                // instead of taking new caller input.
                tCode = Encoding.Default.GetBytes(_tcode_S1);
                tTid = Encoding.Default.GetBytes(sTid.PadLeft(tTid.Length));
                // APPROVAL_MONTH 3 gives "03", and APPROVAL_AMOUNT 15000 on the next line gives
                // "000015000".
                tHalbu = Encoding.Default.GetBytes(paymentDetail.APPROVAL_MONTH.ToString().PadLeft(tHalbu.Length, '0'));
                tTamt = Encoding.Default.GetBytes(paymentDetail.APPROVAL_AMOUNT.ToString().PadLeft(tTamt.Length, '0'));           //거래금액
                // Takes characters 2 to 7 of DEAL_DATE; a value shaped YYYYMMDDhhmmss, as
                // ParseApprovalResultData produces, becomes YYMMDD. DEAL_DATE must be at least 8
                // characters long, or Substring throws and the method returns UNKNOWN_ERROR.
                tOriDate = Encoding.Default.GetBytes(paymentDetail.DEAL_DATE.Substring(2, 6).PadLeft(tOriDate.Length));         //원거래일자
                // The original approval number is left-aligned and space-padded to 12, unlike the
                // right-aligned terminal id.
                tOriAuthno = Encoding.Default.GetBytes(paymentDetail.APPROVAL_NO.PadRight(tOriAuthno.Length));                   //원승인번호
                // A fresh HHmmss serial for the cancel request itself, built the same way as in
                // the approvals.
                tTranSerial = Encoding.Default.GetBytes(DateTime.Now.ToString("HHmmss").PadRight(tTranSerial.Length));  //거래일련번호
                tIdno = Encoding.Default.GetBytes("".PadLeft(tIdno.Length));
                tAmtFlag = Encoding.Default.GetBytes("".PadLeft(tAmtFlag.Length));
                tTaxAmt = Encoding.Default.GetBytes(paymentDetail.APPROVAL_TAX.ToString().PadLeft(tTaxAmt.Length, '0'));                                   //세금>=Max 를 '0'으로set
                tSfeeAmt = Encoding.Default.GetBytes("".PadLeft(tSfeeAmt.Length, '0'));
                tFreeAmt = Encoding.Default.GetBytes("".PadLeft(tFreeAmt.Length, '0'));//면세금액
                tFiller = Encoding.Default.GetBytes("".PadLeft(tFiller.Length));
                if (!string.IsNullOrEmpty(sBusinessNumber))
                {
                    // Same 10-byte copy at offset 23 as in the approvals, with the same
                    // requirement of at least 10 bytes.
                    Array.Copy(Encoding.Default.GetBytes(sBusinessNumber), 0, tFiller, 23, 10);
                }

                tPgflag = Encoding.Default.GetBytes("".PadLeft(tPgflag.Length));              //PG 데이타 유무(PG결제시 HEX값  02 EB=0x02 0xEB)
                tPglen = Encoding.Default.GetBytes("".PadLeft(tPglen.Length, '0'));                     //PG 데이타 길이(>= MAX 는 '0')Default
                tPgdata = Encoding.Default.GetBytes("".PadLeft(tPgdata.Length));

                {
                    /// 프로그램 시작시 최초 '1' 번만 호출
                    var iRes = KovanAuthPlusSetInit();
                    // The same init gate as the approvals, with the same strInMsg-only failure
                    // text.
                    if (iRes < 0)
                    {
                        strInMsg = "VPOS 초기화 호출 실패 하였습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_INIT_DEVICE_ERROR;
                    }

                    // Same argument order as every other call; only the request values differ from
                    // the approval.
                    nRes = KovanAuthPlus(tCode, tTid, tHalbu, tTamt, tOriDate, tOriAuthno, tTranSerial,
                        tIdno, tAmtFlag, tTaxAmt, tSfeeAmt, tFreeAmt, tFiller, tPgflag, tPglen, tPgdata,
                        rTranType, rErrCode, rCardno, rHalbu, rTamt, rTranDate, rTranTime, rAuthNo, rMerNo,
                        rTranSerial, rIssueCard, rPurchaseCard, rSignPath,
                        rMsg1, rMsg2, rMsg3, rMsg4, rFiller, rpgdata_len, rpgdata);

                    var sTranType = Encoding.Default.GetString(rTranType);
                    var sErrCode = Encoding.Default.GetString(rErrCode);
                    var sCardno = Encoding.Default.GetString(rCardno);
                    var sHalbu = Encoding.Default.GetString(rHalbu);
                    var sTamt = Encoding.Default.GetString(rTamt);
                    var sTranDate = Encoding.Default.GetString(rTranDate);
                    var sTranTime = Encoding.Default.GetString(rTranTime);
                    var sAuthNo = Encoding.Default.GetString(rAuthNo);
                    var sMerNo = Encoding.Default.GetString(rMerNo);
                    var sTranSerial = Encoding.Default.GetString(rTranSerial);
                    var sIssueCard = Encoding.Default.GetString(rIssueCard);
                    var sPurchaseCard = Encoding.Default.GetString(rPurchaseCard);
                    var sSignPath = Encoding.Default.GetString(rSignPath);
                    var sMsg1 = Encoding.Default.GetString(rMsg1);
                    var sMsg2 = Encoding.Default.GetString(rMsg2);
                    var sMsg3 = Encoding.Default.GetString(rMsg3);
                    var sMsg4 = Encoding.Default.GetString(rMsg4);
                    var sFiller = Encoding.Default.GetString(rFiller);
                    var sPgDataLen = Encoding.Default.GetString(rpgdata_len);
                    var sPgData = Encoding.Default.GetString(rpgdata);

                    // The response record is joined in the same order as in the approvals, so
                    // ParseCancelResultData reads it with the same widths.
                    var sb = new StringBuilder();
                    sb.Append(sTranType);
                    sb.Append(sErrCode);
                    sb.Append(sCardno);
                    sb.Append(sHalbu);
                    sb.Append(sTamt);
                    sb.Append(sTranDate);
                    sb.Append(sTranTime);
                    sb.Append(sAuthNo);
                    sb.Append(sMerNo);
                    sb.Append(sTranSerial);
                    sb.Append(sIssueCard);
                    sb.Append(sPurchaseCard);
                    sb.Append(sSignPath);
                    sb.Append(sMsg1);
                    sb.Append(sMsg2);
                    sb.Append(sMsg3);
                    sb.Append(sMsg4);
                    sb.Append(sFiller);
                    sb.Append(sPgDataLen);
                    sb.Append(sPgData);

                    strOutMsg = sb.ToString();

                    Log.Debug(strOutMsg);
                    // The log keeps the original approval number from PaymentDetail next to the
                    // approval number the DLL returned for the cancel.
                    Log.Debug($"승인번호 : {paymentDetail.APPROVAL_NO}");
                    Log.Debug($"승인취소번호 : {sAuthNo}");
                    Log.Debug($"세금 : {paymentDetail.APPROVAL_TAX}");
                    Log.Debug($"승인금액 : {sTamt}");
                    Log.Debug($"승인일시 : {paymentDetail.DEAL_DATE}");
                    Log.Debug($"취소일시 : {sTranDate}{sTranTime}");
                    Log.Debug($"발급사 : {sIssueCard}");
                    Log.Debug($"매입사 : {sPurchaseCard}");

                    // As in the approvals, success is decided by the response code alone, and a
                    // failure replaces the record in strOutMsg with readable text.
                    var eRes = convertErrcodeToPaymentReturn(nRes, sErrCode, sMsg1, sMsg2, sMsg3, sMsg4, out string Message);
                    if (eRes != ECOMMON_PAYMENT_RETURN.SUCCESS)
                    {
                        strOutMsg = Message;
                    }

                    return eRes;
                }
            }
            catch (Exception e)
            {
                // Covers a null PaymentDetail, a short DEAL_DATE and a null APPROVAL_NO as well as
                // DLL failures, all reported as UNKNOWN_ERROR.
                strOutMsg = e.Message;
                /// Log 출력 생략
            }

            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }
        #endregion





        #region 현금영수증 승인
        /**
         * @brief   현금영수증 승인
         * @param   iComPort             - Com Port
         * @param   strDeal_Separation  - 거래구분 (1:원거래 현금영수증요청, 2:원거래 현금IC, 3:미설치고객 현금영수증신청)
         * @param   strAmount             - 승인 금액
         * @param   strService          - 봉사료
         * @param   strTax                   - 세금
         * @param   bOutput_Display         - 화면 출력 여부
         * @param   bMulti_Dealer       - Multi Terminal 사용 여부
         * @param   strTerminal_No      - Multi Terminal 번호
         * @param   bOutput_Statement    - 전표 출력
         * @param   bTax_free               - 면세
         * @param   strInMsg             - IN data
         * @param   strOutMsg         - OUT data
         * @return
         */
        public static ECOMMON_PAYMENT_RETURN Approval_Cash(
            int iComPort,
            string strDeal_Separation,
            string strAmount,
            string strService,
            string strTax,
            bool bOutput_Display,
            bool bMulti_Dealer,
            string strTerminal_No,
            bool bOutput_Statement,
            bool bTax_free,
            ref string strInMsg,
            ref string strOutMsg)
        {
            // Cash receipts always keep tid_1 as the terminal id; unlike the card methods, no path
            // switches to tid_2.
            try
            {
                var sTid = common.Settings.Data.Payment.KOVAN_VPOS_VAN.tid_1;
                var sBusinessNumber = common.GlobalValue.ProfileData.user_store_reg_num;

                // With use_multi_business on, the branch re-reads the same store registration
                // number as the default, so its only effect is to fail early when that number is
                // empty.
                if (common.Settings.Data.Payment.KOVAN_VPOS_VAN.use_multi_business)
                {
                    sBusinessNumber = common.GlobalValue.ProfileData.user_store_reg_num;

                    if (string.IsNullOrEmpty(sBusinessNumber))
                    {
                        strOutMsg = "다중사업자 사업자번호가 없습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }
                }

                // The only terminal id check, because tid_1 is the only candidate here.
                if (string.IsNullOrEmpty(sTid))
                {
                    strOutMsg = "VAN TID 값이 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }


                /// 승인 요청 데이터 저장
                _approvalRequest = new ApprovalRequest() { tax = strTax, tid = sTid };

                // _approvalRequest, replaced just above, keeps tax and TID but no business number.
                // ParseApprovalResultData therefore adds no DEVICE_BUSINESS_NO for cash receipts,
                // even though the number is still sent in the filler.
                byte[] tCode = new byte[2];                             // 거래코드                 char(2)
                byte[] tTid = new byte[10];                             // 단말기 번호            char(10)
                byte[] tHalbu = new byte[2];                          // 할부조회            char(2)

                byte[] tTamt = new byte[9];                             // 총승인금액          char(9)
                byte[] tOriDate = new byte[6];                          // 원거래일자      char(6)
                byte[] tOriAuthno = new byte[12];                   // 원승인번호     char(12)
                byte[] tTranSerial = new byte[12];                    // 거래일련번호     char(12)
                byte[] tIdno = new byte[33];                            // 주민사업자번호 char(33)

                byte[] tAmtFlag = new byte[3];                          // 금액처리구분     char(3)
                byte[] tTaxAmt = new byte[9];                          // 세금     char(9)
                byte[] tSfeeAmt = new byte[9];                          // 봉사료 char(9)
                byte[] tFreeAmt = new byte[9];                          // 면세금액        char(9)

                byte[] tFiller = new byte[100];                         // FILLER 일단 ' '
                byte[] tPgflag = new byte[2];                            // PG 데이타 유무     char(3)
                byte[] tPglen = new byte[3];                             // PG 데이타 길이   char(3)
                byte[] tPgdata = new byte[500];                       // PG Data

                byte[] rTranType = new byte[4];     //응답:거래종류
                byte[] rErrCode = new byte[4];      //응답:응답코드
                byte[] rCardno = new byte[18];      //응답:카드번호
                byte[] rHalbu = new byte[2];        //응답:할부개월수
                byte[] rTamt = new byte[9];         //응답:거래금액
                byte[] rTranDate = new byte[6];     //응답:거래일자
                byte[] rTranTime = new byte[6];     //응답:거래시간
                byte[] rAuthNo = new byte[12];      //응답:승인번호
                byte[] rMerNo = new byte[15];       //응답:가맹점번호
                byte[] rTranSerial = new byte[12];  //응답:거래고유번호
                byte[] rIssueCard = new byte[30];   //응답:발급사
                byte[] rPurchaseCard = new byte[30];//응답:매입사
                byte[] rSignPath = new byte[50];    //응답:서명경로
                byte[] rMsg1 = new byte[100];       //응답:설명용 MSG1
                byte[] rMsg2 = new byte[100];       //응답:설명용 MSG2
                byte[] rMsg3 = new byte[100];       //응답:설명용 MSG3
                byte[] rMsg4 = new byte[100];       //응답:설명용 MSG4
                byte[] rFiller = new byte[102];     //응답:Filler
                byte[] rpgdata_len = new byte[3];   //응답:PG데이터길이
                byte[] rpgdata = new byte[500];     //응답:PG데이터

                int nRes = -99;

                // Set only for deal separation 3. It switches the 33-character id field from
                // spaces to a fixed literal.
                var bUncoveredCustomer = false;

                // 41 marks a cash-receipt approval. The installment field below carries the deal
                // kind instead of months.
                tCode = Encoding.Default.GetBytes(_tcode_41);
                tTid = Encoding.Default.GetBytes(sTid.PadLeft(tTid.Length));

                // strDeal_Separation is compared as text with "1", "2" and "3". "1" and "3" both
                // send 00 and "2" sends 01. Anything else, null or " 1" included, returns
                // INPUT_METHOD_PARAMETER before the DLL is called, but after _approvalRequest was
                // replaced.
                if (string.Compare(1.ToString(), strDeal_Separation) == 0)
                {
                    tHalbu = Encoding.Default.GetBytes(_halbu_cash_00.PadLeft(tHalbu.Length, '0'));                   //거래구분
                }
                else if (string.Compare(2.ToString(), strDeal_Separation) == 0)
                {
                    tHalbu = Encoding.Default.GetBytes(_halbu_cash_01.PadLeft(tHalbu.Length, '0'));                   //거래구분
                }
                else if (string.Compare(3.ToString(), strDeal_Separation) == 0)
                {
                    bUncoveredCustomer = true;
                    tHalbu = Encoding.Default.GetBytes(_halbu_cash_00.PadLeft(tHalbu.Length, '0'));                   //거래구분
                }
                else
                {
                    return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                }

                // Zero-padded to 9 digits exactly as in the card approval.
                tTamt = Encoding.Default.GetBytes(strAmount.PadLeft(tTamt.Length, '0'));

                tOriDate = Encoding.Default.GetBytes("".PadLeft(tOriDate.Length));
                tOriAuthno = Encoding.Default.GetBytes("".PadLeft(tOriAuthno.Length));
                tTranSerial = Encoding.Default.GetBytes(DateTime.Now.ToString("HHmmss").PadRight(tTranSerial.Length));
                // For separation 3 the fixed literal is left-aligned and padded with trailing
                // spaces to 33 characters; otherwise all 33 characters are spaces.
                tIdno = Encoding.Default.GetBytes((bUncoveredCustomer ? "0100001234" : "").PadRight(tIdno.Length));
                tAmtFlag = Encoding.Default.GetBytes("".PadLeft(tAmtFlag.Length));
                // A null strTax throws here and ends the call with UNKNOWN_ERROR.
                tTaxAmt = Encoding.Default.GetBytes(strTax.PadLeft(tTaxAmt.Length, '0'));
                tSfeeAmt = Encoding.Default.GetBytes("".PadLeft(tSfeeAmt.Length, '0'));
                tFreeAmt = Encoding.Default.GetBytes("".PadLeft(tFreeAmt.Length, '0'));

                tFiller = Encoding.Default.GetBytes("".PadLeft(tFiller.Length));
                // Here the business number is always the store registration number, so on either
                // route the filler carries it at offsets 23 through 32.
                if (!string.IsNullOrEmpty(sBusinessNumber))
                {
                    Array.Copy(Encoding.Default.GetBytes(sBusinessNumber), 0, tFiller, 23, 10);
                }

                tPgflag = Encoding.Default.GetBytes("".PadLeft(tPgflag.Length));
                tPglen = Encoding.Default.GetBytes("".PadLeft(tPglen.Length, '0'));
                tPgdata = Encoding.Default.GetBytes("".PadLeft(tPgdata.Length));

                {
                    /// 프로그램 시작시 최초 '1' 번만 호출
                    var iRes = KovanAuthPlusSetInit();
                    // Same init gate as the card methods.
                    if (iRes < 0)
                    {
                        strInMsg = "VPOS 초기화 호출 실패 하였습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_INIT_DEVICE_ERROR;
                    }

                    // The same KovanAuthPlus call as the card methods; only tcode, the installment
                    // field and the id field differ.
                    nRes = KovanAuthPlus(tCode, tTid, tHalbu, tTamt, tOriDate, tOriAuthno, tTranSerial,
                        tIdno, tAmtFlag, tTaxAmt, tSfeeAmt, tFreeAmt, tFiller, tPgflag, tPglen, tPgdata,
                        rTranType, rErrCode, rCardno, rHalbu, rTamt, rTranDate, rTranTime, rAuthNo, rMerNo,
                        rTranSerial, rIssueCard, rPurchaseCard, rSignPath,
                        rMsg1, rMsg2, rMsg3, rMsg4, rFiller, rpgdata_len, rpgdata);

                    var sTranType = Encoding.Default.GetString(rTranType);
                    var sErrCode = Encoding.Default.GetString(rErrCode);
                    var sCardno = Encoding.Default.GetString(rCardno);
                    var sHalbu = Encoding.Default.GetString(rHalbu);
                    var sTamt = Encoding.Default.GetString(rTamt);
                    var sTranDate = Encoding.Default.GetString(rTranDate);
                    var sTranTime = Encoding.Default.GetString(rTranTime);
                    var sAuthNo = Encoding.Default.GetString(rAuthNo);
                    var sMerNo = Encoding.Default.GetString(rMerNo);
                    var sTranSerial = Encoding.Default.GetString(rTranSerial);
                    var sIssueCard = Encoding.Default.GetString(rIssueCard);
                    var sPurchaseCard = Encoding.Default.GetString(rPurchaseCard);
                    var sSignPath = Encoding.Default.GetString(rSignPath);
                    var sMsg1 = Encoding.Default.GetString(rMsg1);
                    var sMsg2 = Encoding.Default.GetString(rMsg2);
                    var sMsg3 = Encoding.Default.GetString(rMsg3);
                    var sMsg4 = Encoding.Default.GetString(rMsg4);
                    var sFiller = Encoding.Default.GetString(rFiller);
                    var sPgDataLen = Encoding.Default.GetString(rpgdata_len);
                    var sPgData = Encoding.Default.GetString(rpgdata);

                    // The record layout is identical to the card approval, so the
                    // APPROVAL_RECEIPT_CASH branch can use the same widths.
                    var sb = new StringBuilder();
                    sb.Append(sTranType);
                    sb.Append(sErrCode);
                    sb.Append(sCardno);
                    sb.Append(sHalbu);
                    sb.Append(sTamt);
                    sb.Append(sTranDate);
                    sb.Append(sTranTime);
                    sb.Append(sAuthNo);
                    sb.Append(sMerNo);
                    sb.Append(sTranSerial);
                    sb.Append(sIssueCard);
                    sb.Append(sPurchaseCard);
                    sb.Append(sSignPath);
                    sb.Append(sMsg1);
                    sb.Append(sMsg2);
                    sb.Append(sMsg3);
                    sb.Append(sMsg4);
                    sb.Append(sFiller);
                    sb.Append(sPgDataLen);
                    sb.Append(sPgData);

                    strOutMsg = sb.ToString();

                    Log.Debug(strOutMsg);
                    Log.Debug($"승인번호 : {sAuthNo}");
                    Log.Debug($"세금 : {strTax}");
                    Log.Debug($"승인금액 : {sTamt}");
                    Log.Debug($"승인일시 : {sTranDate}{sTranTime}");
                    Log.Debug($"발급사 : {sIssueCard}");
                    Log.Debug($"매입사 : {sPurchaseCard}");

                    // Same rule: the response code decides success, and a failure replaces the
                    // record with readable text.
                    var eRes = convertErrcodeToPaymentReturn(nRes, sErrCode, sMsg1, sMsg2, sMsg3, sMsg4, out string Message);
                    if(eRes != ECOMMON_PAYMENT_RETURN.SUCCESS)
                    {
                        strOutMsg = Message;
                    }
                    return eRes;
                }
            }
            catch (Exception e)
            {
                strOutMsg = e.Message;
                /// Log 출력 생략
            }

            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }
        #endregion

        #region 현금영수증 취소
        /**
         * @brief   현금영수증 취소
         * @param   param               - 취소대상 정보
         * @param   iComPort                - Com Port
         * @param   eCancelReasonCode   - 취소사유코드
         * @param   bOutput_Display         - 화면 출력 여부
         * @param   bMulti_Dealer       - Multi Terminal 사용 여부
         * @param   strTerminal_No      - Multi Terminal 번호
         * @param   bOutput_Statement    - 전표 출력 
         * @param   strInMsg             - IN data
         * @param   strOutMsg         - OUT data
         * @return
         */
        public static ECOMMON_PAYMENT_RETURN Cancel_Cash(
            int iComPort,
            PaymentDetail paymentDetail,
            ECANCEL_REASON_CODE_CASH eCancelReasonCode,
            bool bOutput_Display,
            bool bMulti_Dealer,
            string strTerminal_No,
            bool bOutput_Statement,
            ref string strInMsg,
            ref string strOutMsg)
        {
            // The terminal id and business number are chosen exactly as in Approval_Cash, from
            // tid_1 and the store registration number.
            try
            {
                var sTid = common.Settings.Data.Payment.KOVAN_VPOS_VAN.tid_1;
                var sBusinessNumber = common.GlobalValue.ProfileData.user_store_reg_num;

                // As in Approval_Cash, the multi-business branch only re-reads the store number
                // and fails when it is empty.
                if (common.Settings.Data.Payment.KOVAN_VPOS_VAN.use_multi_business)
                {
                    sBusinessNumber = common.GlobalValue.ProfileData.user_store_reg_num;

                    if (string.IsNullOrEmpty(sBusinessNumber))
                    {
                        strOutMsg = "다중사업자 사업자번호가 없습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }
                }

                if (string.IsNullOrEmpty(sTid))
                {
                    strOutMsg = "VAN TID 값이 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }


                /// 승인 요청 데이터 리셋
                _approvalRequest = null;

                // _approvalRequest was cleared just above, so this cancel leaves nothing for a
                // later ParseApprovalResultData to read.
                byte[] tCode = new byte[2];               //거래코드                char(2)
                byte[] tTid = new byte[10];               //단말기번호             char(10)
                byte[] tHalbu = new byte[2];              //할부조회                char(2)
                byte[] tTamt = new byte[9];               //총승인금액             char(9)
                byte[] tOriDate = new byte[6];            //원거래일자             char(6)
                byte[] tOriAuthno = new byte[12];         //원승인번호             char(12)
                byte[] tTranSerial = new byte[12];        //거래일련번호           char(12)
                byte[] tIdno = new byte[33];              //주민사업자번호         char(33)

                byte[] tAmtFlag = new byte[3];            //금액처리구분            char(3)
                byte[] tTaxAmt = new byte[9];             //세금                   char(9)
                byte[] tSfeeAmt = new byte[9];            //봉사료                 char(9)
                byte[] tFreeAmt = new byte[9];            //면세금액               char(9)

                byte[] tFiller = new byte[100];           //FILLER 일단 ' '
                byte[] tPgflag = new byte[2];             //PG 데이타 유무          char(3)
                byte[] tPglen = new byte[3];              //PG 데이타 길이          char(3)
                byte[] tPgdata = new byte[500];           //PG Data

                byte[] rTranType = new byte[4];      //응답:거래종류
                byte[] rErrCode = new byte[4];       //응답:응답코드
                byte[] rCardno = new byte[18];       //응답:카드번호
                byte[] rHalbu = new byte[2];         //응답:할부개월수
                byte[] rTamt = new byte[9];          //응답:거래금액
                byte[] rTranDate = new byte[6];      //응답:거래일자
                byte[] rTranTime = new byte[6];      //응답:거래시간
                byte[] rAuthNo = new byte[12];       //응답:승인번호
                byte[] rMerNo = new byte[15];        //응답:가맹점번호
                byte[] rTranSerial = new byte[12];   //응답:거래고유번호
                byte[] rIssueCard = new byte[30];    //응답:발급사
                byte[] rPurchaseCard = new byte[30]; //응답:매입사
                byte[] rSignPath = new byte[50];     //응답:서명경로
                byte[] rMsg1 = new byte[100];        //응답:설명용 MSG1
                byte[] rMsg2 = new byte[100];        //응답:설명용 MSG2
                byte[] rMsg3 = new byte[100];        //응답:설명용 MSG3
                byte[] rMsg4 = new byte[100];        //응답:설명용 MSG4
                byte[] rFiller = new byte[102];      //응답:Filler
                byte[] rpgdata_len = new byte[3];    //응답:PG데이터길이
                byte[] rpgdata = new byte[500];      //응답:PG데이터

                int nRes = -99;

                var bUncoveredCustomer = false;

                // 42 marks a cash-receipt cancel.
                tCode = Encoding.Default.GetBytes(_tcode_42);
                tTid = Encoding.Default.GetBytes(sTid.PadLeft(tTid.Length));

                // The separation stored with the original payment selects the code: "1" sends 10,
                // "2" sends 11, and "3" sends 00 with the fixed id literal. Other values return
                // INPUT_METHOD_PARAMETER after _approvalRequest has already been cleared.
                if (string.Compare(1.ToString(), paymentDetail.APPROVAL_CASH_DEAL_SEPARATION) == 0)
                {
                    tHalbu = Encoding.Default.GetBytes(_halbu_cash_10.PadLeft(tHalbu.Length, '0'));                   //거래구분
                }
                else if (string.Compare(2.ToString(), paymentDetail.APPROVAL_CASH_DEAL_SEPARATION) == 0)
                {
                    tHalbu = Encoding.Default.GetBytes(_halbu_cash_11.PadLeft(tHalbu.Length, '0'));                   //거래구분
                }
                else if (string.Compare(3.ToString(), paymentDetail.APPROVAL_CASH_DEAL_SEPARATION) == 0)
                {
                    bUncoveredCustomer = true;
                    tHalbu = Encoding.Default.GetBytes(_halbu_cash_00.PadLeft(tHalbu.Length, '0'));                   //거래구분
                }
                else
                {
                    return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                }

                // Amount, original date, original approval number and tax come from PaymentDetail,
                // padded exactly as in Cancel_CreditCard, and carry the same DEAL_DATE length
                // requirement.
                tTamt = Encoding.Default.GetBytes(paymentDetail.APPROVAL_AMOUNT.ToString().PadLeft(tTamt.Length, '0'));
                tOriDate = Encoding.Default.GetBytes(paymentDetail.DEAL_DATE.Substring(2, 6).PadLeft(tOriDate.Length));
                tOriAuthno = Encoding.Default.GetBytes(paymentDetail.APPROVAL_NO.PadRight(tOriAuthno.Length));
                tTranSerial = Encoding.Default.GetBytes(DateTime.Now.ToString("HHmmss").PadRight(tTranSerial.Length));
                // Uses the same literal as the approval when the original separation was 3, so the
                // id field matches what Approval_Cash sent.
                tIdno = Encoding.Default.GetBytes((bUncoveredCustomer ? "0100001234" : "").PadRight(tIdno.Length));
                tAmtFlag = Encoding.Default.GetBytes("".PadLeft(tAmtFlag.Length));
                tTaxAmt = Encoding.Default.GetBytes(paymentDetail.APPROVAL_TAX.ToString().PadLeft(tTaxAmt.Length, '0'));                                   //세금>=Max 를 '0'으로set
                tSfeeAmt = Encoding.Default.GetBytes("".PadLeft(tSfeeAmt.Length, '0'));
                tFreeAmt = Encoding.Default.GetBytes("".PadLeft(tFreeAmt.Length, '0'));//면세금액
                tFiller = Encoding.Default.GetBytes("".PadLeft(tFiller.Length));
                if (!string.IsNullOrEmpty(sBusinessNumber))
                {
                    Array.Copy(Encoding.Default.GetBytes(sBusinessNumber), 0, tFiller, 23, 10);
                }

                tPgflag = Encoding.Default.GetBytes("".PadLeft(tPgflag.Length));              //PG 데이타 유무(PG결제시 HEX값  02 EB=0x02 0xEB)
                tPglen = Encoding.Default.GetBytes("".PadLeft(tPglen.Length, '0'));                     //PG 데이타 길이(>= MAX 는 '0')Default
                tPgdata = Encoding.Default.GetBytes("".PadLeft(tPgdata.Length));

                {
                    /// 프로그램 시작시 최초 '1' 번만 호출
                    var iRes = KovanAuthPlusSetInit();
                    // Same init gate as the other methods.
                    if (iRes < 0)
                    {
                        strInMsg = "VPOS 초기화 호출 실패 하였습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_INIT_DEVICE_ERROR;
                    }

                    // Only this method logs the outgoing request: the sixteen request fields are
                    // decoded back and joined in argument order. When every value fits its width,
                    // that gives 2+10+2+9+6+12+12+33+3+9+9+9+100+2+3+500 = 721 characters.
                    var sb = new StringBuilder();
                    sb.Append(Encoding.Default.GetString(tCode));
                    sb.Append(Encoding.Default.GetString(tTid));
                    sb.Append(Encoding.Default.GetString(tHalbu));
                    sb.Append(Encoding.Default.GetString(tTamt));
                    sb.Append(Encoding.Default.GetString(tOriDate));
                    sb.Append(Encoding.Default.GetString(tOriAuthno));
                    sb.Append(Encoding.Default.GetString(tTranSerial));
                    sb.Append(Encoding.Default.GetString(tIdno));
                    sb.Append(Encoding.Default.GetString(tAmtFlag));
                    sb.Append(Encoding.Default.GetString(tTaxAmt));
                    sb.Append(Encoding.Default.GetString(tSfeeAmt));
                    sb.Append(Encoding.Default.GetString(tFreeAmt));
                    sb.Append(Encoding.Default.GetString(tFiller));
                    sb.Append(Encoding.Default.GetString(tPgflag));
                    sb.Append(Encoding.Default.GetString(tPglen));
                    sb.Append(Encoding.Default.GetString(tPgdata));

                    Log.Debug($"KOVAN 현금영수증 취소 요청 : {sb.ToString()}");

                    // The request bytes just logged are the same arrays passed here, so the log
                    // shows exactly what the DLL received.
                    nRes = KovanAuthPlus(tCode, tTid, tHalbu, tTamt, tOriDate, tOriAuthno, tTranSerial,
                        tIdno, tAmtFlag, tTaxAmt, tSfeeAmt, tFreeAmt, tFiller, tPgflag, tPglen, tPgdata,
                        rTranType, rErrCode, rCardno, rHalbu, rTamt, rTranDate, rTranTime, rAuthNo, rMerNo,
                        rTranSerial, rIssueCard, rPurchaseCard, rSignPath,
                        rMsg1, rMsg2, rMsg3, rMsg4, rFiller, rpgdata_len, rpgdata);

                    var sTranType = Encoding.Default.GetString(rTranType);
                    var sErrCode = Encoding.Default.GetString(rErrCode);
                    var sCardno = Encoding.Default.GetString(rCardno);
                    var sHalbu = Encoding.Default.GetString(rHalbu);
                    var sTamt = Encoding.Default.GetString(rTamt);
                    var sTranDate = Encoding.Default.GetString(rTranDate);
                    var sTranTime = Encoding.Default.GetString(rTranTime);
                    var sAuthNo = Encoding.Default.GetString(rAuthNo);
                    var sMerNo = Encoding.Default.GetString(rMerNo);
                    var sTranSerial = Encoding.Default.GetString(rTranSerial);
                    var sIssueCard = Encoding.Default.GetString(rIssueCard);
                    var sPurchaseCard = Encoding.Default.GetString(rPurchaseCard);
                    var sSignPath = Encoding.Default.GetString(rSignPath);
                    var sMsg1 = Encoding.Default.GetString(rMsg1);
                    var sMsg2 = Encoding.Default.GetString(rMsg2);
                    var sMsg3 = Encoding.Default.GetString(rMsg3);
                    var sMsg4 = Encoding.Default.GetString(rMsg4);
                    var sFiller = Encoding.Default.GetString(rFiller);
                    var sPgDataLen = Encoding.Default.GetString(rpgdata_len);
                    var sPgData = Encoding.Default.GetString(rpgdata);

                    // sb is reused for the response record once the request has been logged.
                    sb = new StringBuilder();
                    sb.Append(sTranType);
                    sb.Append(sErrCode);
                    sb.Append(sCardno);
                    sb.Append(sHalbu);
                    sb.Append(sTamt);
                    sb.Append(sTranDate);
                    sb.Append(sTranTime);
                    sb.Append(sAuthNo);
                    sb.Append(sMerNo);
                    sb.Append(sTranSerial);
                    sb.Append(sIssueCard);
                    sb.Append(sPurchaseCard);
                    sb.Append(sSignPath);
                    sb.Append(sMsg1);
                    sb.Append(sMsg2);
                    sb.Append(sMsg3);
                    sb.Append(sMsg4);
                    sb.Append(sFiller);
                    sb.Append(sPgDataLen);
                    sb.Append(sPgData);

                    strOutMsg = sb.ToString();

                    Log.Debug(strOutMsg);
                    Log.Debug($"승인번호 : {paymentDetail.APPROVAL_NO}");
                    Log.Debug($"승인취소번호 : {sAuthNo}");
                    Log.Debug($"세금 : {paymentDetail.APPROVAL_TAX}");
                    Log.Debug($"승인금액 : {sTamt}");
                    Log.Debug($"승인일시 : {paymentDetail.DEAL_DATE}");
                    Log.Debug($"취소일시 : {sTranDate}{sTranTime}");
                    Log.Debug($"발급사 : {sIssueCard}");
                    Log.Debug($"매입사 : {sPurchaseCard}");

                    // Same success rule and failure-text replacement as every other method.
                    var eRes = convertErrcodeToPaymentReturn(nRes, sErrCode, sMsg1, sMsg2, sMsg3, sMsg4, out string Message);
                    if (eRes != ECOMMON_PAYMENT_RETURN.SUCCESS)
                    {
                        strOutMsg = Message;
                    }

                    return eRes;
                }
            }
            catch (Exception e)
            {
                strOutMsg = e.Message;
                /// Log 출력 생략
            }

            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }
        #endregion


        #region 실제 IC 승인
        /**
         * @brief  실제 IC 승인
         * @param   iComPort             - Com Port
         * @param   strAmount             - 승인 금액
         * @param   strService          - 봉사료
         * @param   strTax                   - 세금
         * @param   bOutput_Display         - 화면 출력 여부
         * @param   bMulti_Dealer       - Multi Terminal 사용 여부
         * @param   strTerminal_No      - Multi Terminal 번호
         * @param   bOutput_Statement    - 전표 출력 
         * @param   bTax_free               - 면세
         * @param   strInMsg             - IN data
         * @param   strOutMsg         - OUT data
         * @return
         */
        public static ECOMMON_PAYMENT_RETURN Approval_ICCard(
            int iComPort,
            string strAmount,
            string strService,
            string strTax,
            bool bOutput_Display,
            bool bMulti_Dealer,
            string strTerminal_No,
            bool bOutput_Statement,
            bool bTax_free,
            ref string strInMsg,
            ref string strOutMsg)
        {
            // IC approval follows the card approval's validation structure but takes no parameter
            // object to opt out of multi-business.
            try
            {
                var sTid = common.Settings.Data.Payment.KOVAN_VPOS_VAN.tid_1;
                // Starts with no business number. On the default route the filler therefore stays
                // all spaces, unlike Approval_CreditCard, which sends the store number.
                var sBusinessNumber = string.Empty;

                // With use_multi_business on, this always switches to tid_2 and the PG business
                // number; both must be present.
                if (common.Settings.Data.Payment.KOVAN_VPOS_VAN.use_multi_business)
                {
                    sTid = common.Settings.Data.Payment.KOVAN_VPOS_VAN.tid_2;
                    sBusinessNumber = getPGBusinessNumber();

                    if (string.IsNullOrEmpty(sTid))
                    {
                        strOutMsg = "오프PG TID 값이 없습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }

                    if (string.IsNullOrEmpty(sBusinessNumber))
                    {
                        strOutMsg = "다중사업자 사업자번호가 없습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }
                }

                if (string.IsNullOrEmpty(sTid))
                {
                    strOutMsg = "VAN TID 값이 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }


                /// 승인 요청 데이터 저장
                _approvalRequest = new ApprovalRequest() { tax = strTax, tid = sTid };

                // _approvalRequest, replaced just above, keeps tax and TID but no business number
                // even on the multi-business route, so ParseApprovalResultData adds no
                // DEVICE_BUSINESS_NO for IC approvals.
                byte[] tCode = new byte[2];                             // 거래코드                 char(2)
                byte[] tTid = new byte[10];                             // 단말기 번호            char(10)
                byte[] tHalbu = new byte[2];                          // 할부조회            char(2)

                byte[] tTamt = new byte[9];                             // 총승인금액          char(9)
                byte[] tOriDate = new byte[6];                          // 원거래일자      char(6)
                byte[] tOriAuthno = new byte[12];                   // 원승인번호     char(12)
                byte[] tTranSerial = new byte[12];                    // 거래일련번호     char(12)
                byte[] tIdno = new byte[33];                            // 주민사업자번호 char(33)

                byte[] tAmtFlag = new byte[3];                          // 금액처리구분     char(3)
                byte[] tTaxAmt = new byte[9];                          // 세금     char(9)
                byte[] tSfeeAmt = new byte[9];                          // 봉사료 char(9)
                byte[] tFreeAmt = new byte[9];                          // 면세금액        char(9)

                byte[] tFiller = new byte[100];                         // FILLER 일단 ' '
                byte[] tPgflag = new byte[2];                            // PG 데이타 유무     char(3)
                byte[] tPglen = new byte[3];                             // PG 데이타 길이   char(3)
                byte[] tPgdata = new byte[500];                       // PG Data

                byte[] rTranType = new byte[4];     //응답:거래종류
                byte[] rErrCode = new byte[4];      //응답:응답코드
                byte[] rCardno = new byte[18];      //응답:카드번호
                byte[] rHalbu = new byte[2];        //응답:할부개월수
                byte[] rTamt = new byte[9];         //응답:거래금액
                byte[] rTranDate = new byte[6];     //응답:거래일자
                byte[] rTranTime = new byte[6];     //응답:거래시간
                byte[] rAuthNo = new byte[12];      //응답:승인번호
                byte[] rMerNo = new byte[15];       //응답:가맹점번호
                byte[] rTranSerial = new byte[12];  //응답:거래고유번호
                byte[] rIssueCard = new byte[30];   //응답:발급사
                byte[] rPurchaseCard = new byte[30];//응답:매입사
                byte[] rSignPath = new byte[50];    //응답:서명경로
                byte[] rMsg1 = new byte[100];       //응답:설명용 MSG1
                byte[] rMsg2 = new byte[100];       //응답:설명용 MSG2
                byte[] rMsg3 = new byte[100];       //응답:설명용 MSG3
                byte[] rMsg4 = new byte[100];       //응답:설명용 MSG4
                byte[] rFiller = new byte[102];     //응답:Filler
                byte[] rpgdata_len = new byte[3];   //응답:PG데이터길이
                byte[] rpgdata = new byte[500];     //응답:PG데이터

                int nRes = -99;

                // C0 with installment code 00, because the IC approval takes no month argument.
                tCode = Encoding.Default.GetBytes(_tcode_C0);
                tTid = Encoding.Default.GetBytes(sTid.PadLeft(tTid.Length));
                tHalbu = Encoding.Default.GetBytes(_halbu_cash_00.PadLeft(tHalbu.Length, '0'));
                // Same 9-digit zero padding as the other approvals.
                tTamt = Encoding.Default.GetBytes(strAmount.PadLeft(tTamt.Length, '0'));
                tOriDate = Encoding.Default.GetBytes("".PadLeft(tOriDate.Length));
                tOriAuthno = Encoding.Default.GetBytes("".PadLeft(tOriAuthno.Length));
                tTranSerial = Encoding.Default.GetBytes(DateTime.Now.ToString("HHmmss").PadRight(tTranSerial.Length));
                tIdno = Encoding.Default.GetBytes("".PadLeft(tIdno.Length));
                tAmtFlag = Encoding.Default.GetBytes("".PadLeft(tAmtFlag.Length));
                // A null strTax throws here, after _approvalRequest has already been replaced.
                tTaxAmt = Encoding.Default.GetBytes(strTax.PadLeft(tTaxAmt.Length, '0'));
                tSfeeAmt = Encoding.Default.GetBytes("".PadLeft(tSfeeAmt.Length, '0'));
                tFreeAmt = Encoding.Default.GetBytes("".PadLeft(tFreeAmt.Length, '0'));

                tFiller = Encoding.Default.GetBytes("".PadLeft(tFiller.Length));
                // Non-empty only on the multi-business route, where getPGBusinessNumber supplied
                // the number.
                if (!string.IsNullOrEmpty(sBusinessNumber))
                {
                    Array.Copy(Encoding.Default.GetBytes(sBusinessNumber), 0, tFiller, 23, 10);
                }

                tPgflag = Encoding.Default.GetBytes("".PadLeft(tPgflag.Length));
                tPglen = Encoding.Default.GetBytes("".PadLeft(tPglen.Length, '0'));
                tPgdata = Encoding.Default.GetBytes("".PadLeft(tPgdata.Length));

                {
                    /// 프로그램 시작시 최초 '1' 번만 호출
                    var iRes = KovanAuthPlusSetInit();
                    // Same init gate as the other methods.
                    if (iRes < 0)
                    {
                        strInMsg = "VPOS 초기화 호출 실패 하였습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_INIT_DEVICE_ERROR;
                    }

                    // Same call and argument order; the response is parsed by the APPROVAL_IC_CARD
                    // branch.
                    nRes = KovanAuthPlus(tCode, tTid, tHalbu, tTamt, tOriDate, tOriAuthno, tTranSerial,
                        tIdno, tAmtFlag, tTaxAmt, tSfeeAmt, tFreeAmt, tFiller, tPgflag, tPglen, tPgdata,
                        rTranType, rErrCode, rCardno, rHalbu, rTamt, rTranDate, rTranTime, rAuthNo, rMerNo,
                        rTranSerial, rIssueCard, rPurchaseCard, rSignPath,
                        rMsg1, rMsg2, rMsg3, rMsg4, rFiller, rpgdata_len, rpgdata);

                    var sTranType = Encoding.Default.GetString(rTranType);
                    var sErrCode = Encoding.Default.GetString(rErrCode);
                    var sCardno = Encoding.Default.GetString(rCardno);
                    var sHalbu = Encoding.Default.GetString(rHalbu);
                    var sTamt = Encoding.Default.GetString(rTamt);
                    var sTranDate = Encoding.Default.GetString(rTranDate);
                    var sTranTime = Encoding.Default.GetString(rTranTime);
                    var sAuthNo = Encoding.Default.GetString(rAuthNo);
                    var sMerNo = Encoding.Default.GetString(rMerNo);
                    var sTranSerial = Encoding.Default.GetString(rTranSerial);
                    var sIssueCard = Encoding.Default.GetString(rIssueCard);
                    var sPurchaseCard = Encoding.Default.GetString(rPurchaseCard);
                    var sSignPath = Encoding.Default.GetString(rSignPath);
                    var sMsg1 = Encoding.Default.GetString(rMsg1);
                    var sMsg2 = Encoding.Default.GetString(rMsg2);
                    var sMsg3 = Encoding.Default.GetString(rMsg3);
                    var sMsg4 = Encoding.Default.GetString(rMsg4);
                    var sFiller = Encoding.Default.GetString(rFiller);
                    var sPgDataLen = Encoding.Default.GetString(rpgdata_len);
                    var sPgData = Encoding.Default.GetString(rpgdata);

                    // The joined record keeps the common layout, so the IC branches of both parse
                    // methods use the shared widths.
                    var sb = new StringBuilder();
                    sb.Append(sTranType);
                    sb.Append(sErrCode);
                    sb.Append(sCardno);
                    sb.Append(sHalbu);
                    sb.Append(sTamt);
                    sb.Append(sTranDate);
                    sb.Append(sTranTime);
                    sb.Append(sAuthNo);
                    sb.Append(sMerNo);
                    sb.Append(sTranSerial);
                    sb.Append(sIssueCard);
                    sb.Append(sPurchaseCard);
                    sb.Append(sSignPath);
                    sb.Append(sMsg1);
                    sb.Append(sMsg2);
                    sb.Append(sMsg3);
                    sb.Append(sMsg4);
                    sb.Append(sFiller);
                    sb.Append(sPgDataLen);
                    sb.Append(sPgData);

                    strOutMsg = sb.ToString();

                    Log.Debug(strOutMsg);

                    Log.Debug($"승인번호 : {sAuthNo}");
                    Log.Debug($"세금 : {strTax}");
                    Log.Debug($"승인금액 : {sTamt}");
                    Log.Debug($"승인일시 : {sTranDate}{sTranTime}");
                    Log.Debug($"발급사 : {sIssueCard}");
                    Log.Debug($"매입사 : {sPurchaseCard}");

                    // Same success rule and failure-text replacement as the other methods.
                    var eRes = convertErrcodeToPaymentReturn(nRes, sErrCode, sMsg1, sMsg2, sMsg3, sMsg4, out string Message);
                    if (eRes != ECOMMON_PAYMENT_RETURN.SUCCESS)
                    {
                        strOutMsg = Message;
                    }

                    return eRes;
                }
            }
            catch (Exception e)
            {
                strOutMsg = e.Message;
                /// Log 출력 생략
            }


            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }
        #endregion

        #region 실제 IC 취소
        /**
         * @brief   실제 IC 취소
         * @param   param               - 취소대상 정보
         * @param   iComPort                - Com Port
         * @param   bOutput_Display         - 화면 출력 여부
         * @param   bMulti_Dealer       - Multi Terminal 사용 여부
         * @param   strTerminal_No      - Multi Terminal 번호
         * @param   bOutput_Statement    - 전표 출력 
         * @param   strInMsg             - IN data
         * @param   strOutMsg         - OUT data
         * @return
         */
        public static ECOMMON_PAYMENT_RETURN Cancel_ICCard(
            int iComPort,
            PaymentDetail paymentDetail,
            bool bOutput_Display,
            bool bMulti_Dealer,
            string strTerminal_No,
            bool bOutput_Statement,
            ref string strInMsg,
            ref string strOutMsg)
        {
            // Mirrors Approval_ICCard's routing: the terminal id and business number come from
            // current settings and not from PaymentDetail.
            try
            {
                var sTid = common.Settings.Data.Payment.KOVAN_VPOS_VAN.tid_1;
                // Empty on the default route, so the cancel sends a blank business field just as
                // the default IC approval does.
                var sBusinessNumber = string.Empty;

                // The route follows the present value of use_multi_business, not the route the
                // original approval took.
                if (common.Settings.Data.Payment.KOVAN_VPOS_VAN.use_multi_business)
                {
                    sTid = common.Settings.Data.Payment.KOVAN_VPOS_VAN.tid_2;
                    sBusinessNumber = getPGBusinessNumber();

                    if (string.IsNullOrEmpty(sTid))
                    {
                        strOutMsg = "오프PG TID 값이 없습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }

                    if (string.IsNullOrEmpty(sBusinessNumber))
                    {
                        strOutMsg = "다중사업자 사업자번호가 없습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }
                }

                if (string.IsNullOrEmpty(sTid))
                {
                    strOutMsg = "VAN TID 값이 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }


                /// 승인 요청 데이터 리셋
                _approvalRequest = null;


                byte[] tCode = new byte[2];               //거래코드                char(2)
                byte[] tTid = new byte[10];               //단말기번호             char(10)
                byte[] tHalbu = new byte[2];              //할부조회                char(2)
                byte[] tTamt = new byte[9];               //총승인금액             char(9)
                byte[] tOriDate = new byte[6];            //원거래일자             char(6)
                byte[] tOriAuthno = new byte[12];         //원승인번호             char(12)
                byte[] tTranSerial = new byte[12];        //거래일련번호           char(12)
                byte[] tIdno = new byte[33];              //주민사업자번호         char(33)

                byte[] tAmtFlag = new byte[3];            //금액처리구분            char(3)
                byte[] tTaxAmt = new byte[9];             //세금                   char(9)
                byte[] tSfeeAmt = new byte[9];            //봉사료                 char(9)
                byte[] tFreeAmt = new byte[9];            //면세금액               char(9)

                byte[] tFiller = new byte[100];           //FILLER 일단 ' '
                byte[] tPgflag = new byte[2];             //PG 데이타 유무          char(3)
                byte[] tPglen = new byte[3];              //PG 데이타 길이          char(3)
                byte[] tPgdata = new byte[500];           //PG Data

                byte[] rTranType = new byte[4];      //응답:거래종류
                byte[] rErrCode = new byte[4];       //응답:응답코드
                byte[] rCardno = new byte[18];       //응답:카드번호
                byte[] rHalbu = new byte[2];         //응답:할부개월수
                byte[] rTamt = new byte[9];          //응답:거래금액
                byte[] rTranDate = new byte[6];      //응답:거래일자
                byte[] rTranTime = new byte[6];      //응답:거래시간
                byte[] rAuthNo = new byte[12];       //응답:승인번호
                byte[] rMerNo = new byte[15];        //응답:가맹점번호
                byte[] rTranSerial = new byte[12];   //응답:거래고유번호
                byte[] rIssueCard = new byte[30];    //응답:발급사
                byte[] rPurchaseCard = new byte[30]; //응답:매입사
                byte[] rSignPath = new byte[50];     //응답:서명경로
                byte[] rMsg1 = new byte[100];        //응답:설명용 MSG1
                byte[] rMsg2 = new byte[100];        //응답:설명용 MSG2
                byte[] rMsg3 = new byte[100];        //응답:설명용 MSG3
                byte[] rMsg4 = new byte[100];        //응답:설명용 MSG4
                byte[] rFiller = new byte[102];      //응답:Filler
                byte[] rpgdata_len = new byte[3];    //응답:PG데이터길이
                byte[] rpgdata = new byte[500];      //응답:PG데이터

                int nRes = -99;

                // C1 marks the IC cancel. Its month, amount, date, approval number and tax are
                // copied from PaymentDetail as in Cancel_CreditCard, with the same DEAL_DATE
                // length requirement.
                tCode = Encoding.Default.GetBytes(_tcode_C1);
                tTid = Encoding.Default.GetBytes(sTid.PadLeft(tTid.Length));
                tHalbu = Encoding.Default.GetBytes(paymentDetail.APPROVAL_MONTH.ToString().PadLeft(tHalbu.Length, '0'));
                tTamt = Encoding.Default.GetBytes(paymentDetail.APPROVAL_AMOUNT.ToString().PadLeft(tTamt.Length, '0'));           //거래금액
                tOriDate = Encoding.Default.GetBytes(paymentDetail.DEAL_DATE.Substring(2, 6).PadLeft(tOriDate.Length));         //원거래일자
                tOriAuthno = Encoding.Default.GetBytes(paymentDetail.APPROVAL_NO.PadRight(tOriAuthno.Length));                   //원승인번호
                tTranSerial = Encoding.Default.GetBytes(DateTime.Now.ToString("HHmmss").PadRight(tTranSerial.Length));  //거래일련번호
                tIdno = Encoding.Default.GetBytes("".PadLeft(tIdno.Length));
                tAmtFlag = Encoding.Default.GetBytes("".PadLeft(tAmtFlag.Length));
                tTaxAmt = Encoding.Default.GetBytes(paymentDetail.APPROVAL_TAX.ToString().PadLeft(tTaxAmt.Length, '0'));                                   //세금>=Max 를 '0'으로set
                tSfeeAmt = Encoding.Default.GetBytes("".PadLeft(tSfeeAmt.Length, '0'));
                tFreeAmt = Encoding.Default.GetBytes("".PadLeft(tFreeAmt.Length, '0'));//면세금액
                tFiller = Encoding.Default.GetBytes("".PadLeft(tFiller.Length));
                if (!string.IsNullOrEmpty(sBusinessNumber))
                {
                    Array.Copy(Encoding.Default.GetBytes(sBusinessNumber), 0, tFiller, 23, 10);
                }

                tPgflag = Encoding.Default.GetBytes("".PadLeft(tPgflag.Length));              //PG 데이타 유무(PG결제시 HEX값  02 EB=0x02 0xEB)
                tPglen = Encoding.Default.GetBytes("".PadLeft(tPglen.Length, '0'));                     //PG 데이타 길이(>= MAX 는 '0')Default
                tPgdata = Encoding.Default.GetBytes("".PadLeft(tPgdata.Length));

                {
                    /// 프로그램 시작시 최초 '1' 번만 호출
                    var iRes = KovanAuthPlusSetInit();
                    // Same init gate as the other methods.
                    if (iRes < 0)
                    {
                        strInMsg = "VPOS 초기화 호출 실패 하였습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_INIT_DEVICE_ERROR;
                    }

                    // Same call as every other method; the cancel response is read by the
                    // APPROVAL_IC_CARD branch of ParseCancelResultData.
                    nRes = KovanAuthPlus(tCode, tTid, tHalbu, tTamt, tOriDate, tOriAuthno, tTranSerial,
                        tIdno, tAmtFlag, tTaxAmt, tSfeeAmt, tFreeAmt, tFiller, tPgflag, tPglen, tPgdata,
                        rTranType, rErrCode, rCardno, rHalbu, rTamt, rTranDate, rTranTime, rAuthNo, rMerNo,
                        rTranSerial, rIssueCard, rPurchaseCard, rSignPath,
                        rMsg1, rMsg2, rMsg3, rMsg4, rFiller, rpgdata_len, rpgdata);

                    var sTranType = Encoding.Default.GetString(rTranType);
                    var sErrCode = Encoding.Default.GetString(rErrCode);
                    var sCardno = Encoding.Default.GetString(rCardno);
                    var sHalbu = Encoding.Default.GetString(rHalbu);
                    var sTamt = Encoding.Default.GetString(rTamt);
                    var sTranDate = Encoding.Default.GetString(rTranDate);
                    var sTranTime = Encoding.Default.GetString(rTranTime);
                    var sAuthNo = Encoding.Default.GetString(rAuthNo);
                    var sMerNo = Encoding.Default.GetString(rMerNo);
                    var sTranSerial = Encoding.Default.GetString(rTranSerial);
                    var sIssueCard = Encoding.Default.GetString(rIssueCard);
                    var sPurchaseCard = Encoding.Default.GetString(rPurchaseCard);
                    var sSignPath = Encoding.Default.GetString(rSignPath);
                    var sMsg1 = Encoding.Default.GetString(rMsg1);
                    var sMsg2 = Encoding.Default.GetString(rMsg2);
                    var sMsg3 = Encoding.Default.GetString(rMsg3);
                    var sMsg4 = Encoding.Default.GetString(rMsg4);
                    var sFiller = Encoding.Default.GetString(rFiller);
                    var sPgDataLen = Encoding.Default.GetString(rpgdata_len);
                    var sPgData = Encoding.Default.GetString(rpgdata);

                    var sb = new StringBuilder();
                    sb.Append(sTranType);
                    sb.Append(sErrCode);
                    sb.Append(sCardno);
                    sb.Append(sHalbu);
                    sb.Append(sTamt);
                    sb.Append(sTranDate);
                    sb.Append(sTranTime);
                    sb.Append(sAuthNo);
                    sb.Append(sMerNo);
                    sb.Append(sTranSerial);
                    sb.Append(sIssueCard);
                    sb.Append(sPurchaseCard);
                    sb.Append(sSignPath);
                    sb.Append(sMsg1);
                    sb.Append(sMsg2);
                    sb.Append(sMsg3);
                    sb.Append(sMsg4);
                    sb.Append(sFiller);
                    sb.Append(sPgDataLen);
                    sb.Append(sPgData);

                    strOutMsg = sb.ToString();

                    Log.Debug(strOutMsg);
                    Log.Debug($"승인번호 : {paymentDetail.APPROVAL_NO}");
                    Log.Debug($"승인취소번호 : {sAuthNo}");
                    Log.Debug($"세금 : {paymentDetail.APPROVAL_TAX}");
                    Log.Debug($"승인금액 : {sTamt}");
                    Log.Debug($"승인일시 : {paymentDetail.DEAL_DATE}");
                    Log.Debug($"취소일시 : {sTranDate}{sTranTime}");
                    Log.Debug($"발급사 : {sIssueCard}");
                    Log.Debug($"매입사 : {sPurchaseCard}");

                    // Same success rule and failure-text replacement as the other methods.
                    var eRes = convertErrcodeToPaymentReturn(nRes, sErrCode, sMsg1, sMsg2, sMsg3, sMsg4, out string Message);
                    if (eRes != ECOMMON_PAYMENT_RETURN.SUCCESS)
                    {
                        strOutMsg = Message;
                    }

                    return eRes;
                }
            }
            catch (Exception e)
            {
                strOutMsg = e.Message;
                /// Log 출력 생략
            }

            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }
        #endregion





        /// <summary>
        /// Always true, because it returns the compile-time constant _availableSimplePayment.
        /// </summary>
        public static bool AvailableSimplePayment => _availableSimplePayment;

        /// <summary>
        /// Built once when the type is initialized from a display text and two SimplePaymentService
        /// entries taken from CPaymentStatic, then exposed read-only through SimplePaymentProperty.
        /// </summary>
        private static readonly SimplPaymentPropertyData _simplePaymentProperty
            = new SimplPaymentPropertyData("카카오페이/제로페이 결제 가능합니다.", new List<SimplePaymentService>() { CPaymentStatic.SimplePaymentKakaoPay, CPaymentStatic.SimplePaymentZeropay });

        public static SimplPaymentPropertyData SimplePaymentProperty => _simplePaymentProperty;

        #region 간편결제 승인요청
        /// <summary>
        /// 25.03.18
        /// QZQ1 요청
        /// </summary>
        /// <param name="iComPort"></param>
        /// <param name="strAmount"></param>
        /// <param name="strMonth"></param>
        /// <param name="strService"></param>
        /// <param name="strTax"></param>
        /// <param name="bOutput_Display"></param>
        /// <param name="bMulti_Dealer"></param>
        /// <param name="strTerminal_No"></param>
        /// <param name="bOutput_Statement"></param>
        /// <param name="bTax_free"></param>
        /// <param name="strInMsg"></param>
        /// <param name="strOutMsg"></param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Approval_SimplePayment(
            int iComPort,
            string strAmount,
            string strMonth,
            string strService,
            string strTax,
            bool bOutput_Display,
            bool bMulti_Dealer,
            string strTerminal_No,
            bool bOutput_Statement,
            bool bTax_free,
            SimplePaymentApprovalParam param,
            ref string strInMsg,
            ref string strOutMsg)
        {
            // Simple payment uses only the default route and has no multi-business branch; the
            // only optional input is the calling-interface string in Param1.
            try
            {
                // tid_1 and the store registration number, with use_multi_business not consulted.
                var sTid = common.Settings.Data.Payment.KOVAN_VPOS_VAN.tid_1;
                var sBusinessNumber = common.GlobalValue.ProfileData.user_store_reg_num;

                // Param1 is taken only when it is a string, because as turns any other type into
                // null. A non-empty string is forwarded to the DLL before the approval, while null
                // or empty skips that step without error.
                var sCallingInterface = param?.Param1 == null ? null : param.Param1 as string;
                var isCallingInterface = (sCallingInterface?.Length ?? 0) > 0;

                if (string.IsNullOrEmpty(sTid))
                {
                    strOutMsg = "VAN TID 값이 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }


                /// 승인 요청 데이터 저장
                _approvalRequest = new ApprovalRequest() { tax = strTax, tid = sTid, business_no = sBusinessNumber };

                byte[] tCode = new byte[2];                             // 거래코드                 char(2)
                byte[] tTid = new byte[10];                             // 단말기 번호            char(10)
                byte[] tHalbu = new byte[2];                          // 할부조회            char(2)

                byte[] tTamt = new byte[9];                             // 총승인금액          char(9)
                byte[] tOriDate = new byte[6];                          // 원거래일자      char(6)
                byte[] tOriAuthno = new byte[12];                   // 원승인번호     char(12)
                byte[] tTranSerial = new byte[12];                    // 거래일련번호     char(12)
                byte[] tIdno = new byte[33];                            // 주민사업자번호 char(33)

                byte[] tAmtFlag = new byte[3];                          // 금액처리구분     char(3)
                byte[] tTaxAmt = new byte[9];                          // 세금     char(9)
                byte[] tSfeeAmt = new byte[9];                          // 봉사료 char(9)
                byte[] tFreeAmt = new byte[9];                          // 면세금액        char(9)

                byte[] tFiller = new byte[100];                         // FILLER 일단 ' '
                byte[] tPgflag = new byte[2];                            // PG 데이타 유무     char(3)
                byte[] tPglen = new byte[3];                             // PG 데이타 길이   char(3)
                byte[] tPgdata = new byte[500];                       // PG Data

                byte[] rTranType = new byte[4];     //응답:거래종류
                byte[] rErrCode = new byte[4];      //응답:응답코드
                byte[] rCardno = new byte[18];      //응답:카드번호
                byte[] rHalbu = new byte[2];        //응답:할부개월수
                byte[] rTamt = new byte[9];         //응답:거래금액
                byte[] rTranDate = new byte[6];     //응답:거래일자
                byte[] rTranTime = new byte[6];     //응답:거래시간
                byte[] rAuthNo = new byte[12];      //응답:승인번호
                byte[] rMerNo = new byte[15];       //응답:가맹점번호
                byte[] rTranSerial = new byte[12];  //응답:거래고유번호
                byte[] rIssueCard = new byte[30];   //응답:발급사
                byte[] rPurchaseCard = new byte[30];//응답:매입사
                byte[] rSignPath = new byte[50];    //응답:서명경로
                byte[] rMsg1 = new byte[100];       //응답:설명용 MSG1
                byte[] rMsg2 = new byte[100];       //응답:설명용 MSG2
                byte[] rMsg3 = new byte[100];       //응답:설명용 MSG3
                byte[] rMsg4 = new byte[100];       //응답:설명용 MSG4
                byte[] rFiller = new byte[102];     //응답:Filler
                byte[] rpgdata_len = new byte[3];   //응답:PG데이터길이
                byte[] rpgdata = new byte[500];     //응답:PG데이터

                int nRes = -99;

                // Q0 request. Apart from tcode it matches the credit approval, including
                // zero-padded installment months from strMonth.
                tCode = Encoding.Default.GetBytes(_tcode_Q0);
                tTid = Encoding.Default.GetBytes(sTid.PadLeft(tTid.Length));
                tHalbu = Encoding.Default.GetBytes(strMonth.PadLeft(tHalbu.Length, '0'));
                tTamt = Encoding.Default.GetBytes(strAmount.PadLeft(tTamt.Length, '0'));
                tOriDate = Encoding.Default.GetBytes("".PadLeft(tOriDate.Length));
                tOriAuthno = Encoding.Default.GetBytes("".PadLeft(tOriAuthno.Length));
                tTranSerial = Encoding.Default.GetBytes(DateTime.Now.ToString("HHmmss").PadRight(tTranSerial.Length));
                tIdno = Encoding.Default.GetBytes("".PadLeft(tIdno.Length));
                tAmtFlag = Encoding.Default.GetBytes("".PadLeft(tAmtFlag.Length));
                tTaxAmt = Encoding.Default.GetBytes(strTax.PadLeft(tTaxAmt.Length, '0'));
                tSfeeAmt = Encoding.Default.GetBytes("".PadLeft(tSfeeAmt.Length, '0'));
                tFreeAmt = Encoding.Default.GetBytes("".PadLeft(tFreeAmt.Length, '0'));

                tFiller = Encoding.Default.GetBytes("".PadLeft(tFiller.Length));
                // The store number is always present here unless the profile lacks one, and the
                // same 10-byte copy rule applies.
                if(!string.IsNullOrEmpty(sBusinessNumber))
                {
                    Array.Copy(Encoding.Default.GetBytes(sBusinessNumber), 0, tFiller, 23, 10);
                }

                tPgflag = Encoding.Default.GetBytes("".PadLeft(tPgflag.Length));
                tPglen = Encoding.Default.GetBytes("".PadLeft(tPglen.Length, '0'));
                tPgdata = Encoding.Default.GetBytes("".PadLeft(tPgdata.Length));

                {
                    /// 프로그램 시작시 최초 '1' 번만 호출
                    var iRes = KovanAuthPlusSetInit();
                    // Same init gate as the other methods.
                    if (iRes < 0)
                    {
                        strInMsg = "VPOS 초기화 호출 실패 하였습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_INIT_DEVICE_ERROR;
                    }

                    // Sent after init and before KovanAuthPlus, so the DLL already has the value
                    // when the approval runs. PadRight fills it to 512 characters but never
                    // shortens a longer value.
                    if(isCallingInterface)
                    {
                        byte[] tBTI = Encoding.Default.GetBytes(sCallingInterface.PadRight(512, ' '));
                        byte[] output = new byte[512];

                        var nRES = KovanAuthPlusSet(tBTI, output);
                    }


                    // The approval call itself; the simple-payment response shares the common
                    // record layout.
                    nRes = KovanAuthPlus(tCode, tTid, tHalbu, tTamt, tOriDate, tOriAuthno, tTranSerial,
                        tIdno, tAmtFlag, tTaxAmt, tSfeeAmt, tFreeAmt, tFiller, tPgflag, tPglen, tPgdata,
                        rTranType, rErrCode, rCardno, rHalbu, rTamt, rTranDate, rTranTime, rAuthNo, rMerNo,
                        rTranSerial, rIssueCard, rPurchaseCard, rSignPath,
                        rMsg1, rMsg2, rMsg3, rMsg4, rFiller, rpgdata_len, rpgdata);

                    var sTranType = Encoding.Default.GetString(rTranType);
                    var sErrCode = Encoding.Default.GetString(rErrCode);
                    var sCardno = Encoding.Default.GetString(rCardno);
                    var sHalbu = Encoding.Default.GetString(rHalbu);
                    var sTamt = Encoding.Default.GetString(rTamt);
                    var sTranDate = Encoding.Default.GetString(rTranDate);
                    var sTranTime = Encoding.Default.GetString(rTranTime);
                    var sAuthNo = Encoding.Default.GetString(rAuthNo);
                    var sMerNo = Encoding.Default.GetString(rMerNo);
                    var sTranSerial = Encoding.Default.GetString(rTranSerial);
                    var sIssueCard = Encoding.Default.GetString(rIssueCard);
                    var sPurchaseCard = Encoding.Default.GetString(rPurchaseCard);
                    var sSignPath = Encoding.Default.GetString(rSignPath);
                    var sMsg1 = Encoding.Default.GetString(rMsg1);
                    var sMsg2 = Encoding.Default.GetString(rMsg2);
                    var sMsg3 = Encoding.Default.GetString(rMsg3);
                    var sMsg4 = Encoding.Default.GetString(rMsg4);
                    var sFiller = Encoding.Default.GetString(rFiller);
                    var sPgDataLen = Encoding.Default.GetString(rpgdata_len);
                    var sPgData = Encoding.Default.GetString(rpgdata);

                    // The joined record is read by the SIMPLE branch of ParseApprovalResultData,
                    // which stores the barcode fields that Cancel_SimplePayment relies on.
                    var sb = new StringBuilder();
                    sb.Append(sTranType);
                    sb.Append(sErrCode);
                    sb.Append(sCardno);
                    sb.Append(sHalbu);
                    sb.Append(sTamt);
                    sb.Append(sTranDate);
                    sb.Append(sTranTime);
                    sb.Append(sAuthNo);
                    sb.Append(sMerNo);
                    sb.Append(sTranSerial);
                    sb.Append(sIssueCard);
                    sb.Append(sPurchaseCard);
                    sb.Append(sSignPath);
                    sb.Append(sMsg1);
                    sb.Append(sMsg2);
                    sb.Append(sMsg3);
                    sb.Append(sMsg4);
                    sb.Append(sFiller);
                    sb.Append(sPgDataLen);
                    sb.Append(sPgData);

                    strOutMsg = sb.ToString();

                    Log.Debug(strOutMsg);

                    Log.Debug($"승인번호 : {sAuthNo}");
                    Log.Debug($"세금 : {strTax}");
                    Log.Debug($"승인금액 : {sTamt}");
                    Log.Debug($"승인일시 : {sTranDate}{sTranTime}");
                    Log.Debug($"발급사 : {sIssueCard}");
                    Log.Debug($"매입사 : {sPurchaseCard}");

                    // Same success rule and failure-text replacement as the other methods.
                    var eRes = convertErrcodeToPaymentReturn(nRes, sErrCode, sMsg1, sMsg2, sMsg3, sMsg4, out string Message);
                    if (eRes != ECOMMON_PAYMENT_RETURN.SUCCESS)
                    {
                        strOutMsg = Message;
                    }

                    return eRes;
                }
            }
            catch (Exception e)
            {
                strOutMsg = e.Message;
                /// Log 출력 생략
            }

            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }
        #endregion

        #region 간편결제 승인취소
        /// <summary>
        /// 25.03.18
        /// QZQ2 요청
        /// </summary>
        /// <param name="iComPort"></param>
        /// <param name="paymentDetail"></param>
        /// <param name="bOutput_Display"></param>
        /// <param name="bMulti_Dealer"></param>
        /// <param name="strTerminal_No"></param>
        /// <param name="bOutput_Statement"></param>
        /// <param name="param"></param>
        /// <param name="strInMsg"></param>
        /// <param name="strOutMsg"></param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(
            int iComPort,
            PaymentDetail paymentDetail,
            bool bOutput_Display,
            bool bMulti_Dealer,
            string strTerminal_No,
            bool bOutput_Statement,
            SimplePaymentCancelParam param,
            ref string strInMsg,
            ref string strOutMsg)
        {
            // Validation here also covers the saved approval data and the barcode source, all
            // before _approvalRequest is cleared or the DLL is touched.
            try
            {
                // Caller-supplied terminal id and business number. A non-string value in either
                // makes the cast throw, and the method returns UNKNOWN_ERROR.
                var sTidParam = param?.Param1 == null ? null : (string)param.Param1;
                var sBusinessNumberParam = param?.Param2 == null ? null : (string)param.Param2;

                var sTid = string.IsNullOrEmpty(sTidParam) ? common.Settings.Data.Payment.KOVAN_VPOS_VAN.tid_1 : sTidParam;
                var sBusinessNumber = sBusinessNumberParam;

                // Both missing gives tid_1 and the store number. Otherwise a supplied TID is used
                // as given, a missing TID stays tid_1, and a missing business number becomes the
                // store number; there is no multi-business fallback.
                var backup = string.IsNullOrEmpty(sTidParam) && string.IsNullOrEmpty(sBusinessNumberParam);

                if (backup)
                {
                    sTid = common.Settings.Data.Payment.KOVAN_VPOS_VAN.tid_1;
                    sBusinessNumber = common.GlobalValue.ProfileData.user_store_reg_num;
                }
                else
                {
                    /// 사업자 번호가 없을 시에는 기본 벤 사업자번호를 사용한다.
                    if (string.IsNullOrEmpty(sBusinessNumber))
                    {
                        sBusinessNumber = common.GlobalValue.ProfileData.user_store_reg_num;
                    }
                }

                // Catches an empty tid_1 on either route before the saved data is read.
                if (String.IsNullOrEmpty(sTid))
                {
                    strOutMsg = "VAN TID 값이 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }


                // APPROVAL_RAW_DATA is read as UTF-8 JSON of a CApprovalResultMgr. A null array
                // throws in GetString and the method returns UNKNOWN_ERROR; JSON that deserializes
                // to null returns a display message instead.
                var raw = Encoding.UTF8.GetString(paymentDetail.APPROVAL_RAW_DATA);

                var RMgr = JsonConvert.DeserializeObject<CApprovalResultMgr>(raw);
                if (null == RMgr)
                {
                    strOutMsg = "결제 승인 데이터를 형식을 확인 할 수 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }

                // Both stay empty unless a branch below fills them. An empty barcode means nothing
                // is handed to the DLL through KovanAuthPlusSet.
                var sBarcodeType = string.Empty;
                var sBarcode = string.Empty;

                // When SimplePaymentCancelUseSaved is on, the barcode and its type come from the
                // saved result, under the same keys the SIMPLE branch of ParseApprovalResultData
                // writes. If either key is missing, the cancel stops with a display message.
                if (common.Settings.SimplePaymentCancelUseSaved)
                {
                    RMgr.FindResult("바코드 타입", ref sBarcodeType);
                    if (!RMgr.FindResult("바코드 타입", ref sBarcodeType))
                    {
                        strOutMsg = "원거래 바코드를 형식을 확인 할 수 없습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }

                    RMgr.FindResult("바코드", ref sBarcode);
                    if (!RMgr.FindResult("바코드", ref sBarcode))
                    {
                        strOutMsg = "원거래 바코드를 확인 할 수 없습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }
                }
                else
                {
                    // Otherwise an external barcode reader supplies the barcode through
                    // param.Param3. A null param throws here and ends in UNKNOWN_ERROR, and with
                    // neither setting on the barcode stays empty.
                    if (common.Settings.UseExternalBarcodeReader)
                    {
                        var sCancelBarcode = param.Param3 as string;

                        if (string.IsNullOrEmpty(sCancelBarcode))
                        {
                            strOutMsg = "취소할 바코드를 데이터를 확인 할 수 없습니다.";
                            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                        }

                        sBarcode = sCancelBarcode;
                    }
                }

                /// 승인 요청 데이터 리셋
                _approvalRequest = null;

                byte[] tCode = new byte[2];               //거래코드                char(2)
                byte[] tTid = new byte[10];               //단말기번호             char(10)
                byte[] tHalbu = new byte[2];              //할부조회                char(2)
                byte[] tTamt = new byte[9];               //총승인금액             char(9)
                byte[] tOriDate = new byte[6];            //원거래일자             char(6)
                byte[] tOriAuthno = new byte[12];         //원승인번호             char(12)
                byte[] tTranSerial = new byte[12];        //거래일련번호           char(12)
                byte[] tIdno = new byte[33];              //주민사업자번호         char(33)

                byte[] tAmtFlag = new byte[3];            //금액처리구분            char(3)
                byte[] tTaxAmt = new byte[9];             //세금                   char(9)
                byte[] tSfeeAmt = new byte[9];            //봉사료                 char(9)
                byte[] tFreeAmt = new byte[9];            //면세금액               char(9)

                byte[] tFiller = new byte[100];           //FILLER 일단 ' '
                byte[] tPgflag = new byte[2];             //PG 데이타 유무          char(3)
                byte[] tPglen = new byte[3];              //PG 데이타 길이          char(3)
                byte[] tPgdata = new byte[500];           //PG Data

                byte[] rTranType = new byte[4];      //응답:거래종류
                byte[] rErrCode = new byte[4];       //응답:응답코드
                byte[] rCardno = new byte[18];       //응답:카드번호
                byte[] rHalbu = new byte[2];         //응답:할부개월수
                byte[] rTamt = new byte[9];          //응답:거래금액
                byte[] rTranDate = new byte[6];      //응답:거래일자
                byte[] rTranTime = new byte[6];      //응답:거래시간
                byte[] rAuthNo = new byte[12];       //응답:승인번호
                byte[] rMerNo = new byte[15];        //응답:가맹점번호
                byte[] rTranSerial = new byte[12];   //응답:거래고유번호
                byte[] rIssueCard = new byte[30];    //응답:발급사
                byte[] rPurchaseCard = new byte[30]; //응답:매입사
                byte[] rSignPath = new byte[50];     //응답:서명경로
                byte[] rMsg1 = new byte[100];        //응답:설명용 MSG1
                byte[] rMsg2 = new byte[100];        //응답:설명용 MSG2
                byte[] rMsg3 = new byte[100];        //응답:설명용 MSG3
                byte[] rMsg4 = new byte[100];        //응답:설명용 MSG4
                byte[] rFiller = new byte[102];      //응답:Filler
                byte[] rpgdata_len = new byte[3];    //응답:PG데이터길이
                byte[] rpgdata = new byte[500];      //응답:PG데이터

                int nRes = -99;

                // Q1 marks a simple-payment cancel. The other fields are copied from PaymentDetail
                // exactly as in Cancel_CreditCard.
                tCode = Encoding.Default.GetBytes(_tcode_Q1);
                tTid = Encoding.Default.GetBytes(sTid.PadLeft(tTid.Length));

                tHalbu = Encoding.Default.GetBytes(paymentDetail.APPROVAL_MONTH.ToString().PadLeft(tHalbu.Length, '0'));
                tTamt = Encoding.Default.GetBytes(paymentDetail.APPROVAL_AMOUNT.ToString().PadLeft(tTamt.Length, '0'));           //거래금액
                // Same YYMMDD extraction as the other cancels; DEAL_DATE must hold at least 8
                // characters.
                tOriDate = Encoding.Default.GetBytes(paymentDetail.DEAL_DATE.Substring(2, 6).PadLeft(tOriDate.Length));         //원거래일자
                tOriAuthno = Encoding.Default.GetBytes(paymentDetail.APPROVAL_NO.PadRight(tOriAuthno.Length));                   //원승인번호
                tTranSerial = Encoding.Default.GetBytes(DateTime.Now.ToString("HHmmss").PadRight(tTranSerial.Length));  //거래일련번호
                tIdno = Encoding.Default.GetBytes("".PadLeft(tIdno.Length));
                tAmtFlag = Encoding.Default.GetBytes("".PadLeft(tAmtFlag.Length));

                tTaxAmt = Encoding.Default.GetBytes(paymentDetail.APPROVAL_TAX.ToString().PadLeft(tTaxAmt.Length, '0'));                                   //세금>=Max 를 '0'으로set
                tSfeeAmt = Encoding.Default.GetBytes("".PadLeft(tSfeeAmt.Length, '0'));
                tFreeAmt = Encoding.Default.GetBytes("".PadLeft(tFreeAmt.Length, '0'));//면세금액
                tFiller = Encoding.Default.GetBytes("".PadLeft(tFiller.Length));
                // The business number is never empty at this point, because every route ends with
                // the store number as a fallback.
                if (!string.IsNullOrEmpty(sBusinessNumber))
                {
                    Array.Copy(Encoding.Default.GetBytes(sBusinessNumber), 0, tFiller, 23, 10);
                }

                tPgflag = Encoding.Default.GetBytes("".PadLeft(tPgflag.Length));              //PG 데이타 유무(PG결제시 HEX값  02 EB=0x02 0xEB)
                tPglen = Encoding.Default.GetBytes("".PadLeft(tPglen.Length, '0'));                     //PG 데이타 길이(>= MAX 는 '0')Default
                tPgdata = Encoding.Default.GetBytes("".PadLeft(tPgdata.Length));

                {
                    /// 프로그램 시작시 최초 '1' 번만 호출
                    var iRes = KovanAuthPlusSetInit();
                    // Same init gate as the other methods.
                    if (iRes < 0)
                    {
                        strInMsg = "VPOS 초기화 호출 실패 하였습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_INIT_DEVICE_ERROR;
                    }

                    // The barcode, from whichever source, is handed over through KovanAuthPlusSet,
                    // padded to 512 characters, just before the cancel call, the same way the
                    // calling-interface value goes in Approval_SimplePayment.
                    if(!string.IsNullOrEmpty(sBarcode))
                    {
                        byte[] tBTI = new byte[512];
                        byte[] output = new byte[512];

                        tBTI = Encoding.Default.GetBytes(sBarcode.PadRight(512, ' '));
                        var nRES = KovanAuthPlusSet(tBTI, output);
                    }


                    // The cancel call itself; its response is read by the SIMPLE branch of
                    // ParseCancelResultData.
                    nRes = KovanAuthPlus(tCode, tTid, tHalbu, tTamt, tOriDate, tOriAuthno, tTranSerial,
                    tIdno, tAmtFlag, tTaxAmt, tSfeeAmt, tFreeAmt, tFiller, tPgflag, tPglen, tPgdata,
                    rTranType, rErrCode, rCardno, rHalbu, rTamt, rTranDate, rTranTime, rAuthNo, rMerNo,
                    rTranSerial, rIssueCard, rPurchaseCard, rSignPath,
                    rMsg1, rMsg2, rMsg3, rMsg4, rFiller, rpgdata_len, rpgdata);

                    var sTranType = Encoding.Default.GetString(rTranType);
                    var sErrCode = Encoding.Default.GetString(rErrCode);
                    var sCardno = Encoding.Default.GetString(rCardno);
                    var sHalbu = Encoding.Default.GetString(rHalbu);
                    var sTamt = Encoding.Default.GetString(rTamt);
                    var sTranDate = Encoding.Default.GetString(rTranDate);
                    var sTranTime = Encoding.Default.GetString(rTranTime);
                    var sAuthNo = Encoding.Default.GetString(rAuthNo);
                    var sMerNo = Encoding.Default.GetString(rMerNo);
                    var sTranSerial = Encoding.Default.GetString(rTranSerial);
                    var sIssueCard = Encoding.Default.GetString(rIssueCard);
                    var sPurchaseCard = Encoding.Default.GetString(rPurchaseCard);
                    var sSignPath = Encoding.Default.GetString(rSignPath);
                    var sMsg1 = Encoding.Default.GetString(rMsg1);
                    var sMsg2 = Encoding.Default.GetString(rMsg2);
                    var sMsg3 = Encoding.Default.GetString(rMsg3);
                    var sMsg4 = Encoding.Default.GetString(rMsg4);
                    var sFiller = Encoding.Default.GetString(rFiller);
                    var sPgDataLen = Encoding.Default.GetString(rpgdata_len);
                    var sPgData = Encoding.Default.GetString(rpgdata);

                    var sb = new StringBuilder();
                    sb.Append(sTranType);
                    sb.Append(sErrCode);
                    sb.Append(sCardno);
                    sb.Append(sHalbu);
                    sb.Append(sTamt);
                    sb.Append(sTranDate);
                    sb.Append(sTranTime);
                    sb.Append(sAuthNo);
                    sb.Append(sMerNo);
                    sb.Append(sTranSerial);
                    sb.Append(sIssueCard);
                    sb.Append(sPurchaseCard);
                    sb.Append(sSignPath);
                    sb.Append(sMsg1);
                    sb.Append(sMsg2);
                    sb.Append(sMsg3);
                    sb.Append(sMsg4);
                    sb.Append(sFiller);
                    sb.Append(sPgDataLen);
                    sb.Append(sPgData);

                    strOutMsg = sb.ToString();

                    Log.Debug(strOutMsg);
                    Log.Debug($"승인번호 : {paymentDetail.APPROVAL_NO}");
                    Log.Debug($"승인취소번호 : {sAuthNo}");
                    Log.Debug($"세금 : {paymentDetail.APPROVAL_TAX}");
                    Log.Debug($"승인금액 : {sTamt}");
                    Log.Debug($"승인일시 : {paymentDetail.DEAL_DATE}");
                    Log.Debug($"취소일시 : {sTranDate}{sTranTime}");
                    Log.Debug($"발급사 : {sIssueCard}");
                    Log.Debug($"매입사 : {sPurchaseCard}");

                    // Same success rule and failure-text replacement as the other methods.
                    var eRes = convertErrcodeToPaymentReturn(nRes, sErrCode, sMsg1, sMsg2, sMsg3, sMsg4, out string Message);
                    if (eRes != ECOMMON_PAYMENT_RETURN.SUCCESS)
                    {
                        strOutMsg = Message;
                    }

                    return eRes;
                }
            }
            catch (Exception e)
            {
                strOutMsg = e.Message;
                /// Log 출력 생략
            }

            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }
        #endregion



        #region 다중벤 비율 설정
        /// <summary>
        /// 다중벤 비율 설정
        /// </summary>
        /// <param name="request">다중벤 비율 요청 정보</param>
        public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            /// 오프PG 다중벤에 대해서는 지원하지 않는다.
            return MutltiVanRatioResponse.Unsupported;
        }
        #endregion











        #region 카드/현금/간편결제 등 전문결과 파싱
        /**
         * @brief 카드,OKICC 전문 결과 파싱
         * @param   rep                     - 원본 데이터
         * @param   RMgr                - (I/O)함수 내부에서 설정한다
         * @param   eType                - 승인 종류
         * @param   strRefExplain        - 승인결과 설명
         * @param   Result               - 승인결과 값
         * @return
         */
        public static ECOMMON_PAYMENT_RETURN ParseApprovalResultData(
            PAYMENT_TYPE eType, 
            string rep, 
            CApprovalResultMgr RMgr, 
            ref string strRefExplain,
            CApprovalResult Result)
        {
            // A null record or manager returns UNKNOWN_ERROR before anything is written. After
            // that, each branch adds named fields to RMgr in record order.
            if (null == rep || null == RMgr)
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            // Create receives the record and Result before any field is read, and a false return
            // ends parsing with UNKNOWN_ERROR.
            if (!RMgr.Create(rep, 4096, Result))
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            /// 신용카드 파싱..
            if (eType == PAYMENT_TYPE.APPROVAL_CREDIT_CARD)
            {
                /// 메인구분
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 응답코드
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 출력용카드번호
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 18, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 할부
                RMgr.ParseResult(CPaymentStatic.MONTH, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 금액
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 9, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING, 0);

                /// 세금
                if(_approvalRequest?.tax != null)
                    RMgr.Add(CPaymentStatic.TAX, _approvalRequest.tax);

                /// 거래일자
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 승인번호
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 가맹점번호
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 15, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 거래고유번호
                RMgr.ParseResult("거래일련번호", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 발급사명
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 30, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입사명
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 30, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 서명경로
                RMgr.ParseResult("사인경로", 50, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// MSG1,2,3,4
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                // The widths in this branch so far mirror the response buffers in order: 4, 4, 18,
                // 2, 9, then 12 for the date and time buffers together, 12, 15, 12, 30, 30, 50 and
                // four messages of 100, which is 598 characters. TAX is inserted from
                // _approvalRequest between AMOUNT and DEAL_DATE, not read from the record.
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE3, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE4, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);


                /// 발급사 코드
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입사 코드
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 발생포인트
                RMgr.ParseResult("발생포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 가용포인트
                RMgr.ParseResult("가용포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 누적포인트
                RMgr.ParseResult("누적포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산월개수
                RMgr.ParseResult("정산월 개수", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산_총건수
                RMgr.ParseResult("정산_총 건수", 5, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산_총금액
                RMgr.ParseResult("정산_총 금액", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 기종구분
                RMgr.ParseResult("기종구분", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 카드구분
                RMgr.ParseResult("카드구분", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입일련번호
                RMgr.ParseResult("매입일련번호", 20, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 제로페이용 항목 '25.03.18
                RMgr.ParseResult("제로페이바코드", 26, EPARSE_RESULT_TYPE.DEFAULT, 0);
                // From the issuer code on, the fields split the 102-character response filler:
                // 2+2+9+9+9+2+5+12+2+2+20+26+1+1 = 102. The 3-character PG length and 500
                // characters of PG data follow, ending at character 1,203. Changing any width
                // without changing the matching buffer shifts every later field.
                RMgr.ParseResult("WCC", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("filler", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("PG수신데이터 길이", 3, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("PG수신데이터", 500, EPARSE_RESULT_TYPE.DEFAULT, 0);
            }
            /// 현금영수증 파싱..
            else if (eType == PAYMENT_TYPE.APPROVAL_RECEIPT_CASH)
            {
                /// 메인구분
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 응답코드
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 출력용카드번호
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 18, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 할부
                RMgr.ParseResult(CPaymentStatic.MONTH, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 금액
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 9, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING, 0);

                /// 세금
                if (_approvalRequest?.tax != null)
                    RMgr.Add(CPaymentStatic.TAX, _approvalRequest.tax);

                /// 거래일자
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 승인번호
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 가맹점번호
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 15, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 거래고유번호
                RMgr.ParseResult("거래일련번호", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 발급사명
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 30, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입사명
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 30, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 서명경로
                RMgr.ParseResult("사인경로", 50, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// MSG1,2,3,4
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                // The cash-receipt branch uses the credit layout unchanged, so the record splits
                // at identical positions.
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE3, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE4, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);


                /// 발급사 코드
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입사 코드
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 발생포인트
                RMgr.ParseResult("발생포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 가용포인트
                RMgr.ParseResult("가용포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 누적포인트
                RMgr.ParseResult("누적포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산월개수
                RMgr.ParseResult("정산월 개수", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산_총건수
                RMgr.ParseResult("정산_총 건수", 5, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산_총금액
                RMgr.ParseResult("정산_총 금액", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 기종구분
                RMgr.ParseResult("기종구분", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 카드구분
                RMgr.ParseResult("카드구분", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입일련번호
                RMgr.ParseResult("매입일련번호", 20, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 제로페이용 항목 '25.03.18
                RMgr.ParseResult("제로페이바코드", 26, EPARSE_RESULT_TYPE.DEFAULT, 0);
                // The same trailing 28 filler characters and PG fields as the credit branch.
                RMgr.ParseResult("WCC", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("filler", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("PG수신데이터 길이", 3, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("PG수신데이터", 500, EPARSE_RESULT_TYPE.DEFAULT, 0);
            }
            /// 간편결제 파싱..
            else if (eType == PAYMENT_TYPE.SIMPLE)
            {
                /// 메인구분
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 응답코드
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 출력용카드번호
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 18, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 할부
                RMgr.ParseResult(CPaymentStatic.MONTH, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 금액
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 9, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING, 0);

                /// 세금
                if (_approvalRequest?.tax != null)
                    RMgr.Add(CPaymentStatic.TAX, _approvalRequest.tax);

                /// 거래일자
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 승인번호
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 가맹점번호
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 15, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 거래고유번호
                RMgr.ParseResult("거래고유번호", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 발급사명
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 30, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입사명
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 30, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 서명경로
                RMgr.ParseResult("사인경로", 50, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// MSG1,2,3,4
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                // The simple-payment layout matches the others, except that its serial is stored
                // under a different key name than in the card and cash branches.
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE3, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE4, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);


                /// 발급사 코드
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입사 코드
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 발생포인트
                RMgr.ParseResult("발생포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 가용포인트
                RMgr.ParseResult("가용포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 누적포인트
                RMgr.ParseResult("누적포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산월개수
                RMgr.ParseResult("정산월 개수", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산_총건수
                RMgr.ParseResult("정산_총 건수", 5, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산_총금액
                RMgr.ParseResult("정산_총 금액", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 기종구분
                RMgr.ParseResult("기종구분", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 카드구분
                RMgr.ParseResult("카드구분", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입일련번호
                RMgr.ParseResult("매입일련번호", 20, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 간편결제용 항목 '25.03.18
                RMgr.ParseResult("바코드", 26, EPARSE_RESULT_TYPE.DEFAULT, 0);
                // The last 28 filler characters here are stored under the barcode and barcode-type
                // keys, 26 and 1 characters plus a 1-character filler. Cancel_SimplePayment later
                // looks up exactly these two keys when it reuses saved results.
                RMgr.ParseResult("바코드 타입", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("filler", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("PG수신데이터 길이", 3, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("PG수신데이터", 500, EPARSE_RESULT_TYPE.DEFAULT, 0);
            }
            /// 'C0'/'C1' 실IC카드
            else if (eType == PAYMENT_TYPE.APPROVAL_IC_CARD)
            {
                /// 메인구분
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 응답코드
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 출력용카드번호
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 18, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 할부
                RMgr.ParseResult(CPaymentStatic.MONTH, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 금액
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 9, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING, 0);

                /// 세금
                if (_approvalRequest?.tax != null)
                    RMgr.Add(CPaymentStatic.TAX, _approvalRequest.tax);

                /// 거래일자
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 승인번호
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 가맹점번호
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 15, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 거래고유번호
                RMgr.ParseResult("거래일련번호", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 발급사명
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 30, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입사명
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 30, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 서명경로
                RMgr.ParseResult("사인경로", 50, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// MSG1,2,3,4
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                // The IC branch is identical to the credit branch, field for field.
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE3, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE4, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);


                /// 발급사 코드
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입사 코드
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 발생포인트
                RMgr.ParseResult("발생포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 가용포인트
                RMgr.ParseResult("가용포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 누적포인트
                RMgr.ParseResult("누적포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산월개수
                RMgr.ParseResult("정산월 개수", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산_총건수
                RMgr.ParseResult("정산_총 건수", 5, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산_총금액
                RMgr.ParseResult("정산_총 금액", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 기종구분
                RMgr.ParseResult("기종구분", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 카드구분
                RMgr.ParseResult("카드구분", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입일련번호
                RMgr.ParseResult("매입일련번호", 20, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 제로페이용 항목 '25.03.18
                RMgr.ParseResult("제로페이바코드", 26, EPARSE_RESULT_TYPE.DEFAULT, 0);
                // The same trailing fields as the credit branch.
                RMgr.ParseResult("WCC", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("filler", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("PG수신데이터 길이", 3, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("PG수신데이터", 500, EPARSE_RESULT_TYPE.DEFAULT, 0);
            }
            else
            {
                // Any other PAYMENT_TYPE returns PARSE_DATA_ERROR after Create, with no fields
                // parsed.
                return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
            }

            /// KOVAN API 다른 버전과 전문통일을 위해 단말기번호, 사업장사업자번호를 리스트 마지막에 추가한다.
            if(!string.IsNullOrEmpty(_approvalRequest?.tid))
            {
                // DEVICE_NO and DEVICE_BUSINESS_NO are appended after all parsed fields, from
                // whichever approval last set _approvalRequest. After any cancel, or before any
                // approval, neither is added.
                RMgr.Add(CPaymentStatic.DEVICE_NO, _approvalRequest.tid);
            }

            if (!string.IsNullOrEmpty(_approvalRequest?.business_no))
            {
                RMgr.Add(CPaymentStatic.DEVICE_BUSINESS_NO, _approvalRequest.business_no);
            }


            // DEAL_DATE holds the 6-character date and 6-character time, YYMMDDhhmmss. Its first
            // 12 characters get "20" prefixed, giving YYYYMMDDhhmmss, which Cancel_* methods cut
            // back to YYMMDD. The value must be at least 12 characters long for ToCharArray(0,
            // 12), and a missing entry returns PARSE_DATA_ERROR.
            var sDealDate = string.Empty;
            /// 25.01.27 거래일시가 12자리의 경우 '년도' 가 누락되었다고 판단하에 앞에 2자리를 추가한다.
            if(RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref sDealDate))
            {
                RMgr.SetResult(CPaymentStatic.DEAL_DATE, "20" + (new string(sDealDate.ToCharArray(0, 12))));
            }
            else
            {
                return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
            }


            // Stays empty if no RETURN_CODE entry exists, and isSuccess treats empty as failure.
            var strReturnCode = string.Empty;

            switch (eType)
            {
                case PAYMENT_TYPE.APPROVAL_CREDIT_CARD:
                    {
                        // Walks the parallel title and explain lists, where the last RETURN_CODE
                        // entry wins. The four messages are appended to strRefExplain in list
                        // order with no separator or trimming, after whatever text the caller
                        // passed in. This credit branch logs only messages 3 and 4.
                        for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; i++)
                        {
                            if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                            {
                                strReturnCode = RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                            {
                                strRefExplain += RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE2)
                            {
                                strRefExplain += RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE3)
                            {
                                Log.Debug("KOVAN Message3 : " + RMgr.m_Result.m_strExplainList[i]);
                                strRefExplain += RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE4)
                            {
                                Log.Debug("KOVAN Message4 : " + RMgr.m_Result.m_strExplainList[i]);
                                strRefExplain += RMgr.m_Result.m_strExplainList[i];
                            }
                        }
                    }
                    break;

                case PAYMENT_TYPE.APPROVAL_RECEIPT_CASH:
                    {
                        // The cash branch collects the same entries but logs all four messages.
                        for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; i++)
                        {
                            if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                            {
                                strReturnCode = RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                            {
                                Log.Debug("KOVAN Message1 : " + RMgr.m_Result.m_strExplainList[i]);
                                strRefExplain += RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE2)
                            {
                                Log.Debug("KOVAN Message2 : " + RMgr.m_Result.m_strExplainList[i]);
                                strRefExplain += RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE3)
                            {
                                Log.Debug("KOVAN Message3 : " + RMgr.m_Result.m_strExplainList[i]);
                                strRefExplain += RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE4)
                            {
                                Log.Debug("KOVAN Message4 : " + RMgr.m_Result.m_strExplainList[i]);
                                strRefExplain += RMgr.m_Result.m_strExplainList[i];
                            }
                        }
                    }
                    break;

                case PAYMENT_TYPE.SIMPLE:
                    {
                        // The simple-payment branch repeats the credit loop, including logging
                        // only messages 3 and 4.
                        for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; i++)
                        {
                            if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                            {
                                strReturnCode = RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                            {
                                strRefExplain += RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE2)
                            {
                                strRefExplain += RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE3)
                            {
                                Log.Debug("KOVAN Message3 : " + RMgr.m_Result.m_strExplainList[i]);
                                strRefExplain += RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE4)
                            {
                                Log.Debug("KOVAN Message4 : " + RMgr.m_Result.m_strExplainList[i]);
                                strRefExplain += RMgr.m_Result.m_strExplainList[i];
                            }
                        }
                    }
                    break;


                case PAYMENT_TYPE.APPROVAL_IC_CARD:
                    {
                        // The IC branch collects the same entries and logs all four messages, like
                        // the cash branch.
                        for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; i++)
                        {
                            if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                            {
                                strReturnCode = RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                            {
                                Log.Debug("KOVAN Message1 : " + RMgr.m_Result.m_strExplainList[i]);
                                strRefExplain += RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE2)
                            {
                                Log.Debug("KOVAN Message2 : " + RMgr.m_Result.m_strExplainList[i]);
                                strRefExplain += RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE3)
                            {
                                Log.Debug("KOVAN Message3 : " + RMgr.m_Result.m_strExplainList[i]);
                                strRefExplain += RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE4)
                            {
                                Log.Debug("KOVAN Message4 : " + RMgr.m_Result.m_strExplainList[i]);
                                strRefExplain += RMgr.m_Result.m_strExplainList[i];
                            }
                        }
                    }
                    break;
            }


            // AMOUNT and TAX must both exist and convert through ParseText2Int, or the result is
            // UNKNOWN_ERROR even when the response code reports success. TAX exists only when the
            // latest approval left a non-null tax in _approvalRequest, so parsing an approval
            // record after a cancel fails here.
            var strAmount = "";
            var strTax = "";
            var lAmount = 0;
            var lTax = 0;

            if (!RMgr.FindResult(CPaymentStatic.AMOUNT, ref strAmount)
                || !RMgr.FindResult(CPaymentStatic.TAX, ref strTax)
                )
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            // Conversion failure of either amount or tax ends parsing with UNKNOWN_ERROR; the
            // converted values are not stored back into RMgr.
            if (!CPaymentMgr.ParseText2Int(strAmount, ref lAmount)
                || !CPaymentMgr.ParseText2Int(strTax, ref lTax)
                )
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            // The response code is checked only after the amount and tax checks. A non-"0000" code
            // returns COMMON_DISPLAY_RECEIVE_MSG through convertErrcodeToPaymentReturn, whose text
            // is discarded while strRefExplain carries the module messages.
            if (!CKOVAN_VPOS.isSuccess(strReturnCode))
            {
                var reason = CKOVAN_VPOS.convertErrcodeToPaymentReturn(strReturnCode, out _);
                return reason;
            }


            /// 파싱 성공
            return ECOMMON_PAYMENT_RETURN.SUCCESS;
        }
        #endregion

        #region 카드/현금/간편결제 전문결과 파싱
        /**
         * @brief 카드,OKICC 전문 결과 파싱
         * @param   rep                     - 원본 데이터
         * @param   RMgr                - (I/O)함수 내부에서 설정한다
         * @param   eType                - 승인 종류
         * @param   strRefExplain        - 승인결과 설명
         * @param   Result               - 승인결과 값
         * @return
         */
        public static ECOMMON_PAYMENT_RETURN ParseCancelResultData(
            PAYMENT_TYPE eType,
            string rep,
            CApprovalResultMgr RMgr,
            ref string strRefExplain,
            CApprovalResult Result)
        {
            // Same entry checks and field layout as ParseApprovalResultData. It adds no DEVICE_NO
            // or DEVICE_BUSINESS_NO, keeps DEAL_DATE without the "20" prefix and does not require
            // AMOUNT or TAX, so only the response code decides the result.
            if (null == rep || null == RMgr)
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            // As in the approval parser, a false Create ends parsing with UNKNOWN_ERROR before any
            // field is read.
            if (!RMgr.Create(rep, 4096, Result))
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }


            /// 신용카드 파싱..
            if (eType == PAYMENT_TYPE.APPROVAL_CREDIT_CARD)
            {
                /// 메인구분
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 응답코드
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 출력용카드번호
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 18, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 할부
                RMgr.ParseResult(CPaymentStatic.MONTH, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 금액
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 9, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING, 0);

                /// 세금
                if (_approvalRequest?.tax != null)
                    RMgr.Add(CPaymentStatic.TAX, _approvalRequest.tax);

                /// 거래일자
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 승인번호
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 가맹점번호
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 15, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 거래고유번호
                RMgr.ParseResult("거래일련번호", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 발급사명
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 30, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입사명
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 30, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 서명경로
                RMgr.ParseResult("사인경로", 50, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// MSG1,2,3,4
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                // Same 598-character front section as the approval parser. TAX is added only if
                // _approvalRequest is set, which is never the case right after one of the cancel
                // methods.
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE3, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE4, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);


                /// 발급사 코드
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입사 코드
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 발생포인트
                RMgr.ParseResult("발생포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 가용포인트
                RMgr.ParseResult("가용포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 누적포인트
                RMgr.ParseResult("누적포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산월개수
                RMgr.ParseResult("정산월 개수", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산_총건수
                RMgr.ParseResult("정산_총 건수", 5, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산_총금액
                RMgr.ParseResult("정산_총 금액", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 기종구분
                RMgr.ParseResult("기종구분", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 카드구분
                RMgr.ParseResult("카드구분", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입일련번호
                RMgr.ParseResult("매입일련번호", 20, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 제로페이용 항목 '25.03.18
                RMgr.ParseResult("제로페이바코드", 26, EPARSE_RESULT_TYPE.DEFAULT, 0);
                // The same trailing 102 filler characters and PG fields, ending at character
                // 1,203.
                RMgr.ParseResult("WCC", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("filler", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("PG수신데이터 길이", 3, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("PG수신데이터", 500, EPARSE_RESULT_TYPE.DEFAULT, 0);
            }
            /// 현금영수증 파싱..
            else if (eType == PAYMENT_TYPE.APPROVAL_RECEIPT_CASH)
            {
                /// 메인구분
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 응답코드
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 출력용카드번호
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 18, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 할부
                RMgr.ParseResult(CPaymentStatic.MONTH, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 금액
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 9, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING, 0);

                /// 세금
                if (_approvalRequest?.tax != null)
                    RMgr.Add(CPaymentStatic.TAX, _approvalRequest.tax);

                /// 거래일자
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 승인번호
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 가맹점번호
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 15, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 거래고유번호
                RMgr.ParseResult("거래일련번호", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 발급사명
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 30, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입사명
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 30, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 서명경로
                RMgr.ParseResult("사인경로", 50, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// MSG1,2,3,4
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                // The cash-receipt cancel branch uses the credit layout unchanged.
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE3, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE4, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);


                /// 발급사 코드
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입사 코드
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 발생포인트
                RMgr.ParseResult("발생포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 가용포인트
                RMgr.ParseResult("가용포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 누적포인트
                RMgr.ParseResult("누적포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산월개수
                RMgr.ParseResult("정산월 개수", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산_총건수
                RMgr.ParseResult("정산_총 건수", 5, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산_총금액
                RMgr.ParseResult("정산_총 금액", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 기종구분
                RMgr.ParseResult("기종구분", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 카드구분
                RMgr.ParseResult("카드구분", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입일련번호
                RMgr.ParseResult("매입일련번호", 20, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 제로페이용 항목 '25.03.18
                RMgr.ParseResult("제로페이바코드", 26, EPARSE_RESULT_TYPE.DEFAULT, 0);
                // The same trailing fields as the credit branch.
                RMgr.ParseResult("WCC", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("filler", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("PG수신데이터 길이", 3, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("PG수신데이터", 500, EPARSE_RESULT_TYPE.DEFAULT, 0);
            }
            /// 간편결제 파싱..
            else if (eType == PAYMENT_TYPE.SIMPLE)
            {
                /// 메인구분
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 응답코드
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 출력용카드번호
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 18, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 할부
                RMgr.ParseResult(CPaymentStatic.MONTH, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 금액
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 9, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING, 0);

                /// 세금
                if (_approvalRequest?.tax != null)
                    RMgr.Add(CPaymentStatic.TAX, _approvalRequest.tax);

                /// 거래일자
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 승인번호
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 가맹점번호
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 15, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 거래고유번호
                RMgr.ParseResult("거래일련번호", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 발급사명
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 30, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입사명
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 30, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 서명경로
                RMgr.ParseResult("사인경로", 50, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// MSG1,2,3,4
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                // Unlike the approval parser, the simple-payment branch here uses the card
                // branches' serial key and trailing field names rather than the barcode keys.
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE3, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE4, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);


                /// 발급사 코드
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입사 코드
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 발생포인트
                RMgr.ParseResult("발생포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 가용포인트
                RMgr.ParseResult("가용포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 누적포인트
                RMgr.ParseResult("누적포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산월개수
                RMgr.ParseResult("정산월 개수", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산_총건수
                RMgr.ParseResult("정산_총 건수", 5, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산_총금액
                RMgr.ParseResult("정산_총 금액", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 기종구분
                RMgr.ParseResult("기종구분", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 카드구분
                RMgr.ParseResult("카드구분", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입일련번호
                RMgr.ParseResult("매입일련번호", 20, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 제로페이용 항목 '25.03.18
                RMgr.ParseResult("제로페이바코드", 26, EPARSE_RESULT_TYPE.DEFAULT, 0);
                // The same trailing fields as the credit branch.
                RMgr.ParseResult("WCC", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("filler", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("PG수신데이터 길이", 3, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("PG수신데이터", 500, EPARSE_RESULT_TYPE.DEFAULT, 0);
            }
            /// 'C0'/'C1' 실IC 카드
            else if (eType == PAYMENT_TYPE.APPROVAL_IC_CARD)
            {
                /// 메인구분
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 응답코드
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 출력용카드번호
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 18, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 할부
                RMgr.ParseResult(CPaymentStatic.MONTH, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 금액
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 9, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING, 0);

                /// 세금
                if (_approvalRequest?.tax != null)
                    RMgr.Add(CPaymentStatic.TAX, _approvalRequest.tax);

                /// 거래일자
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 승인번호
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 가맹점번호
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 15, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 거래고유번호
                RMgr.ParseResult("거래일련번호", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 발급사명
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 30, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입사명
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 30, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 서명경로
                RMgr.ParseResult("사인경로", 50, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// MSG1,2,3,4
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                // The IC cancel branch is identical to the credit branch.
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE3, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE4, 100, EPARSE_RESULT_TYPE.DEFAULT, 0);


                /// 발급사 코드
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입사 코드
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 발생포인트
                RMgr.ParseResult("발생포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 가용포인트
                RMgr.ParseResult("가용포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 누적포인트
                RMgr.ParseResult("누적포인트", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산월개수
                RMgr.ParseResult("정산월 개수", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산_총건수
                RMgr.ParseResult("정산_총 건수", 5, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 정산_총금액
                RMgr.ParseResult("정산_총 금액", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 기종구분
                RMgr.ParseResult("기종구분", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 카드구분
                RMgr.ParseResult("카드구분", 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 매입일련번호
                RMgr.ParseResult("매입일련번호", 20, EPARSE_RESULT_TYPE.DEFAULT, 0);

                /// 제로페이용 항목 '25.03.18
                RMgr.ParseResult("제로페이바코드", 26, EPARSE_RESULT_TYPE.DEFAULT, 0);
                // The same trailing fields as the credit branch.
                RMgr.ParseResult("WCC", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("filler", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("PG수신데이터 길이", 3, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("PG수신데이터", 500, EPARSE_RESULT_TYPE.DEFAULT, 0);
            }
            else
            {
                // Any other PAYMENT_TYPE returns PARSE_DATA_ERROR.
                return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
            }

            // Stays empty if no RETURN_CODE entry exists, and isSuccess rejects empty.
            var sResponseCode = string.Empty;

            /// 승인,취소
            if (eType == PAYMENT_TYPE.APPROVAL_CREDIT_CARD || eType == PAYMENT_TYPE.APPROVAL_RECEIPT_CASH || eType == PAYMENT_TYPE.APPROVAL_IC_CARD)
            {
                // Messages are trimmed, empty ones are skipped and the rest are joined with
                // Environment.NewLine. A newline goes in only when strRefExplain already has text,
                // so any text the caller passed in is followed by a line break. For example "A",
                // "", " B ", "" with an empty strRefExplain give "A", a newline, then "B".
                for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; i++)
                {
                    if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                    {
                        sResponseCode = RMgr.m_Result.m_strExplainList[i];
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                    {
                        var sMessage = RMgr.m_Result.m_strExplainList[i]?.Trim();
                        if (!string.IsNullOrEmpty(sMessage))
                        {
                            if (!string.IsNullOrEmpty(strRefExplain)) strRefExplain += Environment.NewLine;
                            strRefExplain += sMessage;
                        }
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE2)
                    {
                        var sMessage = RMgr.m_Result.m_strExplainList[i]?.Trim();
                        if (!string.IsNullOrEmpty(sMessage))
                        {
                            if (!string.IsNullOrEmpty(strRefExplain)) strRefExplain += Environment.NewLine;
                            strRefExplain += sMessage;
                        }
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE3)
                    {
                        var sMessage = RMgr.m_Result.m_strExplainList[i]?.Trim();
                        if (!string.IsNullOrEmpty(sMessage))
                        {
                            if (!string.IsNullOrEmpty(strRefExplain)) strRefExplain += Environment.NewLine;
                            strRefExplain += sMessage;
                        }
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE4)
                    {
                        var sMessage = RMgr.m_Result.m_strExplainList[i]?.Trim();
                        if (!string.IsNullOrEmpty(sMessage))
                        {
                            if (!string.IsNullOrEmpty(strRefExplain)) strRefExplain += Environment.NewLine;
                            strRefExplain += sMessage;
                        }
                    }
                }
            }
            /// 간편결제
            else if (eType == PAYMENT_TYPE.SIMPLE)
            {
                // The simple-payment loop applies the same trimming and joining rule; the two
                // loops differ only in which payment types reach them.
                for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; i++)
                {
                    if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                    {
                        sResponseCode = RMgr.m_Result.m_strExplainList[i];
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                    {
                        var sMessage = RMgr.m_Result.m_strExplainList[i]?.Trim();
                        if (!string.IsNullOrEmpty(sMessage))
                        {
                            if (!string.IsNullOrEmpty(strRefExplain)) strRefExplain += Environment.NewLine;
                            strRefExplain += sMessage;
                        }
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE2)
                    {
                        var sMessage = RMgr.m_Result.m_strExplainList[i]?.Trim();
                        if (!string.IsNullOrEmpty(sMessage))
                        {
                            if (!string.IsNullOrEmpty(strRefExplain)) strRefExplain += Environment.NewLine;
                            strRefExplain += sMessage;
                        }
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE3)
                    {
                        var sMessage = RMgr.m_Result.m_strExplainList[i]?.Trim();
                        if (!string.IsNullOrEmpty(sMessage))
                        {
                            if (!string.IsNullOrEmpty(strRefExplain)) strRefExplain += Environment.NewLine;
                            strRefExplain += sMessage;
                        }
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE4)
                    {
                        var sMessage = RMgr.m_Result.m_strExplainList[i]?.Trim();
                        if (!string.IsNullOrEmpty(sMessage))
                        {
                            if (!string.IsNullOrEmpty(strRefExplain)) strRefExplain += Environment.NewLine;
                            strRefExplain += sMessage;
                        }
                    }
                }
            }

            // A non-"0000" code maps to COMMON_DISPLAY_RECEIVE_MSG and the code-specific text is
            // discarded. A "0000" code returns SUCCESS even when the record carries no amount or
            // tax.
            if (!CKOVAN_VPOS.isSuccess(sResponseCode))
            {
                var reason = CKOVAN_VPOS.convertErrcodeToPaymentReturn(sResponseCode, out _);
                return reason;
            }


            /// 파싱 성공
            return ECOMMON_PAYMENT_RETURN.SUCCESS;
        }
        #endregion
    }
}
