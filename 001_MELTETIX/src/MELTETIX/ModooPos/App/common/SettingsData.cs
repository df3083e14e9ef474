/*
 * Defines the settings tree that is written to the JSON settings file. SettingsData is the root: a
 * few flat values such as the device id and the mini-form position, plus one object per feature
 * area. Most values start with a default at construction, so a new SettingsData already holds a
 * complete set of settings. PaymentSettingData is the only class with logic: it turns the stored
 * COM port name into a port number.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.Printer;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 설정 파일(JSON)에 기록되는 전체 설정값
    /// </summary>
    public class SettingsData
    {
        // 기기 아이디
        public string DeviceId { get; set; }

        /// <summary>
        /// The two sync timestamps are kept as plain strings; this class does not parse or check
        /// their format.
        /// </summary>
        public string GroupLogoImageFile { get; set; }
        public string LastSyncDateTime { get; set; }
        public string LastSyncPrepaidCompanyDateTime { get; set; }

        // 미니폼 위치 (-99 이하면 위치 미지정)
        public int MiniFormXPos { get; set; } = -100;
        /// <summary>
        /// Both coordinates default to -100. That is below the -99 cutoff, so a new settings object
        /// counts as having no stored mini-form position.
        /// </summary>
        public int MiniFormYPos { get; set; } = -100;

        // 테이블 화면에서 마지막으로 본 층
        public int MyBellFloorNumber { get; set; }

        /// <summary>
        /// Every section is created with new here, so a settings object made in code never has a
        /// null section and callers can read nested values straight away.
        /// </summary>
        public LoginSettingData Login { get; set; } = new LoginSettingData();
        public OperationManagementData operation_management { get; set; } = new OperationManagementData();
        public PaymentSettingData Payment { get; set; } = new PaymentSettingData();
        public PrintSettingData Print { get; set; } = new PrintSettingData();
        public ExchangeBoxSettingData ExchangeBox { get; set; } = new ExchangeBoxSettingData();
        public DeliveryAgencySettingData DeliveryAgency { get; set; } = new DeliveryAgencySettingData();

        public OrderAppData OrderApp { get; set; } = new OrderAppData();
        public BmagentSettingData Bmagent { get; set; } = new BmagentSettingData();
        public MateConnectSettingData MateConnect { get; set; } = new MateConnectSettingData();
        public LayoutData Layout { get; set; } = new LayoutData();
        public KeepDataData KeepData { get; set; } = new KeepDataData();
        public OrderDisplayNumberData OrderDisplayNumber { get; set; } = new OrderDisplayNumberData();
        public PosSyncServerSettingData PosSyncServer { get; set; } = new PosSyncServerSettingData();
        public CallStaffSettingData CallStaff { get; set; } = new CallStaffSettingData();
        public RequestReceiptSettingData RequestReceipt { get; set; } = new RequestReceiptSettingData();
        public CallTextingSettingData CallTexting { get; set; } = new CallTextingSettingData();
        public ShowPopupOrderReceiveSettingData ShowPopup { get; set; } = new ShowPopupOrderReceiveSettingData();
        public ShowToastPopupSettingData ShowToast { get; set; } = new ShowToastPopupSettingData();
    }

    /// <summary>
    /// Holds the login id, the password and the auto-login flag as plain properties of the settings
    /// tree.
    /// </summary>
    public class LoginSettingData
    {
        public string Id { get; set; }
        public string Password { get; set; }
        public bool AutoLogin { get; set; }
    }

    /// <summary>
    /// Base class for sections that carry only an on/off flag. DeliveryOnlyModeData and
    /// OrderPosSettingData add their own fields to it.
    /// </summary>
    public class UseSettingData
    {
        public bool use { get; set; }
    }

    /// <summary>
    /// Adds a phone-order flag on top of the inherited use flag.
    /// </summary>
    public class DeliveryOnlyModeData : UseSettingData
    {
        public bool use_phone_order { get; set; }
    }

    /// <summary>
    /// Both print flags default to true, so an order POS prints new and cancelled orders unless
    /// they are turned off.
    /// </summary>
    public class OrderPosSettingData : UseSettingData
    {
        // 주문포스 : 접수 / 취소 주문 인쇄
        public bool print_place_order { get; set; } = true;
        public bool print_cancel_order { get; set; } = true;
    }

    /// <summary>
    /// Both empty-item print flags default to false.
    /// </summary>
    public class SalesRelatedSettingData
    {
        public bool print_sale_close_empty_item { get; set; }
        public bool print_sale_close_detail_empty_item { get; set; }
        // 주문취소시 영업일자가 다른 주문의 취소를 영업일자로 처리
        public bool cancel_order_to_sales_date { get; set; }
    }

    /// <summary>
    /// 운영관리 설정
    /// </summary>
    public class OperationManagementData
    {
        /// <summary>
        /// The four nested sections are created eagerly, in the same way as the root sections.
        /// </summary>
        public DeliveryOnlyModeData DeliveryOnlyMode { get; set; } = new DeliveryOnlyModeData();
        public OrderPosSettingData OrderPos { get; set; } = new OrderPosSettingData();
        public OrderProcessingSettingData order_processing { get; set; } = new OrderProcessingSettingData();
        public SalesRelatedSettingData sales_related { get; set; } = new SalesRelatedSettingData();

        public int address_mode { get; set; }
        public int home_order_dbclk_action { get; set; }
        /// <summary>
        /// The order list mode is a free-form string that defaults to "ALL"; no other values are
        /// checked here.
        /// </summary>
        public string order_list_mode { get; set; } = "ALL";
        public int user_button_code { get; set; }
        public string user_button_name { get; set; }

        public bool startup_autorun { get; set; }
        public bool startup_login_show_dashboard { get; set; } = true;
        public bool use_fullscreen_maximaize { get; set; }
        public bool use_restore_last_app_location { get; set; }
        /// <summary>
        /// Defaults to Point.Empty, which is (0,0), until a location is stored.
        /// </summary>
        public Point last_app_location { get; set; } = Point.Empty;

        public bool use_customer_screen { get; set; }
        public bool use_last_memo { get; set; }
        /// <summary>
        /// Both memo lists start empty rather than null, so they can be enumerated and added to
        /// without a check.
        /// </summary>
        public List<KeyValue<int, string>> memos { get; set; } = new List<KeyValue<int, string>>();
        public List<KeyValue<int, string>> order_goods_memos { get; set; } = new List<KeyValue<int, string>>();

        public bool use_order_cancel_reason { get; set; }
        public bool use_order_payment_change_reason { get; set; }
        /// <summary>
        /// The four order-list channel flags all default to true, so shop, delivery, to-go and
        /// kiosk orders are all listed on a fresh install.
        /// </summary>
        public bool use_order_list_shop { get; set; } = true;
        public bool use_order_list_delivery { get; set; } = true;
        public bool use_order_list_togo { get; set; } = true;
        public bool use_order_list_kiosk { get; set; } = true;
        public bool use_prepayment_order { get; set; }
        public bool use_prepayment_order_keep { get; set; }
        public bool use_retrieve_bowl { get; set; }
        public bool use_retrieve_bowl_always { get; set; }
        public bool use_sort_order_goods { get; set; }
        public bool use_sort_order_goods_option { get; set; }

        // 주문서버
        public bool use_order_server { get; set; }
        /// <summary>
        /// The order server defaults to the loopback address and port 9000, with a reconnect
        /// timeout value of 60.
        /// </summary>
        public string order_server { get; set; } = "127.0.0.1";
        public int order_server_port { get; set; } = 9000;
        public int order_server_reconnect_timout { get; set; } = 60;
    }

    /// <summary>
    /// 멀티 사업자 VAN 설정
    /// </summary>
    public class MultiBusinessVanData
    {
        /// <summary>
        /// Groups the multi-business switch with one business number and two terminal ids. Each of
        /// the two VAN entries in PaymentSettingData gets its own copy.
        /// </summary>
        public bool use_multi_business { get; set; }
        public string business_number { get; set; }
        public string tid_1 { get; set; }
        public string tid_2 { get; set; }
    }

    /// <summary>
    /// 결제 단말기 설정
    /// </summary>
    public class PaymentSettingData
    {
        /// <summary>
        /// The device company and sub-name are stored as list indexes, not as names.
        /// </summary>
        public int PAYMENT_DEVICE_COMPANY_INDEX { get; set; }
        public int PAYMENT_DEVICE_NAME_SUB_INDEX { get; set; }
        /// <summary>
        /// The port and the baud rate are both strings, defaulting to "COM1" and "9600".
        /// GetIntPaymentDevicePort derives the numeric port from the string.
        /// </summary>
        public string PAYMENT_DEVICE_COM_PORT { get; set; } = "COM1";
        public string PAYMENT_DEVICE_BAUD_RATE { get; set; } = "9600";
        /// <summary>
        /// Starts at -1 rather than 0.
        /// </summary>
        public int PAYMENT_PRINT_SELECT_INDEX { get; set; } = -1;
        public bool USE_EXTERNAL_BARCODE_READER { get; set; }
        public bool USE_MULTI_VAN { get; set; }
        public bool SIMPLE_PAYMENT_CANCEL_USE_SAVED { get; set; }

        public string JTNET_CAT_DEVICE_NO { get; set; }
        public string JTNET_READER_DEVICE_NO { get; set; }
        public string KSNET_KSCAT_DEVICE_NO { get; set; }
        public string KICC_DEAON_DEVICE_NO { get; set; }
        /// <summary>
        /// The KICC daemon port defaults to 8090.
        /// </summary>
        public int KICC_DEAMON_PORT { get; set; } = 8090;

        public MultiBusinessVanData KOVAN_VPOS_VAN { get; set; } = new MultiBusinessVanData();
        public MultiBusinessVanData JTNET_TPAYDAEMON_VAN { get; set; } = new MultiBusinessVanData();

        /// <summary>
        /// "COM3" 형식의 포트 이름에서 번호만 돌려준다. 번호가 없으면 0.
        /// </summary>
        public int GetIntPaymentDevicePort()
        {
            // A null port name is treated as empty. Every digit character is kept in order and the
            // rest are dropped. For example, "COM3" gives "3", which is 3, and "COM" gives "",
            // which is 0.
            string digits = new string((PAYMENT_DEVICE_COM_PORT ?? string.Empty).Where(char.IsDigit).ToArray());
            return string.IsNullOrEmpty(digits) ? 0 : int.Parse(digits);
        }
    }

    /// <summary>
    /// 인쇄 설정
    /// </summary>
    public class PrintSettingData
    {
        /// <summary>
        /// The printer list starts out filled by PrintDeviceData.createList() instead of being left
        /// null or empty.
        /// </summary>
        public PrintDeviceData[] PRINTER_DATA_LIST { get; set; } = PrintDeviceData.createList();

        public bool ASK_PRINT_PAYMENT_RECEIPT { get; set; }
        /// <summary>
        /// The card, cash, prepaid and local cash approval flags default to true. Only the
        /// ask-before-printing flag defaults to false.
        /// </summary>
        public bool PRINT_LOCAL_CASH_APPROVAL { get; set; } = true;
        public bool PRINT_WHEN_CARD { get; set; } = true;
        public bool PRINT_WHEN_CASH { get; set; } = true;
        public bool PRINT_WHEN_PREPAID { get; set; } = true;
        /// <summary>
        /// The representative name defaults to the literal "대표자" until it is set.
        /// </summary>
        public string REPRESENTATIVE { get; set; } = "대표자";
        public EPOIWCO_Type PRINT_ORDER_INFO_WHEN_CANCEL_ORDER { get; set; }
        public ESALES_CLOSE_PRINT_MODE SAMLES_CLOSE_PRINT_MODE { get; set; }
    }

    /// <summary>
    /// 환전함(돈통) 설정
    /// </summary>
    public class ExchangeBoxSettingData
    {
        /// <summary>
        /// The three cash-drawer switches default to false and the printing method to 0.
        /// </summary>
        public bool EXCHANGE_BOX_USE_METHOD { get; set; }
        public bool EXCHANGE_BOX_AUTO_PAYMENT { get; set; }
        public bool EXCHANGE_BOX_ONLY_CASH_OPEN { get; set; }
        public int EXCHANGE_BOX_PRINTING_METHOD { get; set; }
        /// <summary>
        /// The port defaults to an empty string and the speed to the string "9600". The sleep time
        /// defaults to 100, in units this class does not define.
        /// </summary>
        public string EXCHANGE_BOX_PRINTER_PORT { get; set; } = string.Empty;
        public string EXCHANGE_BOX_PRINTER_SPEED { get; set; } = "9600";
        public int EXCHANGE_BOX_SLEEP_TIME { get; set; } = 100;
    }

    /// <summary>
    /// 기본 배달대행 설정
    /// </summary>
    public class DeliveryAgencySettingData
    {
        /// <summary>
        /// The delivery agency section is off by default, with no account values set.
        /// </summary>
        public bool use { get; set; }
        public string id { get; set; }
        public string company { get; set; }
        public string saved_login_id { get; set; }
        /// <summary>
        /// Defaults: a cooking time value of 20, with the notification sound and fee preview turned
        /// on.
        /// </summary>
        public int cooking_time { get; set; } = 20;
        public int use_call_after_ordered { get; set; }
        public bool use_notification_sound { get; set; } = true;
        public bool use_preview_fee { get; set; } = true;
        public bool use_auto_order_complete { get; set; }
    }
}
