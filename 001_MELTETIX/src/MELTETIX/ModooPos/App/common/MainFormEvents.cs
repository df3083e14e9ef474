/*
 * Sends requests from any screen or thread to the main form through one static event and returns
 * an int result. Each wrapper fixes a MainFormEventType and up to three untyped parameters. raise
 * packs them into a MainFormArgs and calls the subscribed handler synchronously on the calling
 * thread. The handler writes result and resultValue back into the same args object, and raise
 * folds those into one number. The small parameter classes carry the data for particular request
 * types.
 */
using System;

namespace MELTETIX.ModooPos.App.events
{
    /// <summary>
    /// 메인 화면에 요청하는 작업 하나. 처리한 쪽이 result/resultValue 를 채운다.
    /// </summary>
    public class MainFormArgs : EventArgs
    {
        /// <summary>
        /// Tells the handler how to cast param1 to param3, which are passed as plain objects.
        /// </summary>
        public MainFormEventType eventType { get; set; }
        public object param1 { get; set; }
        public object param2 { get; set; }
        public object param3 { get; set; }

        // 처리 결과 (음수 : 실패)
        public int result { get; set; }
        // 처리 함수의 반환값
        public int resultValue { get; set; }

        /// <summary>
        /// result and resultValue start at 0, so a handler that writes nothing reports success with
        /// value 0.
        /// </summary>
        public MainFormArgs(MainFormEventType eventType, object param1 = null, object param2 = null, object param3 = null)
        {
            this.eventType = eventType;
            this.param1 = param1;
            this.param2 = param2;
            this.param3 = param3;
        }
    }

    /// <summary>
    /// Serial port name and baud rate passed as an event parameter.
    /// </summary>
    public class EventsParamSerialPort
    {
        public string name { get; set; }
        public int baudRate { get; set; }
    }

    /// <summary>
    /// 상품 정보가 바뀌었을 때 주문 단말기에 보낼 상품/옵션 아이디 (OrderServerManageParm1.UpdateGoods)
    /// </summary>
    public class UpdateGoodsParam
    {
        public string goods_id { get; set; }
        public string good_category_id { get; set; }
        public string goods_option_id { get; set; }
        public string goods_option_goods_link_id { get; set; }
    }

    /// <summary>
    /// Sent as the second parameter of RelaidOrder.
    /// </summary>
    public class RelaidOrderParm2
    {
        public string sales_date { get; set; }
        public string order_id { get; set; }
        public string product_code { get; set; }
        public string reason { get; set; }
    }

    /// <summary>
    /// 다른 화면/스레드에서 메인 화면(FormMain)으로 작업을 요청한다.
    /// 메인 화면이 OnMainFormEvents 에 등록되어 있지 않으면 아무 일도 하지 않고 -1 을 돌려준다.
    /// </summary>
    public static class MainFormEvents
    {
        /// <summary>
        /// With several subscribers, all of them run in order on the same args, so the last one to
        /// write result or resultValue wins.
        /// </summary>
        public static event EventHandler<MainFormArgs> OnMainFormEvents;

        /// <summary>
        /// 처리 결과가 실패(음수)면 그 값을, 아니면 처리 함수의 반환값을 돌려준다.
        /// </summary>
        private static int raise(MainFormEventType eventType, object parm1 = null, object parm2 = null, object parm3 = null)
        {
            // Copying to a local means an unsubscribe on another thread between the null check and
            // the call cannot lead to invoking null.
            EventHandler<MainFormArgs> handler = OnMainFormEvents;
            if (handler == null)
            {
                return -1;
            }

            MainFormArgs e = new MainFormArgs(eventType, parm1, parm2, parm3);
            // sender is always null. Any marshalling to the UI thread has to happen inside the
            // handler, because this call runs on whatever thread raised it.
            handler(null, e);
            // result -3 returns -3, while result 0 with resultValue 7 returns 7. A handler's -1
            // cannot be told apart from "no subscriber".
            return (e.result < 0) ? e.result : e.resultValue;
        }

