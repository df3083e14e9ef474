/*
 * Holds sales records as nested objects. An SxSalesData holds a list of SxOrder, and each order
 * holds its payments, discounts and goods. Each goods line holds its chosen options. Every list is
 * created by its owner's constructor, and string fields start empty, so a new record has no null
 * lists or strings. Separate summary types hold past-day totals by goods and by hour, and today's
 * processed and cancelled totals. Their isExistData methods report whether any figures are
 * present, and the multi-day version asks each day in turn.
 */
using System.Collections.Generic;

namespace MELTETIX.ModooPos.App.SalesData
{
    /// <summary>
    /// One payment of an order. Dates, amounts and card details are strings, while the change
    /// number, approval type and month are ints. handwriting starts as N, so a payment that never
    /// sets it reads as unsigned.
    /// </summary>
    public class SxPayment
    {
        public string deal_date = "";
        public string cancel_date = "";
        public string approval_no = "";
        public string approval_amount = "";
        public string approval_company_name = "";
        public string approval_card_no = "";
        public string approval_cash_deal_separation = "";
        public string approval_tax = ""; // 과세구분 1.과세 2.면세 3.부가세제외
        public int payment_change_no = 0; //결제거래번호
        public string issuer_code = "";
        public string issuer_name = "";
        public string acquirer_code = "";
        public string acquirer_name = "";
        public int approval_type = 0;
        public int approval_change_type = 0;
        public int approval_month = 0;
        public string fintech_type = "";
        public string fintech_type_sub = "";
        public string device_van_code = "";
        public string device_van_no = ""; //단말기 VAN사 계약번호
        public int approval_none_tax_amount = 0;
        public string approval_product_code = ""; //승인사 식별코드
        public string approval_device_id = "";
        public string approval_device_no = "";
        public string cancel_product_code = "";
        public string cancel_device_id = "";
        public string cancel_device_no = "";
        public string handwriting = "N"; //사인 Y.사인, N.사인하지 않음
    }

    /// <summary>
    /// One order-level discount. discount_money and discount_percent are separate ints, and nothing
    /// here links them or chooses which one applies.
    /// </summary>
    public class SxDiscount
    {
        public string discount_type = "";
        public string discount_code = "";
        public string discount_name = "";
        public int discount_no = 0;
        public int discount_money = 0;
        public int discount_percent = 0;
    }
   

    /// <summary>
    /// One option chosen for a goods line. Its quantity starts at 1 rather than 0, so an option
    /// added without setting it counts as one unit.
    /// </summary>
    public class SxGoodsOption
    {
        public string goods_option_category_id = ""; //옵션 카테고리 ID
        public string goods_option_id = "";
        public string goods_option_name = "";
        public int goods_option_quantity = 1;
        public int goods_option_price = 0;
        public int goods_option_amount = 0;
        public string goods_option_link_id = "";
        public int option_display_order = 0;
        public string relation_code = "";
    }

    /// <summary>
    /// One goods line of an order. The constructor creates sales_option_list, so options can be
    /// added straight away.
    /// </summary>
    public class SxGoods
    {
        public string order_item_id = ""; //주문 상세 ID
        public string goods_id = "";
        public string goods_category_id = "";
        public string name = "";
        public int display_order = 0;
        public int quantity = 0;
        public int price = 0;
        public int amount = 0;
        public int total_amount = 0;
        public int applydiscount = 0; //할인적용여부 1,0
        public int discountrate = 0; //할인율
        public int discounted_amount = 0; //할인 적용 후 금액
        public int discounted_total_amount = 0; //총 할인 적용 후 금액
        public string relation_code = "";
        public List<SxGoodsOption> sales_option_list;
        public SxGoods()
        {
            sales_option_list = new List<SxGoodsOption>();
        }
    }

    public class SxMateConnect
    {
        public string orderChannel { get; set; } = string.Empty;
        public string orderChannelDetail { get; set; } = string.Empty;
        public string orderChannelName { get; set; } = string.Empty;
    }

