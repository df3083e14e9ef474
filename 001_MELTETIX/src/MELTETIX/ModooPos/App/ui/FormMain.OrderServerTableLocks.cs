/*
 * Answers table lock and unlock requests that reach this device through the order server, using
 * the local table data and the lock registry in LockTableManage, and returns a Response with a
 * status code. Both handlers redraw the affected table with MainFormEvents.RefreshScreen after
 * changing the registry. Both turn any exception into a 500 response carrying the exception
 * message, so nothing escapes to the server. A lock request answers 300 when the table is unknown
 * or already locked, 500 when the lock cannot be added, and 200 with the table's current order on
 * success.
 */
using System;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.orderServer;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain : FormBase, IMessageFilter, KtCallManagerEvent, lgu.LgUCallManagerEvent
    {

        /// <summary>
        /// Logs the error text and shows it as an error toast for 10000 ms.
        /// </summary>
        public void onOrderServerErrorHandler(String error, Exception ex)
        {
            Log.Error(error);
            App.common.ToastsManager.toastsError(error, 10000);
        }

        public Response onOrderServerLockTableHandler(RequestLockTable request)
        {
            try
            {
                // The table must exist locally before a lock is considered; an unknown id answers
                // 300 and leaves the lock registry untouched.
                TTable table = _dao.TTable_SelectDataById(request.from_table_id);
                if(table == null) {
                    return Response.createResponseT(request, 300, "존재 하지 않는 테이블입니다.");
                } else
                {
                    // A lock already registered for this floor and table, by any device, refuses
                    // the request; the 300 reply names the holder's product code and device id.
                    LockTable lockTable = LockTableManage.getLockTable(request.from_floor_id, request.from_table_id);
                    if (lockTable == null)
                    {
                        // The table's processing order for the current sales date is read and
                        // converted before the lock is added, so a successful reply can carry that
                        // existing order back to the requester.
                        var order = OrderUtils.getProcessingShopOrderWithOrderList(_dao, request.from_table_id, GlobalValue.SalesDate);
                        var placeOrder = OrderUtils.convertToPlaceOrderData(order, _dao);

                        // The lock records the requester's product code, device id and the current
                        // time; a null result answers 500 and sends no order.
                        lockTable = LockTableManage.addLockTable(request.from_floor_id, request.from_table_id, request.from_product_code, request.from_device_id, DateTime.Now);
                        // The table is redrawn whether or not adding the lock succeeded.
                        MainFormEvents.RefreshScreen(RefreshScreenParam1.Table, request.from_floor_id, request.from_table_id);
                        if (lockTable == null)
                        {
                            return Response.createResponseLockTable(request, null, 500, "테이블 잠금을 처리 할 수 없습니다.");
                        } else
                        {
                            return Response.createResponseLockTable(request, placeOrder, 200, "테이블 잠김");
                        }
                    } else
                    {
                        return Response.createResponseT(request, 300, string.Format("이미 잠겨진 테이블입니다.\r\n{0}-{1}", lockTable.from_product_code, lockTable.from_device_id));
                    }
                }
            } catch(Exception ex)
            {
                Log.Error(ex);
                return Response.createResponseT(request, 500, ex.Message);
            }
        }

        public Response onOrderServerUnlockTableHandler(RequestUnlockTable request)
        {
            try
            {
                // The device holding the lock is not checked, so any request for the floor and
                // table removes it. A table with no lock still answers 200, so repeated unlock
                // requests all succeed.
                var lockTable = LockTableManage.getLockTable(request.from_floor_id, request.from_table_id);
                if(lockTable != null)
                {
                    var code = LockTableManage.removeLockTable(request.from_floor_id, request.from_table_id);
                    MainFormEvents.RefreshScreen(RefreshScreenParam1.Table, request.from_floor_id, request.from_table_id);
                    // removeLockTable signals failure with a negative code; zero or above counts
                    // as released.
                    if (code < 0)
                    {
                        return Response.createResponseT(request, 500, "테이블 잠금 해제를 처리 할 수 없습니다.");
                    } else
                    {
                        return Response.createResponseT(request, 200, "테이블 헤제");
                    }
                } else
                {
                    return Response.createResponseT(request, 200, "잠겨진 테이블이 없습니다.");
                }
            } catch(Exception ex)
            {
                Log.Error(ex);
                return Response.createResponseT(request, 500, ex.Message);
            }
        }
    }
}
