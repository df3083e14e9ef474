/*
 * Holds one order's header data (customer, delivery address, payment split, discount, dates,
 * statuses and linked-order fields) together with its goods lines as a list of V2OrderGoods. Money
 * figures depend on each other: Recalc rebuilds AMOUNT and PAYMENT from the goods lines, and
 * Discount is derived from DISCOUNT_TYPE, DISCOUNT and AMOUNT each time it is read.
 * PaidTotalAmount and RemainAmount are built on top of Discount. Copies come from the copy
 * constructor or from Clone, and both give the copy its own cloned goods list. The address,
 * tax-free, point and date helpers read the stored fields, and some of them query a DaoBaseCRM
 * that the caller passes in.
 */
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using System;
using System.Collections.Generic;
using System.Linq;
using QUADARIO.CydeNia.App.V2.Model;

namespace QUADARIO.CydeNia.App.Model
{
    public class Order : ICloneable
    {
        #region Properties...
        public string ORDER_UUID { get; set; }
        public string ORDER_NO { get; set; }
        public string ORDER_WAITING_NO { get; set; }

        //거래기준일
        public string SALES_DATE { get; set; }
        public string CUSTOMER_TEL_NUM { get; set; }
        public string ZIPCODE { get; set; }

        public string CUSTOMER_ADDRESS_1 { get; set; }
        public string CUSTOMER_ADDRESS_2 { get; set; }

        /// <summary>
        /// A non-empty NEW_ZIPCODE is the only test the "D" branch uses when roadFirst asks for the
        /// road-name address.
        /// </summary>
        public string NEW_ZIPCODE { get; set; }
        public string ROAD_NAME_ADDRESS_1 { get; set; }
        public string ROAD_NAME_ADDRESS_2 { get; set; }
        /// <summary>
        /// Selects the address form in GetAddressText and GetFullAddressText. "D" and "R" are
        /// recognised in any letter case, and any other value gives an empty string.
        /// </summary>
        public string ADDRESS_GUBUN { get; set; }
        public string DISPLAY_ADDR { get; set; }

        public string PAYMENT_METHOD { get; set; }
        public string PAYMENT_SUB_METHOD { get; set; }
        public int PAYMENT_FINISH_FLAG { get; set; }
        public string ORDER_TYPE { get; set; }

        /// <summary>
        /// Recalc overwrites AMOUNT with the sum of the lines' TOTAL_AMOUNT. AMOUNT is also the
        /// base that a percent discount is taken from.
        /// </summary>
        public int AMOUNT { get; set; }
        public int PAYMENT { get; set; }
        public int PAID { get; set; }
        public int UNPAID { get; set; }

        /// <summary>
        /// Read by calcDiscount: "%" treats DISCOUNT as a percentage of AMOUNT, "W" treats it as a
        /// fixed amount, and any other value, null included, gives no discount.
        /// </summary>
        public string DISCOUNT_TYPE { get; set; }
        public int DISCOUNT { get; set; }
        public int DISCOUNT_AMOUNT { get; set; }

        /// <summary>
        /// Stays DateTime.MinValue when never set, and GetOrderDate then falls back to parsing
        /// SORDER_DATE.
        /// </summary>
        public DateTime ORDER_DATE { get; set; }
        public DateTime DELIVERY_START { get; set; }
        public DateTime DELIVERY_END { get; set; }

        public string SORDER_DATE { get; set; }
        public string SDELIVERY_START { get; set; }
        public string SDELIVERY_END { get; set; }

        public string DELIVERY_MAN { get; set; }
        public string ORDER_MEMO { get; set; }
        public string ORDER_MEMO_STORE { get; set; }
        public string ORDER_MEMO_RIDER { get; set; }

        public string ORDER_STATUS { get; set; }

        public int PREPAIDCMPID { get; set; }
        public string PREPAIDCMPCODE { get; set; }

        /// <summary>
        /// Exposed again as UsePoint and added into PaidTotalAmount.
        /// </summary>
        public int MPAIDCASH { get; set; }
        public int MPAIDCARD { get; set; }
        public int MPAIDPOINT { get; set; }
        public string RECOVERY_STATUS { get; set; }
        public string RECOVERY_MAN { get; set; }
        public string DELIV_SMS { get; set; }

        public DateTime? CREATE_DATE { get; set; }
        public DateTime? UPDATE_DATE { get; set; }


