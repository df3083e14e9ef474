/*
 * Builds the request messages sent to the order server; nothing here sends them. Every builder
 * goes through fill, which sets the command, the sender, the recipient, a new message_id and the
 * local send time. Each builder then adds the fields its own command needs. For several commands,
 * OrderServerSocket reads the matching ack reply into a specific response type through its
 * RESPONSE_TYPES table.
 */
using System;
using System.Collections.Generic;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.orderServer;

namespace MELTETIX.ModooPos.App.sockets
{
    /// <summary>
    /// 주문 서버로 보내는 요청 전문을 만듭니다. 보내는 쪽(from_*)은 이 POS, message_id 는 요청마다 새로 만들어
    /// 응답("ack_" + cmd)과 짝을 맞추는 데 씁니다.
    /// </summary>
    public static class SocketCommand
    {
        /// <summary>
        /// Recipient product code for commands handled by the order server itself. Requests sent to
        /// it leave to_device_id null.
        /// </summary>
        public const string ORDER_SERVER = "order_server";

        /// <summary>
        /// Sets the header shared by every request and returns the same object, so a builder can go
        /// on filling it. The sender is always this POS here; only createRequest and
        /// createRegisterClientRequest overwrite it afterwards.
        /// </summary>
        private static T fill<T>(T request, string cmd, string to_product_code, string to_device_id, string message = null) where T : Request
        {
            request.cmd = cmd;
            request.from_product_code = GlobalValue.ProductCode;
            request.from_device_id = GlobalValue.DEVICE_ID;
            request.to_product_code = to_product_code;
            request.to_device_id = to_device_id;
            // Format N gives 32 hex digits without hyphens. A new value on every call means two
            // requests built from the same data still get different ids.
            request.message_id = Guid.NewGuid().ToString("N");
            // Local time with second precision and no time zone.
            request.message_dt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            request.message = message;
            return request;
        }

        public static Request createRequest(
            string cmd,
            string to_product_code,
            string to_device_id,
            string from_product_code,
            string from_device_id,
            string from_floor_id = null,
            string from_table_id = null,
            int from_device_no = 0,
            string message = null)
        {
            Request request = fill(new Request(), cmd, to_product_code, to_device_id, message);
            // fill's sender is overwritten with the one given, so this builder can address a
            // message as coming from another device.
            request.from_product_code = from_product_code;
            request.from_device_id = from_device_id;
            request.from_floor_id = from_floor_id;
            request.from_table_id = from_table_id;
            // A device number of zero or less is left out as null, while 3 becomes "3".
            request.from_device_no = from_device_no > 0 ? from_device_no.ToString() : null;
            return request;
        }

        /// <summary>
        /// 클라이언트 등록. 메인포스/오더포스 모두 같은 이름(from)과 종류(message)로 등록하므로, 서버가 클라이언트를
        /// 구분하는 값은 from_product_code(GlobalValue.ProductCode)와 from_device_id 입니다.
        /// </summary>
        public static RequestRegisterClient createRegisterClientRequest(string sales_date, string from, string message)
        {
            RequestRegisterClient request = fill(new RequestRegisterClient(), "register_client", ORDER_SERVER, null, message);
            // The from argument is used only when this POS has no product code.
            request.from_product_code = string.IsNullOrEmpty(GlobalValue.ProductCode) ? from : GlobalValue.ProductCode;
            request.sales_date = sales_date;
            return request;
        }

        public static RequestChangeBusinessStatus changeBusinessStatusRequest(string business_status, string sales_date, string message)
        {
            // Addressed to the order server itself; business_status and sales_date are passed
            // through exactly as given.
            RequestChangeBusinessStatus request = fill(new RequestChangeBusinessStatus(), "change_business_status", ORDER_SERVER, null, message);
            request.business_status = business_status;
            request.sales_date = sales_date;
            return request;
        }

        public static RequestGetBusinessStatus getBusinessStatusRequest(string message)
        {
            // Its ack_get_business_status reply is read as ResponseGetBusinessStatus.
            return fill(new RequestGetBusinessStatus(), "get_business_status", ORDER_SERVER, null, message);
        }

