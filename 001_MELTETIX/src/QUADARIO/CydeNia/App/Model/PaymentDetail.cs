using System;

namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    /// 결제 내역
    /// </summary>
    public class PaymentDetail
    {
        // APPROVAL_TYPE 값 (PAYMENT_TYPE 과 같은 값): AL 선결제(핀테크) 승인, SIMPLE_ID 간편결제
        public enum EAPPROVAL_TYPE
        {
            AL = 5,
            SIMPLE_ID = 6,
        }

        // 결제 일련번호
        public string PAYMENT_ID { get; set; }

        // 주문번호
        public string ORDER_NO { get; set; }

        // 현금영수증 번호
        public string ORDER_UUID { get; set; }

        // 주문 부번
        public string ORDER_NO_SUB { get; set; }

        // 결제 변경 차수
        public int PAYMENT_CHANGE_NO { get; set; }

        // 승인거래일시
        public string DEAL_DATE { get; set; }

        // 할부 개월 - 거래구분코드
        public int APPROVAL_TYPE { get; set; }

        // 거래구분코드
        // 1> 승인, 2> 취소,
        // 3> 조회,
        // 4> 거절, 5> 전문확인,
        // 6> reserved, 7> reserved, 8> 응답.
        public int APPROVAL_CHANGE_TYPE { get; set; }

        // 승인번호
        public string APPROVAL_NO { get; set; }

        // 승인금액 - 승인일시
        public string APPROVAL_AMOUNT { get; set; }

        // 승인카드사 - 승인사명
        public string APPROVAL_COMPANY_NAME { get; set; }

        // 할부개월 - 할부개월
        public int APPROVAL_MONTH { get; set; }

        // 승인카드사 - 카드번호
        public string APPROVAL_CARD_NO { get; set; }

        // 승인카드사 - 현금/영수증 구분(I: 현금, s: 간편결제)
        public string APPROVAL_CASH_DEAL_SEPARATION { get; set; }

        // 승인카드사 - 부가세
        public string APPROVAL_TAX { get; set; }

        // 승인금액중 비과세 공급가  - 승인금액중 비과세 공급가 
        public int APPROVAL_NONE_TAX_AMOUNT { get; set; }

        // 발급사 코드 - 매입/발급사 코드
        public string ISSUER_CODE { get; set; }

        // 발급사명 - 매입/발급사 명
        public string ISSUER_NAME { get; set; }

        // 매입사 코드 - 매입/발급사 코드
        public string ACQUIRER_CODE { get; set; }

        // 매입사명 - 매입/발급사 명
        public string ACQUIRER_NAME { get; set; }

        // 승인 응답 원본 - 응답전문  
        public byte[] APPROVAL_RAW_DATA { get; set; }

        // 승인취소 응답 원본 - 응답전문  
        public byte[] APPROVAL_CANCEL_RAW_DATA { get; set; }

        // 다채널 핀테크 간편결제 서비스 종류
        public string FINTECH_TYPE { get; set; }

        // 다채널 핀테크 간편결제 서비스 종류 하위 구분
        public string FINTECH_TYPE_SUB { get; set; }

        // 간편결제 종류
        public string SIMPLE_TYPE { get; set; }

        // 간편결제 종류 하위 구분
        public string SIMPLE_TYPE_SUB { get; set; }

        // 승인 - 사용된 단말기 번호 - 터미널ID
        public string DEVICE_NO { get; set; }

        // 승인 - 단말기 VAN 코드 - VAN사 구분
        public string DEVICE_VAN_CODE { get; set; }

        // 승인 - 가맹번호 - 가맹점번호
        public string DEVICE_BUSINESS_NO { get; set; }

        // 손글씨 키인 적용여부
        public string HANDWRITING { get; set; }

        // 다중밴 승인 division_id
        public string MULTI_VAN_DIVISION { get; set; }

        /// <summary>
        /// Starts as "N" for every new payment, so a record that never set the multi-VAN fields
        /// still reads as not using multi-VAN.
        /// </summary>
        public string MULTI_VAN_USE { get; set; } = "N";

        /// <summary>
        /// Set by whoever fills the record. Left unset, it stays at DateTime.MinValue.
        /// </summary>
        public DateTime CREATE_DATE { get; set; }

        public DateTime UPDATE_DATE { get; set; }

        // 상품코드
        public string APPROVAL_PRODUCT_CODE { get; set; }

        // 승인 Device ID
        public string APPROVAL_DEVICE_ID { get; set; }

        // 승인 Device NO(금결원, 공인인증서, KSNET)
        public string APPROVAL_DEVICE_NO { get; set; }

        // 취소 상품코드
        public string CANCEL_PRODUCT_CODE { get; set; }

        // 취소 Device ID  
        public string CANCEL_DEVICE_ID { get; set; }

        // 취소 Device NO (금결원, 공인인증서, KSNET)
        public string CANCEL_DEVICE_NO { get; set; }
    }



    /// <summary>
    /// 결제내역 분할정보
    /// </summary>
    public class PaymentSplit : ICloneable
    {
        /// <summary>
        /// 분할상세 일련번호
        /// </summary>
        public int PAMENT_SPLIT_SEQ { get; set; }

        /// <summary>
        /// 주문번호
        /// </summary>
        public string ORDER_NO { get; set; }

        /// <summary>
        /// 결제내역 일련번호(PK)
        /// </summary>
        public string PAYMENT_ID { get; set; }

        /// <summary>
        /// 테이블 분할번호
        /// </summary>
        public int SPLIT_NO { get; set; }

        /// <summary>
        /// 분할상세 결제타입(DCASH, DCCARD, DICARD, LCASH, LCARD, POINT, FINTECH)
        /// </summary>
        public string SPLIT_TYPE { get; set; }

        /// <summary>
        /// 분할상세 상태
        /// </summary>
        public int STATUS { get; set; }

        /// <summary>
        /// 금액
        /// </summary>
        public int AMOUNT { get; set; }

        /// <summary>
        /// 메뉴정보
        /// </summary>
        public string MENU_DATA { get; set; }

        /// <summary>
        /// 지불수단(CASH:현금, CARD:카드, FINTECH:핀테크, PREPAID:선불/포인트, UNPAID:미수금, MIX:복합결제)
        /// </summary>
        public string SPLIT_PAYMENT_TYPE { get; set; }

        /// <summary>
        /// 결제 변경 차수
        /// </summary>
        public int PAYMENT_CHANGE_NO { get; set; }

        /// <summary>
        /// 할인금액
        /// </summary>
        public int DISCOUNT_MONEY { get; set; }

        // 다채널 핀테크 간편결제 서비스 종류
        public string FINTECH_TYPE { get; set; }

        // 다채널 핀테크 간편결제 서비스 종류 하위 구분
        public string FINTECH_TYPE_SUB { get; set; }

        // 간편결제 종류
        public string SIMPLE_TYPE { get; set; }

        // 간편결제 종류 하위 구분
        public string SIMPLE_TYPE_SUB { get; set; }

        // 생성일
        public DateTime CREATE_DATE { get; set; }

        // 수정일
        public DateTime UPDATE_DATE { get; set; }

        /// <summary>
        /// Returns a shallow copy made by MemberwiseClone, so string members and the two date
        /// values carry over as they stand. Changing a copy's AMOUNT or STATUS leaves the source
        /// split untouched.
        /// </summary>
        public object Clone()
        {
            // Any reference-type member added later would be shared between the copy and the
            // original.
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// 결제수단 클래스
    /// </summary>
    public class CPaymentSplit_PaymentType
    {
        // =========================================================
        //                   기기결제
        // =========================================================
        // 결제(신용카드)
        public const string DEVICE_CREDIT_CARD = "DCCARD";   
        // 결제(IC카드)
        public const string DEVICE_IC_CARD = "DICARD";
        // 결제(기기현금)
        public const string DEVICE_CASH = "DCASH";
        // 결제(기기현금)
        public const string DEVICE_LOCAL_CASH = "DLCASH";
        // 간편결제(삼성페이, LGPAY) - 기기결제
        public const string DEVICE_SIMPLE = "DSIMPLE";


        // =========================================================
        //                   사무실결제
        // =========================================================
        // 결제(사무실현금)
        public const string LOCAL_CASH = "LCASH";
        // 결제(사무실카드)
        public const string LOCAL_CARD = "LCARD";


        // =========================================================
        //                   기타 결제
        // =========================================================
        // 결제(핀테크 - QR, NFC)
        public const string FINTECH = "FINTECH";
        // 결제(선불/포인트)
        public const string POINT = "POINT";
    }
}
