using System;
using System.Collections.Generic;
using System.Text;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;
using QUADARIO.CydeNia.App.Utils;
using Newtonsoft.Json;
using WinHttp;
using MELTETIX.ModooPos.App.common;

namespace QUADARIO.CydeNia.App.Payment
{
/// <summary>
/// This is a client for a local payment daemon. Each request is a list of '^'-separated positional
/// fields passed in the REQ query parameter. The reply is a JSONP-style text whose JSON object is
/// cut out and parsed.
/// </summary>
class CKICC_Deamon
{
    /// <summary>
    /// Simple payment is disabled at compile time. The matching Approval and Cancel methods only
    /// return a message.
    /// </summary>
    const bool _availableSimplePayment = false;
    const SimplPaymentPropertyData _simplePaymentProperty = null;

    public static string m_DeamonUrl = "http://127.0.0.1";
    public static string m_CallbackStr = "callback=jsonp";     


    public static string GetDeamonUrl()
    {
        return $"{m_DeamonUrl}:{Settings.Data.Payment.KICC_DEAMON_PORT}";
    }

    public static ECOMMON_PAYMENT_RETURN Request_ProcessInfo(StringBuilder strbReq, ref string strOutMsg)
    {
        try
        {
            string url = GetDeamonUrl();
            // A fresh id is appended to the callback name. The reply must contain it, which ties
            // the response to this request.
            string ShortGuid = QUADARIO.CydeNia.App.Utils.ShortGuid.NewGuid();
            string reqStr = strbReq.ToString();
            // reqStr is appended to the query string with no URL encoding. Any '&', '#' or space
            // inside a field value changes how the daemon parses the request.
            string strUrl = url + "/?" + m_CallbackStr + ShortGuid + "&REQ=" + reqStr;

            WinHttpRequest routerHandler = new WinHttpRequest();
            routerHandler.Open("POST", strUrl, true);
            // The timeouts are resolve, connect, send and receive in milliseconds. The 250-second
            // receive limit leaves time for the customer to finish at the card reader.
            routerHandler.SetTimeouts(3000, 3000, 5000, 250000);
            routerHandler.Send("");
            routerHandler.WaitForResponse(250000);
            object Reponse = routerHandler.ResponseBody;
            string strRep = "";
            if (Reponse == null)
            {
                throw new Exception("응답 메시지 오류(1)");
            }
            // Encoding.Default is the system ANSI code page. This matches the "EUC-KR" value each
            // request sends, on a Korean-locale Windows.
            strRep = Encoding.Default.GetString((byte[])Reponse);
            if (strRep == "")
            {
                throw new Exception("응답 메시지 오류(2)");
            }
            if (strRep.IndexOf(ShortGuid) < 0)
            {
                throw new Exception("응답 메시지 오류(3)");
            }
            // The JSON object is taken from the first '{' to the last '}' to drop the JSONP
            // wrapper. If either brace is missing, Substring throws and the catch reports
            // UNKNOWN_ERROR.
            int start = strRep.IndexOf('{');
            int end = strRep.LastIndexOf('}');
            string strResponseData = strRep.Substring(start, end - start + 1);
            Dictionary<string, string> obj = JsonConvert.DeserializeObject<Dictionary<string, string>>(strResponseData);
            // SUC is the daemon-level status. A missing SUC or MSG key throws
            // KeyNotFoundException, which also ends up as UNKNOWN_ERROR.
            if (obj["SUC"] != "00")
            {
                strOutMsg = obj["MSG"];
                return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
            }
            KICCRes KiccRes = JsonConvert.DeserializeObject<KICCRes>(strResponseData);
            if (KiccRes == null || string.IsNullOrEmpty(KiccRes.RS04))
            {
                strOutMsg = $"[승인 오류]";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
            }
            // RS04 "0000" is the only success code. Any other value is shown together with RS16
            // when RS16 is present.
            if (KiccRes.RS04 != "0000")
            {
                if (string.IsNullOrEmpty(KiccRes.RS16))
                {
                    strOutMsg = $"[승인 오류] ERROR CODE:" + KiccRes.RS04;
                }else
                {
                    strOutMsg = $"[승인 오류] ERROR CODE:" + KiccRes.RS04 +"\r\n" + KiccRes.RS16;
                }
                
                return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
            }
            // On success the raw JSON goes back through strOutMsg, and callers parse it again.
            strOutMsg = strResponseData;
            return ECOMMON_PAYMENT_RETURN.SUCCESS;
        }
        catch (Exception eInner)
        {
            strOutMsg = eInner.Message;
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }
    }
    /// <summary>
    /// '^' is appended even for an empty value, so every call occupies exactly one positional slot.
    /// The number and order of calls define the request.
    /// </summary>
    public static StringBuilder ReqAppend(StringBuilder req, string addStr)
    {
        if (addStr != "")
        {
            req.Append(addStr);
        }
        req.Append("^");
        return req;
    }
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
        StringBuilder req = new StringBuilder();
        // The first field is the transaction code. D1 is used for card approval, D4 for card
        // cancel, B1 for cash-receipt approval and B2 for cash-receipt cancel.
        ReqAppend(req, "D1");
        ReqAppend(req, "");            // [ 필드 2] 업무구분(할부취소,전체취소,... 
        ReqAppend(req, strAmount);     // [ 필드 3] 금액 (공급가) ************
        string strMonth_nn = strMonth.Trim();
        // A one-digit month is left-padded, so "3" becomes "03". An empty month stays empty.
        string strMonth_send = (strMonth_nn.Length == 1) ? "0" + strMonth_nn : strMonth_nn;
        ReqAppend(req, strMonth_send);     // [ 필드 4] 할부개월
        ReqAppend(req, "");     // [ 필드 5] 피노출/비노출 구분            
        ReqAppend(req, "");//[필드 6] 무결제 
        ReqAppend(req, "");      // [ 필드 7] 현금영수증 거래구분. ************
        ReqAppend(req, "");      // [ 필드 8] 원거래 승인번호 (할부,전체취소시 사용)
        ReqAppend(req, ""); //[필드 9] 원거래 일자
        ReqAppend(req, "");      // [ 필드10] 원승인금액
        ReqAppend(req, "");      // [ 필드11] 사원번호
        ReqAppend(req, "20");      // [ 필드13] 가맹점 단말기번호
        ReqAppend(req, "A");            // [ 필드14] 추가 플레그
        ReqAppend(req, "");                // [ 필드15] 선불카드비밀번호
        ReqAppend(req, "");// [ 필드16] 전화번호/차량번호/비밀번호
        ReqAppend(req, "");//[ 필드17] RESERVED(공백)
        ReqAppend(req, "");          // [ 필드18] 생성된 인증 id정보
        ReqAppend(req, "");      // [ 필드19] 가맹점 관리번호
        ReqAppend(req, "");  // [ 필드20] OIL 결제 정보
        ReqAppend(req, "");      // [ 필드21] 디바이스 정보 
        ReqAppend(req, "");     // [ 필드22] 모바일 결제위한 파라미터 
        // Here and in the other builders, some untagged empty appends are still positional slots.
        // Deleting one moves every later field.
        ReqAppend(req, "");
        ReqAppend(req, "EUC-KR");      // [ 필드23] EUC-KR or UTF-8
        ReqAppend(req, "");       // [ 필드24] RESERVED(예비)

