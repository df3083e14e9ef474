/*
 * Reads and writes the operation-management, data-retention and payment-terminal parts of the
 * shared Settings.Data object for the manager form. Most handlers compare a control's state with
 * the stored value, then write the value, persist it and report the outcome in a toast. Turning
 * the order-server option on or off opens or closes the connection through MainFormEvents and then
 * refreshes the device status. Data cleaning runs in a wait dialog and restarts the application
 * afterwards. The payment section builds the company list, the sub-device radio buttons and the
 * device-number fields from the CPaymentStatic table, and reruns SetDeviceNumber and
 * UpdatePaymentUI whenever the company or sub-device selection changes.
 */
using MELTETIX.Library.UIControls.control;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.popup.laboratory;
using System;
using System.Net;
using System.Windows.Forms;
using QUADARIO.CydeNia.App;
using FormWaitJob = MELTETIX.ModooPos.App.ui.popup.FormWaitJob;
using QUADARIO.CydeNia.App.OrderSheetProcess;
using QUADARIO.CydeNia.App.Payment;
using QUADARIO.CydeNia.App.Payment.CardTerminals;
using QUADARIO.CydeNia.App.Utils;
namespace MELTETIX.ModooPos.App.ui.settings
{
	using common = MELTETIX.ModooPos.App.common;
	public partial class FormManager : Form, IMainFormChildFrm
	{
        #region Event method
        /// <summary>
        /// Toggles the order-server link. In the unpaid version it returns before touching
        /// settings, so the checkbox can change without any effect. The comparison with the stored
        /// flag keeps a programmatic Checked assignment that equals the saved value from saving
        /// again or reopening the connection.
        /// </summary>
        private void checkBoxUseOrderServer_CheckedChanged(object sender, EventArgs e)
        {
            if (!CommonUtil.isPaidVersion())
            {
                return;
            }
            if (Settings.Data.operation_management.use_order_server != checkBoxUseOrderServer.Checked)
            {
                Settings.Data.operation_management.use_order_server = checkBoxUseOrderServer.Checked;
                saveSettings();
                // The reconnect button is usable only while the order server is enabled, so it
                // follows the new flag right after saving.
                buttonOrderServerReConnect.Enabled = CommonUtil.isPaidVersion() && Settings.Data.operation_management.use_order_server;
                if (Settings.Data.operation_management.use_order_server)
                {
                    // A negative return from OrderServerManage counts as failure and its value
                    // goes into the error toast; zero or a positive value counts as success.
                    int num = MainFormEvents.OrderServerManage(OrderServerManageParm1.Open, null, null);
                    if (num < 0)
                    {
                        ToastsManager.toastsError(string.Format("주문 접수 서버 연동 중 오류가 발생하였습니다.({0})", num), 10000);
                    }
                    else
                    {
                        ToastsManager.toastsInformation("주문 접수 서버 연동되었습니다.", 5000);
                    }
                }
                else
                {
                    int num = MainFormEvents.OrderServerManage(OrderServerManageParm1.Close, null, null);
                    if (num < 0)
                    {
                        ToastsManager.toastsError(string.Format("주문 접수 서버 연동 해지 중 오류가 발생하였습니다.({0})", num), 10000);
                    }
                    else
                    {
                        ToastsManager.toastsInformation("주문 접수 서버 연동이 해지 되었습니다.", 5000);
                    }
                }
                // Runs after both the open and the close branch so the device status display shows
                // the new connection state.
                MainFormEvents.UpdateDeviceStatus(null, null, null);
            }
        }// end void checkBoxUseOrderServer_CheckedChanged(Object sender, EventArgs e)

        /// <summary>
        /// Rejects the text if IPAddress.TryParse cannot read it, so an invalid address is neither
        /// saved nor used. The raw text, not the parsed address, is stored, and the result of the
        /// Open call is not checked.
        /// </summary>
        private void buttonOrderServerReConnect_Click(object sender, EventArgs e)
        {
            IPAddress iPAddress;
            if (!IPAddress.TryParse(textBoxOrderServerIpAddress.Text, out iPAddress))
            {
                ToastsManager.toastsError(string.Format("'{0}'은 잘못된 IP 주소 입니다.", textBoxOrderServerIpAddress.Text), 10000);
                return;
            }
            Settings.Data.operation_management.order_server = textBoxOrderServerIpAddress.Text;
            saveSettings();
            MainFormEvents.OrderServerManage(OrderServerManageParm1.Open, null, null);
        }// end void buttonOrderServerReConnect_Click(object sender, EventArgs e)