        /// <summary>
        /// 주문번호 표시기에 보내는 호출 알림. 분할 주문은 ORDER_NO_SUB 를 주문 id 로 씁니다.
        /// </summary>
        public static RequestNumberOrder numberOrderRequest(QUADARIO.CydeNia.App.Model.Order order, string order_status, string cooking_status, string serving_status)
        {
            // Addressed by product code to the order number display, with no device id, and
            // message left null.
            RequestNumberOrder request = fill(new RequestNumberOrder(), "number_order", "order_number_display", null);
            request.order_no = order.ORDER_NO;
            request.order = new NumberOrderData
            {
                order_id = string.IsNullOrEmpty(order.ORDER_NO_SUB) ? order.ORDER_NO : order.ORDER_NO_SUB,
                order_no = order.ORDER_NO,
                order_waiting_no = order.ORDER_WAITING_NO,
                order_datetime = order.ORDER_DATE.ToString("yyyy-MM-dd HH:mm:ss"),
                update_datetime = order.UPDATE_DATE?.ToString("yyyy-MM-dd HH:mm:ss") ?? string.Empty,
                order_status = order_status,
                cooking_status = cooking_status,
                serving_status = serving_status,
            };
            return request;
        }

        public static RequestPlaceOrder requestPlaceOrderRequest(PlaceOrderData order, string to_product_code, string to_device_id, string from_floor_id, string from_table_id)
        {
            // Overload without raw data; order_raws is then null.
            return requestPlaceOrderRequest(order, null, to_product_code, to_device_id, from_floor_id, from_table_id);
        }

        public static RequestPlaceOrder requestPlaceOrderRequest(PlaceOrderData order, PlaceOrderRawData order_raw, string to_product_code, string to_device_id, string from_floor_id, string from_table_id)
        {
            RequestPlaceOrder request = fill(new RequestPlaceOrder(), "place_order", to_product_code, to_device_id);
            request.from_floor_id = from_floor_id;
            request.from_table_id = from_table_id;
            request.orders = new List<PlaceOrderData>() { order };
            // A null raw order gives a null list, not a list that holds null. The ack_place_order
            // reply is read as ResponsePlaceOrder.
            request.order_raws = order_raw == null ? null : new List<PlaceOrderRawData>() { order_raw };
            return request;
        }

        public static RequestPlacedOrder requestPlacedOrderRequest(PlaceOrderData order, string to_product_code, string to_device_id, string from_floor_id, string from_table_id)
        {
            return requestPlacedOrderRequest(order, null, to_product_code, to_device_id, from_floor_id, from_table_id);
        }

        public static RequestPlacedOrder requestPlacedOrderRequest(PlaceOrderData order, PlaceOrderRawData order_raw, string to_product_code, string to_device_id, string from_floor_id, string from_table_id)
        {
            // Unlike place_order, placed_order carries one order and one raw order as plain fields
            // rather than lists.
            RequestPlacedOrder request = fill(new RequestPlacedOrder(), "placed_order", to_product_code, to_device_id);
            request.from_floor_id = from_floor_id;
            request.from_table_id = from_table_id;
            request.order = order;
            request.order_raw = order_raw;
            return request;
        }

        public static RequestGetUnplacedOrder requestGetUnplacedOrderRequest(string to_product_code, string to_device_id)
        {
            return fill(new RequestGetUnplacedOrder(), "get_unplaced_order", to_product_code, to_device_id);
        }

        public static RequestUpdateOrder requestUpdateOrderRequest(UpdateOrderData order, PlaceOrderRawData order_raw, string to_product_code, string to_device_id, string from_floor_id, string from_table_id, string message)
        {
            // Unlike the other order builders, this one takes a message and an UpdateOrderData
            // rather than a PlaceOrderData.
            RequestUpdateOrder request = fill(new RequestUpdateOrder(), "update_order", to_product_code, to_device_id, message);
            request.from_floor_id = from_floor_id;
            request.from_table_id = from_table_id;
            request.order = order;
            request.order_raw = order_raw;
            return request;
        }