        ReqAppend(req, "");          // [ 필드25] N:무이자 Y:일반, 공백(기존방식)
        ReqAppend(req, "");      // [ 필드26] 포인트 사용여부 Y:포인트 공백(기존)
        ReqAppend(req, "");      // [ 필드27] 신용카드 스탬프 백 Y:스템프 결제 , 공백(기존)
        ReqAppend(req, "");      // [ 필드28] 신용카드 결제 위한 파라메터  
        ReqAppend(req, "Y");// [ 필드30] SmartAS 2014리뉴얼 전용(0:기존버전, 1: 리넉얼버전)           
        ReqAppend(req, "");          // [ 필드31] 협력사 거래번호
        ReqAppend(req, "");       // [ 필드32] 예약 거래 트랜잭션ID (30자리: 결제서버에서 발행하는 고유 번호)

        ReqAppend(req, "");      // [ 필드33] 원거래 승인 TID(70자리) 
        ReqAppend(req, "");//[ 필드34] 다른 기기 승인취소시 원거래 승인시 질의한 키인인증 키(35자리)
        ReqAppend(req, "");//[ 필드35] 2015년 뉴웨이브 플랫폼 구현시 승인 구분 필드(승인:0000, 라이트:0001, 카드사:0002)
        ReqAppend(req, "");//[ 필드36] 신용카드 승인 구분(POS_01, TK_02: 테이블오더 )