        public string CUSTOMER_NAME { get; set; }
        public string TABLE_NAME { get; set; }
        public string FLOOR_NAME { get; set; }
        public string RECOVERY_MAN_NAME { get; set; }
        public string ADDRESS { get; set; }

        /// <summary>
        /// Null on a new order. Clone, the copy constructor and Recalc accept null, while
        /// Calc_PAYMENT_NONE_TAX returns false for it.
        /// </summary>
        public List<V2OrderGoods> OrderGoodsList { get; set; }
        /// <summary>
        /// Filled only by Calc_PAYMENT_NONE_TAX, so it is stale after the goods change until that
        /// method runs again.
        /// </summary>
        public long PAYMENT_NONE_TAX { get; set; }

        public string ORDER_FROM { get; set; }
        public string ORDER_TEL_NUM { get; set; }
        public string LAND_LOT_BASED_ADDRESS { get; set; }
        public string ROAD_NAME_ADDRESS { get; set; }
        public double? LATITUDE { get; set; }
        public double? LONGITUDE { get; set; }

        public string ORDER_NO_LINKED { get; set; }
        public string ORDER_NO_SUB { get; set; }
        public string ORDER_NO_SUB2 { get; set; }
        public string ORDER_TYPE_SUB { get; set; }

        public string ORDER_PACKAGE_FLAG { get; set; }

        public string ORDERED_STORE { get; set; }
        public string ORDERED_STORE_NAME { get; set; }

        public int MPAIDFINTECH { get; set; }
        public string FINTECH_TYPE { get; set; }
        public string FINTECH_TYPE_SUB { get; set; }
        public int MPAIDSIMPLE { get; set; }
        public string SIMPLE_TYPE { get; set; }
        public string SIMPLE_TYPE_SUB { get; set; }

        public string PRODUCT_CODE { get; set; }
        public string DEVICE_ID { get; set; }

        public string ORDER_NO_ORIGNAL { get; set; }
        public string ORDER_ACTION_MODE { get; set; }

        public string COOKING_STATUS { get; set; }
        public string SERVING_STATUS { get; set; }
        public string PAYMENT_STATUS { get; set; }
        public string LINKED_ORDER_INFO { get; set; }
        public string TEXTING_PHONE { get; set; }

        public string UPLOAD_SALES_DATA_FLAG { get; set; }
        public string UPLOAD_SALES_DATA_DATE { get; set; }
        public string TABLE_ACTIONS { get; set; }
        public int? TABLE_COLOR { get; set; }
        public string PAGER_NO { get; set; }

        public string ORDER_PAY_TYPE { get; set; }
        public int? BASE_DELIVERY_FEE { get; set; }
        public int? EXTRA_DELIVERY_FEE { get; set; }

        public string NOR_ORDER_SYNC_FLAG { get; set; }

        //userinfo 호환성
        public int UsePoint
        {
            // Returns MPAIDPOINT unchanged.
            get
            {
                return MPAIDPOINT;
            }
        }
        /// <summary>
        /// Returns the computed Discount, not the raw DISCOUNT value, so a "%" order reports the
        /// currency amount.
        /// </summary>
        public int DiscountTotalAmount
        {
            get
            {
                return Discount;
            }
        }
        public int PaidAmount
        {
            get
            {
                return PAID;
            }
        }
        /// <summary>
        /// Example: AMOUNT 20000, DISCOUNT_TYPE "%", DISCOUNT 10, PAID 15000, MPAIDPOINT 1000 gives
        /// 15000 + 2000 + 1000 = 18000.
        /// </summary>
        public int PaidTotalAmount
        {
            get
            {
                return PAID + Discount + UsePoint;
            }
        }
        /// <summary>
        /// With the figures above this is 20000 - 18000 = 2000. The value goes negative when
        /// payments, discount and points exceed AMOUNT.
        /// </summary>
        public int RemainAmount
        {
            get
            {
                return AMOUNT - PaidTotalAmount;
            }
        }

        //Order Sync Db 에서 사용
        public LinkedOrderInfo linkedOrderInfo { get; set; }

        /// <summary>
        /// Neither this nor linkedOrderInfo is copied by the copy constructor. Clone shares the
        /// same object with the original.
        /// </summary>
        public TableActions tableActions { get; set; }
        #endregion

        #region Constructor...
        /// <summary>
        /// Defaulting DISCOUNT_TYPE to "W" makes Discount equal DISCOUNT as entered until the type
        /// is changed.
        /// </summary>
        public Order()
        {
            OrderGoodsList = null;
            DISCOUNT_TYPE = "W";
        }

