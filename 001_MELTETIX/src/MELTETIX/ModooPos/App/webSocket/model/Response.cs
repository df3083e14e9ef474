/*
 * Builds websocket replies to a received Request. Each factory creates the reply object, then fill
 * copies the routing and message identity from the request and stamps this device as the sender.
 * Both factories swallow any exception and return null instead, so callers must check the result.
 * isSuccess treats a null reply as failure.
 */
using System;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.webSocket.model
{
    /// <summary>
    /// 웹소켓 응답. status 200 이 성공이다. 응답은 요청의 message_id 와 floor/table 을 그대로 돌려주고
    /// to_* 는 요청한 쪽을 가리킨다.
    /// </summary>
    public class Response : WebSocketData
    {
        public int status { get; set; }

        public static bool isSuccess(Response response)
        {
            return (response != null && response.status == 200);
        }

        public static Response createResponseT(Request request, int status, string message)
        {
            return createResponseT<Response>(request, status, message);
        }

        /// <summary>
        /// 요청에 대한 응답을 만든다. 만들 수 없으면(request 가 null 등) null.
        /// </summary>
        public static T createResponseT<T>(Request request, int status, string message) where T : Response, new()
        {
            try
            {
                // The new() constraint lets a subclass such as ResponsePlaceOrder be created and
                // filled through this same path.
                var response = new T();
                fill(response, request, status, message);
                return response;
            }
            catch (Exception)
            {
            }
            return null;
        }

        public static ResponsePlaceOrder createResponsePlaceOrder(Request request, OrderData order, int status, string message)
        {
            try
            {
                // The order is set before fill runs. A null request still makes fill throw, so the
                // order is discarded and null is returned.
                var response = new ResponsePlaceOrder { order = order };
                fill(response, request, status, message);
                return response;
            }
            catch (Exception)
            {
            }
            return null;
        }

        private static void fill(Response response, Request request, int status, string message)
        {
            // The command becomes the request's ack form, and the request's from_* sender becomes
            // the reply's to_* target. For example, a request from device A yields to_device_id A,
            // with this POS's DEVICE_ID as from_device_id.
            response.cmd = request.createAckCmd();
            response.from_product_code = GlobalValue.ProductCode;
            response.from_device_id = GlobalValue.DEVICE_ID;
            response.from_floor_id = request.from_floor_id;
            response.from_table_id = request.from_table_id;
            response.to_product_code = request.from_product_code;
            response.to_device_id = request.from_device_id;
            response.message_id = request.message_id;
            response.message_dt = request.message_dt;
            response.status = status;
            response.message = message;
        }
    }

    /// <summary>
    /// 주문 접수 응답 (ack_place_order)
    /// </summary>
    public class ResponsePlaceOrder : Response
    {
        public OrderData order { get; set; }
    }
}
