/*
 * Delegate signatures for an order socket client: connection, disconnection, error and status
 * notifications return nothing, while each request delegate receives a parsed request object and
 * returns a Response, so a subscriber both handles the request and supplies the reply sent back.
 */
using System;
using System.Net.Sockets;
using log4net;
using MELTETIX.ModooPos.App.model.orderServer;
using Newtonsoft.Json;

namespace MELTETIX.ModooPos.App.sockets
{
  public delegate void ConnectedHandler(string error);
  public delegate void DisconnectedHandler(Socket socket);
  public delegate void ErrorHandler(string error, Exception ex);
  /// <summary>
  /// Status is the nested enum of OrderSocketClient, so this delegate is tied to that class.
  /// </summary>
  public delegate void StatusChangeHandler(OrderSocketClient.Status status);

  public delegate Response GetOrderHandler(RequestGetOrder requestGetOrder);
  public delegate Response UpdateOrderHandler(RequestUpdateOrder requestPlaceOrder);
  public delegate Response UpdateItemOrderHandler(RequestUpdateOrderItem requestPlaceOrderItem);
  public delegate Response PlaceOrderHandler(RequestPlaceOrder requestPlaceOrder);
  public delegate Response CancelOrderHandler(RequestCancelOrder requestCancelOrder);
  public delegate Response NumberOrderHandler(RequestNumberOrder requestNumberOrder);
  public delegate Response CompleteOrderHandler(RequestCompleteOrder requestCompleteOrder);
  /// <summary>
  /// Unlike the other request handlers, a heartbeat handler returns no Response, so subscribers
  /// cannot shape a reply to it.
  /// </summary>
  public delegate void HeartbeatHandler(Request request);
  /// <summary>
  /// Takes the base Request type rather than a specialised request class.
  /// </summary>
  public delegate Response GetStatusHandler(Request requestGetOrder);
  public delegate Response UpdateGoodsHandler(RequestUpdateGoods requestUpdateGoods);
  public delegate Response LockTableHandler(RequestLockTable requestLockTable);
  public delegate Response UnlockTableHandler(RequestUnlockTable requestUnlockTable);
  public delegate Response ChangeBusinessHandler(RequestChangeBusinessStatus requestChangeBusinessStatus);
  public delegate Response CallStaffHandler(RequestCallStaff requestCallStaff);
  public delegate Response PlacedOrderHandler(RequestPlacedOrder requestPlacedOrder);
  public delegate Response UpdatedOrderHandler(RequestUpdatedOrder requestUpdatedOrder);


  /// 주문서버의 메인포스를 조회하는 이벤트 핸들러
  public delegate Response EventGetMainPosHandler(Response request);

  /// 영수증 출력 요청 요청 핸들러
  public delegate Response EventRequestReceiptHandler(RequestRequestReceipt requestRequestReceipt);

}
