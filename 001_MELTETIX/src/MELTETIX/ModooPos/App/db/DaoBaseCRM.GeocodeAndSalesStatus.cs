/*
 * Data-access methods on the CRM DAO that copy arguments into Hashtable parameter maps and run
 * named IBatisNet mapped statements, either directly through mSqlMapper or through the base-class
 * helpers UpdateData, InsertData, DeleteData and delete. They cover four areas: sales-close detail
 * rows, per-order geocode records stored as Json.NET text, add-on rows under an order detail line,
 * and sales-status queries for summaries, per-channel payments, close periods, regions and goods.
 * Most methods catch exceptions themselves and report them through MessageBox.Error or
 * ToastsManager, so callers get a status code, null or an empty object instead of an exception.
 * Integer-returning writers use 0 for success, -1 when the helper returns false, and -99 for an
 * exception. SaveOrderGeocode and SaveOrderDetailSub are built from the single-row select, insert,
 * update and delete methods defined beside them.
 */
using IBatisNet.DataMapper;
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin;
using MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo;
using System;
using System.Collections.Generic;
using System.Linq;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.SpecialDelivery;

namespace MELTETIX.ModooPos.App.db
{
    public partial class DaoBaseCRM : DaoBase
    {
        /// <summary>
        /// Flattens one TSalesCloseDetail into a parameter map and hands it to the Hashtable
        /// overload of updateSalesCloseDetail, returning that overload's bool unchanged.
        /// </summary>
        public bool updateSalesCloseDetail(TSalesCloseDetail salesCloseDetail)
        {
            // The map holds 27 entries: the three identifying columns (sales_close_date,
            // order_category, order_from) and an amount/count pair for each of the 12 sales
            // buckets. The keys are the lowercase parameter names that the mapped statement reads,
            // so renaming a key here also means renaming it in the statement.
            System.Collections.Hashtable queryhash = new System.Collections.Hashtable()
            {
                {"sales_close_date", salesCloseDetail.sales_close_date},
                {"order_category", salesCloseDetail.order_category},
                {"order_from", salesCloseDetail.order_from},
                {"sales_total_amount", salesCloseDetail.sales_total_amount},
                {"sales_total_count", salesCloseDetail.sales_total_count},
                {"sales_amount", salesCloseDetail.sales_amount},
                {"sales_count", salesCloseDetail.sales_count},
                {"sales_cancel_amount", salesCloseDetail.sales_cancel_amount},
                {"sales_cancel_count", salesCloseDetail.sales_cancel_count},
                {"sales_cash_amount", salesCloseDetail.sales_cash_amount},
                {"sales_cash_count", salesCloseDetail.sales_cash_count},
                {"sales_card_amount", salesCloseDetail.sales_card_amount},
                {"sales_card_count", salesCloseDetail.sales_card_count},
                {"sales_simple_amount", salesCloseDetail.sales_simple_amount},
                {"sales_simple_count", salesCloseDetail.sales_simple_count},
                {"sales_fintech_amount", salesCloseDetail.sales_fintech_amount},
                {"sales_fintech_count", salesCloseDetail.sales_fintech_count},
                {"sales_prepaid_amount", salesCloseDetail.sales_prepaid_amount},
                {"sales_prepaid_count", salesCloseDetail.sales_prepaid_count},
                {"sales_unpaid_amount", salesCloseDetail.sales_unpaid_amount},
                {"sales_unpaid_count", salesCloseDetail.sales_unpaid_count},
                {"sales_discount_amount", salesCloseDetail.sales_discount_amount},
                {"sales_discount_count", salesCloseDetail.sales_discount_count},
                {"sales_point_earn_amount", salesCloseDetail.sales_point_earn_amount},
                {"sales_point_earn_count", salesCloseDetail.sales_point_earn_count},
                {"sales_point_use_amount", salesCloseDetail.sales_point_use_amount},
                {"sales_point_use_count", salesCloseDetail.sales_point_use_count}
            };
            // This method has no try block, so a null salesCloseDetail throws while the map is
            // built and reaches the caller.
            return updateSalesCloseDetail(queryhash);
        }

        /// <summary>
        /// Returns every close-detail row for one close date, or null after showing a toast if the
        /// query throws. A date with no rows gives whatever empty list the mapper returns, so
        /// callers must handle both null and an empty list.
        /// </summary>
        public System.Collections.Generic.IList<TSalesCloseDetail> getSalesCloseDetailBySalesCloseDate(string sales_close_date)
        {
            try
            {
                System.Collections.Hashtable queryhash = new System.Collections.Hashtable()
                {
                    {"sales_close_date", sales_close_date}
                };
                return mSqlMapper.QueryForList<TSalesCloseDetail>("TSalesClose.getSalesCloseDetailBySalesCloseDate", queryhash);
            }
            catch (System.Exception ex)
            {
                ToastsManager.toastsError("getSalesCloseDetailBySalesCloseDate" + System.Environment.NewLine + ex.Message, 10000);
            }
            // Reached only through the catch block, because the try block always returns.
            return null;
        }