        /// <summary>
        /// 수신 소켓 타임 아웃값 처리
        /// </summary>
        private void comboBoxOrderServerReconnectTimout_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and that case is skipped.
            if (this.comboBoxOrderServerReconnectTimout.SelectedIndex >= 0)
            {
                // The as-cast yields null for items that are not ItemDataInt, so only typed
                // entries can change the timeout.
                Object obj = this.comboBoxOrderServerReconnectTimout.SelectedItem as MELTETIX.ModooPos.App.model.ItemDataInt;
                if (obj != null)
                {
                    MELTETIX.ModooPos.App.model.ItemDataInt objInt = (MELTETIX.ModooPos.App.model.ItemDataInt)obj;
                    // Saves only when the value differs, so selecting the current timeout again
                    // writes nothing.
                    if (objInt.Value != Settings.Data.operation_management.order_server_reconnect_timout)
                    {
                        Settings.Data.operation_management.order_server_reconnect_timout = objInt.Value;
                        // Persists through Settings.save directly rather than the form's
                        // saveSettings helper.
                        Settings.save(false, "");
                    }

                }
            }
        }

        /// <summary>
        /// Opens the laboratory form modally, with this form as owner.
        /// </summary>
        private void buttonLaboratory_Click(Object sender, EventArgs e)
        {
            FormLaboratory formLaboratory = new FormLaboratory();
            formLaboratory.ShowDialog(this);
        }

        /// <summary>
        /// Logs out only after a Yes answer. The current login id is kept, auto-login is turned off
        /// and the stored password is cleared, so the next start asks for the password again. The
        /// settings are saved before the restart so the restart sees them.
        /// </summary>
        private void buttonLogOut_Click(Object sender, EventArgs e)
        {
            if (DialogResult.Yes == common.MessageBox.AskYesNo(this, "모두의포스를 로그아웃 하시겠습니까?"))
            {
                Settings.Data.Login.Id = GlobalValue.LoginID;
                Settings.Data.Login.AutoLogin = false;
                Settings.Data.Login.Password = string.Empty;
                saveSettings();
                Program.restartApplication();
            }
        }

        /// <summary>
        /// Opens the order-sheet processing settings form modally, with this form as owner.
        /// </summary>
        private void buttonOrderSheetProcessSetting_Click(Object sender, EventArgs e)
        {
            FormOrderSheetProcessSetting formOrderSheetProcessSetting = new FormOrderSheetProcessSetting();
            formOrderSheetProcessSetting.ShowDialog(this);
        }// end void buttonOrderSheetProcessSetting_Click(Object sender, EventArgs e)
        #endregion

        #region function
        /// <summary>
        /// Copies the three startup flags into their checkboxes. Each CheckedChanged handler
        /// compares with the stored value, so these assignments do not trigger a save.
        /// </summary>
        private void InitStartUpUI()
        {
            checkBoxStartUpAutoRun.Checked =          Settings.Data.operation_management.startup_autorun;
            checkBoxStartUpDashboard.Checked =        Settings.Data.operation_management.startup_login_show_dashboard;
            checkBoxSaveLastLocation.Checked =        Settings.Data.operation_management.use_restore_last_app_location;
        }// end void InitStartUpUI();

        /// <summary>
        /// The flag is saved before the Windows auto-start entry is added or removed, so a failed
        /// registration leaves the saved flag set to the new value and only shows an error toast.
        /// </summary>
        private void checkBoxStartUpAutoRun_CheckedChanged(object sender, EventArgs e)
        {
            if (Settings.Data.operation_management.startup_autorun != checkBoxStartUpAutoRun.Checked)
            {
                Settings.Data.operation_management.startup_autorun = checkBoxStartUpAutoRun.Checked;
                saveSettings();
                // Clearing the flag removes the entry. Setting it registers the current executable
                // path, so moving the executable needs the option to be registered again.
                int num = (!Settings.Data.operation_management.startup_autorun) ?
                           WindowToolUtils.removeAutoStartup("모두의포스") : 
                           WindowToolUtils.setAutoStartup("모두의포스", Application.ExecutablePath);
                if (num < 0)
                {
                    ToastsManager.toastsError(string.Format("Windows 시작 시 자동실행 설정을 할 수 없습니다.({0})", num), 10000);
                    return;
                }
                // The success toast picks the removed or registered wording from the flag just
                // saved.
                ToastsManager.toastsInformation(string.Format("Windows 시작 시 자동실행을 {0} 하였습니다.", (!Settings.Data.operation_management.startup_autorun) ? "제거" : "등록"), 5000);
            }
        }// end void checkBoxStartUpAutoRun_CheckedChanged(object sender, EventArgs e)
        /// <summary>
        /// Saves the show-dashboard-at-login flag only when it differs, and confirms the new state
        /// in a toast.
        /// </summary>
        private void checkBoxStartUpDashboard_CheckedChanged(object sender, EventArgs e)
        {
            if (Settings.Data.operation_management.startup_login_show_dashboard != checkBoxStartUpDashboard.Checked)
            {
                Settings.Data.operation_management.startup_login_show_dashboard = checkBoxStartUpDashboard.Checked;
                saveSettings();
                ToastsManager.toastsInformation( Settings.Data.operation_management.startup_login_show_dashboard ? 
                                                "로그인 시 대시보드를 표시하도록 하였습니다." : 
                                                "로그인 시 대시보드를 표시 하지 않도록 하였습니다.", 5000);
            }
        }// end void checkBoxStartUpDashboard_CheckedChanged(object sender, EventArgs e)