        /// <summary>
        /// Each wrapper only fixes the event type. A typed first parameter documents what the
        /// handler expects but is passed on as object.
        /// </summary>
        public static int UpdateDeviceStatus(object parm1 = null, object parm2 = null, object parm3 = null) { return raise(MainFormEventType.UpdateDeviceStatus, parm1, parm2, parm3); }
        public static int UpdateOrderList(object parm1 = null, object parm2 = null, object parm3 = null) { return raise(MainFormEventType.UpdateOrderList, parm1, parm2, parm3); }
        public static int RefreshGoods(object parm1 = null, object parm2 = null, object parm3 = null) { return raise(MainFormEventType.RefreshGoods, parm1, parm2, parm3); }
        public static int RefreshScreen(RefreshScreenParam1 parm1, object parm2 = null, object parm3 = null) { return raise(MainFormEventType.RefreshScreen, parm1, parm2, parm3); }
        public static int FabulaTechPortManage(FabulaTechPortParm1 parm1, object parm2 = null, object parm3 = null) { return raise(MainFormEventType.FabulaTechPort, parm1, parm2, parm3); }
        public static int OrderAppReceiverManage(OrderAppPortManageParm1 parm1, OrderAppPortManageParm2 parm2) { return raise(MainFormEventType.OrderAppReceiverManage, parm1, parm2); }
        public static int InvalidateOrderSheet(object parm1 = null) { return raise(MainFormEventType.InvalidateOrderSheet, parm1); }
        public static int OrderServerManage(OrderServerManageParm1 parm1, object parm2 = null, object parm3 = null) { return raise(MainFormEventType.OrderServerManage, parm1, parm2, parm3); }
        public static int RelocationReSizeAdjuster() { return raise(MainFormEventType.RelocationReSizeAdjuster); }
        /// <summary>
        /// The bool is boxed into param1, and the handler must unbox it as bool.
        /// </summary>
        public static int DoSalesClose(bool parm1) { return raise(MainFormEventType.DoSalesClose, parm1); }
        public static int GoodsSetSync(bool enforce) { return raise(MainFormEventType.GoodsSetSync, enforce); }
        public static int OrderSync(string productCode) { return raise(MainFormEventType.OrderSync, productCode); }
        public static int PopupNotice(object parm1) { return raise(MainFormEventType.PopupNotice, parm1); }
        public static int RmsServerManage(RmsServerManageParm1 parm1, object parm2 = null, object parm3 = null) { return raise(MainFormEventType.RmsServerManage, parm1, parm2, parm3); }
        public static int NorWebSocketServerManage(NorWebSocketServerManageParm1 parm1, object parm2 = null, object parm3 = null) { return raise(MainFormEventType.NorWebSocketServerManage, parm1, parm2, parm3); }
        public static int RelaidOrder(RelaidOrderParm1 parm1, RelaidOrderParm2 parm2, object parm3 = null) { return raise(MainFormEventType.RelaidOrder, parm1, parm2, parm3); }
        public static int MateConnect(MateConnectParm1 parm1, object parm2 = null, object parm3 = null) { return raise(MainFormEventType.MateConnect, parm1, parm2, parm3); }
        /// <summary>
        /// The order number travels as param1, with the action details in param2.
        /// </summary>
        public static int OrderAction(string orderNo, OrderActionParam2 parm2, object parm3 = null) { return raise(MainFormEventType.OrderAction, orderNo, parm2, parm3); }
        public static int OrderStatusSyncUpdate(string orderNo, OrderStatusSyncUpdateParam2 parm2, object parm3 = null) { return raise(MainFormEventType.OrderStatusSyncUpdate, orderNo, parm2, parm3); }
        public static int PosSync(PosSyncParam1 parm1, object parm2 = null, object parm3 = null) { return raise(MainFormEventType.PosSync, parm1, parm2, parm3); }
        public static int RestartApplication(string message) { return raise(MainFormEventType.RestartApplication, message); }
        /// <summary>
        /// Takes no parameters, so the answer comes entirely from the handler's resultValue, unless
        /// it sets a negative result.
        /// </summary>
        public static int GetMainPos() { return raise(MainFormEventType.GetMainPos); }
        public static int RequestReceipt(object parm1, object parm2 = null, object parm3 = null) { return raise(MainFormEventType.RequestReceipt, parm1, parm2, parm3); }
        public static int Bmagent(BmagentParm1 parm1, object parm2 = null, object parm3 = null) { return raise(MainFormEventType.Bmagent, parm1, parm2, parm3); }
    }
}
