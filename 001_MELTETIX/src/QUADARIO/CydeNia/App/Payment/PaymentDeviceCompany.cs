using System.Collections.Generic;

namespace QUADARIO.CydeNia.App.Payment
{
    public enum EPAYMENT_DEVICE_COMPANY
    {
        /// <summary>
        /// Zero means no card terminal vendor is configured.
        /// </summary>
        NONE = 0,
        DAOU_DATA = 1,
        KOCES = 2,
        NICE = 3,
        KFTC = 4,
        KSNET = 5,
        KOVAN = 6,
        KICC = 7,
        KIS = 8,
        KCP = 9,
        SMARTRO = 10,
        JT_NET = 11,

        /// <summary>
        /// MAX_COUNT is one past the last vendor value (JT_NET = 11). Use it to size per-vendor
        /// tables.
        /// </summary>
        MAX_COUNT = 12,

        /// <summary>
        /// MODEL_MAX_COUNT is a separate limit on models, not a vendor. It shares the value 3 with
        /// NICE.
        /// </summary>
        MODEL_MAX_COUNT = 3,

        // 설정 화면 목록에 표시하는 결제기의 끝(미포함)
        FOR_VIEW_END_TEMINALS = MAX_COUNT,

        // 같은 VAN사의 다른 이름(연동 방식별로 부르는 이름)
        NICE_NET = NICE,
        NICE_EXE = NICE,
        KOVAN_VAN = KOVAN,
        KOVAN_EMV = KOVAN,
        KOVAN_VPOS_VAN = KOVAN,
        KOVAN_VPOS_VAN_INNER = KOVAN,
        KIS_NET = KIS,
        JTNET = JT_NET,
        JTNET_1 = JT_NET,
        JTNET_99 = JT_NET,
        JTNET_C = JT_NET,
        JTNET_VPOS_VAN = JT_NET,

        // 목록에 표시하지 않는 VAN사
        KSPAY = FOR_VIEW_END_TEMINALS,
    };

    /// <summary>
    /// Holds the per-vendor settings that decide printing, cash receipt support and the prompts
    /// shown.
    /// </summary>
    public struct SPAYMENT_DEVICE_COMPANY
    {
        /// <summary>
        /// 화면에 보여주는 이름
        /// </summary>
        public string strCompanyName;
        /// <summary>
        /// Tells whether the terminal drives the receipt printer.
        /// </summary>
        public bool bControlPrint;                      // 영수증 프린터 제어하는지 안하는지
        public bool bApplyCashICCard;                   // 현금영수증 발행기능 적용
        public bool bMultipleApprovalMsgBox;            // 결제 승인 이후 메시지박스 처리
        public string strExplain;                       // 결제 요청시 화면에 노출되는 설명
        public string strPrintSetting;                  // 승인완료시 인쇄되는 영수증 내역
        public string strShowDeatilDeviceInfoFlag;      // 장치 상세 정보 화면에 출력 여부 / 장치 정보         
        /// <summary>
        /// Marks a CAT-mode terminal.
        /// </summary>
        public bool bCatDevice;
        public string strDetailDeviceInfo;              //logDispDetailName
        public string strExtCode;
        public bool bDeviceNumber;

        // 자진발급
        public bool useVoluntaryCashReceipt;

        // 단순결제
        public bool useSimplePayment;
        /// <summary>
        /// This is a struct, so a default instance has this list set to null.
        /// </summary>
        public List<SimplePaymentService> simplePayments;
        public string simplePaymentDescription;

        // 다중VAN
        public bool multiVan;
    }

    /// <summary>
    /// 현금영수증 구분(T:거래, P:발행) '현금영수증'
    /// </summary>
    public enum PAYMENT_CASH_DEAL_SEPARATION
    {
        /// <summary>
        /// Zero means no cash receipt purpose has been selected.
        /// </summary>
        NONE = 0,
        DEDUCTION = 1,         // 소득공제
        EVIDENCE = 2,          // 지출증빙
        /// <summary>
        /// VOLUNTARY is used for voluntary issuance, tied to useVoluntaryCashReceipt.
        /// </summary>
        VOLUNTARY = 3
    }
}
