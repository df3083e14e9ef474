/*
 * Hosts a hidden, message-only window that receives MateConnect data sent with WM_COPYDATA. It
 * turns that data into a JSON string, logs it and raises the MateConnect main-form event with the
 * Check parameter. Building a MsgHdlerWindowForm forces its window handle into existence, and
 * handle creation moves the window under HWND_MESSAGE, so it can be the target of messages but is
 * never shown. Data flows from the sender's COPYDATASTRUCT through WndProc into a byte buffer and
 * then a string, only while GlobalValue.UseMateConnect is true. The rest of the partial class
 * declares the delegate types FormMain uses for its order, delivery-app, server and window
 * callbacks.
 */
using DeliveryAgency.Model;
using MELTETIX.Library.UIControls.control;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.lgu;
using MELTETIX.ModooPos.App.mateConnect;
using MELTETIX.ModooPos.App.mateConnect.model;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.webSocket;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain : FormBase, IMessageFilter, KtCallManagerEvent, LgUCallManagerEvent
    {

        #region [ MsgHdlerWindowForm ]

        /// <summary>
        /// Nested inside FormMain so each instance carries a display name for its log lines and a
        /// reference to the owning main form. Its only job in the code here is to catch
        /// WM_COPYDATA; every other message falls through to the normal Form handling.
        /// </summary>
        public class MsgHdlerWindowForm : Form
        {
            /// <summary>
            /// Mirrors the Win32 COPYDATASTRUCT that arrives through the lParam of WM_COPYDATA.
            /// Sequential layout keeps the fields in declared order so GetLParam can marshal the
            /// sender's memory onto it.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public struct COPYDATASTRUCT
            {
                /// <summary>
                /// Sender-defined value; the handler here never reads it.
                /// </summary>
                public IntPtr dwData;
                /// <summary>
                /// Number of bytes the sender placed at lpData; this is the count copied out in
                /// WndProc.
                /// </summary>
                public int cbData;
                /// <summary>
                /// Pointer to the sender's data, readable only while the message is being handled,
                /// which is why it is copied into managed memory at once.
                /// </summary>
                public IntPtr lpData;
            }


            /// <summary>
            /// Win32 WM_COPYDATA message id (0x4A).
            /// </summary>
            const int WM_COPYDATA = 74;

            /// <summary>
            /// Win32 SetParent from user32, used only to reparent this window under the
            /// message-only parent.
            /// </summary>
            [DllImport("user32.dll", SetLastError = false)]
            static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

            private FormMain mainForm;
            /// <summary>
            /// Starts as "default" and is replaced in the constructor. It is still "default" while
            /// OnHandleCreated runs, because the handle is created before the assignment.
            /// </summary>
            private string name = "default";

            /// <summary>
            /// Reading Handle is the step that creates the native window, and that in turn triggers
            /// OnHandleCreated and the move to message-only status. Both happen before name and
            /// mainForm are stored.
            /// </summary>
            public MsgHdlerWindowForm(string name, FormMain mainForm)
            {
                // Handle 생성 (생성하지 않으면 PostMessage의 대상 핸들을 알 수 없어 무시 된다.)
                IntPtr dummy = this.Handle;
                this.name = name;
                this.mainForm = mainForm;
            }

            /// <summary>
            /// The base call runs first so the native handle is fully set up before it is
            /// reparented. This override fires again if the handle is ever recreated, so the window
            /// goes back to message-only each time.
            /// </summary>
            protected override void OnHandleCreated(EventArgs e)
            {
                base.OnHandleCreated(e);
                ChangeToMessageOnlyWindow();
            }

            /// <summary>
            /// A window whose parent is HWND_MESSAGE is message-only: it is not visible, is not
            /// enumerated and gets no broadcast messages, but it still receives messages sent
            /// straight to its handle, such as WM_COPYDATA.
            /// </summary>
            void ChangeToMessageOnlyWindow()
            {
                // Win32 HWND_MESSAGE pseudo-handle value, wrapped into an IntPtr for SetParent.
                const int HWND_MESSAGE = -3;
                IntPtr HWND_MESSAGE_TEMP = new IntPtr(HWND_MESSAGE);
                SetParent(this.Handle, HWND_MESSAGE_TEMP);
            }

            /// <summary>
            /// Intercepts WM_COPYDATA before Form's default handling. Every other message goes to
            /// base.WndProc unchanged.
            /// </summary>
            protected override void WndProc(ref System.Windows.Forms.Message m)
            {
                switch (m.Msg)
                {
                    case WM_COPYDATA:
                        // When MateConnect is off, the WM_COPYDATA message is consumed without any
                        // processing and is not passed to base.WndProc either.
                        if (GlobalValue.UseMateConnect == true)
                        {
                            // Marshals the structure pointed to by lParam into the managed
                            // COPYDATASTRUCT so cbData and lpData can be read.
                            COPYDATASTRUCT cds = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
                            // The buffer length is cbData times MateConnectApi.JsonCharSetSize.
                            // For example, with cbData 10 and a size of 2 the array holds 20
                            // bytes.
                            int inRecvLen = cds.cbData * MateConnectApi.JsonCharSetSize;
                            byte[] pcsRecvData = new byte[inRecvLen];

                            // Copies exactly cbData bytes from the sender's memory into the start
                            // of the buffer. In the example above, bytes 10 to 19 stay zero.
                            Marshal.Copy(cds.lpData, pcsRecvData, 0, cds.cbData);
                            // The whole buffer, including any trailing zero bytes, is handed to
                            // MateConnectApi.ToString to produce the JSON text.
                            string pcsRecvJson = MateConnectApi.ToString(pcsRecvData);

                            // The logged length is the raw byte count cbData, not the enlarged
                            // buffer size held in inRecvLen.
                            string msg = $"{name} MATE CONNECT 수신\r\n" +
                                $"[Result]\r\n" +
                                $"pcsRecvJson = {pcsRecvJson}\r\n" +
                                $"inRecvLen = {cds.cbData}";
                            Log.Info(msg);

                            // Hands the decoded JSON to the rest of the app through MainFormEvents
                            // with the Check parameter. Any further processing happens in the
                            // event subscribers.
                            events.MainFormEvents.MateConnect(events.MateConnectParm1.Check, pcsRecvJson);
                        }
                        break;

                    default:
                        base.WndProc(ref m);
                        break;
                }
            }
        }


        #endregion


        #region [ Delegates ]

        /// <summary>
        /// The delegate types below mirror the signatures of FormMain methods that are handed
        /// around as callbacks. Most do* types share the shape (MainFormArgs, out string error)
        /// returning int, so a failure message can come back through error alongside the int
        /// result.
        /// </summary>
        private delegate int changeBusinessStatusDelegate(RequestChangeBusinessStatus requestChangeBusinessStatus);

        private delegate int doBmagentDelegate(MainFormArgs e, out string error);

        private delegate int doGetBusinessStatusDelegate(MainFormArgs e, out string error);

        private delegate int doGetMainPosDelegate(MainFormArgs e, out string error);

        private delegate int doGetMainPosOrdersDelegate();

        private delegate int doManagementDelegate(MainFormArgs e, out string error);

        private delegate int doMateConnectDelegate(MainFormArgs e, out string error);

        private delegate int doNorWebSocketServerManageDelegate(MainFormArgs e, out string error);

        private delegate int doOrderActionDelegate(MainFormArgs e, out string error);

        private delegate int doOrderRelayServerManageDelegate(MainFormArgs e, out string error);

        private delegate int doOrderStatusSyncUpdateDelegate(MainFormArgs e, out string error);

        private delegate int doPopupNoticeDelegate(MainFormArgs e, out string error);

        private delegate int doPosSyncDelegate(MainFormArgs e, out string error);

        /// <summary>
        /// Unlike its neighbours, this takes the sales date, order id and product code directly
        /// instead of a MainFormArgs.
        /// </summary>
        private delegate int doReceiveRelaidOrderDelegate(string sales_date, string order_id, string product_code);

        private delegate int doRefreshGoodsDelegate(MainFormArgs e, out string error);

        /// <summary>
        /// The only do* type with a MainFormArgs that has no out error parameter.
        /// </summary>
        private delegate int doRefreshScreenDelegate(MainFormArgs e);

        private delegate int doRelaidOrderDelegate(MainFormArgs e, out string error);

        private delegate int doRequestReceiptDelegate(string ORDER_NO, string order_id, string order_no);

        private delegate int doRmsServerManageDelegate(MainFormArgs e, out string error);

        /// <summary>
        /// Returns nothing. The flag says whether to finish orders automatically as part of
        /// closing.
        /// </summary>
        private delegate void doSalesCloseDelegate(bool autoFinishOrder);

        private delegate int doSalesOpenDelegate();

        private delegate void doUpdateGoodsDelegate(List<UpdateGoodsData> goods, List<UpdateGoodsOptionData> options);

        /// <summary>
        /// Returns an ApiResult rather than an int status, so the caller gets the API outcome
        /// object itself.
        /// </summary>
        private delegate ApiResult mappingDeliveryAgencyDelegate(string loginId, string deliveryAgencyID, string businessRegistrationNumber);
        
        /// <summary>
        /// Deposit is nullable here, while the extra charge on the next line is a plain int and
        /// cannot be null.
        /// </summary>
        private delegate int noticeDeliveryAgencyDepositDelegate(int? deposit);
        private delegate int noticeDeliveryAgencyExtraChargeDelegate(int extraCharge);

        private delegate int noticeDeliveryAgencyPaymentDelegate(DataNotificationPayment dataNotificationPayment);
        
        private delegate int noticeDeliveryAgencyWaitDelegate(int? wait, string waitStatus);

        private delegate int onMateCheckDelegate(string json);

        /// <summary>
        /// Same signature as the V2 type below. The two names let the first and second notification
        /// handlers be told apart.
        /// </summary>
        private delegate void OnDeliveryAgencyNotificationDelegate(string jsonNotification);

        private delegate void OnDeliveryAgencyNotificationDelegateV2(string jsonNotification);

        private delegate int onNorCancelOrderApiDelegate(MELTETIX.ModooPos.App.webSocket.model.RequestPlaceOrder request, string reason);

        /// <summary>
        /// myBellMode is an out parameter the callee must set, possibly to null. needAccept is an
        /// extra flag the similar onPlaceOrderDelegate and onRmsPlaceOrderDelegate do not have.
        /// </summary>
        private delegate MELTETIX.ModooPos.App.webSocket.model.Response onNorPlaceOrderDelegate(MELTETIX.ModooPos.App.webSocket.model.Request request, MELTETIX.ModooPos.App.webSocket.model.OrderData placeOrder, bool ignoreExist, out ORDER_LIST_MODE? myBellMode, bool needAccept);

        private delegate MELTETIX.ModooPos.App.webSocket.model.Response OnNorWebSocketReceivedEventHandlerDelegate(MELTETIX.ModooPos.App.webSocket.model.Request request, string json, NorWebSocketClient client);

        private delegate MELTETIX.ModooPos.App.webSocket.model.Response onNorWebSocketPlaceOrderHandlerDelegate(MELTETIX.ModooPos.App.webSocket.model.RequestPlaceOrder requestPlaceOrder);

        private delegate void OnOrderAppNotificationDelegate(string jsonNotification);

        private delegate void onOrderAppCancelOrderDelegate(MELTETIX.ModooPos.App.appOrder.model.RequestBase request);

        private delegate void onOrderAppNewOrderDelegate(MELTETIX.ModooPos.App.appOrder.general.model.Order appOrder);        

        private delegate Response onOrderServerCallStaffHandlerDelegate(RequestCallStaff requestCallStaff);

        private delegate Response onOrderServerCancelOrderHandlerDelegate(RequestCancelOrder requestCancelOrder);

        private delegate Response onOrderServerChangeOrderHandlerDelegate(RequestChangeOrder requestChangeOrder);

        private delegate Response onOrderServerCompleteOrderHandlerDelegate(RequestCompleteOrder requestCompleteOrder);

        private delegate Response onOrderServerGetOrderHandlerDelegate(RequestGetOrder request);

        private delegate Response onOrderServerGetStatusHandlerDelegate(Request request);

        private delegate Response onOrderServerLockTableHandlerDelegate(RequestLockTable request);

        private delegate Response onOrderServerNumberOrderHandlerDelegate(RequestNumberOrder requestNumberOrder);

        private delegate Response onOrderServerPlaceOrderHandlerDelegate(RequestPlaceOrder requestPlaceOrder);

        private delegate Response onOrderServerPlacedOrderHandlerDelegate(RequestPlacedOrder requestPlacedOrder);

        private delegate Response onOrderServerUnlockTableHandlerDelegate(RequestUnlockTable request);

        private delegate Response onOrderServerUpdateGoodsHandlerDelegate(RequestUpdateGoods requestUpdateGoods);

        private delegate Response onOrderServerUpdateOrderHandlerDelegate(RequestUpdateOrder requestUpdateOrder);

        private delegate Response onOrderServerUpdateOrderItemHandlerDelegate(RequestUpdateOrderItem requestUpdateOrderItem);

        private delegate Response onOrderServerUpdatedOrderHandlerDelegate(RequestUpdatedOrder requestUpdatedOrder);

        /// <summary>
        /// Like onRmsPlaceOrderDelegate, but it also passes the raw order data alongside the parsed
        /// PlaceOrderData.
        /// </summary>
        private delegate Response onPlaceOrderDelegate(Request request, PlaceOrderData placeOrder, PlaceOrderRawData order_raw, bool ignoreExist, out ORDER_LIST_MODE? myBellMode);

        private delegate Response onRmsCancelOrderDelegate(RequestCancelOrder request);

        private delegate Response onRmsNewOrderDelegate(RequestPlaceOrder request);

        private delegate Response onRmsPlaceOrderDelegate(Request request, PlaceOrderData placeOrder, bool ignoreExist, out ORDER_LIST_MODE? myBellMode);

        private delegate Response onRmsServerPlaceOrderHandlerDelegate(RequestPlaceOrder requestPlaceOrder);

        private delegate void OnRmsAppNotificationDelegate(Request request);
        
        private delegate void OnYogioErrorDelegate(string err);

        private delegate void OnYogioOrderDelegate(string jsonOrder);

        private delegate void OnYogiyoSocketSendDelegate(TR.MybellSocket.Core.Common.Model.Command cmd, string id, string password, string msg);

        private delegate void OnYogiyoStatusChangeDelegate(YogiyoSocketClient.Status status);

        /// <summary>
        /// The ReceivedPage* types each take one captured page as bytes. Only the order-sheet
        /// variant below also takes an id and a name.
        /// </summary>
        private delegate void ReceivedPageAppOrderPrintAnalysisEventHandlerDelegate(byte[] receivedPage);

        private delegate void ReceivedPageBaeminEventHandlerDelegate(byte[] receivedPage);

        private delegate void ReceivedPageCoupangEatsEventHandlerDelegate(byte[] receivedPage);

        private delegate void ReceivedPageDdangyoEventHandlerDelegate(byte[] receivedPage);

        private delegate void ReceivedPageOrderSheetProcessEventHandlerDelegate(string id, string name, byte[] receivedPage);

        private delegate void ReceivedPageSpecialDeliveryEventHandlerDelegate(byte[] receivedPage);

        private delegate void ReceivedPageYogiyoEventHandlerDelegate(byte[] receivedPage);

        /// <summary>
        /// The only public delegate type here; the rest are private to FormMain. It passes the
        /// channel and phone number of an incoming call.
        /// </summary>
        public delegate void phoneCallComeDelegate(string channel, string phone);

        private delegate void receiveBaeminOrderDelegate(MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.Model.Order orderBaemin);

        private delegate void receiveBaeminOrderPaperDelegate(MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.Model.OrderPaper orderPaper);

        private delegate int receiveBmagentOrderDelegate(MELTETIX.ModooPos.App.baemin.model.OrderData bmOrder);

        private delegate void receiveCoupangEatsOrderDelegate(MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats.Model.Order orderCoupangEats);

        private delegate void receiveCoupangEatsOrderPaperDelegate(MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats.Model.OrderPaper orderPaper);

        private delegate void receiveDdangyoOrderDelegate(MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo.Model.Order orderDdangyo);

        private delegate void receiveDdangyoOrderPaperDelegate(MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo.Model.OrderPaper orderPaper);

        private delegate void receiveMateConnectCheckDelegate(MateOrdCheckDirectData mateOrdCheckDirect);

        private delegate void receiveMateConnectOrderDelegate(MateOrdCheckDirectData mateOrdCheckDirect, MateOrdInfoData mateOrdInfoData);

        /// <summary>
        /// Takes the order-sheet company together with the raw page, while
        /// receiveOrderSheetOrderDelegate takes an already-built order.
        /// </summary>
        private delegate void receiveOrderSheetDelegate(QUADARIO.CydeNia.App.OrderSheetProcess.Model.OrderCompany company, byte[] receivedPage);

        private delegate void receiveOrderSheetOrderDelegate(QUADARIO.CydeNia.App.OrderSheetProcess.OrderSheetOrder orderSheetOrder);

        private delegate void receiveSpecialDeliveryOrderDelegate(MELTETIX.Module.DeliveryAppOrderAnalysis.SpecialDelivery.Model.Order orderSpecialDelivery);

        private delegate void receiveSpecialDeliveryOrderPaperDelegate(MELTETIX.Module.DeliveryAppOrderAnalysis.SpecialDelivery.Model.OrderPaper orderPaper);

        private delegate void receiveYogiyoOrderDelegate(MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.Model.Order orderYogiyo);

        private delegate void receiveYogiyoOrderPaperDelegate(MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.Model.OrderPaper orderPaper);

        private delegate void setVisibleControlDelegate(Control control, bool visible);

        private delegate int syncBmagentOrderDelegate(MELTETIX.ModooPos.App.baemin.model.OrderData bmOrder);

        private delegate int syncBmagentOrdersDelegate(List<MELTETIX.ModooPos.App.baemin.model.OrderData> bmOrders);

        private delegate int syncGoodsSetDelegate(bool enforce);

        private delegate int syncKioskOrdersDelegate(string product_code);

        private delegate void updateLogoImageDelegate(NinePatchImageButtonWithImage button, Image imageLogo);

        /// <summary>
        /// Callers invoking through this type may omit businessStatus, in which case true is
        /// passed.
        /// </summary>
        private delegate int updateMainPosStatusDelegate(Response response, bool businessStatus = true);

        private delegate void updateMyBellVersionInformationDelegate(string version, string name, string product, string deliveryAgency);

        /// <summary>
        /// The window* types take no arguments and return nothing, matching parameterless FormMain
        /// window actions.
        /// </summary>
        private delegate void windowBringToTopDelegate();

        private delegate void windowCloseDelegate();

        private delegate void windowMaximizeToggleDelegate();

        private delegate void windowMinimizeDelegate();

        #endregion
    }
}
