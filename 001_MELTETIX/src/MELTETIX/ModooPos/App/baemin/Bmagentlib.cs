/*
 * Declares the managed bindings to the native bmagentlib.dll, plus the string and integer
 * constants that callers use with it. Every export is imported with the stdcall convention, and
 * every string argument is marshaled as a UTF-16 pointer (LPWStr). Each export returns a raw
 * IntPtr that this class never reads, so the caller must interpret the result. Native code talks
 * back through six callback delegate types. Three of them go to InitializeService together with
 * the partner code, executable name and token, and three are passed to the Register functions. Per
 * the existing summaries, InitializeService runs before the other calls and FinalizeService runs
 * after them.
 */
using System;
using System.Runtime.InteropServices;

namespace MELTETIX.ModooPos.App.baemin
{
    /// <summary>
    /// Holds only constants, delegate types and static externs, so there is no instance state and
    /// no need to create an object. A delegate handed to native code must stay referenced from
    /// managed code for as long as the DLL may call it. Otherwise the garbage collector can reclaim
    /// it, and the native side will later call a dead pointer.
    /// </summary>
    public class Bmagentlib
    {
                
        #region 배민주문 라이브러리 상수
        /// <summary>
        /// Lowercase service status strings. Nothing in this class compares them to anything, so
        /// any matching against callback payloads happens in calling code.
        /// </summary>
        public const string SERVICE_STATUS_TYPE_CONNECTED = "connected";
        public const string SERVICE_STATUS_TYPE_LOGIN = "login";
        public const string SERVICE_STATUS_TYPE_LIVE = "live";
        public const string SERVICE_STATUS_TYPE_TOKEN = "token";

        /// <summary>
        /// Each constant's value equals the number in its name (CODE_404 is 404), and these match
        /// standard HTTP status numbers. The shown code does not say where they are compared.
        /// </summary>
        public const int CODE_200 = 200;
        public const int CODE_400 = 400;
        public const int CODE_401 = 401;
        public const int CODE_403 = 403;
        public const int CODE_404 = 404;
        public const int CODE_410 = 410;
        public const int CODE_412 = 412;
        public const int CODE_500 = 500;
        public const int CODE_503 = 503;
        public const int CODE_505 = 505;

        /// <summary>
        /// Uppercase status strings. C# string equality is ordinal and case-sensitive, so "new"
        /// would not match STATUS_CODE_ORDER_STATUS_NEW ("NEW").
        /// </summary>
        public const string STATUS_CODE_ORDER_STATUS_NEW = "NEW";//신규주문
        public const string STATUS_CODE_ORDER_STATUS_RECEIPT = "RECEIPT";//주문확인
        public const string STATUS_CODE_ORDER_STATUS_COMPLETED = "COMPLETED";//배달완료
        public const string STATUS_CODE_ORDER_STATUS_CANCEL = "CANCEL";//주문취소

        /// <summary>
        /// Service type values. Note that BAEMIN is a prefix of BAEMIN_STORE, so a StartsWith or
        /// Contains test on "BAEMIN" would also match the store value; use exact equality to tell
        /// them apart.
        /// </summary>
        public const string STATUS_CODE_SERVICE_TYPE_BAEMIN = "BAEMIN";//배민1
        public const string STATUS_CODE_SERVICE_TYPE_BAERA = "BAERA";//배민1플러스
        public const string STATUS_CODE_SERVICE_TYPE_BAEMIN_STORE = "BAEMIN_STORE";//배민스토어

        /// <summary>
        /// The first three values describe how the customer receives the order, and the carry-type
        /// values below are a separate group. STATUS_CODE_DELIVERY_CARRY_TYPE_NONE and
        /// UPDATE_DELIVERY_STATUS_DELIVERY_STATUS_NONE both hold "NONE", so a bare string cannot
        /// show which group it came from.
        /// </summary>
        public const string STATUS_CODE_DELIVERY_TYPE_DELIVERY = "DELIVERY";//배달
        public const string STATUS_CODE_DELIVERY_TYPE_TAKEOUT = "TAKEOUT";//포장
        public const string STATUS_CODE_DELIVERY_TYPE_EAT_IN = "EAT_IN";//식사하고가기
        public const string STATUS_CODE_DELIVERY_CARRY_TYPE_SINGLE = "SINGLE";//단건배달
        public const string STATUS_CODE_DELIVERY_CARRY_TYPE_COMMON = "COMMON";//묶음배달
        public const string STATUS_CODE_DELIVERY_CARRY_TYPE_NONE = "NONE";//배달없음

        /// <summary>
        /// Payment type strings, uppercase with an underscore, matched exactly like the other
        /// status values.
        /// </summary>
        public const string PAYMENT_TYPE_PREPAID = "PREPAID";//선결제(배민,제휴채널)
        public const string PAYMENT_TYPE_MEET_CASH = "MEET_CASH";//현금
        public const string PAYMENT_TYPE_MEET_CARD = "MEET_CARD";//카드
        public const string PAYMENT_TYPE_ETC = "ETC";//기타