        /// <summary>
        /// Saves the remember-last-window-location flag only when it differs, and confirms the new
        /// state in a toast.
        /// </summary>
        private void checkBoxSaveLastLocation_CheckedChanged(object sender, EventArgs e)
        {
            if (Settings.Data.operation_management.use_restore_last_app_location != checkBoxSaveLastLocation.Checked)
            {
                Settings.Data.operation_management.use_restore_last_app_location = checkBoxSaveLastLocation.Checked;
                saveSettings();
                ToastsManager.toastsInformation(Settings.Data.operation_management.use_restore_last_app_location ? 
                                                "마지막 창 위치 기억하기를 사용 하도록 하였습니다." : 
                                                "마지막 창 위치 기억하기를 사용하지 않도록 하였습니다.", 5000);
            }
        }// end void checkBoxSaveLastLocation_CheckedChanged(object sender, EventArgs e)
        /// <summary>
        /// Fills the retention controls. The whole data-management panel is disabled in the unpaid
        /// version, but its values are still shown.
        /// </summary>
        private void InitDataRetention()
        {
            panelDataManage.Enabled = CommonUtil.isPaidVersion();
            // The stored RetentionPeriod is used directly as the combo index. The
            // SelectedIndexChanged handler sees an equal value and does not save.
            comboBoxDataRetention.SelectedIndex = Settings.Data.KeepData.RetentionPeriod;
            if (string.IsNullOrEmpty(Settings.Data.KeepData.LastCleanUpDateTime))
            {
                labelLastDataRetentionDateTime.Text = string.Empty;
            }
            else
            {
                labelLastDataRetentionDateTime.Text = string.Format("마지막 데이터 정리 일시 : {0}", Settings.Data.KeepData.LastCleanUpDateTime);
            }
            // An empty or missing last-sync time clears the label instead of showing an empty
            // prefix; the null-conditional also covers a null Settings.Data here.
            if (string.IsNullOrEmpty(Settings.Data ?.LastSyncDateTime))
            {
                labelSyncSettingDateTime.Text = string.Empty;
            }
            else
            {
                labelSyncSettingDateTime.Text = Settings.Data.LastSyncDateTime;
            }
        }// end void InitDataRetention();

        /// <summary>
        /// Stores the combo index as the retention period. Any exception from the assignment or the
        /// save is swallowed without a message.
        /// </summary>
        private void saveDataRetention(int value)
        {
            try
            {
                Settings.Data.KeepData.RetentionPeriod = value;
                saveSettings();
            }
            catch (Exception)
            {
            }
        }// end void saveDataRetention(int value);

        /// <summary>
        /// Worker passed to UiUtils.doWatingDialogJob. The obj argument carries the retention
        /// cutoff; a boxed DateTime becomes a DateTime?, and anything else becomes null. valueInt
        /// is not used here.
        /// </summary>
        private int doDataCleaning(FormWaitJob formWaitJob, Object obj, int valueInt, out string error, out Object objectResult)
        {
            objectResult = null;
            try
            {
                // The return value and the error and result outputs come straight from
                // ManagementUtils.doDataCleaning, which gets the form's _dao.
                return common.ManagementUtils.doDataCleaning(formWaitJob, _dao, obj as DateTime?, out error, out objectResult);
            }
            catch (Exception ex)
            {
                // Any exception becomes the error text and return code -99, so the caller's
                // negative-result check reports it.
                error = ex.Message;
                Log.Error(ex);
                return -99;
            }
        }// end int doDataCleaning(FormWaitJob formWaitJob, Object obj, int valueInt, out string error, out Object objectResult);

