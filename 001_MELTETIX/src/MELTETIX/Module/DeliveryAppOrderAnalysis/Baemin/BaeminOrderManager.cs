/*
 * Turns delivery-app order papers into stored records: it matches or creates customers and their
 * addresses, finds or creates stored goods and options for each menu line, and reads and writes
 * order history rows. It builds order lines in two shapes. OrderDetail lines use nine-digit goods
 * codes. V2OrderGoods lines use generated ids under the "order_app" goods set and the "baemin"
 * categories. Database access goes through the one mDao made in the constructor, and new goods are
 * also registered with Program.gPosManager when it is set. Every method except the constructor
 * catches all exceptions and returns null or a negative code instead, so callers must check
 * results rather than rely on exceptions.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.V2.Model;

using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.Model;

using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin
{
    public class BaeminOrderManager
    {
        /// <summary>
        /// Source label passed to every address and history query and write in this class and to
        /// the address-based customer search; it is also the display name of the V2 goods category
        /// and the V2 option category.
        /// </summary>
        public static readonly string NAME = "배달의 민족";
        
        /// <summary>
        /// Category id that new V2 goods are inserted under and that findMyBellV2Goods searches.
        /// </summary>
        public static readonly string GOODS_CATEGORY_ID = "baemin";
        public static readonly string GOODS_CATEGORY_NAME = NAME;

        /// <summary>
        /// Same value as the goods category id, so V2 option lookups and inserts also use "baemin".
        /// </summary>
        public static readonly string GOODS_OPTION_CATEGORY_ID = GOODS_CATEGORY_ID;

        /// <summary>
        /// The one data access object; every database read and write here goes through it, and it
        /// is created when the manager is constructed.
        /// </summary>
        private DaoBaseCRM mDao;
        public BaeminOrderManager()
        {
            mDao = new DaoBaseCRM();
        }

        /// <summary>
        /// First three digits of new V1 goods codes when none exist yet; it is also the range
        /// filter when asking for the last goods code and the next order index.
        /// </summary>
        private string mGOODS_GUBUN_CODE_L = "300";

        /// <summary>
        /// True only when the phone, with hyphens removed and trimmed, is longer than 8 characters
        /// and does not start with "050". For example, "010-1234-5678" becomes "01012345678" (11
        /// characters), which gives true, while "0501-234-5678" gives false. A null phone throws
        /// inside the try and gives false.
        /// </summary>
        private bool isNormalPhone(string phone)
        {
            try
            {
                var cleanedPhone = phone.Replace("-", string.Empty).Trim();
                if (cleanedPhone.Length > 8 && cleanedPhone.IndexOf("050") != 0)
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Returns the last stored goods code in the "300" range, or null if the lookup throws;
        /// nextMyBellGoodsCode treats null and empty the same way, as "no codes yet".
        /// </summary>
        public string lastMyBellGoodsCode()
        {                                              
            try
            {                
                var ret = mDao.GetGoodsLastCode(mGOODS_GUBUN_CODE_L, null, null);
                return ret;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Builds the next nine-digit V1 goods code from three 3-digit parts, each padded to three
        /// digits, so the result always has nine characters, as addMyBellGoods expects. With no
        /// previous code it returns "300001001". Returns null if the last code can't be parsed as
        /// an int.
        /// </summary>
        private string nextMyBellGoodsCode()
        {
            try
            {
                var lastGoodsCode = lastMyBellGoodsCode();
                if (string.IsNullOrEmpty(lastGoodsCode))
                {
                    return mGOODS_GUBUN_CODE_L + "001001";
                } else
                {
                    // The whole code is treated as one integer and the parts are re-derived from
                    // it. For example, "300001999" + 1 = 300002000 gives S = 0, M = 2 and L = 300.
                    var quotient = Convert.ToInt32(lastGoodsCode.Trim()) + 1;
                    var quotientS = quotient % 1000;
                    var quotientM = (quotient / 1000) % 1000;
                    var quotientL = (quotient / 1000000) % 1000;
                    // The last part never becomes 000. In the example above the result is
                    // "300002001" rather than "300002000".
                    if (quotientS == 0)
                    {
                        quotientS = 1;
                    }
                    var L = quotientL.ToString("D3");
                    var M = quotientM.ToString("D3");
                    var S = quotientS.ToString("D3");
                    var nextGoodsCode = L + M + S;
                    return nextGoodsCode;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Returns the next display order index from the DAO, or -99 if the lookup throws;
        /// addMyBellGoods stores this value as ORDER_IDX as it is.
        /// </summary>
        private int nextMyBellGoodsOrderIdx()
        {
            try
            {
                var lastOrderIdx = mDao.GetNextGoodsOrderIdx(mGOODS_GUBUN_CODE_L, null, null);
                return lastOrderIdx;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Looks up V1 goods by exact name and price and returns the first match, or null when
        /// there is none or the query throws.
        /// </summary>
        private Goods findMyBellGoods(string GOODS_NAME, int GOODS_AMOUNT)
        {
            try
            {
                var goodsList = mDao.GetGoodsByNameAmount(GOODS_NAME, GOODS_AMOUNT);
                if (goodsList != null && goodsList.Count > 0)
                {
                    return goodsList.ElementAt(0);
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Creates a V1 goods row for a menu line. It returns 0 on success, -1 when no code could
        /// be made, -10 when the insert reports failure, and -99 on an exception. The POS
        /// registration runs first, so the POS receives the item even if a later step fails.
        /// </summary>
        private int addMyBellGoods(string GOODS_NAME, int GOODS_AMOUNT)
        {
            try
            {
                // With a POS manager the item is registered at the POS too, and stored below.
                if (Program.gPosManager != null)
                {
                    Program.gPosManager.registerGoods(GOODS_NAME, GOODS_AMOUNT, null);
                }
                var GOODS_CODE = nextMyBellGoodsCode();
                var ORDER_IDX = nextMyBellGoodsOrderIdx();
                if (string.IsNullOrEmpty(GOODS_CODE))
                {
                    return -1;
                }
                // Safe because nextMyBellGoodsCode always returns nine characters. For example,
                // "300002001" splits into "300", "002" and "001".
                var GOODS_GUBUN_CODE_L = GOODS_CODE.Substring(0, 3);
                var GOODS_GUBUN_CODE_M = GOODS_CODE.Substring(3, 3);
                var GOODS_GUBUN_CODE_S = GOODS_CODE.Substring(6, 3);
                var item = new Hashtable();
                item.Add("GOODS_CODE", GOODS_CODE);
                item.Add("GOODS_NAME", GOODS_NAME);
                item.Add("GOODS_DISCOUNT", 0);
                item.Add("GOODS_AMOUNT", GOODS_AMOUNT);
                item.Add("ORDER_IDX", ORDER_IDX);
                item.Add("GOODS_GUBUN_CODE_L", GOODS_GUBUN_CODE_L);
                item.Add("GOODS_GUBUN_CODE_M", GOODS_GUBUN_CODE_M);
                item.Add("GOODS_GUBUN_CODE_S", GOODS_GUBUN_CODE_S);
                // The caller does not get the new row back; getMybellOrderDetail finds it again by
                // name and price after a 0 result.
                var ok = mDao.InsertData("Manager.AddGoodsItem2", item);
                return ok ? 0 : -10;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Finds V2 goods in the "baemin" category by name and price, or returns null when there is
        /// none or the call throws.
        /// </summary>
        private TGoods findMyBellV2Goods(string goods_name, int goods_price)
        {
            try
            {
                var ret = mDao.getGoods(GOODS_CATEGORY_ID, goods_name, goods_price);
                return ret;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Fetches one V2 goods row by id within a category; used to reload goods just inserted by
        /// addMyBellV2Goods.
        /// </summary>
        private TGoods getGoods(string goods_id, string goods_category_id)
        {
            try
            {
                var ret = mDao.getGoods(goods_id, goods_category_id);
                return ret;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Creates V2 goods under "baemin", first creating the "order_app" goods set and the
        /// category if they are missing. A failure creating the set returns -1000 plus the DAO code
        /// (so -3 becomes -1003), and a failure creating the category returns -2000 plus the DAO
        /// code. Otherwise it returns the goods insert result. goods_id is set only when that
        /// result is non-negative and stays null on every failure path.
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

                {
                    // The set must exist before the category, because the category insert below
                    // names "order_app" as its parent.
                    var goodsSet = mDao.getGoodsSet("order_app");
                    if (goodsSet == null)
                    {
                        var retInsertGoodsSet = mDao.insertGoodsSet("order_app", "배달앱",
                            "U", "S2", "배달앱 상품 세트",
                            "", "", "Y");
                        if (retInsertGoodsSet < 0)
                        {
                            return -1000 + retInsertGoodsSet;
                        }
                    }
                }

                {
                    // A new category is placed after the existing categories of the set: its
                    // display order is their count plus one.
                    var goodsCategory = mDao.getGoodsCategory(GOODS_CATEGORY_ID);
                    if (goodsCategory == null)
                    {
                        var retInsertGoodsCategory = mDao.insertGoodsCategory("order_app",
                            GOODS_CATEGORY_ID, GOODS_CATEGORY_NAME, GOODS_CATEGORY_NAME, string.Empty,
                            mDao.getGoodsCategoryCount("order_app", null, null) + 1, "N");
                        if (retInsertGoodsCategory < 0)
                        {
                            return -2000 + retInsertGoodsCategory;
                        }
                    }
                }

                // The goods display order is likewise the current goods count in the category plus
                // one. goods_option_categories is "baemin" when the menu line has sub menus and
                // empty otherwise.
                var newGoodsId = GoodsUtils.getNewGoodsId();
                var retInsertGoods = mDao.insertGoods(GOODS_CATEGORY_ID, newGoodsId, goods_name, string.Empty,
                    string.Empty, goods_price, goods_option_categories,
                    mDao.getGoodsCount(GOODS_CATEGORY_ID, null, null, null, null, null) + 1, "N", "Y", "OnSale",
                    null, null, null, "N", "N", string.Empty, "N", "Y");

                // The new id is handed back only on success, so the caller can reload the row with
                // getGoods.
                goods_id = retInsertGoods < 0 ? null : newGoodsId;
                return retInsertGoods;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Finds a V2 option in the "baemin" option category by trimmed name and price, or returns
        /// null when there is none or the call throws.
        /// </summary>
        private TGoodsOption findMyBellV2GoodsOption(string goods_option_name, int goods_option_price)
        {
            try
            {
                var ret = mDao.getGoodsOption(GOODS_OPTION_CATEGORY_ID, goods_option_name, goods_option_price);
                return ret;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Fetches one V2 option by id; used to reload an option just inserted by
        /// addMyBellV2GoodsOption.
        /// </summary>
        private TGoodsOption getMyBellV2GoodsOption(string goods_option_id)
        {
            try
            {
                var ret = mDao.getGoodsOption(goods_option_id);
                return ret;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Creates a V2 option. It makes sure the "order_app" set and then the "baemin" option
        /// category exist, and returns -1000 or -2000 plus the DAO code when either insert fails,
        /// or -99 on an exception. goods_option_id is set only when the option insert result is
        /// non-negative.
        /// </summary>
        private int addMyBellV2GoodsOption(string goods_option_name, int goods_option_price, out string goods_option_id)
        {
            goods_option_id = null;
            try
            {
                var goodsSet = mDao.getGoodsSet("order_app");
                if (goodsSet == null)
                {
                    var retInsertGoodsSet = mDao.insertGoodsSet("order_app", "배달앱",
                        "U", "S2", "배달앱 상품 세트",
                        "", "", "Y");
                    if (retInsertGoodsSet < 0)
                    {
                        return -1000 + retInsertGoodsSet;
                    }
                }

                // A new option category gets display order count + 1 within the set, like the
                // goods category in addMyBellV2Goods.
                var goodsOptionCategory = mDao.getGoodsOptionCategory(GOODS_OPTION_CATEGORY_ID);
                if (goodsOptionCategory == null)
                {
                    var retInsertGoodsOptionCategory = mDao.insertGoodsOptionCategory("order_app",
                        GOODS_OPTION_CATEGORY_ID, NAME, NAME,
                        "N", 0,
                        mDao.getGoodsOptionCategoryCount("order_app", null, null) + 1, "N");
                    if (retInsertGoodsOptionCategory < 0)
                    {
                        return -2000 + retInsertGoodsOptionCategory;
                    }
                }

                // The option is appended after the existing options of the category: its display
                // order is their count plus one.
                var newGoodsOptionId = GoodsUtils.getNewGoodsOptionId();
                var retInsertGoodsOption = mDao.insertGoodsOption(GOODS_OPTION_CATEGORY_ID, newGoodsOptionId,
                    goods_option_name, string.Empty, string.Empty,
                    goods_option_price, mDao.getGoodsOptionCount(GOODS_OPTION_CATEGORY_ID, null, null, null, null, null) + 1,
                    "N", null, "N", 2, "OnSale", "N");
                goods_option_id = retInsertGoodsOption < 0 ? null : newGoodsOptionId;

                return retInsertGoodsOption;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Copies the customer fields into a parameter table for the "Order.InsertCustomer"
        /// statement. Returns 0 on success, -1 when the insert reports failure, and -99 on an
        /// exception.
        /// </summary>
        private int insertMybellCustomer(Customer customer)
        {
            try
            {
                var item = new Hashtable();
                item.Add("CUSTOMER_TEL_NUM", customer.CUSTOMER_TEL_NUM);
                item.Add("CUSTOMER_NAME", customer.CUSTOMER_NAME);
                item.Add("ZIPCODE", customer.ZIPCODE);
                item.Add("CUSTOMER_ADDRESS_1", customer.CUSTOMER_ADDRESS_1);
                item.Add("CUSTOMER_ADDRESS_2", customer.CUSTOMER_ADDRESS_2);
                item.Add("DISPLAY_ADDR", customer.DISPLAY_ADDR);
                item.Add("BLD_ADDR_FLAG", customer.BLD_ADDR_FLAG);
                item.Add("NEW_ZIPCODE", customer.NEW_ZIPCODE);
                item.Add("ROAD_NAME_ADDRESS_1", customer.ROAD_NAME_ADDRESS_1);
                item.Add("ROAD_NAME_ADDRESS_2", customer.ROAD_NAME_ADDRESS_2);
                item.Add("ADDRESS_GUBUN", customer.ADDRESS_GUBUN);
                item.Add("CURRPOINT", customer.CURRPOINT);
                var ok = mDao.InsertData("Order.InsertCustomer", item);
                return ok ? 0 : -1;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Saves a customer and that customer's address for this source. It returns -10 if the
        /// customer insert fails, the insert or update result when the address is written, 0 when
        /// nothing changed, and -99 on an exception.
        /// </summary>
        public int saveMybellCustomer(Customer customer, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                // The customer is matched by the phone with hyphens removed. A customer that
                // already exists is kept as stored and counts as success.
                var customerOld = findMybellCustomerByPhone(customer.CUSTOMER_TEL_NUM.Replace("-", string.Empty).Trim());
                var ret = customerOld == null ? insertMybellCustomer(customer) : 0;
                if (ret < 0)
                {
                    return -10;
                }
                // The address lookup and write use CUSTOMER_TEL_NUM as passed, without removing
                // hyphens, unlike the customer lookup above.
                var customerAddress = findMybellCustomerAddress(customer.CUSTOMER_TEL_NUM);
                if (customerAddress == null)
                {
                    return insertMybellCustomerAddress(customer.CUSTOMER_TEL_NUM, LAND_LOT_BASED, ROAD_NAME);
                } else
                {
                    // The address is rewritten only when either form differs; string.Compare
                    // treats two nulls as equal, so a null-to-null pair does not trigger an
                    // update.
                    if (string.Compare(customerAddress.LAND_LOT_BASED, LAND_LOT_BASED) != 0
                        || string.Compare(customerAddress.ROAD_NAME, ROAD_NAME) != 0)
                    {
                        return updateMybellCustomerAddress(customer.CUSTOMER_TEL_NUM, LAND_LOT_BASED, ROAD_NAME);
                    }
                }
                return 0;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Returns the first customer whose stored phone matches the phone with hyphens removed and
        /// trimmed, or null when there is none or the query throws.
        /// </summary>
        private Customer findMybellCustomerByPhone(string phone)
        {
            try
            {
                var customerList = mDao.SelectCustomerByCustomerTelNum(phone.Replace("-", string.Empty).Trim());
                if (customerList != null && customerList.Count > 0)
                {
                    return customerList.ElementAt(0);
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Finds a customer at the given address whose phone does not start with "050". It returns
        /// null when no query runs, the queries return null, or no customer qualifies, because
        /// Where on null and First on an empty sequence both throw, and the exception is caught.
        /// </summary>
        private Customer findMybellCustomerByAddress(string landLotBasedAddress, string roadNameAddress)
        {
            try
            {
                IList<Customer> customerList = null;
                // The road-name address is tried first.
                if (!string.IsNullOrEmpty(roadNameAddress))
                {
                    customerList = mDao.SelectCustomerByCustomerAddressRoadName(BaeminOrderManager.NAME, roadNameAddress);
                }
                // The land-lot address is used only when the road-name query was skipped or
                // returned null; an empty list from the road-name query does not trigger it.
                if (customerList == null && !string.IsNullOrEmpty(landLotBasedAddress))
                {
                    customerList = mDao.SelectCustomerByCustomerAddressLandLotBase(BaeminOrderManager.NAME, landLotBasedAddress);
                }

                var customer = customerList
                    .Where(c => c.CUSTOMER_TEL_NUM.Replace("-", string.Empty).IndexOf("050") != 0)
                    .First();
                return customer;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Picks the stored customer for an order. If no one is found by phone and the order phone
        /// passes isNormalPhone, it returns null. A phone match with a normal phone is returned.
        /// Otherwise it tries an address match with a normal phone and falls back to the phone
        /// match, which may be null. For example, an unknown order phone "0501234567" leads to the
        /// address search.
        /// </summary>
        public Customer findMybellCustomer(DeliveryAppOrderPaper orderPaper)
        {
            try
            {
                var customerByTelNum = findMybellCustomerByPhone(orderPaper.phone);
                // An unknown but normal phone means a new customer, so no address fallback is
                // tried.
                if (customerByTelNum == null && isNormalPhone(orderPaper.phone))
                {
                    return null;
                }

                // A phone match is accepted directly only when its stored number passes
                // isNormalPhone.
                var normalPhone = customerByTelNum != null && isNormalPhone(customerByTelNum.CUSTOMER_TEL_NUM);
                if (normalPhone)
                {
                    return customerByTelNum;
                }

                // Reached when the phone match is missing or its number is not normal; a customer
                // at the same address may carry a normal number.
                var customerByAddress = findMybellCustomerByAddress(orderPaper.landLotBasedAddress, orderPaper.roadNameAddress);
                if (customerByAddress != null)
                {
                    if (isNormalPhone(customerByAddress.CUSTOMER_TEL_NUM))
                    {
                        return customerByAddress;
                    }
                }

                // The phone match is kept even if its number is not normal, when no address match
                // has a normal phone.
                return customerByTelNum;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Returns the first address stored for the phone under this source label, or null when
        /// there is none or the query throws.
        /// </summary>
        public CustomerAddress findMybellCustomerAddress(string CUSTOMER_TEL_NUM)
        {
            try
            {
                var customerAddressList = mDao.SelectCustomerAddress(CUSTOMER_TEL_NUM, NAME, null, null);
                return customerAddressList != null && customerAddressList.Count > 0 ? customerAddressList.ElementAt(0) : null;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Inserts an address row under this source label and returns the DAO result, or -99 on an
        /// exception.
        /// </summary>
        public int insertMybellCustomerAddress(string CUSTOMER_TEL_NUM, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                var ret = mDao.InsertCustomerAddress(CUSTOMER_TEL_NUM, NAME, LAND_LOT_BASED, ROAD_NAME);
                return ret;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Updates the address row for the phone under this source label and returns the DAO
        /// result, or -99 on an exception.
        /// </summary>
        public int updateMybellCustomerAddress(string CUSTOMER_TEL_NUM, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                var ret = mDao.UpdateCustomerAddress(CUSTOMER_TEL_NUM, NAME, LAND_LOT_BASED, ROAD_NAME);
                return ret;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Upserts the address. Unlike saveMybellCustomer, it updates even when the stored address
        /// is the same.
        /// </summary>
        public int saveMybellCustomerAddress(string CUSTOMER_TEL_NUM, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                var customerAddress = findMybellCustomerAddress(CUSTOMER_TEL_NUM);
                if (customerAddress == null)
                {
                    var ret = mDao.InsertCustomerAddress(CUSTOMER_TEL_NUM, NAME, LAND_LOT_BASED, ROAD_NAME);
                    return ret;
                } else
                {
                    var ret = mDao.UpdateCustomerAddress(CUSTOMER_TEL_NUM, NAME, LAND_LOT_BASED, ROAD_NAME);
                    return ret;
                }
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Builds V1 order lines, one per non-null menu item. Missing goods are created on the fly.
        /// If any line's goods still can't be found, the whole result is null, so a partial order
        /// is never returned. It also returns null on an exception.
        /// </summary>
        public List<OrderDetail> getMybellOrderDetail(string ORDER_NO, DeliveryAppOrderPaper orderPaper)
        {
            try
            {
                var orderDetailList = new List<OrderDetail>();
                for (var idx = 0; idx < orderPaper.listMenu.Count; idx++)
                {
                    var menu = orderPaper.listMenu[idx];
                    if (menu == null)
                    {
                        continue;
                    }

                    // Goods are matched by menu name and price, so the same name at a new price
                    // becomes separate goods with its own code.
                    var goods = findMyBellGoods(menu.name, menu.price);
                    if (goods == null)
                    {
                        var retAddGoods = addMyBellGoods(menu.name, menu.price);
                        if (retAddGoods >= 0)
                        {
                            goods = findMyBellGoods(menu.name, menu.price);
                        }
                    }
                    // Reached when creation failed or the new row could not be found again.
                    if (goods == null)
                    {
                        return null;
                    }

                    List<OrderDetailSub> orderDetailSubList = null;
                    string SUB_MENU_NOTE = null;
                    if (menu.subMenu != null && menu.subMenu.Count > 0)
                    {
                        orderDetailSubList = new List<OrderDetailSub>();
                        SUB_MENU_NOTE = string.Empty;
                        foreach (var subMenu in menu.subMenu)
                        {
                            if (subMenu == null)
                            {
                                continue;
                            }
                            // Each sub menu name is added to the note followed by CRLF, so the
                            // note always ends with a line break when it has text.
                            SUB_MENU_NOTE = SUB_MENU_NOTE + subMenu.name.Trim() + "\r\n";
                            // AMOUNT is price × quantity only when both are positive. For example,
                            // price 500 and quantity 2 give 1000, while price 500 and quantity 0
                            // give AMOUNT 0 but QUANTITY 1 below.
                            var AMOUNT = (subMenu.price > 0 && subMenu.quantity > 0) ? subMenu.price * subMenu.quantity : 0;
                            var orderDetailSub = new OrderDetailSub
                            {
                                ORDER_NO = ORDER_NO,
                                GOODS_CODE = goods.GOODS_CODE,
                                RELATION_CODE = goods.RELATION_CODE,
                                MENU_ORDER = idx,
                                NAME = subMenu.name.Trim(),
                                QUANTITY = subMenu.quantity > 0 ? subMenu.quantity : 1,
                                PRICE = subMenu.price > 0 ? subMenu.price : 0,
                                AMOUNT = AMOUNT,
                            };
                            orderDetailSubList.Add(orderDetailSub);
                        }
                    }

                    // NO and MENU_ORDER use the menu list index, so skipped null items leave gaps
                    // in the numbering.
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
                        SUB_MENU_NOTE = SUB_MENU_NOTE,
                        GOODS_NAME = menu.name,
                        PRICE = menu.price,
                        ORDER_DETAIL_SUB = orderDetailSubList,
                        m_bCheckedChange = false,
                    };
                    // Calc is called on each line before it is added.
                    orderDetail.Calc();
                    orderDetailList.Add(orderDetail);
                }
                return orderDetailList;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Builds V2 order lines. Each menu item gets its goods, found by name and price or
        /// created, plus one option row per sub menu, also found or created. Any goods or option
        /// that can't be obtained makes the whole result null.
        /// </summary>
        public List<V2OrderGoods> getMybellV2OrderGoods(string ORDER_NO, DeliveryAppOrderPaper orderPaper, string ORDER_TYPE_SUB)
        {
            try
            {
                var orderGoodsList = new List<V2OrderGoods>();
                for (var idx = 0; idx < orderPaper.listMenu.Count; idx++)
                {
                    var menu = orderPaper.listMenu[idx];
                    if (menu == null)
                    {
                        continue;
                    }

                    var goods = findMyBellV2Goods(menu.name, menu.price);
                    if (goods == null)
                    {
                        var newGoodsId = null as string;
                        // The new goods are linked to the "baemin" option category only when the
                        // menu item has sub menus.
                        var retAddGoods = addMyBellV2Goods(menu.name, menu.price, menu.subMenu?.Count > 0 ? GOODS_OPTION_CATEGORY_ID : "", out newGoodsId);
                        goods = retAddGoods < 0 ? null : getGoods(newGoodsId, GOODS_CATEGORY_ID);
                    }
                    if (goods == null)
                    {
                        return null;
                    }

                    // One new id per menu item ties the goods line to all its option lines.
                    var ORDER_ITEM_ID = ShortGuid.NewGuid().Value;
                    List<V2OrderGoodsOption> orderGoodsOptionList = null;
                    if (menu.subMenu != null && menu.subMenu.Count > 0)
                    {
                        orderGoodsOptionList = new List<V2OrderGoodsOption>();
                        for (var optionIdx = 0; optionIdx < menu.subMenu.Count; optionIdx++)
                        {
                            var subMenu = menu.subMenu[optionIdx];
                            if (subMenu == null)
                            {
                                continue;
                            }

                            var goods_option_name = subMenu.name.Trim();
                            // Price defaults to 0 and quantity to 1 when they are not positive.
                            // For example, price 500 and quantity 0 give amount 500, unlike the V1
                            // builder, which gives 0.
                            var goods_option_price = subMenu.price > 0 ? subMenu.price : 0;
                            var goods_option_quantity = subMenu.quantity > 0 ? subMenu.quantity : 1;
                            var amount = goods_option_price * goods_option_quantity;

                            var goodsOption = findMyBellV2GoodsOption(goods_option_name, goods_option_price);
                            if (goodsOption == null)
                            {
                                string goods_option_id;
                                var retAddGoodsOption = addMyBellV2GoodsOption(goods_option_name, goods_option_price, out goods_option_id);
                                goodsOption = retAddGoodsOption < 0 ? null : getMyBellV2GoodsOption(goods_option_id);
                            }
                            if (goodsOption == null)
                            {
                                return null;
                            }

                            // Option lines carry no discount, so DISCOUNTED_AMOUNT equals AMOUNT.
                            // DISPLAY_ORDER is the menu index and OPTION_DISPLAY_ORDER is the sub
                            // menu index.
                            var orderGoodsOption = new V2OrderGoodsOption()
                            {
                                ORDER_NO = ORDER_NO,
                                ORDER_ITEM_ID = ORDER_ITEM_ID,
                                GOODS_ID = goods.goods_id,
                                GOODS_OPTION_CATEGORY_ID = goodsOption.goods_option_category_id,
                                GOODS_OPTION_ID = goodsOption.goods_option_id,
                                GOODS_OPTION_REQUIRED = "N",
                                RELATION_CODE = string.Empty,

                                DISPLAY_ORDER = idx,
                                OPTION_DISPLAY_ORDER = optionIdx,

                                NAME = goods_option_name,
                                QUANTITY = goods_option_quantity,
                                PRICE = goods_option_price,
                                AMOUNT = amount,

                                APPLYDISCOUNT = false,
                                DISCOUNTRATE = 0,
                                DISCOUNTED_AMOUNT = amount,

                                T_GOODS_OPTION_DISPLAY_ORDER = goodsOption.display_order,

                                COOKING_STATUS = ORDER_GOODS_STATUS.inProcess.ToString(),
                                SERVING_STATUS = ORDER_GOODS_STATUS.inBefore.ToString(),

                                LINK_GOODS_ID = goodsOption.goods_option_goods_link_id,
                            };
                            orderGoodsOptionList.Add(orderGoodsOption);
                        }
                    }

                    // NAME comes from the stored goods, but the amounts come from the order
                    // paper's menu.amount, copied into every amount field because there is no
                    // discount.
                    var orderGoods = new V2OrderGoods()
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

                        COOKING_STATUS = ORDER_GOODS_STATUS.inProcess.ToString(),
                        SERVING_STATUS = ORDER_GOODS_STATUS.inBefore.ToString(),

                        GOODS_COOKING_STATUS = ORDER_GOODS_STATUS.inProcess.ToString(),
                        GOODS_SERVING_STATUS = ORDER_GOODS_STATUS.inBefore.ToString(),

                        goods = goods,
                        options = orderGoodsOptionList,

                        CheckedChange = false,
                    };
                    // calculate(true) is called on each line after its options are attached and
                    // before it is added to the list.
                    orderGoods.calculate(true);
                    orderGoodsList.Add(orderGoods);
                }
                return orderGoodsList;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Writes one history row for an order under this source label and returns the DAO result.
        /// It returns -10 when the order has neither a customer nor a store paper, and -99 on an
        /// exception, including when order is not a DeliveryAppOrder.
        /// </summary>
        public int insertDeliveryAppHistory(string ORDER_NO_MYBELL, string CUSTOMER_TEL_NUM, Model.Order order)
        {
            try
            {
                // The customer paper is preferred; the store paper is used only when the customer
                // paper is null.
                var orderPaper = ((DeliveryAppOrder)order).customer == null ? ((DeliveryAppOrder)order).store : ((DeliveryAppOrder)order).customer;
                if (orderPaper == null)
                {
                    return -10;
                }
                var ORDER_GUBUN = NAME;
                var ORDER_NO = orderPaper.orderNumber;
                // The paper's phone is stored with hyphens removed, next to the CUSTOMER_TEL_NUM
                // the caller passed.
                var CUSTOMER_TELNUM = orderPaper.phone.Replace("-", string.Empty).Trim();
                var AMOUNT = orderPaper.amount;
                var LAND_LOT_BASED = orderPaper.landLotBasedAddress;
                var ROAD_NAME = orderPaper.roadNameAddress;
                // The whole order is stored as its JSON text.
                var ORDER_DETAIL = JsonUtils.getJsonString<Model.Order>(order);
                var orderTemp = JsonUtils.getJsonObject<Model.Order>(ORDER_DETAIL);
                var ret = mDao.InsertDeliveryAppHistory(ORDER_GUBUN, ORDER_NO, ORDER_NO_MYBELL, CUSTOMER_TELNUM,
                    CUSTOMER_TEL_NUM, AMOUNT, LAND_LOT_BASED, ROAD_NAME, ORDER_DETAIL);

                return ret;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Returns the first history row for this source with the given order number, or null when
        /// there is none or the query throws.
        /// </summary>
        public DeliveryAppHistory findDeliveryAppHistoryByOrderNumber(string ORDER_NO)
        {
            try
            {
                var deliveryAppHistoryList = mDao.SelectDeliveryAppHistory(-1,
                    BaeminOrderManager.NAME, ORDER_NO,
                    null, null, 0, null, null);
                if (deliveryAppHistoryList != null && deliveryAppHistoryList.Count > 0)
                {
                    return deliveryAppHistoryList.ElementAt(0);
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Same lookup as findDeliveryAppHistoryByOrderNumber, using the paper's orderNumber; a
        /// null paper throws inside the try and returns null.
        /// </summary>
        public DeliveryAppHistory findDeliveryAppHistoryByOrderPaper(DeliveryAppOrderPaper orderPaper)
        {
            try
            {
                var deliveryAppHistoryList = mDao.SelectDeliveryAppHistory(-1,
                    BaeminOrderManager.NAME, orderPaper.orderNumber,
                    null, null, 0, null, null);
                if (deliveryAppHistoryList != null && deliveryAppHistoryList.Count > 0)
                {
                    return deliveryAppHistoryList.ElementAt(0);
                }
            }
            catch (Exception)
            {
            }
            return null;
        }
    }
}
