/*
 * Turns a parsed delivery-app order into local POS data. It resolves each menu and option to a
 * stored goods record, creating missing goods, categories and the shared "order_app" goods set
 * when needed, then builds legacy OrderDetail or V2OrderGoods rows, matches or saves the customer
 * and address, and records the order as history. Every method catches its own exceptions and
 * reports failure as null or a negative code, so callers must check results. All database work
 * goes through one DAO made in the constructor, and address and history rows are keyed by NAME so
 * this app's records stay apart.
 */
using MELTETIX.ModooPos.App;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats
{
    class CoupangEatsOrderManager
    {
        /// <summary>
        /// NAME comes from the parser and tags customer addresses, history rows and address
        /// searches; it is also the display name of the goods category and option category created
        /// here.
        /// </summary>
        public static readonly string NAME = CoupangEatsOrderParser.NAME;

        public static readonly string GOODS_CATEGORY_ID = "coupangeats";
        public static readonly string GOODS_CATEGORY_NAME = NAME;

        /// <summary>
        /// Options use the same id string for their option category, so goods and options are
        /// grouped under one id through separate DAO calls.
        /// </summary>
        public static readonly string GOODS_OPTION_CATEGORY_ID = GOODS_CATEGORY_ID;

        /// <summary>
        /// One DAO per manager instance; every query and insert below goes through it.
        /// </summary>
        private MELTETIX.ModooPos.App.db.DaoBaseCRM mDao;
        /// <summary>
        /// Large group code for legacy goods: it scopes the last-code and next-order-index queries
        /// and prefixes the first code ever generated.
        /// </summary>
        private string mGOODS_GUBUN_CODE_L = "500";

        public CoupangEatsOrderManager()
        {
            mDao = new ModooPos.App.db.DaoBaseCRM();
        }

        /// <summary>
        /// A number is normal when, with hyphens removed and trimmed, it has more than 8 characters
        /// and does not start with 050. For example, "010-1234-5678" becomes "01012345678" (11
        /// characters) and gives true, while "050-1234-5678" gives false. A null phone throws
        /// inside the try and gives false.
        /// </summary>
        bool isNormalPhone(string phone)
        {
            try
            {
                string ph = phone.Replace("-", string.Empty).Trim();
                if (ph.Length > 8 && ph.IndexOf("050") != 0)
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
        /// Reads the highest legacy goods code in group 500; null when there is none or the query
        /// throws.
        /// </summary>
        public string lastMyBellGoodsCode()
        {
            try
            {
                string goods_code = mDao.GetGoodsLastCode(mGOODS_GUBUN_CODE_L, null, null);
                return goods_code;
            }
            catch (Exception e)
            {
            }

            return null;
        }

        /// <summary>
        /// Adds one to the last code read as an integer and splits the result into three 3-digit
        /// groups. For example, "500001009" becomes 500001010, which gives "500", "001" and "010".
        /// Returns null when the last code is not numeric, which addMyBellGoods turns into -1.
        /// </summary>
        string nextMyBellGoodsCode()
        {
            try
            {
                string goods_code = lastMyBellGoodsCode();
                // No legacy goods yet, so numbering starts at the first slot of group 500.
                if (string.IsNullOrEmpty(goods_code))
                {
                    return mGOODS_GUBUN_CODE_L + "001001";
                }
                int value_ = Convert.ToInt32(goods_code.Trim());
                int value_else = value_ + 1;
                int value_0 = value_else % 1000;
                int value_1 = value_else / 1000 % 1000;
                int value_2 = value_else / 1000000 % 1000;

                // A small group never ends up as 000: 500001999 + 1 = 500002000 becomes
                // "500002001", so 001 is the first slot of each middle group.
                if (value_0 == 0)
                {
                    value_0 = 1;
                }

                string c = value_2.ToString("D3");
                string d = value_1.ToString("D3");
                string e = value_0.ToString("D3");

                string scode = c + d + e;
                return scode;
            }
            catch (Exception e)
            {
            }

            return null;
        }

        /// <summary>
        /// Next display order index within group 500; -99 when the query throws.
        /// </summary>
        int nextMyBellGoodsOrderIdx()
        {
            try
            {
                int order_idx = mDao.GetNextGoodsOrderIdx(mGOODS_GUBUN_CODE_L, null, null);
                return order_idx;
            }
            catch (Exception e)
            {
            }

            return -99;
        }

        /// <summary>
        /// Returns the first legacy goods that matches both name and amount, or null. This name and
        /// price pair is what lets later orders reuse goods created by earlier ones.
        /// </summary>
        Goods findMyBellGoods(string GOODS_NAME, int GOODS_AMOUNT)
        {
            try
            {
                IList<Goods> goodsList = mDao.GetGoodsByNameAmount(GOODS_NAME, GOODS_AMOUNT);
                if (goodsList != null && goodsList.Count > 0)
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
        /// Returns 0 or more on success and a negative code on failure: -1 means no new code, -10
        /// means the insert failed, -99 means an exception. The POS manager, when present, registers
        /// the goods at the POS too.
        /// </summary>
        int addMyBellGoods(string GOODS_NAME, int GOODS_AMOUNT)
        {
            try
            {
                // POS registration runs before the local code is made, so it still happens when a
                // later step here fails.
                if (Program.gPosManager != null)
                {
                    Program.gPosManager.registerGoods(GOODS_NAME, GOODS_AMOUNT, null);
                }                
                string GOODS_CODE = nextMyBellGoodsCode();
                int ORDER_IDX = nextMyBellGoodsOrderIdx();

                if (string.IsNullOrEmpty(GOODS_CODE))
                {
                    return -1;
                }

                // The 9-character code is split into large, middle and small group codes, which
                // are stored alongside the full code.
                string GOODS_GUBUN_CODE_L = GOODS_CODE.Substring(0, 3);
                string GOODS_GUBUN_CODE_M = GOODS_CODE.Substring(3, 3);
                string GOODS_GUBUN_CODE_S = GOODS_CODE.Substring(6, 3);

                Hashtable param = new Hashtable();
                param.Add("GOODS_CODE", GOODS_CODE);
                param.Add("GOODS_NAME", GOODS_NAME);
                // Goods created from an order start with no discount.
                param.Add("GOODS_DISCOUNT", 0);
                param.Add("GOODS_AMOUNT", GOODS_AMOUNT);
                param.Add("ORDER_IDX", ORDER_IDX);
                param.Add("GOODS_GUBUN_CODE_L", GOODS_GUBUN_CODE_L);
                param.Add("GOODS_GUBUN_CODE_M", GOODS_GUBUN_CODE_M);
                param.Add("GOODS_GUBUN_CODE_S", GOODS_GUBUN_CODE_S);

                bool b = mDao.InsertData("Manager.AddGoodsItem2", param);
                if (b)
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
        /// Looks up V2 goods inside GOODS_CATEGORY_ID by name and price; null when missing or on
        /// error.
        /// </summary>
        ModooPos.App.model.db.TGoods findMyBellV2Goods(string goods_name, int goods_price)
        {
            try
            {
                return mDao.getGoods(GOODS_CATEGORY_ID, goods_name, goods_price);
            }
            catch (Exception e)
            {
            }

            return null;
        }

        /// <summary>
        /// Fetches V2 goods by id; used to reload a record right after addMyBellV2Goods creates it.
        /// </summary>
        ModooPos.App.model.db.TGoods getGoods(string goods_id, string goods_category_id)
        {
            try
            {
                return mDao.getGoods(goods_id, goods_category_id);
            }
            catch (Exception e)
            {
            }

            return null;
        }

        /// <summary>
        /// Returns the insert result, or a negative code: -1000 + n when creating the goods set
        /// failed with n, -2000 + n when creating the category failed (n = -1 gives -1001 or
        /// -2001), and -99 on an exception. goods_id is set only when the local insert succeeds.
        /// </summary>
        int addMyBellV2Goods(string goods_name, int goods_price, string goods_option_categories, out string goods_id)        
        {
            goods_id = null;
            try
            {
                if (Program.gPosManager != null)
                {
                    Program.gPosManager.registerGoods(goods_name, goods_price, null);
                }

                // The "order_app" goods set must exist before a category is inserted under it. It
                // is created on the first call and reused after that.
                ModooPos.App.model.db.TGoodsSet goods_set = mDao.getGoodsSet("order_app");
                if (goods_set == null)
                {
                    int dbNo = mDao.insertGoodsSet("order_app", "배달앱", "U", "S2", "배달앱 상품 세트", "", "", "Y");
                    if (dbNo < 0)
                    {
                        return -1000 + dbNo;
                    }
                }

                ModooPos.App.model.db.TGoodsCategory goods_category = mDao.getGoodsCategory(GOODS_CATEGORY_ID);
                if (goods_category == null)
                {
                    // A new category goes after the existing ones in the set: with 3 categories
                    // already in "order_app", it gets display order 4.
                    int dbNo = mDao.insertGoodsCategory("order_app", GOODS_CATEGORY_ID, GOODS_CATEGORY_NAME, GOODS_CATEGORY_NAME, string.Empty, (mDao.getGoodsCategoryCount("order_app", null, null) + 1), "N");
                    if (dbNo < 0)
                    {
                        return -2000 + dbNo;
                    }
                }

                // The id is generated before the insert, so the caller can reload the new record
                // by this id.
                string goods_id_new = ModooPos.App.common.GoodsUtils.getNewGoodsId();
                // Display order is set the same way, as the count in the category plus one.
                // goods_option_categories links the goods to option categories; callers pass
                // GOODS_OPTION_CATEGORY_ID or an empty string.
                int dbNo_goods = mDao.insertGoods(GOODS_CATEGORY_ID, goods_id_new, goods_name, string.Empty, string.Empty, goods_price, goods_option_categories, (mDao.getGoodsCount(GOODS_CATEGORY_ID, null, null, null, null, null) + 1),
                    "N", "Y", "OnSale", null, null, null, "N", "N", string.Empty, "N", "Y");

                goods_id = null;
                if (dbNo_goods >= 0)
                {
                    goods_id = goods_id_new;
                }

                return dbNo_goods;
            }
            catch (Exception e)
            {
            }            

            return -99;
        }

        /// <summary>
        /// Looks up a V2 option by name and unit price inside the shared option category.
        /// </summary>
        ModooPos.App.model.db.TGoodsOption findMyBellV2GoodsOption(string goods_option_name, int goods_option_price)
        {
            try
            {
                return mDao.getGoodsOption(GOODS_OPTION_CATEGORY_ID, goods_option_name, goods_option_price);
            }
            catch (Exception e)
            {
            }

            return null;
        }

        /// <summary>
        /// Fetches a V2 option by id, used to reload an option that was just created.
        /// </summary>
        ModooPos.App.model.db.TGoodsOption getMyBellV2GoodsOption(string goods_option_id)
        {
            try
            {
                return mDao.getGoodsOption(goods_option_id);
            }
            catch (Exception e)
            {
            }

            return null;
        }

        /// <summary>
        /// Creates a V2 option the same way addMyBellV2Goods creates goods and returns the same
        /// codes: -1000 + n when the goods set insert fails with n, -2000 + n when the option
        /// category insert fails, -99 on an exception, otherwise the insert result. goods_option_id
        /// is set only when that result is 0 or more. Unlike goods, options are not registered at
        /// the POS.
        /// </summary>
        int addMyBellV2GoodsOption(string goods_option_name, int goods_option_price, out string goods_option_id)
        {
            goods_option_id = null;
            try
            {
                ModooPos.App.model.db.TGoodsSet goods_set = mDao.getGoodsSet("order_app");
                if (goods_set == null)
                {
                    int dbNo = mDao.insertGoodsSet("order_app", "배달앱", "U", "S2", "배달앱 상품 세트", "", "", "Y");
                    if (dbNo < 0)
                    {
                        return -1000 + dbNo;
                    }
                }

                ModooPos.App.model.db.TGoodsOptionCategory goods_option_category = mDao.getGoodsOptionCategory(GOODS_OPTION_CATEGORY_ID);
                if (goods_option_category == null)
                {
                    // The option category gets display order equal to the existing option category
                    // count in "order_app" plus one.
                    int dbNo = mDao.insertGoodsOptionCategory("order_app", GOODS_OPTION_CATEGORY_ID, NAME, NAME, "N", 0, (mDao.getGoodsOptionCategoryCount("order_app", null, null) + 1), "N");
                    if (dbNo < 0)
                    {
                        return -2000 + dbNo;
                    }
                }

                string goods_option_id_new = ModooPos.App.common.GoodsUtils.getNewGoodsOptionId();

                int dbNo_goods_option = mDao.insertGoodsOption(GOODS_OPTION_CATEGORY_ID, goods_option_id_new, goods_option_name, string.Empty, string.Empty, goods_option_price,
                    (mDao.getGoodsOptionCount(GOODS_OPTION_CATEGORY_ID, null, null, null, null, null) + 1), "N", null, "N", 2, "OnSale", "N");

                goods_option_id = null;
                if (dbNo_goods_option >= 0)
                {
                    goods_option_id = goods_option_id_new;
                }

                return dbNo_goods_option;
            }
            catch (Exception e)
            {
            }

            return -99;
        }

        /// <summary>
        /// Maps the customer fields onto the parameters of the "Order.InsertCustomer" statement.
        /// Returns 0 on success, -1 when the insert reports false, and -99 on an exception.
        /// </summary>
        int insertMybellCustomer(Customer customer)
        {
            try
            {
                Hashtable param = new Hashtable();
                param.Add("CUSTOMER_TEL_NUM", customer.CUSTOMER_TEL_NUM); // 전화번호
                param.Add("CUSTOMER_NAME", customer.CUSTOMER_NAME); // 회원명
                param.Add("ZIPCODE", customer.ZIPCODE);
                param.Add("CUSTOMER_ADDRESS_1", customer.CUSTOMER_ADDRESS_1);
                param.Add("CUSTOMER_ADDRESS_2", customer.CUSTOMER_ADDRESS_2);
                param.Add("DISPLAY_ADDR", customer.DISPLAY_ADDR);
                param.Add("BLD_ADDR_FLAG", customer.BLD_ADDR_FLAG);
                param.Add("NEW_ZIPCODE", customer.NEW_ZIPCODE);
                param.Add("ROAD_NAME_ADDRESS_1", customer.ROAD_NAME_ADDRESS_1);
                param.Add("ROAD_NAME_ADDRESS_2", customer.ROAD_NAME_ADDRESS_2);
                param.Add("ADDRESS_GUBUN", customer.ADDRESS_GUBUN);
                param.Add("CURRPOINT", customer.CURRPOINT);

                bool b = mDao.InsertData("Order.InsertCustomer", param);
                if (b)
                {
                    return 0;
                }
                return -1;
            }
            catch (Exception e)
            {
            }

            return -99;
        }

        /// <summary>
        /// Makes sure a customer and its address exist for this app. The customer is inserted only
        /// when no record matches the phone. The address is inserted when missing, or updated when
        /// either address part differs. Returns -10 if the customer insert fails, otherwise the
        /// address result, or 0 when nothing changed.
        /// </summary>
        public int saveMybellCustomer(Customer customer, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                // 전화번호기준으로 찾기(Hyphen 처리)
                Customer fromDB = findMybellCustomerByPhone(customer.CUSTOMER_TEL_NUM.Replace("-", string.Empty).Trim());
                // An existing customer counts as success (0) and is left unchanged.
                int dbNo = fromDB == null ? insertMybellCustomer(customer) : 0;
                if (dbNo < 0)
                {
                    return -10;
                }

                CustomerAddress c2 = findMybellCustomerAddress(customer.CUSTOMER_TEL_NUM);
                if (c2 == null)
                {
                    return insertMybellCustomerAddress(customer.CUSTOMER_TEL_NUM, LAND_LOT_BASED, ROAD_NAME);
                }
                else if (string.Compare(c2.LAND_LOT_BASED, LAND_LOT_BASED) != 0 || string.Compare(c2.ROAD_NAME, ROAD_NAME) != 0)
                {
                    return updateMybellCustomerAddress(customer.CUSTOMER_TEL_NUM, LAND_LOT_BASED, ROAD_NAME);
                }
                return 0;
            }
            catch (Exception e)
            {
            }
            return -99;
        }

        /// <summary>
        /// The phone match ignores hyphens and surrounding spaces; when several customers share a
        /// number, the first one returned wins.
        /// </summary>
        Customer findMybellCustomerByPhone(string phone)
        {
            try
            {
                var customers = mDao.SelectCustomerByCustomerTelNum(phone.Replace("-", string.Empty).Trim());
                if (customers != null && customers.Count > 0)
                {
                    return customers.ElementAt(0);
                }
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// Tries the road-name address first, and the land-lot address only when the road-name
        /// search did not run or returned null. Customers whose number starts with 050 are skipped
        /// and the first remaining one is returned. First() throws when no customer is left, and
        /// Where throws on a null list, so both cases end as null through the catch.
        /// </summary>
        Customer findMybellCustomerByAddress(string landLotBasedAddress, string roadNameAddress)
        {
            try
            {
                IList<Customer> customers = null;
                if (!string.IsNullOrEmpty(roadNameAddress))
                {
                    customers = mDao.SelectCustomerByCustomerAddressRoadName(NAME, roadNameAddress);
                }

                if (customers == null && !string.IsNullOrEmpty(landLotBasedAddress))
                {
                    customers = mDao.SelectCustomerByCustomerAddressLandLotBase(NAME, landLotBasedAddress);
                }

                Customer found = customers.Where(c => c.CUSTOMER_TEL_NUM.Replace("-", string.Empty).IndexOf("050") != 0).First();
                return found;
            }
            catch (Exception e)
            {
            }

            return null;
        }

        /// <summary>
        /// Picks the customer for an order. A normal phone with no match means a new customer, so
        /// the result is null. A match whose stored phone is normal is returned directly. Otherwise
        /// the address search may find a customer with a normal phone, and that one is preferred.
        /// If it does not, the phone match is returned, which may be null.
        /// </summary>
        public Customer findMybellCustomer(DeliveryAppOrderPaper orderPaper)
        {
            try
            {
                Customer customer = findMybellCustomerByPhone(orderPaper.phone);
                if (customer == null && isNormalPhone(orderPaper.phone))
                {
                    return null;
                }

                bool isNormal = customer != null && isNormalPhone(customer.CUSTOMER_TEL_NUM);
                if (isNormal)
                {
                    return customer;
                }

                Customer customer_1 = findMybellCustomerByAddress(orderPaper.landLotBasedAddress, orderPaper.roadNameAddress);
                if (customer_1 != null && isNormalPhone(customer_1.CUSTOMER_TEL_NUM))
                {
                    return customer_1;
                }

                return customer;
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// Returns the first address row for the phone under this app's NAME, or null.
        /// </summary>
        public CustomerAddress findMybellCustomerAddress(string CUSTOMER_TEL_NUM)
        {
            try
            {
                var customer_addrs = mDao.SelectCustomerAddress(CUSTOMER_TEL_NUM, CoupangEatsOrderManager.NAME, null, null);
                if (customer_addrs != null && customer_addrs.Count > 0)
                {
                    return customer_addrs.ElementAt(0);
                }
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// Returns the DAO insert result, or -99 on an exception.
        /// </summary>
        public int insertMybellCustomerAddress(string CUSTOMER_TEL_NUM, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                return mDao.InsertCustomerAddress(CUSTOMER_TEL_NUM, CoupangEatsOrderManager.NAME, LAND_LOT_BASED, ROAD_NAME);
            }
            catch (Exception e_)
            {
            }
            return -99;
        }

        /// <summary>
        /// Returns the DAO update result, or -99 on an exception.
        /// </summary>
        public int updateMybellCustomerAddress(string CUSTOMER_TEL_NUM, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                return mDao.UpdateCustomerAddress(CUSTOMER_TEL_NUM, CoupangEatsOrderManager.NAME, LAND_LOT_BASED, ROAD_NAME);
            }
            catch (Exception e_)
            {
            }
            return -99;
        }

        /// <summary>
        /// Inserts the address for this app when no row exists for the phone and updates it
        /// otherwise, returning the DAO result. Unlike saveMybellCustomer, it updates even when the
        /// address has not changed.
        /// </summary>
        public int saveMybellCustomerAddress(string CUSTOMER_TEL_NUM, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                var customer_addr = findMybellCustomerAddress(CUSTOMER_TEL_NUM);
                if (customer_addr == null)
                {
                    return mDao.InsertCustomerAddress(CUSTOMER_TEL_NUM, CoupangEatsOrderManager.NAME, LAND_LOT_BASED, ROAD_NAME);
                }
                else
                {
                    return mDao.UpdateCustomerAddress(CUSTOMER_TEL_NUM, CoupangEatsOrderManager.NAME, LAND_LOT_BASED, ROAD_NAME);
                }
            }
            catch (Exception e)
            {
            }
            return -99;
        }

        /// <summary>
        /// Builds legacy order detail rows. Each menu's goods is found by name and price, or
        /// created if missing and then read back. If any menu still has no goods, the whole result
        /// is null, so an order is never half converted. NO and MENU_ORDER hold the menu's index in
        /// listMenu, so skipped null entries leave gaps.
        /// </summary>
        public List<OrderDetail> getMybellOrderDetail(string ORDER_NO, DeliveryAppOrderPaper orderPaper)
        {
            try
            {
                List<OrderDetail> order_details = new List<OrderDetail>();
                for (int i = 0; i < orderPaper.listMenu.Count; ++i)
                {
                    DeliveryAppMenu _menu = orderPaper.listMenu[i];
                    if (_menu == null)
                    {
                        continue;
                    }
                    Goods goods = findMyBellGoods(_menu.name, _menu.price);
                    if (goods == null)
                    {
                        int rs = addMyBellGoods(_menu.name, _menu.price);
                        if (rs >= 0)
                        {
                            goods = findMyBellGoods(_menu.name, _menu.price);
                        }
                    }

                    if (goods == null)
                    {
                        return null;
                    }

                    List<OrderDetailSub> order_detail_subs = null;
                    string sub_menu_note = null;
                    if (_menu.subMenu != null && _menu.subMenu.Count > 0)
                    {
                        order_detail_subs = new List<OrderDetailSub>();
                        sub_menu_note = string.Empty;
                        foreach (DeliveryAppSubMenu subMenu in _menu.subMenu)
                        {
                            if (subMenu == null)
                            {
                                continue;
                            }

                            // Option names go into SUB_MENU_NOTE one per line, each followed by
                            // CRLF.
                            sub_menu_note += subMenu.name.Trim() + "\r\n";
                            // Here subMenu.price is a unit price: 500 with quantity 2 gives an
                            // amount of 1000. A missing or non-positive price or quantity gives 0.
                            int option_amount = (subMenu.price > 0 && subMenu.quantity > 0) ? (subMenu.price * subMenu.quantity) : 0;

                            OrderDetailSub order_detail_sub = new OrderDetailSub()
                            {
                                ORDER_NO = ORDER_NO,
                                GOODS_CODE = goods.GOODS_CODE,
                                RELATION_CODE = goods.RELATION_CODE,
                                MENU_ORDER = i,
                                NAME = subMenu.name.Trim(),
                                QUANTITY = subMenu.quantity > 0 ? subMenu.quantity : 1,
                                PRICE = subMenu.price > 0 ? subMenu.price : 0,
                                AMOUNT = option_amount
                            };

                            order_detail_subs.Add(order_detail_sub);
                        }
                    }

                    OrderDetail order_detail = new OrderDetail()
                    {
                        ORDER_NO = ORDER_NO,
                        NO = i,
                        GOODS_CODE = goods.GOODS_CODE,
                        RELATION_CODE = goods.RELATION_CODE,
                        QTY = _menu.quantity,
                        AMOUNT = _menu.price,
                        APPLYDISCOUNT = goods.GOODS_DISCOUNT,
                        DISCOUNTRATE = 0,
                        SUB_MENU_NOTE = sub_menu_note,
                        GOODS_NAME = _menu.name,
                        PRICE = _menu.price,
                        ORDER_DETAIL_SUB = order_detail_subs,
                        m_bCheckedChange = false
                    };
                    order_detail.Calc();

                    order_details.Add(order_detail);
                }
                return order_details;
            }
            catch (Exception e)
            {
            }

            return null;
        }

        /// <summary>
        /// Builds V2 order goods rows the same way, but also resolves each option to a stored
        /// option record. Any goods or option that cannot be found or created makes the whole
        /// result null. ORDER_TYPE_SUB is copied onto each goods row.
        /// </summary>
        public List<V2OrderGoods> getMybellV2OrderGoods(string ORDER_NO, DeliveryAppOrderPaper orderPaper, string ORDER_TYPE_SUB)
        {
            try
            {
                List<V2OrderGoods> order_goods = new List<V2OrderGoods>();
                for (int i = 0; i < orderPaper.listMenu.Count; ++i)
                {
                    DeliveryAppMenu _menu = orderPaper.listMenu[i];
                    if (_menu == null)
                    {
                        continue;
                    }
                    ModooPos.App.model.db.TGoods goods = findMyBellV2Goods(_menu.name, _menu.price);

                    if (goods == null)
                    {
                        string goods_id_new = null;
                        // When the menu has sub menus, the goods is created linked to
                        // GOODS_OPTION_CATEGORY_ID; otherwise it gets an empty option category
                        // list.
                        int rs = addMyBellV2Goods(_menu.name, _menu.price, (_menu.subMenu?.Count ?? 0) > 0 ? GOODS_OPTION_CATEGORY_ID : "", out goods_id_new);
                        // A new goods_id is only set when the local insert ran.
                        goods = rs < 0 ? null : getGoods(goods_id_new, GOODS_CATEGORY_ID);
                    }

                    if (goods == null)
                    {
                        return null;
                    }

                    // The goods row and its option rows share one item id, which ties them
                    // together as one order line.
                    string order_item_id = ShortGuid.NewGuid().Value;
                    List<V2OrderGoodsOption> order_goods_options = null;
                    if (_menu.subMenu != null && _menu.subMenu.Count > 0)
                    {
                        order_goods_options = new List<V2OrderGoodsOption>();
                        for (int j = 0; j < _menu.subMenu.Count; ++j)
                        {
                            DeliveryAppSubMenu subMenu = _menu.subMenu[j];
                            if (subMenu == null)
                            {
                                continue;
                            }

                            string option_name = subMenu.name.Trim();
                            // Unlike the legacy path, subMenu.price is taken as the total for the
                            // option line and the unit price is derived from it. For example, 1000
                            // with quantity 2 gives price 500 and amount 1000, and integer
                            // division makes 1000 with quantity 3 give 333.
                            int option_amount = (subMenu.price > 0) ? subMenu.price : 0;
                            // Quantity is at least 1, so the division below always has a positive
                            // divisor.
                            int option_qty = (subMenu.quantity > 0) ? subMenu.quantity : 1;
                            int option_price = (option_qty > 0) ? option_amount / option_qty : 0;


                            // Options are matched by name and the derived unit price, so the same
                            // option ordered at another quantity reuses one record.
                            ModooPos.App.model.db.TGoodsOption goods_option = findMyBellV2GoodsOption(option_name, option_price);
                            if (goods_option == null)
                            {
                                string goods_option_id_new = null;
                                int rs = addMyBellV2GoodsOption(option_name, option_price, out goods_option_id_new);
                                goods_option = rs < 0 ? null : getMyBellV2GoodsOption(goods_option_id_new);
                            }

                            if (goods_option == null)
                            {
                                return null;
                            }

                            V2OrderGoodsOption order_goods_option = new V2OrderGoodsOption()
                            {
                                ORDER_NO = ORDER_NO,
                                ORDER_ITEM_ID = order_item_id,
                                GOODS_ID = goods.goods_id,
                                GOODS_OPTION_CATEGORY_ID = goods_option.goods_option_category_id,
                                GOODS_OPTION_ID = goods_option.goods_option_id,
                                GOODS_OPTION_REQUIRED = "N",
                                RELATION_CODE = string.Empty,
                                DISPLAY_ORDER = i,
                                OPTION_DISPLAY_ORDER = j,
                                NAME = option_name,
                                QUANTITY = option_qty,
                                PRICE = option_price,
                                AMOUNT = option_amount,
                                APPLYDISCOUNT = false,
                                DISCOUNTRATE = 0,
                                DISCOUNTED_AMOUNT = option_amount,
                                T_GOODS_OPTION_DISPLAY_ORDER = goods_option.display_order,
                                COOKING_STATUS = "inProcess",
                                SERVING_STATUS = "inBefore",
                                LINK_GOODS_ID = goods_option.goods_option_goods_link_id
                            };


                            order_goods_options.Add(order_goods_option);
                        }
                    }

                    // PRICE is the menu price while all amount fields take the menu's amount; NAME
                    // comes from the stored goods, not from the menu.
                    V2OrderGoods order_goods1 = new V2OrderGoods()
                    {
                        ORDER_NO = ORDER_NO,
                        ORDER_ITEM_ID = order_item_id,
                        DISPLAY_ORDER = i,
                        GOODS_ID = goods.goods_id,
                        GOODS_CATEGORY_ID = goods.goods_category_id,
                        RELATION_CODE = string.Empty,
                        NAME = goods.goods_name,
                        QUANTITY = _menu.quantity,
                        PRICE = _menu.price,
                        AMOUNT = _menu.amount,
                        TOTAL_AMOUNT = _menu.amount,
                        APPLYDISCOUNT = false,
                        DISCOUNTRATE = 0,
                        DISCOUNTED_AMOUNT = _menu.amount,
                        DISCOUNTED_TOTAL_AMOUNT = _menu.amount,
                        ORDER_TYPE_SUB = ORDER_TYPE_SUB,
                        SUB_MENU_NOTE = null,
                        T_GOODS_DISPLAY_ORDER = goods.display_order,
                        COOKING_STATUS = "inProcess",
                        SERVING_STATUS = "inBefore",
                        GOODS_COOKING_STATUS = "inProcess",
                        GOODS_SERVING_STATUS = "inBefore",
                        goods = goods,
                        options = order_goods_options,
                        CheckedChange = false
                    };
                    order_goods1.calculate(true);

                    order_goods.Add(order_goods1);
                }
                return order_goods;
            }
            catch (Exception e)
            {
            }

            return null;
        }

        /// <summary>
        /// Stores the order as history, using the store's order paper when present and otherwise
        /// the customer's, and returns -10 when neither exists. The order number, amount and
        /// addresses come from that paper, and the whole order is saved as a JSON string.
        /// </summary>
        public int insertDeliveryAppHistory(string ORDER_NO_MYBELL, string CUSTOMER_TEL_NUM,
            Model.Order order)
        {
            try
            {
                DeliveryAppOrderPaper order_paper = order.store == null ? order.customer : order.store;
                if (order_paper == null)
                {
                    return -10;
                }

                string DELIVERY_CODE = CoupangEatsOrderManager.NAME;
                string ORDER_NO = order_paper.orderNumber;
                // The paper's phone is saved without hyphens next to the CUSTOMER_TEL_NUM passed
                // in, which is stored as given.
                string CUSTOMER_TEL_NUM_1 = order_paper.phone.Replace("-", string.Empty).Trim();
                double AMOUNT = order_paper.amount;
                string LAND_LOT_BASED = order_paper.landLotBasedAddress;
                string ROAD_NAME = order_paper.roadNameAddress;
                string ORDER_JSON_STRING = ModooPos.App.common.JsonUtils.getJsonString(order);
                var temp = ModooPos.App.common.JsonUtils.getJsonObject<Model.Order>(ORDER_JSON_STRING);


                return mDao.InsertDeliveryAppHistory(DELIVERY_CODE, ORDER_NO, ORDER_NO_MYBELL, CUSTOMER_TEL_NUM_1, CUSTOMER_TEL_NUM,
                    AMOUNT, LAND_LOT_BASED, ROAD_NAME, ORDER_JSON_STRING);
            }
            catch (Exception e_)
            {
            }
            return -99;
        }

        /// <summary>
        /// Looks up history by this app's NAME and the order number, and returns the first row or
        /// null.
        /// </summary>
        public DeliveryAppHistory findDeliveryAppHistoryByOrderNumber(string ORDER_NO)
        {
            try
            {
                var deliveryApps = mDao.SelectDeliveryAppHistory(-1, CoupangEatsOrderManager.NAME, ORDER_NO, null, null, 0, null, null);
                if (deliveryApps != null && deliveryApps.Count > 0)
                {
                    return deliveryApps.ElementAt(0);
                }
            }
            catch (Exception e)
            {
            }

            return null;
        }

        /// <summary>
        /// Does the same lookup keyed by the paper's orderNumber; a null paper throws inside the
        /// try and gives null.
        /// </summary>
        public DeliveryAppHistory findDeliveryAppHistoryByOrderPaper(DeliveryAppOrderPaper orderPaper)
        {
            try
            {
                var deliveryApps = mDao.SelectDeliveryAppHistory(-1, CoupangEatsOrderManager.NAME, orderPaper.orderNumber, null, null, 0, null, null);
                if (deliveryApps != null && deliveryApps.Count > 0)
                {
                    return deliveryApps.ElementAt(0);
                }
            }
            catch (Exception e)
            {
            }

            return null;
        }
    }
}
