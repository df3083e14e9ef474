/*
 * Keeps the program's settings in the static Data object and moves them to and from a JSON file in
 * the contents folder. load replaces Data with the file's contents or with defaults. save writes
 * Data back through a temporary file, and both methods take the same lock. The static members
 * below read and write sections of Data directly, so a setter changes only memory until save is
 * called.
 */
using System;
using System.IO;
using System.Linq;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.Printer;
using Newtonsoft.Json;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 프로그램 설정. 컨텐츠 폴더의 설정 파일(JSON)에서 읽고 쓴다.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Serializes load and save with each other; the property getters and setters below do not
        /// take this lock.
        /// </summary>
        private static readonly object _lock = new object();

        /// <summary>
        /// Replace makes values from the file replace the lists and objects created by the
        /// SettingsData initializers instead of being merged into them. Ignore keeps a null in the
        /// file from overwriting a default, and leaves null members out of the written file.
        /// Members missing from the file keep their defaults.
        /// </summary>
        private static readonly JsonSerializerSettings _jsonSettings = new JsonSerializerSettings
        {
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            NullValueHandling = NullValueHandling.Ignore,
            Formatting = Formatting.Indented,
        };

        /// <summary>
        /// load replaces this object as a whole, so code holding an older reference keeps seeing
        /// the old object.
        /// </summary>
        public static SettingsData Data { get; set; } = new SettingsData();

        /// <summary>
        /// 설정 파일을 읽는다. 파일이 없거나 읽을 수 없으면 기본값으로 시작한다.
        /// </summary>
        public static void load()
        {
            lock (_lock)
            {
                try
                {
                    string file = PathUtils.getSettingsFile();
                    if (File.Exists(file))
                    {
                        // A file holding only null deserializes to null, which also falls back to
                        // defaults.
                        Data = JsonConvert.DeserializeObject<SettingsData>(File.ReadAllText(file), _jsonSettings) ?? new SettingsData();
                    }
                    else
                    {
                        Data = new SettingsData();
                    }
                }
                catch (Exception e)
                {
                    // A damaged or unreadable file is logged and the program runs on defaults. The
                    // file stays as it was until the next save copies it to .backup.
                    Log.Error("설정 파일을 읽을 수 없습니다.", e);
                    Data = new SettingsData();
                }
            }
        }

        /// <summary>
        /// 설정 파일에 기록한다. 실패하면 로그를 남기고, showError 이면 오류 창을 보여준다.
        /// </summary>
        /// <returns>0 : 성공, -1 : 실패</returns>
        public static int save(bool showError = true, string title = null)
        {
            lock (_lock)
            {
                try
                {
                    string file = PathUtils.getSettingsFile();
                    string folder = Path.GetDirectoryName(file);
                    // The contents folder may not exist on first run, so it is created before
                    // writing.
                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }

                    // 먼저 임시 파일에 쓰고 교체하여 쓰는 중에 종료되어도 기존 파일이 남도록 한다.
                    string temp = file + ".tmp";
                    File.WriteAllText(temp, JsonConvert.SerializeObject(Data, _jsonSettings));
                    // The current file is kept as .backup, overwriting any older backup. It is
                    // then deleted because File.Move does not overwrite an existing target.
                    if (File.Exists(file))
                    {
                        File.Copy(file, file + ".backup", true);
                        File.Delete(file);
                    }
                    // Between the delete and this move, only .tmp and .backup exist. A failure
                    // here returns -1 and leaves the new content in .tmp.
                    File.Move(temp, file);
                    return 0;
                }
                catch (Exception e)
                {
                    Log.Error("설정 파일을 저장할 수 없습니다.", e);
                    if (showError)
                    {
                        // writeLog is false because the error was already logged above. A given
                        // title replaces the default first line.
                        MessageBox.Error(string.IsNullOrEmpty(title) ? "설정을 저장할 수 없습니다.\r\n" + e.Message : title + "\r\n" + e.Message, false);
                    }
                    return -1;
                }
            }
        }

        public static string DeviceId { get { return Data.DeviceId; } }

        #region 프린터
        public static PrintDeviceData getPrinterDataByIndex(EPRINTER_INDEX index)
        {
            return getPrinterDataByIndex((int)index);
        }

        public static PrintDeviceData getPrinterDataByIndex(int index)
        {
            PrintDeviceData[] list = Data.Print.PRINTER_DATA_LIST;
            // An out-of-range index or a missing list returns a fresh default device that is not
            // stored in the list, so changes to it are lost.
            return (list != null && index >= 0 && index < list.Length) ? list[index] : new PrintDeviceData();
        }

        /// <summary>
        /// 결제 영수증 프린터가 지정되어 있는지
        /// </summary>
        public static bool IsSetPaymentPrint()
        {
            int index = Data.Payment.PAYMENT_PRINT_SELECT_INDEX;
            // A negative index means no payment printer. A missing slot yields a default device
            // named PRINTER_NONE, so it also counts as not set.
            return index >= 0 && string.Compare(getPrinterDataByIndex(index).PRINTER_SELECT_NAME, CPrinterStatic.PRINTER_NONE) != 0;
        }
        #endregion

        #region 결제
        public static int GetPaymentPortNo() { return Data.Payment.GetIntPaymentDevicePort(); }
        public static bool UseExternalBarcodeReader { get { return Data.Payment.USE_EXTERNAL_BARCODE_READER; } }
        public static bool UseMultiVan { get { return Data.Payment.USE_MULTI_VAN; } }
        public static bool SimplePaymentCancelUseSaved { get { return Data.Payment.SIMPLE_PAYMENT_CANCEL_USE_SAVED; } }
        #endregion

        #region 주문앱 연동
        public static OrderAppData.LinkedData findOrderAppLinked(string id)
        {
            // Uses a case-sensitive ID comparison, and a null APPS list gives null.
            return Data.OrderApp.APPS?.FirstOrDefault(o => string.Compare(o.ID, id) == 0);
        }

        /// <summary>
        /// 주문 업체의 연동 설정을 찾고, 없으면 추가하여 저장한다.
        /// </summary>
        public static OrderAppData.LinkedData getOrderAppLinkedWithAdd(QUADARIO.CydeNia.App.OrderSheetProcess.Model.OrderCompany company)
        {
            if (company == null)
            {
                return null;
            }

            OrderAppData.LinkedData linked = findOrderAppLinked(company.order_co_id);
            // A company seen for the first time gets an entry with its ID and name, which is saved
            // at once without showing errors. The save result is not checked, so on failure the
            // entry exists only in memory.
            if (linked == null)
            {
                linked = new OrderAppData.LinkedData() { ID = company.order_co_id, Name = company.order_co_name };
                Data.OrderApp.APPS.Add(linked);
                save(false);
            }
            return linked;
        }
        #endregion

        #region 배달대행
        /// <summary>
        /// These setters change Data only; call save to keep the change.
        /// </summary>
        public static bool DefaultDeliveryAgencyUse { get { return Data.DeliveryAgency.use; } set { Data.DeliveryAgency.use = value; } }
        public static string DefaultDeliveryAgencyID { get { return Data.DeliveryAgency.id; } set { Data.DeliveryAgency.id = value; } }
        public static string DefaultDeliveryAgencyCompany { get { return Data.DeliveryAgency.company; } set { Data.DeliveryAgency.company = value; } }
        public static string DeliveryAgencySavedLoginID { get { return Data.DeliveryAgency.saved_login_id; } set { Data.DeliveryAgency.saved_login_id = value; } }
        public static int DefaultDeliveryAgencyCookingTime { get { return Data.DeliveryAgency.cooking_time; } set { Data.DeliveryAgency.cooking_time = value; } }
        public static int DefaultDeliveryAgencyUseCallAfterOrdered { get { return Data.DeliveryAgency.use_call_after_ordered; } set { Data.DeliveryAgency.use_call_after_ordered = value; } }
        public static bool DefaultDeliveryAgencyUseNotificationSound { get { return Data.DeliveryAgency.use_notification_sound; } set { Data.DeliveryAgency.use_notification_sound = value; } }
        public static bool DefaultDeliveryAgencyUsePreviewFee { get { return Data.DeliveryAgency.use_preview_fee; } set { Data.DeliveryAgency.use_preview_fee = value; } }
        public static bool DefaultDeliveryAgencyUseAutoOrderComplete { get { return Data.DeliveryAgency.use_auto_order_complete; } set { Data.DeliveryAgency.use_auto_order_complete = value; } }
        #endregion

        #region 주문처리
        public static bool UsePlaySoundPlaceOrder { get { return Data.operation_management.order_processing.use_play_sound_place_order; } }
        public static bool UseMenuClickToIncreaseOrderMenu { get { return Data.operation_management.order_processing.use_menu_click_increase_order_menu; } }
        public static bool UseMenuClickToIncreaseOrderMenuSameOptions { get { return Data.operation_management.order_processing.use_menu_click_increase_order_menu_same_option; } }
        public static bool IsCancelOrderToSalesDate { get { return Data.operation_management.sales_related.cancel_order_to_sales_date; } }
        public static bool UsePrintOrderPosPlaceOrder { get { return Data.operation_management.OrderPos.print_place_order; } }
        public static bool UsePrintOrderPosCancelOrder { get { return Data.operation_management.OrderPos.print_cancel_order; } }
        #endregion

        #region 알림
        public static bool UseShowOrderReceive { get { return Data.ShowPopup.show_order_receive; } }
        public static bool UseShowToastCookStatus { get { return Data.ShowToast.show_cook_status; } }
        public static bool UseShowToastServeStatus { get { return Data.ShowToast.show_serve_status; } }
        public static bool UseShowToastOrderComplete { get { return Data.ShowToast.show_order_complete; } }
        public static bool UseShowToastMateConnect { get { return Data.ShowToast.show_mate_connect; } }
        public static bool UseShowToastBmagent { get { return Data.ShowToast.show_bmagent; } }

        public static bool UseCallTextingDelivery { get { return Data.CallTexting.call_txting_delivery; } }
        public static bool UseCallTextingKakao { get { return Data.CallTexting.call_texting_kakao; } }
        public static bool UseCallTextingCooked { get { return Data.CallTexting.call_texting_cooked; } }
        public static bool UseDidCallHistory { get { return Data.CallTexting.call_history; } }

        public static CallStaffSettingData CallStaff { get { return Data.CallStaff; } }
        public static RequestReceiptSettingData RequestReceipt { get { return Data.RequestReceipt; } }
        #endregion

        #region 연동
        /// <summary>
        /// PosSyncServer may be missing, and then it reads as not used with no URL. The other
        /// sections are dereferenced directly and must be present in Data.
        /// </summary>
        public static bool UsePosSyncServer { get { return Data.PosSyncServer?.use ?? false; } }
        public static string PosSyncServerUrl { get { return Data.PosSyncServer?.sync_server_url; } }
        public static bool UseMateConnect { get { return Data.MateConnect.use; } }
        public static bool UseBmagent { get { return Data.Bmagent.use; } }
        public static bool UseBmagentSound { get { return Data.Bmagent.use_sound; } }
        public static bool UseBmagentSoundLoop { get { return Data.Bmagent.use_sound_loop; } }
        #endregion
    }
}
