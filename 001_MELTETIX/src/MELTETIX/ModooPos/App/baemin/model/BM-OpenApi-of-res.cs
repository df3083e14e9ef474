/*
 * Data shapes that Newtonsoft.Json fills from the order API's JSON: agent status, view-change
 * notices, and an order tree rooted at OrderData. OrderData nests item, customer, memo,
 * reservation, oversize-delivery, shop and cancel objects; the item info nests items, and the
 * items nest options. Times and codes stay strings, so no date or format check happens while
 * deserializing. Nested objects and lists have no initializers and stay null when their field is
 * absent, so code walking the tree has to check each level.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace MELTETIX.ModooPos.App.baemin.model
{
    public class GetWindowsAgentStatusData
    {
        public string dllVersion { get; set; }
        public string version { get; set; }
        /// <summary>
        /// Populate makes a missing installed field come out as the DefaultValue false. Ignore
        /// skips an explicit null, which could not be converted into a non-nullable bool. For
        /// example, {"installed": null} and {} both leave installed false. The same pair of
        /// settings guards running, connected, login, live and tokenValidation.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate, NullValueHandling = NullValueHandling.Ignore), System.ComponentModel.DefaultValue(false)]
        public bool installed { get; set; } = false;
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate, NullValueHandling = NullValueHandling.Ignore), System.ComponentModel.DefaultValue(false)]
        public bool running { get; set; } = false;
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate, NullValueHandling = NullValueHandling.Ignore), System.ComponentModel.DefaultValue(false)]
        public bool connected { get; set; } = false;
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate, NullValueHandling = NullValueHandling.Ignore), System.ComponentModel.DefaultValue(false)]
        public bool login { get; set; } = false;
        /// <summary>
        /// loginLast, liveLast and tokenValidationLast have no such attributes; as strings, they
        /// simply stay null when the field is absent or null.
        /// </summary>
        public string loginLast { get; set; }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate, NullValueHandling = NullValueHandling.Ignore), System.ComponentModel.DefaultValue(false)]
        public bool live { get; set; } = false;
        public string liveLast { get; set; }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate, NullValueHandling = NullValueHandling.Ignore), System.ComponentModel.DefaultValue(false)]
        public bool tokenValidation { get; set; } = false;
        public string tokenValidationLast { get; set; }
    }

    /// <summary>
    /// Carries the same command, viewType and orderNo strings as RequestControlView.
    /// </summary>
    public class ChangedViewData
    {
        public string command { get; set; }
        public string viewType { get; set; }
        public string orderNo { get; set; }

    }

    public class OrderItemInfoItemOptionData
    {
        public string name { get; set; }
        /// <summary>
        /// This is nullable, so an option whose quantity is null or absent still deserializes. The
        /// item-level quantity is a plain int, and a JSON null there would make Newtonsoft throw
        /// instead.
        /// </summary>
        public Nullable<int> quantity { get; set; }
        public int price { get; set; }
        public int code { get; set; }
        public string franchiseOptionCode { get; set; }
        public bool isPriceOption { get; set; }
    }

    public class OrderItemInfoItemData
    {
        public string name { get; set; }
        public int quantity { get; set; }
        public int price { get; set; }
        public int code { get; set; }
        public string franchiseItemCode { get; set; }
        public List<OrderItemInfoItemOptionData> options { get; set; }
    }

    public class OrderItemInfoData
    {
        /// <summary>
        /// Newtonsoft matches property names case-insensitively when reading, so an items field
        /// still fills Items, but serializing writes Items. The same applies to IncludeAlcohol and
        /// OrderData.ItemInfo.
        /// </summary>
        public List<OrderItemInfoItemData> Items { get; set; }
        public bool usePersonalCup { get; set; }
        public bool useDisposableCup { get; set; }
        public int disposableCupOrderAmount { get; set; }
        public bool IncludeAlcohol { get; set; }
        public int deliveryTotalTip { get; set; }
        public int deliveryChargeTip { get; set; }
        public int deliveryTip { get; set; }
        public int benefitAmount { get; set; }
        public string paymentType { get; set; }
        public int amountTotal { get; set; }
        public int sellerOrderAmountDiscountAmount { get; set; }
        public int partialCanceledAmountSum { get; set; }
    }

    public class OrderCustomerInfoData
    {
        public string addressDong { get; set; }
        public string address { get; set; }
        public string addressJibun { get; set; }
        public string addressRoad { get; set; }
        public string addressDetail { get; set; }
        /// <summary>
        /// The coordinates are nullable floats, so null or missing values stay null rather than
        /// failing. A float holds only about seven significant digits of each coordinate.
        /// </summary>
        public Nullable<float> latitude { get; set; }
        public Nullable<float> longitude { get; set; }
        public string phoneNo { get; set; }
        public int safetyNoExpireMin { get; set; }
    }

    public class OrderMemoData
    {
        public string shop { get; set; }
        public string delivery { get; set; }
        public string echo { get; set; }
        public string entrancePassword { get; set; }
        public string arrivalInstruction { get; set; }
    }

    public class OrderReservedData
    {
        public bool reserved { get; set; }
        public string reservedDateTime { get; set; }
    }

    public class OrderOverSizeDeliveryData
    {
        public bool over { get; set; }
        public int maxRiderCount { get; set; }
    }

    public class OrderShopInfoData
    {
        public string shopNo { get; set; }
        public string shopName { get; set; }
    }

    public class OrderCancelInfoData
    {
        public string cancelCode { get; set; }
        public string cancelReason { get; set; }
    }

    /// <summary>
    /// shopOrderCount, isDeliveryPrepared and isPrepareRequested are nullable, so they can be null
    /// as distinct from 0 or false. The plain int and bool fields fall back to 0 and false when
    /// absent.
    /// </summary>
    public class OrderData
    {
        public string orderNo { get; set; }
        public string orderStatus { get; set; }
        public string orderDateTime { get; set; }
        public string lastUpdatedTime { get; set; }
        public string receiptDateTime { get; set; }
        public string cancelDateTime { get; set; }
        public string completeDateTime { get; set; }
        public string posNickname { get; set; }
        public string serviceType { get; set; }
        public string deliveryType { get; set; }
        public string deliveryCarryType { get; set; }
        public string deliveryStatus { get; set; }
        public bool enableOrderFlexibleDelivery { get; set; }
        public Nullable<int> shopOrderCount { get; set; }
        public bool hostDelivery { get; set; }
        public string receiptNumber { get; set; }
        public string franchiseCode { get; set; }
        public OrderItemInfoData ItemInfo { get; set; }
        public OrderCustomerInfoData customerInfo { get; set; }
        public OrderMemoData memo { get; set; }
        public OrderReservedData reserved { get; set; }
        public OrderOverSizeDeliveryData overSizeDelivery { get; set; }
        public string merchantNo { get; set; }
        public OrderShopInfoData shopInfo { get; set; }
        public Nullable<bool> isDeliveryPrepared { get; set; }
        public Nullable<bool> isPrepareRequested { get; set; }
        public int takeoutDiscountAmount { get; set; }
        public int sellerChargeCouponAmount { get; set; }
        public OrderCancelInfoData cancelInfo { get; set; }
        public int addedPreparationTimeMinutes { get; set; }
    }

    /// <summary>
    /// OrderStatus, DeliveryStatusChanged and DeliveryStatus each tie a single status update to an
    /// orderNo.
    /// </summary>
    public class OrderStatus
    {
        public string orderNo { get; set; }
        public string orderStatus { get; set; }
    }

    public class DeliveryStatusChanged
    {
        public string orderNo { get; set; }
        public string deliveryStatus { get; set; }
    }

    /// <summary>
    /// Holds the same three strings as ResponseGetDeliveryStatus, without the code, message and
    /// timestamp of ResponseCommonBase.
    /// </summary>
    public class DeliveryStatus
    {
        public string orderNo { get; set; }
        public string description { get; set; }
        public string descriptionType { get; set; }
    }
}
