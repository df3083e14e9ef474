/*
 * Static helpers for the POS order flow. They look up orders through DaoBaseCRM and fill in their
 * goods, turn orders or call records into the number-display list used for order-status texting,
 * and copy or modify orders. Copies and modifications write the order header first, then the goods
 * rows, then the goods history. Placed, updated and completed orders are pushed to the order
 * servers on background tasks. Status checks compare ORDER_STATUS against the Common constants and
 * treat a null or empty status as matching nothing. Most methods catch their own exceptions and
 * log or toast them, then report failure through null, false or negative codes instead of
 * throwing, so callers must check what comes back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.order;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.ui.popup.order;
using MELTETIX.ModooPos.App.ui.popup.payment;
using MELTETIX.ModooPos.App.ui.popup.print;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.common
{
    public partial class OrderUtils
    {
		#region convertToOrderNumbersrData
		// OrderData To NumberOrderData
		public static List<NumberOrderData> convertToOrderNumbersrData( IList<Order> orders )
		{
			// Builds the number-display list from orders. The list is created before the try and
			// returned after the catch, so a null or empty input gives an empty list and an
			// exception part-way gives the entries added so far, never null.
			List<NumberOrderData> numberOrderDatas = new List<NumberOrderData>( );
			try
			{
				if ( orders?.Count > 0 )
				{
					foreach ( Order order in orders )
					{
                        // Pure delivery orders are left out unless call texting for delivery is
                        // enabled in Settings; every other order goes on to the status check.
                        if( isPureDeliveryOrder( order ) == false || Settings.UseCallTextingDelivery)
                        {
                            // Only orders whose status is non-empty and is neither
                            // Common.ORDER_STATUS_F nor ORDER_STATUS_C are listed.
                            if ( isInProcessingOrder( order )) // 진행중인 주문
                            {
                                // The display state is inServing when the cooking status counts as
                                // complete, otherwise inPreparing; getOrderNumberStatus then
                                // derives the order, cooking and serving status strings from that
                                // state and the order.
                                getOrderNumberStatus( isStatusInComplete( order.COOKING_STATUS ) ? "inServing" : "inPreparing", order, 
                                    out string order_status, out string cooking_status, out string serving_status );

                                // order_id takes ORDER_NO_SUB when it is set and falls back to
                                // ORDER_NO; a missing UPDATE_DATE becomes an empty string, while
                                // ORDER_DATE is formatted as yyyy-MM-dd HH:mm:ss.
                                numberOrderDatas.Add( new NumberOrderData {
    								order_id = string.IsNullOrEmpty( order.ORDER_NO_SUB ) ? order.ORDER_NO : order.ORDER_NO_SUB,
    								order_no = order.ORDER_NO,
                                    order_waiting_no = order.ORDER_WAITING_NO,
                                    order_datetime = order.ORDER_DATE.ToString( "yyyy-MM-dd HH:mm:ss" ),
                                    update_datetime = order.UPDATE_DATE?.ToString( "yyyy-MM-dd HH:mm:ss" ) ?? string.Empty,
									order_status = order_status,
                                    cooking_status = cooking_status,
                                    serving_status = serving_status
    							} );
                            }
                        }
                    }
				}
			}
			catch ( Exception ex )
			{
				Log.Error( ex );
			}

			return numberOrderDatas;
		}

        // TDidCall To NumberOrderData
        public static List<NumberOrderData> convertToOrderNumbersrData( List<TDidCall> didCalls )
        {
            // Copies each call record field for field with no filtering, formatting both
            // timestamps in the same yyyy-MM-dd HH:mm:ss form as the order overload; a null or
            // empty input gives an empty list.
            List<NumberOrderData> numberOrderDatas = new List<NumberOrderData>( );
            try
            {
                if ( didCalls?.Count > 0 )
                {
                    foreach ( TDidCall didCall in didCalls )
                    {
                        numberOrderDatas.Add( new NumberOrderData {
                            order_id = didCall.order_id,
                            order_no = didCall.order_no,
                            order_waiting_no = didCall.order_waiting_no,
                            order_datetime = didCall.order_datetime.ToString( "yyyy-MM-dd HH:mm:ss" ),
                            update_datetime = didCall.update_datetime.ToString( "yyyy-MM-dd HH:mm:ss" ),
                            order_status = didCall.order_status,
                            cooking_status = didCall.cooking_status,
                            serving_status = didCall.serving_status
                        } );
                    }
                }
            }
            catch ( Exception ex )
            {
                Log.Error( ex );
            }

            return numberOrderDatas;
        }
        #endregion

        public static Order getProcessingShopOrder( DaoBaseCRM dao, string table_id, string SALES_DATE )
        {
            try
            {
                // Looks for the table's last order with the final argument S first and tries D
                // only when nothing is found, so an S match wins even if a D order also exists;
                // null comes back when neither matches or the query throws.
                Order order = dao.SelectLastOrderData( table_id, "S", SALES_DATE, false, "S" );
                if( order == null )
                    order = dao.SelectLastOrderData( table_id, "S", SALES_DATE, false, "D" );

                return order;
            }
            catch ( Exception ex )
            {
                Log.Error( ex );
            }

            return null;
        }

        public static Order getProcessingShopOrderWithOrderList( DaoBaseCRM dao, string table_id, string SALES_DATE )
        {
            try
            {
                // Reuses the S-then-D lookup, then loads the order's details into it through the
                // ref argument; a missing order or any exception gives null.
                Order order = getProcessingShopOrder( dao, table_id, SALES_DATE );
                if ( order != null )
                {
                    OrderManager.GetOrderDetails(dao, ref order);
                    return order;
                }
            }
            catch ( Exception ex )
            {
                Log.Error( ex );
            }

            return null;
        }

        public static Order getOrder( DaoBaseCRM dao, string ORDER_NO )
        {
            try
            {
                // Finds the order by its order number and fills in its details; null means either
                // not found or an error, and the caller cannot tell which.
                var order = dao.SelectOrderByOrderID( ORDER_NO );
                if ( order != null )
                {
                    OrderManager.GetOrderDetails( dao, ref order );
                    return order;
                }
            }
            catch ( Exception ex )
            {
                Log.Error( ex );
            }

            return null;
        }

        public static Order getOrderByOrderUUID( DaoBaseCRM dao, string ORDER_UUID )
        {
            try
            {
                // Same lookup-then-details pattern, but the query is keyed by ORDER_UUID through a
                // one-entry Hashtable filter.
                var order = dao.getOrder( new Hashtable {
                    { "ORDER_UUID", ORDER_UUID }
                } );

                if( order != null )
                {
                    OrderManager.GetOrderDetails( dao, ref order );
                    return order;
                }
            }
            catch ( Exception ex )
            {
                Log.Error( ex );
            }

            return null;
        }

        public static Order getOrderByOrderNO_SUB( DaoBaseCRM dao, string ORDER_NO_SUB )
        {
            try
            {
                // Keyed by ORDER_NO_SUB instead; otherwise it behaves like getOrderByOrderUUID.
                var order = dao.getOrder( new Hashtable {
                    { "ORDER_NO_SUB", ORDER_NO_SUB }
                } );

                if ( order != null )
                {
                    OrderManager.GetOrderDetails( dao, ref order );
                    return order;
                }
            }
            catch ( Exception ex )
            {
                Log.Error( ex );
            }

            return null;
        }
 
        #region orderModify

        // 주문상품 옵션 선택 확인
        public static bool validationOrderGoods<T>( V2OrderGoods orderGoods, List<T> goodsOptionCategories, out string message)
        {
			// Returns true when no option category breaks its limits; otherwise message holds the
			// error text, or the exception message if checking throws. A null orderGoods skips
			// everything and returns false with an empty message.
			int error;
			string errorMessage;
			message = string.Empty;

            try
            {
                if ( orderGoods != null )
                {
                    // A null category list fails this comparison too, but then has nothing to check
                    // below, so it ends up true as well.
                    if ( goodsOptionCategories?.Count < 1 )
                    {
                        return true;
                    }

                    error = 0;
                    errorMessage = string.Empty;

                    goodsOptionCategories?.ForEach( c =>
                    {
                        if ( c is TGoodsOptionCategory goodsOptionCategory )
                        {
                            // Only TGoodsOptionCategory items are checked, other element types are
                            // skipped. The count is the number of selected options whose category
                            // id matches, or 0 when the goods have no options.
                            bool required = StringUtils.isUse( goodsOptionCategory.goods_option_category_required );
                            int maxChoice = goodsOptionCategory.goods_option_category_max_choice;
                            int count = orderGoods.options?.Where( i => i.GOODS_OPTION_CATEGORY_ID.Equals( goodsOptionCategory.goods_option_category_id ) )?.ToList()?.Count ?? 0;

                            // Example: with maxChoice 2 and three chosen options, count 3 exceeds
                            // 2 and sets error -1. A maxChoice of 0 turns the upper limit off.
                            if ( maxChoice > 0 && count > maxChoice )
                            {
                                error = -1;
                                errorMessage = string.Format( "'{0}' 옵션은 최대 {1}개 선택할 수 있습니다.",
                                    goodsOptionCategory.goods_option_category_name, maxChoice );

                                // This return only leaves the lambda for the current category and
                                // ForEach carries on. When several categories fail, message ends
                                // up describing the last failing one, while error stays negative
                                // either way.
                                return;
                            }
                            else if ( required && count < maxChoice )
                            {
                                // A required category needs at least maxChoice picks: maxChoice 2
                                // with one pick sets -2. A required category with maxChoice 0
                                // never fails here because count cannot go below 0.
                                error = -2;
                                errorMessage = string.Format( "'{0}' 옵션은 {1}개를 필수로 선택해야합니다.",
                                    goodsOptionCategory.goods_option_category_name, maxChoice );

                                return;
                            }
                        }
                    } );

                    message = errorMessage;

                    // Zero means no category failed; -1 and -2 both give false.
                    return error >= 0;
                }
            }
            catch ( Exception ex )
            {
                message = ex.Message;
            }

            // Reached when orderGoods is null or when checking threw.
            return false;
        }

        // 주문 복사
        public static Order copyOrder( Order orderOrignal, DaoBaseCRM dao )
		{
            // Creates a paused copy of orderOrignal under a fresh UUID and order number, then
            // saves the header, the goods and the goods history in that order. A failing step
            // shows a toast and returns null; rows already written by earlier steps are not
            // removed here.
            try
            {
                Order order = new Order( orderOrignal );

                // The UUID is 21 characters drawn from a 64-symbol alphabet made of '_', '-',
                // digits and ASCII letters.
                order.ORDER_UUID = Nanoid.Nanoid.Generate( "_-0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ", 21 );
                // The new number is generated for the copy's order type before anything is saved,
                // because the goods below are stamped with it.
                order.ORDER_NO = generateOrderNo( dao, order.ORDER_TYPE );
                order.ORDER_STATUS = model.Common.ORDER_STATUS_S; // 일시 정지 상태로 복사한다.

                // The goods are reloaded from the database only when the copied list is null or
                // empty.
                if( !( order.OrderGoodsList?.Count > 0 ) )
                    order.OrderGoodsList = dao.V2SelectOrderGoods( orderOrignal.ORDER_NO )?.ToList( );

                if( !( order.OrderGoodsList?.Count > 0 ) )
                {
                    ToastsManager.toastsError( "복사할 주문의 주문 상품을 확인할 수 없습니다.", 10000 );
                    return null;
                }

				// 주문 배달 정보 및 결제 정보를 저장한다.
				if( !dao.SaveOrderInfor(ref order, false) )
				{
                    ToastsManager.toastsError( "주문을 복사할 수 없습니다.", 10000 );
                    return null;
				}

				foreach( V2OrderGoods orderGoods in order.OrderGoodsList )
				{
					if( orderGoods != null )
					{
                        // Each goods row is re-pointed to the copy's ORDER_NO before saving, and
                        // null entries are skipped. Option rows are not re-pointed in this
                        // overload.
                        orderGoods.ORDER_NO = order.ORDER_NO;
                        var returnVal = dao.V2SaveOrderGoods( orderGoods );
						if( returnVal < 0 )
						{
							ToastsManager.toastsError( string.Format( "주문 상품 {0}-({1})을 저장 할 수 없습니다.({2})",
    								orderGoods.DISPLAY_ORDER, orderGoods.NAME, returnVal ), 10000 );
                            return null;
						}
					}
				}

				foreach( V2OrderGoods orderGoods in order.OrderGoodsList )
				{
					if( order != null )
					{
						// History rows use modify number 1 for the copy and are written only after
						// every goods row saved successfully.
						var returnVal = dao.V2InsertOrderGoodsHistory( orderGoods, 1 );
						if( returnVal < 0 )
						{
							ToastsManager.toastsError( string.Format( "주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})",
                                orderGoods.DISPLAY_ORDER, orderGoods.NAME, returnVal ), 10000 );

                            return null;
						}
					}
				}

                // 결제수단 매칭 출력
                if( PrinterMgr.Print_Check_PayMethod( order ) )
                {
                    // Printing happens only when Print_Check_PayMethod accepts the order, and only
                    // after all saves above succeeded.
                    CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(
                            EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_APPROVAL, order.ORDER_UUID, order.ORDER_NO
                            , null, -1, true );
                }

                return order;
            }
            catch ( Exception ex)
            {
                // Exceptions are logged under the OrderUtils tag and shown as a toast, then the
                // method returns null like the other failure paths.
                Log.Error("OrderUtils", ex );
                ToastsManager.toastsError( ex.Message, 10000 );
            }

            return null;
        }

        // 주문 복사
        public static Order copyOrder( DaoBaseCRM dao, Order orderOrignal, string salesDate, string orderStatus, string paymentStatus, string orderActionMode, bool print )
		{
            // Same save sequence as the other copyOrder, with these differences. The caller sets
            // the sales date, order status, payment status and action mode. The source number is
            // kept in ORDER_NO_ORIGNAL. Option rows are re-pointed as well, and printing is
            // optional.
            try
            {
                Order order = new Order( orderOrignal );
                order.ORDER_NO_ORIGNAL = orderOrignal.ORDER_NO;
                order.SALES_DATE = salesDate;
                order.ORDER_STATUS = orderStatus;
                order.PAYMENT_STATUS = paymentStatus;
                order.ORDER_UUID = Nanoid.Nanoid.Generate( "_-0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ", 21 );
                order.ORDER_NO = generateOrderNo( dao, order.ORDER_TYPE );
                order.ORDER_ACTION_MODE = orderActionMode;

                if( !( order.OrderGoodsList?.Count > 0 ) )
                    order.OrderGoodsList = dao.V2SelectOrderGoods( orderOrignal.ORDER_NO )?.ToList( );

                if( !( order.OrderGoodsList?.Count > 0 ) )
                {
                    ToastsManager.toastsError( "복사할 주문의 주문 상품을 확인할 수 없습니다.", 10000 );
                    return null;
                }

				// 주문 배달 정보 및 결제 정보를 저장한다.
				if( !dao.SaveOrderInfor(ref order, false) )
				{
                    ToastsManager.toastsError( "주문을 복사할 수 없습니다.", 10000 );
                    return null;
				}

				foreach( V2OrderGoods orderGoods in order.OrderGoodsList )
				{
					if( orderGoods != null )
					{
                        orderGoods.ORDER_NO = order.ORDER_NO;
                        // 옵션 정보 업데이트
                        orderGoods.options?.ForEach( o => o.ORDER_NO = order.ORDER_NO );

                        var returnVal = dao.V2SaveOrderGoods( orderGoods );
						if( returnVal < 0 )
						{
							ToastsManager.toastsError( string.Format( "주문 상품 {0}-({1})을 저장 할 수 없습니다.({2})",
    								orderGoods.DISPLAY_ORDER, orderGoods.NAME, returnVal ), 10000 );
                            return null;
						}
					}
				}

				foreach( V2OrderGoods orderGoods in order.OrderGoodsList )
				{
					if( order != null )
					{
						var returnVal = dao.V2InsertOrderGoodsHistory( orderGoods, 1 );
						if( returnVal < 0 )
						{
							ToastsManager.toastsError( string.Format( "주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})",
                                orderGoods.DISPLAY_ORDER, orderGoods.NAME, returnVal ), 10000 );

                            return null;
						}
					}
				}

                // With print false the copy is saved without any printout, even when the pay
                // method would allow one.
                if( print )
                {
                    // 결제수단 매칭 출력
                    if( PrinterMgr.Print_Check_PayMethod( order ) )
                    {
                        CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_APPROVAL, order.ORDER_UUID, order.ORDER_NO, null, -1, true);
                    }
                }

                return order;
            }
            catch ( Exception ex)
            {
                Log.Error("OrderUtils", ex );
                ToastsManager.toastsError( ex.Message, 10000 );
            }

            return null;
        }

        // 나누기 상품 제거
        public static int removeOrderGoods( ref Order order, List<PaymentSplitMenuData> removeOrderGoods, out List<V2OrderGoods> removedOrderGoods )
        {
            // Removes the goods whose item ids match the split entries, recalculates the order and
            // hands back the removed rows with negated quantities. It returns the number of
            // removed rows. It returns 0 with removedOrderGoods null when the order has no goods
            // or the split list is empty, and -99 on an exception, including a null order.
            removedOrderGoods = null;

            try
            {
                if ( order.OrderGoodsList?.Count > 0 )
                {
                    if( removeOrderGoods?.Count > 0 )
                    {
                        removedOrderGoods = new List<V2OrderGoods>();
                        foreach ( PaymentSplitMenuData split in removeOrderGoods)
                        {
                            foreach ( var og in order.OrderGoodsList )
                            {
                                // String.Compare returning 0 means a culture-aware, case-sensitive
                                // exact match; two null ids also compare equal.
                                if ( String.Compare( og.ORDER_ITEM_ID, split.m_OrderItemId ) == 0)
                                {
                                    removedOrderGoods.Add( og );
                                }
                            }
                        }

                        // Matches are collected first and removed afterwards, because removing
                        // from OrderGoodsList while enumerating it would throw.
                        foreach ( var og in removedOrderGoods )
                        {
                            order.OrderGoodsList.Remove( og );
                        }

                        // Totals are recalculated after removal and before the quantities are
                        // negated, so the negation does not affect the remaining order.
                        order.Recalc( );

                        // Example: a removed row with QUANTITY 2 leaves with QUANTITY -2.
                        removedOrderGoods?.ForEach( o => o.QUANTITY = 0 - o.QUANTITY );

                        return removedOrderGoods.Count;
                    }
                }
            }
            catch ( Exception ex )
            {
                Log.Error( ex );
                return -99;
            }

            return 0;
        }

        public static int saveModifedOrder( DaoBaseCRM dao, Order order, List<V2OrderGoods> modifiedV2OrderGoodsList, out string message )
        {
            // Return codes: 0 success, -1 header save failed, -11 resetting the stored goods
            // failed, -12 saving the goods failed, -13 a history row failed, -99 exception.
            // message is filled only for -11 to -13.
            message = string.Empty;

			try
			{
                if( dao.SaveOrderInfor(ref order, true))
                {
                    // 기존 상품정보 삭제
                    var returnVal = dao.V2ResetOrderDetailByOrderNo( order.ORDER_NO );
                    if ( returnVal < 0 )
                    {
                        message = "기존 주문 정보를 제거 할 수 없습니다.";
                        ToastsManager.toastsError( message, 10000 );
                        return -11; 
                    }

                    // The complete current goods list is written after the reset, while the
                    // history below covers only modifiedV2OrderGoodsList.
                    returnVal = dao.V2SaveOrderGoods( order.OrderGoodsList, 30, 30 );
                    if ( returnVal < 0 )
                    {
                        message = string.Format( "{0} 주문 상품을 저장 할 수 없습니다.({1})",
                            order.ORDER_NO, returnVal );
                        ToastsManager.toastsError( message, 10000 );
                        return -12;
                    }

                    // One modify number is fetched before the loop, so every history row written
                    // by this save shares it.
                    int modifyNo = dao.V2GetNextOrderDetailHistoryModifyNo( order.ORDER_NO );
                    foreach( V2OrderGoods orderGoods in modifiedV2OrderGoodsList )
                    {
                        if( orderGoods != null )
                        {
                            returnVal = dao.V2InsertOrderGoodsHistory( orderGoods, modifyNo );
                            if ( returnVal < 0 )
                            {
                                message = string.Format( "주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})",
                                    orderGoods.DISPLAY_ORDER, orderGoods.NAME, returnVal );
                                
                                ToastsManager.toastsError( message, 10000 );
                                return -13;
                            }
                        }
                    }

                    return 0;
                }

                return -1;
            }
            catch( Exception ex )
            {
                Log.Error( ex );
                return -99;
            }
		}

		public static int sendUpdatedOrder( string ORDER_NO, string message = null )
		{
            // The send runs on a background task that is not awaited. 0 only means the task was
            // queued, -99 only means scheduling itself threw, and an error inside the task never
            // reaches the caller.
            try
            {
                // 주문 전송 오류시 주문 프로세스에 영향을 주지 않음.
                Task.Run( ()=> {
					// OrderServerManage receives UpdatedOrder, the order number and the optional
					// message, which defaults to null.
					MainFormEvents.OrderServerManage( MELTETIX.ModooPos.App.events.OrderServerManageParm1.UpdatedOrder, ORDER_NO, message );
                } );

                return 0;
            }
            catch ( Exception ex )
            {
                Log.Error( ex );
                return -99;
            }
		}

		public static int sendPlacedOrder( string ORDER_NO, bool sendCallTexting = true )
		{
            try
            {
                // 주문 전송 오류시 주문 프로세스에 영향을 주지 않음.
                Task.Run( ()=> {
					// Both notifications run in the same task, so the NumberOrderHistory
					// inPreparing entry is sent only after the PlacedOrder call has returned.
					MainFormEvents.OrderServerManage( MELTETIX.ModooPos.App.events.OrderServerManageParm1.PlacedOrder, ORDER_NO, null );
                    if( sendCallTexting )
                    {
                        MainFormEvents.OrderServerManage( MELTETIX.ModooPos.App.events.OrderServerManageParm1.NumberOrderHistory, ORDER_NO, "inPreparing" );
                    }
                } );

                return 0;
            }
            catch ( Exception ex )
            {
                Log.Error( ex );
                return -99;
            }
		}

		public static int sendPlacedOrder( bool isChangeOrder, string ORDER_NO, bool sendCallTexting = true )
		{
            try
            {
                // A changed order goes out as an update without the texting step; a new order goes
                // out as a placed order.
                return isChangeOrder ? sendUpdatedOrder( ORDER_NO, null )
                    : sendPlacedOrder( ORDER_NO, sendCallTexting );
            }
            catch ( Exception ex )
            {
                Log.Error( ex );
                return -99;
            }
		}


        public static bool isInProcessingOrder( string ORDER_STATUS )
        {
            // Null or empty counts as not in processing; any status other than
            // Common.ORDER_STATUS_F and ORDER_STATUS_C counts as in processing.
            return !string.IsNullOrEmpty( ORDER_STATUS ) && string.Compare( Common.ORDER_STATUS_F, ORDER_STATUS ) != 0 && string.Compare( Common.ORDER_STATUS_C, ORDER_STATUS ) != 0;
        }
        
        public static bool isInProcessingOrder( Order order )
        {
            // A null order is treated the same as an empty status.
            return isInProcessingOrder( order?.ORDER_STATUS );
        }

        public static bool isCanceledOrder( string ORDER_STATUS )
        {
            return !string.IsNullOrEmpty( ORDER_STATUS ) && string.Compare( Common.ORDER_STATUS_C, ORDER_STATUS ) == 0;
        }

        public static bool isDeliveringOrder( string ORDER_STATUS )
        {
            // Exact match against Common.ORDER_STATUS_D; a null or empty status is not delivering.
            return !string.IsNullOrEmpty( ORDER_STATUS ) && string.Compare( Common.ORDER_STATUS_D, ORDER_STATUS ) == 0;
        }
        
        public static bool isCanceledOrder( Order order )
        {
            return isCanceledOrder( order?.ORDER_STATUS );
        }

        public static bool isCompletedOrder( string ORDER_STATUS )
        {
            return !string.IsNullOrEmpty( ORDER_STATUS ) && string.Compare( Common.ORDER_STATUS_F, ORDER_STATUS ) == 0;
        }

        public static bool isCompletedOrder( Order order )
        {
            return isCompletedOrder( order?.ORDER_STATUS );
        }

        public static int sendPlacedOrder( DaoBaseCRM dao, Order order, bool isChangeOrder, bool sendCallTexting = true )
		{
            try
            {
                // MateConnect is notified only for a changed pure delivery order whose stored
                // delivery-agency call belongs to MateConnect, with a null status argument where
                // sendOrderCompleted passes F. The order-server send below follows in every case.
                if( GlobalValue.UseMateConnect )
				{
					if( isChangeOrder && isPureDeliveryOrder( order ) && isMateConnectDeliveryCall( dao.SelectDeliveryAgencyCallByOrderNo( order.ORDER_NO ) ) )
					{
						mateConnect.MateConnect.orderDelivery( dao, order.ORDER_NO, null );
					}
                }

                return sendPlacedOrder( isChangeOrder, order.ORDER_NO, sendCallTexting );
            }
            catch ( Exception ex )
            {
                Log.Error( ex );
                return -99;
            }
		}

        public static int sendOrderCompleted( DaoBaseCRM dao, Order order )
        {
			// In order-POS mode only an update is sent and the rest is skipped. Otherwise a
			// MateConnect delivery call in Request or Cancel state is sent with F, then the
			// completed order goes to both servers, plus an update when an order POS exists. 0 is
			// returned whatever the sends report.
			try
			{
				// OrderPos Mode
				if( GlobalValue.IsOrderPosMode )
				{
                    return sendUpdatedOrder( order.ORDER_NO, null );
                }

                if( GlobalValue.UseMateConnect && isPureDeliveryOrder( order ) )
                {
                    var deliveryCall = dao.SelectDeliveryAgencyCallByOrderNo( order.ORDER_NO );
                    if ( isMateConnectDeliveryCall( deliveryCall ) )
					{
                        DeliveryAgencyCall.Status callStatus = deliveryCall.getDeliveryAgencyCallStatus( );
                        if ( callStatus == DeliveryAgencyCall.Status.Request || callStatus == DeliveryAgencyCall.Status.Cancel )
						{
							mateConnect.MateConnect.orderDelivery( dao, order.ORDER_NO, "F" );
                        }
					}
				}

				sendCompletedOrderToOrderServer( order );
                sendCompletedOrderToNorServer( order );

                if( GlobalValue.HasOrderPos )
                {
                    sendUpdatedOrder( order.ORDER_NO, null );
                }
                
                return 0;
			}
			catch ( Exception ex )
			{
                // Only the exception message is logged here, where the other methods log the
                // exception object.
                Log.Error( ex.Message );
				return -99;
			}
        }

        public static void updateOrderStatus( DaoBaseCRM dao, string ORDER_NO, string cooking_status, string serving_status = null )
        {
            try
            {
				// Item cooking status is updated first and the order row second. A failure in
				// either only raises a warning toast, so the second update still runs and the
				// caller receives no result.
				int returnVal = dao.updateOrderItemCookStatus( ORDER_NO, cooking_status, true, true );
				if ( returnVal < 0 )
				{
					string msg = string.Format( "{0} 주문의 조리 완료 처리를 할 수 없습니다.\r\n주문상품의 조리 완료 상태로 업데이트 할 수 없습니다.({1})",
                            ORDER_NO, returnVal );
					ToastsManager.toastsWarning( msg, 10000 );
				}

				// 수령처리시 serving status
				returnVal = dao.updateOrderStatusAll( ORDER_NO, null, cooking_status, serving_status, null );
				if( returnVal < 0 )
				{
					string msg = string.Format( "{0} 주문의 조리 완료 처리를 할 수 없습니다.\r\n주문 조리 완료 상태로 업데이트 할 수 없습니다.({1})",
                            ORDER_NO, returnVal );
					ToastsManager.toastsWarning( msg, 10000 );
				}
			}
			catch ( Exception ex )
			{
				Log.Error( ex );
			}
        }

        public static int doCancelPaymentWithOrder( Form form, DaoBaseCRM dao, string ORDER_NO )
        {
			// Return codes: -10 no form, -11 order not found, -12 already canceled, 1 a test order
			// or an order without payments was handled, -3 cancel without payments failed, -20
			// payment not complete, -21 reason dialog dismissed. It also returns 0 when
			// CancelPaymentWithOrder returns non-zero, -1 otherwise, and -99 on an exception.
			try
			{
				if ( form == null )
				{
					ToastsManager.toastsWarning( "Form 정보를 확인 할수 없습니다.", 10000 );
					return -10;
				}

                string orderNo = ORDER_NO;
                Order order = getOrder( dao, orderNo );
				if( order == null )
                    return -11;

				if( isCanceledOrder( order ) )
				{
					ToastsManager.toastsWarning( "이미 취소된 주문입니다.", 10000 );
					return -12;
				}

                // 테스트 주문 처리
                if( OrderUtils.isTestOrder( order ) )
                {
                    if ( MessageBox.AskYesNo( form, "테스트 주문입니다.\r\n주문을 취소하겠습니까?" ) == DialogResult.Yes )
                    {
                        if ( cancelTestOrder( dao, order ) >= 0 )
                        {
                            ToastsManager.toastsInformation( "테스트 주문이 취소 되었습니다.", 5000 );
                            form.Close( );
                        }
                    }

                    // 1 is returned for a test order whether or not the user confirmed and whether
                    // or not the cancel succeeded.
                    return 1;
                }

                // 결제 취소함 (모두 별도로 취소한 경우도 포함하기 위해 이렇게 처리함.)
                var paymentDetails = dao.SelectPaymentDetailList_ExcludeCancel( order.ORDER_NO )?.ToList( );
                // With no uncanceled payment rows the order is canceled directly. cancelTestOrder
                // is tried first, and OrderManager.CancelOrder runs only when that returns a
                // negative value. If the user answers No, execution falls through to the payment
                // checks below.
                if ( !( paymentDetails?.Count > 0 ) )
                {
                    if ( MessageBox.AskYesNo( form, "주문을 취소하겠습니까?" ) == DialogResult.Yes )
                    {
                        if ( cancelTestOrder( dao, order ) >= 0 )
                        {
                            ToastsManager.toastsInformation( "주문이 취소 되었습니다.", 5000 );
                            form.Close( );
                            return 1;
                        }

                        if ( OrderManager.CancelOrder( dao, order, true ) < 0 )
                        {
                            string msg = string.Format( "주문을 취소 할 수 없습니다.\r\n주문번호 : {0}", order.ORDER_NO );
                            ToastsManager.toastsWarning( msg, 10000 );
                            Log.Error( msg );
                            return -3;
                        }

                        ToastsManager.toastsInformation( "주문이 취소 되었습니다.", 5000 );
                        form.Close( );
                        return 1;
                    }
                }

                // Parse failures in these string dates are swallowed, leaving the matching
                // DateTime fields as they were.
                try
                {
                    // 날짜 처리
                    if ( !string.IsNullOrEmpty( order.SORDER_DATE ) )
                    {
                        order.ORDER_DATE = DateTime.Parse( order.SORDER_DATE );
                    }

                    if ( !string.IsNullOrEmpty( order.SDELIVERY_START ) )
                    {
                        order.DELIVERY_START = DateTime.Parse( order.SDELIVERY_START );
                    }

                    if ( !string.IsNullOrEmpty( order.SDELIVERY_END ) )
                    {
                        order.DELIVERY_END = DateTime.Parse( order.SDELIVERY_END );
                    }
                }
                catch ( Exception ) { }

				bool OrderIsKiosk = OrderUtils.isKioskOrder( order );
				bool OrderIsOut = OrderUtils.isOrderTabOrder( order );
                bool process = false;
				// Only kiosk or order-tab orders can go on, and only when the order's PAYMENT
				// equals the approved amount of its payment rows or its payment status counts as
				// complete; every other order gets -20.
				if( OrderIsOut || OrderIsKiosk )
				{
					int approvalAmount = OrderUtils.getApprovalAmount( paymentDetails );
					if ( order.PAYMENT == approvalAmount || isStatusInCompletePayment( order ) )
					{
						process = true;
					}
				}

				if ( !process )
				{
					ToastsManager.toastsError( "결제가 완료되지 않은 주문은 취소 할 수 없습니다.", 10000 );
					return -20;
				}

                if ( MessageBox.AskYesNo( form, "결제를 먼저 취소하고 주문을 취소합니다.\r\n주문을 취소하겠습니까?" ) == DialogResult.Yes )
                {
                    FormOrderReason formOrderReason = null;
                    // When cancel reasons are enabled, the writer and reason are stored in
                    // Program-wide fields before the payment manager runs. Closing the dialog
                    // without OK stops with -21 before any payment is touched.
                    if ( Settings.Data.operation_management.use_order_cancel_reason )
                    {
                        formOrderReason = new FormOrderReason( "주문 취소 사유", true );
                        if ( formOrderReason.ShowDialog( form ) != DialogResult.OK )
                        {
                            return -21;
                        }

                        Program.g_strOrderCancelReason_Writer = formOrderReason.Writer;
                        Program.g_strOrderCancelReason_Reason = formOrderReason.Reason;
                    }

                    CPaymentMgr paymentMgr = new CPaymentMgr( form, false );
                    // The payment manager receives the form and the order number; a non-zero
                    // result becomes 0 here, and zero falls through to -1, the same as a No
                    // answer.
                    if ( paymentMgr.CancelPaymentWithOrder( dao, order.ORDER_NO ) != 0 )
                    {
                        return 0;
                    }
                }

                return -1;
            }
            catch( Exception ex)
            {
                // Exceptions are shown as a toast rather than logged, and the method ends in -99.
                ToastsManager.toastsError( ex.Message, 10000 );
            }

            return -99;
        }
        #endregion
    }
}