        /// <summary>
        /// Command words are lowercase, unlike the uppercase status groups above, so copy them
        /// exactly when building a payload.
        /// </summary>
        public const string CONTROL_VIEW_COMMAND_OPEN = "open";
        public const string CONTROL_VIEW_COMMAND_CLOSE = "close";

        /// <summary>
        /// View type values are camelCase (orderDetail, orderTrayPopup), which is a third casing
        /// style in this class.
        /// </summary>
        public const string CONTROL_VIEW_VIEW_TYPE_ORDER_DETAIL = "orderDetail";
        public const string CONTROL_VIEW_VIEW_TYPE_ORDER_TRAY_POPUP = "orderTrayPopup";
        public const string CONTROL_VIEW_VIEW_TYPE_SETTING = "setting";

        //주문연동
        public const string UPDATE_DELIVERY_STATUS_DELIVERY_STATUS_NONE = "NONE";//없음
        /// <summary>
        /// The prefix repeats the name of the UpdateDeliveryStatus export, but nothing in this
        /// class links the two. That extern takes its deliveryStatus argument as a plain string, so
        /// any value, listed here or not, will compile.
        /// </summary>
        public const string UPDATE_DELIVERY_STATUS_DELIVERY_STATUS_AGENCY_ASSIGNED = "AGENCY_ASSIGNED";//배달대행 배차 완료
        public const string UPDATE_DELIVERY_STATUS_DELIVERY_STATUS_RIDER_ASSIGNED = "RIDER_ASSIGNED";//라이더님 배차 완료
        public const string UPDATE_DELIVERY_STATUS_DELIVERY_STATUS_COOK_REQUESTED = "COOK_REQUESTED";//조리접수
        public const string UPDATE_DELIVERY_STATUS_DELIVERY_STATUS_PICKUP_PREPARATION_TIME_CHANGED = "PICKUP_PREPARATION_TIME_CHANGED";//조리시간변경(조리완료시간)
        public const string UPDATE_DELIVERY_STATUS_DELIVERY_STATUS_COOK_COMPLETED = "COOK_COMPLETED";//조리완료
        public const string UPDATE_DELIVERY_STATUS_DELIVERY_STATUS_START_TO_PICKUP_LOCATION = "START_TO_PICKUP_LOCATION";//음식점 방문 출발
        public const string UPDATE_DELIVERY_STATUS_DELIVERY_STATUS_ARRIVED_SHOP = "ARRIVED_SHOP";//음식점 도착
        public const string UPDATE_DELIVERY_STATUS_DELIVERY_STATUS_PICKUP_COMPLETED = "PICKUP_COMPLETED";//음식점 픽업 완료
        public const string UPDATE_DELIVERY_STATUS_DELIVERY_STATUS_DELIVERY_COMPLETED = "DELIVERY_COMPLETED";//배달 완료
        public const string UPDATE_DELIVERY_STATUS_DELIVERY_STATUS_DELIVERY_CANCELED = "DELIVERY_CANCELED";//배달 취소
        public const string UPDATE_DELIVERY_STATUS_DELIVERY_STATUS_SHORT_TERM_UNALLOCATED = "SHORT_TERM_UNALLOCATED";//단거리 배차 해제
        public const string UPDATE_DELIVERY_STATUS_DELIVERY_STATUS_LONG_TERM_UNALLOCATED = "LONG_TERM_UNALLOCATED";//장거리 배차 해제

        #endregion 배민주문 라이브러리 상수



        #region 배민주문 라이브러리 프로시져

        /// <summary>
        /// Five procedure names, each spelled exactly like an extern in this class. Not every
        /// extern has one: FinalizeService, UpdateToken, SetPCKey and the delivery and register
        /// functions do not.
        /// </summary>
        public const string PROC_NAME_INITIALIZE_SERVICE = "InitializeService";
        public const string PROC_NAME_GET_WINDOWS_AGENT_STATUS = "GetWindowsAgentStatus";
        public const string PROC_NAME_GET_ORDER = "GetOrder";
        public const string PROC_NAME_GET_ORDERS = "GetOrders";
        public const string PROC_NAME_CONTROL_VIEW = "ControlView";

        #endregion 배민주문 라이브러리 프로시져

        #region 라이브러리 이벤트 프로시져

        // 배민 액션 이벤트
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        public delegate void OrderStatusChangedProc([MarshalAs(UnmanagedType.LPWStr)]string AJSON);
        /// <summary>
        /// Passed to RegisterDeliveryStatusChangeProc. The native side hands over a UTF-16 pointer,
        /// which the marshaler copies into a managed string before the handler runs.
        /// </summary>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        public delegate void DeliveryStatusChangedProc([MarshalAs(UnmanagedType.LPWStr)]string AJSON);
        /// <summary>
        /// Passed to RegisterChangedViewProc. It has the same single-JSON-string shape as the other
        /// change callbacks, so one handler body can be reused if the payloads allow it.
        /// </summary>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        public delegate void ChangedViewProc([MarshalAs(UnmanagedType.LPWStr)] string AJSON);

