/*
 * Data shapes sent to or read from an order server as JSON, with no logic of their own.
 * PaymentData holds one payment's request and approval result. Its installment, amount, tax,
 * service, duty and balance ints carry DefaultValue(0) with DefaultValueHandling.Ignore, so
 * Json.NET leaves those members out of the JSON when they are 0. PlaceOrderData extends OrderSheet
 * with order numbers, pager and receipt fields and a list of PaymentData. PlaceOrderRawData
 * bundles an order with its goods, option, payment, customer, reward and delivery records. The
 * remaining types carry only ids and status strings for completing or updating an order and its
 * items.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.OrderSheetProcess.Model;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.model.orderServer
{
    /// <summary>
    /// 결제 JSON 객체
    /// </summary>
    public class PaymentData
    {
        /// <summary>
        /// 주문번호
        /// </summary>
        public string order_id { get; set; }

        /// <summary>
        /// 진위번호
        /// </summary>
        public string order_no { get; set; }

        /// <summary>
        /// 호출번호
        /// </summary>
        public string order_waiting_no { get; set; }

        /// <summary>
        /// 결제 ID
        /// </summary>
        public string pay_id { get; set; }

        /// <summary>
        /// 결제수단(현금,카드,간편결제)
        /// </summary>
        public string pay_method { get; set; }

        /// <summary>
        /// 결제 서브수단(상품권,멤버십,이니시스페이,다날페이)
        /// </summary>
        public string pay_sub_method { get; set; }

        /// <summary>
        /// 결제 구분(신용승인,신용승인취소,현금영구승인,현금영구승인취소,현금직접입력,현금직접입력취소)
        /// </summary>
        public string pay_type { get; set; }

        /// <summary>
        /// 결제 연동업체 코드(KFTC,INICISPAY,DANALPAY)
        /// </summary>
        public string pay_code { get; set; }

        /// <summary>
        /// 결제 연동업체 보조 코드(INICISPAY,DANALPAY)
        /// </summary>
        public string pay_code2 { get; set; }

        /// <summary>
        /// 결제 VAN(ksnet,smartro,easynote,keycard,siren,kiscce)
        /// </summary>
        public string pay_van { get; set; }

        /// <summary>
        /// 할부개월
        /// </summary>
        [DefaultValue(0), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public int ins_mon { get; set; }

        /// <summary>
        /// 상품 금액
        /// </summary>
        [DefaultValue(0), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public int tot_amt { get; set; }

        /// <summary>
        /// 상품 세액
        /// </summary>
        [DefaultValue(0), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public int tax_amt { get; set; }

        /// <summary>
        /// 봉사료
        /// </summary>
        [DefaultValue(0), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public int svc_amt { get; set; }

        /// <summary>
        /// 복지(면세) 금액
        /// </summary>
        [DefaultValue(0), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public int duty_amt { get; set; }

        /// <summary>
        /// 결제 응답코드(0000:성공, else:실패) NA:요청거절, NB:모듈버전에러, NC:인터페이스에러, ND:XML파라미터에러, NE:레이아웃에러, MELTETIX:지원하지 않는기능, NH:응답데이터에러, NI:TCP/IP통신에러
        /// </summary>
        public string res_code { get; set; }

        /// <summary>
        /// 결제 응답메시지
        /// </summary>
        public string res_msg { get; set; }

        /// <summary>
        /// 거래단말기에 표시되는 구분코드(C-체크카드,S-신용카드,P-선불카드,X-기명식선불카드(전자결제)), 선불카드이면 카드잔액을 회신
        /// </summary>
        public string res_msg2 { get; set; }

        /// <summary>
        /// 승인번호
        /// </summary>
        public string res_approval_num { get; set; }

        /// <summary>
        /// 승인일시(YYYY-MM-DD HH:mm:ss)
        /// </summary>
        public string res_approval_datetime { get; set; }

        /// <summary>
        /// 승인단말기 ID
        /// </summary>
        public string res_terminal_id { get; set; }

        /// <summary>
        /// 가맹점사업자번호
        /// </summary>
        public string res_business_no { get; set; }

        /// <summary>
        /// 카드BIN
        /// </summary>
        public string res_card_bin { get; set; }

        /// <summary>
        /// 발급사코드
        /// </summary>
        public string res_issuer_code { get; set; }

        /// <summary>
        /// 발급사명
        /// </summary>
        public string res_card_issuer { get; set; }

        /// <summary>
        /// 매입사코드
        /// </summary>
        public string res_acquirer_code { get; set; }

        /// <summary>
        /// 매입사명
        /// </summary>
        public string res_acquirer { get; set; }

        /// <summary>
        /// 카드잔액(선불카드)
        /// </summary>
        [DefaultValue(0), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public int res_balance { get; set; }

        /// <summary>
        /// 확장항목코드(0000:성공, else:실패)
        /// </summary>
        public string res_ext_code { get; set; }

        /// <summary>
        /// 확장항목메시지(멤버십 id,멤버십 타입,멤버십 등급,멤버십 이름)
        /// </summary>
        public string res_ext_msg { get; set; }

        /// <summary>
        /// 확장항목승인번호
        /// </summary>
        public string res_ext_approval_num { get; set; }

        /// <summary>
        /// 확장항목승인일시
        /// </summary>
        public string res_ext_approval_datetime { get; set; }

        /// <summary>
        /// 확장항목 ID
        /// </summary>
        public string res_ext_id { get; set; }
    }
    /// <summary>
    /// Inherits every public OrderSheet member, so its serialized JSON holds those members next to
    /// the ones declared here.
    /// </summary>
    public class PlaceOrderData : OrderSheet
    {
        public string order_uuid { get; set; }
        public string order_no { get; set; }
        public string order_waiting_no { get; set; }
        public string dining_location { get; set; }
        public string customer_phone { get; set; }
        public string texting { get; set; }
        public string pager_no { get; set; }
        /// <summary>
        /// A plain bool, so an unset value serializes as false instead of being left out.
        /// </summary>
        public bool request_receipt { get; set; }
        public string order_pay_type { get; set; }
        /// <summary>
        /// Each PaymentData entry drops zero-valued amounts from its JSON, so an absent tot_amt or
        /// tax_amt in that JSON stands for 0.
        /// </summary>
        public List<PaymentData> payment { get; set; }
        public List<OrderHistoryData> order_history { get; set; }
    }
    /// <summary>
    /// 위탁주문(배달대행)을 전송하는 JSON
    /// </summary>
    public class PlaceOrderRawData
    {
        /// <summary>
        /// Holds the single order record, followed by lists of its goods and goods options, each
        /// with its own separate history list.
        /// </summary>
        public Order order { get; set; }
        public List<V2OrderGoods> orderGoods { get; set; }
        public List<V2OrderGoodsHistory> orderGoodsHistories { get; set; }
        public List<V2OrderGoodsOption> orderGoodsOptions { get; set; }
        public List<V2OrderGoodsOptionHistory> orderGoodsOptionHistories { get; set; }
        /// <summary>
        /// Payments, their splits and the cash receipts issued are kept as separate flat lists, not
        /// nested under the order.
        /// </summary>
        public List<PaymentDetail> payments { get; set; }
        public List<PaymentSplit> paymentSplits { get; set; }
        public List<IssueCashReceipt> issueCashReceipts { get; set; }
        /// <summary>
        /// TReward is written with its full namespace because no using directive here brings in
        /// model.db.
        /// </summary>
        public List<MELTETIX.ModooPos.App.model.db.TReward> rewards { get; set; }
        /// <summary>
        /// Holds one customer but a list of addresses.
        /// </summary>
        public Customer customer { get; set; }
        public List<CustomerAddress> customerAddress { get; set; }
        public List<DeliveryAppHistory> deliveryAppHistories { get; set; }
        /// <summary>
        /// Resolves to the DeliveryAgencyCallV2 of the enclosing model namespace without a using
        /// directive, since a nested namespace sees its parent's types. Each entry carries its own
        /// payments list.
        /// </summary>
        public List<DeliveryAgencyCallV2> deliveryAgencyCalls { get; set; }
    }
    /// <summary>
    /// A compact order reference: two order ids, the order number, the status and the waiting
    /// number.
    /// </summary>
    public class PlaceOrderSimpleData
    {
        public string order_id { get; set; }
        public string order_id_2 { get; set; }
        public string order_no { get; set; }
        /// <summary>
        /// These two default to string.Empty, so when unset they serialize as empty strings, while
        /// the three ids left unset serialize as null.
        /// </summary>
        public string order_status { get; set; } = string.Empty;
        public string order_waiting_no { get; set; } = string.Empty;
    }
    /// <summary>
    /// Holds only the two ids. CompletedOrderData below adds the order numbers and the ordered
    /// menus as MainMenu entries.
    /// </summary>
    public class CompleteOrderData
    {
        public string order_id { get; set; }
        public string order_id_2 { get; set; }
    }
    public class CompletedOrderData
    {
        public string order_id { get; set; }
        public string order_id_2 { get; set; }
        public string order_no { get; set; }
        public string order_waiting_no { get; set; }
        public List<MainMenu> order_detail { get; set; }
    }
    /// <summary>
    /// Order-level update that holds the order, cooking, serving and payment states as separate
    /// strings, keyed by order_id and order_no.
    /// </summary>
    public class UpdateOrderData
    {
        public string order_id { get; set; }
        public string order_no { get; set; }
        public string order_status { get; set; }
        public string cooking_status { get; set; }
        public string serving_status { get; set; }
        public string payment_status { get; set; }
    }
    /// <summary>
    /// The innermost level of an item update: one option's cooking and serving states, keyed by
    /// goods_option_id.
    /// </summary>
    public class UpdateOrderOptionItemDetailData
    {
        public string goods_option_id { get; set; }
        public string option_cooking_status { get; set; }
        public string option_serving_status { get; set; }
    }
    /// <summary>
    /// One ordered item, identified by both goods_id and order_item_id. It holds its own cooking
    /// and serving states and a list of its options' states.
    /// </summary>
    public class UpdateOrderItemDetailData
    {
        public string goods_id { get; set; }
        public string order_item_id { get; set; }
        public string goods_cooking_status { get; set; }
        public string goods_serving_status { get; set; }
        public List<UpdateOrderOptionItemDetailData> options { get; set; }
    }
    /// <summary>
    /// The top of the item update: an order's id and number with one detail entry per item, each
    /// holding its options in turn. This lets states be set per item and per option, instead of for
    /// the whole order as UpdateOrderData does.
    /// </summary>
    public class UpdateOrderItemData
    {
        public string order_id { get; set; }
        public string order_no { get; set; }
        public List<UpdateOrderItemDetailData> order_detail { get; set; }
    }
}
