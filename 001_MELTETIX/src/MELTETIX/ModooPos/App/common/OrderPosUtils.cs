/*
 * Applies order data received from the main POS to this POS's local database. Each method deletes
 * local rows by UUID and/or order number and then writes the received raw order through the DAO,
 * or only deletes. The methods ending in WithGet first fetch the raw data through the main form.
 * All return 0 on success and a negative code on failure, with the user-facing text in error.
 * Exceptions are caught, logged and reported as -99.
 */
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.orderServer;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 오더포스 : 메인포스가 보낸 주문 원본(PlaceOrderRawData)으로 이 포스의 주문을 덮어쓰거나 지웁니다.
    /// 반환값 0 은 성공, 음수는 실패이며 error 에 사용자에게 보일 내용이 담깁니다.
    /// </summary>
    public static class OrderPosUtils
    {
        /// <summary>
        /// 같은 주문(UUID / 주문번호)의 주문, 상품, 결제 정보를 지우고 받은 원본으로 다시 저장합니다.
        /// </summary>
        public static int doReplacePlaceOrderRaw(Form form, DaoBaseCRM dao, PlaceOrderRawData orderRaw, string floor_id, string table_id, string order_uuid, string order_no, out string error)
        {
            error = string.Empty;
            try
            {
                // Without the raw order row there is nothing to write, so nothing is deleted
                // either.
                if (orderRaw?.order == null)
                {
                    error = string.Format("메인포스의 원본 주문정보를 확인할 수 없습니다.({0})", order_no);
                    return -1;
                }

                // Rows are deleted first by the caller's UUID and order number, then by the
                // incoming order number. This clears both the old local copy and any row already
                // carrying the new number, so the replace leaves no duplicates. The delete results
                // are not checked.
                if (!string.IsNullOrEmpty(order_uuid))
                {
                    dao.deleteOrderRelated(order_no, order_uuid);
                }
                if (!string.IsNullOrEmpty(orderRaw.order.ORDER_NO))
                {
                    dao.deleteOrderRelatedByOrderNo(orderRaw.order.ORDER_NO);
                }

                if (dao.replacePlaceOrderRaw(orderRaw) < 0)
                {
                    error = string.Format("메인포스의 주문정보를 저장 할 수 없습니다.({0})", orderRaw.order.ORDER_NO);
                    return -10;
                }
                return 0;
            }
            catch (Exception e)
            {
                error = e.Message;
                Log.Error(e);
            }
            return -99;
        }

        /// <summary>
        /// 주문 행과 배달 정보(고객, 고객 주소, 배달앱 이력, 배달대행 호출)만 덮어씁니다. 상품과 결제 정보는 그대로 둡니다.
        /// </summary>
        public static int doReplacePlaceOrderRawDelivery(Form form, DaoBaseCRM dao, PlaceOrderRawData orderRaw, string floor_id, string table_id, string order_uuid, string order_no, out string error)
        {
            error = string.Empty;
            try
            {
                if (orderRaw?.order == null)
                {
                    error = string.Format("메인포스의 배달 정보를 확인할 수 없습니다.({0})", order_no);
                    return -1;
                }

                // A copy carrying only the order is passed, so the rest of the received raw data
                // does not reach replacePlaceOrderRaw. The delivery parts go through the next call
                // instead.
                PlaceOrderRawData orderOnly = new PlaceOrderRawData() { order = orderRaw.order };
                if (dao.replacePlaceOrderRaw(orderOnly) < 0)
                {
                    error = string.Format("메인포스의 주문정보를 저장 할 수 없습니다.({0})", orderRaw.order.ORDER_NO);
                    return -10;
                }

                // This call sets error itself, so no message is built here for -20.
                if (OrderUtils.replaceOrderDeliveryFromOrderPos(dao, orderRaw, out error) < 0)
                {
                    return -20;
                }
                return 0;
            }
            catch (Exception e)
            {
                error = e.Message;
                Log.Error(e);
            }
            return -99;
        }

        /// <summary>
        /// 주문을 지웁니다. UUID 가 있으면 같은 UUID 의 주문 모두, 없으면 주문번호의 주문입니다.
        /// </summary>
        public static int doDeleteOrder(Form form, DaoBaseCRM dao, string floor_id, string table_id, string order_uuid, string order_no, out string error)
        {
            error = string.Empty;
            try
            {
                // At least one identifier is required, because with both empty nothing could be
                // matched.
                if (string.IsNullOrEmpty(order_uuid) && string.IsNullOrEmpty(order_no))
                {
                    error = "삭제할 주문 정보를 확인할 수 없습니다.";
                    return -1;
                }

                bool deleted = true;
                if (!string.IsNullOrEmpty(order_uuid))
                {
                    deleted = dao.deleteOrderRelated(order_no, order_uuid);
                }
                if (!string.IsNullOrEmpty(order_no))
                {
                    // The DAO call comes before &&, so it runs even when the UUID delete already
                    // failed, and a single failure keeps deleted false. Example: UUID delete false
                    // and order-number delete true give false and -10.
                    deleted = dao.deleteOrderRelatedByOrderNo(order_no) && deleted;
                }

                if (!deleted)
                {
                    error = string.Format("주문을 삭제 할 수 없습니다.({0})", order_no);
                    return -10;
                }
                return 0;
            }
            catch (Exception e)
            {
                error = e.Message;
                Log.Error(e);
            }
            return -99;
        }

        /// <summary>
        /// 메인포스에서 주문 원본을 가져와(get_order) 덮어씁니다.
        /// </summary>
        public static int doReplacePlaceOrderRawWithGet(Form form, DaoBaseCRM dao, string floor_id, string table_id, string order_uuid, string order_no, out string error)
        {
            error = string.Empty;
            try
            {
                // When the given form is not the main form, the global main form is used, since
                // the fetch goes through it.
                MELTETIX.ModooPos.App.ui.FormMain formMain = (form as MELTETIX.ModooPos.App.ui.FormMain) ?? GlobalValue.FormMain;
                if (formMain == null)
                {
                    error = "메인 Form을 확인 할 수 없습니다.";
                    return -1;
                }

                PlaceOrderRawData orderRaw = formMain.getOrderRaw(floor_id, table_id, order_uuid, order_no, out error);
                if (orderRaw == null)
                {
                    // An error text from the fetch is kept; the generic message is used only when
                    // the fetch left none.
                    if (string.IsNullOrEmpty(error))
                    {
                        error = string.Format("메인포스의 주문정보를 가져올 수 없습니다.({0})", order_no);
                    }
                    return -2;
                }

                // The same UUID and order number are passed on, so the stale local copy is removed
                // before the fetched one is saved.
                return doReplacePlaceOrderRaw(form, dao, orderRaw, floor_id, table_id, order_uuid, order_no, out error);
            }
            catch (Exception e)
            {
                error = e.Message;
                Log.Error(e);
            }
            return -99;
        }

        /// <summary>
        /// 메인포스의 영업일 주문 원본을 모두 가져와(get_status) 이 포스의 영업일 주문을 바꿉니다.
        /// </summary>
        public static int doReplacePlaceOrderRawsWithGet(Form form, DaoBaseCRM dao, string sales_date, out string error)
        {
            error = string.Empty;
            try
            {
                MELTETIX.ModooPos.App.ui.FormMain formMain = (form as MELTETIX.ModooPos.App.ui.FormMain) ?? GlobalValue.FormMain;
                if (formMain == null)
                {
                    error = "메인 Form을 확인 할 수 없습니다.";
                    return -1;
                }

                ResponseGetStatus response = formMain.getOrderRaws(out error);
                if (response == null)
                {
                    if (string.IsNullOrEmpty(error))
                    {
                        error = "메인포스의 주문리스트 정보를 가져올 수 없습니다.";
                    }
                    return -2;
                }

                // Local orders of the sales date are removed only after the fetch succeeded, so a
                // failed fetch leaves them in place.
                if (dao.deleteOrderRelatedBySalesDate(sales_date) < 0)
                {
                    error = "영업일 주문정보를 지울 수 없습니다.";
                    return -10;
                }

                int failed = 0;
                // Each raw order is replaced on its own, and a failure is counted and logged while
                // the loop goes on. A null order_raws list saves nothing and still returns 0, and
                // a null entry fails with -1 and is counted.
                response.order_raws?.ForEach(orderRaw =>
                {
                    if (doReplacePlaceOrderRaw(form, dao, orderRaw, null, null, orderRaw?.order?.ORDER_UUID, orderRaw?.order?.ORDER_NO, out string replaceError) < 0)
                    {
                        failed++;
                        Log.Error(replaceError);
                    }
                });

                // Example: 10 raw orders with 2 failures keep the 8 saved ones and return -20 with
                // the count 2 in error.
                if (failed > 0)
                {
                    error = string.Format("메인포스 주문 {0}건을 저장 할 수 없습니다.", failed);
                    return -20;
                }
                return 0;
            }
            catch (Exception e)
            {
                error = e.Message;
                Log.Error(e);
            }
            return -99;
        }
    }
}