        public static RequestUpdatedOrder requestUpdatedOrderRequest(PlaceOrderData order, string to_product_code, string to_device_id)
        {
            // Shorthand with no raw data and no message. updated_order carries no floor or table
            // ids.
            return requestUpdatedOrderRequest(order, null, to_product_code, to_device_id, null);
        }

        public static RequestUpdatedOrder requestUpdatedOrderRequest(PlaceOrderData order, PlaceOrderRawData order_raw, string to_product_code, string to_device_id, string message)
        {
            RequestUpdatedOrder request = fill(new RequestUpdatedOrder(), "updated_order", to_product_code, to_device_id, message);
            request.order = order;
            request.order_raw = order_raw;
            return request;
        }

        /// <summary>
        /// Parameter order: to_device_id comes before to_product_code here, the reverse of the
        /// other builders.
        /// </summary>
        public static RequestCompletedOrder completedOrderRequest(string order_id, string order_id_2, string order_no, string order_waiting_no, string from_floor_id, string from_table_id, string to_device_id, string to_product_code)
        {
            RequestCompletedOrder request = fill(new RequestCompletedOrder(), "completed_order", to_product_code, to_device_id);
            request.from_floor_id = from_floor_id;
            request.from_table_id = from_table_id;
            request.order = new CompletedOrderData
            {
                order_id = order_id,
                order_id_2 = order_id_2,
                order_no = order_no,
                order_waiting_no = order_waiting_no,
            };
            return request;
        }

        public static RequestUpdateGoods updateGoodsRequest(List<UpdateGoodsData> goods, List<UpdateGoodsOptionData> option, string to_product_code)
        {
            // Addressed by product code only; to_device_id is left null.
            RequestUpdateGoods request = fill(new RequestUpdateGoods(), "update_goods", to_product_code, null);
            // Null lists become empty lists, so goods and option are never null.
            request.goods = goods ?? new List<UpdateGoodsData>();
            request.option = option ?? new List<UpdateGoodsOptionData>();
            return request;
        }

        public static RequestGetClientOrder getClientOrderRequest(string to_product_code, string to_device_id)
        {
            RequestGetClientOrder request = fill(new RequestGetClientOrder(), "get_client_order", to_product_code, to_device_id);
            // The sales start time is read from GlobalValue when the request is built, not taken
            // from the caller. The reply is read as ResponseGetClientOrder.
            request.sales_begin_dt = GlobalValue.SalesBeginDateTime;
            return request;
        }

        public static RequestGetClientList getClientListRequest(string to_product_code, string to_device_id)
        {
            // Its ack_get_client_list reply is read as ResponseGetClientList.
            return fill(new RequestGetClientList(), "get_client_list", to_product_code, to_device_id);
        }

        /// <summary>
        /// Its reply, ack_get_main_pos, is listed in OrderServerSocket's ACK_AS_REQUEST, so it
        /// reaches OnReceivedHandler instead of the response store.
        /// </summary>
        public static Request getMainPos(string to_product_code, string to_device_id)
        {
            return fill(new Request(), "get_main_pos", to_product_code, to_device_id);
        }

        public static RequestGetOrder getOrderRequest(string from_floor_id, string from_table_id, string order_uuid, string order_no, string to_product_code, string to_device_id)
        {
            // The ack_get_order reply is read as ResponseGetOrder; all four ids are passed through
            // as given, including nulls.
            RequestGetOrder request = fill(new RequestGetOrder(), "get_order", to_product_code, to_device_id);
            request.from_floor_id = from_floor_id;
            request.from_table_id = from_table_id;
            request.order_uuid = order_uuid;
            request.order_no = order_no;
            return request;
        }

        public static Request getStatus(string message, string to_product_code, string to_device_id)
        {
            // A plain Request is enough here because this command needs no extra fields. Its
            // ack_get_status reply is read as ResponseGetStatus.
            return fill(new Request(), "get_status", to_product_code, to_device_id, message);
        }
    }
}