        /// <summary>
        /// Copies only the fields assigned below. CREATE_DATE, UPDATE_DATE, UPLOAD_SALES_DATA_FLAG,
        /// UPLOAD_SALES_DATA_DATE, NOR_ORDER_SYNC_FLAG, linkedOrderInfo and tableActions keep their
        /// defaults. Passing null throws NullReferenceException at the first read.
        /// </summary>
        public Order(Order order)
        {
            ORDER_UUID = order.ORDER_UUID;
            ORDER_NO = order.ORDER_NO;
            ORDER_WAITING_NO = order.ORDER_WAITING_NO;

            SALES_DATE = order.SALES_DATE;
            CUSTOMER_TEL_NUM = order.CUSTOMER_TEL_NUM;
            ZIPCODE = order.ZIPCODE;

            CUSTOMER_ADDRESS_1 = order.CUSTOMER_ADDRESS_1;
            CUSTOMER_ADDRESS_2 = order.CUSTOMER_ADDRESS_2;

            NEW_ZIPCODE = order.NEW_ZIPCODE;
            ROAD_NAME_ADDRESS_1 = order.ROAD_NAME_ADDRESS_1;
            ROAD_NAME_ADDRESS_2 = order.ROAD_NAME_ADDRESS_2;
            ADDRESS_GUBUN = order.ADDRESS_GUBUN;
            DISPLAY_ADDR = order.DISPLAY_ADDR;

            PAYMENT_METHOD = order.PAYMENT_METHOD;
            PAYMENT_SUB_METHOD = order.PAYMENT_SUB_METHOD;
            PAYMENT_FINISH_FLAG = order.PAYMENT_FINISH_FLAG;
            ORDER_TYPE = order.ORDER_TYPE;

            AMOUNT = order.AMOUNT;
            PAYMENT = order.PAYMENT;
            DISCOUNT = order.DISCOUNT;
            DISCOUNT_TYPE = order.DISCOUNT_TYPE;
            DISCOUNT_AMOUNT = order.DISCOUNT_AMOUNT;
            PAID = order.PAID;
            UNPAID = order.UNPAID;

            ORDER_DATE = order.ORDER_DATE;
            DELIVERY_START = order.DELIVERY_START;
            DELIVERY_END = order.DELIVERY_END;

            SORDER_DATE = order.SORDER_DATE;
            SDELIVERY_START = order.SDELIVERY_START;
            SDELIVERY_END = order.SDELIVERY_END;

            DELIVERY_MAN = order.DELIVERY_MAN;
            ORDER_MEMO = order.ORDER_MEMO;
            ORDER_MEMO_STORE = order.ORDER_MEMO_STORE;
            ORDER_MEMO_RIDER = order.ORDER_MEMO_RIDER;

            ORDER_STATUS = order.ORDER_STATUS;

            PREPAIDCMPID = order.PREPAIDCMPID;
            PREPAIDCMPCODE = order.PREPAIDCMPCODE;

            MPAIDCASH = order.MPAIDCASH;
            MPAIDCARD = order.MPAIDCARD;
            MPAIDPOINT = order.MPAIDPOINT;
            RECOVERY_STATUS = order.RECOVERY_STATUS;
            RECOVERY_MAN = order.RECOVERY_MAN;
            DELIV_SMS = order.DELIV_SMS;

            CUSTOMER_NAME = order.CUSTOMER_NAME;
            TABLE_NAME = order.TABLE_NAME;
            FLOOR_NAME = order.FLOOR_NAME;
            RECOVERY_MAN_NAME = order.RECOVERY_MAN_NAME;
            ADDRESS = order.ADDRESS;

            ORDER_NO_ORIGNAL = order.ORDER_NO_ORIGNAL;
            ORDER_ACTION_MODE = order.ORDER_ACTION_MODE;

            COOKING_STATUS = order.COOKING_STATUS;
            SERVING_STATUS = order.SERVING_STATUS;
            PAYMENT_STATUS = order.PAYMENT_STATUS;

            LINKED_ORDER_INFO = order.LINKED_ORDER_INFO;
            OrderGoodsList = null;
            // The goods list is rebuilt from per-line clones so that editing the copy's lines
            // leaves the source untouched. Null entries are dropped, so the copy can hold fewer
            // lines than the source.
            if (order.OrderGoodsList != null)
            {
                this.OrderGoodsList = new List<V2OrderGoods>();
                foreach (V2OrderGoods o in order.OrderGoodsList)
                {
                    if (o == null)
                        continue;
                    this.OrderGoodsList.Add((V2OrderGoods)o.Clone());
                }
            }

            PAYMENT_NONE_TAX = order.PAYMENT_NONE_TAX;

            ORDER_FROM = order.ORDER_FROM;
            ORDER_TEL_NUM = order.ORDER_TEL_NUM;

            LAND_LOT_BASED_ADDRESS = order.LAND_LOT_BASED_ADDRESS;
            ROAD_NAME_ADDRESS = order.ROAD_NAME_ADDRESS;
            LATITUDE = order.LATITUDE;
            LONGITUDE = order.LONGITUDE;

            ORDER_NO_LINKED = order.ORDER_NO_LINKED;
            ORDER_NO_SUB = order.ORDER_NO_SUB;
            ORDER_NO_SUB2 = order.ORDER_NO_SUB2;
            ORDER_TYPE_SUB = order.ORDER_TYPE_SUB;

            ORDER_PACKAGE_FLAG = order.ORDER_PACKAGE_FLAG;

            ORDERED_STORE = order.ORDERED_STORE;
            ORDERED_STORE_NAME = order.ORDERED_STORE_NAME;

            MPAIDSIMPLE = order.MPAIDSIMPLE;
            SIMPLE_TYPE = order.SIMPLE_TYPE;
            SIMPLE_TYPE_SUB = order.SIMPLE_TYPE_SUB;

            MPAIDFINTECH = order.MPAIDFINTECH;
            FINTECH_TYPE = order.FINTECH_TYPE;
            FINTECH_TYPE_SUB = order.FINTECH_TYPE_SUB;

            PRODUCT_CODE = order.PRODUCT_CODE;
            DEVICE_ID = order.DEVICE_ID;

            TEXTING_PHONE = order.TEXTING_PHONE;
            TABLE_ACTIONS = order.TABLE_ACTIONS;
            TABLE_COLOR = order.TABLE_COLOR;
            PAGER_NO = order.PAGER_NO;

            ORDER_PAY_TYPE = order.ORDER_PAY_TYPE;
            BASE_DELIVERY_FEE = order.BASE_DELIVERY_FEE;
            EXTRA_DELIVERY_FEE = order.EXTRA_DELIVERY_FEE;

        }
        #endregion

