using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;

namespace QUADARIO.CydeNia.App.OrderApp.General
{
    /// <summary>
    /// Turns delivery-app order papers into records in the local store database. It finds or
    /// creates customers and their per-app addresses, and finds or creates the goods and options
    /// each menu line names. It builds order detail lists both for the older goods tables (Goods)
    /// and for the newer ones (TGoods, TGoodsOption), and writes an order history row. One instance
    /// serves one app name, which is passed to the DAO as the app key for addresses and history
    /// lookups. Nearly every method catches exceptions and returns null or a negative code, so
    /// callers must check results.
    /// </summary>
    public class GeneralOrderManager
    {
        /// <summary>
        /// Fallback category id, used by GOODS_CATEGORY_ID whenever the constructor leaves
        /// mGoodsCategoryId empty.
        /// </summary>
        public static readonly string DEFAULT_GOODS_CATEGORY_ID = "apporder";
        public static readonly string DEFAULT_GOODS_CATEGORY_NAME = "앱주문";
        public static readonly string ORDER_APP_NAME_NAVER = "네이버";
        public static readonly string ORDER_APP_NAME_KAKAO = "카카오";
        /// <summary>
        /// App name given to the constructor. It is the ordered-from key for customer addresses,
        /// address searches and history rows, and it names a newly created option category.
        /// </summary>
        private string mNAME = string.Empty;
        /// <summary>
        /// Set by the constructor from the app name: two names map to their own category ids and
        /// every other name maps to the default.
        /// </summary>
        private string mGoodsCategoryId = string.Empty;
        /// <summary>
        /// Top-level code prefix for goods in the older table; the constructor always overwrites
        /// this initial value. It also selects which codes count when looking up the last code and
        /// the next order index.
        /// </summary>
        private string mGOODS_GUBUN_CODE_L = "900";

        /// <summary>
        /// Created once in the constructor and shared by all instance methods; the static history
        /// lookup takes its own DAO instead.
        /// </summary>
        private DaoBaseCRM mDao;

        /// <summary>
        /// Category under which V2 goods are looked up and created. It is never empty, because an
        /// empty field falls back to the default id.
        /// </summary>
        public string GOODS_CATEGORY_ID
        {
            get
            {
                if (!string.IsNullOrEmpty(mGoodsCategoryId)) return mGoodsCategoryId;
                return DEFAULT_GOODS_CATEGORY_ID;
            }
        }
        /// <summary>
        /// Returns the app name, or the default category name when the app name is null or empty;
        /// used as the display name of a newly created goods category.
        /// </summary>
        public string GOODS_CATEGORY_NAME
        {
            get
            {
                if (!string.IsNullOrEmpty(mNAME)) return mNAME;
                return DEFAULT_GOODS_CATEGORY_NAME;
            }
        }

        /// <summary>
        /// Options share the goods category id, so an app's goods and their options live under the
        /// same id.
        /// </summary>
        public string GOODS_OPTION_CATEGORY_ID
        {
            get
            {
                return GOODS_CATEGORY_ID;
            }
        }
        /// <summary>
        /// The app name should be set before any lookup, since the address and history methods use
        /// it as a key. Example: a name matching neither of the two literals yields "apporder" as
        /// the category id.
        /// </summary>
        public GeneralOrderManager(string NAME, string GOODS_GUBUN_CODE_L)
        {
            mNAME = NAME;
            try
            {
                mGoodsCategoryId = "위메프오".Equals(NAME) ? "wmpo" :
                                   "동네가게".Equals(NAME) ? "foodnet24" :
                                   DEFAULT_GOODS_CATEGORY_ID;
            }
            catch (Exception ex)
            {
                mGoodsCategoryId = DEFAULT_GOODS_CATEGORY_ID;
            }
            mGOODS_GUBUN_CODE_L = GOODS_GUBUN_CODE_L;
            mDao = new DaoBaseCRM();
        }

        /// <summary>
        /// Treats a number as usable when, after dashes are removed and spaces trimmed, it has more
        /// than 8 characters and doesn't begin with "050". Example: "010-1234-5678" becomes
        /// "01012345678", 11 characters, so true; "050-1234-5678" gives false. A null phone throws
        /// inside the try and gives false.
        /// </summary>
        private bool isNormalPhone(string phone)
        {
            try
            {
                string tel = phone.Replace("-", string.Empty).Trim();
                if (tel.Length <= 8) return false;
                else if (tel.IndexOf("050") == 0) return false;
                else return true;
            }
            catch (Exception ex)
            {

            }
            return false;
        }

