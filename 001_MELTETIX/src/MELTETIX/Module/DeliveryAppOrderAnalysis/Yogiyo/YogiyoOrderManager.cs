/*
 * Turns a delivery-app order paper into local records: it matches or creates goods, goods options
 * and customers, builds order lines in two shapes, and stores the raw order as history. The two
 * shapes are the older OrderDetail keyed by goods code and the V2OrderGoods keyed by goods id with
 * option rows. Every lookup and insert goes through the one DaoBaseCRM made in the constructor.
 * Each method catches any exception and returns null or a negative code, so callers must check
 * results rather than expect throws. Order lines are built by finding each menu by name and price,
 * creating it when absent and then re-reading it. Customer matching prefers a stored customer
 * whose phone passes isNormalPhone, and falls back from phone to address.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.Model;

using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.common;

using MELTETIX.ModooPos.App.model.db;

using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.Model;

using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo
{
    public class YogiyoOrderManager
    {
        /// <summary>
        /// Channel label passed to the customer-address, customer-by-address and history queries,
        /// and reused as the goods and option category name, so rows written here are only found
        /// again under this same value.
        /// </summary>
        public static readonly string NAME = "요기요";
        /// <summary>
        /// Category id under which V2 goods are looked up and created; the option category id
        /// reuses the same string, so goods and options share one id value in their separate
        /// tables.
        /// </summary>
        public static readonly string GOODS_CATEGORY_ID = "yogiyo";
        public static readonly string GOODS_CATEGORY_NAME = NAME;
        public static readonly string GOODS_OPTION_CATEGORY_ID = GOODS_CATEGORY_ID;

        /// <summary>
        /// Single data access object used by every method; it is created once per manager and never
        /// replaced.
        /// </summary>
        private DaoBaseCRM mDao;
        public YogiyoOrderManager()
        {
            mDao = new DaoBaseCRM();
        }

        /// <summary>
        /// Large-group prefix for old-style goods codes: it scopes the last-code and order-index
        /// lookups and forms the first three digits of each nine-digit code made by
        /// nextMyBellGoodsCode.
        /// </summary>
        private string mGOODS_GUBUN_CODE_L = "400";

        private bool isNormalPhone(string phone)
        {
            try
            {
                // Hyphens are removed before testing, so '010-1234-5678' becomes an 11-digit
                // string and passes, while a number starting with 050 or having 8 digits or fewer
                // fails. A null phone throws inside the try and yields false.
                string numberOnly = phone.Replace("-", string.Empty).Trim();
                if (numberOnly.Length > 8 && numberOnly.IndexOf("050") != 0)
                {
                    return true;
                }
            }
            catch(Exception e)
            {
            }

            return false;
        }

        public string lastMyBellGoodsCode()
        {
            try
            {
                // The two trailing filters are left null, so only the prefix narrows the lookup; a
                // thrown query gives null, which nextMyBellGoodsCode treats like having no
                // previous code.
                string result = mDao.GetGoodsLastCode(mGOODS_GUBUN_CODE_L, null, null);
                return result;
            }
            catch(Exception e)
            {
            }

            return null;
        }

        private string nextMyBellGoodsCode()
        {
            try
            {
                // With no previous code the sequence starts at middle group 001, item 001, giving
                // '400001001'.
                string lastCode = this.lastMyBellGoodsCode();
                if (string.IsNullOrEmpty(lastCode) == true)
                {
                    return this.mGOODS_GUBUN_CODE_L + "001001";
                }

                // The code is treated as one nine-digit number, so incrementing carries from the
                // small group into the middle group: '400001005' becomes 400001006, while
                // '400001999' becomes 400002000.
                int nextCode = (Convert.ToInt32(lastCode.Trim())) + 1;

                int S = nextCode % 1000; //소분류
                int M = (nextCode / 1000) % 1000; //중분류
                int L = (nextCode / 1000000) % 1000; //대분류
                // A small part of 000 is bumped to 001, so 400002000 is returned as '400002001';
                // item numbers inside each middle group therefore start at 001, never 000.
                if (S == 0)
                {
                    S = 1;
                }

                // D3 pads each part back to three digits so the substrings taken in addMyBellGoods
                // line up at offsets 0, 3 and 6.
                string nextL = L.ToString("D3");
                string nextM = M.ToString("D3");
                string nextS = S.ToString("D3");

                string nextCodeString = nextL + nextM + nextS;
                return nextCodeString;
            }
            catch(Exception e)
            {
            }

            return null;
        }

        private int nextMyBellGoodsOrderIdx()
        {
            try
            {
                // Returns -99 when the DAO call throws, otherwise whatever index the DAO computes
                // for the prefix.
                int result = mDao.GetNextGoodsOrderIdx(mGOODS_GUBUN_CODE_L, null, null);
                return result;
            }
            catch (Exception e)
            {
            }

            return -99;
        }

        private Goods findMyBellGoods(string GOODS_NAME, int GOODS_AMOUNT)
        {
            try
            {
                // Only the first match by exact name and amount is used, so several rows with the
                // same name and price collapse to whichever the DAO lists first.
                IList<Goods> listGoods = mDao.GetGoodsByNameAmount(GOODS_NAME, GOODS_AMOUNT);
                if (listGoods != null && listGoods.Count > 0)
                {
                    return listGoods.ElementAt(0);
                }
            }
            catch (Exception e)
            {
            }

            return null;
        }

        private int addMyBellGoods(string GOODS_NAME, int GOODS_AMOUNT)
        {
            try
            {
                // When a POS manager is running it registers the goods at the POS too, before the
                // local insert below.
                if (Program.gPosManager != null)
                {
                    Program.gPosManager.registerGoods(GOODS_NAME, GOODS_AMOUNT, null);
                }

                // The code is generated before the order index; if no code can be made the method
                // returns -1 without inserting, though the POS registration above has already run.
                string GOODS_CODE = this.nextMyBellGoodsCode();
                int ORDER_IDX = this.nextMyBellGoodsOrderIdx();

                if (string.IsNullOrEmpty(GOODS_CODE) == true)
                {
                    return -1;
                }

                // Splits the nine-digit code into its three groups, e.g. '400002001' into '400',
                // '002' and '001'.
                string GOODS_GUBUN_CODE_L = GOODS_CODE.Substring(0, 3);
                string GOODS_GUBUN_CODE_M = GOODS_CODE.Substring(3, 3);
                string GOODS_GUBUN_CODE_S = GOODS_CODE.Substring(6, 3);

                Hashtable ht = new Hashtable();
                ht.Add("GOODS_CODE", GOODS_CODE);
                ht.Add("GOODS_NAME", GOODS_NAME);
                ht.Add("GOODS_DISCOUNT", 0);
                ht.Add("GOODS_AMOUNT", GOODS_AMOUNT);
                ht.Add("ORDER_IDX", ORDER_IDX);
                ht.Add("GOODS_GUBUN_CODE_L", GOODS_GUBUN_CODE_L);
                ht.Add("GOODS_GUBUN_CODE_M", GOODS_GUBUN_CODE_M);
                ht.Add("GOODS_GUBUN_CODE_S", GOODS_GUBUN_CODE_S);

                // Result codes: 0 on insert success, -10 when the insert reports failure, -1 when
                // no code could be made and -99 when anything throws; getMybellOrderDetail only
                // tests for a non-negative value.
                bool result2 = mDao.InsertData("Manager.AddGoodsItem2", ht);

                return result2==true?0:-10;
            }
            catch (Exception e)
            {
            }

            return -99;
        }

        private TGoods findMyBellV2Goods(string goods_name, int goods_price)
        {
            try
            {
                // Matches by category, name and price together, so the same menu name at a new
                // price is treated as new goods.
                return mDao.getGoods(GOODS_CATEGORY_ID, goods_name, goods_price);
            }
            catch(Exception e)
            {
            }

            return null;
        }

        /// <summary>
        /// Reads one goods row by id and category; used to re-read goods right after
        /// addMyBellV2Goods creates them.
        /// </summary>
        private TGoods getGoods(string goods_id, string goods_category_id)
        {
            try
            {
                return mDao.getGoods(goods_id, goods_category_id);
            }
            catch(Exception e)
            {
            }

            return null;
        }

        private int addMyBellV2Goods(string goods_name, int goods_price, string goods_option_categories, out string goods_id)
        {
            goods_id = null; 

            try
            {
                if (Program.gPosManager != null)
                {
                    Program.gPosManager.registerGoods(goods_name, goods_price, null);
                }

                // The shared 'order_app' set and then the category must exist before the goods row
                // is inserted. Failures keep their stage in the code: a set insert returning -3
                // gives -1003, a category insert returning -3 gives -2003.
                TGoodsSet goodsSet = mDao.getGoodsSet("order_app");
                if (goodsSet == null)
                {
                    int result1 = mDao.insertGoodsSet("order_app", "배달앱", "U",
                        "S2", "배달앱 상품 세트", string.Empty, string.Empty, "Y");
                    if (result1 < 0)
                    {
                        return -1000 + result1;
                    }
                }

                TGoodsCategory goodsCategory = mDao.getGoodsCategory(GOODS_CATEGORY_ID);
                if (goodsCategory == null)
                {
                    // The new category goes last by using the current category count in the set
                    // plus one as its display order.
                    int result = mDao.insertGoodsCategory("order_app",
                        GOODS_CATEGORY_ID, GOODS_CATEGORY_NAME, GOODS_CATEGORY_NAME, string.Empty,
                        mDao.getGoodsCategoryCount("order_app", null, null) + 1,//zOrder
                        "N"
                        );

                    if (result < 0)
                    {
                        return -2000 + result;
                    }
                }

                // The id is generated here rather than by the DAO so it can be handed back through
                // goods_id and used to re-read the row.
                string goods_id_new = GoodsUtils.getNewGoodsId();
                // Display order is the current goods count in the category plus one; option
                // categories are attached only when the caller passes a non-empty list.
                int ret = mDao.insertGoods(GOODS_CATEGORY_ID, goods_id_new, goods_name, string.Empty, string.Empty,
                    goods_price, goods_option_categories,
                    mDao.getGoodsCount(GOODS_CATEGORY_ID, null, null, null, null, null) + 1,//zOrder
                    "N", "Y", "OnSale", (string)null, (string)null, (string)null,
                    "N", "N", string.Empty, "N", "Y");

                // goods_id stays null on any failure, including the early returns and the catch,
                // so callers must test the return code before using it.
                goods_id = ret < 0 ? null : goods_id_new;
                return ret;
            }
            catch (Exception e)
            {
            }

            return -99;
        }

        private TGoodsOption findMyBellV2GoodsOption(string goods_option_name, int goods_option_price)
        {
            try
            {
                // Matches by option category, name and price; the price passed in is already
                // clamped to zero or above by the caller.
                return mDao.getGoodsOption(GOODS_OPTION_CATEGORY_ID, goods_option_name, goods_option_price);
            }
            catch(Exception e)
            {
            }

            return null;
        }

        private TGoodsOption getMyBellV2GoodsOption(string goods_option_id)
        {
            try
            {
                // Re-reads an option by id only, used right after addMyBellV2GoodsOption creates
                // it.
                return mDao.getGoodsOption(goods_option_id);
            }
            catch (Exception e)
            {
            }

            return null;
        }

        private int addMyBellV2GoodsOption(string goods_option_name, int goods_option_price, out string goods_option_id)
        {
            goods_option_id = null;

            try
            {
                // Same steps as addMyBellV2Goods but for options: ensure the shared set and the
                // option category exist, then insert with a new id placed after the existing
                // options. Codes -1000+x and -2000+x mark set and category failures, and no POS
                // registration happens for options.
                TGoodsSet goodsSet = mDao.getGoodsSet("order_app");
                if (goodsSet == null)
                {
                    int result1 = mDao.insertGoodsSet("order_app", "배달앱", "U",
                        "S2", "배달앱 상품 세트", string.Empty, string.Empty, "Y");
                    if (result1 < 0)
                    {
                        return -1000 + result1;
                    }
                }

                TGoodsOptionCategory goodsOptionCategory = mDao.getGoodsOptionCategory(GOODS_OPTION_CATEGORY_ID);
                if (goodsOptionCategory == null)
                {
                    int result = mDao.insertGoodsOptionCategory("order_app",
                        GOODS_OPTION_CATEGORY_ID, NAME, NAME, "N", 0,
                        mDao.getGoodsOptionCategoryCount("order_app", null, null) + 1,//zOrder
                        "N");

                    if (result < 0)
                    {
                        return -2000 + result;
                    }
                }

                string goods_option_id_new = GoodsUtils.getNewGoodsOptionId();
                int ret = mDao.insertGoodsOption(GOODS_OPTION_CATEGORY_ID, goods_option_id_new, goods_option_name, string.Empty, string.Empty,
                    goods_option_price,
                    mDao.getGoodsOptionCount(GOODS_OPTION_CATEGORY_ID, null, null, null, null, null) + 1,//zOrder
                    "N", (string)null, "N", 2, "OnSale", "N");

                goods_option_id = ret < 0 ? null : goods_option_id_new;
                return ret;
            }
            catch (Exception e)
            {
            }

            return -99;
        }

        private int insertMybellCustomer(Customer customer)
        {
            try
            {
                // Copies each customer field into the parameter map for the Order.InsertCustomer
                // statement; the phone goes in exactly as given, hyphens included.
                Hashtable ht = new System.Collections.Hashtable();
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
                
                bool ret = mDao.InsertData("Order.InsertCustomer", ht);
                return ret == true ? 0 : -1;
            }
            catch (Exception e)
            {
            }

            return -99;
        }

        public int saveMybellCustomer(Customer customer, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                // The existence check strips hyphens, while the insert and the address calls below
                // use CUSTOMER_TEL_NUM as given.
                Customer c = this.findMybellCustomerByPhone(customer.CUSTOMER_TEL_NUM.Replace("-", string.Empty).Trim());
                // An existing customer counts as success (0); only a failed insert stops here,
                // with -10.
                int result = c == null ? this.insertMybellCustomer(customer) : 0;

                if (result < 0)
                {
                    return -10;
                }

                CustomerAddress ca = this.findMybellCustomerAddress(customer.CUSTOMER_TEL_NUM);
                // Inserts when no address row exists and rewrites it only when either stored part
                // differs; string.Compare treats two nulls as equal, so an unchanged null leaves
                // the row alone. The insert or update result is returned as is.
                if (ca == null)
                {
                    return this.insertMybellCustomerAddress(customer.CUSTOMER_TEL_NUM, LAND_LOT_BASED, ROAD_NAME);
                }
                else if (string.Compare(ca.LAND_LOT_BASED, LAND_LOT_BASED) != 0 || string.Compare(ca.ROAD_NAME, ROAD_NAME) != 0)
                {
                    return this.updateMybellCustomerAddress(customer.CUSTOMER_TEL_NUM, LAND_LOT_BASED, ROAD_NAME);
                }

                return 0;
            }
            catch(Exception e)
            {
            }

            return -99;
        }

        private Customer findMybellCustomerByPhone(string phone)
        {
            try
            {
                // Hyphens are stripped again here, so callers may pass either format.
                IList<Customer> listCustomer = mDao.SelectCustomerByCustomerTelNum(phone.Replace("-", string.Empty).Trim());
                if(listCustomer != null && listCustomer.Count > 0)
                {
                    return listCustomer.ElementAt(0);
                }
            }
            catch(Exception e)
            {
            }

            return null;
        }

        private Customer findMybellCustomerByAddress(string landLotBasedAddress, string roadNameAddress)
        {
            try
            {
                IList<Customer> listCustomer = null;
                // The road-name search runs first; the land-lot search runs only when the road
                // name was empty or that query returned null, not when it returned an empty list.
                if(string.IsNullOrEmpty(roadNameAddress) == false)
                {
                    listCustomer = mDao.SelectCustomerByCustomerAddressRoadName(NAME, roadNameAddress);
                }

                if(listCustomer == null && string.IsNullOrEmpty(landLotBasedAddress) == false)
                {
                    listCustomer = mDao.SelectCustomerByCustomerAddressLandLotBase(NAME, landLotBasedAddress);
                }

                // Customers whose stored phone starts with 050 are dropped, so only one with
                // another number can be returned. First throws when nothing is left or
                // listCustomer is still null, and the catch turns that into null.
                var rows = (from c in listCustomer
                            where c.CUSTOMER_TEL_NUM.Replace("-", string.Empty).IndexOf("050") != 0
                            select c);

                Customer customer = rows.First();

                return customer;
            }
            catch(Exception e)
            {
            }

            return null;
        }

        public Customer findMybellCustomer(DeliveryAppOrderPaper orderPaper)
        {
            try
            {
                // Outcomes, in order: a normal order phone with no match gives null; a match with
                // a normal stored phone is returned; else an address match with a normal phone
                // wins; else the phone match, which may be null or a 050 customer. E.g. order
                // phone 050-…, stored customer 050-…, address match 010-… returns the 010
                // customer.
                Customer customer1 = this.findMybellCustomerByPhone(orderPaper.phone);

                // A real phone that matches nobody is a new customer; a relay number goes on to the address search.
                if(customer1 == null && this.isNormalPhone(orderPaper.phone))
                {
                    return null;
                }

                bool isNormalPhone1 = customer1 != null && this.isNormalPhone(customer1.CUSTOMER_TEL_NUM);
                if(isNormalPhone1 == true)
                {
                    return customer1;
                }

                Customer customer2 = this.findMybellCustomerByAddress(orderPaper.landLotBasedAddress, orderPaper.roadNameAddress);
                if (customer2 != null && this.isNormalPhone(customer2.CUSTOMER_TEL_NUM) == true)
                {
                    return customer2;
                }

                return customer1;
            }
            catch(Exception e)
            {
            }

            return null;
        }

        public CustomerAddress findMybellCustomerAddress(string CUSTOMER_TEL_NUM)
        {
            try
            {
                // Filters by phone and channel NAME with the remaining filters left null, and
                // takes the first row.
                IList<CustomerAddress> listCustomerAddress = mDao.SelectCustomerAddress(CUSTOMER_TEL_NUM, NAME, null, null);
                return listCustomerAddress != null && listCustomerAddress.Count > 0 ? listCustomerAddress.ElementAt(0) : null;
            }
            catch(Exception e)
            {
            }

            return null;
        }

        public int insertMybellCustomerAddress(string CUSTOMER_TEL_NUM, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                return mDao.InsertCustomerAddress(CUSTOMER_TEL_NUM, NAME, LAND_LOT_BASED, ROAD_NAME);
            }
            catch(Exception e)
            {
            }

            return -99;
        }

        public int updateMybellCustomerAddress(string CUSTOMER_TEL_NUM, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                return mDao.UpdateCustomerAddress(CUSTOMER_TEL_NUM, NAME, LAND_LOT_BASED, ROAD_NAME);
            }
            catch(Exception e)
            {
            }

            return -99;
        }

        public int saveMybellCustomerAddress(string CUSTOMER_TEL_NUM, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                // Unlike saveMybellCustomer, this always writes: it updates even when the stored
                // address is identical.
                CustomerAddress ca = this.findMybellCustomerAddress(CUSTOMER_TEL_NUM);
                if(ca == null)
                {
                    return mDao.InsertCustomerAddress(CUSTOMER_TEL_NUM, NAME, LAND_LOT_BASED, ROAD_NAME);
                }

                return mDao.UpdateCustomerAddress(CUSTOMER_TEL_NUM, NAME, LAND_LOT_BASED, ROAD_NAME);
            }
            catch (Exception e)
            {
            }

            return -99;
        }

        /// <summary>
        /// Builds one OrderDetail per non-null menu, creating missing goods along the way, and
        /// returns null as soon as any menu's goods cannot be found or created, so a partial list
        /// is never returned.
        /// </summary>
        public List<OrderDetail> getMybellOrderDetail(string ORDER_NO, DeliveryAppOrderPaper orderPaper)
        {
            try
            {
                List<OrderDetail> listOrderDetail = new List<OrderDetail>();

                // The loop index i, not a running count, becomes NO and MENU_ORDER, so a null menu
                // leaves a gap in the numbering.
                for(int i=0; i<orderPaper.listMenu.Count; i++)
                {
                    DeliveryAppMenu orderMenu = orderPaper.listMenu[i];
                    if(orderMenu == null)
                    {
                        continue;
                    }

                    Goods goods = this.findMyBellGoods(orderMenu.name, orderMenu.price);
                    if (goods == null)
                    {
                        int ret = this.addMyBellGoods(orderMenu.name, orderMenu.price);
                        if (ret >= 0)
                        {
                            // After a successful insert the goods are read again so GOODS_CODE,
                            // RELATION_CODE and GOODS_DISCOUNT come from the stored row.
                            goods = this.findMyBellGoods(orderMenu.name, orderMenu.price);
                        }
                    }

                    if(goods == null)
                    {
                        return null;
                    }

                    List<OrderDetailSub> listOrderDetailSub = null;
                    string sub_menu_note = null;
                    if(orderMenu.subMenu != null && orderMenu.subMenu.Count > 0)
                    {
                        listOrderDetailSub = new List<OrderDetailSub>();
                        sub_menu_note = string.Empty;

                        foreach(DeliveryAppSubMenu subMenu in orderMenu.subMenu)
                        {
                            if (subMenu == null)
                            {
                                continue;
                            }

                            // Amount is price times quantity only when both are positive, else 0;
                            // e.g. price 500 and quantity 2 give 1000 and the note text
                            // 'Cheese(1,000원)', with group separators from the current culture.
                            int amount = subMenu.price > 0 && subMenu.quantity > 0 ? subMenu.price * subMenu.quantity : 0;
                            string amountStr = amount > 0 ? "(" + amount.ToString("#,##0원") + ")" : string.Empty;
                            // Each option adds one CRLF-terminated line to the note; options whose
                            // amount is 0 show their name only.
                            sub_menu_note += subMenu.name.Trim() + amountStr + "\r\n";

                            OrderDetailSub item = new OrderDetailSub
                            {
                                ORDER_NO = ORDER_NO,

                                GOODS_CODE = goods.GOODS_CODE,
                                RELATION_CODE = goods.RELATION_CODE,

                                MENU_ORDER = i,

                                NAME = subMenu.name.Trim(),
                                QUANTITY = subMenu.quantity > 0 ? subMenu.quantity : 1,
                                PRICE = subMenu.price > 0 ? subMenu.price : 0,
                                AMOUNT = amount
                            };

                            listOrderDetailSub.Add(item);
                        }
                    }

                    OrderDetail orderDetail = new OrderDetail
                    {
                        ORDER_NO = ORDER_NO,
                        NO = i,

                        GOODS_CODE = goods.GOODS_CODE,
                        RELATION_CODE = goods.RELATION_CODE,

                        QTY = orderMenu.quantity,

                        AMOUNT = orderMenu.price,
                        APPLYDISCOUNT = goods.GOODS_DISCOUNT,
                        DISCOUNTRATE = 0,

                        SUB_MENU_NOTE = sub_menu_note,

                        GOODS_NAME = orderMenu.name,
                        PRICE = orderMenu.price,

                        ORDER_DETAIL_SUB = listOrderDetailSub,

                        m_bCheckedChange = false
                    };

                    orderDetail.Calc();
                    listOrderDetail.Add(orderDetail);
                }

                return listOrderDetail;
            }
            catch(Exception e)
            {
            }

            return null;
        }

        /// <summary>
        /// V2 counterpart of getMybellOrderDetail: each non-null menu is matched in the V2 goods
        /// tables by category, name and price, and each option by option category, name and price,
        /// creating either when absent. Any goods or option that cannot be resolved makes the whole
        /// method return null, and ORDER_TYPE_SUB is copied onto every line unchanged.
        /// </summary>
        public List<V2OrderGoods> getMybellV2OrderGoods(string ORDER_NO, DeliveryAppOrderPaper orderPaper, string ORDER_TYPE_SUB)
        {
            try
            {
                List<V2OrderGoods> listOrderGoods = new List<V2OrderGoods>();

                for (int i = 0; i < orderPaper.listMenu.Count; i++)
                {
                    DeliveryAppMenu orderMenu = orderPaper.listMenu[i];
                    if (orderMenu == null)
                    {
                        continue;
                    }

                    TGoods goods = this.findMyBellV2Goods(orderMenu.name, orderMenu.price);
                    if (goods == null)
                    {
                        string goods_id;
                        // New goods get the option category only when the menu has options: a menu
                        // with two options is created with GOODS_OPTION_CATEGORY_ID, one with none
                        // with an empty string.
                        int ret = this.addMyBellV2Goods(orderMenu.name, orderMenu.price, orderMenu.subMenu?.Count()>0 ? GOODS_OPTION_CATEGORY_ID : string.Empty, out goods_id);
                        goods = ret < 0 ? null : this.getGoods(goods_id, GOODS_CATEGORY_ID);
                    }

                    if (goods == null)
                    {
                        return null;
                    }

                    // One id per menu line ties the goods row and all its option rows together.
                    string order_item_id = ShortGuid.NewGuid().Value;
                    List<V2OrderGoodsOption> listOption = null;

                    if(orderMenu.subMenu != null && orderMenu.subMenu.Count > 0)
                    {
                        listOption = new List<V2OrderGoodsOption>();

                        for (int k=0; k < orderMenu.subMenu.Count; k++)
                        {
                            DeliveryAppSubMenu subMenu = orderMenu.subMenu[k];
                            if(subMenu == null)
                            {
                                continue;
                            }

                            // NAME here is a local that hides the class constant NAME for the rest
                            // of this loop body.
                            string NAME = subMenu.name.Trim();
                            // Non-positive prices become 0 and non-positive quantities 1, so an
                            // option with price 300 and quantity 0 gets AMOUNT 300; unlike the
                            // older builder, options with amount 0 are still matched and stored.
                            int PRICE = subMenu.price > 0 ? subMenu.price : 0;
                            int QUANTITY = subMenu.quantity > 0 ? subMenu.quantity : 1;
                            int AMOUNT = PRICE * QUANTITY;

                            // Matching uses the clamped price, so options from different menus
                            // with the same name and price share one stored option.
                            TGoodsOption goodsOption = this.findMyBellV2GoodsOption(NAME, PRICE);
                            if(goodsOption == null)
                            {
                                string goods_option_id;
                                int ret1 = this.addMyBellV2GoodsOption(NAME, PRICE, out goods_option_id);
                                goodsOption = ret1 < 0 ? null : this.getMyBellV2GoodsOption(goods_option_id);
                            }

                            if(goodsOption == null)
                            {
                                return null;
                            }

                            V2OrderGoodsOption oItem1 = new V2OrderGoodsOption
                            {
                                ORDER_NO = ORDER_NO,

                                ORDER_ITEM_ID = order_item_id,

                                GOODS_ID = goods.goods_id,
                                GOODS_OPTION_CATEGORY_ID = goodsOption.goods_option_category_id, 
                                GOODS_OPTION_ID = goodsOption.goods_option_id,

                                GOODS_OPTION_REQUIRED = "N",

                                RELATION_CODE = string.Empty,

                                DISPLAY_ORDER = i,
                                OPTION_DISPLAY_ORDER = k,

                                NAME = NAME,

                                QUANTITY = QUANTITY,

                                PRICE = PRICE,

                                AMOUNT = AMOUNT,

                                APPLYDISCOUNT = false,

                                DISCOUNTRATE = 0,

                                DISCOUNTED_AMOUNT = AMOUNT,

                                T_GOODS_OPTION_DISPLAY_ORDER = goodsOption.display_order,

                                COOKING_STATUS = "inProcess",
                                SERVING_STATUS = "inBefore",

                                LINK_GOODS_ID = goodsOption.goods_option_goods_link_id
                            };

                            listOption.Add(oItem1);
                        }
                    }

                    // Amounts come from orderMenu.amount as sent by the app, not from price times
                    // quantity; calculate(true) then runs on the filled-in item before it is
                    // added.
                    V2OrderGoods oItem = new V2OrderGoods
                    {
                        ORDER_NO = ORDER_NO,

                        ORDER_ITEM_ID = order_item_id,

                        DISPLAY_ORDER = i,

                        GOODS_ID = goods.goods_id,

                        GOODS_CATEGORY_ID = goods.goods_category_id,

                        RELATION_CODE = string.Empty,

                        NAME = goods.goods_name,

                        QUANTITY = orderMenu.quantity,

                        PRICE = orderMenu.price,

                        AMOUNT = orderMenu.amount,
                        TOTAL_AMOUNT = orderMenu.amount,

                        APPLYDISCOUNT = false,

                        DISCOUNTRATE = 0,

                        DISCOUNTED_AMOUNT = orderMenu.amount,
                        DISCOUNTED_TOTAL_AMOUNT = orderMenu.amount,

                        ORDER_TYPE_SUB = ORDER_TYPE_SUB,

                        SUB_MENU_NOTE = null,

                        T_GOODS_DISPLAY_ORDER = goods.display_order,

                        COOKING_STATUS = "inProcess",
                        SERVING_STATUS = "inBefore",

                        GOODS_COOKING_STATUS = "inProcess",
                        GOODS_SERVING_STATUS = "inBefore",

                        goods = goods,

                        options = listOption,

                        CheckedChange = false,
                    };

                    oItem.calculate(true);
                    listOrderGoods.Add(oItem);
                }

                return listOrderGoods;
            }
            catch (Exception e)
            {
            }

            return null;
        }

        public int insertDeliveryAppHistory(string ORDER_NO_MYBELL, string CUSTOMER_TEL_NUM, Model.Order order)
        {
            try
            {
                // The customer copy of the order paper is preferred and the store copy used only
                // when it is absent; with neither, -10 is returned before anything is written.
                DeliveryAppOrderPaper op = order.customer == null ? order.store : order.customer;
                if(op == null)
                {
                    return -10;
                }

                string channel = NAME;

                string ORDER_NO = op.orderNumber;

                // The app's phone is stored without hyphens beside CUSTOMER_TEL_NUM, which is
                // written as passed; a null phone throws and the method returns -99.
                string customerTelNum = op.phone.Replace("-", string.Empty).Trim();
                double totalAmount = op.amount;

                string landLotBasedAddress = op.landLotBasedAddress;
                string roadNameAddress = op.roadNameAddress;

                // The whole order is serialised so the history row keeps the raw app data next to
                // the extracted columns.
                string JSON_TEXT = JsonUtils.getJsonString<Model.Order>(order);

                Model.Order o = JsonUtils.getJsonObject<Model.Order>(JSON_TEXT);

                return mDao.InsertDeliveryAppHistory(channel, ORDER_NO, ORDER_NO_MYBELL, customerTelNum, CUSTOMER_TEL_NUM,
                    totalAmount, landLotBasedAddress, roadNameAddress, JSON_TEXT);
            }
            catch(Exception e)
            {
            }

            return -99;
        }

        public DeliveryAppHistory findDeliveryAppHistoryByOrderNumber(string ORDER_NO)
        {
            try
            {
                // The -1, 0 and null arguments leave the other filters open, so the query is by
                // channel NAME and app order number, and the first row found is returned.
                IList<DeliveryAppHistory> listHistory = mDao.SelectDeliveryAppHistory(-1, NAME, ORDER_NO, null, null, 0, null, null);
                if(listHistory != null && listHistory.Count > 0)
                {
                    return listHistory.ElementAt(0);
                }
            }
            catch(Exception e)
            {
            }

            return null;
        }

        public DeliveryAppHistory findDeliveryAppHistoryByOrderPaper(DeliveryAppOrderPaper orderPaper)
        {
            try
            {
                // Same query as findDeliveryAppHistoryByOrderNumber, keyed by the paper's
                // orderNumber; a null orderPaper throws and yields null.
                IList<DeliveryAppHistory> listHistory = mDao.SelectDeliveryAppHistory(-1, NAME, orderPaper.orderNumber, null, null, 0, null, null);
                if (listHistory != null && listHistory.Count > 0)
                {
                    return listHistory.ElementAt(0);
                }
            }
            catch (Exception e)
            {
            }

            return null;
        }
    }
}
