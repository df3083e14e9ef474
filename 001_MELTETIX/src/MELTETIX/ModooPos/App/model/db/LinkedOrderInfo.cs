namespace MELTETIX.ModooPos.App.model.db
{   
    /// <summary>
    /// Links a POS order to its partner's numbers; code and extra_code are the lookup keys.
    /// </summary>
    public class LinkedOrderInfo
    {
        // code: device_no+sales_date+order_no
        public string code { get; set; }
        // code_ext: device_no+sales_date+order_brand_no+order_waiting_no
        public string extra_code { get; set; }

        // 기기연계 구분 (인앱: APP, 연동기기: DEVICE)
        public string name { get; set; }

        // 연계 파트너 아이디
        public string partner_id { get; set; }
        // 연계 파트너에서 사용하는 가맹점 아이디
        public string store_id { get; set; }
        // 연계 파트너에서 사용하는 가맹점 이름
        public string store_name { get; set; }

        // 주문번호 A-25-0305-0595
        public string order_no { get; set; }
        // 브랜드주문번호 P-0305-002
        public string order_no_sub { get; set; }
        // 웨이팅번호 0595
        public string waiting_no { get; set; }
        // 영수증번호 0305-2-11
        public string receipt_no { get; set; }
        // 부가번호(쿠팡이츠일 때 rcptNo포함) 
        public string extra_no1 { get; set; }

        // 예약 일시 yyyyMMdd'T'HHmm (예약 주문일 경우)
        public string reserve_datetime { get; set; }
        // 픽업 대기 시간 분
        public int waiting_time { get; set; }

        // 본인만 인식 가능한 의도된 히든정보
        public string significant { get; set; }

        // 고객 전화번호
        public string delivery_phone { get; set; }

        public string serviceType { get; set; }
        public string deliveryType { get; set; }
        public string deliveryCarryType { get; set; }

        /// <summary>
        /// Null means the tip was not given, which is different from a zero tip.
        /// </summary>
        public int? deliveryChargeTip { get; set; }
        public int? deliveryTip { get; set; }
        public int partialCanceledAmountSum { get; set; }

        // POS 추가 데이터
        public bool printDeliveryReceipt { get; set; } = true;
    }
}