        /// <summary>
        /// Deletes close-detail rows for a date. order_category and order_from each narrow the
        /// delete only when they are non-empty, so leaving both null sends just the date to the
        /// statement.
        /// </summary>
        public bool deleteSalesCloseDetail(string sales_close_date, string order_category = null, string order_from = null)
        {
            System.Collections.Hashtable queryhash = new System.Collections.Hashtable()
            {
                {"sales_close_date", sales_close_date}
            };

            // A missing key, rather than a null value, is what tells the mapped statement to skip
            // this filter.
            if (!string.IsNullOrEmpty(order_category))
            {
                queryhash.Add("order_category", order_category);
            }

            if (!string.IsNullOrEmpty(order_from))
            {
                queryhash.Add("order_from", order_from);
            }

            // Uses the base delete helper with no local catch, so any exception it lets through
            // reaches the caller.
            return delete("TSalesClose.deleteSalesCloseDetail", queryhash);
        }

        /// <summary>
        /// Writes the order's coordinates. Null latitude or longitude values are put into the map
        /// as null rather than left out, so the statement receives both keys on every call.
        /// </summary>
        public int UpdateOrderLatitudeLongitude(string ORDER_NO, double? LATITUDE, double? LONGITUDE)
        {
            try
            {
                System.Collections.Hashtable hash = new System.Collections.Hashtable();

                hash.Add("ORDER_NO", ORDER_NO);
                hash.Add("LATITUDE", LATITUDE);
                hash.Add("LONGITUDE", LONGITUDE);

                bool success = UpdateData("Order.UpdateOrderLatitudeLongitude", hash);
                // Status codes follow the shared convention: 0 when UpdateData reports success, -1
                // when it reports failure, -99 from the catch block.
                if (success) return 0;
                return -1;
            }
            catch (System.Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] UpdateOrderLatitudeLongitude / Exception " + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// Fetches the stored geocode row for an order. It returns the first row if the query finds
        /// one, and null if there is no row or the query throws.
        /// </summary>
        public OrderGeocode SelectOrderGeocode(string ORDER_NO)
        {
            try
            {
                System.Collections.Hashtable queryhash = new System.Collections.Hashtable();
                queryhash.Add("ORDER_NO", ORDER_NO);
                var orderGeocodes = mSqlMapper.QueryForList<OrderGeocode>("OrderGeocode.SelectOrderGeocode", queryhash);
                // If several rows match, only the first is used and the rest are ignored.
                if (orderGeocodes != null && orderGeocodes.Count > 0)
                {
                    return orderGeocodes.First();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] SelectOrderGeocode / Exception " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Reads the order's geocode row and converts its GEOCODE JSON text back into a
        /// GeocodeAddress. It returns null when there is no row or when the lookup or
        /// deserialization throws.
        /// </summary>
        public GeocodeAddress SelectOrderGeocodeAddress(string ORDER_NO)
        {
            try
            {
                var orderGeocode = SelectOrderGeocode(ORDER_NO);
                if (orderGeocode != null)
                {
                    // This is the reverse of the SerializeObject call in SaveOrderGeocode, so the
                    // JSON shape depends on GeocodeAddress staying compatible with rows already
                    // stored.
                    var geocodeAddress = JsonConvert.DeserializeObject<GeocodeAddress>(orderGeocode.GEOCODE);
                    return geocodeAddress;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] SelectOrderGeocode / Exception " + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Inserts a new geocode row holding GEOCODE as raw text. The caller must already have
        /// checked that no row exists; SaveOrderGeocode does that.
        /// </summary>
        public int InsertOrderGeocode(string ORDER_NO, string GEOCODE)
        {
            try
            {
                System.Collections.Hashtable hash = new System.Collections.Hashtable();

                hash.Add("ORDER_NO", ORDER_NO);
                hash.Add("GEOCODE", GEOCODE);
                bool success = InsertData("OrderGeocode.InsertOrderGeocode", hash);
                if (success) return 0;
                return -1;
            }
            catch (System.Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] SaveDeliveryAgencyCall / Exception " + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// Replaces the GEOCODE text of an existing row. It uses the same 0 / -1 / -99 return
        /// convention as the insert.
        /// </summary>
        public int UpdateOrderGeocode(string ORDER_NO, string GEOCODE)
        {
            try
            {
                System.Collections.Hashtable hash = new System.Collections.Hashtable();

                hash.Add("ORDER_NO", ORDER_NO);
                hash.Add("GEOCODE", GEOCODE);

                bool success = UpdateData("OrderGeocode.UpdateOrderGeocode", hash);
                if (success) return 0;
                return -1;
            }
            catch (System.Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] UpdateOrderGeocode / Exception " + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// Upserts an order's geocode: it serializes the address to JSON, then inserts when
        /// SelectOrderGeocode finds nothing and updates otherwise. The returned code comes straight
        /// from whichever writer ran.
        /// </summary>
        public int SaveOrderGeocode(string ORDER_NO, GeocodeAddress geocodeAddress)
        {
            try
            {
                // Serialization happens before the lookup, so a GeocodeAddress that cannot be
                // serialized fails at this step with -99 and nothing is read or written.
                var _geocodeAddress = JsonConvert.SerializeObject(geocodeAddress);
                var orderGeocode = SelectOrderGeocode(ORDER_NO);
                // SelectOrderGeocode also returns null when its own query throws, and in that case
                // this method takes the insert path.
                if (orderGeocode == null)
                {
                    return InsertOrderGeocode(ORDER_NO, _geocodeAddress);
                }
                else
                {
                    return UpdateOrderGeocode(ORDER_NO, _geocodeAddress);
                }
            }
            catch (System.Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("[DaoBaseCRM] SaveOrderGeocode / Exception " + ex.Message);
                return -99;
            }
        }
        /// <summary>
        /// Removes the order's geocode row through DeleteData and returns 0, -1 or -99.
        /// </summary>
        public int DeleteOrderGeocode(string ORDER_NO)
        {
            try
            {
                System.Collections.Hashtable hash = new System.Collections.Hashtable();

                hash.Add("ORDER_NO", ORDER_NO);

                bool success = DeleteData("OrderGeocode.DeleteOrderGeocode", hash);
                if (success) return 0;
                return -1;
            }
            catch (System.Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] DeleteOrderGeocode / Exception " + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// Inserts one add-on row. Its key columns (ORDER_NO, GOODS_CODE, MENU_ORDER) come from the
        /// OrderDetailSub itself, not from its parent detail.
        /// </summary>
        public int InsertOrderDetailSub(OrderDetailSub orderDetailSub)
        {
            try
            {
                System.Collections.Hashtable hash = new System.Collections.Hashtable();

                hash.Add("ORDER_NO", orderDetailSub.ORDER_NO);
                hash.Add("GOODS_CODE", orderDetailSub.GOODS_CODE);
                hash.Add("RELATION_CODE", orderDetailSub.RELATION_CODE);
                hash.Add("MENU_ORDER", orderDetailSub.MENU_ORDER);
                hash.Add("NAME", orderDetailSub.NAME);
                hash.Add("QUANTITY", orderDetailSub.QUANTITY);
                hash.Add("PRICE", orderDetailSub.PRICE);
                hash.Add("AMOUNT", orderDetailSub.AMOUNT);

                // The result of Insert is not checked, so the method returns 0 whenever no
                // exception is thrown and -99 otherwise; -1 never occurs here.
                mSqlMapper.Insert("Order.InsertOrderDetailSub", hash);
            }
            catch (System.Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("[DaoBaseCRM] Manager.InsertOrderDetailSub / Exception " + ex.Message);
                return -99;
            }

            return 0;
        }

        /// <summary>
        /// Deletes add-on rows for an order. GOODS_CODE and MENU_ORDER are optional filters: an
        /// empty code, or a MENU_ORDER of -99, leaves that key out of the map, so the delete widens
        /// to every row matching the remaining keys.
        /// </summary>
        public int DeleteOrderDetailSub(string ORDER_NO, string GOODS_CODE, int MENU_ORDER)
        {
            try
            {
                System.Collections.Hashtable hash = new System.Collections.Hashtable();

                hash.Add("ORDER_NO", ORDER_NO);

                if (!string.IsNullOrEmpty(GOODS_CODE)) hash.Add("GOODS_CODE", GOODS_CODE);
                // -99 is the "no filter" value for MENU_ORDER. A detail line whose NO really is
                // -99 would therefore delete add-ons across every menu order.
                if (MENU_ORDER != -99) hash.Add("MENU_ORDER", MENU_ORDER);

                bool success = DeleteData("Order.DeleteOrderDetailSub", hash);
                if (success) return 0;
                return -1;
            }
            catch (System.Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("[DaoBaseCRM] Manager.DeleteOrderDetailSub / Exception " + ex.Message);
                return -99;
            }
        }

        // 현재 상세 주문 하나에 대한 추가메뉴만 추가, 변경.
        public int SaveOrderDetailSub(OrderDetail orderDetail)
        {
            // Replaces all add-ons of one detail line by deleting what is stored and then
            // inserting each item in ORDER_DETAIL_SUB. There is no transaction, so inserts that
            // succeed stay in place even when others fail.
            try
            {
                // -1 means no detail was supplied; nothing is deleted in that case.
                if (orderDetail == null) return -1;

                // The detail's NO is passed as MENU_ORDER, so one line's add-ons are identified by
                // order number, goods code and line number together.
                int returnValue = DeleteOrderDetailSub(orderDetail.ORDER_NO, orderDetail.GOODS_CODE, orderDetail.NO);
                // -2 means the delete failed, and the method stops before inserting anything, so
                // the old add-ons remain.
                if (returnValue < 0) return -2;

                // A null list returns 1 after the delete has already run. Passing null therefore
                // clears the line's add-ons. An empty list gives 0, because the loop does not run.
                if (orderDetail.ORDER_DETAIL_SUB == null) return 1;

                // Counts down once for each failed insert; null entries in the list are skipped
                // and are not counted.
                int executedSum = 0;
                foreach (OrderDetailSub orderDetailSub in orderDetail.ORDER_DETAIL_SUB)
                {
                    if (orderDetailSub != null)
                    {
                        returnValue = InsertOrderDetailSub(orderDetailSub);
                        if (returnValue < 0) --executedSum;
                    }
                }

                // Failures are offset by 1000 so they cannot be confused with -1, -2 or -99. For
                // example, three failed inserts give executedSum -3 and a return value of -1003.
                if (executedSum < 0) return executedSum - 1000;
            }
            catch (System.Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("[DaoBaseCRM] Manager.SaveOrderDetailSub / Exception " + ex.Message);
                return -99;
            }

            return 0;
        }

        /// <summary>
        /// Reads add-on rows using the same optional filters as DeleteOrderDetailSub (empty
        /// GOODS_CODE or MENU_ORDER -99 means no filter). It returns null if the query throws.
        /// </summary>
        public System.Collections.Generic.IList<OrderDetailSub> SelectOrderDetailSub(string ORDER_NO, string GOODS_CODE, int MENU_ORDER)
        {
            try
            {
                System.Collections.Hashtable hash = new System.Collections.Hashtable();

                hash.Add("ORDER_NO", ORDER_NO);
                if (!string.IsNullOrEmpty(GOODS_CODE)) hash.Add("GOODS_CODE", GOODS_CODE);
                if (MENU_ORDER != -99) hash.Add("MENU_ORDER", MENU_ORDER);

                System.Collections.Generic.IList<OrderDetailSub> orderDetailSubs = mSqlMapper.QueryForList<OrderDetailSub>("Order.SelectOrderDetailSub", hash);
                return orderDetailSubs;
            }
            catch (System.Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("[DaoBaseCRM] Manager.SelectOrderDetailSub / Exception " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Loads each detail line's add-ons into its ORDER_DETAIL_SUB property, working on the
        /// objects inside the list rather than replacing the list.
        /// </summary>
        public int FillOrderDetailSubs(ref System.Collections.Generic.IList<OrderDetail> orderDetails)
        {
            try
            {
                // A null list throws here, is caught, and the method returns -99. A single failed
                // lookup does not stop the loop; SelectOrderDetailSub returns null for that line
                // and the loop continues.
                foreach (OrderDetail orderDetail in orderDetails)
                {
                    if (orderDetail != null)
                    {
                        // The same key triple that SaveOrderDetailSub writes under (ORDER_NO,
                        // GOODS_CODE, NO) is used to read the rows back.
                        orderDetail.ORDER_DETAIL_SUB = SelectOrderDetailSub(orderDetail.ORDER_NO, orderDetail.GOODS_CODE, orderDetail.NO);
                    }
                }
            }
            catch (System.Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("[DaoBaseCRM] Manager.SelectOrderDetailSub / Exception " + ex.Message);
                return -99;
            }
            return 0;
        }

        /// <summary>
        /// Lists the product-code and device-ID pairs that have orders between startTime and
        /// endTime. Rows with an empty product code are folded into the local
        /// GlobalValue.ProductCode, and the result always contains at least one entry.
        /// </summary>
        internal System.Collections.Generic.List<ProductCodeDeviceID> SalesStatusEx_GetAllProductCodesAndDeviceIds(System.DateTime startTime, System.DateTime endTime)
        {
            IList<ProductCodeDeviceID> products = null;
            try
            {
                System.Collections.Hashtable qh = new System.Collections.Hashtable();
                qh.Add("START_DATE", startTime);
                qh.Add("END_DATE", endTime);
                products = mSqlMapper.QueryForList<ProductCodeDeviceID>("SalesStatusEx.GetAllProductCodesAndDeviceIds", qh);
            }
            catch 
            {
                // The exception is swallowed without its message. products stays null, so the
                // method falls through to the single-entry default below.
                ToastsManager.toastsError("[DaoBaseCRM] SalesStatusEx.GetAllProductCodesAndDeviceIds / Exception ", 10000);
            }
            if (products!=null && products.Count>0)
            {
                var lists = new System.Collections.Generic.List<ProductCodeDeviceID>();
                for (int i = 0; i < products.Count; i++)
                {
                    // Only an exact empty string counts as "empty" here; a null PRODUCT_CODE fails
                    // this test and is kept unchanged in the else branch.
                    if (products[i].PRODUCT_CODE == "")
                    {
                        Log.Error("SalesStatusEx_GetAllProductCodesAndDeviceIds : product code empty!!");
                        // Only the first empty-code row is kept, and it is rewritten in place to
                        // carry the local product code. Example: rows ("",d1), ("",d2), ("X",d3)
                        // become (local,d1), ("X",d3). The check looks only at entries already in
                        // the list, so a later row whose code is already the local one is still
                        // added.
                        if (!lists.Any(item => item.PRODUCT_CODE == GlobalValue.ProductCode))
                        {
                            products[i].PRODUCT_CODE = GlobalValue.ProductCode;
                            lists.Add(products[i]);
                        }
                    }
                    else
                    {
                        lists.Add(products[i]);
                    }
                }
                return lists;
            }
            // If there are no rows or the query failed, the result is one entry holding the local
            // product code and a default DEVICE_ID, so callers never get an empty list.
            var lists2 = new System.Collections.Generic.List<ProductCodeDeviceID>();
            var ph = new ProductCodeDeviceID();
            ph.PRODUCT_CODE = GlobalValue.ProductCode;
            lists2.Add(ph);
            return lists2;
        }

        /// <summary>
        /// Returns the single summary row for orders before payment in the period, optionally
        /// limited to one order type. It never returns null.
        /// </summary>
        internal OrderSummery SalesStatusEx_SelectBeforePaySum(DateTime startTime, DateTime endTime, string strOrderType="")
        {
            IList<OrderSummery> Summerys = null;
            try
            {
                System.Collections.Hashtable qh = new System.Collections.Hashtable();
                qh.Add("START_DATE", startTime);
                qh.Add("END_DATE", endTime);
                // Only the exact empty string skips the filter. A null strOrderType is not equal
                // to "", so it is added as a null ORDER_TYPE value.
                if (strOrderType != "")
                {
                    qh.Add("ORDER_TYPE", strOrderType);
                }                
                Summerys = mSqlMapper.QueryForList<OrderSummery>("SalesStatusEx.SelectBeforePaySum", qh);
            }
            catch (System.Exception)
            {
                ToastsManager.toastsError("[DaoBaseCRM] SalesStatusEx.SelectBeforePaySum / Exception ", 10000);
            }
            // Zero rows, more than one row, or a failed query all produce a new empty
            // OrderSummery, so callers cannot tell "no data" apart from "error".
            if (Summerys != null && Summerys.Count==1)
            {
                return Summerys[0];
            }
            return new OrderSummery();
        }

        /// <summary>
        /// 조회기간 동안 발생한 한 건 이상의 주문
        /// </summary>
        internal OrderSummery SalesStatusEx_SelectAllOrderSummery(DateTime startTime, DateTime endTime)
        {
            // Uses the same single-row-or-empty-object pattern as
            // SalesStatusEx_SelectBeforePaySum, but with no order-type filter.
            IList<OrderSummery> Summerys = null;
            try
            {
                System.Collections.Hashtable qh = new System.Collections.Hashtable();
                qh.Add("START_DATE", startTime);
                qh.Add("END_DATE", endTime);
                Summerys = mSqlMapper.QueryForList<OrderSummery>("SalesStatusEx.SelectAllOrderSummery", qh);
            }
            catch (System.Exception)
            {
                ToastsManager.toastsError("[DaoBaseCRM] SalesStatusEx.SelectAllOrderSummery / Exception ", 10000);
            }
            if (Summerys != null && Summerys.Count == 1)
            {
                return Summerys[0];
            }
            return new OrderSummery();
        }

        /// <summary>
        /// Returns payment totals for one product-code and device-ID pair over the period,
        /// optionally limited to one order channel, wrapped in an OrderChannelSummary. It never
        /// returns null.
        /// </summary>
        internal OrderChannelSummary SalesStatusEx_SelectPaymentSum(ProductCodeDeviceID pcdi, DateTime startTime, DateTime endTime, string sOrderFrom = "")
        {
            IList<OrderPayment> Payments = null;
            try
            {
                System.Collections.Hashtable qh = new System.Collections.Hashtable();
                // A null pcdi throws here inside the try, so the caller gets an empty summary and
                // a toast rather than an exception.
                qh.Add("PRODUCT_CODE", pcdi.PRODUCT_CODE);
                qh.Add("DEVICE_ID", pcdi.DEVICE_ID);
                qh.Add("START_DATE", startTime);
                qh.Add("END_DATE", endTime);
                // Each recognised channel name, matched without regard to case after ToUpper, adds
                // an ORDER_TYPE value plus a marker key named after the channel. Unrecognised
                // names add nothing, so they give the same result as no channel filter.
                if (!string.IsNullOrEmpty(sOrderFrom))
                {
                    switch (sOrderFrom.ToUpper())
                    {
                        case "BAEMIN":
                            {
                                // Delivery channels set ORDER_TYPE to "D". The marker's value is
                                // the matching order manager's NAME or a fixed string, and for TEL
                                // and DETC it is empty, which leaves the key present with no text.
                                qh.Add("ORDER_TYPE", "D");
                                qh.Add("BAEMIN", BaeminOrderManager.NAME);
                            }
                            break;
                        case "YOGIYO":
                            {
                                qh.Add("ORDER_TYPE", "D");
                                qh.Add("YOGIYO", YogiyoOrderManager.NAME);
                            }
                            break;
                        case "WMPO":
                            {
                                qh.Add("ORDER_TYPE", "D");
                                qh.Add("WMPO", "위메프오");
                            }
                            break;
                        case "COUPANG":
                            {
                                qh.Add("ORDER_TYPE", "D");
                                qh.Add("COUPANG", CoupangEatsOrderManager.NAME);
                            }
                            break;
                        case "SPECIALD":
                            {
                                qh.Add("ORDER_TYPE", "D");
                                qh.Add("SPECIALD", SpecialDeliveryOrderManager.NAME);
                            }
                            break;
                        case "DDANGYO":
                            {
                                qh.Add("ORDER_TYPE", "D");
                                qh.Add("DDANGYO", DdangyoOrderManager.NAME);
                            }
                            break;
                        case "FOODNET24":
                            {
                                qh.Add("ORDER_TYPE", "D");
                                qh.Add("FOODNET24", "동네가게");
                            }
                            break;
                        case "TEL":
                            {
                                qh.Add("ORDER_TYPE", "D");
                                qh.Add("TEL", "");
                            }
                            break;
                        case "DETC":
                            {
                                qh.Add("ORDER_TYPE", "D");
                                qh.Add("DETC", "");
                            }
                            break;
                        case "MAIN_POS":
                            {
                                qh.Add("ORDER_TYPE", "S");
                                // The key is the local product code itself rather than a fixed
                                // name, so the mapped statement has to test for that key
                                // dynamically.
                                qh.Add(GlobalValue.ProductCode, GlobalValue.ProductCode);
                            }
                            break;
                        case "ORDER_POS":
                            {
                                qh.Add("ORDER_TYPE", "S");
                                qh.Add("order_pos", "order_pos");
                            }
                            break;
                        case "ORDER_TAB":
                            {
                                qh.Add("ORDER_TYPE", "S");
                                qh.Add("order_tab", "order_tab");
                            }
                            break;
                        case "ORDER_KIOSK":
                            {
                                // ORDER_KIOSK is the only channel here that uses order type "K";
                                // the POS and tablet channels use "S".
                                qh.Add("ORDER_TYPE", "K");
                                qh.Add("order_kiosk", "order_kiosk");
                            }
                            break;
                        default: break;
                    }
                }
                Payments = mSqlMapper.QueryForList<OrderPayment>("SalesStatusEx.SelectPaymentSum", qh);
            }
            catch (System.Exception)
            {
                ToastsManager.toastsError("[DaoBaseCRM] SalesStatusEx.SelectPaymentSum / Exception ", 10000);
            }
            // Any non-null list, including an empty one, goes through the list constructor. Only a
            // failed query falls back to the parameterless constructor.
            if (Payments != null)
            {
                return new OrderChannelSummary(Payments.ToList());
            }
            return new OrderChannelSummary();
        }

        /// <summary>
        /// Finds the sales-close record that applies to orderDateTime. It returns the first
        /// matching row, or null when there is none or the query throws.
        /// </summary>
        public SalesClose SalesStatusEx_SelectSaleCloseFromTime(DateTime orderDateTime)
        {
            try
            {
                System.Collections.Hashtable qh = new System.Collections.Hashtable();
                qh.Add("ORDER_DATE", orderDateTime);

                System.Collections.Generic.IList<SalesClose> s = mSqlMapper.QueryForList<SalesClose>("SalesStatusEx.SelectSaleCloseFromTime", qh);
                if (s == null || s.Count < 1)
                {
                    return null;
                }
                else
                {
                    return s[0];
                }
            }
            catch (System.Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("[DaoBaseCRM] SalesStatusEx.SelectSaleCloseFromTime / Exception " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Same lookup pattern as SalesStatusEx_SelectSaleCloseFromTime, but it runs the separate
        /// _Before mapped statement for the same time.
        /// </summary>
        public SalesClose SalesStatusEx_SelectSaleCloseFromTime_Before(DateTime orderDateTime)
        {
            try
            {
                System.Collections.Hashtable qh = new System.Collections.Hashtable();
                qh.Add("ORDER_DATE", orderDateTime);

                System.Collections.Generic.IList<SalesClose> s = mSqlMapper.QueryForList<SalesClose>("SalesStatusEx.SelectSaleCloseFromTime_Before", qh);
                if (s == null || s.Count < 1)
                {
                    return null;
                }
                else
                {
                    return s[0];
                }
            }
            catch (System.Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("[DaoBaseCRM] SalesStatusEx.SelectSaleCloseFromTime_Before / Exception " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns per-region sales for the period. Unlike the summary methods, this one passes
        /// null to the caller when the query throws.
        /// </summary>
        internal IList<SalesRegion> SalesStatusEx_SelectSalesRegion(DateTime sTime, DateTime eTime)
        {
            IList<SalesRegion> salesRegionList = null;
            try
            {
                System.Collections.Hashtable qh = new System.Collections.Hashtable();
                qh.Add("START_DATE", sTime);
                qh.Add("END_DATE", eTime);
                salesRegionList = mSqlMapper.QueryForList<SalesRegion>("SalesStatusEx.SelectSalesRegion", qh);
            }
            catch (System.Exception)
            {
                ToastsManager.toastsError("[DaoBaseCRM] SalesStatusEx.SelectSalesRegion / Exception ", 10000);
            }
            return salesRegionList;
        }

        /// <summary>
        /// Lists the ordered goods for a sales-close period. The list runs from the end backwards:
        /// element 0 is the end time and element 1, if present, is the start time.
        /// </summary>
        public System.Collections.Generic.IList<OrderGood> SalesStatusEx_SelectSalesCloseOrderGoods(System.Collections.Generic.List<System.DateTime> duration)
        {
            // A null list returns null without running any query.
            if (duration == null) return null;

            System.Collections.Generic.IList<OrderGood> orderGoodsList = null;

            try
            {
                System.Collections.Hashtable queryhash = new System.Collections.Hashtable();
                // Only counts of 1 and 2 run the query. An empty list, or one with three or more
                // times, returns null.
                switch (duration.Count)
                {
                    case 2: // 시작,끝 시간 모두 있음.
                        {
                            // The start comes from index 1 and the end from index 0. Both are sent
                            // as "yyyy-MM-dd HH:mm:ss" strings rather than DateTime values.
                            queryhash.Add("DT_START", duration[1].ToString("yyyy-MM-dd HH:mm:ss"));
                            queryhash.Add("DT_END", duration[0].ToString("yyyy-MM-dd HH:mm:ss"));
                            orderGoodsList = mSqlMapper.QueryForList<OrderGood>("SalesStatusEx.SelectSalesCloseOrderGoodsEx", queryhash);
                        }
                        break;
                    // With a single time only DT_END is set, so the statement receives no lower
                    // bound.
                    case 1: // 끝 시간만 있음.
                        {
                            queryhash.Add("DT_END", duration[0].ToString("yyyy-MM-dd HH:mm:ss"));
                            orderGoodsList = mSqlMapper.QueryForList<OrderGood>("SalesStatusEx.SelectSalesCloseOrderGoodsEx", queryhash);
                        }
                        break;
                    default: break;
                }
            }
            catch (System.Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("[DaoBaseCRM] SalesStatusEx_SelectSalesCloseOrderGoods / Exception " + ex.Message);
            }
            return orderGoodsList;
        }

        /// <summary>
        /// Returns one summary row for the period, optionally filtered by payment method, order
        /// type and order channel. It returns an empty OrderSummery when there is not exactly one
        /// row or the query fails.
        /// </summary>
        internal OrderSummery SalesStatusEx_SelectStatSummary(System.DateTime startDT, System.DateTime endDT, string sPayMethod = "", string sOrderType = "", string sOrderFrom = "")
        {
            IList<OrderSummery> orderSummarys = null;
            try
            {
                System.Collections.Hashtable qh = new System.Collections.Hashtable();
                qh.Add("START_DATE", startDT);
                qh.Add("END_DATE", endDT);
                // Each recognised payment code adds a key with the same letter. Unrecognised codes
                // add nothing, and the statement is expected to test only whether the key is
                // present.
                if (!string.IsNullOrEmpty(sPayMethod))
                {
                    switch (sPayMethod.ToUpper())
                    {
                        // "C" is the only code whose value is lowercase; only the key matches the
                        // other cases' pattern.
                        case "C":
                            qh.Add("C", "c");
                            break;
                        case "S":
                            qh.Add("S", "S");
                            break;
                        case "P":
                            qh.Add("P", "P");
                            break;
                        case "N":
                            qh.Add("N", "N");
                            break;
                        case "M":
                            qh.Add("M", "M");
                            break;
                        case "F":
                            qh.Add("F", "F");
                            break;
                        case "I":
                            qh.Add("I", "I");
                            break;
                        default: break;
                    }
                }
                // Callers must not combine sOrderType with a channel that also adds ORDER_TYPE
                // below. The second Add throws on the duplicate key, and the method then returns
                // an empty summary after a toast.
                if (!string.IsNullOrEmpty(sOrderType))
                {
                    qh.Add("ORDER_TYPE", sOrderType);
                }
                // Same channel mapping as SalesStatusEx_SelectPaymentSum with two differences:
                // FOODNET24 and the POS and kiosk channels are absent, and SHOP adds order type
                // "S" with an empty marker.
                if (!string.IsNullOrEmpty(sOrderFrom))
                {
                    switch (sOrderFrom.ToUpper())
                    {
                        case "BAEMIN":
                            {
                                qh.Add("ORDER_TYPE", "D");
                                qh.Add("BAEMIN", BaeminOrderManager.NAME);
                            }
                            break;
                        case "YOGIYO":
                            {
                                qh.Add("ORDER_TYPE", "D");
                                qh.Add("YOGIYO", YogiyoOrderManager.NAME);
                            }
                            break;
                        case "WMPO":
                            {
                                qh.Add("ORDER_TYPE", "D");
                                qh.Add("WMPO", "위메프오");
                            }
                            break;
                        case "COUPANG":
                            {
                                qh.Add("ORDER_TYPE", "D");
                                qh.Add("COUPANG", CoupangEatsOrderManager.NAME);
                            }
                            break;
                        case "SPECIALD":
                            {
                                qh.Add("ORDER_TYPE", "D");
                                qh.Add("SPECIALD", SpecialDeliveryOrderManager.NAME);
                            }
                            break;
                        case "DDANGYO":
                            {
                                qh.Add("ORDER_TYPE", "D");
                                qh.Add("DDANGYO", DdangyoOrderManager.NAME);
                            }
                            break;
                        case "TEL":
                            {
                                qh.Add("ORDER_TYPE", "D");
                                qh.Add("TEL", "");
                            }
                            break;
                        case "DETC":
                            {
                                qh.Add("ORDER_TYPE", "D");
                                qh.Add("DETC", "");
                            }
                            break;
                        case "SHOP":
                            {
                                qh.Add("ORDER_TYPE", "S");
                                qh.Add("SHOP", "");
                            }
                            break;
                        default: break;
                    }
                }

                // Every filter is passed only as the presence or absence of keys, so the mapped
                // statement decides how each one applies.
                orderSummarys = mSqlMapper.QueryForList<OrderSummery>("SalesStatusEx.SelectStatSummary", qh);
            }
            catch (System.Exception)
            {
                ToastsManager.toastsError("[DaoBaseCRM] SalesStatusEx.SelectStatSummary / Exception ", 10000);
            }
            if (orderSummarys != null && orderSummarys.Count == 1)
            {
                return orderSummarys[0];
            }
            return new OrderSummery();
        }

        /// <summary>
        /// Runs any SalesCloseEx-returning mapped statement named by the caller, using the caller's
        /// own parameter map.
        /// </summary>
        internal SalesCloseEx SalesStatusEx_Select_CloseEx(string strQuaryName, System.Collections.Hashtable ht)
        {
            // An empty statement name returns null; this is the only way the method returns null.
            if (strQuaryName == "")
                return null;
            SalesCloseEx sewalesClose = null;
            try
            {
                sewalesClose = mSqlMapper.QueryForObject<SalesCloseEx>(strQuaryName, ht);
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error($"[SalesStatusEx_Select_CloseEx] {strQuaryName} / Exception : {ex.Message}");
            }
            // No row, or a query that threw, both give a new SalesCloseEx, so callers cannot tell
            // an error apart from an empty period.
            if (sewalesClose == null)
                sewalesClose = new SalesCloseEx();

            return sewalesClose;
        }

        /// <summary>
        /// Returns the PACKAGE_SUM value from the single row of the incomplete-delivery package
        /// query, and 0 whenever that value cannot be read.
        /// </summary>
        public int Select_InComplete_DeliveryOrderPackageSum(DateTime startTime, DateTime endTime)
        {
            int nCount = 0;
            IList<System.Collections.Hashtable> package = null;
            try
            {
                System.Collections.Hashtable _queryhash = new System.Collections.Hashtable();
                _queryhash.Add("START_DATE", startTime);
                _queryhash.Add("END_DATE", endTime);
                package = mSqlMapper.QueryForList<System.Collections.Hashtable>("SalesStatusEx.Select_InComplete_DeliveryOrderPackageSum", _queryhash);
                // Zero rows or more than one row leave nCount at 0.
                if (package != null && package.Count == 1)
                {
                    System.Collections.Hashtable row = package[0];
                    if (row["PACKAGE_SUM"] != null)
                    {
                        // The column is converted through its string form, so a text like "12"
                        // becomes 12. A value that int.Parse rejects throws, is caught, and leaves
                        // the result at 0.
                        nCount = int.Parse(row["PACKAGE_SUM"].ToString());
                    }
                }
            }
            catch (System.Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("[DaoBaseCRM] SalesStatusEx.Select_InComplete_DeliveryOrderPackageSum / Exception " + ex.Message);
            }
            return nCount;
        }

    }
}
