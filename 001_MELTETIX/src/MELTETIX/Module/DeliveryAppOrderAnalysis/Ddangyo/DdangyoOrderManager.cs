/*
 * Maps delivery-app orders onto the POS database through one DaoBaseCRM instance. Menu lines
 * become goods and options, the order sender becomes a customer with a stored address, and the
 * whole order is logged as a history row. Two goods models are served side by side:
 * getMybellOrderDetail uses nine-digit codes under the 800 prefix, and getMybellV2OrderGoods uses
 * generated ids under one shared category. Each model finds an item by name and price and creates
 * it when none matches. Every method but the constructor catches its own exceptions and reports
 * failure as null or a negative int, with -99 for an exception.
 */
using log4net;
using log4net.Repository.Hierarchy;
using MELTETIX.Library.UIControls;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;
using static MELTETIX.ModooPos.App.db.DaoBaseCRM;
using static MELTETIX.ModooPos.App.Program;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo
{
    class DdangyoOrderManager
    {
        /// <summary>
        /// App name shared with the parser; it tags customer addresses, history rows and the
        /// created V2 category, so rows written here are found again only under this same value.
        /// </summary>
        public static readonly string NAME = DdangyoOrderParser.NAME;

        public static readonly string GOODS_CATEGORY_ID = "ddangyo";
        public static readonly string GOODS_CATEGORY_NAME = NAME;

        /// <summary>
        /// Goods and options use the same id, so V2 goods that carry options point at an option
        /// category with their own category's id.
        /// </summary>
        public static readonly string GOODS_OPTION_CATEGORY_ID = GOODS_CATEGORY_ID;


        /// <summary>
        /// One DAO per manager, created in the constructor and used by every lookup and insert
        /// below.
        /// </summary>
        private DaoBaseCRM mDao;
        /// <summary>
        /// Leading three digits of every code made by nextMyBellGoodsCode and the key for last-code
        /// and order-index queries, so it must stay exactly three characters for the Substring
        /// splits in addMyBellGoods.
        /// </summary>
        private string mGOODS_GUBUN_CODE_L = "800";


        public DdangyoOrderManager()
        {
            mDao = new DaoBaseCRM();
        }


        /// <summary>
        /// Strips dashes and trims, then accepts only numbers longer than eight digits that do not
        /// begin with 050. For example, 010-1234-5678 becomes 01012345678 (11 digits) and passes,
        /// while 0504-123-4567 fails on its prefix. A null phone throws inside the try and yields
        /// false.
        /// </summary>
        private bool isNormalPhone(string phone)
        {
            try
            {
                string mNumber = phone.Replace("-", string.Empty).Trim();

                if (mNumber.Length > 8 && mNumber.IndexOf("050") != 0)
                {
                    return true;
                }
            }
            catch (Exception) { }

            return false;
        }

        /// <summary>
        /// Returns null both when the DAO throws and when it finds nothing, so callers cannot tell
        /// a failed query from an empty one.
        /// </summary>
        public string lastMyBellGoodsCode()
        {
            try
            {
                string lastCode = mDao.GetGoodsLastCode(mGOODS_GUBUN_CODE_L, null, null);
                return lastCode;
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// Builds the next nine-digit code from the last stored one. With nothing stored it starts
        /// at 800001001. Otherwise it adds one and re-splits the number into three zero-padded
        /// groups. For example, 800001009 gives 800001010, and 800001999 gives 800002000, whose
        /// zero last group is raised to 1, giving 800002001. A last code that does not parse as an
        /// int yields null.
        /// </summary>
        private string nextMyBellGoodsCode()
        {
            try
            {
                string lastCode = lastMyBellGoodsCode();

                if (string.IsNullOrEmpty(lastCode))
                {
                    return mGOODS_GUBUN_CODE_L + "001001";
                }

                int no = Convert.ToInt32(lastCode.Trim()) + 1;

                /// 라스트 코드가 2000076 이라면
                int first_n_digit = no % 1000;                      /// 76
                int second_n_digit = no / 1000 % 1000;        /// 0
                int third_n_digit = no / 1000000 % 1000;    /// 2

                // A last group of 000 is never produced, so each middle group starts numbering at
                // 001.
                if (first_n_digit == 0)
                {
                    first_n_digit = 1;
                }

                string L1 = third_n_digit.ToString("D3");
                string L2 = second_n_digit.ToString("D3");
                string L3 = first_n_digit.ToString("D3");

                string nextCode = L1 + L2 + L3;

                return nextCode;
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// -99 is the failure sentinel here, not a real index.
        /// </summary>
        private int nextMyBellGoodsOrderIdx()
        {
            try
            {
                int no = mDao.GetNextGoodsOrderIdx(mGOODS_GUBUN_CODE_L, null, null);
                return no;
            }
            catch (Exception) { }

            return -99;
        }

        /// <summary>
        /// Takes the first row when several goods share the name and price, so duplicates are not
        /// told apart.
        /// </summary>
        private Goods findMyBellGoods(string GOODS_NAME, int GOODS_AMOUNT)
        {
            try
            {
                IList<Goods> goodsNameFound = mDao.GetGoodsByNameAmount(GOODS_NAME, GOODS_AMOUNT);

                if (goodsNameFound != null && goodsNameFound.Count > 0)
                {
                    return goodsNameFound.ElementAt(0);
                }
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// 메뉴 중에 마이콜에 없는 메뉴를 등록 시킨다.
        /// </summary>
        private int addMyBellGoods(string GOODS_NAME, int GOODS_AMOUNT)
        {
            try
            {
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

                // Splits the nine-character code into the three 3-digit class levels that the
                // insert statement stores separately. A shorter code would throw and end in -99.
                string GOODS_GUBUN_CODE_L = GOODS_CODE.Substring(0, 3);
                string GOODS_GUBUN_CODE_M = GOODS_CODE.Substring(3, 3);
                string GOODS_GUBUN_CODE_S = GOODS_CODE.Substring(6, 3);

                Hashtable param = new Hashtable();
                param.Add("GOODS_CODE", GOODS_CODE);
                param.Add("GOODS_NAME", GOODS_NAME);
                param.Add("GOODS_DISCOUNT", 0);
                param.Add("GOODS_AMOUNT", GOODS_AMOUNT);
                param.Add("ORDER_IDX", ORDER_IDX);
                param.Add("GOODS_GUBUN_CODE_L", GOODS_GUBUN_CODE_L);
                param.Add("GOODS_GUBUN_CODE_M", GOODS_GUBUN_CODE_M);
                param.Add("GOODS_GUBUN_CODE_S", GOODS_GUBUN_CODE_S);

                bool isInserted = mDao.InsertData("Manager.AddGoodsItem2", param);
                return isInserted ? 0 : -10;
            }
            catch (Exception) { }

            return -99;
        }

        /// <summary>
        /// Searches only inside the app's own category, so same-named goods in other categories are
        /// never reused.
        /// </summary>
        private TGoods findMyBellV2Goods(string goods_name, int goods_price)
        {
            try
            {
                return mDao.getGoods(GOODS_CATEGORY_ID, goods_name, goods_price);
            }
            catch (Exception) { }

            return null;
        }

        private TGoods getGoods(string goods_id, string goods_category_id)
        {
            try
            {
                return mDao.getGoods(goods_id, goods_category_id);
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// Ensures the shared goods set and this app's category exist, creating each on first use,
        /// then inserts the good with a fresh id. Failures are offset so the caller can tell the
        /// step: a set insert result of -3 returns -1003, and a category insert result of -3
        /// returns -2003. goods_id is set only when the goods insert is not negative.
        /// </summary>
        private int addMyBellV2Goods(string goods_name, int goods_price, string goods_option_categories, out string goods_id)
        {
            goods_id = null;

            try
            {
                if (Program.gPosManager != null)
                {
                    Program.gPosManager.registerGoods(goods_name, goods_price, null);
                }

                // The set must exist before the category, which is created inside it.
                TGoodsSet goodsSet = mDao.getGoodsSet("order_app");
                if (goodsSet == null)
                {
                    // 배달앱 세트 만들기
                    int n = mDao.insertGoodsSet("order_app", "배달앱", "U", "S2", "배달앱 상품 세트", "", "", "Y");
                    if (n < 0)
                    {
                        return -1000 + n;
                    }
                }

                TGoodsCategory goodsCategory = mDao.getGoodsCategory(GOODS_CATEGORY_ID);
                if (goodsCategory == null)
                {
                    // 배달앱 상품 카테고리 생성 
                    int ok = mDao.insertGoodsCategory("order_app", GOODS_CATEGORY_ID, GOODS_CATEGORY_NAME, GOODS_CATEGORY_NAME, string.Empty, (mDao.getGoodsCategoryCount("order_app", null, null) + 1), "N");
                    if (ok < 0)
                    {
                        Log.Error(NAME + " 상품 카데고리를 생성 할 수 없습니다.");
                        return -2000 + ok;
                    }
                }

                string id = MELTETIX.ModooPos.App.common.GoodsUtils.getNewGoodsId();

                // Display order is the category's goods count plus one, so each new good is
                // appended after the existing ones.
                int isInserted = mDao.insertGoods(GOODS_CATEGORY_ID, id, goods_name, string.Empty, string.Empty, goods_price,
                    goods_option_categories, mDao.getGoodsCount(GOODS_CATEGORY_ID, null, null, null, null, null) + 1, "N", "Y", "OnSale",
                    null, null, null, "N", "N", string.Empty, "N", "Y");

                goods_id = isInserted < 0 ? null : id;
                return isInserted;
            }

            catch (Exception) { }

            return -99;
        }

        /// <summary>
        /// Matches options by name and price within the shared option category, mirroring
        /// findMyBellV2Goods.
        /// </summary>
        private TGoodsOption findMyBellV2GoodsOption(string goods_option_name, int goods_option_price)
        {
            try
            {
                return mDao.getGoodsOption(GOODS_OPTION_CATEGORY_ID, goods_option_name, goods_option_price);
            }
            catch (Exception) { }

            return null;
        }

        private TGoodsOption getMyBellV2GoodsOption(string goods_option_id)
        {
            try
            {
                return mDao.getGoodsOption(goods_option_id);
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// Same steps as addMyBellV2Goods for options: ensure the set, then the option category,
        /// then insert with a fresh id and a display order of count plus one. It uses the same
        /// -1000 and -2000 offsets and sets goods_option_id only on success. Unlike goods, nothing
        /// is registered with the POS manager.
        /// </summary>
        private int addMyBellV2GoodsOption(string goods_option_name, int goods_option_price, out string goods_option_id)
        {
            goods_option_id = null;

            try
            {
                TGoodsSet goodsSet = mDao.getGoodsSet("order_app");
                if (goodsSet == null)
                {
                    // 배달앱 세트 만들기
                    int n = mDao.insertGoodsSet("order_app", "배달앱", "U", "S2", "배달앱 상품 세트", "", "", "Y");
                    if (n < 0)
                    {
                        return -1000 + n;
                    }
                }

                TGoodsOptionCategory goodsOptionCategory = mDao.getGoodsOptionCategory(GOODS_OPTION_CATEGORY_ID);
                if (goodsOptionCategory == null)
                {
                    // 배달앱 ID 상품 카테고리 생성 
                    int ok = mDao.insertGoodsOptionCategory("order_app", GOODS_OPTION_CATEGORY_ID, NAME, NAME, "N", 0, (mDao.getGoodsOptionCategoryCount("order_app", null, null) + 1), "N");
                    if (ok < 0)
                    {
                        Log.Error(NAME + " 옵션상품 카데고리를 생성 할 수 없습니다.");
                        return -2000 + ok;
                    }
                }

                string id = MELTETIX.ModooPos.App.common.GoodsUtils.getNewGoodsOptionId();

                int isInserted = mDao.insertGoodsOption(GOODS_OPTION_CATEGORY_ID, id, goods_option_name, string.Empty, string.Empty, goods_option_price, 
                    mDao.getGoodsOptionCount(GOODS_OPTION_CATEGORY_ID, null, null, null, null, null) + 1, "N", null, "N", 2, "OnSale", "N");

                goods_option_id = isInserted < 0 ? null : id;
                return isInserted;
            }

            catch (Exception) { }

            return -99;
        }

        /// <summary>
        /// 배달앱 고객을 마이콜에 등록 시킨다.
        /// </summary>
        /// <param name="customer"></param>
        private int insertMybellCustomer(Customer customer)
        {
            try
            {
                Hashtable htInput = new Hashtable();

                htInput.Add("CUSTOMER_TEL_NUM", customer.CUSTOMER_TEL_NUM);
                htInput.Add("CUSTOMER_NAME", customer.CUSTOMER_NAME);
                htInput.Add("ZIPCODE", customer.ZIPCODE);
                htInput.Add("CUSTOMER_ADDRESS_1", customer.CUSTOMER_ADDRESS_1);
                htInput.Add("CUSTOMER_ADDRESS_2", customer.CUSTOMER_ADDRESS_2);

                htInput.Add("DISPLAY_ADDR", customer.DISPLAY_ADDR);
                htInput.Add("BLD_ADDR_FLAG", customer.BLD_ADDR_FLAG);
                htInput.Add("NEW_ZIPCODE", customer.NEW_ZIPCODE);
                htInput.Add("ROAD_NAME_ADDRESS_1", customer.ROAD_NAME_ADDRESS_1);
                htInput.Add("ROAD_NAME_ADDRESS_2", customer.ROAD_NAME_ADDRESS_2);

                htInput.Add("ADDRESS_GUBUN", customer.ADDRESS_GUBUN);
                htInput.Add("CURRPOINT", customer.CURRPOINT);

                bool isInserted = mDao.InsertData("Order.InsertCustomer", htInput);

                return isInserted ? 0 : -1;
            }
            catch (Exception) { }

            return -99;
        }

        /// <summary>
        /// Inserts the customer only when no match exists for the dash-free phone, then keeps one
        /// address row per phone and app. It inserts a missing row and updates an existing one only
        /// when either address text differs. Returns -10 if the customer insert failed, otherwise
        /// the address result or 0 when nothing changed.
        /// </summary>
        public int saveMybellCustomer(Customer customer, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                Customer customerFound = findMybellCustomerByPhone(customer.CUSTOMER_TEL_NUM.Replace("-", string.Empty).Trim());
                int ret = customerFound == null ? insertMybellCustomer(customer) : 0;

                if (ret < 0)
                {
                    return -10;
                }

                // The address is looked up with the phone as given, dashes included, while the
                // customer lookup above used the stripped form.
                CustomerAddress customerAddress = findMybellCustomerAddress(customer.CUSTOMER_TEL_NUM);

                if (customerAddress == null)
                {
                    return insertMybellCustomerAddress(customer.CUSTOMER_TEL_NUM, LAND_LOT_BASED, ROAD_NAME);
                }
                else
                {
                    /// 지번주소 또는 도로명주소가 다르다면 업데이트 한다.
                    if (string.Compare(customerAddress.LAND_LOT_BASED, LAND_LOT_BASED) != 0 || string.Compare(customerAddress.ROAD_NAME, ROAD_NAME) != 0)
                    {
                        return updateMybellCustomerAddress(customer.CUSTOMER_TEL_NUM, LAND_LOT_BASED, ROAD_NAME);
                    }
                }

                return 0;
            }
            catch (Exception) { }

            return -99;
        }

        private Customer findMybellCustomerByPhone(string phone)
        {
            try
            {
                // Stripping again is harmless when the caller already did, since removing dashes
                // twice gives the same text.
                IList<Customer> listSearch = mDao.SelectCustomerByCustomerTelNum(phone.Replace("-", string.Empty).Trim());

                if (listSearch != null && listSearch.Count > 0)
                {
                    return listSearch.ElementAt(0);
                }
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// Road-name search runs first. The lot-based search runs only when that returned null, not
        /// when it returned an empty list. Returns the first match whose phone, dashes removed,
        /// does not start with 050. No match makes First throw, and the catch turns that into null,
        /// as does a null list.
        /// </summary>
        private Customer findMybellCustomerByAddress(string landLotBasedAddress, string roadNameAddress)
        {
            try
            {
                IList<Customer> listSearch = null;
                
                if (!String.IsNullOrEmpty(roadNameAddress))
                {
                    listSearch = mDao.SelectCustomerByCustomerAddressRoadName(NAME, roadNameAddress);
                }

                if (listSearch == null && !String.IsNullOrEmpty(landLotBasedAddress))
                {
                    listSearch = mDao.SelectCustomerByCustomerAddressLandLotBase(NAME, landLotBasedAddress);
                }

                // This filter checks only the 050 prefix, not length or surrounding spaces, so a
                // result can still fail isNormalPhone; findMybellCustomer checks again.
                Customer bestFit = listSearch.Where(
                    c => c.CUSTOMER_TEL_NUM.Replace("-", string.Empty).IndexOf("050") != 0).First();

                return bestFit;
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// 주문서의 전화번호로 고객을 찾고, 일반 전화번호가 아니면 주소로 일반 전화번호의 고객을 찾아 리턴한다.
        /// </summary>
        /// <param name="orderPaper"></param>
        /// <returns></returns>
        public Customer findMybellCustomer(DeliveryAppOrderPaper orderPaper)
        {
            try
            {
                // A null phone on the paper throws here and the method returns null.
                Customer customerByPhone = findMybellCustomerByPhone(orderPaper.phone);

                // A real phone that matches nobody is a new customer, saved by the caller instead.
                if (customerByPhone == null && this.isNormalPhone(orderPaper.phone))
                {
                    return null;
                }

                // Relay numbers can differ per order. For those, an earlier customer with a real
                // phone at the same address is preferred when one exists. Otherwise the
                // relay-number customer is still returned, or null when none is stored.
                bool isNormalPhone = customerByPhone != null && this.isNormalPhone(customerByPhone.CUSTOMER_TEL_NUM);

                if (isNormalPhone)
                {
                    return customerByPhone;
                }
                else
                {
                    Customer customerByAddress = findMybellCustomerByAddress(orderPaper.landLotBasedAddress, orderPaper.roadNameAddress);

                    if (customerByAddress != null && this.isNormalPhone(customerByAddress.CUSTOMER_TEL_NUM))
                    {
                        return customerByAddress;
                    }

                    return customerByPhone;
                }
            }
            catch (Exception) { }

            return null;
        }
        
        /// <summary>
        /// Addresses are stored per phone and app name, and only the first row is used.
        /// </summary>
        public CustomerAddress findMybellCustomerAddress(string CUSTOMER_TEL_NUM)
        {
            try
            {
                IList<CustomerAddress> listSearch = mDao.SelectCustomerAddress(CUSTOMER_TEL_NUM, NAME, null, null);

                if (listSearch != null && listSearch.Count > 0)
                {
                    return listSearch.ElementAt(0);
                }
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// Thin wrapper that turns a DAO exception into -99; whatever the DAO returns is passed
        /// through.
        /// </summary>
        public int insertMybellCustomerAddress(string CUSTOMER_TEL_NUM, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                return mDao.InsertCustomerAddress(CUSTOMER_TEL_NUM, NAME, LAND_LOT_BASED, ROAD_NAME);
            }
            catch (Exception) { }

            return -99;
        }

        public int updateMybellCustomerAddress(string CUSTOMER_TEL_NUM, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                return mDao.UpdateCustomerAddress(CUSTOMER_TEL_NUM, NAME, LAND_LOT_BASED, ROAD_NAME);
            }
            catch (Exception) { }

            return -99;
        }

        /// <summary>
        /// Upsert without comparing values, unlike saveMybellCustomer, so an existing row is always
        /// rewritten.
        /// </summary>
        public int saveMybellCustomerAddress(string CUSTOMER_TEL_NUM, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                CustomerAddress customerAddress = findMybellCustomerAddress(CUSTOMER_TEL_NUM);
                if (customerAddress == null)
                {
                    return mDao.InsertCustomerAddress(CUSTOMER_TEL_NUM, NAME, LAND_LOT_BASED, ROAD_NAME);
                }
                else
                {
                    return mDao.UpdateCustomerAddress(CUSTOMER_TEL_NUM, NAME, LAND_LOT_BASED, ROAD_NAME);
                }
            }
            catch (Exception) { }

            return -99;
        }

        /// <summary>
        /// 배달앱 주문 데이터 중에 메뉴를 마이콜에 상품으로 등록해서 리턴한다.
        /// </summary>
        /// <param name="ORDER_NO"></param>
        /// <param name="orderPaper"></param>
        public List<OrderDetail> getMybellOrderDetail(string ORDER_NO, DeliveryAppOrderPaper orderPaper)
        {
            try
            {
                List<OrderDetail> list_menu = new List<OrderDetail>();

                // Null menus are skipped but idx still advances, so NO and MENU_ORDER keep each
                // line's position in the paper and may have gaps.
                for (int idx = 0; idx < orderPaper.listMenu.Count; idx++)
                {
                    var menu = orderPaper.listMenu[idx];

                    if (menu == null)
                    {
                        continue;
                    }

                    Goods goods = findMyBellGoods(menu.name, menu.price);
                    if (goods == null)
                    {
                        int ok = addMyBellGoods(menu.name, menu.price);
                        if (ok >= 0)
                        {
                            // The good is read back by name and price because the insert result
                            // carries no code.
                            goods = findMyBellGoods(menu.name, menu.price);
                        }
                    }

                    if (goods == null)
                    {
                        return null;
                    }

                    /// 메뉴 옵션
                    List<OrderDetailSub> optionSub = null;
                    string sub_menu_note = null;
                    if (menu.subMenu != null && menu.subMenu.Count > 0)
                    {
                        optionSub = new List<OrderDetailSub>();
                        sub_menu_note = string.Empty;

                        foreach (DeliveryAppSubMenu subMenu in menu.subMenu)
                        {
                            if (subMenu == null)
                            {
                                continue;
                            }

                            // Option names are joined with CRLF into one note stored on the parent
                            // line, alongside the separate sub rows.
                            sub_menu_note += subMenu.name.Trim() + "\r\n";

                            // Amount is counted only when price and quantity are both positive. A
                            // 500 price with quantity 2 gives 1000, but with quantity 0 it gives 0
                            // while QUANTITY below is stored as 1 and PRICE as 500.
                            int amount = subMenu.price > 0 && subMenu.quantity > 0 ? subMenu.price * subMenu.quantity : 0;

                            var subOrderDetail = new OrderDetailSub
                            {
                                ORDER_NO = ORDER_NO,
                                GOODS_CODE = goods.GOODS_CODE,
                                RELATION_CODE = goods.RELATION_CODE,
                                MENU_ORDER = idx,
                                NAME = subMenu.name.Trim(),
                                QUANTITY = subMenu.quantity > 0 ? subMenu.quantity : 1,
                                PRICE = subMenu.price > 0 ? subMenu.price : 0,
                                AMOUNT = amount
                            };

                            optionSub.Add(subOrderDetail);
                        }
                    }


                    // Unlike the V2 path, the name comes from the order paper, not the stored
                    // good, and AMOUNT starts as the unit price before Calc runs.
                    var orderDetail = new OrderDetail
                    {
                        ORDER_NO = ORDER_NO,
                        NO = idx,
                        GOODS_CODE = goods.GOODS_CODE,
                        RELATION_CODE = goods.RELATION_CODE,
                        QTY = menu.quantity,
                        AMOUNT = menu.price,
                        APPLYDISCOUNT = goods.GOODS_DISCOUNT,
                        DISCOUNTRATE = 0,
                        SUB_MENU_NOTE = sub_menu_note,
                        GOODS_NAME = menu.name,
                        PRICE = menu.price,
                        ORDER_DETAIL_SUB = optionSub,
                        m_bCheckedChange = false
                    };

                    orderDetail.Calc();

                    list_menu.Add(orderDetail);
                }

                return list_menu;
            }
            catch (Exception) { }
            
            return null;
        }

        /// <summary>
        /// V2 counterpart of getMybellOrderDetail. It resolves goods and each option to stored
        /// rows, creating missing ones, and links every option to its line through one
        /// ORDER_ITEM_ID. Any unresolved good or option, or any exception, makes the whole result
        /// null.
        /// </summary>
        public List<V2OrderGoods> getMybellV2OrderGoods(string ORDER_NO, DeliveryAppOrderPaper orderPaper, string ORDER_TYPE_SUB, string SHOP_ID = "")
        {
            try
            {
                List<V2OrderGoods> list_menu = new List<V2OrderGoods>();

                for (int idx = 0; idx < orderPaper.listMenu.Count; idx++)
                {
                    var menu = orderPaper.listMenu[idx];

                    if (menu == null)
                    {
                        continue;
                    }

                    TGoods goods = findMyBellV2Goods(menu.name, menu.price);
                    if (goods == null)
                    {
                        // The new good gets the shared option category only when the line has
                        // options, so option-less goods are created without one.
                        int ok = addMyBellV2Goods(menu.name, menu.price, menu.subMenu?.Count > 0 ? GOODS_OPTION_CATEGORY_ID : string.Empty, out string new_goods_id);

                        goods = ok < 0 ? null : getGoods(new_goods_id, GOODS_CATEGORY_ID);
                    }

                    if (goods == null)
                    {
                        return null;
                    }

                    // One fresh id per menu line, shared by the line and all its option rows so
                    // they can be joined later.
                    string ORDER_ITEM_ID = QUADARIO.CydeNia.App.Utils.ShortGuid.NewGuid().Value;

                    /// 메뉴 옵션
                    List<V2OrderGoodsOption> optionSub = null;
                    if (menu.subMenu != null && menu.subMenu.Count > 0)
                    {
                        optionSub = new List<V2OrderGoodsOption>();

                        for (int jdx = 0; jdx < menu.subMenu.Count; jdx++)
                        {
                            var subMenu = menu.subMenu[jdx];

                            if (subMenu == null)
                            {
                                continue;
                            }

                            // This local NAME hides the class field NAME inside the loop, so here
                            // it means the option's name, not the app name.
                            string NAME = subMenu.name.Trim();
                            // Values are normalized before the lookup, so options are matched and
                            // created with a price of at least 0 and a quantity of at least 1.
                            // Unlike the other path, price 500 with quantity 0 gives AMOUNT 500
                            // (500 × 1).
                            int PRICE = subMenu.price > 0 ? subMenu.price : 0;
                            int QUANTITY = subMenu.quantity > 0 ? subMenu.quantity : 1;
                            int AMOUNT = PRICE * QUANTITY;

                            TGoodsOption goods_option = findMyBellV2GoodsOption(NAME, PRICE);

                            if (goods_option == null)
                            {
                                int ok = addMyBellV2GoodsOption(NAME, PRICE, out string new_goods_option_id);

                                goods_option = ok < 0 ? null : getMyBellV2GoodsOption(new_goods_option_id);
                            }

                            if (goods_option == null)
                            {
                                return null;
                            }

                            var subOrderDetail = new V2OrderGoodsOption
                            {
                                ORDER_NO = ORDER_NO,
                                ORDER_ITEM_ID = ORDER_ITEM_ID,
                                GOODS_ID = goods.goods_id,
                                GOODS_OPTION_CATEGORY_ID = goods_option.goods_option_category_id,
                                GOODS_OPTION_ID = goods_option.goods_option_id,
                                GOODS_OPTION_REQUIRED = "N",
                                RELATION_CODE = string.Empty,
                                DISPLAY_ORDER = idx,
                                OPTION_DISPLAY_ORDER = jdx,
                                NAME = NAME,
                                QUANTITY = QUANTITY,
                                PRICE = PRICE,
                                AMOUNT = AMOUNT,
                                APPLYDISCOUNT = false,
                                DISCOUNTRATE = 0,
                                DISCOUNTED_AMOUNT = AMOUNT,
                                T_GOODS_OPTION_DISPLAY_ORDER = goods_option.display_order,
                                COOKING_STATUS = "inProcess",
                                SERVING_STATUS = "inBefore",
                                LINK_GOODS_ID = goods_option.goods_option_goods_link_id,
                            };

                            optionSub.Add(subOrderDetail);
                        }
                    }

                    // NAME is the stored good's name. All amount fields start from the paper's
                    // line amount, with no discount applied, before calculate runs.
                    var orderDetail = new V2OrderGoods
                    {
                        ORDER_NO = ORDER_NO,
                        ORDER_ITEM_ID = ORDER_ITEM_ID,
                        DISPLAY_ORDER = idx,
                        GOODS_ID = goods.goods_id,
                        GOODS_CATEGORY_ID = goods.goods_category_id,
                        RELATION_CODE = string.Empty,
                        NAME = goods.goods_name,
                        QUANTITY = menu.quantity,
                        PRICE = menu.price,
                        AMOUNT = menu.amount,
                        TOTAL_AMOUNT = menu.amount,
                        APPLYDISCOUNT = false,
                        DISCOUNTRATE = 0,
                        DISCOUNTED_AMOUNT = menu.amount,
                        DISCOUNTED_TOTAL_AMOUNT = menu.amount,
                        ORDER_TYPE_SUB = ORDER_TYPE_SUB,
                        SUB_MENU_NOTE = null,
                        T_GOODS_DISPLAY_ORDER = goods.display_order,
                        COOKING_STATUS = "inProcess",
                        SERVING_STATUS = "inBefore",
                        GOODS_COOKING_STATUS = "inProcess",
                        GOODS_SERVING_STATUS = "inBefore",
                        goods = goods,
                        options = optionSub,
                        CheckedChange = false
                    };

                    orderDetail.calculate(true);

                    list_menu.Add(orderDetail);
                }

                return list_menu;
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// 배달앱 주문 리스트를 이력 테이블에 추가한다.
        /// </summary>
        /// <param name="ORDER_NO_MYBELL"></param>
        /// <param name="CUSTOMER_TEL_NUM"></param>
        /// <param name="order"></param>
        public int insertDeliveryAppHistory(string ORDER_NO_MYBELL, string CUSTOMER_TEL_NUM, MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo.Model.Order order)
        {
            try
            {
                /// 가게 정보가 있다면 포장 주문이다.
                DeliveryAppOrderPaper orderPaper = order.customer == null ? order.store : order.customer;

                if (orderPaper == null)
                {
                    return -10;
                }

                string APPKIND_TYPE = NAME;
                string ORDER_NO_APP = orderPaper.orderNumber;
                string CUSTOMER_PHONE_NUM = orderPaper.phone.Replace("-", string.Empty).Trim();
                double AMOUNT = orderPaper.amount;
                string LAND_LOT_BASED_ADDR = orderPaper.landLotBasedAddress;
                string ROAD_NAME_ADDR = orderPaper.roadNameAddress;
                string JSON = MELTETIX.ModooPos.App.common.JsonUtils.getJsonString(order);
                MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo.Model.Order OBJECT = MELTETIX.ModooPos.App.common.JsonUtils.getJsonObject<MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo.Model.Order>(JSON);

                return mDao.InsertDeliveryAppHistory(APPKIND_TYPE, ORDER_NO_APP, ORDER_NO_MYBELL, CUSTOMER_PHONE_NUM, CUSTOMER_TEL_NUM, AMOUNT, LAND_LOT_BASED_ADDR, ROAD_NAME_ADDR, JSON);
            }
            catch (Exception) { }

            return -99;
        }

        /// <summary>
        /// Returns the first history row for this app and order number, or null when none exists or
        /// the query throws.
        /// </summary>
        public DeliveryAppHistory findDeliveryAppHistoryByOrderNumber(string ORDER_NO)
        {
            try
            {
                IList<DeliveryAppHistory> listSearch = mDao.SelectDeliveryAppHistory(-1, NAME, ORDER_NO, null, null, 0d, null, null);

                if (listSearch != null && listSearch.Count > 0)
                {
                    return listSearch.ElementAt(0);
                }
            }
            catch (Exception){ }

            return null;
        }

        /// <summary>
        /// Same query as findDeliveryAppHistoryByOrderNumber, taking the order number from the
        /// paper. A null paper throws and yields null.
        /// </summary>
        public DeliveryAppHistory findDeliveryAppHistoryByOrderPaper(DeliveryAppOrderPaper orderPaper)
        {
            try
            {
                IList<DeliveryAppHistory> listSearch = mDao.SelectDeliveryAppHistory(-1, NAME, orderPaper.orderNumber, null, null, 0d, null, null);

                if (listSearch != null && listSearch.Count > 0)
                {
                    return listSearch.ElementAt(0);
                }
            }
            catch (Exception) { }

            return null;
        }
    }
}
