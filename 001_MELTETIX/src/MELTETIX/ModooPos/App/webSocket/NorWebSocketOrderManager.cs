/*
 * Turns order data received from an order server into the POS's own order, goods, payment,
 * customer and address records. Small static mappers translate the server's text codes, such as
 * order type and pay method, into one-letter POS codes and enum values. getShopOrder and
 * getNorServerOrder call those mappers, then getOrderGoods and convertFromOrderServerPayment, and
 * return the built Order, its goods and its payment conversions through out parameters. Instance
 * methods share one DaoBaseCRM to find or create goods and customers for order papers, registering
 * a missing goods item under a generated nine-digit code. Nearly every method catches its own
 * exceptions and answers with null, an empty string, a default enum or a negative status code
 * instead of throwing, so callers must check those results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;
using MELTETIX.ModooPos.App.webSocket.model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.openapi.naver;
using MELTETIX.ModooPos.App.model;
using QUADARIO.CydeNia.App.Model.Naver.Geocoding;
using MELTETIX.ModooPos.App.model.db;

namespace MELTETIX.ModooPos.App.webSocket
{
    /// <summary>
    /// Holds one data-access object per instance. The static members take a DaoBaseCRM explicitly
    /// so they can run without an instance, and the matching instance overloads simply pass _dao
    /// through to them.
    /// </summary>
    public class NorWebSocketOrderManager
    {
        /// <summary>
        /// Created in the constructor and used by every instance lookup and insert. Each manager
        /// gets its own instance.
        /// </summary>
        private DaoBaseCRM _dao;

        private const int _orderNumberLength = 16;

        /// <summary>
        /// Category prefix for goods this class creates. It matches the first three digits of the
        /// default code 920001001 and filters both the last-code query and the next-order-index
        /// query.
        /// </summary>
        private const string _GOODS_GUBUN_CODE_L = "920";

        public NorWebSocketOrderManager()
        {
            this._dao = new DaoBaseCRM();
        }

        /// <summary>
        /// Maps the server's order_type text by case-sensitive comparison. TABLE and COUNTER become
        /// on-site, while DELIVERY and TAKEOUT both become delivery, so takeout is told apart only
        /// by getOrderTypeSub or getORDER_TYPE_SUB. Any other text, including a null order_type,
        /// gives UNKNOWN. A null order throws inside the try, is logged, and also gives UNKNOWN.
        /// </summary>
        public static DeliveryAppOrderPaper.OrderType getOrderType(OrderData order)
        {
            try
            {
                if (String.Compare(order.order_type, "TABLE") == 0)
                {
                    return DeliveryAppOrderPaper.OrderType.ORDER_ON_SITE;
                }
                else if (String.Compare(order.order_type, "COUNTER") == 0)
                {
                    return DeliveryAppOrderPaper.OrderType.ORDER_ON_SITE;
                }
                else if (String.Compare(order.order_type, "DELIVERY") == 0)
                {
                    return DeliveryAppOrderPaper.OrderType.ORDER_DELIVERY;
                }
                else if (String.Compare(order.order_type, "TAKEOUT") == 0)
                {
                    return DeliveryAppOrderPaper.OrderType.ORDER_DELIVERY;
                }
            }
            catch (Exception e)
            {
                Log.Error("NorWebSocketOrderManager", e);
            }
            return DeliveryAppOrderPaper.OrderType.UNKNOWN;
        }

        /// <summary>
        /// Turns the one-letter POS order type into a number: S gives 1, D gives 2 and K gives 3.
        /// Anything else, null included, gives 0.
        /// </summary>
        public static int getPlaceOrderOrderType(string ORDER_TYPE)
        {
            try
            {
                if (String.Compare("S", ORDER_TYPE) == 0)
                {
                    return 1;
                }
                else if (String.Compare("D", ORDER_TYPE) == 0)
                {
                    return 2;
                }
                else if (String.Compare("K", ORDER_TYPE) == 0)
                {
                    return 3;
                }
            }
            catch (Exception e)
            {
                Log.Error("NorWebSocketOrderManager", e);
            }
            return 0;
        }

        /// <summary>
        /// Reverse of getOrderType(string): delivery becomes D, on-site becomes S and kiosk becomes
        /// K. UNKNOWN and any other value fall to the default branch and return an empty string, so
        /// an unrecognised server order type ends up as an empty ORDER_TYPE on the built order.
        /// </summary>
        public static string getORDER_TYPE(DeliveryAppOrderPaper.OrderType orderType)
        {
            try
            {
                switch (orderType)
                {
                    case DeliveryAppOrderPaper.OrderType.ORDER_DELIVERY:
                        return "D";
                    case DeliveryAppOrderPaper.OrderType.ORDER_ON_SITE:
                        return "S";
                    case DeliveryAppOrderPaper.OrderType.ORDER_KIOSK:
                        return "K";
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
            }
            return String.Empty;
        }

        /// <summary>
        /// Parses the one-letter code written by getORDER_TYPE back into the enum. D, S and K
        /// round-trip, and anything else, null included, is UNKNOWN.
        /// </summary>
        public static DeliveryAppOrderPaper.OrderType getOrderType(string ORDER_TYPE)
        {
            try
            {
                if (String.Compare("D", ORDER_TYPE) == 0)
                {
                    return DeliveryAppOrderPaper.OrderType.ORDER_DELIVERY;
                }
                else if (String.Compare("S", ORDER_TYPE) == 0)
                {
                    return DeliveryAppOrderPaper.OrderType.ORDER_ON_SITE;
                }
                else if (String.Compare("K", ORDER_TYPE) == 0)
                {
                    return DeliveryAppOrderPaper.OrderType.ORDER_KIOSK;
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }
            return DeliveryAppOrderPaper.OrderType.UNKNOWN;
        }

        /// <summary>
        /// Only the exact text TAKEOUT yields the sub-type T. Every other value, null included,
        /// yields an empty string, and the order builders store that result as ORDER_TYPE_SUB.
        /// </summary>
        public static string getORDER_TYPE_SUB(string order_type)
        {
            try
            {
                if (String.Compare("TAKEOUT", order_type) == 0)
                {
                    return "T";
                }
            }
            catch(Exception e)
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Null-safe wrapper: a null order passes null through and gets an empty string back.
        /// </summary>
        public static string getORDER_TYPE_SUB(OrderData placeOrder)
        {
            return NorWebSocketOrderManager.getORDER_TYPE_SUB(placeOrder?.order_type);
        }

        /// <summary>
        /// The takeout sub-type is checked first, so a TAKEOUT order, whose main type is delivery,
        /// shows the takeout label rather than the delivery one. The other labels follow the main
        /// type, and UNKNOWN gives an empty string.
        /// </summary>
        public static string getDisplayOrderType(DeliveryAppOrderPaper.OrderType orderType, DeliveryAppOrderPaper.OrderTypeSub orderTypeSub)
        {
            try
            {
                if(orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.TAKEOUT)
                {
                    return "포장";
                }
                else if(orderType == DeliveryAppOrderPaper.OrderType.ORDER_DELIVERY)
                {
                    return "배달";
                }
                else if (orderType == DeliveryAppOrderPaper.OrderType.ORDER_KIOSK)
                {
                    return "키오스크";
                }
                else if (orderType == DeliveryAppOrderPaper.OrderType.ORDER_ON_SITE)
                {
                    return "매장";
                }
            }
            catch(Exception e)
            {
            }
            return String.Empty;
        }

        /// <summary>
        /// Builds two lines, shop memo then delivery memo, each starting with the prefix. A missing
        /// shop memo is replaced with empty text. A null delivery memo also prints as nothing,
        /// because string concatenation treats null as empty.
        /// </summary>
        public static string getDisplayRequestMemo(OrderData placeOrder, string prefix = "")
        {
            try
            {
                return prefix + "매장 : " + (placeOrder?.memo?.memo_shop ?? String.Empty) + "\r\n" + prefix + "배달 : " + placeOrder?.memo?.memo_delivery;
            }
            catch (Exception e)
            {
            }
            return String.Empty;
        }

        /// <summary>
        /// Only TAKEOUT gives the TAKEOUT sub-type, and every other value gives DEFAULT. A null
        /// order is logged and also gives DEFAULT.
        /// </summary>
        public static DeliveryAppOrderPaper.OrderTypeSub getOrderTypeSub(OrderData norOrder)
        {
            try
            {
                if (String.Compare(norOrder.order_type, "TAKEOUT") == 0)
                {
                    return DeliveryAppOrderPaper.OrderTypeSub.TAKEOUT;
                }
            }
            catch (Exception e)
            {
                Log.Error("NorWebSocketOrderManager", e);
            }
            return DeliveryAppOrderPaper.OrderTypeSub.DEFAULT;
        }

        public static int getPlaceOrderOrderPay(Order order)
        {
            try
            {
                if (OrderUtils.isOrderPayTypePrepay(order))
                {
                    return 1;
                }
                else if (OrderUtils.isStatusInCompletePayment(order))
                {
                    return 1;
                }
                else if (String.Compare("P", order.PAYMENT_METHOD) == 0)
                {
                    return 1;
                }
                else if (String.Compare("C", order.PAYMENT_METHOD) == 0)
                {
                    return 2;
                }
                else if (String.Compare("S", order.PAYMENT_METHOD) == 0)
                {
                    return 3;
                }
                else if (String.Compare("I", order.PAYMENT_METHOD) == 0)
                {
                    return 4;
                }
                else if (String.Compare("F", order.PAYMENT_METHOD) == 0)
                {
                    return 5;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return 0;
        }

        public static DeliveryAppOrderPaper.Payment getPayment(OrderData order)
        {
            try
            {
                // Only the presence of a first entry matters, not its pay_method. A null order, a
                // null list or an empty list all lead to cash.
                var o = order?.payment_list?.FirstOrDefault();
                if (o != null)
                {
                    return DeliveryAppOrderPaper.Payment.CARD;
                }
            }
            catch (Exception e)
            {
                Log.Error("NorWebSocketOrderManager", e);
            }
            return DeliveryAppOrderPaper.Payment.CASH;
        }

        /// <summary>
        /// Unlike getDisplayRequestMemo, this uses fixed labels and puts empty text in place of
        /// either missing memo. The result becomes ORDER_MEMO on every order built further down.
        /// </summary>
        public static string getRequest(OrderData order)
        {
            string memo_shop = order?.memo?.memo_shop ?? String.Empty;
            string memo_delivery = order?.memo?.memo_delivery ?? String.Empty;

            return "가게 요청 : " + memo_shop + "\r\n" + "배달 요청 : " + memo_delivery;
        }

        /// <summary>
        /// A number counts as normal when, after removing hyphens and trimming, it is longer than
        /// eight characters and does not start with 050. For example, 010-1234-5678 becomes
        /// 01012345678, which is eleven characters, so it passes. 0501234567 fails on the prefix. A
        /// null phone throws inside the try and yields false.
        /// </summary>
        private bool isNormalPhone(string phone)
        {
            try
            {
                string t = phone.Replace("-", string.Empty).Trim();
                if (t.Length > 8 && t.IndexOf("050") != 0)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
            }
            return false;
        }

        /// <summary>
        /// Asks the DAO for the highest goods code in the 920 category. A failing query is
        /// swallowed and gives null, which nextMyBellGoodsCode treats the same as an empty
        /// category.
        /// </summary>
        public string lastMyBellGoodsCode()
        {
            try
            {
                string lastGoodsCode = this._dao.GetGoodsLastCode(_GOODS_GUBUN_CODE_L);
                return lastGoodsCode;
            }
            catch(Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// With no previous code, numbering starts at 920001001. Otherwise the method adds one to
        /// the last code and splits the number into three three-digit groups. A code that does not
        /// parse as an int throws and gives null.
        /// </summary>
        private string nextMyBellGoodsCode()
        {
            try
            {
                string lastGoodsCode = lastMyBellGoodsCode();
                if(String.IsNullOrEmpty(lastGoodsCode))
                {
                    return "920001001";
                }
                else
                {
                    int newly = Convert.ToInt32(lastGoodsCode.Trim()) + 1;
                    // Example: a last code of 920001999 plus one is 920002000. That gives the
                    // groups 920, 2 and 0, and the zero group is then bumped to 1, so the result
                    // is 920002001.
                    int gubun3 = newly % 1000;
                    int gubun2 = (newly / 1000) % 1000;
                    int gubun1 = (newly / 1000 / 1000) % 1000;

                    // Keeps the last group in the range 001 to 999, so a generated code never ends
                    // in 000.
                    if (gubun3 == 0)
                    {
                        gubun3 = 1;
                    }

                    // D3 pads each group to three digits, which keeps the code nine characters
                    // long for the Substring calls in addMyBellGoods.
                    string gubun1Str = gubun1.ToString("D3");
                    string gubun2Str = gubun2.ToString("D3");
                    string gubun3Str = gubun3.ToString("D3");
                    string newlyGoodsCode = gubun1Str + gubun2Str + gubun3Str;
                    return newlyGoodsCode;
                }
            }
            catch(Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// Next display index within the 920 category, taken from the DAO. It is -99 when the query
        /// throws.
        /// </summary>
        private int nextMyBellGoodsOrderIdx()
        {
            try
            {
                int orderIdx = this._dao.GetNextGoodsOrderIdx(_GOODS_GUBUN_CODE_L);
                return orderIdx;
            }
            catch (Exception e)
            {
            }
            return -99;
        }


        /// <summary>
        /// Finds goods by an exact name and price pair and takes the first row when several match.
        /// No match or a failing query gives null.
        /// </summary>
        private Goods findMyBellGoods(string GOODS_NAME, int GOODS_AMOUNT)
        {
            try
            {
                var goodsList = this._dao.GetGoodsByNameAmount(GOODS_NAME, GOODS_AMOUNT);
                if(goodsList != null && goodsList.Count > 0)
                {
                    return goodsList.ElementAt(0);
                }
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// Registers a goods item for a menu line. If a PosManager exists and its registerGoods
        /// returns zero or more, that result is returned and no local row is written. Otherwise the
        /// method generates a new code and inserts it through the Manager.AddGoodsItem2 statement.
        /// It returns 0 for a local insert, -1 when no code could be generated, -10 when the insert
        /// reports failure and -99 on an exception. Callers treat any value of zero or more as
        /// success and then search for the goods again.
        /// </summary>
        private int addMyBellGoods(string GOODS_NAME, int GOODS_AMOUNT)
        {
            try
            {
                if(GlobalValue.PosManager != null)
                {
                    int registerResult = GlobalValue.PosManager.registerGoods(GOODS_NAME, GOODS_AMOUNT);
                    if(registerResult >= 0)
                    {
                        return registerResult;
                    }
                }
            
                // The code and the index are both fetched before the empty-code check, so the
                // index query runs even when code generation failed.
                string next = nextMyBellGoodsCode();
                int idx = nextMyBellGoodsOrderIdx();
                if (String.IsNullOrEmpty(next))
                {
                    return -1;
                }

                // Splits the nine-digit code into its three category parts. For example, 920002001
                // becomes 920, 002 and 001, which are stored as the L, M and S columns.
                string gubun1 = next.Substring(0, 3);
                string gubun2 = next.Substring(3, 3);
                string gubun3 = next.Substring(6, 3);



                // The keys must match the parameter names used by the Manager.AddGoodsItem2
                // statement. GOODS_DISCOUNT starts at 0 for every generated item.
                Hashtable ht = new Hashtable();
                ht.Add("GOODS_CODE", next);
                ht.Add("GOODS_NAME", GOODS_NAME);
                ht.Add("GOODS_DISCOUNT", 0);
                ht.Add("GOODS_AMOUNT", GOODS_AMOUNT);
                ht.Add("ORDER_IDX", idx);
                ht.Add("GOODS_GUBUN_CODE_L", gubun1);
                ht.Add("GOODS_GUBUN_CODE_M", gubun2);
                ht.Add("GOODS_GUBUN_CODE_S", gubun3);

                bool result = this._dao.InsertData("Manager.AddGoodsItem2", ht);

                if(result)
                {
                    return 0;
                }

                return -10;

            }
            catch (Exception e)
            {
            }
            return -99;
        }

        /// <summary>
        /// A null dao gives null without running a query. getOrderGoods turns an empty category id
        /// into null before it reaches this method.
        /// </summary>
        public static TGoods getGoods(DaoBaseCRM dao, string goods_id, string goods_category_id)
        {
            try
            {
                return dao?.getGoods(goods_id, goods_category_id);
            }
            catch(Exception e)
            {
                Log.Error(e);
            }

            return null;
        }

        private TGoods getGoods(string goods_id, string goods_category_id)
        {
            return getGoods(this._dao, goods_id, goods_category_id);
        }

        /// <summary>
        /// Looks up a goods option by id. A null dao, a missing option or an exception all give
        /// null, and that makes getOrderGoods abandon the whole order.
        /// </summary>
        public static TGoodsOption getMyBellV2GoodsOption(DaoBaseCRM dao, string goods_option_id)
        {
            try
            {
                return dao?.getGoodsOption(goods_option_id);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            return null;
        }

        private TGoodsOption getMyBellV2GoodsOption(string goods_option_id)
        {
            return NorWebSocketOrderManager.getMyBellV2GoodsOption(this._dao, goods_option_id);
        }

        /// <summary>
        /// Copies the customer's fields into a parameter table for the Order.InsertCustomer
        /// statement. Returns 0 when the insert reports success, -1 when it does not and -99 on an
        /// exception.
        /// </summary>
        private int insertMybellCustomer(Customer customer)
        {
            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("CUSTOMER_TEL_NUM", customer.CUSTOMER_TEL_NUM);
                ht.Add("CUSTOMER_NAME", customer.CUSTOMER_NAME);
                ht.Add("ZIPCODE", customer.ZIPCODE);
                ht.Add("CUSTOMER_ADDRESS_1", customer.CUSTOMER_ADDRESS_1);
                ht.Add("CUSTOMER_ADDRESS_2", customer.CUSTOMER_ADDRESS_2);
                ht.Add("DISPLAY_ADDR", customer.DISPLAY_ADDR);
                ht.Add("BLD_ADDR_FLAG", customer.BLD_ADDR_FLAG);
                ht.Add("NEW_ZIPCODE", customer.NEW_ZIPCODE);
                ht.Add("ROAD_NAME_ADDRESS_1", customer.ROAD_NAME_ADDRESS_1);
                ht.Add("ROAD_NAME_ADDRESS_2", customer.ROAD_NAME_ADDRESS_2);
                ht.Add("ADDRESS_GUBUN", customer.ADDRESS_GUBUN);
                ht.Add("CURRPOINT", customer.CURRPOINT);

                
                bool result = this._dao.InsertData("Order.InsertCustomer", ht);

                return (result) ? 0 : -1;
            }
            catch(Exception e) { }

            return -99;
        }

        /// <summary>
        /// Makes sure a customer row exists for the phone number, then keeps one address per
        /// ADDRESS_CATEGORY in step with the given land-lot and road-name addresses. Returns -10 if
        /// the customer insert fails, the insert or update result when the address is added or
        /// changed, 0 when nothing changed, and -99 on an exception. A null CUSTOMER_TEL_NUM throws
        /// on the first line.
        /// </summary>
        public int saveMybellCustomer(Customer customer, string LAND_LOT_BASED, string ROAD_NAME, string ADDRESS_CATEGORY)
        {
            try
            {
                var item = findMybellCustomerByPhone(customer.CUSTOMER_TEL_NUM.Replace("-", string.Empty).Trim());

                // An existing customer row is left as it is. Only a missing customer is inserted,
                // so the name and the other fields on an existing row are not rewritten here.
                int result = (item == null) ? this.insertMybellCustomer(customer) : 0;

                if(result < 0)
                {
                    return -10;
                }
                else
                {
                    // The address lookup uses CUSTOMER_TEL_NUM as passed in, while the phone
                    // lookup above used the number with hyphens removed.
                    var customerAddress = this.findMybellCustomerAddress(customer.CUSTOMER_TEL_NUM, ADDRESS_CATEGORY);
                    if(customerAddress == null)
                    {
                        return this.insertMybellCustomerAddress(customer.CUSTOMER_TEL_NUM, LAND_LOT_BASED, ROAD_NAME, ADDRESS_CATEGORY);
                    }
                    else
                    {
                        // The address row is rewritten only when either address part differs under
                        // a case-sensitive comparison. An identical address falls through to
                        // return 0.
                        if (String.Compare(customerAddress.LAND_LOT_BASED, LAND_LOT_BASED) != 0 || String.Compare(customerAddress.ROAD_NAME, ROAD_NAME) != 0)
                        {
                            return this.updateMybellCustomerAddress(customer.CUSTOMER_TEL_NUM, LAND_LOT_BASED, ROAD_NAME, ADDRESS_CATEGORY);
                        }
                    }
                }

                return 0;
            }
            catch (Exception e)
            {
            }
            return -99;
        }

        /// <summary>
        /// The number has its hyphens removed and its ends trimmed before the query, so
        /// 010-1234-5678 and 01012345678 find the same rows. The first of several matches wins.
        /// </summary>
        private Customer findMybellCustomerByPhone(string phone)
        {
            try
            {
                var customList = this._dao.SelectCustomerByCustomerTelNum(phone.Replace("-", string.Empty).Trim());
                if(customList != null && customList.Count > 0)
                {
                    return customList.ElementAt(0);
                }
            }
            catch(Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// Looks up by road-name address first. The land-lot address is tried only when that query
        /// returned null, not when it returned an empty list. From the result it takes the first
        /// customer whose number, hyphens removed, does not start with 050. When no such customer
        /// exists or there is no list at all, First or the null list throws, and the catch turns
        /// that into null.
        /// </summary>
        private Customer findMybellCustomerByAddress(string landLotBasedAddress, string roadNameAddress, string ADDRESS_CATEGORY)
        {
            try
            {
                IList<Customer> customList = null;
                if (!String.IsNullOrEmpty(roadNameAddress))
                {
                    customList = this._dao.SelectCustomerByCustomerAddressRoadName(ADDRESS_CATEGORY, roadNameAddress);
                }
                if (customList == null && !String.IsNullOrEmpty(landLotBasedAddress))
                {
                    customList = this._dao.SelectCustomerByCustomerAddressLandLotBase(ADDRESS_CATEGORY, landLotBasedAddress);
                }
                // Numbers starting with 050 are skipped. In findMybellCustomer the same prefix
                // marks a number as not normal.
                var customer = customList.Where(c => c.CUSTOMER_TEL_NUM.Replace("-", string.Empty).IndexOf("050") != 0).First();
                return customer;
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// Resolves the customer for an order paper by phone first and address second. A null paper
        /// throws and gives null.
        /// </summary>
        public Customer findMybellCustomer(DeliveryAppOrderPaper orderPaper, string ADDRESS_CATEGORY)
        {
            try
            {
                Customer customer = null;

                if (!string.IsNullOrEmpty(orderPaper.phone))
                {
                    customer = this.findMybellCustomerByPhone(orderPaper.phone);
                    // A normal-looking phone that has no customer on file returns null at once,
                    // and the address search is not tried.
                    if (customer == null && this.isNormalPhone(orderPaper.phone))
                    {
                        return null;
                    }

                    // A phone match whose stored number is normal is final. A match with a short
                    // or 050 number falls through to the address search.
                    bool isNormalPhone = customer != null && this.isNormalPhone(customer.CUSTOMER_TEL_NUM);
                    if (isNormalPhone)
                    {
                        return customer;
                    }
                }

                // The address search runs when there was no phone, when the phone was not normal,
                // or when the matched customer's number was not normal.
                if(!String.IsNullOrEmpty(orderPaper.landLotBasedAddress) || !String.IsNullOrEmpty(orderPaper.roadNameAddress))
                {
                    var customerAddress = this.findMybellCustomerByAddress(orderPaper.landLotBasedAddress, orderPaper.roadNameAddress, ADDRESS_CATEGORY);
                    if (customerAddress != null)
                    {
                        bool isNormalPhone = this.isNormalPhone(customerAddress.CUSTOMER_TEL_NUM);
                        if (isNormalPhone)
                        {
                            return customerAddress;
                        }
                    }
                }

                // When neither search gives a customer with a normal number, the phone match is
                // returned even though its number is not normal, or null when there was no phone
                // match.
                return customer;
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// First address row for the number and category, or null when none exists or the query
        /// fails.
        /// </summary>
        public CustomerAddress findMybellCustomerAddress(string CUSTOMER_TEL_NUM, string ADDRESS_CATEGORY)
        {
            try
            {
                var customerAddressList = this._dao.SelectCustomerAddress(CUSTOMER_TEL_NUM, ADDRESS_CATEGORY);
                return (customerAddressList != null && customerAddressList.Count > 0) ? customerAddressList.ElementAt(0) : null;
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// Passes the DAO's result through and gives -99 only when the call throws. The DAO takes
        /// the category before the two address parts, unlike this method's parameter order.
        /// </summary>
        public int insertMybellCustomerAddress(string CUSTOMER_TEL_NUM, string LAND_LOT_BASED, string ROAD_NAME, string ADDRESS_CATEGORY)
        {
            try
            {
                return this._dao.InsertCustomerAddress(CUSTOMER_TEL_NUM, ADDRESS_CATEGORY, LAND_LOT_BASED, ROAD_NAME);
            }
            catch (Exception e)
            {
            }
            return -99;
        }

        /// <summary>
        /// Same contract as insertMybellCustomerAddress: the DAO result is returned, or -99 on an
        /// exception, and the category is passed before the address parts.
        /// </summary>
        public int updateMybellCustomerAddress(string CUSTOMER_TEL_NUM, string LAND_LOT_BASED, string ROAD_NAME, string ADDRESS_CATEGORY)
        {
            try
            {
                return this._dao.UpdateCustomerAddress(CUSTOMER_TEL_NUM, ADDRESS_CATEGORY, LAND_LOT_BASED, ROAD_NAME);
            }
            catch (Exception e)
            {
            }
            return -99;
        }

        /// <summary>
        /// Insert-or-update without comparing: a missing row is inserted and an existing one is
        /// always updated. saveMybellCustomer, by contrast, updates only when an address part has
        /// changed.
        /// </summary>
        public int saveMybellCustomerAddress(string CUSTOMER_TEL_NUM, string LAND_LOT_BASED, string ROAD_NAME, string ADDRESS_CATEGORY)
        {
            try
            {
                var customerAddress = this.findMybellCustomerAddress(CUSTOMER_TEL_NUM, ADDRESS_CATEGORY);
                if (customerAddress == null)
                {
                    var result = this._dao.InsertCustomerAddress(CUSTOMER_TEL_NUM, ADDRESS_CATEGORY, LAND_LOT_BASED, ROAD_NAME);
                    return result;
                }
                else
                {
                    var result = this._dao.UpdateCustomerAddress(CUSTOMER_TEL_NUM, ADDRESS_CATEGORY, LAND_LOT_BASED, ROAD_NAME);
                    return result;
                }
            }
            catch (Exception e)
            {
            }
            return -99;
        }

        /// <summary>
        /// Builds POS order lines from an order paper's menus, one OrderDetail per non-null menu,
        /// numbered by its position in listMenu. Each menu is matched to goods by name and price,
        /// and a new goods item is registered if needed. If a menu still has no goods, the whole
        /// result is null rather than a partial list. Options become OrderDetailSub rows plus a
        /// text note. A null listMenu or any exception also gives null.
        /// </summary>
        public List<OrderDetail> getMybellOrderDetail(string ORDER_NO, DeliveryAppOrderPaper orderPaper)
        {
            try
            {
                var orderDetailList = new List<OrderDetail>();

                // Null menus are skipped but still use up an index, so NO and MENU_ORDER can have
                // gaps.
                for (int iMainMenu = 0; iMainMenu < orderPaper.listMenu.Count; iMainMenu++)
                {
                    var menu = orderPaper.listMenu[iMainMenu];
                    if(menu != null)
                    {
                        var goods = this.findMyBellGoods(menu.name, menu.price);
                        if(goods == null)
                        {
                            // After a successful registration the goods are searched again by the
                            // same name and price, so the new row's code and discount are read
                            // from the database.
                            int addGoods = this.addMyBellGoods(menu.name, menu.price);
                            if(addGoods >= 0)
                            {
                                goods = this.findMyBellGoods(menu.name, menu.price);
                            }
                        }

                        // One unmatched menu aborts the entire conversion, which leaves the order
                        // with no lines at all.
                        if(goods == null)
                        {
                            return null;
                        }

                        List<OrderDetailSub> orderDetailSubList = null;
                        string SUB_MENU_NOTE = null;

                        if(menu.subMenu != null && menu.subMenu.Count > 0)
                        {
                            orderDetailSubList = new List<OrderDetailSub>();

                            // Starting from empty text lets each option append one line.
                            // SUB_MENU_NOTE stays null for a menu that has no options.
                            SUB_MENU_NOTE = string.Empty;

                            foreach (var sub in menu.subMenu)
                            {
                                if (sub != null)
                                {
                                    // The amount counts only when both price and quantity are
                                    // positive. For a price of 500 and a quantity of 2 the amount
                                    // is 1000, and the note line is the trimmed option name
                                    // followed, in parentheses, by 1,000 with the currency suffix
                                    // from the format string. A free option gets only its name.
                                    int amount = ((sub.price > 0) && (sub.quantity > 0)) ? (sub.price * sub.quantity) : 0;
                                    string priceText = amount > 0 ? "(" + amount.ToString("#,##0원") + ")" : string.Empty;

                                    SUB_MENU_NOTE += sub.name.Trim() + priceText + "\r\n";

                                    // Sub rows reuse the parent's goods code and store the menu
                                    // index in MENU_ORDER, which ties them to their menu. A
                                    // quantity of zero or less is stored as 1 and a negative price
                                    // as 0. A null option name throws and ends the conversion with
                                    // null.
                                    OrderDetailSub orderDetailSub = new OrderDetailSub
                                    {
                                        ORDER_NO = ORDER_NO,
                                        GOODS_CODE = goods.GOODS_CODE,
                                        RELATION_CODE = goods.RELATION_CODE,
                                        MENU_ORDER = iMainMenu,
                                        NAME = sub.name.Trim(),
                                        QUANTITY = (sub.quantity > 0) ? sub.quantity : 1,
                                        PRICE = (sub.price > 0) ? sub.price : 0,
                                        AMOUNT = amount
                                    };
                                    orderDetailSubList.Add(orderDetailSub);
                                }
                            }
                        }

                        // The goods name, price and amount come from the menu rather than the
                        // goods row. Because the goods were matched on that same name and price,
                        // the two agree. The discount flag comes from the goods row, and the
                        // discount rate starts at 0.
                        OrderDetail orderDetail = new OrderDetail
                        {
                            ORDER_NO = ORDER_NO,
                            NO = iMainMenu,
                            GOODS_CODE = goods.GOODS_CODE,
                            RELATION_CODE = goods.RELATION_CODE,
                            QTY = menu.quantity,
                            AMOUNT = menu.price,
                            APPLYDISCOUNT = goods.GOODS_DISCOUNT,
                            DISCOUNTRATE = 0,
                            SUB_MENU_NOTE = SUB_MENU_NOTE,
                            GOODS_NAME = menu.name,
                            PRICE = menu.price,
                            ORDER_DETAIL_SUB = orderDetailSubList,
                            m_bCheckedChange = false
                        };
                        orderDetail.Calc();
                        orderDetailList.Add(orderDetail);
                    }
                }
                return orderDetailList;
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// Converts the server's goods_list into V2OrderGoods with their options. Each goods item
        /// and each option must exist locally, looked up by id. A single missing lookup returns
        /// null for the whole order, and so does a null or empty goods_list. Quantities, prices and
        /// amounts are copied from the server, not recomputed from the local goods.
        /// </summary>
        public static List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoods> getOrderGoods(DaoBaseCRM dao, string ORDER_NO, string ORDER_TYPE_SUB, OrderData order, bool genOrderItemId)
        {
            try
            {
                if (order?.goods_list?.Count > 0)
                {
                    var orderGoodsList = new List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoods>();

                    // The index pairs each item with its position in goods_list. Null entries are
                    // skipped but still use up an index, so DISPLAY_ORDER can have gaps.
                    foreach (var item in order.goods_list.Select((value, index) => new { value, index }))
                    {
                        var value = item.value;
                        if (value != null)
                        {
                            // An empty category id is passed as null, so that lookup does not
                            // filter on the category.
                            var goods = getGoods(dao, value.goods_id, string.IsNullOrEmpty(value.goods_category_id) ? null : value.goods_category_id);
                            if (goods == null)
                            {
                                return null;
                            }

                            int quantity = value.quantity;
                            // When genOrderItemId is true, or the item has no order_item_id, a
                            // fresh short GUID is used. Otherwise the server's id is kept, which
                            // is what lets getShopOrder match later quantity changes to lines
                            // already on the order.
                            string order_item_id = ((genOrderItemId) || string.IsNullOrEmpty(value.order_item_id)) ? ShortGuid.NewGuid().Value : value.order_item_id;

                            List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption> optionList = null;

                            if (value.goods_option_list?.Count > 0)
                            {
                                optionList = new List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption>();

                                foreach (var optionItem in value.goods_option_list.Select((o, i) => new { value = o, index = i }))
                                {
                                    var option = optionItem.value;
                                    if (option != null)
                                    {
                                        // A null option name throws here, and the catch turns the
                                        // whole result into null.
                                        string name = option.name.Trim();
                                        int price = option.price;
                                        int optionQuantity = option.quantity;
                                        int optionAmount = option.amount;

                                        var goodsOption = getMyBellV2GoodsOption(dao, option.goods_option_id);
                                        if (goodsOption == null)
                                        {
                                            return null;
                                        }

                                        // The option's category is looked up in the cached
                                        // category list to copy its required flag. A missing cache
                                        // or category leaves the flag as N.
                                        var currOptionCategory = MELTETIX.ModooPos.App.common.GlobalValue.GoodsOptionCategories?.Where(o => String.Compare(goodsOption.goods_option_category_id, o.goods_option_category_id) == 0)?.FirstOrDefault();

                                        // Options share the parent's ORDER_ITEM_ID and
                                        // DISPLAY_ORDER, while their own position goes into
                                        // OPTION_DISPLAY_ORDER. The discounted amount equals the
                                        // server amount because no discount is applied here.
                                        QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption orderOption = new QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption
                                        {
                                            ORDER_NO = ORDER_NO,
                                            ORDER_ITEM_ID = order_item_id,
                                            GOODS_ID = goods.goods_id,
                                            GOODS_OPTION_CATEGORY_ID = goodsOption.goods_option_category_id,
                                            GOODS_OPTION_ID = goodsOption.goods_option_id,
                                            GOODS_OPTION_REQUIRED = currOptionCategory?.goods_option_category_required ?? "N",
                                            RELATION_CODE = goodsOption.goods_option_id,
                                            DISPLAY_ORDER = item.index,
                                            OPTION_DISPLAY_ORDER = optionItem.index,
                                            NAME = name,
                                            QUANTITY = optionQuantity,
                                            PRICE = price,
                                            AMOUNT = optionAmount,
                                            APPLYDISCOUNT = false,
                                            DISCOUNTRATE = 0,
                                            DISCOUNTED_AMOUNT = optionAmount,
                                            T_GOODS_OPTION_DISPLAY_ORDER = goodsOption.display_order,
                                            COOKING_STATUS = "inProcess",
                                            SERVING_STATUS = "inBefore",
                                            LINK_GOODS_ID = goodsOption.goods_option_goods_link_id
                                        };
                                        optionList.Add(orderOption);
                                    }
                                }
                            }

                            // ORDER_NO_SUB carries the server's order_id. Every total and
                            // discounted total starts equal to the server amount, and the
                            // order-level sub-type is copied onto each line.
                            QUADARIO.CydeNia.App.V2.Model.V2OrderGoods orderGoods = new QUADARIO.CydeNia.App.V2.Model.V2OrderGoods
                            {
                                ORDER_NO = ORDER_NO,
                                ORDER_NO_SUB = order.order_id,
                                ORDER_ITEM_ID = order_item_id,
                                DISPLAY_ORDER = item.index,
                                GOODS_ID = goods.goods_id,
                                GOODS_CATEGORY_ID = goods.goods_category_id,
                                RELATION_CODE = string.Empty,
                                NAME = goods.goods_name,
                                QUANTITY = value.quantity,
                                PRICE = value.price,
                                AMOUNT = value.amount,
                                TOTAL_AMOUNT = value.amount,
                                APPLYDISCOUNT = false,
                                DISCOUNTRATE = 0,
                                DISCOUNTED_AMOUNT = value.amount,
                                DISCOUNTED_TOTAL_AMOUNT = value.amount,
                                ORDER_TYPE_SUB = ORDER_TYPE_SUB,
                                SUB_MENU_NOTE = null,
                                T_GOODS_DISPLAY_ORDER = goods.display_order,
                                COOKING_STATUS = "inProcess",
                                SERVING_STATUS = "inBefore",
                                GOODS_COOKING_STATUS = "inProcess",
                                GOODS_SERVING_STATUS = "inBefore",
                                ORDER_GOODS_MEMO = value.memo,
                                goods = goods,
                                options = optionList,
                                CheckedChange = false
                            };
                            // Runs only after the options have been attached to the line.
                            orderGoods.calculate(true);
                            orderGoodsList.Add(orderGoods);
                        }
                    }
                    return orderGoodsList;
                }
            }
            catch (Exception e)
            {
            }

            return null;
        }
        
        public List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoods> getOrderGoods(string ORDER_NO, string ORDER_TYPE_SUB, OrderData placeOrder, bool genOrderItemId)
        {
            return NorWebSocketOrderManager.getOrderGoods(this._dao, ORDER_NO, ORDER_TYPE_SUB, placeOrder, genOrderItemId);
        }

        /// <summary>
        /// Returns null when the order is not found or the query throws. The exception is logged.
        /// </summary>
        public Order findOrder(string ORDER_NO)
        {
            try
            {
                var order = this._dao.SelectOrderByOrderID(ORDER_NO);
                return order;
            }
            catch(Exception e)
            {
                Log.Error("NorWebSocketOrderManager", e);
            }
            return null;
        }

        /// <summary>
        /// Searches the delivery-app history by source and order number only, with the other
        /// filters left empty. Returns the first match, or null.
        /// </summary>
        public DeliveryAppHistory findDeliveryAppHistoryByOrderNumber(string ORDER_NO, string ORDER_FROM)
        {
            try
            {
                var list = this._dao.SelectDeliveryAppHistory(-1, ORDER_FROM, ORDER_NO, null, null, 0, null, null);
                if(list != null && list.Count > 0)
                {
                    return list.ElementAt(0);
                }
            }
            catch(Exception e)
            {

            }
            return null;
        }

        /// <summary>
        /// Same search as findDeliveryAppHistoryByOrderNumber, keyed on the paper's orderNumber. A
        /// null paper throws and gives null.
        /// </summary>
        public DeliveryAppHistory findDeliveryAppHistoryByOrderPaper(DeliveryAppOrderPaper orderPaper, string ORDER_FROM)
        {
            try
            {
                var list = this._dao.SelectDeliveryAppHistory(-1, ORDER_FROM, orderPaper.orderNumber, null, null, 0, null, null);
                if (list != null && list.Count > 0)
                {
                    return list.ElementAt(0);
                }
            }
            catch (Exception e)
            {

            }
            return null;
        }

        public static string convertToPAYMENT_METHOD(string pay_method)
        {
            try
            {
                if(String.Compare("CREDIT", pay_method) == 0)
                {
                    return "C";
                }
                else if(String.Compare("CASHIC", pay_method) == 0)
                {
                    return "C";
                }
                else if(String.Compare("CASH", pay_method) == 0)
                {
                    return "S";
                }
                else if(String.Compare("MOBILE", pay_method) == 0)
                {
                    return "I";
                }
                else if(String.Compare("COUPON", pay_method) == 0)
                {
                    return "F";
                }
            }
            catch(Exception e)
            {
                Log.Error(e.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// Chooses the order's PAYMENT_METHOD letter. A delivery order whose payment status counts
        /// as incomplete is P. Otherwise the number of server payments decides: more than two gives
        /// M with sub-method SP, exactly two gives M without a sub-method, and one gives the
        /// converted pay_method of that entry. With no payments, a delivery order falls back to its
        /// post_pay_method, CREDIT as C and CASH as S. Everything else, including a null order,
        /// gives an empty string.
        /// </summary>
        public static string getPAYMENT_METHOD(OrderData placeOrder, out string PAYMENT_SUB_METHOD)
        {
            PAYMENT_SUB_METHOD = string.Empty;
            try
            {
                // Only DELIVERY orders count here. TAKEOUT does not, even though getOrderType maps
                // both to delivery.
                bool tip_by_distance = String.Compare(placeOrder.order_type, "DELIVERY") == 0;

                // An incomplete delivery order that is not DELIVERY by text skips this check and
                // is decided by its payment list instead.
                if (OrderUtils.isStatusInComplete(placeOrder.payment_status))
                {
                    if(tip_by_distance)
                    {
                        return "P";
                    }
                }

                if (placeOrder?.payment_list?.Count > 0)
                {
                    if(placeOrder.payment_list.Count > 2)
                    {
                        PAYMENT_SUB_METHOD = "SP";
                        return "M";
                    }
                    else if(placeOrder.payment_list.Count == 2)
                    {
                        return "M";
                    }
                    else
                    {
                        return NorWebSocketOrderManager.convertToPAYMENT_METHOD(placeOrder.payment_list?.FirstOrDefault()?.pay_method);
                    }
                }
                else
                {
                    if(tip_by_distance)
                    {
                        if (!string.IsNullOrEmpty(placeOrder?.delivery?.post_pay_method))
                        {
                            if (String.Compare("CREDIT", placeOrder.delivery.post_pay_method) == 0)
                            {
                                return "C";
                            }
                            else if (String.Compare("CASH", placeOrder.delivery.post_pay_method) == 0)
                            {
                                return "S";
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }

            return string.Empty;
        }

        /// <summary>
        /// Ignores its argument and always answers NONE.
        /// </summary>
        public static QUADARIO.CydeNia.App.Payment.PAYMENT_TYPE getPaymentType(PaymentData paymentData)
        {
            return QUADARIO.CydeNia.App.Payment.PAYMENT_TYPE.NONE;
        }

        /// <summary>
        /// True only when the approval product code is exactly order_tab. A null payment or an
        /// empty code gives false.
        /// </summary>
        public static bool isOrderTabApproval(PaymentDetail payment)
        {
            try
            {
                if (!String.IsNullOrEmpty(payment?.APPROVAL_PRODUCT_CODE) && String.Compare("order_tab", payment.APPROVAL_PRODUCT_CODE) == 0)
                {
                    return true;
                }
            }
            catch(Exception e)
            {
            }
            return false;
        }

        /// <summary>
        /// True only when the approval company name matches the fixed name in the comparison
        /// exactly. A null payment or an empty name gives false.
        /// </summary>
        public static bool isTestPayment(PaymentDetail payment)
        {
            try
            {
                if (!String.IsNullOrEmpty(payment?.APPROVAL_COMPANY_NAME) && String.Compare("miriria 뱅크", payment.APPROVAL_COMPANY_NAME) == 0)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
            }
            return false;
        }

        /// <summary>
        /// Sums the approval amounts of rows whose APPROVAL_CHANGE_TYPE is 0, and counts amounts
        /// that do not parse as integers as zero. For the rows 1000, 2500 and abc the total is
        /// 3500. A null list gives 0, and a null row throws, is logged, and also gives 0.
        /// </summary>
        public static int getApprovalAmount(List<PaymentDetail> payments)
        {
            try
            {

                return payments?.Where(o => o.APPROVAL_CHANGE_TYPE == 0)?.Sum(p => {
                    return Int32.TryParse(p.APPROVAL_AMOUNT, out var result) ? result : 0;
                }) ?? 0;
            }
            catch(Exception e)
            {
                Log.Error(e);
            }
            return 0;
        }

        /// <summary>
        /// Fills SIMPLE_TYPE from pay_sub_method and returns 0 when the pay method maps to the
        /// SIMPLE payment type. A null payment or any other type returns -1 and leaves both outputs
        /// null. SIMPLE_TYPE_SUB is only ever set to null here.
        /// </summary>
        public static int convertOrderServerPaymentToSimplePayment(PaymentData payment, out string SIMPLE_TYPE, out string SIMPLE_TYPE_SUB)
        {
            SIMPLE_TYPE = null;
            SIMPLE_TYPE_SUB = null;
            try
            {
                if (payment != null && QUADARIO.CydeNia.App.Payment.PAYMENT_TYPE.SIMPLE == OrderUtils.convertToPAYMENT_TYPEfromKioskPayMethod(payment.pay_method))
                {
                    SIMPLE_TYPE = OrderUtils.convertToSIMPLE_TYPEfromPaySubMethod(payment.pay_sub_method);
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            catch(Exception e)
            {
                Log.Error(e);
                return -99;
            }
        }

        /// <summary>
        /// Takes the first payment that converts and stops there. Each call resets the outputs, so
        /// they end up null when none converts. A null list throws in the loop, is logged, and
        /// leaves both outputs null.
        /// </summary>
        public static void convertOrderServerPaymentToSimplePayment(List<PaymentData> payments, out string SIMPLE_TYPE, out string SIMPLE_TYPE_SUB)
        {
            SIMPLE_TYPE = null;
            SIMPLE_TYPE_SUB = null;
            try
            {
                foreach(var payment in payments)
                {
                    if (NorWebSocketOrderManager.convertOrderServerPaymentToSimplePayment(payment, out SIMPLE_TYPE, out SIMPLE_TYPE_SUB) >= 0)
                    {
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Builds a PaymentDetail from one server payment, plus a cash receipt or reward record
        /// where one applies. Reward-point payments take the first branch. Other payments are split
        /// by whether getFinTechPayment yields a fintech type. A null payment or request, or any
        /// exception, gives null, and both callers then show a toast and leave that payment out.
        /// </summary>
        public static NorServerPaymentConvert convertFromOrderServerPayment(string ORDER_NO, string ORDER_UUID, Request request, OrderData placeOrder, PaymentData payment, int PAYMENT_CHANGE_NO)
        {
            try
            {
                // The payment is serialized with null fields left out, and its UTF-8 bytes are
                // stored as the raw approval data in every branch.
                string rawDataString = Newtonsoft.Json.JsonConvert.SerializeObject(payment, Newtonsoft.Json.Formatting.None, new Newtonsoft.Json.JsonSerializerSettings
                {
                    NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore
                });
                byte[] rawData = System.Text.Encoding.UTF8.GetBytes(rawDataString);

                // A reward-point payment records an approval amount of 0. Its points go into a
                // TReward whose point is the payment total and whose phone is taken from
                // res_card_bin. getNorServerOrder later moves such rewards onto another payment.
                if (MELTETIX.ModooPos.App.common.OrderUtils.isRewardPayMethod(payment.pay_method) && MELTETIX.ModooPos.App.common.OrderUtils.isRewardPointPaySubMethod(payment.pay_sub_method))
                {
                    IssueCashReceipt issueCash = null;

                    var detail = new PaymentDetail
                    {
                        ORDER_NO = ORDER_NO,
                        ORDER_NO_SUB = placeOrder.order_id,
                        ORDER_UUID = ORDER_UUID,
                        PAYMENT_CHANGE_NO = PAYMENT_CHANGE_NO,
                        DEAL_DATE = DateTimeUtils.convertToDealDate(payment),
                        APPROVAL_TYPE = (int)QUADARIO.CydeNia.App.Payment.PAYMENT_TYPE.REWARD,
                        APPROVAL_CHANGE_TYPE = 0,
                        APPROVAL_NO = payment.res_approval_num,
                        APPROVAL_AMOUNT = "0",
                        APPROVAL_COMPANY_NAME = "reward",
                        APPROVAL_MONTH = payment.ins_mon,
                        APPROVAL_CARD_NO = payment.res_card_bin,
                        APPROVAL_CASH_DEAL_SEPARATION = string.Empty,
                        APPROVAL_TAX = payment.tax_amt.ToString(),
                        APPROVAL_NONE_TAX_AMOUNT = 0,
                        ISSUER_CODE = "reward",
                        ISSUER_NAME = payment.res_card_issuer,
                        ACQUIRER_CODE = payment.res_acquirer_code,
                        ACQUIRER_NAME = payment.res_acquirer,
                        APPROVAL_RAW_DATA = rawData,
                        APPROVAL_CANCEL_RAW_DATA = null,
                        FINTECH_TYPE = null,
                        FINTECH_TYPE_SUB = null,
                        SIMPLE_TYPE = null,
                        SIMPLE_TYPE_SUB = null,
                        DEVICE_NO = payment.res_terminal_id,
                        DEVICE_VAN_CODE = payment.pay_van,
                        DEVICE_BUSINESS_NO = payment.res_business_no,
                        APPROVAL_PRODUCT_CODE = request.from_product_code ?? string.Empty,
                        APPROVAL_DEVICE_ID = request.from_device_id ?? string.Empty,
                        APPROVAL_DEVICE_NO = request.from_device_no ?? string.Empty,
                        CANCEL_PRODUCT_CODE = string.Empty,
                        CANCEL_DEVICE_ID = string.Empty,
                        CANCEL_DEVICE_NO = string.Empty,
                        HANDWRITING = "N"
                    };

                    // payment_id stays null and amount stays 0 here. getNorServerOrder fills both
                    // when it attaches the reward to another payment.
                    var regiReward = new TReward()
                    {
                        approval_no = payment.res_approval_num,
                        order_no = ORDER_NO,
                        order_id = ORDER_UUID,
                        payment_id = null,
                        phone = payment.res_card_bin,
                        action = payment.pay_code,
                        amount = 0,
                        point = payment.tot_amt,
                        balance = payment.res_balance,
                        origin_arppoval_no = null,
                        product_code = request.from_product_code ?? string.Empty,
                        device_id = request.from_device_id ?? string.Empty,
                        approval_datetime = payment.res_approval_datetime,
                        raw_data = rawData
                    };

                    NorServerPaymentConvert convert = new NorServerPaymentConvert
                    {
                        Payment = payment,
                        Detail = detail,
                        IssueCash = issueCash,
                        Rewards = new List<TReward>() { regiReward }
                    };

                    return convert;
                }
                else
                {
                    // Both the fintech pair and the simple pair are computed for every non-reward
                    // payment. The branch taken decides which pair is stored in the detail.
                    MELTETIX.ModooPos.App.common.OrderUtils.getFinTechPayment(payment, out var FINTECH_TYPE, out var FINTECH_TYPE_SUB);

                    convertOrderServerPaymentToSimplePayment(payment, out var SIMPLE_TYPE, out var SIMPLE_TYPE_SUB);

                    if (!string.IsNullOrEmpty(FINTECH_TYPE))
                    {
                        IssueCashReceipt issueCash = null;

                        // Fintech payments store the fintech type as the company name and its
                        // sub-type as the cash deal separation, with the simple-payment fields set
                        // to null.
                        var detail = new PaymentDetail
                        {
                            ORDER_NO = ORDER_NO,
                            ORDER_NO_SUB = placeOrder.order_id,
                            ORDER_UUID = ORDER_UUID,
                            PAYMENT_CHANGE_NO = PAYMENT_CHANGE_NO,
                            DEAL_DATE = DateTimeUtils.convertToDealDate(payment),
                            APPROVAL_TYPE = (int)OrderUtils.convertToPAYMENT_TYPEfromKioskPayMethod(payment.pay_method),
                            APPROVAL_CHANGE_TYPE = 0,
                            APPROVAL_NO = payment.res_approval_num,
                            APPROVAL_AMOUNT = payment.tot_amt.ToString(),
                            APPROVAL_COMPANY_NAME = FINTECH_TYPE,
                            APPROVAL_MONTH = payment.ins_mon,
                            APPROVAL_CARD_NO = payment.res_card_bin,
                            APPROVAL_CASH_DEAL_SEPARATION = FINTECH_TYPE_SUB,
                            APPROVAL_TAX = payment.tax_amt.ToString(),
                            APPROVAL_NONE_TAX_AMOUNT = 0,
                            ISSUER_CODE = payment.res_issuer_code,
                            ISSUER_NAME = payment.res_card_issuer,
                            ACQUIRER_CODE = payment.res_acquirer_code,
                            ACQUIRER_NAME = payment.res_acquirer,
                            APPROVAL_RAW_DATA = rawData,
                            APPROVAL_CANCEL_RAW_DATA = null,
                            SIMPLE_TYPE = null,
                            SIMPLE_TYPE_SUB = null,
                            FINTECH_TYPE = FINTECH_TYPE,
                            FINTECH_TYPE_SUB = FINTECH_TYPE_SUB,
                            DEVICE_NO = payment.res_terminal_id,
                            DEVICE_VAN_CODE = payment.pay_van,
                            DEVICE_BUSINESS_NO = payment.res_business_no,
                            APPROVAL_PRODUCT_CODE = request.from_product_code ?? string.Empty,
                            APPROVAL_DEVICE_ID = request.from_device_id ?? string.Empty,
                            APPROVAL_DEVICE_NO = request.from_device_no ?? string.Empty,
                            CANCEL_PRODUCT_CODE = string.Empty,
                            CANCEL_DEVICE_ID = string.Empty,
                            CANCEL_DEVICE_NO = string.Empty,
                            HANDWRITING = "N"
                        };

                        // A cash receipt is created only when the server sent an external approval
                        // number. Its sale amount is the total minus the tax, so a total of 11000
                        // with 1000 tax records 10000. PAYMENT_ID is a fresh Nanoid over the given
                        // alphabet.
                        if (!string.IsNullOrEmpty(payment.res_ext_approval_num))
                        {
                            string dealSeparationHyphen = OrderUtils.convertCashReceiptToAPPROVAL_DEAL_SEPARATION(payment.res_ext_code);

                            issueCash = new IssueCashReceipt
                            {
                                ORDER_NO = ORDER_NO,
                                PAYMENT_ID = Nanoid.Nanoid.Generate("_-0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ"),
                                APPROVAL_STATUS = "A",
                                APPROVAL_NO = payment.res_ext_approval_num,
                                APPROVAL_CANCEL_NO = null,
                                APPROVAL_ID_NO = payment.res_ext_id,
                                APPROVAL_DEAL_SEPARATION = dealSeparationHyphen,
                                APPROVAL_TOTAL_AMOUNT = payment.tot_amt,
                                APPROVAL_SALE_AMOUNT = payment.tot_amt - payment.tax_amt,
                                APPROVAL_TAX = payment.tax_amt,
                                APPROVAL_RAW_DATA = null,
                                APPROVAL_CANCEL_RAW_DATA = null,
                                APPROVAL_DATETIME = payment.res_ext_approval_datetime,
                                APPROVAL_CANCEL_DATETIME = null,
                                CREATE_DATE = null,
                                UPDATE_DATE = null
                            };
                        }

                        NorServerPaymentConvert convert = new NorServerPaymentConvert
                        {
                            Payment = payment,
                            Detail = detail,
                            IssueCash = issueCash,
                        };
                        return convert;
                    }
                    else
                    {
                        // Plain payments use the card issuer as the company name and keep the
                        // simple-payment type, with no cash receipt.
                        var detail = new PaymentDetail
                        {
                            ORDER_NO = ORDER_NO,
                            ORDER_NO_SUB = placeOrder.order_id,
                            ORDER_UUID = ORDER_UUID,
                            PAYMENT_CHANGE_NO = PAYMENT_CHANGE_NO,
                            DEAL_DATE = DateTimeUtils.convertToDealDate(payment),
                            APPROVAL_TYPE = (int)OrderUtils.convertToPAYMENT_TYPEfromKioskPayMethod(payment.pay_method),
                            APPROVAL_CHANGE_TYPE = 0,
                            APPROVAL_NO = payment.res_approval_num,
                            APPROVAL_AMOUNT = payment.tot_amt.ToString(),
                            APPROVAL_COMPANY_NAME = payment.res_card_issuer,
                            APPROVAL_MONTH = payment.ins_mon,
                            APPROVAL_CARD_NO = payment.res_card_bin,
                            APPROVAL_CASH_DEAL_SEPARATION = string.Empty,
                            APPROVAL_TAX = payment.tax_amt.ToString(),
                            APPROVAL_NONE_TAX_AMOUNT = 0,
                            ISSUER_CODE = payment.res_issuer_code,
                            ISSUER_NAME = payment.res_card_issuer,
                            ACQUIRER_CODE = payment.res_acquirer_code,
                            ACQUIRER_NAME = payment.res_acquirer,
                            APPROVAL_RAW_DATA = rawData,
                            APPROVAL_CANCEL_RAW_DATA = null,
                            FINTECH_TYPE = null,
                            FINTECH_TYPE_SUB = null,
                            SIMPLE_TYPE = SIMPLE_TYPE,
                            SIMPLE_TYPE_SUB = SIMPLE_TYPE_SUB,
                            DEVICE_NO = payment.res_terminal_id,
                            DEVICE_VAN_CODE = payment.pay_van,
                            DEVICE_BUSINESS_NO = payment.res_business_no,
                            APPROVAL_PRODUCT_CODE = request.from_product_code ?? string.Empty,
                            APPROVAL_DEVICE_ID = request.from_device_id ?? string.Empty,
                            APPROVAL_DEVICE_NO = request.from_device_no ?? string.Empty,
                            CANCEL_PRODUCT_CODE = string.Empty,
                            CANCEL_DEVICE_ID = string.Empty,
                            CANCEL_DEVICE_NO = string.Empty,
                            HANDWRITING = "N"
                        };

                        NorServerPaymentConvert convert = new NorServerPaymentConvert
                        {
                            Payment = payment,
                            Detail = detail,
                            IssueCash = null,
                        };
                        return convert;
                    }
                }
            }
            catch(Exception e)
            {
                Log.Error(e.Message);
            }
            return null;
        }

        /// <summary>
        /// Geocodes an order's delivery address and fills a TOrderAddress. Returns 1 when there is
        /// no delivery block and 0 when there is neither a land-lot nor a road address; in both
        /// cases the outputs stay null. On success it returns 0 with both outputs set. It returns
        /// -1 when the geocoding call gives no result (also shown as a toast), -2 when the status
        /// is not OK, -3 when the result cannot be converted, and -99 on an exception, with error
        /// holding a message.
        /// </summary>
        public static int getOrderAddress(string order_no, string order_uuid, string order_id, string order_from, OrderData orderData, out TOrderAddress orderAddress,
            out GeocodeAddress geocodeAddress, out string error)
        {
            orderAddress = null;
            geocodeAddress = null;
            error = null;

            try
            {
                if (orderData?.delivery == null)
                {
                    return 1;
                }
                if (String.IsNullOrEmpty(orderData.delivery?.jibun_address))
                {
                    if (String.IsNullOrEmpty(orderData.delivery?.road_address))
                    {
                        return 0;
                    }
                }
                // The road address is used when present, and the land-lot address only when the
                // road address is empty. The chosen text is also stored as the order's address.
                string query = String.IsNullOrEmpty(orderData.delivery.road_address) ? orderData.delivery.jibun_address : orderData.delivery.road_address;

                var result = NaverMapApi.geocoding_geocode(query, null, null, null, null, null, out error);
                if(result == null)
                {
                    ToastsManager.toastsError(error, 10000);
                    return -1;
                }
                // The status comparison ignores case, so ok and OK both pass. Any other status
                // puts the status and the API's error message into error.
                if(String.Compare("OK", result.status, true) != 0)
                {
                    error = string.Format("잘못된 API호출 입니다.\r\n{0}-{1}", result.status, result.errorMessage);
                    return -2;
                }

                // A missing detail address becomes empty text, both for the conversion and for the
                // stored address_detail.
                string detail_address = orderData.delivery.detail_address ?? string.Empty;

                geocodeAddress = GeocodingUtils.convertToAddress(result, detail_address);
                if(geocodeAddress == null)
                {
                    error = "네이버 주소 데이터를 확인 할 수 없습니다.\r\n" + query;
                    return -3;
                }

                // expire_minute is set to 0, and the whole geocoded address is kept as JSON next
                // to its extracted parts.
                orderAddress = new TOrderAddress
                {
                    order_no = order_no,
                    order_uuid = order_uuid,
                    order_id = order_id,
                    order_from = order_from,
                    address = query,
                    address_dong = geocodeAddress.elements.dongMyun,
                    address_jibun = geocodeAddress.landLotBasedAddress,
                    address_road = geocodeAddress.roadNameAddress,
                    address_detail = detail_address,
                    latitude = geocodeAddress.latitude,
                    longitude = geocodeAddress.longitude,
                    phone = orderData.delivery.phone_no,
                    expire_minute = 0,
                    geocode_address = JsonUtils.getJsonString<GeocodeAddress>(geocodeAddress)
                };

                return 0;
            }
            catch(Exception e)
            {
                Log.Error(e);
                error = e.Message;
            }

            return -99;
        }

        /// <summary>
        /// Takes the order number, UUID, sub-number and source from an existing Order. A null order
        /// throws and gives -99, with the message in error.
        /// </summary>
        public static int getOrderAddress(Order order, OrderData orderData, out TOrderAddress orderAddress, out GeocodeAddress geocodeAddress, out string error)
        {
            orderAddress = null;
            geocodeAddress = null;
            error = null;
            try
            {
                return getOrderAddress(order.ORDER_NO, order.ORDER_UUID, order.ORDER_NO_SUB, order.ORDER_FROM, orderData, out orderAddress, out geocodeAddress, out error);
            }
            catch(Exception e)
            {
                Log.Error(e);
                error = e.Message;
            }
            return -99;
        }

        /// <summary>
        /// Only a RequestPlaceOrder that carries an order produces a record; other request types
        /// and orderless requests give null. The whole request is stored as JSON together with the
        /// current sales date, the order id and the product code.
        /// </summary>
        public static TRelaidOrder getRelaidOrder(Request request)
        {
            try
            {
                RequestPlaceOrder placeOrder = request as RequestPlaceOrder;

                if (placeOrder?.order == null)
                {
                    return null;
                }

                return new TRelaidOrder()
                {
                    sales_date = GlobalValue.SalesDate,
                    order_id = placeOrder.order.order_id,
                    place_order = JsonUtils.getJsonString<RequestPlaceOrder>(placeOrder),
                    product_code = placeOrder.from_product_code
                };
            }
            catch(Exception e)
            {
                Log.Error(e);
            }
            return null;
        }

        /// <summary>
        /// Builds a table order from server data, either as a new Order or merged into an existing
        /// one (onOrder). Returns -1 when there is no order data, -2 when there is no table or
        /// floor, -10 when no goods convert, -11 when the existing order has no goods even after
        /// reloading, -99 on an exception with message set, and 0 on success with newOrder set.
        /// Payments that fail to convert are shown as toasts and left out rather than failing the
        /// order.
        /// </summary>
        public static int getShopOrder(DaoBaseCRM dao, Order onOrder, Request request, OrderData placeOrder, out Order newOrder, out List<NorServerPaymentConvert> orderServerPayments, out List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoods> orderGoodsList, out string message)
        {
            newOrder = null;
            orderServerPayments = null;
            orderGoodsList = null;
            message = String.Empty;

            try
            {
                if (placeOrder == null)
                {
                    message = "주문정보를 확인 할 수 없습니다.";
                    return -1;
                }
                var table = dao.TTable_SelectDataById(request.from_table_id);
                var floor = table == null ? null : dao.TFloor_SelectDataById(table.floor_id);
                // When the requesting table or its floor cannot be found, prepayment mode falls
                // back to the first cached table. Without that mode the order is rejected.
                if (table == null || floor == null)
                {
                    if (MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_prepayment_order)
                    {
                        table = GlobalValue.Tables?.FirstOrDefault();
                        floor = table == null ? null : dao.TFloor_SelectDataById(table.floor_id);
                        if(table == null || floor == null)
                        {
                            message = "선결제 주문 테이블 정보를 확인 할 수 없습니다.";
                            return -2;
                        }
                    }
                    else
                    {
                        message = "주문 테이블 정보를 확인 할 수 없습니다.";
                        return -2;
                    }
                }
                // A fresh UUID is made on every call. Only a new order stores it as ORDER_UUID,
                // while the payment conversions receive it in both cases.
                string ORDER_UUID = Nanoid.Nanoid.Generate("_-0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ");
                // An existing order keeps its number, and a new order takes the next shop order
                // number from the DAO.
                string ORDER_NO = onOrder == null ? MELTETIX.ModooPos.App.common.OrderUtils.getNextShopOrderNo(dao) : onOrder.ORDER_NO;
                string ORDER_TYPE_SUB = NorWebSocketOrderManager.getORDER_TYPE_SUB(placeOrder);
                string ORDER_TYPE = NorWebSocketOrderManager.getORDER_TYPE(NorWebSocketOrderManager.getOrderType(placeOrder));

                // Server item ids are kept (genOrderItemId is false), so that negative quantities
                // can later be matched against lines already on the order.
                orderGoodsList = getOrderGoods(dao, ORDER_NO, ORDER_TYPE_SUB, placeOrder, false);
                if ((orderGoodsList?.Count ?? 0) < 1)
                {
                    message = "주문의 상품 정보를 확인 할 수 없습니다.";
                    return -10;
                }

                // Stored payments, cancelled ones included, are read only for an existing order.
                // For a new order the list stays null.
                List<PaymentDetail> payments = onOrder == null ? null : dao.SelectPaymentDetailList_IncludingCancel(ORDER_NO)?.ToList();

                if (placeOrder?.payment_list?.Count > 0)
                {
                    int PAYMENT_CHANGE_NO = 0;
                    // All payments from this request share one change number: one more than the
                    // highest already stored, or 0 for a new order or when nothing is stored. If
                    // stored numbers are 0 and 1, every new payment gets 2. A failure in Max is
                    // swallowed and leaves 0.
                    if ((payments?.Count ?? 0) > 0)
                    {
                        try
                        {
                            PAYMENT_CHANGE_NO = payments.Max(o => o.PAYMENT_CHANGE_NO) + 1;
                        }
                        catch { }
                    }

                    orderServerPayments = new List<NorServerPaymentConvert>();

                    foreach (var payment in placeOrder.payment_list)
                    {
                        var convert = convertFromOrderServerPayment(ORDER_NO, ORDER_UUID, request, placeOrder, payment, PAYMENT_CHANGE_NO);
                        if (convert == null)
                        {
                            ToastsManager.toastsError(string.Format("주문({0})의 결제 정보를 확인 할 수 없습니다.({1})", ORDER_NO, payment.pay_id), 10000);
                        }
                        else
                        {
                            orderServerPayments.Add(convert);
                        }
                    }
                }

                // A new order is built from scratch here. An existing order skips to the merge
                // branch below.
                if (onOrder == null)
                {
                    var ORDER_TYPE_ENUM = NorWebSocketOrderManager.getOrderType(placeOrder);
                    string PRODUCT_CODE = request.from_product_code;

                    string PAYMENT_METHOD = NorWebSocketOrderManager.getPAYMENT_METHOD(placeOrder, out var PAYMENT_SUB_METHOD);

                    string PREPAIDCMPCODE = string.Empty;
                    string RECOVERY_STATUS = "N";

                    string SIMPLE_TYPE = null;
                    string SIMPLE_TYPE_SUB = null;
                    string ORDER_FROM = placeOrder.order_from;

                    NorWebSocketOrderManager.convertOrderServerPaymentToSimplePayment(placeOrder.payment_list, out SIMPLE_TYPE, out SIMPLE_TYPE_SUB);

                    // A table order stores the table id as the customer number and the floor and
                    // table names as its two address lines. The server amount is copied to AMOUNT,
                    // PAYMENT and PAID, payment status starts as inBefore, and ORDER_PAY_TYPE is
                    // prepay whenever any server payment exists.
                    var order = new Order
                    {
                        ORDER_UUID = ORDER_UUID,
                        ORDER_NO = ORDER_NO,
                        ORDER_NO_SUB = placeOrder.order_id,
                        ORDER_NO_SUB2 = null,
                        ORDER_WAITING_NO = placeOrder.order_waiting_no,
                        PAGER_NO = placeOrder.pager_no,
                        CUSTOMER_TEL_NUM = request.from_table_id,
                        ZIPCODE = string.Empty,
                        CUSTOMER_ADDRESS_1 = floor.floor_name,
                        CUSTOMER_ADDRESS_2 = table.table_name,
                        NEW_ZIPCODE = string.Empty,
                        ROAD_NAME_ADDRESS_1 = string.Empty,
                        ROAD_NAME_ADDRESS_2 = string.Empty,
                        ADDRESS_GUBUN = string.Empty,
                        DISPLAY_ADDR = string.Empty,
                        PAYMENT_METHOD = PAYMENT_METHOD,
                        PAYMENT_SUB_METHOD = PAYMENT_SUB_METHOD,

                        ORDER_TYPE = ORDER_TYPE,
                        ORDER_TYPE_SUB = ORDER_TYPE_SUB,

                        ORDER_PACKAGE_FLAG = "",

                        ORDERED_STORE_NAME = string.Empty,
                        AMOUNT = placeOrder.order_amount,
                        PAYMENT = placeOrder.order_amount,
                        PAID = placeOrder.order_amount,
                        DISCOUNT = 0,
                        DISCOUNT_TYPE = string.Empty,
                        DISCOUNT_AMOUNT = 0,
                        ORDER_DATE = DateTime.Now,
                        ORDER_MEMO = NorWebSocketOrderManager.getRequest(placeOrder),
                        ORDER_MEMO_STORE = placeOrder?.memo?.memo_shop,
                        ORDER_MEMO_RIDER = placeOrder?.memo?.memo_delivery,
                        ORDER_STATUS = "S", // 주문 상태
                        COOKING_STATUS = "inProcess",
                        SERVING_STATUS = "inBefore",
                        PAYMENT_STATUS = "inBefore", // 결제 상태
                        PREPAIDCMPCODE = PREPAIDCMPCODE,
                        MPAIDPOINT = 0,
                        RECOVERY_STATUS = RECOVERY_STATUS,
                        CUSTOMER_NAME = string.Empty,
                        OrderGoodsList = orderGoodsList,
                        ORDER_FROM = request.from_product_code,

                        ORDER_TEL_NUM = string.Empty,
                        LAND_LOT_BASED_ADDRESS = string.Empty,
                        ROAD_NAME_ADDRESS = string.Empty,
                        PRODUCT_CODE = request.from_product_code,
                        DEVICE_ID = request.from_device_id,
                        TEXTING_PHONE = placeOrder.texting,

                        SIMPLE_TYPE = SIMPLE_TYPE,
                        SIMPLE_TYPE_SUB = SIMPLE_TYPE_SUB,

                        ORDER_PAY_TYPE = (placeOrder.payment_list?.Count ?? 0) > 0 ? "prepay" : "afterpay",
                        BASE_DELIVERY_FEE = null,
                        EXTRA_DELIVERY_FEE = null,
                    };

                    newOrder = order;

                    // The order and the payment list are passed by reference, so reviseReward may
                    // replace or adjust either one before they are returned.
                    OrderUtils.reviseReward(ref newOrder, ref orderServerPayments);

                    return 0;
                }
                else
                {
                    // An existing order whose goods are not loaded is reloaded from the database
                    // before the merge.
                    if ((onOrder.OrderGoodsList?.Count ?? 0) < 1)
                    {
                        onOrder.OrderGoodsList = dao.V2SelectOrderGoods(onOrder);
                        if ((onOrder.OrderGoodsList?.Count ?? 0) < 1)
                        {
                            message = "주문의 상품 정보를 확인 할 수 없습니다.";
                            return -11;
                        }
                    }

                    // A negative quantity reduces the existing line with the same ORDER_ITEM_ID
                    // and is dropped if no line matches. A quantity of zero or more is appended as
                    // a new line. For an existing quantity of 3, an incoming -1 leaves 2 and an
                    // incoming -3 leaves 0.
                    orderGoodsList.ForEach((g) =>
                    {
                        if (g.QUANTITY < 0)
                        {
                            var target = onOrder.OrderGoodsList.Find(o => String.Compare(g.ORDER_ITEM_ID, o.ORDER_ITEM_ID) == 0);
                            if (target != null)
                            {
                                target.QUANTITY += g.QUANTITY;
                            }
                        }
                        else
                        {
                            onOrder.OrderGoodsList.Add(g);
                        }
                    });

                    // Lines at zero or below are removed, so a line that has been cancelled
                    // completely disappears.
                    onOrder.OrderGoodsList.RemoveAll(g => g.QUANTITY < 1);

                    // After the merge, lines are renumbered 0, 1, 2 in list order. Each option
                    // takes its parent's new number, and options and lines are recalculated before
                    // the order's own Recalc runs.
                    foreach (var item in onOrder.OrderGoodsList.Select((value, index) => new { value, index }))
                    {
                        item.value.DISPLAY_ORDER = item.index;
                        item.value.options?.ForEach(o =>
                        {
                            o.DISPLAY_ORDER = item.index;
                            o.calcuate();
                        });
                        item.value.calculate(true);
                    }

                    OrderUtils.reviseReward(ref onOrder, ref orderServerPayments);

                    onOrder.Recalc();

                    newOrder = onOrder;

                    return 0;
                }
            }
            catch(Exception e)
            {
                Log.Error(e);
                message = e.Message;
            }
            return -99;
        }

        /// <summary>
        /// Builds a new Order from server data. It generates numbers when the server sent none,
        /// converts goods with fresh item ids, geocodes the delivery address, and turns payments
        /// into conversions, moving reward points onto other payments. Returns -1 for missing data,
        /// -10 when no goods convert, -99 on an exception with message set, and 0 otherwise.
        /// Address and payment problems are only shown as toasts.
        /// </summary>
        public static int getNorServerOrder(DaoBaseCRM dao, Request request, OrderData placeOrder, out Order newOrder, out List<NorServerPaymentConvert> orderServerPayments, out List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoods> orderGoodsList, out TOrderAddress orderAddress, out GeocodeAddress geocodeAddress, out string message)
        {
            newOrder = null;
            orderServerPayments = null;
            orderGoodsList = null;
            orderAddress = null;
            geocodeAddress = null;
            message = String.Empty;

            try
            {
                if (placeOrder == null)
                {
                    message = "주문정보를 확인 할 수 없습니다.";
                    return -1;
                }
                // An empty server order_no means the POS assigns both the order number, derived
                // from the order type, and the waiting number itself. Otherwise the server's
                // values are used.
                bool bReorder = String.IsNullOrEmpty(placeOrder.order_no);

                string ORDER_UUID = Nanoid.Nanoid.Generate("_-0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ");
                string ORDER_NO_SUB = placeOrder.order_id;
                string ORDER_TYPE_SUB = NorWebSocketOrderManager.getORDER_TYPE_SUB(placeOrder);
                string ORDER_TYPE = NorWebSocketOrderManager.getORDER_TYPE(NorWebSocketOrderManager.getOrderType(placeOrder));
                string ORDER_FROM = string.Empty;

                string ORDER_NO = bReorder ? MELTETIX.ModooPos.App.common.OrderUtils.generateOrderNo(dao, ORDER_TYPE) : placeOrder.order_no;
                string ORDER_NO_WATING = bReorder ? MELTETIX.ModooPos.App.common.OrderUtils.getNextWatingNo(dao) : placeOrder.order_waiting_no;

                // Unlike getShopOrder, every goods line gets a freshly generated item id here.
                orderGoodsList = getOrderGoods(dao, ORDER_NO, ORDER_TYPE_SUB, placeOrder, true);
                if ((orderGoodsList?.Count ?? 0) < 1)
                {
                    message = "주문의 상품 정보를 확인 할 수 없습니다.";
                    return -10;
                }

                // The table is looked up only to supply a fallback phone number below. A missing
                // table or floor is not an error here.
                var table = dao.TTable_SelectDataById(request.from_table_id);
                var floor = table == null ? null : dao.TFloor_SelectDataById(table.floor_id);

                int getOrderAddressResult = NorWebSocketOrderManager.getOrderAddress(ORDER_NO, ORDER_UUID, ORDER_NO_SUB, ORDER_FROM, placeOrder, out orderAddress, out geocodeAddress, out var geocodeMessage);
                // A geocoding failure does not stop the order. It is shown as a toast with the
                // code and message, and the address fields below stay empty.
                if (getOrderAddressResult < 0)
                {
                    ToastsManager.toastsError(string.Format("주문의 주소 정보를 확인 할 수 없습니다.{0}\r\n{1}", getOrderAddressResult, geocodeMessage ?? "알 수 없는 오류"), 10000);
                }

                var ORDER_TYPE_ENUM = NorWebSocketOrderManager.getOrderType(placeOrder);
                string PRODUCT_CODE = request.from_product_code;

                string PAYMENT_METHOD = NorWebSocketOrderManager.getPAYMENT_METHOD(placeOrder, out string PAYMENT_SUB_METHOD);

                string PREPAIDCMPCODE = string.Empty;
                string RECOVERY_STATUS = "N";

                string SIMPLE_TYPE = null;
                string SIMPLE_TYPE_SUB = null;
                // Uses the customer phone first, then the table id, then empty text.
                string ORDER_TEL_NUM = !string.IsNullOrEmpty(placeOrder.customer_phone) ? placeOrder.customer_phone : (table?.table_id ?? string.Empty);

                string CUSTOMER_ADDRESS_1 = string.Empty;
                string CUSTOMER_ADDRESS_2 = string.Empty;
                string ROAD_NAME_ADDRESS_1 = string.Empty;
                string ROAD_NAME_ADDRESS_2 = string.Empty;
                string LAND_LOT_BASED_ADDRESS = string.Empty;
                string ROAD_NAME_ADDRESS = string.Empty;

                // Each address is joined with the detail part and trimmed, then split into parts.
                // The first line gets main plus middle and the second line gets sub. When
                // splitting fails, the first line is empty and the second line carries the whole
                // joined address.
                if(orderAddress != null)
                {
                    LAND_LOT_BASED_ADDRESS = (orderAddress.address_jibun + " " + orderAddress.address_detail).Trim();
                    ROAD_NAME_ADDRESS = (orderAddress.address_road + " " + orderAddress.address_detail).Trim();

                    var AddressPart1 = AddressUtils.splitAddressLandLotBased(LAND_LOT_BASED_ADDRESS, false);
                    var AddressPart2 = AddressUtils.splitAddressRoadName(ROAD_NAME_ADDRESS, false);

                    CUSTOMER_ADDRESS_1 = AddressPart1 == null ? string.Empty : AddressPart1.main + " " + AddressPart1.middle;
                    CUSTOMER_ADDRESS_2 = AddressPart1 == null ? LAND_LOT_BASED_ADDRESS : AddressPart1.sub;
                    ROAD_NAME_ADDRESS_1 = AddressPart2 == null ? string.Empty : AddressPart2.main + " "  + AddressPart2.middle;
                    ROAD_NAME_ADDRESS_2 = AddressPart2 == null ? ROAD_NAME_ADDRESS : AddressPart2.sub;
                }

                // Only the first payment that converts to a simple payment sets these two fields.
                NorWebSocketOrderManager.convertOrderServerPaymentToSimplePayment(placeOrder.payment_list, out SIMPLE_TYPE, out SIMPLE_TYPE_SUB);

                // Linked platform info is stored only when the shop has a partner user id or the
                // delivery has a phone number. It is serialized with null values omitted.
                LinkedOrderInfo linkedOrderInfo = ((!string.IsNullOrEmpty(placeOrder.shop?.partner_user_id)) || (!string.IsNullOrEmpty(placeOrder.delivery?.phone_no))) ? new LinkedOrderInfo
                {
                    partner_id = placeOrder.shop?.partner_id,
                    store_id = placeOrder.shop?.partner_user_id,
                    delivery_phone = placeOrder.delivery?.phone_no
                } : null;

                string LINKED_ORDER_INFO = linkedOrderInfo == null ? null : JsonUtils.getJsonString<LinkedOrderInfo>(linkedOrderInfo, JsonUtils.SettingNullIgnore);

                // Server orders start with payment status inComplete and mark takeaway sub-types
                // with package flag P. The delivery tips are copied into the base and extra fee
                // fields.
                var order = new Order
                {
                    ORDER_UUID = ORDER_UUID,
                    ORDER_NO = ORDER_NO,
                    ORDER_NO_SUB = placeOrder.order_id,
                    ORDER_NO_SUB2 = string.Empty,
                    ORDER_WAITING_NO = ORDER_NO_WATING,
                    PAGER_NO = placeOrder.pager_no,
                    CUSTOMER_TEL_NUM = ORDER_TEL_NUM,
                    ZIPCODE = string.Empty,
                    CUSTOMER_ADDRESS_1 = CUSTOMER_ADDRESS_1,
                    CUSTOMER_ADDRESS_2 = CUSTOMER_ADDRESS_2,
                    NEW_ZIPCODE = string.Empty,
                    ROAD_NAME_ADDRESS_1 = ROAD_NAME_ADDRESS_1,
                    ROAD_NAME_ADDRESS_2 = ROAD_NAME_ADDRESS_2,
                    ADDRESS_GUBUN = string.Empty,
                    DISPLAY_ADDR = string.Empty,
                    PAYMENT_METHOD = PAYMENT_METHOD,
                    PAYMENT_SUB_METHOD = PAYMENT_SUB_METHOD,

                    ORDER_TYPE = ORDER_TYPE,
                    ORDER_TYPE_SUB = ORDER_TYPE_SUB,

                    ORDER_PACKAGE_FLAG = OrderUtils.isTogoOrder(ORDER_TYPE_SUB) ? "P" : string.Empty,

                    ORDERED_STORE_NAME = string.Empty,
                    AMOUNT = placeOrder.order_amount,
                    PAYMENT = placeOrder.order_amount,
                    PAID = placeOrder.order_amount,
                    DISCOUNT = 0,
                    DISCOUNT_TYPE = string.Empty,
                    DISCOUNT_AMOUNT = 0,
                    ORDER_DATE = DateTime.Now,
                    ORDER_MEMO = NorWebSocketOrderManager.getRequest(placeOrder),
                    ORDER_MEMO_STORE = placeOrder?.memo?.memo_shop,
                    ORDER_MEMO_RIDER = placeOrder?.memo?.memo_delivery,
                    ORDER_STATUS = "S", // 주문 상태
                    COOKING_STATUS = "inProcess",
                    SERVING_STATUS = "inBefore",
                    PAYMENT_STATUS = "inComplete", // 결제 상태
                    PREPAIDCMPCODE = PREPAIDCMPCODE,
                    MPAIDPOINT = 0,
                    RECOVERY_STATUS = RECOVERY_STATUS,
                    CUSTOMER_NAME = string.Empty,
                    OrderGoodsList = orderGoodsList,
                    ORDER_FROM = ORDER_FROM,

                    ORDER_TEL_NUM = string.Empty,
                    LAND_LOT_BASED_ADDRESS = LAND_LOT_BASED_ADDRESS,
                    ROAD_NAME_ADDRESS = ROAD_NAME_ADDRESS,

                    // 플랫폼
                    LINKED_ORDER_INFO = LINKED_ORDER_INFO,

                    PRODUCT_CODE = request.from_product_code,
                    DEVICE_ID = request.from_device_id,
                    TEXTING_PHONE = placeOrder.texting,

                    SIMPLE_TYPE = SIMPLE_TYPE,
                    SIMPLE_TYPE_SUB = SIMPLE_TYPE_SUB,

                    ORDER_PAY_TYPE = (placeOrder.payment_list?.Count ?? 0) > 0 ? "prepay" : "afterpay",

                    BASE_DELIVERY_FEE = placeOrder.delivery?.tip_by_amount,
                    EXTRA_DELIVERY_FEE = placeOrder.delivery?.tip_by_distance,
                };

                newOrder = order;

                if (placeOrder.payment_list?.Count > 0)
                {
                    int PAYMENT_CHANGE_NO = 0;

                    orderServerPayments = new List<NorServerPaymentConvert>();
                    foreach (var payment in placeOrder.payment_list)
                    {
                        // Each payment gets its own change number, 0, 1, 2 in list order, because
                        // this is always a new order.
                        var convert = convertFromOrderServerPayment(ORDER_NO, ORDER_UUID,  request, placeOrder, payment, PAYMENT_CHANGE_NO++);
                        if(convert == null)
                        {
                            ToastsManager.toastsError(string.Format("주문({0})의 결제 정보를 확인 할 수 없습니다.({1})", ORDER_NO, payment.pay_id), 10000);
                        }
                        else
                        {
                            orderServerPayments.Add(convert);
                        }
                    }

                    // Conversions that carry rewards are taken out of the list, and each of their
                    // rewards is attached again below.
                    var convertList = orderServerPayments?.Where(p => p.Rewards?.Count > 0)?.ToList();

                    if(convertList?.Count > 0)
                    {
                        orderServerPayments = orderServerPayments?.Except(convertList)?.ToList() ?? new List<NorServerPaymentConvert>();

                        foreach(var convert in convertList)
                        {
                            foreach(var reward in convert?.Rewards)
                            {
                                var payment = convert?.Payment;
                                var detail = convert?.Detail;
                                if(   reward != null
                                   && payment != null
                                   && detail != null)
                                {
                                    // Each reward is attached to the first remaining conversion
                                    // whose pay_method is not COUPON. If there is none, the
                                    // reward's own conversion is put back, so a reward that
                                    // arrives later from the same conversion attaches to it
                                    // instead.
                                    var cmpCouponConvert = orderServerPayments?.Where(p => p.Payment != null && string.Compare("COUPON", p.Payment.pay_method) != 0)?.FirstOrDefault();
                                    if (cmpCouponConvert == null)
                                    {
                                        cmpCouponConvert = new NorServerPaymentConvert
                                        {
                                            Payment = payment,
                                            Detail = detail,
                                            IssueCash = null,
                                            Rewards = new List<TReward> { reward }
                                        };
                                        orderServerPayments.Add(cmpCouponConvert);

                                        // An order that has no other payment method is recorded as
                                        // S with the prepaid company code reward, and the reward
                                        // amount is that payment's total.
                                        if (string.IsNullOrEmpty(newOrder.PAYMENT_METHOD))
                                        {
                                            newOrder.PAYMENT_METHOD = "S";
                                            newOrder.PREPAIDCMPCODE = "reward";
                                        }
                                        reward.amount = cmpCouponConvert.Payment.tot_amt;
                                    }
                                    else
                                    {
                                        if (cmpCouponConvert.Rewards == null)
                                        {
                                            cmpCouponConvert.Rewards = new List<TReward>();
                                        }
                                        // The reward records the chosen payment's id and total and
                                        // joins that conversion's Rewards list, which is created
                                        // first if it is missing.
                                        reward.payment_id = cmpCouponConvert.Payment.pay_id;
                                        reward.amount = cmpCouponConvert.Payment.tot_amt;
                                        cmpCouponConvert.Rewards.Add(reward);
                                    }
                                    // For rewards whose action deducts on purchase, the points
                                    // come off PAID and PAYMENT and are added to MPAIDPOINT. An
                                    // order of 20000 with 3000 points leaves 17000 paid and 3000
                                    // in MPAIDPOINT.
                                    if (RewardUtils.isActionMinusOnPurchase(reward.action))
                                    {
                                        newOrder.PAID -= reward.point;
                                        newOrder.PAYMENT -= reward.point;
                                        newOrder.MPAIDPOINT += reward.point;
                                    }
                                }
                            }
                        }
                    }
                }

                return 0;
            }
            catch(Exception e)
            {
                Log.Error(e);
                message = e.Message;
            }
            return -99;
        }
    }
}