    /// <summary>
    /// One order and its detail lists. The three lists are created in the constructor and
    /// mate_connect in its initializer, so none of them starts null.
    /// </summary>
    public class SxOrder
    {
        public string group_id = "";
        public string upload_type = ""; //업로드 구분 (O(영업종료 데이터 등록)/ P(주문/결제 발생)/ C(매출취소/부분매출취소)/ Z(Z 보고서 전송))
        public string store_name = ""; //포스 고정값.
        public string product_code = ""; //포스 고정값.
        public string device_id = ""; //포스 기기 ID
        public string device_no = ""; //디바이스번호
        public string order_no = "";
        public string order_status = "";
        public string order_date = "";
        public string sales_date = "";
        public int data_ver = 0; //데이터 버전 (1부터 순차 증가)
        public int amount = 0; //주문금액
        public int payment = 0; //결제금액
        public int paid = 0; //결제완료금액
        public int unpaid = 0; //미결제금액
        public int discount = 0; //할인금액
        public int discount_amount = 0;
        public string address = "";
        public string address_gubun = "";
        public string order_type = ""; //dine_in 또는 take_out
        public string order_type_sub = ""; //매장에서 사용하는 주문구분명 설정 ex) 벨포스는 "테이블번호"로 설정
        public string order_package_flag = "";
        public int mpaidcash = 0;
        public int mpaidcard = 0;
        public int mpaidpoint = 0;
        public int mpaidfintech = 0;
        public string discount_type = ""; //무료쿠폰, USIM할인, T포인트, BMS할인, 침구할인, 임직원할인, 배달앱할인, 미니바할인
        public string prepaidcmpcode = "";
        public string order_from = ""; //화면주문, 주문앱 명시
        public string payment_method = ""; //현장결제(offline), 바로결제(online), 알림톡(alimtalk), QR(qr), Refund_alimtalk(알림톡 환불 요청) 옵션
        public string payment_sub_method = ""; //현장결제, 바로결제, 알림톡, QR 결제에 대한 추가 구분. OFFLINE(현장결제), ONLINE(바로결제), ALIMTALK(알림톡), QR(QR결제), Refund_alimtalk(알림톡 환불 요청), KTPAY_Hotel(시범사업), KTPAY_General(시범사업), KTPAY_Small(시범사업), KTPAY_ETC(시범사업)옵션
        public string order_action_mode = ""; //현장결제(offline), 바로결제(online), 알림톡(alimtalk), QR(qr), Refund_alimtalk(알림톡 환불 요청) 옵션
        public string order_no_original = ""; //원거래번호
        public SxMateConnect mate_connect = new SxMateConnect();
        public string last_update_date = "";
        public List<SxPayment> sales_payment_list;
        public List<SxDiscount> sales_discount_list;
        public List<SxGoods> sales_goods_list;
        public SxOrder()
        {
            sales_payment_list = new List<SxPayment>();
            sales_discount_list = new List<SxDiscount>();
            sales_goods_list = new List<SxGoods>();
        }
    }

    /// <summary>
    /// Top-level container of orders; order_list starts as an empty list.
    /// </summary>
    public class SxSalesData
    {
        public List<SxOrder> order_list;
        public SxSalesData()
        {
            order_list = new List<SxOrder>();
        }
    }



    public class SxGoodsData
    {
        public string name = "";
        public int quantity = 0;
        public int amount = 0;
    }

    /// <summary>
    /// Order count and sales total for one hour. The hour value is an int whose range is not
    /// checked here.
    /// </summary>
    public class SxHourData
    {
        public int hour = 0;
        public int order_count = 0;
        public int sales_amount = 0;
    }

    public class SxSalesOldDayData
    {
        public string sales_date = "";
        public List<SxGoodsData> goods_data_list;
        public List<SxHourData> hour_data_list;
        public SxSalesOldDayData()
        {
            goods_data_list = new List<SxGoodsData>();
            hour_data_list = new List<SxHourData>();
        }

        /// <summary>
        /// Returns true when either list has at least one entry. A day with both lists empty counts
        /// as having no data, whatever sales_date holds.
        /// </summary>
        public bool isExistData()
        {
            if(goods_data_list.Count > 0 || hour_data_list.Count > 0)
            {
                return true;
            }
            return false;
        }
    }

    public class SxSalesOldDayDataList
    {
        public string group_id = "";
        public List<SxSalesOldDayData> old_day_data_list;

        public SxSalesOldDayDataList()
        {
            old_day_data_list = new List<SxSalesOldDayData>();
        }

        /// <summary>
        /// Walks the days in order and stops at the first one whose own isExistData is true. An
        /// empty list, or one where every day is empty, gives false. Each element is called
        /// directly, so none may be null.
        /// </summary>
        public bool isExistData()
        {
            for (int a = 0; a < old_day_data_list.Count; a++)
            {
                if(old_day_data_list[a].isExistData())
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Totals for one side of today's sales: count, amount, sums per payment method and sums per
    /// channel. All are ints starting at 0.
    /// </summary>
    public class SxTodayData
    {
        public int sales_count = 0;
        public int sales_amount = 0;
        public int sales_unit_price = 0;
        public int cash = 0;
        public int card = 0;
        public int fintech = 0;
        public int prepaid = 0;
        public int discount = 0;
        public int unpaid = 0;
        public int shop = 0;
        public int phone = 0;
        public int baemin = 0;
        public int yogiyo = 0;
        public int wempo = 0;
        public int coupang = 0;
        public int etc_delivery_app = 0;
    }

    /// <summary>
    /// Today's summary, with processed and cancelled totals kept apart, plus an hourly list. Only
    /// hour_data_list is created by the constructor. Both SxTodayData references start null and
    /// must be assigned before isExistData is called.
    /// </summary>
    public class SxTodayAllInfo
    {
        public string group_id = "";
        public string today_date = "";
        public SxTodayData today_process_data;
        public SxTodayData today_cancel_data;
        public List<SxHourData> hour_data_list;
        public SxTodayAllInfo()
        {
            hour_data_list = new List<SxHourData>();
        }

        /// <summary>
        /// Checks only sales_count on the two totals, so amounts or hourly entries alone do not
        /// count. For example, 0 processed and 2 cancelled sales gives true.
        /// </summary>
        public bool isExistData()
        {
            if(today_process_data.sales_count > 0 || today_cancel_data.sales_count > 0)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Reply with a return code, a message and an untyped data payload. The meaning of retcode
    /// values is not defined here, and callers must cast data to the type it holds.
    /// </summary>
    public class BaseSalesDataRx
    {
        public int retcode = 0;
        public string message = "";
        public object data;
    }
}