        /// <summary>
        /// Returns the highest goods code stored under the code prefix, or null when the DAO call
        /// throws. nextMyBellGoodsCode treats null and empty alike as meaning no goods yet.
        /// </summary>
        public string lastMyBellGoodsCode()
        {
            try
            {
                string result = mDao.GetGoodsLastCode(mGOODS_GUBUN_CODE_L, null, null);
                return result;
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        /// <summary>
        /// Builds the next nine-digit code as three 3-digit groups taken from the last code plus
        /// one. Example: "900001005" becomes 900001006, giving groups 900, 001 and 006. When the
        /// low group wraps, as in 900001999 + 1 = 900002000, the low group 0 is raised to 1, giving
        /// "900002001". With no previous code the result is the prefix followed by "001001".
        /// </summary>
        private string nextMyBellGoodsCode()
        {
            try
            {
                string last_code = lastMyBellGoodsCode();
                if (string.IsNullOrEmpty(last_code))
                {
                    return mGOODS_GUBUN_CODE_L + "001001";
                }
                // A non-numeric last code, or one too large for int, makes Convert.ToInt32 throw;
                // the catch below then returns null, which addMyBellGoods reports as -1.
                int last_code_int = Convert.ToInt32(last_code.Trim()) + 1;
                int _1depth = last_code_int % 1000;
                int _2depth = last_code_int / 1000 % 1000;
                int _3depth = last_code_int / 1000000 % 1000;
                // The low group never ends as 000, so each middle group starts at 001.
                if (_1depth == 0) _1depth = 1;
                string code0 = _3depth.ToString("D3");
                string code1 = _2depth.ToString("D3");
                string code2 = _1depth.ToString("D3");
                string code = code0 + code1 + code2;
                return code;
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        /// <summary>
        /// -99 is returned when the DAO call throws; addMyBellGoods passes the value on without
        /// checking it.
        /// </summary>
        private int nextMyBellGoodsOrderIdx()
        {
            try
            {
                int order_idx_next = mDao.GetNextGoodsOrderIdx(mGOODS_GUBUN_CODE_L, null, null);
                return order_idx_next;
            }
            catch (Exception ex)
            {

            }
            return -99;
        }

        /// <summary>
        /// Takes the first match for the name and the exact amount, or null when nothing matches or
        /// the query throws. The same menu name at a different price counts as a different goods.
        /// </summary>
        private Goods findMyBellGoods(string GOODS_NAME, int GOODS_AMOUNT)
        {
            try
            {
                IList<Goods> listGoods = mDao.GetGoodsByNameAmount(GOODS_NAME, GOODS_AMOUNT);
                if (listGoods != null && listGoods.Count >0)
                {
                    return listGoods.ElementAt(0);
                }
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        /// <summary>
        /// Returns 0 or higher on success, -1 when no new code could be made, -10 when the insert
        /// fails and -99 on an exception. With an external POS the goods is registered there too.
        /// </summary>
        private int addMyBellGoods(string GOODS_NAME, int GOODS_AMOUNT)
        {
            try
            {
                // 외부연동이라면, 외부 POS 에도 상품을 등록한다.
                if (MELTETIX.ModooPos.App.Program.gPosManager != null)
                {
                    MELTETIX.ModooPos.App.Program.gPosManager.registerGoods(GOODS_NAME, GOODS_AMOUNT, null);
                }

                string GOODS_CODE = nextMyBellGoodsCode();
                int ORDER_IDX = nextMyBellGoodsOrderIdx();
                // A missing code returns -1 before any local insert, even though the order index
                // has already been fetched.
                if (string.IsNullOrEmpty(GOODS_CODE))
                {
                    return -1;
                }
                // Slices the nine-character code into its three 3-character parts, for example
                // "900001006" into "900", "001" and "006". A shorter code throws here and ends in
                // -99.
                string GOODS_GUBUN_CODE_L = GOODS_CODE.Substring(0, 3);
                string GOODS_GUBUN_CODE_M = GOODS_CODE.Substring(3, 3);
                string GOODS_GUBUN_CODE_S = GOODS_CODE.Substring(6, 3);

                Hashtable hash = new Hashtable();
                hash.Add("GOODS_CODE", GOODS_CODE);
                hash.Add("GOODS_NAME", GOODS_NAME);
                hash.Add("GOODS_DISCOUNT", 0);
                hash.Add("GOODS_AMOUNT", GOODS_AMOUNT);
                hash.Add("ORDER_IDX", ORDER_IDX);
                hash.Add("GOODS_GUBUN_CODE_L", GOODS_GUBUN_CODE_L);
                hash.Add("GOODS_GUBUN_CODE_M", GOODS_GUBUN_CODE_M);
                hash.Add("GOODS_GUBUN_CODE_S", GOODS_GUBUN_CODE_S);

                // The mapped statement's boolean result is mapped to 0 or -10 and no id is
                // returned, so getMybellOrderDetail looks the goods up again by name and amount.
                bool bRes = mDao.InsertData("Manager.AddGoodsItem2", hash);
                return bRes ? 0 : -10;
            }
            catch (Exception ex)
            {

            }
            return -99;
        }


        /// <summary>
        /// Looks up by the current category id, name and price together, so a price change creates
        /// a new goods row rather than matching the old one.
        /// </summary>
        private TGoods findMyBellV2Goods(string goods_name, int goods_price)
        {
            try
            {
                TGoods goods = mDao.getGoods(GOODS_CATEGORY_ID, goods_name, goods_price);
                return goods;
            }
            catch (Exception ex)
            {

            }
            return null;
        }
        /// <summary>
        /// Fetches a goods row by its id within a category; getMybellV2OrderGoods uses it right
        /// after addMyBellV2Goods to get the full row just inserted.
        /// </summary>
        private TGoods getGoods(string goods_id, string goods_category_id)
        {
            try
            {
                TGoods goods = mDao.getGoods(goods_id, goods_category_id);
                return goods;
            }
            catch (Exception ex)
            {

            }
            return null;
        }
        /// <summary>
        /// Negative results show which step failed. A set failure returns -1000 plus its code, and
        /// a category failure returns -2000 plus its code. An exception returns -99. Otherwise the
        /// goods insert result is returned. goods_id is set only when the insert itself succeeds.
        /// </summary>
        private int addMyBellV2Goods(string goods_name, int goods_price, string goods_option_categories, out string goods_id)
        {
            // Assigned before the try so the out parameter is set on every return path, including
            // the exception path.
            goods_id = null;
            try
            {
                // 외부연동이라면, 외부 POS 에도 상품을 등록한다.
                if (MELTETIX.ModooPos.App.Program.gPosManager != null)
                {
                    MELTETIX.ModooPos.App.Program.gPosManager.registerGoods(goods_name, goods_price, null);
                }

                // The goods set and category are created on demand, so the first order from an app
                // builds them and later orders reuse them. Example: a set insert failing with -1
                // returns -1001; a category insert failing with -3 returns -2003.
                TGoodsSet goodsSet = mDao.getGoodsSet("order_app");
                if (goodsSet == null)
                {
                    int insertGoodsSetRes = mDao.insertGoodsSet("order_app", "배달앱", "U", "S2", "배달앱 상품 세트", "", "", "Y");
                    if (insertGoodsSetRes < 0)
                    {
                        return -1000 + insertGoodsSetRes;
                    }
                }
                TGoodsCategory goodsCategory = mDao.getGoodsCategory(GOODS_CATEGORY_ID);
                if (goodsCategory == null)
                {
                    // The new category is appended after the set's existing categories: its
                    // display order is the current count plus one.
                    int insertGoodsCategoryRes = mDao.insertGoodsCategory("order_app", GOODS_CATEGORY_ID, GOODS_CATEGORY_NAME, GOODS_CATEGORY_NAME, string.Empty, mDao.getGoodsCategoryCount("order_app", null, null) + 1, "N");
                    if (insertGoodsCategoryRes < 0)
                    {
                        return -2000 + insertGoodsCategoryRes;
                    }
                }
                // The id is generated locally before the insert so it can be handed back through
                // goods_id when the insert succeeds.
                string goodsId = MELTETIX.ModooPos.App.common.GoodsUtils.getNewGoodsId();
                // The display order is again the count of goods in the category plus one, so new
                // goods appear after existing ones. goods_option_categories is the option category
                // id when the menu has sub menus, and empty otherwise.
                int insertGoodsRes = mDao.insertGoods(
                        GOODS_CATEGORY_ID,
                        goodsId,
                        goods_name,
                        string.Empty,
                        string.Empty,
                        goods_price,
                        goods_option_categories,
                        mDao.getGoodsCount(GOODS_CATEGORY_ID, null, null, null, null, null) + 1,
                        "N",
                        "Y",
                        "OnSale",
                        null, null, null, "N", "N",
                        string.Empty,
                        "N", "Y");
                goods_id = insertGoodsRes >= 0 ? goodsId : null;
                return insertGoodsRes;
            }
            catch (Exception ex)
            {

            }
            return -99;
        }

        /// <summary>
        /// Matches options by the shared option category, name and price, so the same option name
        /// at a new price becomes a new option.
        /// </summary>
        private TGoodsOption findMyBellV2GoodsOption(string goods_option_name, int goods_option_price)
        {
            try
            {
                TGoodsOption goodsOption = mDao.getGoodsOption(GOODS_OPTION_CATEGORY_ID, goods_option_name, goods_option_price);
                return goodsOption;
            }
            catch (Exception ex)
            {

            }
            return null;
        }
        private TGoodsOption getMyBellV2GoodsOption(string goods_option_id)
        {
            try
            {
                TGoodsOption goodsOption = mDao.getGoodsOption(goods_option_id);
                return goodsOption;
            }
            catch (Exception ex)
            {

            }
            return null;
        }
        /// <summary>
        /// Follows the same steps as addMyBellV2Goods, minus the external POS registration. It
        /// makes sure the set and option category exist, then inserts with a locally generated id
        /// that is handed back only on success. Error codes use the same -1000 and -2000 offsets.
        /// </summary>
        private int addMyBellV2GoodsOption(string goods_option_name, int goods_option_price, out string goods_option_id)
        {
            goods_option_id = null;
            try
            {
                TGoodsSet goodsSet = mDao.getGoodsSet("order_app");
                if (goodsSet == null)
                {
                    int insertGoodsSetRes = mDao.insertGoodsSet("order_app", "배달앱", "U", "S2", "배달앱 상품 세트", "", "", "Y");
                    if (insertGoodsSetRes < 0)
                    {
                        return -1000 + insertGoodsSetRes;
                    }
                }
                TGoodsOptionCategory goodsOptionCategory = mDao.getGoodsOptionCategory(GOODS_OPTION_CATEGORY_ID);
                if (goodsOptionCategory == null)
                {
                    // The option category takes the raw app name for both names rather than
                    // GOODS_CATEGORY_NAME, so a null name is passed on unchanged. Its display
                    // order is the set's option category count plus one.
                    int insertGoodsOptionCategoryRes = mDao.insertGoodsOptionCategory("order_app", GOODS_OPTION_CATEGORY_ID, mNAME, mNAME, "N", 0, mDao.getGoodsOptionCategoryCount("order_app", null, null) + 1, "N");
                    if (insertGoodsOptionCategoryRes < 0)
                    {
                        return -2000 + insertGoodsOptionCategoryRes;
                    }
                }
                string goodsOptionId = MELTETIX.ModooPos.App.common.GoodsUtils.getNewGoodsOptionId();
                int insertGoodsOptionRes = mDao.insertGoodsOption(
                        GOODS_OPTION_CATEGORY_ID,
                        goodsOptionId,
                        goods_option_name,
                        string.Empty,
                        string.Empty,
                        goods_option_price,
                        mDao.getGoodsOptionCount(GOODS_OPTION_CATEGORY_ID, null, null, null, null, null) + 1,
                        "N",
                        null, "N", 2,
                        "OnSale",
                        "N");
                goods_option_id = insertGoodsOptionRes >= 0 ? goodsOptionId : null;
                return insertGoodsOptionRes;
            }
            catch (Exception ex)
            {

            }
            return -99;
        }

        /// <summary>
        /// Copies the customer fields into the parameter map of the mapped insert statement;
        /// returns 0 or -1 from its result and -99 on an exception.
        /// </summary>
        private int insertMybellCustomer(Customer customer)
        {
            try
            {
                Hashtable htCondition = new Hashtable();
                htCondition.Add("CUSTOMER_TEL_NUM", customer.CUSTOMER_TEL_NUM);
                htCondition.Add("CUSTOMER_NAME", customer.CUSTOMER_NAME);
                htCondition.Add("ZIPCODE", customer.ZIPCODE);
                htCondition.Add("CUSTOMER_ADDRESS_1", customer.CUSTOMER_ADDRESS_1);
                htCondition.Add("CUSTOMER_ADDRESS_2", customer.CUSTOMER_ADDRESS_2);
                htCondition.Add("DISPLAY_ADDR", customer.DISPLAY_ADDR);
                htCondition.Add("BLD_ADDR_FLAG", customer.BLD_ADDR_FLAG);
                htCondition.Add("NEW_ZIPCODE", customer.NEW_ZIPCODE);
                htCondition.Add("ROAD_NAME_ADDRESS_1", customer.ROAD_NAME_ADDRESS_1);
                htCondition.Add("ROAD_NAME_ADDRESS_2", customer.ROAD_NAME_ADDRESS_2);
                htCondition.Add("ADDRESS_GUBUN", customer.ADDRESS_GUBUN);
                htCondition.Add("CURRPOINT", customer.CURRPOINT);
                bool bRes = mDao.InsertData("Order.InsertCustomer", htCondition);
                return bRes ? 0 : -1;
            }
            catch (Exception ex)
            {
            }
            return -99;
        }
        /// <summary>
        /// Makes sure a customer row exists for the phone, then keeps one address row per phone and
        /// app name in step with the order. Returns 0 when nothing needed changing, -10 when the
        /// customer insert fails, the DAO result of an address insert or update, or -99 when
        /// anything throws, including a null phone.
        /// </summary>
        public int saveMybellCustomer(Customer customer, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            { 
                Customer created = findMybellCustomerByPhone(customer.CUSTOMER_TEL_NUM.Replace("-", string.Empty).Trim());
                // An existing customer is left as it is; only a missing one is inserted.
                int iRes = created == null ? insertMybellCustomer(customer) : 0;
                if (iRes < 0) return -10;

                CustomerAddress addr = findMybellCustomerAddress(customer.CUSTOMER_TEL_NUM);
                if (addr == null)
                {
                    return insertMybellCustomerAddress(customer.CUSTOMER_TEL_NUM, LAND_LOT_BASED, ROAD_NAME);
                }
                else
                {
                    // An update happens when either form of the address differs. string.Compare
                    // treats two nulls as equal, so a stored row and an order that both lack a
                    // road name don't trigger an update.
                    if (string.Compare(addr.LAND_LOT_BASED, LAND_LOT_BASED) != 0 ||
                        string.Compare(addr.ROAD_NAME, ROAD_NAME) != 0)
                    {
                        return updateMybellCustomerAddress(customer.CUSTOMER_TEL_NUM, LAND_LOT_BASED, ROAD_NAME);
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {

            }
            return -99;
        }

        /// <summary>
        /// Strips dashes and spaces before the query and returns the first customer found, or null
        /// when nothing matches or the query throws.
        /// </summary>
        private Customer findMybellCustomerByPhone(string phone)
        {
            try
            {
                IList<Customer> customerList = mDao.SelectCustomerByCustomerTelNum(phone.Replace("-", string.Empty).Trim());
                if (customerList != null && customerList.Count >0)
                {
                    return customerList.ElementAt(0);
                }
            }
            catch (Exception ex)
            {
            }
            return null;
        }
        /// <summary>
        /// Tries the road-name query first; the land-lot query runs only when the first was skipped
        /// or returned null, not when it returned an empty list. It drops customers whose number
        /// starts with "050" and returns the first one left. When none remain, or both addresses
        /// are empty, First or the null list throws and the catch returns null.
        /// </summary>
        private Customer findMybellCustomerByAddress(string landLotBasedAddress, string roadNameAddress)
        {
            try
            {
                IList<Customer> customerList = null;
                if (string.IsNullOrEmpty(roadNameAddress) == false)
                {
                    customerList = mDao.SelectCustomerByCustomerAddressRoadName(mNAME, roadNameAddress);
                }
                if (customerList == null && string.IsNullOrEmpty(landLotBasedAddress) == false)
                {
                    customerList = mDao.SelectCustomerByCustomerAddressLandLotBase(mNAME, landLotBasedAddress);
                }
                return customerList.Where(c => c.CUSTOMER_TEL_NUM.Replace("-", string.Empty).IndexOf("050") !=0).First();
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// Returns the customer found by the order's phone unless that stored number is a relay or
        /// short number. In that case it returns a customer at the same address who has a real
        /// phone, if one exists. It returns null when a real phone is unknown, or when an unknown relay
        /// number finds no such customer.
        /// </summary>
        public Customer findMybellCustomer(DeliveryAppOrderPaper orderPaper)
        {
            try
            {
                Customer customerByPhone = findMybellCustomerByPhone(orderPaper.phone);
                // A usable phone with no stored customer means a new customer, so the address
                // search is not tried.
                if (customerByPhone == null && isNormalPhone(orderPaper.phone)) return null;

                // Reached with either a stored customer or a phone that fails isNormalPhone. The
                // stored customer is returned only when its own stored number passes the check.
                bool bNormal = customerByPhone != null && isNormalPhone(customerByPhone.CUSTOMER_TEL_NUM);
                if (bNormal)
                {
                    return customerByPhone;
                }
                else
                {
                    // Falls back to the address search, which only returns customers whose numbers
                    // don't start with "050". If its match still fails isNormalPhone, for example
                    // with 8 or fewer digits, customerByPhone is returned, which may be null.
                    Customer customerByAddress = findMybellCustomerByAddress(orderPaper.landLotBasedAddress, orderPaper.roadNameAddress);
                    if (customerByAddress != null && isNormalPhone(customerByAddress.CUSTOMER_TEL_NUM))
                    {
                        return customerByAddress;
                    }
                    else return customerByPhone;
                }
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        /// <summary>
        /// Returns the first address row for the phone under this app name, or null. Addresses are
        /// kept per app, so the same phone can have a different address for each app.
        /// </summary>
        public CustomerAddress findMybellCustomerAddress(string CUSTOMER_TEL_NUM)
        {
            try
            {
                IList<CustomerAddress> customerAddr = mDao.SelectCustomerAddress(CUSTOMER_TEL_NUM, mNAME, null, null);
                return (customerAddr != null && customerAddr.Count > 0) ? customerAddr.ElementAt(0) : null;
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        public int insertMybellCustomerAddress(string CUSTOMER_TEL_NUM, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                int iRes = mDao.InsertCustomerAddress(CUSTOMER_TEL_NUM, mNAME, LAND_LOT_BASED, ROAD_NAME);
                return iRes;
            }
            catch (Exception ex)
            {
            }
            return -99;
        }

        public int updateMybellCustomerAddress(string CUSTOMER_TEL_NUM, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                int iRes = mDao.UpdateCustomerAddress(CUSTOMER_TEL_NUM, mNAME, LAND_LOT_BASED, ROAD_NAME);
                return iRes;
            }
            catch (Exception ex)
            {
            }
            return -99;
        }

        /// <summary>
        /// Unlike saveMybellCustomer, this updates an existing row even when the address is
        /// unchanged, and it doesn't touch the customer table.
        /// </summary>
        public int saveMybellCustomerAddress(string CUSTOMER_TEL_NUM, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                CustomerAddress customerAddress = findMybellCustomerAddress(CUSTOMER_TEL_NUM);
                if (customerAddress == null)
                {
                    return mDao.InsertCustomerAddress(CUSTOMER_TEL_NUM, mNAME, LAND_LOT_BASED, ROAD_NAME);
                }
                return mDao.UpdateCustomerAddress(CUSTOMER_TEL_NUM, mNAME, LAND_LOT_BASED, ROAD_NAME);
            }
            catch (Exception ex)
            {
            }
            return -99;
        }

        /// <summary>
        /// Builds one OrderDetail per non-null menu line for the older goods tables, with NO set to
        /// the menu's index in the paper. Goods missing for a name and price are created and then
        /// looked up again. If any line still has no goods, the whole result is null, so callers
        /// never get a partial list; any exception also returns null.
        /// </summary>
        public List<OrderDetail> getMybellOrderDetail(string ORDER_NO, DeliveryAppOrderPaper orderPaper)
        {
            try
            {
                List<OrderDetail> list = new List<OrderDetail>();
                for (int i = 0; i < orderPaper.listMenu.Count; i++)
                {
                    DeliveryAppMenu pMenu = orderPaper.listMenu[i];
                    if (pMenu != null)
                    {
                        Goods goods = findMyBellGoods(pMenu.name, pMenu.price);
                        if (goods == null)
                        {
                            int iRes = addMyBellGoods(pMenu.name, pMenu.price);
                            if (iRes >= 0)
                            {
                                goods = findMyBellGoods(pMenu.name, pMenu.price);
                            }
                        }
                        if (goods == null)
                        {
                            return null;
                        }
                        List<OrderDetailSub> listSub = null;
                        string SUB_MENU_NOTE = null;
                        // Sub menus become a note, one trimmed name per line ending in CRLF, and a
                        // list of sub rows keyed by the parent's goods code and menu index.
                        // Without sub menus both stay null.
                        if (pMenu.subMenu != null && pMenu.subMenu.Count > 0)
                        {
                            listSub = new List<OrderDetailSub>();
                            SUB_MENU_NOTE = string.Empty;
                            foreach (DeliveryAppSubMenu pSubMenu in pMenu.subMenu)
                            {
                                if (pSubMenu != null)
                                {
                                    SUB_MENU_NOTE += pSubMenu.name.Trim() + "\r\n";
                                    // The amount is price times quantity only when both are
                                    // positive. Example: price 500 and quantity 2 give 1000; price
                                    // 500 and quantity 0 give amount 0, while the stored quantity
                                    // becomes 1.
                                    int AMOUNT = (pSubMenu.price > 0 && pSubMenu.quantity > 0) ? (pSubMenu.price * pSubMenu.quantity) : 0;
                                    OrderDetailSub oSub = new OrderDetailSub()
                                    {
                                        ORDER_NO = ORDER_NO,
                                        GOODS_CODE = goods.GOODS_CODE,
                                        RELATION_CODE = goods.RELATION_CODE,
                                        MENU_ORDER = i,
                                        NAME = pSubMenu.name.Trim(),
                                        QUANTITY = pSubMenu.quantity > 0 ? pSubMenu.quantity : 1,
                                        PRICE = pSubMenu.price > 0 ? pSubMenu.price : 0,
                                        AMOUNT = AMOUNT,
                                    };
                                    listSub.Add(oSub);
                                }
                            }
                        }
                        // Both price and amount come from the menu price and the discount comes
                        // from the stored goods row; Calc is called once all fields are set.
                        OrderDetail od = new OrderDetail()
                        {
                            ORDER_NO = ORDER_NO,
                            NO = i,
                            GOODS_CODE = goods.GOODS_CODE,
                            RELATION_CODE = goods.RELATION_CODE,
                            QTY = pMenu.quantity,
                            AMOUNT = pMenu.price,
                            APPLYDISCOUNT = goods.GOODS_DISCOUNT,
                            DISCOUNTRATE = 0,
                            SUB_MENU_NOTE = SUB_MENU_NOTE,
                            GOODS_NAME = pMenu.name,
                            PRICE = pMenu.price,
                            ORDER_DETAIL_SUB = listSub,
                            m_bCheckedChange = false,
                        };
                        od.Calc();
                        list.Add(od);
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
            }
            return null;
        }
        /// <summary>
        /// V2 counterpart of getMybellOrderDetail: each menu line becomes a V2OrderGoods with its
        /// options, and missing goods and options are created on the fly. Any goods or option that
        /// can't be found or created makes the whole method return null, as does any exception.
        /// ORDER_TYPE_SUB is copied to every line.
        /// </summary>
        public List<V2OrderGoods> getMybellV2OrderGoods(string ORDER_NO, DeliveryAppOrderPaper orderPaper, string ORDER_TYPE_SUB)
        {
            try
            {
                List<V2OrderGoods> list = new List<V2OrderGoods>();
                for (int i = 0; i < orderPaper.listMenu.Count; i++)
                {
                    DeliveryAppMenu pMenu = orderPaper.listMenu[i];
                    if (pMenu != null )
                    {
                        TGoods goods = findMyBellV2Goods(pMenu.name, pMenu.price);
                        if (goods == null)
                        {
                            string goods_id;
                            // The new goods is linked to the option category only when the menu
                            // has sub menus. The full row is then fetched by the returned id; a
                            // negative insert result leaves goods null and ends the method.
                            int iAddGoods = addMyBellV2Goods(pMenu.name, pMenu.price, (pMenu.subMenu?.Count ?? 0) > 0 ? GOODS_OPTION_CATEGORY_ID : "", out goods_id);
                            goods = iAddGoods < 0 ? null : getGoods(goods_id, GOODS_CATEGORY_ID);
                        }
                        if (goods == null)
                        {
                            return null;
                        }

                        // One new id per menu line, shared by the line and all its options so they
                        // can be tied together.
                        string ORDER_ITEM_ID = QUADARIO.CydeNia.App.Utils.ShortGuid.NewGuid().Value;
                        List<V2OrderGoodsOption> options = null;
                        if (pMenu.subMenu != null && pMenu.subMenu.Count > 0)
                        {
                            options = new List<V2OrderGoodsOption>();
                            for (int j = 0; j < pMenu.subMenu.Count; j++)
                            {
                                DeliveryAppSubMenu pSubMenu = pMenu.subMenu[j];
                                if (pSubMenu != null)
                                {
                                    string goods_option_name = pSubMenu.name.Trim();
                                    // Unlike the older path, price and quantity are clamped first
                                    // and then multiplied. Example: price 500 and quantity 0 give
                                    // quantity 1 and amount 500; a negative price gives 0.
                                    int goods_option_price = pSubMenu.price > 0 ? pSubMenu.price : 0;
                                    int goods_option_quantity = pSubMenu.quantity > 0 ? pSubMenu.quantity : 1;
                                    int goods_option_amount = goods_option_price * goods_option_quantity;
                                    TGoodsOption option = findMyBellV2GoodsOption(goods_option_name, goods_option_price);
                                    if (option == null)
                                    {
                                        string goods_option_id;
                                        int iAddGoodsOption = addMyBellV2GoodsOption(goods_option_name, goods_option_price, out goods_option_id);
                                        option = iAddGoodsOption < 0 ? null : getMyBellV2GoodsOption(goods_option_id);
                                    }
                                    if (option == null)
                                    {
                                        return null;
                                    }
                                    // DISPLAY_ORDER is the menu index and OPTION_DISPLAY_ORDER is
                                    // the option's index within it, so options sort under their
                                    // line. The discounted amount equals the amount because no
                                    // discount is applied.
                                    V2OrderGoodsOption orderGoodsOption = new V2OrderGoodsOption()
                                    {
                                        ORDER_NO = ORDER_NO,
                                        ORDER_ITEM_ID = ORDER_ITEM_ID,
                                        GOODS_ID = goods.goods_id,
                                        GOODS_OPTION_CATEGORY_ID = option.goods_option_category_id,
                                        GOODS_OPTION_ID = option.goods_option_id,
                                        GOODS_OPTION_REQUIRED = "N",
                                        RELATION_CODE = string.Empty,
                                        DISPLAY_ORDER = i,
                                        OPTION_DISPLAY_ORDER = j,
                                        NAME = goods_option_name,
                                        QUANTITY = goods_option_quantity,
                                        PRICE = goods_option_price,
                                        AMOUNT = goods_option_amount,
                                        APPLYDISCOUNT = false,
                                        DISCOUNTRATE = 0,
                                        DISCOUNTED_AMOUNT = goods_option_amount,
                                        T_GOODS_OPTION_DISPLAY_ORDER = option.display_order,
                                        COOKING_STATUS = "inProcess",
                                        SERVING_STATUS = "inBefore",
                                        LINK_GOODS_ID = option.goods_option_goods_link_id,
                                    };
                                    options.Add(orderGoodsOption);
                                }
                            }
                        }
                        // The name comes from the stored goods row, while quantity, price and
                        // amounts come from the paper. The total and discounted fields all start
                        // at pMenu.amount before calculate(true) runs.
                        V2OrderGoods orderGoods = new V2OrderGoods()
                        {
                            ORDER_NO = ORDER_NO,
                            ORDER_ITEM_ID = ORDER_ITEM_ID,
                            DISPLAY_ORDER = i,
                            GOODS_ID = goods.goods_id,
                            GOODS_CATEGORY_ID = goods.goods_category_id,
                            RELATION_CODE = string.Empty,
                            NAME = goods.goods_name,
                            QUANTITY = pMenu.quantity,
                            PRICE = pMenu.price,
                            AMOUNT = pMenu.amount,
                            TOTAL_AMOUNT = pMenu.amount,
                            APPLYDISCOUNT = false,
                            DISCOUNTRATE = 0,
                            DISCOUNTED_AMOUNT = pMenu.amount,
                            DISCOUNTED_TOTAL_AMOUNT = pMenu.amount,
                            ORDER_TYPE_SUB = ORDER_TYPE_SUB,
                            SUB_MENU_NOTE = null,
                            T_GOODS_DISPLAY_ORDER = goods.display_order,
                            COOKING_STATUS = "inProcess",
                            SERVING_STATUS = "inBefore",
                            GOODS_COOKING_STATUS = "inProcess",
                            GOODS_SERVING_STATUS = "inBefore",
                            goods = goods,
                            options = options,
                            CheckedChange = false,
                        };
                        orderGoods.calculate(true);
                        list.Add(orderGoods);
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// Stores one history row that links the app's order number to the local order number. The
        /// customer paper is used when present, otherwise the store paper; -10 is returned when
        /// both are null. The whole order is serialized to JSON and stored with the row. A null
        /// phone on the paper throws and returns -99.
        /// </summary>
        public int insertDeliveryAppHistory(string ORDER_NO_MYBELL, string CUSTOMER_TEL_NUM, DeliveryAppOrder order)
        {
            try
            {
                DeliveryAppOrderPaper paper = order.customer != null ? order.customer : order.store;
                if (paper == null) return -10;
                string ORDERED_FROM = mNAME;
                string ORDER_NO_APP = paper.orderNumber;
                string CUSTOMER_TEL_NUM_APP = paper.phone.Replace("-", string.Empty).Trim();
                double ORDER_AMOUNT_APP = paper.amount;
                string LAND_LOT_BASED = paper.landLotBasedAddress;
                string ROAD_NAME = paper.roadNameAddress;
                string ORDER_STR = JsonUtils.getJsonString(order);
                DeliveryAppOrder recover = JsonUtils.getJsonObject<DeliveryAppOrder>(ORDER_STR);
                int iRes = mDao.InsertDeliveryAppHistory(ORDERED_FROM, ORDER_NO_APP, ORDER_NO_MYBELL, CUSTOMER_TEL_NUM_APP, CUSTOMER_TEL_NUM, ORDER_AMOUNT_APP, LAND_LOT_BASED, ROAD_NAME, ORDER_STR);
                return iRes;
            }
            catch (Exception ex)
            {

            }
            return -99;
        }

        /// <summary>
        /// Static so it can be called with any DAO, without an instance; returns the first matching
        /// row, or null when there is none or the query throws.
        /// </summary>
        public static DeliveryAppHistory findDeliveryAppHistoryByOrderNumber(DaoBaseCRM dao, string ORDERED_FROM, string ORDER_NO, string ORDER_NO_MYBELL)
        {
            try
            {
                IList<DeliveryAppHistory> dahList = dao.SelectDeliveryAppHistory(-1,  ORDERED_FROM, ORDER_NO, ORDER_NO_MYBELL, null, 0, null, null);
                if (dahList != null && dahList.Count > 0)
                {
                    return dahList.ElementAt(0);
                }
            }
            catch (System.Exception ex)
            {
            }
            return null;
        }
        /// <summary>
        /// Searches by this app's name and the app order number only, passing null for the local
        /// order number.
        /// </summary>
        public DeliveryAppHistory findDeliveryAppHistoryByOrderNumber(string ORDER_NO)
        {
            try
            {
                return findDeliveryAppHistoryByOrderNumber(mDao, mNAME, ORDER_NO, null);
            }
            catch (System.Exception ex)
            {
            }
            return null;
        }
        /// <summary>
        /// Same search as the string overload, using the paper's order number; a null paper throws
        /// inside the try and returns null.
        /// </summary>
        public DeliveryAppHistory findDeliveryAppHistoryByOrderPaper(DeliveryAppOrderPaper orderPaper)
        {
            try
            {
                return findDeliveryAppHistoryByOrderNumber(mDao, mNAME, orderPaper.orderNumber, null);
            }
            catch (System.Exception ex)
            {
            }
            return null;
        }
    }
}
