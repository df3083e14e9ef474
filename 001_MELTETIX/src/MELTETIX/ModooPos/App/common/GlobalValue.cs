/*
 * Process-wide static state for the POS application: the open sales session, login and profile
 * data, device identity, operating-mode flags, cached goods, tables and devices, and integration
 * switches for delivery agencies, mate-connect and bmagent. Plain settable properties hold values
 * that other code assigns. Many getters are computed on every read from other statics (SalesClose,
 * LoginData, ProfileData, Settings.Data, Program globals), so they always reflect the current
 * source values and never a saved copy. Settings.Data must be loaded before any mode getter is
 * read, and LoginData and ProfileData must be assigned before the getters that dereference them
 * without a null check. There is no locking around any member.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using MELTETIX.ModooPos.App.ui;
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.openapi.acct.data;
using QUADARIO.CydeNia.App.POS;
using QUADARIO.CydeNia.App.Model;
using DeliveryAgency;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.baemin;
using MELTETIX.ModooPos.App.orderRelay.general.model;
using MELTETIX.ModooPos.App.posSync;
using MELTETIX.ModooPos.App.model.openapi.reward.data;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// Holds only static members, so every reader in the process shares the same values.
    /// </summary>
    class GlobalValue
    {
        // NorWebSocket 재접속으로 로그인한 경우 ForMain 을 비동기로 태우게되는데
        // 해당 플래그를 추가하여 부하 방지
        public static bool IsProcessNorLoginFlag = false;


        // 설정에서 일련번호 부여방식 장치별(true), 전체(false) 선택.
        // true = 장치별, false = 전체
        public const bool UseDeviceOrderNo = true;

        public static bool IsShown { get; set; } = false;
        public static TSalesClose SalesClose { get; set; } = null;
        /// <summary>
        /// Sales count as opened only when SalesClose is set and its sales_close_date is non-empty;
        /// a null SalesClose makes SalesDate null and this false.
        /// </summary>
        public static bool IsSalesOpened { get { return !String.IsNullOrEmpty(SalesDate); } }
        public static string SalesDate { get { return SalesClose?.sales_close_date; } }
        /// <summary>
        /// Returns null while no SalesClose exists; otherwise sales_begin_date is passed to
        /// DateTimeUtils.getDisplayTime with the "yyyy-MM-dd HH:mm:ss" pattern.
        /// </summary>
        public static string SalesBeginDateTime { get { return (SalesClose != null)? DateTimeUtils.getDisplayTime(SalesClose.sales_begin_date, "yyyy-MM-dd HH:mm:ss") : null; } }
        public static bool NeedSalesClose { get; set; } = false;
        public static bool NeedGoodsSync { get; set; } = false;
        public static bool NeedGoodsRefresh { get; set; } = false;

        // 대시보드 주문건수
        public static DashboardOrderCount DashboardOrder = new DashboardOrderCount();

        // 로그인
        public static bool IsLocalLogin { get; set; } = false;
        public static bool IsLoginUserChanged { get; set; } = false;
        public static bool IsLogin { get; set; } = false;

        public static String PreviousLoginID { get; set; } = null;
        public static string LoginAuthorization { get; set; }
        public static string LegacyAppKey { get; set; }
        /// <summary>
        /// LoginData and ProfileData stay null until assigned; LoginID tolerates a null
        /// ProfileData, but DeviceNo and UseOrderCallbackServer do not.
        /// </summary>
        public static LoginData LoginData { get; set; } = null;
        public static ProfileData ProfileData { get; set; } = null;
        public static string MacAddress { get; set; } = null;
        public static string LoginID { get { return ProfileData?.id; } }
        /// <summary>
        /// Requires LoginData to be assigned; reading this while LoginData is null throws
        /// NullReferenceException.
        /// </summary>
        public static string DeviceNo { get { return LoginData.device_no; } }
        public static string DeviceName { get; set; } = null;
        /// <summary>
        /// Starts as "-0" until another value is assigned.
        /// </summary>
        public static string OrderNoDevice { get; set; } = "-0";

        // posPreference
        public static bool IsOrderPosMode { get { return Settings.Data.operation_management.OrderPos.use; } }
        /// <summary>
        /// Defined as the negation of OrderPos.use, so exactly one of main-POS and order-POS mode
        /// is true at any time.
        /// </summary>
        public static bool IsMainPosMode { get { return !IsOrderPosMode; } }
        public static bool IsDeliveryOnlyMode { get { return Settings.Data.operation_management.DeliveryOnlyMode.use; } }
        /// <summary>
        /// use_phone_order is consulted only in delivery-only mode; with that mode off the result
        /// is false whatever use_phone_order holds.
        /// </summary>
        public static bool IsDeliveryOnlyMode_UsePhoneOrder { get { return (IsDeliveryOnlyMode == true) ? Settings.Data.operation_management.DeliveryOnlyMode.use_phone_order : false; } }
        /// <summary>
        /// Maps the current mode to "main_pos" or "order_pos", read fresh from Settings.Data on
        /// each access.
        /// </summary>
        public static string ProductCode { get { return IsMainPosMode ? "main_pos" : "order_pos"; } }

        // 백업내역
        public static DateTime? AutoBackupDateTime { get; set; } = null;
        // 포인트 만료 마지막 일시
        public static DateTime? AutoPointExpireDateTime { get; set; } = null;

        // 서버장애진단 API 경로
        public static Uri RequestDiagnoseApi { get; set; } = null;

        // 현재 오더수락가능 상태
        public static bool IsMainPosRun { get; set; } = false;
        // 업장상태
        public static StoreStatusValue BusinessStatus { get; set; } = StoreStatusValue.Close;
        /// <summary>
        /// Both conditions must hold: IsMainPosRun true and BusinessStatus exactly Open. Close,
        /// Pause and None all give false, and with the defaults (false, Close) orders are
        /// unavailable until both are set.
        /// </summary>
        public static bool IsOrderAvailable { get { return IsMainPosRun && BusinessStatus == StoreStatusValue.Open; } }

        // KT 스마트 계정 보유여부
        public static bool hasKtSmartAccount()
        {
            try
            {
                // Both the id and the password must be non-empty after trimming, so a
                // whitespace-only value such as "  " trims to "" and counts as no account; a null
                // ProfileData also gives false.
                return (ProfileData != null && !String.IsNullOrEmpty(ProfileData.cid_kt_smart_id) && !String.IsNullOrEmpty(ProfileData.cid_kt_smart_id.Trim()) && !String.IsNullOrEmpty(ProfileData.cid_kt_smart_pw) && !String.IsNullOrEmpty(ProfileData.cid_kt_smart_pw.Trim()));
            }
            catch (Exception) { }
            // Reached when the check throws as well, so any exception is reported as no account.
            return false;
        }

        // 배송기사
        public static List<DeliveryMan> DeliveryMans { get; set; } = null;
        /// <summary>
        /// Reports 0 while the list is unassigned instead of throwing.
        /// </summary>
        public static int DeliveryManCount { get { return (DeliveryMans != null)? DeliveryMans.Count : 0; } }
        public static DeliveryAgencyManager DeliveryAgencyManager { get; set; } = null;
        public static bool IsCanUseDeliveryAgency { get; set; } = false;

        // 앱주문
        public static List<AppOrderCompany> UserAppOrderCompanies { get; set; }
        public static List<AppOrderCompanyUser> UserAppOrderCompanyUsers { get; set; }
        public static List<DeliveryCompany> UserDeliveryCompanies { get; set; }
                
        //메뉴전달 (혜택여부 true/false 값을 갖고옴)
        public static bool UseOrderCallbackServer
        {
            get
            {
                // In order-POS mode the result is true only when delivery_connect_device_id is set
                // and equals this DEVICE_ID. In main-POS mode it is true when that id is empty or
                // equals DEVICE_ID. For example, an empty id gives false on an order POS and true
                // on a main POS. ProfileData is dereferenced without a null check.
                return IsOrderPosMode ? 
                    (!string.IsNullOrEmpty(ProfileData.delivery_connect_device_id) && string.Compare(ProfileData.delivery_connect_device_id, DEVICE_ID) == 0) : // 주문포스
                    (string.IsNullOrEmpty(ProfileData.delivery_connect_device_id) || string.Compare(ProfileData.delivery_connect_device_id, DEVICE_ID) == 0); // 메인포스
            }
        }

        // 포스연동 (TPS900 KisPos연동, TPS900 KFTC, LG CNS 멀티캣)
        public static string PosInterworking { get { return Program.gPosInterworking; } }
        /// <summary>
        /// These three getters pass straight through to Program globals, so they return whatever
        /// Program holds at the moment of the read.
        /// </summary>
        public static PosManager PosManager { get { return Program.gPosManager; } }
        public static int PosInterworkingError { get { return Program.gPosInterworkingError; } }

        public static FormMain FormMain = null;


        // 단품
        public static String Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        public static List<TGoodsClass> GoodsClass { get; set; } = null;
        public static List<TGoods> Goods { get; set; }
        public static List<TGoodsOptionCategory> GoodsOptionCategories { get; set; }
        public static List<TGoodsOption> GoodsOptions { get; set; }

        // 포스 테이블
        public static List<TFloor> Floors { get; set; } = null;
        /// <summary>
        /// Tables and TableDevices are separate lists of the same element type and start null.
        /// </summary>
        public static List<TTable> Tables { get; set; } = null; // 주문대상 테이블
        public static List<TTable> TableDevices { get; set; } = null; // 주문대상 테이블

        public static string Employee { get; set; } = null;

        // 주문표시 메뉴
        public static TOrderDisplayMenus OrderDisplayMenus { get; set; } = null;


        /// <summary>
        /// Read from Settings.Data on every access; UseOrderCallbackServer compares against this
        /// value.
        /// </summary>
        public static string DEVICE_ID { get { return Settings.Data.DeviceId; } }

        // 순번장치
        public static bool IsNewDeviceId { get; set; } = false;
        /// <summary>
        /// Both device lists start null and stay null until loaded.
        /// </summary>
        public static List<TDevice> OrderNumberTabs { get; set; } = null; // 전체 순번장치 목록
        public static List<TDevice> OrderNumberDisplays { get; set; } = null; // 전체 순번장치 목록
        // 키오스크&서버 외 주문가능 장치
        public static List<TDevice> OrderPosDevices { get; set; } = null; // 주문포스기
        public static bool HasOrderPos { get; set; } = false;

        // 주문서버 상태확인 (HeartBeat)
        public static DateTime? OrderServerHeartbeat;

        // 매장상태 전송여부
        public static bool IsNeedSendSalesOpenStatus { get; set; } = false;

        // KDS 전송 프린터
        public static List<KDSPrinterData> KDSPrinters { get; set; } = null;

        // nor/web nor의 heart beat - nor만 사용
        public static DateTime? RmsServerHeartbeat;

        #region mate-connect 사용
        // Nor연동
        public static bool UseNorServer { get { return ProductUtils.IsEnabledNorServer && Settings.Data.operation_management.order_processing.use_nor_server; } }

        // nor/web nor의 heart beat - nor/web nor 모드로 loginacct 된 경우
        public static DateTime? NorWebSocketServerHeartbeat;

        // 메이트커넥트와 연동 정보
        public static MateConnectInterworkData MateConnectInterwork { get; set; } = null;
        /// <summary>
        /// False while MateConnectInterwork is null or its use_mate_connect flag is off.
        /// </summary>
        public static bool UseMateConnectInterwork { get { return MateConnectInterwork?.use_mate_connect ?? false; } }
        public static bool UseMateConnect
        {
            // Parses as Settings.UseMateConnect ? (interwork flag ?? false) : false, so the local
            // setting and the server-side interwork flag must both be on.
            get { return Settings.UseMateConnect ? MateConnectInterwork?.use_mate_connect ?? false : false; }
        }

        // 메이트커넥트 다운로드 설치 - 최초 실행시 한번만 체크
        public static bool InstalledMateConnect { get; set; } = false;
        /// <summary>
        /// Starts true so the installation check runs once; callers are expected to clear it
        /// afterwards.
        /// </summary>
        public static bool NeedCheckInstalledMateConnect { get; set; } = true;

        // 배민간편주문 연동 정보
        public static Bmagent Bmagent { get; set; } = null;
        public static BmagentInterworkData BmagentInterwork { get; set; } = null;
        /// <summary>
        /// False while BmagentInterwork is null.
        /// </summary>
        public static bool UseBmagentInterwork { get { return BmagentInterwork?.use_bmagent ?? false; } }
        public static bool UseBmagent
        {
            // Same pattern as UseMateConnect: the local Settings.UseBmagent switch and the
            // interwork use_bmagent flag must both be true.
            get { return Settings.UseBmagent ? BmagentInterwork?.use_bmagent ?? false : false; }
        }

        // 배민간편주문 다운로드 설치 - 최초 실행시 한번만 체크
        public static bool InstalledBmagent { get; set; } = false;
        /// <summary>
        /// Starts true so the bmagent installation check runs once, like the mate-connect flag.
        /// </summary>
        public static bool NeedCheckInstalledBmagent { get; set; } = true;

        // nor 간편주문 연동 정보
        public static List<OrderRelayStoreData> OrderRelayStores { get; set; } = null;

        // nor 받아오는 현금영수증 발행여부 - 디폴트 true
        public static bool CashReceiptVoluntary { get; set; } = true;

        /// <summary>
        /// These labeling strings stay null until assigned, so readers must handle null.
        /// </summary>
        public static string GoodsPlaceOfOrigin { get; set; } = null;
        public static string CountryOfOriginLabeling { get; set; } = null;
        public static string GroupInstruction { get; set; } = null;
        public static string FooterLabeling { get; set; } = null;
        #endregion mate-connect 사용


        // pos sync
        public static PosSyncManager PosSync { get; set; }

        // 주문서버 사용유무
        public static bool UseOrderServer { get { return Settings.Data.operation_management.use_order_server || IsOrderPosMode; } }

        // 주문서버 재연결 타임아웃
        public static int OrderServerHeartbeatTimeout { get { return Settings.Data.operation_management.order_server_reconnect_timout; } }
               
        // MV100M 정보 : 주문스크린에서 접속 카드사 정보 노출 기능
        public static MultiVanInfoData MultiVanInfo { get; set; } = null;

        // MV100M 정보 수정시간
        public static DateTime MultiVanInfoUpdatedDateTime { get; set; }

        // 팝업공지 확인시간
        public static DateTime PopupNoticeDateTime { get; set; } = DateTime.MinValue;
        // 팝업공지 읽어오기 여부
        public static bool PopupNoticeReading { get; set; } = false;
        // 팝업공지
        public static List<PopupItemData> PopupNotices { get; set; } = null;

        // 온라인 할인율 반영 - PopupNotice 와 함께 호출
        public static ShopData RewardShop { get; set; } = null;

        // 포인트를 사용하는 지
        public static bool UseReward { get { return (String.IsNullOrEmpty(RewardShop?.shop_use_point)) ? false : StringUtils.isYes(RewardShop.shop_use_point, false); } }

        #region 디버깅 모드
        /// <summary>
        /// Defaults to false; nothing in this class sets it.
        /// </summary>
        public static bool DevMode { get; set; } = false;
        #endregion

        // 업장상태 값
        public enum StoreStatusValue
        {
            // 상태를 아직 받지 못함
            None = -1,
            /// <summary>
            /// Close is 0, the default value of the enum type, and BusinessStatus is initialized to
            /// Close rather than None.
            /// </summary>
            Close = 0,
            /// <summary>
            /// Open is the only value that lets IsOrderAvailable return true.
            /// </summary>
            Open = 1,
            /// <summary>
            /// Pause is treated like Close by IsOrderAvailable.
            /// </summary>
            Pause = 2,
        }

    }
}