        // 서버에 커넥트 후, 계속 내부적으로 처리되는 액션들을 사용자에게 전달(하트비트 등)
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        public delegate void OnServiceStatusChangedProc([MarshalAs(UnmanagedType.LPWStr)]string AJSON);
        /// <summary>
        /// Passed as the responseProc argument of InitializeService, next to the
        /// OnServiceStatusChangedProc declared above, which goes in as eventProc.
        /// </summary>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        public delegate void OnResponseProc([MarshalAs(UnmanagedType.LPWStr)]string AJSON);
        /// <summary>
        /// Passed as reqTokenProc to InitializeService, so the DLL can pull a token through this
        /// callback, while UpdateToken pushes one. For a returned LPWStr, the marshaler copies the
        /// managed string into native memory allocated with CoTaskMemAlloc, and releasing that copy
        /// is left to the native caller. Returning null yields a null pointer.
        /// </summary>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public delegate string OnRequestTokenProc();


        #endregion 라이브러리 이벤트 프로시져




        #region 배민주문 DLL 설정
        /// <summary>
        /// 배민주문 agentlib 사용 전 초기화
        /// </summary>
        [DllImport("bmagentlib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr InitializeService([MarshalAs(UnmanagedType.LPWStr)] string partnerCompanyCode, [MarshalAs(UnmanagedType.LPWStr)] string executeFileName, [MarshalAs(UnmanagedType.LPWStr)] string token, OnServiceStatusChangedProc eventProc, OnResponseProc responseProc, OnRequestTokenProc reqTokenProc);
        /// <summary>
        /// 배민주문 agentlib 사용 후 종료
        /// </summary>
        [DllImport("bmagentlib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr FinalizeService();

        /// <summary>
        /// 토큰변경시
        /// </summary>
        [DllImport("bmagentlib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr UpdateToken([MarshalAs(UnmanagedType.LPWStr)] string AToken);
        
        /// <summary>
        /// 배민주문 반영
        /// </summary>
        [DllImport("bmagentlib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr ControlView([MarshalAs(UnmanagedType.LPWStr)] string AJSON);
        /// <summary>
        /// 배민주문 반영 Proc
        /// </summary>
        [DllImport("bmagentlib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr RegisterChangedViewProc(ChangedViewProc eventProc);


        /// <summary>
        /// 배민 윈도우즈 에이전트 연결 상태를 알수 있다.
        /// </summary>
        [DllImport("bmagentlib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr GetWindowsAgentStatus();

        /// <summary>
        /// PC 식별키 설정
        /// </summary>
        /// <param name="key">공급받은 PC 식별키</param>
        [DllImport("bmagentlib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr SetPCKey([MarshalAs(UnmanagedType.LPWStr)] string key);

        /// <summary>
        /// 현재 관리되는 모든 주문을 조회
        /// </summary>
        /// <returns>관리되는 모든 주문</returns>
        [DllImport("bmagentlib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]   
        public static extern IntPtr GetOrders();

        /// <summary>
        /// 현재 관리되는 주문을 조회
        /// </summary>
        /// <param name="orderNo">주문번호</param>
        [DllImport("bmagentlib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr GetOrder([MarshalAs(UnmanagedType.LPWStr)] string orderNo);


        /// <summary>
        /// 주문 업데이트 등록
        /// </summary>
        [DllImport("bmagentlib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr RegisterOrderStatusChangedProc(OrderStatusChangedProc eventProc);

        /// <summary>
        /// 배차 상태 변경
        /// </summary>
        /// <param name="orderNo">주문번호</param>
        /// <param name="deliveryStatus">배차상태</param>
        /// <param name="riderId">라이더아이디</param>
        [DllImport("bmagentlib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr UpdateDeliveryStatus([MarshalAs(UnmanagedType.LPWStr)] string orderNo, [MarshalAs(UnmanagedType.LPWStr)] string deliveryStatus, [MarshalAs(UnmanagedType.LPWStr)] string riderId);
        /// <summary>
        /// 배차 상태 변경 등록
        /// </summary>
        [DllImport("bmagentlib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr RegisterDeliveryStatusChangeProc(DeliveryStatusChangedProc eventProc);
        /// <summary>
        /// 배차 상태 조회
        /// </summary>
        /// <param name="orderNo">주문번호</param>
        [DllImport("bmagentlib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr GetDeliveryStatus([MarshalAs(UnmanagedType.LPWStr)] string orderNo);

        #endregion 배민주문 DLL 설정
    }
}
