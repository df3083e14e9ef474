using System.Collections.Generic;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Model
{
    /// <summary>
    /// 배달앱 주문서 한 장을 분석한 결과. 주문서 파서가 채우고, 프로그램이 주문으로 등록한다.
    /// 열거형의 같은 값에 여러 이름이 있는 것은 호출하는 코드마다 부르는 이름이 달라서이다.
    /// </summary>
    public class DeliveryAppOrderPaper
    {
        /// <summary>
        /// 주문 유형 (ORDER_TYPE: D 배달, S 매장, K 키오스크)
        /// </summary>
        public enum OrderType
        {
            Unknown = 0,
            Unkown = Unknown,
            UNKNOWN = Unknown,
            None = Unknown,
            /// <summary>배달 (D)</summary>
            Delivery = 1,
            DELIVERY = Delivery,
            ORDER_DELIVERY = Delivery,
            Home = Delivery,
            Nor = Delivery,
            /// <summary>매장 (S)</summary>
            Shop = 2,
            INSHOP = Shop,
            ORDER_ON_SITE = Shop,
            /// <summary>키오스크 (K)</summary>
            Kiosk = 3,
            ORDER_KIOSK = Kiosk,
            /// <summary>포장</summary>
            ToGo = 4,
            Togo = ToGo,
            TOGO = ToGo,
            PickUp = ToGo,
        }

        /// <summary>
        /// 주문 세부 유형 (ORDER_TYPE_SUB: T 포장, 1 배민1, E 익스프레스)
        /// </summary>
        public enum OrderTypeSub
        {
            Unknown = 0,
            Unkown = Unknown,
            None = Unknown,
            NONE = Unknown,
            DEFAULT = Unknown,
            Standard = Unknown,
            /// <summary>포장 (T)</summary>
            ToGo = 1,
            Togo = ToGo,
            TAKEOUT = ToGo,
            TAKE_OUT = ToGo,
            TAKEIN = ToGo,
            PACKAGE = ToGo,
            Pickup = ToGo,
            Pick = ToGo,
            EtcTakeOut = ToGo,
            DELIVERY_PICKUP = ToGo,
            Dosi = ToGo,
            D_BAEMIN_Togo = ToGo,
            픽업주문 = ToGo,
            /// <summary>배민1 (1): 배달앱이 직접 배달</summary>
            Baemin1 = 2,
            DELIVERY = Baemin1,
            OT_BAEMIN = Baemin1,
            오더접수 = Baemin1,
            /// <summary>배민1 포장</summary>
            Baemin1Take = 3,
            /// <summary>배민1 배달</summary>
            Baemin1Delivery = 4,
            /// <summary>요기요 익스프레스 (E): 배달앱이 직접 배달</summary>
            YogiyoExpress = 5,
            Express = YogiyoExpress,
            EXPRESS = YogiyoExpress,
            NOW = YogiyoExpress,
            ONLY_DELIVERY = YogiyoExpress,
            OT_YOGIYO = YogiyoExpress,
            D_YOGIYO_Togo = YogiyoExpress,
            예약주문 = YogiyoExpress,
            /// <summary>쿠팡이츠 주문</summary>
            OT_COUPANG = 6,
            /// <summary>드라이브스루 픽업</summary>
            EXCEPTION_DRIVE_THRU_PICK_UP = 7,
            /// <summary>테이블 주문</summary>
            USE_TABLE = 8,
            TABLE = USE_TABLE,
            TABLE오다좌 = 9,
            /// <summary>모바일 주문</summary>
            Mobile = 10,
            /// <summary>매장 찾기 주문</summary>
            FindShop = 11,
            /// <summary>콜센터 주문</summary>
            CallCenter = 12,
            /// <summary>푸드온라인 주문</summary>
            BbqFoodOnline = 13,
            딜리버드 = 14,
            배달상점 = 15,
        }

        /// <summary>
        /// 주문서 종류 (고객용 / 매장용)
        /// </summary>
        public enum OrderPaperType
        {
            Unknown = 0,
            Unkown = Unknown,
            None = Unknown,
            ERROR = Unknown,
            /// <summary>고객용</summary>
            Customer = 1,
            CustomerPaper = Customer,
            PRINT = Customer,
            BAEMIN_ORDER_MESSAGE = Customer,
            Normal = Customer,
            New = Customer,
            /// <summary>매장용</summary>
            Store = 2,
            StorePaper = Store,
            ANALYSIS = Store,
            BAEMIN_STORE_MESSAGE = Store,
            /// <summary>취소 주문서</summary>
            Cancel = 3,
        }

        /// <summary>
        /// 결제 방식 (PAYMENT_METHOD: P 선결제, C 카드, S 현금, N 없음)
        /// </summary>
        public enum Payment
        {
            Unknown = 0,
            Unkown = Unknown,
            None = Unknown,
            NONE = Unknown,
            ERROR = Unknown,
            /// <summary>선결제 (P)</summary>
            AdvancePayment = 1,
            Prepayment = AdvancePayment,
            AlreadyCompleted = AdvancePayment,
            /// <summary>만나서 카드 (C)</summary>
            CreditCard = 2,
            Card = CreditCard,
            CARD = CreditCard,
            /// <summary>만나서 현금 (S)</summary>
            Cash = 3,
            CASH = Cash,
            AfterPickUp = Cash,
        }

        public DeliveryAppOrderPaper()
        {
        }

        public DeliveryAppOrderPaper(string deliveryApp)
        {
            this.deliveryApp = deliveryApp;
        }

        public DeliveryAppOrderPaper(string deliveryApp, string deliveryAppSub)
        {
            this.deliveryApp = deliveryApp;
            this.deliveryAppSub = deliveryAppSub;
        }

        /// <summary>
        /// 배달앱 이름
        /// </summary>
        public string deliveryApp { get; set; }
        /// <summary>
        /// 배달앱 이름 옆의 보조 이름 (주문접수 ...)
        /// </summary>
        public string deliveryAppSub { get; set; }
        public string appOrderCompany { get; set; }

        /// <summary>
        /// 받은 인쇄 데이터 원본
        /// </summary>
        public byte[] rawData { get; set; }

        public OrderType orderType { get; set; }
        public OrderTypeSub? orderTypeSub { get; set; }
        public OrderPaperType orderPaperType { get; set; }
        public Payment payment { get; set; }

        public string request { get; set; }
        public string requestShop { get; set; }
        public string requestDelivery { get; set; }

        public string orderNumber { get; set; }
        public string orderNumberSub { get; set; }
        public string orderTogoNumber { get; set; }
        public string orderSerialNumber { get; set; }
        public string orderDateTime { get; set; }
        public string orderStore { get; set; }
        /// <summary>
        /// 주문 업체(앱 주문)에서의 매장 ID
        /// </summary>
        public string orderStoreId { get; set; }

        /// <summary>
        /// 지번 주소
        /// </summary>
        public string landLotBasedAddress { get; set; }
        /// <summary>
        /// 도로명 주소
        /// </summary>
        public string roadNameAddress { get; set; }
        public string phone { get; set; }

        public List<DeliveryAppMenu> listMenu { get; set; }
        /// <summary>
        /// 합계 금액, 읽지 못했으면 -1
        /// </summary>
        public int amount { get; set; }

        /// <summary>
        /// OrderType 을 ORDER_TYPE 코드로 바꾼다. 배달 D, 매장 S, 키오스크 K, 그 밖에는 빈 문자열.
        /// 포장 주문은 배달(D)로 받고, 포장 여부는 ORDER_TYPE_SUB(T)가 나타낸다.
        /// </summary>
        public static string getOrderTypeToORDER_TYPE(OrderType orderType)
        {
            switch (orderType)
            {
                case OrderType.Delivery:
                case OrderType.ToGo: return "D";
                case OrderType.Shop: return "S";
                case OrderType.Kiosk: return "K";
            }
            return string.Empty;
        }

        /// <summary>
        /// OrderTypeSub 를 ORDER_TYPE_SUB 코드로 바꾼다. 포장 T, 배민1 1, 익스프레스 E, 그 밖에는 빈 문자열.
        /// </summary>
        public static string getOrderTypeToORDER_TYPE_SUB(OrderTypeSub? orderTypeSub)
        {
            if (orderTypeSub == null)
            {
                return string.Empty;
            }

            switch (orderTypeSub.Value)
            {
                case OrderTypeSub.ToGo: return "T";
                case OrderTypeSub.Baemin1:
                case OrderTypeSub.Baemin1Take:
                case OrderTypeSub.Baemin1Delivery: return "1";
                case OrderTypeSub.YogiyoExpress: return "E";
            }
            return string.Empty;
        }

        /// <summary>
        /// ORDER_TYPE_SUB 코드를 OrderTypeSub 로 바꾼다. 모르는 코드와 빈 값은 Unknown.
        /// </summary>
        public static OrderTypeSub getORDER_TYPE_SUBToOrderType(string ORDER_TYPE_SUB)
        {
            switch (ORDER_TYPE_SUB?.Trim())
            {
                case "T": return OrderTypeSub.ToGo;
                case "1": return OrderTypeSub.Baemin1;
                case "E": return OrderTypeSub.YogiyoExpress;
            }
            return OrderTypeSub.Unknown;
        }

        /// <summary>
        /// 결제 방식을 PAYMENT_METHOD 코드로 바꾼다. 선결제 P, 카드 C, 현금 S, 모르면 N.
        /// </summary>
        public static string getPAYMENT_METHOD(DeliveryAppOrderPaper orderPaper)
        {
            return orderPaper == null ? "N" : getPAYMENT_METHOD(orderPaper.payment);
        }

        public static string getPAYMENT_METHOD(Payment payment)
        {
            switch (payment)
            {
                case Payment.AdvancePayment: return "P";
                case Payment.CreditCard: return "C";
                case Payment.Cash: return "S";
            }
            return "N";
        }

        /// <summary>
        /// 주소 구분: 도로명 주소만 있으면 R, 그 밖에는 지번 J.
        /// </summary>
        public static string getADDRESS_GUBUN(DeliveryAppOrderPaper orderPaper)
        {
            if (orderPaper != null && string.IsNullOrEmpty(orderPaper.landLotBasedAddress) && !string.IsNullOrEmpty(orderPaper.roadNameAddress))
            {
                return "R";
            }
            return "J";
        }

        /// <summary>
        /// 세부 유형의 화면 표시 이름.
        /// </summary>
        public static string getOrderTypeSubDisplayString(OrderTypeSub orderTypeSub)
        {
            switch (orderTypeSub)
            {
                case OrderTypeSub.ToGo: return "포장주문";
                case OrderTypeSub.Baemin1: return "배민1";
                case OrderTypeSub.Baemin1Take: return "배민1 포장";
                case OrderTypeSub.Baemin1Delivery: return "배민1 배달";
                case OrderTypeSub.YogiyoExpress: return "익스프레스";
                case OrderTypeSub.OT_COUPANG: return "쿠팡이츠";
                case OrderTypeSub.EXCEPTION_DRIVE_THRU_PICK_UP: return "드라이브스루";
                case OrderTypeSub.USE_TABLE: return "테이블주문";
                case OrderTypeSub.TABLE오다좌: return "오다좌";
                case OrderTypeSub.Mobile: return "모바일주문";
                case OrderTypeSub.FindShop: return "매장찾기";
                case OrderTypeSub.CallCenter: return "콜센터";
                case OrderTypeSub.BbqFoodOnline: return "푸드온라인";
                case OrderTypeSub.딜리버드: return "딜리버드";
                case OrderTypeSub.배달상점: return "배달상점";
            }
            return string.Empty;
        }

        /// <summary>
        /// 세부 유형의 짧은 표시 이름.
        /// </summary>
        public static string getOrderTypeSubDisplayStringShort(OrderTypeSub orderTypeSub)
        {
            switch (orderTypeSub)
            {
                case OrderTypeSub.ToGo: return "포장";
                case OrderTypeSub.Baemin1:
                case OrderTypeSub.Baemin1Take:
                case OrderTypeSub.Baemin1Delivery: return "배민1";
                case OrderTypeSub.YogiyoExpress: return "익스";
                case OrderTypeSub.OT_COUPANG: return "쿠팡";
                case OrderTypeSub.EXCEPTION_DRIVE_THRU_PICK_UP: return "DT";
                case OrderTypeSub.USE_TABLE: return "테이블";
                case OrderTypeSub.TABLE오다좌: return "오다좌";
                case OrderTypeSub.Mobile: return "모바일";
                case OrderTypeSub.FindShop: return "매장";
                case OrderTypeSub.CallCenter: return "콜센터";
                case OrderTypeSub.BbqFoodOnline: return "온라인";
                case OrderTypeSub.딜리버드: return "딜리버드";
                case OrderTypeSub.배달상점: return "배달상점";
            }
            return string.Empty;
        }
    }
}