        /// <summary>
        /// Saves only when the index differs from the stored period. This also filters out the
        /// change raised by InitDataRetention.
        /// </summary>
        private void comboBoxDataRetention_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = comboBoxDataRetention.SelectedIndex;
            if (index != Settings.Data.KeepData.RetentionPeriod)
            {
                saveDataRetention(index);
            }
        }// end void comboBoxDataRetention_SelectedIndexChanged(object sender, EventArgs e)

        private void buttonDataCleaning_Click(object sender, EventArgs e)
        {
            // Without a data access object the cleaning cannot run; the toast shows code -1 and
            // nothing is asked or deleted.
            if (_dao == null)
            {
                common.ToastsManager.toastsError("데이터 정리를 실행 할 수 없습니다.(-1)", 10000);
                return;
            }
            // The cutoff date is computed once and used for both the confirmation text and the
            // cleaning job, so the user confirms the same date that is applied.
            DateTime dataRetentionDate = common.DateTimeUtils.getDataRetentionDate();
            if (DialogResult.Yes != common.MessageBox.AskYesNo(this, string.Format("{0} 이전 데이터는 모두 삭제가 됩니다.\r\n데이터 정리전에 \"PC 백업\"을 권장합니다.\r\n완료 후 재시작 됩니다.\r\n\r\n계속 진행 하시겠습니까?", dataRetentionDate.ToString("yyyy년 MM월 dd일"))))
            {
                return;
            }
            Object objectResult;
            // Runs doDataCleaning with the cutoff as its object argument and -1 as its integer
            // argument while a wait message is shown; the error text output is discarded.
            int num = UiUtils.doWatingDialogJob(this, doDataCleaning, dataRetentionDate, -1, "데이터 정리 작업 중 입니다.\r\n잠시만 기다려 주십시오.", out _, out objectResult);
            // A negative code, including -99 from an exception, ends here without a restart.
            if (num < 0)
            {
                ToastsManager.toastsError(string.Format("데이터 정리중 오류가 발생 하였습니다.({0})", num), 10000);
                return;
            }
            common.MessageBox.Inform(string.Format("데이터 정리가 완료 되었습니다.\r\n{0}를 재시작 합니다.", "모두의포스"));
            // The restart happens only after a successful cleaning and after the user closes the
            // completion message.
            Program.restartApplication();
        }// end void buttonDataCleaning_Click(object sender, EventArgs e)

        #region Payment
        //결제 단말기 설정
        private void InitPaymentSettingData()
        {
            // The order matters. The company list and sub-device radios must exist before
            // SetDeviceNumber and UpdatePaymentUI, which read the selected company and radio.
            UpdateListBox_Company((EPAYMENT_DEVICE_COMPANY)Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX, Settings.Data.Payment.PAYMENT_DEVICE_NAME_SUB_INDEX);

            CPrinterStaticFunction.SetSelectPrinterComportComboBox(m_PaymentPortCbx);
            // IndexOf returns -1 if the saved port is not among the listed ports, which leaves the
            // combo with no selection.
            m_PaymentPortCbx.SelectedIndex = m_PaymentPortCbx.Items.IndexOf(Settings.Data.Payment.PAYMENT_DEVICE_COM_PORT);

            CPrinterStaticFunction.SetSelectPrinterBaudRateComboBox(m_PaymentBaudRateCbx);
            // FindStringExact also returns -1 for a baud rate missing from the list, leaving no
            // selection.
            m_PaymentBaudRateCbx.SelectedIndex = m_PaymentBaudRateCbx.FindStringExact(Settings.Data.Payment.PAYMENT_DEVICE_BAUD_RATE);

            this.checkBoxUseBarcodeReader.Checked = Settings.Data.Payment.USE_EXTERNAL_BARCODE_READER;
            SetDeviceNumber();
            UpdatePaymentUI();

            //print config
            m_ctrlSelectPrintCbx.Items.Clear();
            // The loop starts at -1 so the first entry is the no-print choice; printer i from
            // PRINTER_DATA_LIST goes to combo index i + 1.
            for (int i = 0 - 1; i < Settings.Data.Print.PRINTER_DATA_LIST.Length; i++)
            {
                if (i == 0 - 1)
                {
                    m_ctrlSelectPrintCbx.Items.Add("인쇄 안함");
                }
                else
                {
                    m_ctrlSelectPrintCbx.Items.Add(Settings.Data.Print.PRINTER_DATA_LIST[i].PRINTER_DISPLAY_STRING);
                }
            }
            // Follows the same +1 mapping, so a stored index of -1 selects the no-print entry and
            // stored index 0 selects the first printer at combo index 1.
            m_ctrlSelectPrintCbx.SelectedIndex = Settings.Data.Payment.PAYMENT_PRINT_SELECT_INDEX + 1;

            // 환전기 설정 ---
            m_ctrlBoxUseMethodSwitch.On = Settings.Data.ExchangeBox.EXCHANGE_BOX_USE_METHOD;
            // The exchange-box settings panel is enabled only while the use switch is on.
            if (m_ctrlBoxUseMethodSwitch.On == true)
            {
                m_ctrlPanel1.Enabled = true;
            }
            else
            {
                m_ctrlPanel1.Enabled = false;
            }

            CPrinterStaticFunction.SetSelectPrinterComportComboBox(m_ctrlComPortCbx);
            // Same lookup as the payment port: a saved port that is not listed leaves the combo
            // unselected.
            m_ctrlComPortCbx.SelectedIndex = m_ctrlComPortCbx.Items.IndexOf(Settings.Data.ExchangeBox.EXCHANGE_BOX_PRINTER_PORT);

            CPrinterStaticFunction.SetSelectPrinterBaudRateComboBox(m_ctrlComPortBaudRateCbx);
            m_ctrlComPortBaudRateCbx.SelectedIndex = m_ctrlComPortBaudRateCbx.Items.IndexOf(Settings.Data.ExchangeBox.EXCHANGE_BOX_PRINTER_SPEED);

            m_ctrlAutoPaymentSwitch.On = Settings.Data.ExchangeBox.EXCHANGE_BOX_AUTO_PAYMENT;

            m_ctrlOnlyCashOptnSwitch.On = Settings.Data.ExchangeBox.EXCHANGE_BOX_ONLY_CASH_OPEN;
            // The cash-only switch and its label are enabled and shown only when auto payment is
            // on.
            this.m_ctrlOnlyCashOptnSwitch.Enabled = Settings.Data.ExchangeBox.EXCHANGE_BOX_AUTO_PAYMENT;
            this.m_ctrlOnlyCashOptnSwitch.Visible = this.labelExchangeBoxCashOnly.Visible = Settings.Data.ExchangeBox.EXCHANGE_BOX_AUTO_PAYMENT;

            m_ctrlOpenMethodCbx.Items.Clear();
            // The two fixed entries put the wake-up-applied choice at index 0 and the not-applied
            // choice at index 1, matching EXCHANGE_BOX_PRINTING_METHOD.
            m_ctrlOpenMethodCbx.Items.Add("인쇄 시작시 wake up 적용");
            m_ctrlOpenMethodCbx.Items.Add("인쇄 시작시 wake up 적용 안함");
            m_ctrlOpenMethodCbx.SelectedIndex = Settings.Data.ExchangeBox.EXCHANGE_BOX_PRINTING_METHOD;

            // Set only after every payment and exchange-box control above has been filled.
            m_bInitUI = true;

            // Mirrors the global cash-receipt value and is disabled, so this form only displays
            // it.
            this.onOffSwitchCashReceipVoluntary.On = GlobalValue.CashReceiptVoluntary;
            this.onOffSwitchCashReceipVoluntary.Enabled = false;
        }
        // 포트, 단말기번호
        private void SetDeviceNumber()
        {
            // Everything device-specific is hidden first, so a company change never leaves fields
            // visible from the previous device. The branches below show only what the selected
            // device uses.
            m_lblDeviceNo.Visible = false;
            m_strDeviceNo.Visible = false;

            this.checkBoxPaymentMultiBusiness.Visible        = this.panelPaymentMultiBusiness.Visible = false;
            this.buttonMultiVanUpdate.Visible                = this.buttonMultiVanUpdate.Enabled      = false;

            // Looks up the table entry for the selected company and the sub-device index taken
            // from the radio buttons.
            SPAYMENT_DEVICE_COMPANY _device = CPaymentMgr.GetSPAYMENT_DEVICE_COMPANY(m_lboxCompany.SelectedIndex, GetDetailDeviceInfoRadioSelectedIndex());

            if (_device.bDeviceNumber)
            {
                m_lblDeviceNo.Text = "단말기 번호 입력";
                m_lblDeviceNo.Visible = true;
                m_strDeviceNo.Visible = true;
            }

            // The field is cleared before the company branches, so companies with no stored number
            // leave it empty.
            m_strDeviceNo.Text = "";

            if (m_lboxCompany.SelectedIndex >= 0)
            {
                switch (m_lboxCompany.SelectedIndex)
                {
                    // These three companies keep the cleared device number and show no extra
                    // fields.
                    case (int)EPAYMENT_DEVICE_COMPANY.KSPAY:
                    case (int)EPAYMENT_DEVICE_COMPANY.KOCES:
                    case (int)EPAYMENT_DEVICE_COMPANY.NICE_EXE:

                        break;

                    case (int)EPAYMENT_DEVICE_COMPANY.JTNET:
                        // For JTNET without a CAT device, the VAN TID field is filled from tid_1.
                        // This overwrites the reader device number assigned just before, and the
                        // off-PG TID comes from tid_2. The multi-business checkbox is shown, but
                        // the business-number label and box stay hidden.
                        if (_device.bCatDevice == false)
                        {
                            m_strDeviceNo.Text = Settings.Data.Payment.JTNET_READER_DEVICE_NO;
                            checkBoxPaymentMultiBusiness.Visible = true;
                            this.checkBoxPaymentMultiBusiness.Checked = Settings.Data.Payment.JTNET_TPAYDAEMON_VAN.use_multi_business;
                            this.panelPaymentMultiBusiness.Visible                   = true;
                            this.panelPaymentMultiBusiness.Enabled                   = this.checkBoxPaymentMultiBusiness.Checked;
                            this.labelTitlePaymentMultiBusinessNumber.Visible        = this.textBoxPaymentMultiBusinessNumber.Visible = false;

                            m_lblDeviceNo.Text = "VAN TID :";
                            labelOffPG.Text = "오프PG TID :";

                            m_strDeviceNo.Text = Settings.Data.Payment.JTNET_TPAYDAEMON_VAN.tid_1;
                            textBoxOffPG.Text = Settings.Data.Payment.JTNET_TPAYDAEMON_VAN.tid_2;
                            textBoxPaymentMultiBusinessNumber.Text = Settings.Data.Payment.JTNET_TPAYDAEMON_VAN.business_number;
                        }
                        else
                        {
                            // A JTNET CAT device shows only its own stored device number.
                            m_strDeviceNo.Text = Settings.Data.Payment.JTNET_CAT_DEVICE_NO;
                        }
                        break;
                    // KSNET
                    case (int)EPAYMENT_DEVICE_COMPANY.KSNET:
                        // KSNET fills the number only for the sub-device whose extension code
                        // matches this string; other KSNET devices keep the field empty.
                        if(_device.strExtCode == "KSNET_DEAMON_DREADER")
                        {
                            m_strDeviceNo.Text = Settings.Data.Payment.KSNET_KSCAT_DEVICE_NO;
                        }

                        break;
                    // KICC
                    case (int)EPAYMENT_DEVICE_COMPANY.KICC:
                        // KICC follows the same rule: only the matching extension code loads the
                        // stored device number.
                        if (_device.strExtCode == "KICC_DEAMON")
                            m_strDeviceNo.Text = Settings.Data.Payment.KICC_DEAON_DEVICE_NO;

                        break;
                    case (int)EPAYMENT_DEVICE_COMPANY.KOVAN_VAN:
                        {
                            // KOVAN without a CAT device works like the JTNET branch, but it also
                            // shows the business-number label and box, filled from the KOVAN VPOS
                            // settings.
                            if (_device.bCatDevice == false)
                            {
                                checkBoxPaymentMultiBusiness.Visible = true;
                                this.checkBoxPaymentMultiBusiness.Checked                       = Settings.Data.Payment.KOVAN_VPOS_VAN.use_multi_business;
                                this.panelPaymentMultiBusiness.Visible                          = true;
                                this.panelPaymentMultiBusiness.Enabled                          = this.checkBoxPaymentMultiBusiness.Checked;
                                this.labelTitlePaymentMultiBusinessNumber.Visible               = 
                                    this.textBoxPaymentMultiBusinessNumber.Visible              = true;
                                m_lblDeviceNo.Text = "VAN TID :";
                                labelOffPG.Text = "오프PG TID :";

                                m_strDeviceNo.Text = Settings.Data.Payment.KOVAN_VPOS_VAN.tid_1;
                                textBoxOffPG.Text = Settings.Data.Payment.KOVAN_VPOS_VAN.tid_2;
                                textBoxPaymentMultiBusinessNumber.Text = Settings.Data.Payment.KOVAN_VPOS_VAN.business_number;
                            }
                        }
                        break;
                }
            }
        }

        // 결제 단말기 업체 목록, 선택업체
        private void UpdateListBox_Company(EPAYMENT_DEVICE_COMPANY eComp, int iDeviceType)
        {
            // Values at or past FOR_VIEW_END_TEMINALS are not listed companies; in that case the
            // list and the explanation are left unchanged.
            if (eComp < EPAYMENT_DEVICE_COMPANY.FOR_VIEW_END_TEMINALS)
            {
                m_lboxCompany.Items.Clear();
                for (int i = 0; i < (int)EPAYMENT_DEVICE_COMPANY.FOR_VIEW_END_TEMINALS; i++)
                {
                    // Column 0 of each table row supplies the company name shown in the list.
                    m_lboxCompany.Items.Add(CPaymentStatic.m_sPaymentDeviceCompanyData[i, 0].strCompanyName);
                }
                m_lboxCompany.SelectedIndex = (int)eComp;

                UpdateListBox_Model(eComp, iDeviceType);


                if (m_lboxCompany.SelectedIndex >= 0)
                {
                    // The explanation text comes from the row of the chosen company and the column
                    // of the checked sub-device radio.
                    m_tbExplain.Text = CPaymentStatic.m_sPaymentDeviceCompanyData[(int)eComp, GetDetailDeviceInfoRadioSelectedIndex()].strExplain;
                }
                else
                {
                    m_tbExplain.Text = "";
                }

            }
        }

        // 결제 단말기 모델 목록, 선택 모델
        private void UpdateListBox_Model(EPAYMENT_DEVICE_COMPANY eComp, int iDeviceType)
        {
            // All three radios are hidden first. Only sub-devices whose flag is "Y" are shown
            // again, in table order.
            m_PaymentDetailDeviceInfoRadio00.Visible = false;
            m_PaymentDetailDeviceInfoRadio01.Visible = false;
            m_PaymentDetailDeviceInfoRadio02.Visible = false;

            int DeviceCount = 0;
            for (int i = 0; i < 3; i++)
            {
                SPAYMENT_DEVICE_COMPANY devInfo = CPaymentStatic.m_sPaymentDeviceCompanyData[(int)eComp, i];

                if (devInfo.strShowDeatilDeviceInfoFlag == "Y")
                {
                    // Radios are found by name, using DeviceCount rather than i, so visible
                    // entries are packed together. For example, if only slots 0 and 2 are flagged,
                    // slot 0 goes to radio 00 and slot 2 to radio 01.
                    Control[] ctrTemp = Controls.Find("m_PaymentDetailDeviceInfoRadio0" + DeviceCount, true);
                    if (ctrTemp.Length != 0)
                    {
                        Control ctr = ctrTemp[0];
                        ctr.Text = devInfo.strDetailDeviceInfo;
                        ctr.Visible = true;

                        // iDeviceType is compared with the packed radio position. In the example
                        // above, iDeviceType 1 checks the radio that shows slot 2.
                        if (DeviceCount == iDeviceType)
                        {
                            ((RadioButton)ctr).Checked = true;
                        }
                        DeviceCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Checks radio 00 and then radio 01; in every other case, including when no radio is
        /// checked, it returns 2.
        /// </summary>
        private int GetDetailDeviceInfoRadioSelectedIndex()
        {
            if (m_PaymentDetailDeviceInfoRadio00.Checked)
            {
                return 0;
            }
            if (m_PaymentDetailDeviceInfoRadio01.Checked)
            {
                return 1;
            }
            return 2;
        }




        /// <summary>
        /// When the user returns to the saved company, its saved sub-device is restored. Any other
        /// company starts at sub-device 0. The device-number fields and the port visibility are
        /// then rebuilt, and any exception is shown in an error box.
        /// </summary>
        private void m_lboxCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_lboxCompany.SelectedIndex >= 0)
                {
                    // 선택 타입이 현재 선택 업체이면 현재 설정 타입으로 설정
                    if (m_lboxCompany.SelectedIndex == Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX)
                    {
                        UpdateListBox_Model((EPAYMENT_DEVICE_COMPANY)m_lboxCompany.SelectedIndex, Settings.Data.Payment.PAYMENT_DEVICE_NAME_SUB_INDEX);
                        m_tbExplain.Text = CPaymentStatic.m_sPaymentDeviceCompanyData[m_lboxCompany.SelectedIndex, Settings.Data.Payment.PAYMENT_DEVICE_NAME_SUB_INDEX].strExplain;
                    }
                    else
                    {
                        UpdateListBox_Model((EPAYMENT_DEVICE_COMPANY)m_lboxCompany.SelectedIndex, 0);
                        m_tbExplain.Text = CPaymentStatic.m_sPaymentDeviceCompanyData[m_lboxCompany.SelectedIndex, 0].strExplain;
                    }
                    SetDeviceNumber();
                    UpdatePaymentUI();
                }

            }
            catch (Exception ee)
            {
                common.MessageBox.Error(this, ee.Message);
            }
        }

        /// <summary>
        /// Shared handler for the sub-device radios. It refreshes the explanation, the
        /// device-number fields and the port visibility for the newly checked radio.
        /// </summary>
        private void m_PaymentDeviceCATRBtn_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // A SelectedIndex of -1 makes the table lookup throw, and the catch shows that as
                // an error message.
                m_tbExplain.Text = CPaymentStatic.m_sPaymentDeviceCompanyData[m_lboxCompany.SelectedIndex, GetDetailDeviceInfoRadioSelectedIndex()].strExplain;
                SetDeviceNumber();
                UpdatePaymentUI();
            }
            catch (Exception ee)
            {
                common.MessageBox.Error(this, ee.Message);
            }
        }

        private void m_TestPaymentConnectBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag stops a second test from starting while one is in progress.
                if (_isStartTestPayment)
                {
                    return;
                }

                // The test uses the saved company in Settings, not the current list selection, so
                // a newly chosen company must be saved before it can be tested.
                if (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX == (int)EPAYMENT_DEVICE_COMPANY.KOVAN_VAN)
                {
                    SPAYMENT_DEVICE_COMPANY obj = CPaymentMgr.GetCurrentSPAYMENT_DEVICE_COMPANY();
                    if (obj.bCatDevice == false)
                    {
                        try
                        {
                            String exeErrorString = null;

                            // A non-CAT KOVAN device is tested only if its module is present;
                            // otherwise the returned error text is shown as a warning.
                            if (CKOVAN_VPOS.moduleExists(out exeErrorString) == false)
                            {
                                ToastsManager.toastsWarning(exeErrorString, 10000);
                                return;
                            }

                            _isStartTestPayment = true;
                            ICardTerminal terminal = CardTerminalFactory.GetCardTerminal();
                            // This path passes a fixed port value and this form to ConnectionTest,
                            // and returns without the company-range and port checks below.
                            terminal.ConnectionTest(18, this);
                        }
                        catch
                        {
                            common.ToastsManager.toastsInformation("[단말기 연결 테스트 실패]\n단말기 연결과 COM포트 번호를 확인해 주세요.", 5000);
                        }
                        _isStartTestPayment = false;
                        return;
                    }
                }

                // A saved company index outside the range 1 to 11 is treated as no terminal
                // selected.
                if (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX <= 0 || Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX >= 12)
                {
                    common.ToastsManager.toastsInformation("결제 단말기를 먼저 선택해 주세요.", 5000);
                    _isStartTestPayment = false;
                    return;
                }

                // A visible but empty device-number field blocks the test; this field is shown
                // only for devices that need a number.
                if (m_strDeviceNo.Visible == true && string.IsNullOrEmpty(m_strDeviceNo.Text) == true)
                {
                    common.ToastsManager.toastsInformation("단말기 번호를 입력 해 주세요.", 2000);
                    return;
                }

                SPAYMENT_DEVICE_COMPANY tmpPDC = CPaymentMgr.GetCurrentSPAYMENT_DEVICE_COMPANY();
                int iCurPort = 0;
                // Only CAT devices need a configured port above zero. Other devices are tested
                // with port 0.
                if (tmpPDC.bCatDevice == true)
                {
                    iCurPort = CPaymentMgr.GetCurrentPort();
                    if (iCurPort <= 0)
                    {
                        common.ToastsManager.toastsInformation("결제 단말기 COM포트를 먼저 설정 해 주세요.", 5000);
                        _isStartTestPayment = false;
                        return;
                    }
                }

                try
                {
                    _isStartTestPayment = true;
                    ICardTerminal terminal = CardTerminalFactory.GetCardTerminal();
                    terminal.ConnectionTest(iCurPort, this);
                }
                catch
                {
                    common.ToastsManager.toastsInformation("[단말기 연결 테스트 실패]\n단말기 연결과 COM포트 번호를 확인해 주세요.", 5000);
                }
                _isStartTestPayment = false;
            }
            catch (Exception ee)
            {
                common.MessageBox.Error(this, ee.Message);
            }
        }

        /// <summary>
        /// Company index 0 hides the port and baud-rate fields. Otherwise a CAT device shows them
        /// through UpdatePaymentUI_Serial, and any other device hides them through
        /// UpdatePaymentUI_Demon.
        /// </summary>
        private void UpdatePaymentUI()
        {
            Update_m_lblPaymentDeviceName();

            if (m_lboxCompany.SelectedIndex == 0)
            {
                m_PaymentPortLbl.Visible = false;
                m_PaymentPortCbx.Visible = false;

                m_PaymentBaudRateLbl.Visible = false;
                m_PaymentBaudRateCbx.Visible = false;
            }
            else
            {
                SPAYMENT_DEVICE_COMPANY _device = CPaymentMgr.GetSPAYMENT_DEVICE_COMPANY(m_lboxCompany.SelectedIndex, GetDetailDeviceInfoRadioSelectedIndex());

                if (_device.bCatDevice)
                {
                    UpdatePaymentUI_Serial();
                }
                else
                {
                    UpdatePaymentUI_Demon();
                }
            }
        }
        // 시리얼 단말기 UI
        private void UpdatePaymentUI_Serial()
        {
            m_PaymentPortLbl.Visible = true;
            m_PaymentPortCbx.Visible = true;

            m_PaymentBaudRateLbl.Visible = true;
            m_PaymentBaudRateCbx.Visible = true;
        }
        // 대몬 단말기 UI
        private void UpdatePaymentUI_Demon()
        {
            m_PaymentPortLbl.Visible = false;
            m_PaymentPortCbx.Visible = false;

            m_PaymentBaudRateLbl.Visible = false;
            m_PaymentBaudRateCbx.Visible = false;

            savePropertiesSettings();
        }
        #endregion
        #endregion
    }
}
