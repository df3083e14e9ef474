/*
 * Builds reply messages for incoming Request objects and checks replies against the requests they
 * answer. Each factory fills a new reply from the request: the request's from_product_code and
 * from_device_id become the reply's to_* target, message_id and message_dt are echoed, and from_*
 * comes from GlobalValue.ProductCode (or the literal "main_pos") and GlobalValue.DEVICE_ID. Every
 * factory swallows any exception and returns null, so callers must test the result; isSuccess
 * already treats null as failure. Echoing message_id is what lets isMatchResponse pair a reply
 * with its request.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using MELTETIX.ModooPos.App.common;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class Response : SocketData
    {
        /// <summary>
        /// Result code; isSuccess treats only exactly 200 as success, so 201 or 204 read as
        /// failure.
        /// </summary>
        public int status { get; set; }

        /// <summary>
        /// The null check runs first, so a null returned by one of the factories below is reported
        /// as failure instead of throwing.
        /// </summary>
        public static bool isSuccess(Response response)
        {
            return (response != null && response.status == 200);
        }
        /// <summary>
        /// Both checks must pass: the reply cmd must equal "ack_" followed by the request cmd, and
        /// the two message ids must be equal; a null request or response gives false.
        /// </summary>
        public static bool isMatchResponse(Request request, Response response)
        {
            try
            {
                if (request == null || response == null)
                {
                    return false;
                }

                // Example: a request cmd of "x" needs a response cmd of "ack_x"; a null request
                // cmd concatenates to "ack_". The comparison is case-sensitive, so "ACK_x" fails.
                if (string.Compare("ack_" + request.cmd, response.cmd) != 0)
                {
                    return false;
                }

                // string.Compare ranks two nulls as equal, so a request and a reply that both lack
                // a message_id still pass this check.
                if (string.Compare(request.message_id, response.message_id) != 0)
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
            }

            // Reached only if a check above throws; any exception counts as a mismatch.
            return false;
        }

        /// <summary>
        /// Builds a plain Response acknowledging request with the given status and message. A null
        /// request throws at request.createAckCmd(), and the catch turns that into a null return.
        /// </summary>
        public static Response createResponseT(Request request, int status, string message)
        {
            try
            {
                // Sender and receiver swap here: the request's product code and device id become
                // to_*, while floor and table ids, message_id and message_dt are copied unchanged.
                var response = new Response
                {
                    cmd = request.createAckCmd(),
                    from_product_code = GlobalValue.ProductCode,
                    from_device_id = GlobalValue.DEVICE_ID,
                    from_floor_id = request.from_floor_id,
                    from_table_id = request.from_table_id,
                    to_product_code = request.from_product_code,
                    to_device_id = request.from_device_id,
                    message_id = request.message_id,
                    message_dt = request.message_dt,
                    status = status,
                    message = message,
                };
                return response;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Generic form for reply subtypes that need only the common fields.
        /// Activator.CreateInstance needs a public parameterless constructor on T; if creation
        /// fails, the catch returns null. Subtype-specific properties are not touched, so lists
        /// such as ResponseGetClientList.clients stay null for the caller to fill.
        /// </summary>
        public static T createResponseT<T>(Request request, int status, string message) where T : Response
        {
            try
            {
                // The as cast cannot yield null here, because the instance is created from
                // typeof(T) itself.
                var response = Activator.CreateInstance(typeof(T)) as T;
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
                return response;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Builds a ResponsePlaceOrder whose orders list is never null when the call succeeds.
        /// </summary>
        public static ResponsePlaceOrder createResponsePlaceOrder(Request request, List<PlaceOrderSimpleData> orders, int status, string message)
        {
            try
            {
                // orders is kept by reference only when it has at least one element; null and
                // empty both become a fresh empty list. Example: for null, ?. gives null, ?? turns
                // it into 0, 0 > 0 is false, so a new list is used.
                var response = new ResponsePlaceOrder
                {
                    cmd = request.createAckCmd(),
                    from_product_code = GlobalValue.ProductCode,
                    from_device_id = GlobalValue.DEVICE_ID,
                    from_floor_id = request.from_floor_id,
                    from_table_id = request.from_table_id,
                    to_product_code = request.from_product_code,
                    to_device_id = request.from_device_id,
                    message_id = request.message_id,
                    message_dt = request.message_dt,
                    status = status,
                    message = message,
                    orders = (orders?.Count ?? 0) > 0 ? orders : new List<PlaceOrderSimpleData>(),
                   
                };
                return response;
            }
            catch (Exception)
            {
            }
            return null;
        }
        /// <summary>
        /// order is stored as given, null included, and order_raw is set to null; use the overload
        /// below when raw data must go back.
        /// </summary>
        public static ResponseGetOrder createResponseGetOrder(Request request, PlaceOrderData order, int status, string message)
        {
            try
            {
                var response = new ResponseGetOrder
                {
                    cmd = request.createAckCmd(),
                    from_product_code = GlobalValue.ProductCode,
                    from_device_id = GlobalValue.DEVICE_ID,
                    from_floor_id = request.from_floor_id,
                    from_table_id = request.from_table_id,
                    to_product_code = request.from_product_code,
                    to_device_id = request.from_device_id,
                    message_id = request.message_id,
                    message_dt = request.message_dt,
                    status = status,
                    message = message,
                    order = order,
                    order_raw = null
                };
                return response;
            }
            catch (Exception)
            {
            }
            return null;
        }
        /// <summary>
        /// Same as the overload above but also returns order_raw; the raw argument comes before
        /// order in the parameter list.
        /// </summary>
        public static ResponseGetOrder createResponseGetOrder(Request request, PlaceOrderRawData order_raw, PlaceOrderData order, int status, string message)
        {
            try
            {
                var response = new ResponseGetOrder
                {
                    cmd = request.createAckCmd(),
                    from_product_code = GlobalValue.ProductCode,
                    from_device_id = GlobalValue.DEVICE_ID,
                    from_floor_id = request.from_floor_id,
                    from_table_id = request.from_table_id,
                    to_product_code = request.from_product_code,
                    to_device_id = request.from_device_id,
                    message_id = request.message_id,
                    message_dt = request.message_dt,
                    status = status,
                    message = message,
                    order = order,
                    order_raw = order_raw
                };
                return response;
            }
            catch (Exception)
            {
            }
            return null;
        }
        /// <summary>
        /// Stock-only status reply: a null goods or option becomes an empty list, orders is always
        /// an empty list, and order_numbers and order_raws are left null.
        /// </summary>
        public static ResponseGetStatus createResponseGetStatus(Request request, List<UpdateGoodsData> goods, List<UpdateGoodsOptionData> option, int status, string message)
        {
            try
            {
                var response = new ResponseGetStatus
                {
                    cmd = request.createAckCmd(),
                    from_product_code = GlobalValue.ProductCode,
                    from_device_id = GlobalValue.DEVICE_ID,
                    from_floor_id = request.from_floor_id,
                    from_table_id = request.from_table_id,
                    to_product_code = request.from_product_code,
                    to_device_id = request.from_device_id,
                    message_id = request.message_id,
                    message_dt = request.message_dt,
                    status = status,
                    message = message,
                    goods = goods ?? new List<UpdateGoodsData>(),
                    option = option ?? new List<UpdateGoodsOptionData>(),
                    orders = new List<PlaceOrderData>(),
                };
                return response;
            }
            catch (Exception)
            {
            }
            return null;
        }
        /// <summary>
        /// Orders-only status reply: goods and option are always empty, a null orders becomes an
        /// empty list, and order_numbers and order_raws stay null.
        /// </summary>
        public static ResponseGetStatus createResponseGetStatus(Request request, List<PlaceOrderData> orders, int status, string message)
        {
            try
            {
                var response = new ResponseGetStatus
                {
                    cmd = request.createAckCmd(),
                    from_product_code = GlobalValue.ProductCode,
                    from_device_id = GlobalValue.DEVICE_ID,
                    from_floor_id = request.from_floor_id,
                    from_table_id = request.from_table_id,
                    to_product_code = request.from_product_code,
                    to_device_id = request.from_device_id,
                    message_id = request.message_id,
                    message_dt = request.message_dt,
                    status = status,
                    message = message,
                    goods = new List<UpdateGoodsData>(),
                    option = new List<UpdateGoodsOptionData>(),
                    orders = orders ?? new List<PlaceOrderData>(),
                };
                return response;
            }
            catch (Exception)
            {
            }
            return null;
        }
        /// <summary>
        /// Full status reply with all three lists null-coalesced to empty lists. Unlike the two
        /// overloads above, the sender product code is the literal "main_pos" rather than
        /// GlobalValue.ProductCode; order_numbers stays null.
        /// </summary>
        public static ResponseGetStatus createResponseGetStatus(Request request, List<UpdateGoodsData> goods, List<UpdateGoodsOptionData> option, List<PlaceOrderData> orders, int status, string message)
        {
            try
            {
                var response = new ResponseGetStatus
                {
                    cmd = request.createAckCmd(),
                    from_product_code = "main_pos",
                    from_device_id = GlobalValue.DEVICE_ID,
                    from_floor_id = request.from_floor_id,
                    from_table_id = request.from_table_id,
                    to_product_code = request.from_product_code,
                    to_device_id = request.from_device_id,
                    message_id = request.message_id,
                    message_dt = request.message_dt,
                    status = status,
                    message = message,
                    goods = goods ?? new List<UpdateGoodsData>(),
                    option = option ?? new List<UpdateGoodsOptionData>(),
                    orders = orders ?? new List<PlaceOrderData>()
                };
                return response;
            }
            catch (Exception)
            {
            }
            return null;
        }
        /// <summary>
        /// Same as the previous overload plus order_raws, which is passed through without a null
        /// fallback, so a null argument leaves order_raws null in the reply.
        /// </summary>
        public static ResponseGetStatus createResponseGetStatus(Request request, List<UpdateGoodsData> goods, List<UpdateGoodsOptionData> option, List<PlaceOrderData> orders, List<PlaceOrderRawData> order_raws, int status, string message)
        {
            try
            {
                var response = new ResponseGetStatus
                {
                    cmd = request.createAckCmd(),
                    from_product_code = "main_pos",
                    from_device_id = GlobalValue.DEVICE_ID,
                    from_floor_id = request.from_floor_id,
                    from_table_id = request.from_table_id,
                    to_product_code = request.from_product_code,
                    to_device_id = request.from_device_id,
                    message_id = request.message_id,
                    message_dt = request.message_dt,
                    status = status,
                    message = message,
                    goods = goods ?? new List<UpdateGoodsData>(),
                    option = option ?? new List<UpdateGoodsOptionData>(),
                    orders = orders ?? new List<PlaceOrderData>(),
                    order_raws = order_raws
                };
                return response;
            }
            catch (Exception)
            {
            }
            return null;
        }


        /// <summary>
        /// Status reply carrying only numbered orders: goods, option and orders are empty lists,
        /// order_numbers falls back to an empty list on null, order_raws stays null, and the sender
        /// is stamped "main_pos".
        /// </summary>
        public static ResponseGetStatus createResponseGetStatusOrderNumbers(Request request, 
            List<NumberOrderData> orderNumbers, 
            int status, string message
        ) {
            try
            {
                var response = new ResponseGetStatus
                {
                    cmd = request.createAckCmd(),
                    from_product_code = "main_pos",
                    from_device_id = GlobalValue.DEVICE_ID,
                    from_floor_id = request.from_floor_id,
                    from_table_id = request.from_table_id,
                    to_product_code = request.from_product_code,
                    to_device_id = request.from_device_id,
                    message_id = request.message_id,
                    message_dt = request.message_dt,
                    status = status,
                    message = message,
                    goods = new List<UpdateGoodsData>(),
                    option = new List<UpdateGoodsOptionData>(),
                    orders = new List<PlaceOrderData>(),
                    order_numbers = orderNumbers ?? new List<NumberOrderData>()
                };
                return response;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Builds a ResponseLockTable with order passed through unchanged, null included.
        /// </summary>
        public static ResponseLockTable createResponseLockTable(Request request, PlaceOrderData order, int status, string message)
        {
            try
            {
                var response = new ResponseLockTable
                {
                    cmd = request.createAckCmd(),
                    from_product_code = GlobalValue.ProductCode,
                    from_device_id = GlobalValue.DEVICE_ID,
                    from_floor_id = request.from_floor_id,
                    from_table_id = request.from_table_id,
                    to_product_code = request.from_product_code,
                    to_device_id = request.from_device_id,
                    message_id = request.message_id,
                    message_dt = request.message_dt,
                    status = status,
                    message = message,
                    order = order,
                };
                return response;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Heartbeat acknowledgement that defaults to status 200 and an empty message. Unlike the
        /// other factories it blanks the floor and table ids and replaces null product code, device
        /// id, message_id and message_dt from the request with empty strings. A null request still
        /// fails at createAckCmd, and the catch returns null.
        /// </summary>
        public static Response createResponseHeartbeat(Request request, int status = 200, string message = "")
        {
            try
            {
                var response = new Response
                {
                    cmd = request.createAckCmd(),
                    from_product_code = GlobalValue.ProductCode,
                    from_device_id = GlobalValue.DEVICE_ID,
                    from_floor_id = string.Empty,
                    from_table_id = string.Empty,
                    to_product_code = request.from_product_code ?? string.Empty,
                    to_device_id = request.from_device_id ?? string.Empty,
                    message_id = request.message_id ?? string.Empty,
                    message_dt = request.message_dt ?? string.Empty,
                    status = status,
                    message = message,
                };
                return response;
            }
            catch (Exception)
            {
            }
            return null;
        }
    }
}
