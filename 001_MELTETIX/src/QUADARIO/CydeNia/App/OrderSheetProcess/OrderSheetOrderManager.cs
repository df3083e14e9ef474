/*
 * Converts an order sheet from a delivery order company into the POS order model, then finds or
 * creates the goods, options, customers, addresses and history rows that the order needs. The
 * static methods map the sheet's numeric codes and text fields into a DeliveryAppOrderPaper and
 * wrap it in a DeliveryAppOrder. Each static method catches its own exceptions, logs them and
 * returns a fallback such as Unknown, an empty string, an empty list or null. The instance methods
 * in the MyBell region use the company given to the constructor and one DAO. They look goods and
 * options up by name and price, insert them when missing, and build order detail rows for two
 * separate order models. The instance methods swallow exceptions without logging and report
 * failure as null, false or a negative number.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using static MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper;

using shortid;
using MELTETIX.ModooPos.App;
using Log = MELTETIX.ModooPos.App.common.Log;

namespace QUADARIO.CydeNia.App.OrderSheetProcess {
    /// <summary>
    /// The static conversion methods need no instance, since they read only their arguments. The
    /// MyBell methods are instance methods because every query they run is scoped by _company and
    /// goes through _dao.
    /// </summary>
    public class OrderSheetOrderManager {

        /// <summary>
        /// Supplies order_co_id as the key for goods, option and category rows, and order_co_name
        /// as the key for customer addresses and delivery app history. A null company makes every
        /// such lookup throw, and that throw is caught and turned into a failure value.
        /// </summary>
        private Model.OrderCompany _company;
        /// <summary>
        /// Created once per manager in the constructor and shared by all the database calls below.
        /// </summary>
        private MELTETIX.ModooPos.App.db.DaoBaseCRM _dao;

        /// <summary>
        /// Length of the random order number that getOrderNumber generates when the sheet carries
        /// no order_id.
        /// </summary>
        const Int32 _orderNumberLength = 16;

        /// <summary>
        /// Leading three-digit group of legacy goods codes. It scopes the last-code and order-index
        /// queries and is copied into every DeliveryAppOrder. The first generated code,
        /// "900001001", begins with the same digits.
        /// </summary>
        const string _GOODS_GUBUN_CODE_L = "900";

        /// <summary>
        /// Keeps the company reference as given and opens a new DAO, so two managers never share a
        /// DAO instance.
        /// </summary>
        public OrderSheetOrderManager(Model.OrderCompany company) {
            _company = company;
            _dao = new MELTETIX.ModooPos.App.db.DaoBaseCRM();
        }

        /// <summary>
        /// Maps order_type 1 to Home and 2 to PickUp. Any other value, or a null sheet whose access
        /// throws and is logged, ends at Unknown.
        /// </summary>
        public static OrderType getOrderType(Model.OrderSheet orderSheet) {
            try {
                if (orderSheet.order_type == 1) {
                    return OrderType.Home;
                } else if (orderSheet.order_type == 2) {
                    return OrderType.PickUp;
                }
            } catch (Exception ex) {
                Log.Error("OrderSheetOrderManager", ex);
            }

            return OrderType.Unknown;
        }
        
        /// <summary>
        /// Only order_type_detail 1 counts as the pickup subtype. Every other value, including a
        /// failed read, falls back to Standard rather than Unknown.
        /// </summary>
        public static OrderTypeSub getOrderTypeSub(Model.OrderSheet orderSheet) {
            try {
                if (orderSheet.order_type_detail == 1) {
                    return OrderTypeSub.Pickup;
                }
            } catch (Exception ex) {
                Log.Error("OrderSheetOrderManager", ex);
            }

            return OrderTypeSub.Standard;
        }

        /// <summary>
        /// sheet_type 1 is a normal order and 2 is a cancellation. Any other value yields Unknown,
        /// so callers cannot tell a bad code from a failed read.
        /// </summary>
        public static OrderPaperType getOrderPaperType(Model.OrderSheet orderSheet) {
            try {
                if (orderSheet.sheet_type == 1) {
                    return OrderPaperType.Normal;
                } else if (orderSheet.sheet_type == 2) {
                    return OrderPaperType.Cancel;
                }
            } catch (Exception ex) {
                Log.Error("OrderSheetOrderManager", ex);
            }

            return OrderPaperType.Unknown;
        }
        
        /// <summary>
        /// order_pay codes 1, 2 and 3 map to the three known payment states, and anything else maps
        /// to Unknown.
        /// </summary>
        public static DeliveryAppOrderPaper.Payment getPayment(Model.OrderSheet orderSheet) {
            try {
                if (orderSheet.order_pay == 1) {
                    return DeliveryAppOrderPaper.Payment.AlreadyCompleted;
                } else if (orderSheet.order_pay == 2) {
                    return DeliveryAppOrderPaper.Payment.None;
                } else if (orderSheet.order_pay == 3) {
                    return DeliveryAppOrderPaper.Payment.AfterPickUp;
                }
            } catch (Exception ex) {
                Log.Error("OrderSheetOrderManager", ex);
            }

            return DeliveryAppOrderPaper.Payment.Unknown;
        }
        
        /// <summary>
        /// Joins the store request and the delivery request. The newline is added only when both
        /// are non-empty. For example, "A" and "B" give "A" + NewLine + "B"; an empty store request
        /// and "B" give just "B"; two empty requests give an empty string.
        /// </summary>
        public static string getRequest(Model.OrderSheet orderSheet) {
            string result = String.Empty;
            
            try {
                if (!String.IsNullOrEmpty(orderSheet.customer_request_store)) {
                    result += orderSheet.customer_request_store;
                }
                if (!String.IsNullOrEmpty(orderSheet.customer_request_delivery)) {
                    if (!String.IsNullOrEmpty(result)) {
                        result += Environment.NewLine;
                    }
                    result += orderSheet.customer_request_delivery;
                }
            } catch (Exception ex) {
                Log.Error("OrderSheetOrderManager", ex);
            }

            return result;
        }
        
        /// <summary>
        /// Uses the sheet's order_id when present. Otherwise it generates a random 16-character id
        /// with no digits and with special characters allowed. Each call on a sheet without an
        /// order_id produces a different value, so the converter calls it once per paper.
        /// </summary>
        public static string getOrderNumber(Model.OrderSheet orderSheet) {
            try {
                return String.IsNullOrEmpty(orderSheet.order_id) ? shortid.ShortId.Generate(new shortid.Configuration.GenerationOptions(useNumbers: false,
                                                                                                                                         useSpecialCharacters: true,
                                                                                                                                         length: _orderNumberLength)) : orderSheet.order_id;
            } catch (Exception ex) {
                Log.Error("OrderSheetOrderManager", ex);
            }

            return String.Empty;
        }
        
        /// <summary>
        /// Returns the secondary order id, or an empty string when it is null, empty or unreadable.
        /// Callers never receive null from this method.
        /// </summary>
        public static string getOrderNumberSub(Model.OrderSheet orderSheet) {
            try {
                if (!String.IsNullOrEmpty(orderSheet.order_id_2)) {
                    return orderSheet.order_id_2;
                }
            } catch (Exception ex) {
                Log.Error("OrderSheetOrderManager", ex);
            }

            return String.Empty;
        }

        /// <summary>
        /// Produces the labelled pickup number only for the pickup subtype with a non-empty
        /// order_id_2. All other sheets get an empty string, which the converter uses as a fallback
        /// address line.
        /// </summary>
        public static string getTogoNumberDisplayText(Model.OrderSheet orderSheet) {
            try {
                if (getOrderTypeSub(orderSheet) == OrderTypeSub.Pickup && !String.IsNullOrEmpty(orderSheet.order_id_2)) {
                    return $"포장번호 : {orderSheet.order_id_2}";
                }
            } catch (Exception ex) {
                Log.Error("OrderSheetOrderManager", ex);
            }
            
            return String.Empty;
        }

        /// <summary>
        /// Copies each order_detail row into a DeliveryAppMenu. A row with no options gets a null
        /// subMenu rather than an empty list, so consumers must check both null and Count. An
        /// exception partway through returns the rows copied so far.
        /// </summary>
        public static List<DeliveryAppMenu> getOrderMenu(Model.OrderSheet orderSheet) {
            List<DeliveryAppMenu> listMenu = new List<DeliveryAppMenu>();
            
            try {
                if (orderSheet.order_detail != null &&
                    orderSheet.order_detail.Count > 0) {
                    orderSheet.order_detail
                              .ForEach(o => {
                                  List<DeliveryAppSubMenu> subMenu = null;
                                  if (o.options != null &&
                                      o.options.Count > 0) {
                                      subMenu = new List<DeliveryAppSubMenu>();
                                      o.options
                                       .ForEach(s => {
                                           subMenu.Add(new DeliveryAppSubMenu {
                                                name = s.name,
                                                quantity = s.quantity,
                                                price = s.price
                                           });
                                       });
                                  }
                                  listMenu.Add(new DeliveryAppMenu {
                                      name = o.name,
                                      quantity = o.quantity,
                                      price = o.price,
                                      amount = o.amount,
                                      subMenu = subMenu
                                  });
                              });
                }
                
            } catch (Exception ex) {
                Log.Error("OrderSheetOrderManager", ex);
            }

            return listMenu;
        }

        /// <summary>
        /// Builds the printable order paper from the sheet. The pickup subtype is computed once and
        /// reused for several fallbacks. Returns null when anything throws, for example when
        /// company is null.
        /// </summary>
        public static DeliveryAppOrderPaper convertToDeliveryAppOrderPaper(Model.OrderCompany company, Model.OrderSheet orderSheet, Byte[] receivedPage) {
            try {
                OrderTypeSub orderTypeSub = getOrderTypeSub(orderSheet);
                // For a pickup order with no customer phone, the sheet's name field is used in its
                // place. A delivery order with no phone keeps the empty or null value.
                String phone = String.IsNullOrEmpty(orderSheet.customer_phone) && orderTypeSub == OrderTypeSub.Pickup ? orderSheet.name : orderSheet.customer_phone;
                // Read once so that orderNumberSub, orderTogoNumber and orderSerialNumber all hold
                // the same string. For a non-pickup order the last two are empty.
                String orderNumberSub = getOrderNumberSub(orderSheet);

                return new DeliveryAppOrderPaper {
                    rawData = receivedPage,
                    
                    deliveryApp = orderSheet.name,
                    deliveryAppSub = String.Empty,
                    appOrderCompany = company.order_co_name,

                    orderType = getOrderType(orderSheet),
                    orderTypeSub = orderTypeSub,
                    orderPaperType = getOrderPaperType(orderSheet),
                    payment = getPayment(orderSheet),
                    request = getRequest(orderSheet),
                    requestShop = orderSheet.customer_request_store,
                    requestDelivery = orderSheet.customer_request_delivery,

                    orderNumber = getOrderNumber(orderSheet),
                    orderNumberSub = orderNumberSub,
                    orderTogoNumber = orderTypeSub == OrderTypeSub.Pickup ? orderNumberSub : String.Empty,
                    orderSerialNumber = orderTypeSub == OrderTypeSub.Pickup ? orderNumberSub : String.Empty,

                    orderDateTime = orderSheet.order_datetime,
                    orderStore = orderSheet.order_store,
                    landLotBasedAddress = String.IsNullOrEmpty(orderSheet.address_jibun) && orderTypeSub == OrderTypeSub.Pickup ? getTogoNumberDisplayText(orderSheet) : orderSheet.address_jibun,
                    roadNameAddress = orderSheet.address_road,
                    phone = phone,

                    listMenu = getOrderMenu(orderSheet),
                    amount = orderSheet.order_amount
                };
            } catch (Exception ex) {
                Log.Error("OrderSheetOrderManager", ex);
            }
            
            return null;
        }

        /// <summary>
        /// Wraps the converted paper as the customer copy with no store copy and a zero timeout.
        /// insertDeliveryAppHistory later reads these as customer ?? store. If the paper conversion
        /// returns null, reading orderPaper.orderType throws, the exception is logged and this
        /// method also returns null.
        /// </summary>
        public static DeliveryAppOrder convertDeliveryAppOrder(Model.OrderCompany company, Model.OrderSheet orderSheet, Byte[] receivedPage) {
            try {
                DeliveryAppOrderPaper orderPaper = convertToDeliveryAppOrderPaper(company, orderSheet, receivedPage);

                return new DeliveryAppOrder(orderSheet.name) {
                    appOrderCompany = company.order_co_name,

                    GOODS_GUBUN_CODE_L = _GOODS_GUBUN_CODE_L,
                    PREPAIDCMPCODE = orderSheet.prepaid_code,

                    orderType = orderPaper.orderType,
                    orderTypeSub = orderPaper.orderTypeSub,
                    timeout = 0,

                    customer = orderPaper,
                    store = null
                };
            } catch (Exception ex) {
                Log.Error("OrderSheetOrder", ex);
            }

            return null;
        }

        #region MyBell
        
        /// <summary>
        /// Strips dashes and trims, then accepts only numbers longer than 8 characters that do not
        /// start with "050". For example, "010-1234-5678" becomes "01012345678" (11 characters) and
        /// passes, while "0501234567" fails. A null phone throws inside the try and yields false.
        /// </summary>
        private Boolean isNormalPhone(string phone) {
            try {
                string checkPhone = phone.Replace("-", String.Empty).Trim();
                if (checkPhone.Length > 8 &&
                    checkPhone.IndexOf("050") != 0) {
                    return true;
                }
            } catch (Exception ex) { }
            
            return false;
        }

        /// <summary>
        /// Asks the DAO for the highest goods code under the "900" group, with the other two filter
        /// arguments left null. A failure returns null, which nextMyBellGoodsCode treats the same
        /// as an empty table.
        /// </summary>
        public string lastMyBellGoodsCode() {
            try {
                string goods_code = _dao.GetGoodsLastCode(_GOODS_GUBUN_CODE_L,
                                                          null,
                                                          null);

                return goods_code;
            } catch (Exception ex) {
            }

            return null;
        }
        
        /// <summary>
        /// Derives the next nine-digit code by parsing the last code, adding 1, and splitting the
        /// result into three zero-padded groups of three digits. A last group of 000 is bumped to
        /// 001. For example, "900001009" becomes "900001010", while "900001999" becomes 900002000
        /// and then "900002001". A null or empty last code starts at "900001001", and an unparsable
        /// one returns null.
        /// </summary>
        private string nextMyBellGoodsCode() {
            try {
                string goods_code = lastMyBellGoodsCode();
                if (String.IsNullOrEmpty(goods_code)) {
                    return "900001001";
                }

                Int32 code_number = Convert.ToInt32(goods_code.Trim()) + 1;
                Int32 code_s = code_number % 1000;
                Int32 code_m = code_number / 1000 % 1000;
                // The first group is taken from the number itself, not from _GOODS_GUBUN_CODE_L.
                // Any digits above the ninth are dropped by the modulo.
                Int32 code_l = code_number / 1000000 % 1000;

                if (code_s == 0) {
                    code_s = 1;
                }
                
                string code_l_string = code_l.ToString("D3");
                string code_m_string = code_m.ToString("D3");
                string code_s_string = code_s.ToString("D3");

                string code = code_l_string + code_m_string + code_s_string;

                return code;

            } catch (Exception ex) {
            }

            return null;
        }

        /// <summary>
        /// Returns the DAO's next display index for the "900" group, or -99 if the query throws.
        /// </summary>
        private Int32 nextMyBellGoodsOrderIdx() {
            try {
                var nextOrderIdx = _dao.GetNextGoodsOrderIdx(_GOODS_GUBUN_CODE_L,
                                                             null,
                                                             null);

                return nextOrderIdx;
            } catch (Exception ex) {
            }

            return -99;
        }

        /// <summary>
        /// Matches legacy goods by exact name and amount and takes the first row when several
        /// match. Returns null when nothing matches or the query fails.
        /// </summary>
        private QUADARIO.CydeNia.App.Model.Goods findMyBellGoods(String GOODS_NAME, Int32 GOODS_AMOUNT) {
            try {
                var goodsList = _dao.GetGoodsByNameAmount(GOODS_NAME,
                                                          GOODS_AMOUNT);

                if (goodsList != null &&
                    goodsList.Count > 0) {
                    return goodsList.ElementAt(0);
                }
            } catch (Exception ex) {
            }

            return null;
        }

        /// <summary>
        /// Registration through the external POS manager takes priority. A non-negative result
        /// there is returned as is and no local row is written. Otherwise the method inserts a
        /// local goods row. It returns 0 on success, -1 when no code could be made, -10 when the
        /// insert reports false and -99 on an exception.
        /// </summary>
        private Int32 addMyBellGoods(String GOODS_NAME, Int32 GOODS_AMOUNT) {
            try {
                if (Program.gPosManager != null) {
                    var result = Program.gPosManager.registerGoods(GOODS_NAME, GOODS_AMOUNT);
                    if (result >= 0) {
                        return result;
                    }
                }

                string goodsCode = nextMyBellGoodsCode();
                // The order index is fetched before the code is checked. A missing code still
                // costs one index query.
                int orderIdx = nextMyBellGoodsOrderIdx();
                if (String.IsNullOrEmpty(goodsCode)) {
                    return -1;
                }

                // Splits the nine-character code into its three three-digit group codes. This
                // relies on nextMyBellGoodsCode always returning nine characters.
                string GOODS_GUBUN_CODE_L = goodsCode.Substring(0, 3);
                string GOODS_GUBUN_CODE_M = goodsCode.Substring(3, 3);
                string GOODS_GUBUN_CODE_S = goodsCode.Substring(6, 3);

                System.Collections.Hashtable htParam = new System.Collections.Hashtable();
                htParam.Add("GOODS_CODE", goodsCode);
                htParam.Add("GOODS_NAME", GOODS_NAME);
                htParam.Add("GOODS_DISCOUNT", 0);
                htParam.Add("GOODS_AMOUNT", GOODS_AMOUNT);
                htParam.Add("ORDER_IDX", orderIdx);
                htParam.Add("GOODS_GUBUN_CODE_L", GOODS_GUBUN_CODE_L);
                htParam.Add("GOODS_GUBUN_CODE_M", GOODS_GUBUN_CODE_M);
                htParam.Add("GOODS_GUBUN_CODE_S", GOODS_GUBUN_CODE_S);

                // Runs the mapped insert statement with the parameter table. Its key names must
                // match the statement's parameter names.
                var result2 = _dao.InsertData("Manager.AddGoodsItem2", htParam);

                return result2 ? 0 : -10;
            } catch (Exception ex) {
            }

            return -99;
        }

        /// <summary>
        /// Looks up a goods row by company id, name and price. The caller treats null as missing
        /// and creates the row.
        /// </summary>
        private MELTETIX.ModooPos.App.model.db.TGoods findMyBellV2Goods(String goods_name, Int32 goods_price) {
            try {
                return  _dao.getGoods(_company.order_co_id,
                                      goods_name,
                                      goods_price);
            } catch (Exception ex) {
            }

            return null;
        }

        /// <summary>
        /// Reads one goods row back by id and category id. Used right after insertion, when the new
        /// id is known.
        /// </summary>
        private MELTETIX.ModooPos.App.model.db.TGoods getGoods(string goods_id,
                                                         string goods_category_id) {
            try {
                return _dao.getGoods(goods_id,
                                     goods_category_id);
            } catch (Exception ex) {

            }
            
            return null;
        }

        /// <summary>
        /// Ensures the "order_app" goods set and this company's goods category exist before
        /// inserting the goods row. The two steps run in that order because the category is
        /// inserted under the set id. Failures are offset so the caller can tell which step failed.
        /// For example, a set insert returning -1 yields -1001 and a category insert returning -3
        /// yields -2003.
        /// </summary>
        private Int32 addMyBellV2Goods(String goods_name, Int32 goods_price, String goods_option_categories, out String goods_id) {
            goods_id = null;
            try {
                // 외부 POS 에 등록한 상품도 아래에서 주문에 쓸 상품으로 저장해 그 goods_id 를 돌려줍니다.
                if (MELTETIX.ModooPos.App.Program.gPosManager != null) {
                    MELTETIX.ModooPos.App.Program.gPosManager.registerGoods(goods_name, goods_price);
                }

                var goods_set = _dao.getGoodsSet("order_app");
                if (goods_set == null) {
                    var result = _dao.insertGoodsSet("order_app",
                                                     "배달앱",
                                                     "U",
                                                     "S2",
                                                     "배달앱 상품 세트",
                                                     "",
                                                     "",
                                                     "Y");
                    if (result < 0) {
                        return -1000 + result;
                    }
                }

                var goods_category = _dao.getGoodsCategory(_company.order_co_id);
                if (goods_category == null) {
                    // The category id is the company id and both of its names are the company
                    // name. Its display position is one past the current count of "order_app"
                    // categories.
                    var result = _dao.insertGoodsCategory("order_app",
                                                          _company.order_co_id,
                                                          _company.order_co_name,
                                                          _company.order_co_name,
                                                          String.Empty,
                                                          _dao.getGoodsCategoryCount("order_app",
                                                                                     null,
                                                                                     null) + 1,
                                                          "N");
                    if (result < 0) {
                        return -2000 + result;
                    }
                }

                // Generates the goods id up front so it can be returned through goods_id.
                // Appending with count + 1 places the new goods last among the company's goods.
                var s_goods_id = MELTETIX.ModooPos.App.common.GoodsUtils.getNewGoodsId();
                var result2 = _dao.insertGoods(_company.order_co_id,
                                               s_goods_id,
                                               goods_name,
                                               String.Empty,
                                               String.Empty,
                                               goods_price,
                                               goods_option_categories,
                                               _dao.getGoodsCount(_company.order_co_id,
                                                                  null,
                                                                  null,
                                                                  null,
                                                                  null,
                                                                  null) + 1,
                                               "N",
                                               "Y",
                                               "OnSale",
                                               null,
                                               null,
                                               null,
                                               "N",
                                               "N",
                                               String.Empty,
                                               "N",
                                               "Y");
                // goods_id is set only when the insert did not report a negative result. Any other
                // outcome leaves it null, so callers can skip the read-back.
                goods_id = result2 < 0 ? null : s_goods_id;

                return result2;
            } catch (Exception ex) {
            }

            return -99;
        }

        /// <summary>
        /// Looks up an option by company id, option name and option price. Two options with the
        /// same name but different prices are treated as separate rows.
        /// </summary>
        private MELTETIX.ModooPos.App.model.db.TGoodsOption findMyBellV2GoodsOption(String goods_option_name, Int32 goods_option_price) {
            try {
                return _dao.getGoodsOption(_company.order_co_id, goods_option_name, goods_option_price);
            } catch (Exception ex) {
            }

            return null;
        }

        /// <summary>
        /// Reads one option back by its generated id after addMyBellV2GoodsOption has inserted it.
        /// </summary>
        private MELTETIX.ModooPos.App.model.db.TGoodsOption getMyBellV2GoodsOption(String goods_option_id) {
            try {
                return _dao.getGoodsOption(goods_option_id);
            } catch (Exception ex) {
            }

            return null;
        }
        
        /// <summary>
        /// Mirrors addMyBellV2Goods for options. It ensures the same "order_app" set exists, then
        /// an option category keyed by the company id, then inserts the option at the end of the
        /// company's option list. It uses the same -1000 and -2000 offsets for set and category
        /// failures, and returns -99 on an exception.
        /// </summary>
        private Int32 addMyBellV2GoodsOption(String goods_option_name, Int32 goods_option_price, out String goods_option_id) {
            goods_option_id = null;

            try {
                var goods_set = _dao.getGoodsSet("order_app");
                if (goods_set == null) {
                    var result = _dao.insertGoodsSet("order_app",
                                                     "배달앱",
                                                     "U",
                                                     "S2",
                                                     "배달앱 상품 세트",
                                                     "",
                                                     "",
                                                     "Y");
                    if (result < 0) {
                        return -1000 + result;
                    }
                }

                var goods_option_category = _dao.getGoodsOptionCategory(_company.order_co_id);
                if (goods_option_category == null) {
                    var result = _dao.insertGoodsOptionCategory("order_app",
                                                                _company.order_co_id,
                                                                _company.order_co_name,
                                                                _company.order_co_name,
                                                                "N",
                                                                0,
                                                                _dao.getGoodsOptionCategoryCount("order_app",
                                                                                                 null,
                                                                                                 null) + 1,
                                                                "N");
                    if (result < 0) {
                        return -2000 + result;
                    }
                }

                var s_goods_option_id = MELTETIX.ModooPos.App.common.GoodsUtils.getNewGoodsOptionId();
                var result2 = _dao.insertGoodsOption(_company.order_co_id,
                                                     s_goods_option_id,
                                                     goods_option_name,
                                                     String.Empty,
                                                     String.Empty,
                                                     goods_option_price,
                                                     _dao.getGoodsOptionCount(_company.order_co_id,
                                                                              null,
                                                                              null,
                                                                              null,
                                                                              null,
                                                                              null) + 1,
                                                     "N",
                                                     null,
                                                     "N",
                                                     2,
                                                     "OnSale",
                                                     "N");
                // goods_option_id stays null unless the insert succeeded, so
                // getMyBellV2GoodsOption is never asked for an id that was not written.
                goods_option_id = result2 < 0 ? null : s_goods_option_id;

                return result2;
            } catch (Exception ex) {
            }

            return -99;
        }

        /// <summary>
        /// Copies every customer field into the parameter table for the mapped insert. Returns 0
        /// when the insert reports success, -1 when it reports false and -99 on an exception.
        /// </summary>
        private Int32 insertMybellCustomer(QUADARIO.CydeNia.App.Model.Customer customer) {
            try {
                System.Collections.Hashtable htParam = new System.Collections.Hashtable();

                htParam.Add("CUSTOMER_TEL_NUM", customer.CUSTOMER_TEL_NUM);
                htParam.Add("CUSTOMER_NAME", customer.CUSTOMER_NAME);
                htParam.Add("ZIPCODE", customer.ZIPCODE);
                htParam.Add("CUSTOMER_ADDRESS_1", customer.CUSTOMER_ADDRESS_1);
                htParam.Add("CUSTOMER_ADDRESS_2", customer.CUSTOMER_ADDRESS_2);
                htParam.Add("DISPLAY_ADDR", customer.DISPLAY_ADDR);
                htParam.Add("BLD_ADDR_FLAG", customer.BLD_ADDR_FLAG);
                htParam.Add("NEW_ZIPCODE", customer.NEW_ZIPCODE);
                htParam.Add("ROAD_NAME_ADDRESS_1", customer.ROAD_NAME_ADDRESS_1);
                htParam.Add("ROAD_NAME_ADDRESS_2", customer.ROAD_NAME_ADDRESS_2);
                htParam.Add("ADDRESS_GUBUN", customer.ADDRESS_GUBUN);
                htParam.Add("CURRPOINT", customer.CURRPOINT);

                var result = _dao.InsertData("Order.InsertCustomer", htParam);

                return result ? 0 : -1;
            } catch (Exception ex) {
            }

            return -99;
        }

        /// <summary>
        /// Inserts the customer only when no row exists for the normalized phone; an existing
        /// customer row is left unchanged. It then stores the address: inserted if missing, updated
        /// only when either address text differs, otherwise untouched with a result of 0. A failed
        /// customer insert returns -10 before any address work. A null phone throws and yields -99.
        /// </summary>
        public Int32 saveMybellCustomer(QUADARIO.CydeNia.App.Model.Customer customer, String LAND_LOT_BASED, String ROAD_NAME) {
            try {
                QUADARIO.CydeNia.App.Model.Customer oldCustomer = findMybellCustomerByPhone(customer.CUSTOMER_TEL_NUM.Replace("-", String.Empty).Trim());

                Int32 result = oldCustomer == null ? insertMybellCustomer(customer) : 0;
                if (result < 0) {
                    return -10;
                }

                // The address lookup receives the phone as given, not the dash-stripped form used
                // for the customer lookup above.
                QUADARIO.CydeNia.App.Model.CustomerAddress oldAddress = findMybellCustomerAddress(customer.CUSTOMER_TEL_NUM);
                if (oldAddress == null) {
                    return insertMybellCustomerAddress(customer.CUSTOMER_TEL_NUM, LAND_LOT_BASED, ROAD_NAME);
                } else {
                    // String.Compare treats two nulls as equal and null against text as different.
                    // An address that was stored empty and then arrives as null still counts as
                    // changed.
                    if ((String.Compare(oldAddress.LAND_LOT_BASED, LAND_LOT_BASED) != 0) ||
                        (String.Compare(oldAddress.ROAD_NAME, ROAD_NAME) != 0)) {
                        return updateMybellCustomerAddress(customer.CUSTOMER_TEL_NUM, LAND_LOT_BASED, ROAD_NAME);
                    }
                }
                
                return 0;
            } catch (Exception ex) {
            }

            return -99;
        }

        /// <summary>
        /// Normalizes the phone the same way as isNormalPhone before querying. Returns the first
        /// matching customer, or null.
        /// </summary>
        private QUADARIO.CydeNia.App.Model.Customer findMybellCustomerByPhone(String phone) {
            try {
                var customers = _dao.SelectCustomerByCustomerTelNum(phone.Replace("-", String.Empty).Trim());

                if (customers != null &&
                    customers.Count > 0) {
                    return customers.ElementAt(0);
                }
            } catch (Exception ex) {
            }

            return null;
        }
        
        /// <summary>
        /// Queries by road-name address first. The land-lot address is tried only when the road
        /// query was skipped or returned null, not when it returned an empty list. The first
        /// customer whose dash-stripped number does not start with "050" is returned. No list at
        /// all, or no such customer, throws inside the try and yields null.
        /// </summary>
        private QUADARIO.CydeNia.App.Model.Customer findMybellCustomerByAddress(String landLotBasedAddress, String roadNameAddress) {
            try {
                IList<QUADARIO.CydeNia.App.Model.Customer> customers = null;
                if (!String.IsNullOrEmpty(roadNameAddress)) {
                    customers = _dao.SelectCustomerByCustomerAddressRoadName(_company.order_co_name, roadNameAddress);
                }
                if (customers == null && !String.IsNullOrEmpty(landLotBasedAddress)) {
                    customers = _dao.SelectCustomerByCustomerAddressLandLotBase(_company.order_co_name, landLotBasedAddress);
                }

                var result = customers.Where(c => c.CUSTOMER_TEL_NUM.Replace("-", String.Empty).IndexOf("050") != 0).First();
                return result;
            } catch (Exception ex) {
            }

            return null;
        }

        /// <summary>
        /// Tries the phone first. If the phone is present but matches nobody, null is returned at
        /// once and the address is never tried. A phone match with a normal number is returned.
        /// Otherwise an address match with a normal number is preferred, and failing that the
        /// original phone match, possibly with a "050" number or null, is returned. For example, a
        /// phone match on "0501234567" plus an address match on "01012345678" returns the address
        /// customer.
        /// </summary>
        public QUADARIO.CydeNia.App.Model.Customer findMybellCustomer(DeliveryAppOrderPaper orderPaper) {
            try {
                QUADARIO.CydeNia.App.Model.Customer result = null;

                if (!String.IsNullOrEmpty(orderPaper.phone)) {
                    result = findMybellCustomerByPhone(orderPaper.phone);
                    if (result == null) {
                        return null;
                    }
                    
                    Boolean normalPhoneResult = isNormalPhone(result.CUSTOMER_TEL_NUM);
                    if (normalPhoneResult) {
                        return result;
                    }
                }

                if (!String.IsNullOrEmpty(orderPaper.landLotBasedAddress) ||
                    !String.IsNullOrEmpty(orderPaper.roadNameAddress)) {
                    var defaultCustomer = findMybellCustomerByAddress(orderPaper.landLotBasedAddress,
                                                                      orderPaper.roadNameAddress);

                    if (defaultCustomer != null) {
                        Boolean normalPhoneResult = isNormalPhone(defaultCustomer.CUSTOMER_TEL_NUM);
                        if (normalPhoneResult) {
                            return defaultCustomer;
                        }
                    }
                }
                
                return result;
            } catch (Exception ex) {
            }

            return null;
        }

        /// <summary>
        /// Returns the first address row for this phone under the company name, or null when there
        /// is none or the query fails.
        /// </summary>
        public QUADARIO.CydeNia.App.Model.CustomerAddress findMybellCustomerAddress(String CUSTOMER_TEL_NUM) {
            try {
                var customerAddress = _dao.SelectCustomerAddress(CUSTOMER_TEL_NUM,
                                                                 _company.order_co_name,
                                                                 null,
                                                                 null);

                return
                    customerAddress != null && customerAddress.Count > 0 ? customerAddress.ElementAt(0) : null;
            } catch (Exception ex) {
            }

            return null;
        }

        /// <summary>
        /// Inserts an address row under the company name and passes the DAO result through, or
        /// returns -99 on an exception.
        /// </summary>
        public Int32 insertMybellCustomerAddress(String CUSTOMER_TEL_NUM, String LAND_LOT_BASED, String ROAD_NAME) {
            try {
                return _dao.InsertCustomerAddress(CUSTOMER_TEL_NUM,
                                                  _company.order_co_name,
                                                  LAND_LOT_BASED,
                                                  ROAD_NAME);
            } catch (Exception ex) {

            }
            
            return -99;
        }
        
        /// <summary>
        /// Updates the address row for this phone and company name and passes the DAO result
        /// through, or returns -99 on an exception.
        /// </summary>
        public Int32 updateMybellCustomerAddress(String CUSTOMER_TEL_NUM, String LAND_LOT_BASED, String ROAD_NAME) {
            try {
                return _dao.UpdateCustomerAddress(CUSTOMER_TEL_NUM,
                                                  _company.order_co_name,
                                                  LAND_LOT_BASED,
                                                  ROAD_NAME);
            } catch (Exception ex) {

            }

            return -99;
        }

        /// <summary>
        /// Upserts without comparing values: an existing row is always rewritten, unlike
        /// saveMybellCustomer, which updates only on change.
        /// </summary>
        public Int32 saveMybellCustomerAddress(String CUSTOMER_TEL_NUM, String LAND_LOT_BASED, String ROAD_NAME) {
            try {
                QUADARIO.CydeNia.App.Model.CustomerAddress customerAddress = findMybellCustomerAddress(CUSTOMER_TEL_NUM);
                if (customerAddress == null) {
                    return _dao.InsertCustomerAddress(CUSTOMER_TEL_NUM,
                                                      _company.order_co_name,
                                                      LAND_LOT_BASED,
                                                      ROAD_NAME);
                } else {
                    return _dao.UpdateCustomerAddress(CUSTOMER_TEL_NUM,
                                                      _company.order_co_name,
                                                      LAND_LOT_BASED,
                                                      ROAD_NAME);
                }
            } catch (Exception ex) {

            }

            return -99;
        }
        
        /// <summary>
        /// Turns each menu line into a legacy order detail, creating a goods row when no match
        /// exists. The whole result is null as soon as one menu's goods cannot be found or created,
        /// or on any exception, so callers get either every line or none. Null menu entries are
        /// skipped but still use up their index, so NO can have gaps.
        /// </summary>
        public List<QUADARIO.CydeNia.App.Model.OrderDetail> getMybellOrderDetail(String ORDER_NO, DeliveryAppOrderPaper orderPaper) {
            try {
                List<QUADARIO.CydeNia.App.Model.OrderDetail> orderGoodsList = new List<QUADARIO.CydeNia.App.Model.OrderDetail>();

                for (int i = 0; i < orderPaper.listMenu.Count; i++) {
                    DeliveryAppMenu menu = orderPaper.listMenu[i];
                    if (menu == null) {
                        continue;
                    }

                    var goods = findMyBellGoods(menu.name, menu.price);
                    if (goods == null) {
                        Int32 result = addMyBellGoods(menu.name, menu.price);
                        if (result >= 0) {
                            // Re-queries by name and price after a successful add, because
                            // addMyBellGoods returns a status and not the row. It also covers
                            // goods registered through the external POS manager.
                            goods = findMyBellGoods(menu.name, menu.price);
                        }
                    }
                    if (goods == null) {
                        return null;
                    }

                    List<QUADARIO.CydeNia.App.Model.OrderDetailSub> orderGoodsSubList = null;
                    String subMenuNote = null;
                    if (menu.subMenu != null &&
                        menu.subMenu.Count > 0) {
                        orderGoodsSubList = new List<QUADARIO.CydeNia.App.Model.OrderDetailSub>();

                        subMenuNote = String.Empty;
                        foreach (DeliveryAppSubMenu subMenu in menu.subMenu) {
                            if (subMenu == null) {
                                continue;
                            }

                            // A sub item's amount is price times quantity only when both are
                            // positive, otherwise 0. For example, price 500 and quantity 3 give
                            // 1500 and the note suffix "(1,500원)"; price 0 gives no suffix.
                            Int32 amount = (subMenu.price > 0 && subMenu.quantity > 0) ? (subMenu.price * subMenu.quantity) : 0;
                            String strAmount = amount > 0 ? "(" + amount.ToString("#,##0원") + ")" : String.Empty;

                            // Each option adds one trimmed name plus its amount text and a CRLF to
                            // the note. subMenuNote therefore stays null for a menu without
                            // options but becomes an empty string once options exist.
                            subMenuNote += subMenu.name.Trim() + strAmount + "\r\n";

                            var orderGoodsSub = new QUADARIO.CydeNia.App.Model.OrderDetailSub() {
                                ORDER_NO = ORDER_NO,
                                GOODS_CODE = goods.GOODS_CODE,
                                RELATION_CODE = goods.RELATION_CODE,
                                MENU_ORDER = i,
                                NAME = subMenu.name.Trim(),
                                QUANTITY = subMenu.quantity > 0 ? subMenu.quantity : 1,
                                PRICE = subMenu.price > 0 ? subMenu.price : 0,
                                AMOUNT = amount
                            };

                            orderGoodsSubList.Add(orderGoodsSub);
                        }
                    }

                    // AMOUNT and PRICE both take the menu's unit price rather than menu.amount.
                    // Calc runs after all fields, including the sub list, are set.
                    QUADARIO.CydeNia.App.Model.OrderDetail orderGoods = new QUADARIO.CydeNia.App.Model.OrderDetail() {
                        ORDER_NO = ORDER_NO,
                        NO = i,
                        GOODS_CODE = goods.GOODS_CODE,
                        RELATION_CODE = goods.RELATION_CODE,
                        QTY = menu.quantity,
                        AMOUNT = menu.price,
                        APPLYDISCOUNT = goods.GOODS_DISCOUNT,
                        DISCOUNTRATE = 0,
                        SUB_MENU_NOTE = subMenuNote,

                        GOODS_NAME = menu.name,
                        PRICE = menu.price,
                        ORDER_DETAIL_SUB = orderGoodsSubList,
                        m_bCheckedChange = false
                    };
                    orderGoods.Calc();
                    
                    orderGoodsList.Add(orderGoods);
                }

                return orderGoodsList;
            } catch (Exception ex) {
            }

            return null;
        }

        /// <summary>
        /// Builds version-two order goods. Each menu's goods and each option are found by name and
        /// price and created when missing, and the result is null if any one cannot be resolved.
        /// ORDER_TYPE_SUB is copied unchanged onto every line. Null menus and options are skipped
        /// but keep their index in DISPLAY_ORDER and OPTION_DISPLAY_ORDER.
        /// </summary>
        public List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoods> getMybellV2OrderGoods(string ORDER_NO, DeliveryAppOrderPaper orderPaper, string ORDER_TYPE_SUB) {
            try {
                List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoods> orderGoodsList = new List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoods>();

                for (int i = 0; i < orderPaper.listMenu.Count; i++) {
                    DeliveryAppMenu menu = orderPaper.listMenu[i];
                    if (menu == null) {
                        continue;
                    }

                    var goods = findMyBellV2Goods(menu.name, menu.price);
                    if (goods == null) {
                        string new_goods_id = null;
                        // A menu with options is created with the company id as its option
                        // category list. A menu without options gets an empty string.
                        int result = addMyBellV2Goods(menu.name, menu.price, ((menu.subMenu?.Count ?? 0) > 0 ? _company.order_co_id : ""), out new_goods_id);
                        // The new row is read back by the id created during the insert.
                        goods = result < 0 ? null : getGoods(new_goods_id, _company.order_co_id);
                    }
                    if (goods == null) {
                        return null;
                    }

                    // One short GUID per menu line, shared by the line and all its options so that
                    // they link together in storage.
                    string s_order_item_id = QUADARIO.CydeNia.App.Utils.ShortGuid.NewGuid().Value;

                    List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption> orderGoodsOptions = null;
                    if (menu.subMenu != null && menu.subMenu.Count > 0) {
                        orderGoodsOptions = new List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption>();

                        for (int k = 0; k < menu.subMenu.Count; k++) {
                            var subMenu = menu.subMenu[k];
                            if (subMenu == null) {
                                continue;
                            }

                            string option_name = subMenu.name.Trim();
                            int option_price = subMenu.price > 0 ? subMenu.price : 0;
                            // Non-positive prices become 0 and non-positive quantities become 1
                            // before the amount is computed. For example, price 500 with quantity
                            // 0 gives amount 500, whereas the legacy path gives 0 for the same
                            // input.
                            int quantity = subMenu.quantity > 0 ? subMenu.quantity : 1;
                            int amount = option_price * quantity;

                            var goodsOption = findMyBellV2GoodsOption(option_name, option_price);
                            if (goodsOption == null) {
                                string goods_option_id = null;
                                int result = addMyBellV2GoodsOption(option_name, option_price, out goods_option_id);
                                goodsOption = result < 0 ? null : getMyBellV2GoodsOption(goods_option_id);
                            }
                            if (goodsOption == null) {
                                return null;
                            }

                            var orderGoodsOption = new QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption {
                                ORDER_NO = ORDER_NO,
                                ORDER_ITEM_ID = s_order_item_id,

                                GOODS_ID = goods.goods_id,
                                GOODS_OPTION_CATEGORY_ID = goodsOption.goods_option_category_id,
                                GOODS_OPTION_ID = goodsOption.goods_option_id,
                                GOODS_OPTION_REQUIRED = "N",
                                RELATION_CODE = String.Empty,

                                DISPLAY_ORDER = i,
                                OPTION_DISPLAY_ORDER = k,
                                NAME = option_name,
                                QUANTITY = quantity,
                                PRICE = option_price,
                                AMOUNT = amount,
                                APPLYDISCOUNT = false,
                                DISCOUNTRATE = 0,
                                DISCOUNTED_AMOUNT = amount,
                                T_GOODS_OPTION_DISPLAY_ORDER = goodsOption.display_order,
                                COOKING_STATUS = "inProcess",
                                SERVING_STATUS = "inBefore",
                                LINK_GOODS_ID = goodsOption.goods_option_goods_link_id
                            };

                            orderGoodsOptions.Add(orderGoodsOption);
                        }
                    }

                    // NAME comes from the stored goods row while PRICE and the amount fields come
                    // from the menu. The discounted amounts equal the undiscounted ones, with no
                    // discount applied. calculate(true) runs once the options list is attached.
                    QUADARIO.CydeNia.App.V2.Model.V2OrderGoods orderGoods = new QUADARIO.CydeNia.App.V2.Model.V2OrderGoods() {
                        ORDER_NO = ORDER_NO,
                        ORDER_ITEM_ID = s_order_item_id,

                        DISPLAY_ORDER = i,

                        GOODS_ID = goods.goods_id,
                        GOODS_CATEGORY_ID = goods.goods_category_id,

                        RELATION_CODE = String.Empty,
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
                        options = orderGoodsOptions,
                        CheckedChange = false
                    };
                    orderGoods.calculate(true);

                    orderGoodsList.Add(orderGoods);
                }

                return orderGoodsList;
            } catch (Exception ex) {
            }

            return null;
        }

        /// <summary>
        /// Records the received order against the POS order number and customer phone. The customer
        /// paper is preferred over the store paper, and -10 is returned when neither exists. The
        /// stored original phone is dash-stripped, and the whole order is serialized to JSON for
        /// the record. A null phone on the paper throws and yields -99.
        /// </summary>
        public Int32 insertDeliveryAppHistory(String ORDER_NO_MYBELL, String CUSTOMER_TEL_NUM, DeliveryAppOrder order) {
            try {
                DeliveryAppOrderPaper orderPaper = order.customer ?? order.store;
                if (orderPaper == null) {
                    return -10;
                }

                string orderCompany = _company.order_co_name;
                string orderNumber = orderPaper.orderNumber;
                string phone = orderPaper.phone.Replace("-", String.Empty).Trim();
                double amount = orderPaper.amount;
                string landLotAddress = orderPaper.landLotBasedAddress;
                string roadAddress = orderPaper.roadNameAddress;

                string jsonOrder = MELTETIX.ModooPos.App.common.JsonUtils.getJsonString(order);

                var testOrder = MELTETIX.ModooPos.App.common.JsonUtils.getJsonObject<DeliveryAppOrder>(jsonOrder);

                // Arguments are positional and must follow the DAO's column order noted at the end
                // of each line. Note that the original order number and the POS order number are
                // different values.
                return _dao.InsertDeliveryAppHistory(orderCompany, // ORDER_COMPANY
                                                     orderNumber, // ORDER_NO_ORIGINAL
                                                     ORDER_NO_MYBELL, // ORDER_NO_MYBELL
                                                     phone, // CUSTOMER_TEL_NUM_ORGINAL
                                                     CUSTOMER_TEL_NUM,
                                                     amount, // PAY_AMOUNT
                                                     landLotAddress, // LAND_LOT_BASED
                                                     roadAddress, // ROAD_NAME
                                                     jsonOrder); // JSON_ORDER
            } catch (Exception ex) {
            }

            return -99;
        }

        /// <summary>
        /// Returns the first history row for this company name and original order number. The
        /// remaining filter arguments are passed as -1, null or 0.
        /// </summary>
        public QUADARIO.CydeNia.App.Model.DeliveryAppHistory findDeliveryAppHistoryByOrderNumber(String ORDER_NO) {
            try {
                var deliveryAppHistories = _dao.SelectDeliveryAppHistory(-1,
                                                                         _company.order_co_name,
                                                                         ORDER_NO, null, null, 0d, null, null);
                
                if (deliveryAppHistories != null &&
                    deliveryAppHistories.Count > 0) {
                    return deliveryAppHistories.ElementAt(0);
                }
            } catch (Exception ex) {
            }

            return null;
        }

        /// <summary>
        /// Runs the same query as findDeliveryAppHistoryByOrderNumber using the paper's
        /// orderNumber. A null paper throws and yields null.
        /// </summary>
        public QUADARIO.CydeNia.App.Model.DeliveryAppHistory findDeliveryAppHistoryByOrderPaper(DeliveryAppOrderPaper orderPaper) {
            try {
                var deliveryAppHistories = _dao.SelectDeliveryAppHistory(-1,
                                                                         _company.order_co_name,
                                                                         orderPaper.orderNumber, null, null, 0d, null, null);

                if (deliveryAppHistories != null &&
                    deliveryAppHistories.Count > 0) {
                    return deliveryAppHistories.ElementAt(0);
                }
            } catch (Exception ex) {
            }
            
            return null;
        }

        #endregion        
    }
}