        return Request_ProcessInfo(req, ref strOutMsg);
    }
    public static ECOMMON_PAYMENT_RETURN Cancel_CreditCard(
int iComPort,
PaymentDetail PD,


bool bOutput_Display,
bool bMulti_Dealer,
string strTerminal_No,
bool bOutput_Statement,

CardCancelParam param,
ref string strIn,
ref string strOutMsg)
    {
        StringBuilder req = new StringBuilder();
        ReqAppend(req, "D4");
        ReqAppend(req, "");           //[ 필드 3] 업무구분(할부취소,전체취소,...)
        ReqAppend(req, PD.APPROVAL_AMOUNT);     //[ 필드 4] 금액 (공급가) 
        // DEAL_DATE is expected as yyyyMMdd... Substring(2, 6) turns "20240115..." into "240115".
        // Substring throws if DEAL_DATE is shorter than 8 characters.
        string strMonth_nn = PD.APPROVAL_MONTH.ToString();
        string strMonth_send = (strMonth_nn.Length == 1) ? "0" + strMonth_nn : strMonth_nn;
        ReqAppend(req, strMonth_send);     //[ 필드 5] 할부개월
        ReqAppend(req, PD.DEAL_DATE.Substring(2, 6));     //[필드 6] 무결제 
        ReqAppend(req, PD.APPROVAL_NO);     //[ 필드 7] 현금영수증 거래구분       
        ReqAppend(req, "");//[필드 9] 원거래 일자
        ReqAppend(req, "");     //[ 필드10] 원승인금액
        ReqAppend(req, "");//[ 필드11] 사원번호
        ReqAppend(req, ""); //[ 필드12] 서명데이타
        // The payment's own device number is preferred. The configured number is used only when
        // the record has none, so a cancel goes to the device that approved it.
        if (string.IsNullOrEmpty(PD.DEVICE_NO))
        {
            ReqAppend(req, Settings.Data.Payment.KICC_DEAON_DEVICE_NO);//6[ */   
        }else
        {
            ReqAppend(req, PD.DEVICE_NO);//6[ */   
        }
        
        ReqAppend(req, "20");     //[ 필드14] 추가 플레그
        ReqAppend(req, "A");           //[ 필드15] 선불카드비밀번호
        ReqAppend(req, "");               //[ 필드16] 전화번호/차량번호/비밀번호
        ReqAppend(req, "");//[ 필드17] OIL 결제정보
        ReqAppend(req, "");     //[ 필드18] 생성된 인증 id정보
        ReqAppend(req, "");     //[ 필드19] 예비필드
        ReqAppend(req, "");//[ 필드20] OIL 결제 정보
        ReqAppend(req, "");      //[ 필드21] 디바이스 정보 
        ReqAppend(req, "");     //[ 필드22] 모바일 결제위한 파라미터 
        ReqAppend(req, "");
        ReqAppend(req, "");
        ReqAppend(req, "EUC-KR");      //[ 필드23] EUC-KR or UTF-8
        ReqAppend(req, "");       //[ 필드24] 예비

        ReqAppend(req, "");          //[ 필드25] 무이자 할부 구분
        ReqAppend(req, "");      //[ 필드26] 포인트 사용 구분
        ReqAppend(req, "");      //[ 필드27] 신용카드 스템프 백
        ReqAppend(req, "");      //[ 필드28] 신용카드 파라메터 
        ReqAppend(req, "Y");      //[ 필드30] 거래버전(0:기존, 1:리뉴얼) 
        ReqAppend(req, "");
        ReqAppend(req, "");
        ReqAppend(req, "");
        ReqAppend(req, "");
        ReqAppend(req, "");
        ReqAppend(req, "");

        return Request_ProcessInfo(req, ref strOutMsg);
    }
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
        StringBuilder req = new StringBuilder();
        ReqAppend(req, "B1");
        // The cash-receipt kind is sent as "01" for E_INCOME_DEDUCTION_OR_EXPENSE and as "00" for
        // everything else.
        if (strDeal_Separation == ((int)ECASH_DEAL_SEPARATION.E_INCOME_DEDUCTION_OR_EXPENSE).ToString())
        {
            ReqAppend(req, "01");
        }
        else
        {
            ReqAppend(req, "00");
        }
        ReqAppend(req, strAmount);     //[ 필드 4] 금액 (공급가) 
        ReqAppend(req, "");     //[ 필드 5] 종사업장
        ReqAppend(req, "");//[필드 6] 거래고유번호 
        ReqAppend(req, ""); //[ 필드 7] 원거래 일자            
        ReqAppend(req, "");//[필드 8] 원거래 승인번호
        ReqAppend(req, "");      //[ 필드 9] MS데이터
        ReqAppend(req, "");      //[ 필드10] IC 카드 데이터          
        ReqAppend(req, ""); //[ 필드11] OIL 정보
        ReqAppend(req, "");      //[ 필드12] 포스 번호(클라이언트 요청값)
        ReqAppend(req, "20");      //[ 필드13] 추가 플레그 "20" : POS 버전의 중간값 ex) POS가 1.0.0 일 경우 20 , POS 버전이 2.1.0 일 경우 21
        ReqAppend(req, "A");            //[ 필드14] 현금영수증 추가 구분 => A : 구,신 버전 사용 , B : 구버전 사용 , 시버전만 사용
        ReqAppend(req, "");                //[ 필드15] 비밀번호
        ReqAppend(req, "");//[ 필드16] 예비(공백)
        ReqAppend(req, "");//[필드17] RESERVED(공백)------> 실 승인 거래 형태(기존 “RESERVED”)
        ReqAppend(req, "");      //[ 필드18] Request UniKey
        ReqAppend(req, "");      //[ 필드19] Response UniKey
        ReqAppend(req, "");  //[ 필드20] OIL 결제 정보
        ReqAppend(req, "");      //[ 필드21] 디바이스 정보 
        ReqAppend(req, "");     //[ 필드22] 모바일 결제위한 파라미터 
        ReqAppend(req, "");
        ReqAppend(req, "EUC-KR");      //[ 필드23] EUC-KR or UTF-8
        ReqAppend(req, "");       //[ 필드24] RESERVED(예비)
        ReqAppend(req, "");          //[ 필드25] N:무이자 Y:일반, 공백(기존방식)
        ReqAppend(req, "");      //[ 필드26] 포인트 사용여부 Y:포인트 공백(기존)
        ReqAppend(req, "");      //[ 필드27] 신용카드 스탬프 백 Y:스템프 결제 , 공백(기존)
        ReqAppend(req, "");      //[ 필드28] 신용카드 스탬프백파라메터 
        ReqAppend(req, "Y");// [ 필드30] SmartAS 2014리뉴얼 전용(0:기존버전, 1: 리넉얼버전)           
        ReqAppend(req, "");
        ReqAppend(req, "");
        ReqAppend(req, "");
        ReqAppend(req, "");
        ReqAppend(req, "");
        ReqAppend(req, "");
        return Request_ProcessInfo(req, ref strOutMsg);
    }
    public static ECOMMON_PAYMENT_RETURN Cancel_Cash(
int iComPort,
PaymentDetail PD,

ECANCEL_REASON_CODE_CASH eCancelReasonCode,

bool bOutput_Display,
bool bMulti_Dealer,
string strTerminal_No,
bool bOutput_Statement,

ref string strInMsg,
ref string strOutMsg)
    {
        StringBuilder req = new StringBuilder();
        ReqAppend(req, "B2");//결제구분
        // "D" gives the plain decimal value of the enum with no padding. The stored separation
        // must match that exact string for "01" to be chosen.
        string vCashDealSepA = ((int)ECASH_DEAL_SEPARATION.E_INCOME_DEDUCTION_OR_EXPENSE).ToString("D");//"02"
        if (PD.APPROVAL_CASH_DEAL_SEPARATION == vCashDealSepA) //02
        {
            ReqAppend(req, "01");
        }
        else
        {
            ReqAppend(req, "00");
        }
        ReqAppend(req, PD.APPROVAL_AMOUNT);     //[ 필드 4] 금액 (공급가) 
        ReqAppend(req, "");     //[ 필드 5] 종사업장
        ReqAppend(req, PD.DEAL_DATE.Substring(2, 6)); //[ 필드 7] 원거래 일자            
        ReqAppend(req, PD.APPROVAL_NO);     //[필드 8] 원거래 승인번호       
        ReqAppend(req, "");      //[ 필드 9] 원거래 승인일시
        ReqAppend(req, "");      //[ 필드10] 원 거래 단말기 기기번호
        ReqAppend(req, "");//[ 필드11] 생성된 인증ID
        ReqAppend(req, "");
        if (string.IsNullOrEmpty(PD.DEVICE_NO))
        {
            ReqAppend(req, Settings.Data.Payment.KICC_DEAON_DEVICE_NO);//6[ 필드12) 포스 번호(클라이언트 요청값)   */   
        }else
        {
            ReqAppend(req, PD.DEVICE_NO);//6[ 필드12) 포스 번호(클라이언트 요청값)   */   
        }
        
        ReqAppend(req, "20");   //[필드13] 추가 플레그 "20" : POS 버전의 중간값 ex) POS가 1.0.0 일 경우 20 , POS 버전이 2.1.0 일 경우 21          
        ReqAppend(req, "A");  //[필드14] 현금영수증 취소 사유(H: 처리불가 , Q :OTC)
        ReqAppend(req, "");  //[필드15] 비밀번호          
        ReqAppend(req, ""); //[필드16] 예비(공백)
        ReqAppend(req, "");//[필드17] RESERVED(공백)
        ReqAppend(req, "");          //[필드18] Request UniKey
        ReqAppend(req, "");          //[필드19] Response UniKey
        ReqAppend(req, "");	   //[필드20] OIL 결제관련 정보
        ReqAppend(req, "");//[필드21] 디바이스정보
        ReqAppend(req, "");//[필드22] 모바일 결제 파라미터 
        ReqAppend(req, "");
        ReqAppend(req, "EUC-KR");      //[ 필드23] EUC-KR or UTF-8
        ReqAppend(req, "");       //[ 필드24] RESERVED(예비)
        ReqAppend(req, "");          //[ 필드25] N:무이자 Y:일반, 공백(기존방식)
        ReqAppend(req, "");      //[ 필드26] 포인트 사용여부 Y:포인트 공백(기존)
        ReqAppend(req, "");      //[ 필드27] 신용카드 스탬프 백 Y:스템프 결제 , 공백(기존)
        ReqAppend(req, "");      //[ 필드28] 신용카드 스탬프백파라메터 
        ReqAppend(req, "Y");// [ 필드30] SmartAS 2014리뉴얼 전용(0:기존버전, 1: 리넉얼버전)           
        ReqAppend(req, "");
        ReqAppend(req, "");
        ReqAppend(req, "");
        ReqAppend(req, "");
        ReqAppend(req, "");
        ReqAppend(req, "");
        return Request_ProcessInfo(req, ref strOutMsg);
    }
    public static bool AvailableSimplePayment
    {
        get
        {
            return _availableSimplePayment;
        }
    }
    public static SimplPaymentPropertyData SimplePaymentProperty
    {
        get
        {
            return _simplePaymentProperty;
        }
    }

    public static ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth,
    string strService, string strTax,

    bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free,
    SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
    {
        strOutMsg = "간편결제 지원하지 않습니다.";
        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
    }
    public static ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort,
    PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
    {
        strOutMsg = "간편결제 지원하지 않습니다.";
        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
    }
    public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
    {
        return MutltiVanRatioResponse.Unsupported;
    }

    /// <summary>
    /// This copies response fields into RMgr. rep must be JSON that passed Request_ProcessInfo. A
    /// null RS07, RS09 or RQ field throws here because the method has no try block.
    /// </summary>
    public static ECOMMON_PAYMENT_RETURN ParseResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
    {
        if ((rep == null) || (RMgr == null))
        {
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }
        
        KICCRes KiccRes = Newtonsoft.Json.JsonConvert.DeserializeObject<KICCRes>(rep);
        string key_reserved = "reserved";
        if (RMgr.Create(key_reserved, 10, Result) == false)
        {
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        // RS07 holds a two-digit year. The current century is prefixed, so "240115103000..."
        // becomes "20240115103000".
        RMgr.Add(CPaymentStatic.DEAL_DATE, DateTime.Now.Year.ToString().Substring(0, 2) + KiccRes.RS07.Substring(0, 12));   // 거래일시        [12] 
        RMgr.Add(CPaymentStatic.APPROVAL_NO, KiccRes.RS09.Trim());   // 승인번호        [12] 
        RMgr.Add(CPaymentStatic.AMOUNT, KiccRes.RQ07.Trim());   // 금액               [12]
        RMgr.Add(CPaymentStatic.COMPANY_CODE, KiccRes.RS11.Trim());        // 발급사코드    [3] 
        RMgr.Add(CPaymentStatic.COMPANY_NAME, KiccRes.RS12.Trim());        // 발급사명       [20] 
        RMgr.Add(CPaymentStatic.PURCHASE_COMPANY_CODE, KiccRes.RS05.Trim());        // 매입사코드    [3] 
        RMgr.Add(CPaymentStatic.PURCHASE_COMPANY_NAME, KiccRes.RS14.Trim());        // 매입사명       [20] 
        RMgr.Add(CPaymentStatic.MONTH, KiccRes.RQ06.Trim());        // 할부개월       [2]       - 2012.06.27 추가된 데이터 
        RMgr.Add(CPaymentStatic.PRINT_CARD_NO, KiccRes.RQ04.Trim());        // 마스킹된 카드번호(고정-표시안함)    [19]
        RMgr.Add(CPaymentStatic.TAX, KiccRes.RQ13.Trim());             // 부가세 촘액 [9]        - 결제 시 입력값 

        if (string.IsNullOrEmpty(strRefExplain))
        {
            strRefExplain = "정상 승인";
        }


        return ECOMMON_PAYMENT_RETURN.SUCCESS;

    }

    /// <summary>
    /// This returns true whatever the outcome. The result is only reported to the user through a
    /// message box.
    /// </summary>
    public static bool ConnectionTest(int iPort)
    {
        try
        {
            string url = GetDeamonUrl()+ "/";
            string ShortGuid = QUADARIO.CydeNia.App.Utils.ShortGuid.NewGuid();
            string strUrl = url;

            WinHttpRequest routerHandler = new WinHttpRequest();
            routerHandler.Open("POST", strUrl, true);
            routerHandler.SetTimeouts(3000, 3000, 5000, 250000);
            // Unlike Request_ProcessInfo, this sends the callback and "REQ=GT" in the POST body,
            // not in the query string. The reply is not checked for the id.
            routerHandler.Send(m_CallbackStr + ShortGuid + "&REQ=GT");
            // This waits only 3 seconds, so a daemon that is not running fails quickly.
            routerHandler.WaitForResponse(3000);
            object Reponse = routerHandler.ResponseBody;
            bool brtn = false;

            string strRep = "";
            string strDisplayMsg = "";
            if (Reponse != null)
            {
                strRep = Encoding.Default.GetString((byte[])Reponse);
            }
            if (strRep != "")
            {
                int start = strRep.IndexOf('{');
                int end = strRep.LastIndexOf('}');
                string strResponseData = strRep.Substring(start, end - start + 1);
                KICCRes_TID TidRes = JsonConvert.DeserializeObject<KICCRes_TID>(strResponseData);
                if(TidRes?.SUC == "00")
                {
                    // The TID list comes with '#' separators and is shown with commas.
                    string InTID = TidRes.TID.Replace("#", ",");
                    strDisplayMsg = $"연결 리더기수:{TidRes.CNT}\r\nTID번호:{InTID}";
                    brtn = true;
                }
            }
            if(brtn)
            {
                MessageBox.Inform($"[연결 테스트 성공] " + strDisplayMsg);
            }else
            {
                MessageBox.Error(string.Format("[연결 테스트 실패]\n이지카드3.0 데몬 서비스 시작 중인지 확인 해 주세요."));
                
            }            
        }catch (Exception  eConn)

        {
            MessageBox.Error(eConn);
        }
        
        return true;

    }
    /// <summary>
    /// This cancels a card approval made on another device, using the caller's data and TID instead
    /// of a stored PaymentDetail. On success the cancellation is recorded in the database.
    /// </summary>
    public static ECOMMON_PAYMENT_RETURN Cancel_AnotherDeviceCardPayment(string strApprovalMoney, string strApprovalNo, string strApprovalDate, string strMonth, string strTID, ref string strOutMsg)
    {
        try {
            StringBuilder req = new StringBuilder();
            ReqAppend(req, "D4");
            ReqAppend(req, "");           //[ 필드 3] 업무구분(할부취소,전체취소,...)
            ReqAppend(req, strApprovalMoney);     //[ 필드 4] 금액 (공급가) 
            string strMonth_nn = strMonth.Trim();
            string strMonth_send = (strMonth_nn.Length == 1) ? "0" + strMonth_nn : strMonth_nn;
            ReqAppend(req, strMonth_send);     //[ 필드 5] 할부개월
            // strApprovalDate is passed through as given. The caller must supply it in the
            // six-digit form used at DEAL_DATE.Substring(2, 6).
            ReqAppend(req, strApprovalDate);     //[필드 6] 원거래 일자
            ReqAppend(req, strApprovalNo);     //[ 필드 7] 원거래 승인번호       
            ReqAppend(req, ""); //[ 필드9] 원승인 일시
            ReqAppend(req, "");     //[ 필드10] 원승인금액
            ReqAppend(req, "");//[ 필드11] 사원번호
            ReqAppend(req, ""); //[ 필드12] 서명데이타
            ReqAppend(req, strTID);//[필드13] Dongle SerialNumber 
            ReqAppend(req, "20");     //[ 필드14] 추가 플레그
            ReqAppend(req, "A");           //[ 필드15] 선불카드비밀번호
            ReqAppend(req, "");               //[ 필드16] 전화번호/차량번호/비밀번호
            ReqAppend(req, "");//[ 필드17] OIL 결제정보
            ReqAppend(req, "");     //[ 필드18] 생성된 인증 id정보
            ReqAppend(req, "");     //[ 필드19] 예비필드
            ReqAppend(req, "");//[ 필드20] OIL 결제 정보
            ReqAppend(req, "");      //[ 필드21] 디바이스 정보 
            ReqAppend(req, "");     //[ 필드22] 모바일 결제위한 파라미터 
            ReqAppend(req, "");
            ReqAppend(req, "");
            ReqAppend(req, "EUC-KR");      //[ 필드23] EUC-KR or UTF-8
            ReqAppend(req, "");       //[ 필드24] 예비

            ReqAppend(req, "");          //[ 필드25] 무이자 할부 구분
            ReqAppend(req, "");      //[ 필드26] 포인트 사용 구분
            ReqAppend(req, "");      //[ 필드27] 신용카드 스템프 백
            ReqAppend(req, "");      //[ 필드28] 신용카드 파라메터 
            ReqAppend(req, "Y");      //[ 필드30] 거래버전(0:기존, 1:리뉴얼) 
            ReqAppend(req, "");
            ReqAppend(req, "");
            ReqAppend(req, "");
            ReqAppend(req, "");
            ReqAppend(req, "");
            ReqAppend(req, "");

            ECOMMON_PAYMENT_RETURN eResult = Request_ProcessInfo(req, ref strOutMsg);
            if(eResult != ECOMMON_PAYMENT_RETURN.SUCCESS)
            {
                return eResult;
            }
            // strOutMsg holds the response JSON only because Request_ProcessInfo returned SUCCESS.
            KICCRes KiccRes = Newtonsoft.Json.JsonConvert.DeserializeObject<KICCRes>(strOutMsg);


            MELTETIX.ModooPos.App.model.payment.TCancelPaymentAnother CancelPaymentAnother = new MELTETIX.ModooPos.App.model.payment.TCancelPaymentAnother();
            CancelPaymentAnother.cpa_approval_no = strApprovalNo;
            if (!string.IsNullOrEmpty(KiccRes.RQ11))
            {
                CancelPaymentAnother.cpa_approval_date = KiccRes.RQ11.Trim();
            }else
            {
                CancelPaymentAnother.cpa_approval_date = "";
            }
            if (!string.IsNullOrEmpty(KiccRes.RS07))//RS07 응답 승인/취소일시
            {
                // Substring(0, 12) throws if RS07 has fewer than 12 characters. The catch then
                // reports that as a failure even though the cancel already succeeded at the
                // daemon.
                CancelPaymentAnother.cpa_cancel_date = KiccRes.RS07.Trim().Substring(0, 12);
            }else
            {
                CancelPaymentAnother.cpa_cancel_date = "";
            }
            if (!string.IsNullOrEmpty(KiccRes.RQ17))
            {
                CancelPaymentAnother.cpa_van = KiccRes.RQ17.Trim();
            }else
            {
                CancelPaymentAnother.cpa_van = "";
            }
            // The amount and month must be numeric strings. Convert.ToInt32 throws otherwise,
            // after the cancel has already been sent.
            CancelPaymentAnother.cpa_amount = Convert.ToInt32(strApprovalMoney);
            if (!string.IsNullOrEmpty(KiccRes.RQ13))
            {
                CancelPaymentAnother.cpa_tax = Convert.ToInt32(KiccRes.RQ13);
            }else
            {
                CancelPaymentAnother.cpa_tax = 0;
            }           
            CancelPaymentAnother.cpa_month = Convert.ToInt32(strMonth);
            CancelPaymentAnother.cpa_terminal_id = strTID;
            if (!string.IsNullOrEmpty(KiccRes.RS12))
            {
                CancelPaymentAnother.cpa_card_corp_name = KiccRes.RS12.Trim();
            }else
            {
                CancelPaymentAnother.cpa_card_corp_name = "";
            }
            if (!string.IsNullOrEmpty(KiccRes.RQ04))
            {
                CancelPaymentAnother.cpa_card_no = KiccRes.RQ04.Trim();
            }else
            {
                CancelPaymentAnother.cpa_card_no = "";
            }

            MELTETIX.ModooPos.App.db.DaoBaseCRM dbCrm = new MELTETIX.ModooPos.App.db.DaoBaseCRM();
            // The row is inserted only after a successful cancel. If the insert fails, the catch
            // returns an error even though the cancel went through.
            dbCrm.TCancelPaymentAnother_InsertData(CancelPaymentAnother);

            strOutMsg = "승인 취소 성공";
            return ECOMMON_PAYMENT_RETURN.SUCCESS;
        }catch(Exception eIner)
        {
            strOutMsg = eIner.Message;
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }


    }
}
public class KICCRes_TID
{
    public string SUC { get; set; }
    public string CNT { get; set; }
    public string TID { get; set; }
}
}
