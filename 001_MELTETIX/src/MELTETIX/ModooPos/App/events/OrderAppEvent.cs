using System.Windows.Forms;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.orderRelay;
using MELTETIX.ModooPos.App.orderRelay.model;
using Newtonsoft.Json.Linq;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.order;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.POS;
using DeliveryAgency.Model;
using MELTETIX.ModooPos.App.model.db;
using log4net;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.DataManage;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.events
{
  #region Event Enumerator
  
  /// <summary>
  /// Both values open the order detail. The second one then also asks whether to cancel the order.
  /// </summary>
  public enum OrderActionParam2
  {
    ShowOrderDetail,      // 주문상세 조회
    ShowOrderDetailDoCancelOrder,  // 주문상세 조회 후(접수취소일 경우) 취소 주문 여부 확인

    // 호출하는 곳에서 쓰는 다른 이름 (값은 위의 항목과 같다)
    MateConectCancel = ShowOrderDetailDoCancelOrder,
    CancelOrder = ShowOrderDetailDoCancelOrder,
  }

  /// <summary>
  /// Each value chooses which order list screen or dashboard to open.
  /// </summary>
  public enum GotoParam
  { 
    All,          // 전체 주문 화면으로 이동
    Shop,         // 매장 주문 화면으로 이동
    Delivery,     // 배달예약 주문 화면으로 이동
    Togo,         // 포장예약 주문 화면으로 이동
    Kiosk,        // 키오스크 주문 화면으로 이동
    Dashboard,    // 매출분석 화면으로 이동
  }

  #endregion

  /// <summary>
  /// The values are implicit, so inserting a member renumbers every member after it.
  /// </summary>
  public enum MainFormEventType
  {
    /// <summary>
    /// Each member selects a main form action. The matching Param enums below carry its argument.
    /// </summary>
    GotoOrder, GotoOrderList, GotoSupport, GotoDetailsOfSalesClose, CIDDevice, KTCallManager,
    UpdateDeviceStatus, UpdateOrderList, FabulaTechPort, OrderAppReceiverManage, SalesAnalysis, GoHome, InvalidateOrderSheet,
    OrderServerManage, RelocationReSizeAdjuster, DoSalesClose, DoSalesOpen, GoodsSetSync, OrderSync,
    RefreshGoods, PopupNotice, RmsServerManage, MateConnect, OrderRelayServerManage, OrderAction, OrderStatusSyncUpdate, OpenExchangeBox, 
    PosSync, RestartApplication, Management, RefreshScreen, GetBusinessStatus, GetMainPos, GetMainPosOrders, RequestReceipt, NorWebSocketServerManage,
    RelaidOrder, Bmagent
  }

  #region FORMEVENT_PARAM

  public enum RefreshScreenParam1 { Table }

  #region ORDERSERVER
  /// <summary>
  /// Open and Close control the order server. The past-tense members report events, and the
  /// present-tense members issue requests.
  /// </summary>
  public enum OrderServerManageParm1 {
    Open, Close, PlacedOrder, UpdatedOrder, CompletedOrder, NumberOrder, UpdateGoods, SalesStatus, 
    Disconnected, NumberOrderHistory, PlaceOrder, UpdateOrder
  }

  #endregion

  #region RMSSERVER
  public enum RmsServerManageParm1
  {
    Open, Close, Restart, PlaceOrder, Disconnected
  }
  #endregion

  #region MATECONNECT
  public enum MateConnectParm1
  {
    Create, SaleOpen, OrderCheckStart, OrderList, Check
  }
  #endregion

  #region NORWEBSOCKETSERVER
  public enum NorWebSocketServerManageParm1
  {
    Open, Close, PlaceOrder, Disconnected
  }
  #endregion

  #region Bmagent
  /// <summary>
  /// Covers the agent lifecycle, the order status flow and order sync.
  /// </summary>
  public enum BmagentParm1
  {
    Create, Disconnect, SaleOpen, OrderCheckStart, OrderList, Check,
    PlaceOrder, OrderReceive, OrderConfirm, OrderCancel, OrderComplete,
    SyncOrder, SyncOrders
  }
  #endregion

  #region ORDER APP RECEIVER MANAGE

  /// <summary>
  /// OrderAppPortManageParm1 -> appId
  /// OrderAppPortManageParm2 -> True : Open, False : Close
  /// </summary>
  public enum OrderAppPortManageParm1 { All, Baemin, Yogiyo, Wmpo, CoupangEats, SpecialDelivery, Foodnet24, DDANGYO, APPORDERPRINT };
  /// <summary>
  /// The summary describes a bool, but this enum takes three values and adds Initialize.
  /// </summary>
  public enum OrderAppPortManageParm2 { Initialize, Open, Close };

  #endregion

  #region ORDERRELAY SERVER
  public enum OrderRelayServerManageParm1
  { Start, OutOfStock }
  #endregion

  #region POSSYNC
  public enum PosSyncParam1
  {
    Activate, Deactivate, Start, End
  }

  #endregion

  #region MANAGEMENT
  public enum ManagementParam1 { DoDataRetention }
  #endregion

  #region RELAIDORDER
  public enum RelaidOrderParm1 { Receive, Confirm, Cancel }
  #endregion

  #region Order Status Sync Update
  /// <summary>
  /// Selects which status field an order status sync updates.
  /// </summary>
  public enum OrderStatusSyncUpdateParam2 { CookingStatus, ServingStatus, PaymentStatus, OrderStatus, KitchenStatus }

  #endregion

  #region FabulaTechPortParm1
  public enum FabulaTechPortParm1
  {
    Initialize, Create
  }
  #endregion
  #region KTCALLMANAGER PARAM
  public enum KTCallManagerParam
  {
    /// <summary>
    /// The comment notes that this flag means initialize when true and close when false.
    /// </summary>
    Close,          // True : 초기화, False : 닫기
    Init,           // 초기화
    IsConnected,    // 연결 상태 확인
    LineJoin,       // 라인 참여 여부
    ShowConfig,     // 호전환 설정 화면 노출
    FindPassword,   // 호전환 비밀번호 찾기
    Help,           // 도움말 화면 노출
  }
  #endregion

  #region CIDDEVICE PARAM

  public enum CIDDeviceParam
  {
    /// <summary>
    /// True re-initializes and false closes, as with KTCallManagerParam.
    /// </summary>
    Close,        // True : 초기화, False : 닫기
    Init,         // 초기화
    IsConnected   // 연결 상태 확인
  }
  #endregion
  #endregion
}