        #region Destructor...
        ~Order()
        {
            this.OrderGoodsList = null;
        }
        #endregion

        #region ICloneable Members...
        /// <summary>
        /// MemberwiseClone copies every field, including those the copy constructor leaves out, but
        /// reference-typed members such as linkedOrderInfo and tableActions stay shared. Only the
        /// goods list is rebuilt, with nulls skipped. A null list stays null.
        /// </summary>
        public object Clone()
        {
            Order c = (Order)this.MemberwiseClone();

            if (this.OrderGoodsList != null)
            {
                c.OrderGoodsList = new List<V2OrderGoods>();
                foreach (V2OrderGoods o in this.OrderGoodsList)
                {
                    if (o == null)
                        continue;
                    c.OrderGoodsList.Add((V2OrderGoods)o.Clone());
                }
            }
            return c;
        }
        #endregion

        #region Method...
        /// <summary>
        /// Clear empties the list object itself, so anything else holding that same list reference
        /// sees it empty. Order does not implement IDisposable, so a using block will not call this
        /// method.
        /// </summary>
        public void Dispose()
        {
            if (this.OrderGoodsList != null)
            {
                this.OrderGoodsList.Clear();
                this.OrderGoodsList = null;
            }
        }

        /// <summary>
        /// Compares ORDER_TYPE_SUB with "T" exactly, case-sensitively. ORDER_PACKAGE_FLAG is not
        /// consulted.
        /// </summary>
        public bool IsPackageOrder()
        {
            if (this.ORDER_TYPE_SUB == "T")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Prefers ORDER_DATE. Only when it is DateTime.MinValue does it parse SORDER_DATE, and an
        /// empty string or a parse failure returns ORDER_DATE, which is then MinValue.
        /// </summary>
        public DateTime GetOrderDate()
        {
            DateTime result;
            try
            {
                result = this.ORDER_DATE;
                if (!result.Equals(DateTime.MinValue))
                {
                    result = this.ORDER_DATE;
                }
                else
                {
                    if (string.IsNullOrEmpty(this.SORDER_DATE))
                    {
                        result = this.ORDER_DATE;
                    }
                    else
                    {
                        // DateTime.Parse uses the current culture's formats. A string it cannot
                        // read throws into the catch below.
                        result = DateTime.Parse(this.SORDER_DATE);
                    }
                }
            }
            catch (Exception)
            {
                result = this.ORDER_DATE;
            }
            return result;
        }

        /// <summary>
        /// Uses the order's own ADDRESS_GUBUN as the type. A call with no arguments binds to the
        /// parameterless GetAddressText overload, not to this one.
        /// </summary>
        public string GetAddressText(bool roadFirst = false)
        {
            return GetAddressTextByType(ADDRESS_GUBUN, roadFirst);
        }

        /// <summary>
        /// Example: type "d", roadFirst true and NEW_ZIPCODE set gives the display form of
        /// ROAD_NAME_ADDRESS_1, a space, then ROAD_NAME_ADDRESS_2. With NEW_ZIPCODE empty it uses
        /// the CUSTOMER_ADDRESS pair instead.
        /// </summary>
        public string GetAddressTextByType(string inType, bool roadFirst = false)
        {
            string addressText = string.Empty;
            switch (string.IsNullOrEmpty(inType) ? string.Empty : inType.ToUpper())
            {
                case "D":
                    if (roadFirst)
                    {
                        if (string.IsNullOrEmpty(this.NEW_ZIPCODE))
                            addressText = JusoApi.getDisplayName(this.CUSTOMER_ADDRESS_1) + " " + this.CUSTOMER_ADDRESS_2;
                        else
                            addressText = JusoApi.getDisplayName(this.ROAD_NAME_ADDRESS_1) + " " + this.ROAD_NAME_ADDRESS_2;
                    }
                    else
                        addressText = JusoApi.getDisplayName(this.CUSTOMER_ADDRESS_1) + " " + this.CUSTOMER_ADDRESS_2;
                    break;
                case "R":
                    addressText = JusoApi.getDisplayName(this.ROAD_NAME_ADDRESS_1) + " " + this.ROAD_NAME_ADDRESS_2;
                    break;
                default:
                    break;
            }
            // A null part concatenates as empty in C#, and Trim then drops the joining space that
            // is left over.
            addressText = addressText.Trim();
            return addressText;
        }

        /// <summary>
        /// Ignores ADDRESS_GUBUN and returns both address forms, customer address on the first line
        /// and road-name address on the second. The second part is not trimmed.
        /// </summary>
        public string GetAddressText()
        {
            string txt1 = JusoApi.getDisplayName(this.CUSTOMER_ADDRESS_1) + " " + this.CUSTOMER_ADDRESS_2;
            string txt2 = JusoApi.getDisplayName(this.ROAD_NAME_ADDRESS_1) + " " + this.ROAD_NAME_ADDRESS_2;

            return txt1 + System.Environment.NewLine + txt2;
        }


        public string GetFullAddressText(bool roadFirst = false)
        {
            return GetFullAddressTextByType(ADDRESS_GUBUN, roadFirst);
        }
        /// <summary>
        /// Same selection rules as GetAddressTextByType, but the first part is used as stored
        /// instead of going through JusoApi.getDisplayName.
        /// </summary>
        public string GetFullAddressTextByType(string inType, bool roadFirst = false)
        {
            string addressText = string.Empty;
            switch (string.IsNullOrEmpty(inType) ? string.Empty : inType.ToUpper())
            {
                case "D":
                    if (roadFirst)
                    {
                        if (string.IsNullOrEmpty(this.NEW_ZIPCODE))
                            addressText = this.CUSTOMER_ADDRESS_1 + " " + this.CUSTOMER_ADDRESS_2;
                        else
                            addressText = this.ROAD_NAME_ADDRESS_1 + " " + this.ROAD_NAME_ADDRESS_2;
                    }
                    else
                        addressText = this.CUSTOMER_ADDRESS_1 + " " + this.CUSTOMER_ADDRESS_2;
                    break;
                case "R":
                    addressText = this.ROAD_NAME_ADDRESS_1 + " " + this.ROAD_NAME_ADDRESS_2;
                    break;
                default:
                    break;
            }
            addressText = addressText.Trim();
            return addressText;
        }

        /// <summary>
        /// A null or empty goods list sets both AMOUNT and PAYMENT to 0 and overwrites earlier
        /// totals. DISCOUNT and PAYMENT_NONE_TAX are left as they are.
        /// </summary>
        public void Recalc()
        {
            long newAmount = 0;
            long newPayment = 0;

            if (this.OrderGoodsList != null && this.OrderGoodsList.Count > 0)
            {
                newAmount = this.OrderGoodsList.Sum(o => o.TOTAL_AMOUNT);
                newPayment = this.OrderGoodsList.Sum(o => o.DISCOUNTED_TOTAL_AMOUNT);
            }

            this.AMOUNT = (int)newAmount;
            this.PAYMENT = (int)newPayment;
        }

        /// <summary>
        /// A null Dao returns false and leaves PAYMENT_NONE_TAX untouched. Otherwise the value is
        /// reset to 0 first, so a null goods list leaves 0 and returns false.
        /// </summary>
        public bool Calc_PAYMENT_NONE_TAX(DaoBaseCRM Dao)
        {
            if (Dao == null)
            {
                return false;
            }

            this.PAYMENT_NONE_TAX = 0;

            if (this.OrderGoodsList == null)
            {
                return false;
            }

            foreach (V2OrderGoods goods in this.OrderGoodsList)
            {
                // Makes one lookup per line. A line whose goods is not found, or whose
                // GOODS_ADD_TAXATION is anything but exactly "N", is left out of the tax-free sum.
                V2Goods findGoods = Dao.V2GetGoods(goods.GOODS_ID);
                if (findGoods != null && "N".Equals(findGoods.GOODS_ADD_TAXATION))
                {
                    this.PAYMENT_NONE_TAX += goods.DISCOUNTED_TOTAL_AMOUNT;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns 0 when there is no dao, no CUSTOMER_TEL_NUM or no matching customer. Otherwise
        /// it returns the customer's CURRPOINT, not points tied to this order.
        /// </summary>
        public int getTotalPoint(DaoBaseCRM dao)
        {
            if (dao == null)
            {
                return 0;
            }

            if (string.IsNullOrEmpty(this.CUSTOMER_TEL_NUM))
            {
                return 0;
            }

            int totalPoint = 0;

            CustomerInfo custInfo = dao.GetCustomInfo(this.CUSTOMER_TEL_NUM);
            if (custInfo != null)
            {
                totalPoint = custInfo.CURRPOINT;
            }

            return totalPoint;
        }

        /// <summary>
        /// Looks up the reward record by ORDER_NO and returns a signed string. For example, STATUS
        /// "+" with CHARG 500 gives "+500", and STATUS "-" with USEING 300 gives "-300". A missing
        /// record, another status or a non-positive amount gives "0".
        /// </summary>
        public string getIssuedPoint(DaoBaseCRM dao)
        {
            if (dao == null)
            {
                return "0";
            }

            if (string.IsNullOrEmpty(this.ORDER_NO))
            {
                return "0";
            }

            string issuedPoint = "0";

            RewardPoint rewardPoint = dao.GetRewardPoint(this.ORDER_NO);
            if (rewardPoint != null)
            {
                switch (rewardPoint.STATUS)
                {
                    case "+":
                        if (rewardPoint.CHARG > 0)
                        {
                            issuedPoint = string.Format("+{0}", rewardPoint.CHARG);
                        }
                        break;
                    case "-":
                        if (rewardPoint.USEING > 0)
                        {
                            issuedPoint = string.Format("-{0}", rewardPoint.USEING);
                        }
                        break;
                    default:
                        break;
                }
            }

            return issuedPoint;
        }
        #endregion

        public int SalesTotalAmount
        {
            get
            {
                return AMOUNT;
            }
        }

        /// <summary>
        /// Recomputed on every read from the current AMOUNT, so it follows any Recalc without being
        /// stored.
        /// </summary>
        public int Discount
        {
            get
            {
                int discountValue = calcDiscount(this.DISCOUNT_TYPE, this.AMOUNT, this.DISCOUNT);
                return discountValue;
            }
        }

        /// <summary>
        /// Example: ("%", 9999, 15) computes 1499.85 in float and truncates to 1499. ("W", 9999,
        /// 500) returns 500. Any other discountType returns 0.
        /// </summary>
        public static int calcDiscount(string discountType, int amount, int value)
        {
            try
            {
                switch (discountType)
                {
                    case "%":
                        {
                            return (int)((float)amount * (float)value / 100f);
                        }
                    case "W":
                        {
                            return value;
                        }
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                ;
            }

            return 0;
        }
    }
}
