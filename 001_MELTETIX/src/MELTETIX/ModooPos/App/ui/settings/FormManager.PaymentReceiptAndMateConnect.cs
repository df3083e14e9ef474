/*
 * Edits the payment, receipt-printer, ExchangeBox, sort-order and MateConnect settings kept in
 * Settings.Data, and backs up or restores settings through ApiUtils. Most handlers copy one
 * control value into Settings.Data and then call Settings.save. The larger paths check the form's
 * inputs first, write the settings, and then refresh the labels through UpdatePaymentUI,
 * UpdatePaymentReceiptUI and Update_m_lblPaymentDeviceName. The ExchangeBox handlers do nothing
 * until m_bInitUI is true. Changes to the multi-VAN flag, a settings restore, the MateConnect
 * toggle and a successful install all end in Program.restartApplication.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using QUADARIO.CydeNia.App.Payment;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.common;
using System.Windows.Input;
using log4net.Appender;
using MELTETIX.Library.UIControls;
using MELTETIX.ModooPos.App.ui.settings.device.printDevice;
using MELTETIX.ModooPos.App.ui.settings.device;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.ui.popup.setting;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.ui.settings
{
    public partial class FormManager : System.Windows.Forms.Form, IMainFormChildFrm
    {
        #region 결제기 관련
        private void Update_m_lblPaymentDeviceName()
        {
            // The label starts with the company name from row 0 of the company table, so an index
            // of 12 or more leaves only that text.
            m_PaymentDeviceInfoLbl.Text = CPaymentStatic.m_sPaymentDeviceCompanyData[0, 0].strCompanyName;
            if (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX >= 12)
                return;
            var companyName = CPaymentStatic.m_sPaymentDeviceCompanyData[Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX, 0].strCompanyName;
            // A sub index of 0 selects the first detail text; any other value selects the second.
            var subInfoName = (Settings.Data.Payment.PAYMENT_DEVICE_NAME_SUB_INDEX == 0) ? "CAT 단말기 연동" : "데몬 프로그램 연동";
            var sDeviceNo = CPaymentMgr.GetPaymentDeviceNumber((EPAYMENT_DEVICE_COMPANY)Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX, Settings.Data.Payment.PAYMENT_DEVICE_NAME_SUB_INDEX);

            // The label is rebuilt from here, with one line per setting. Company index 0 gets only
            // this manufacturer line, because the whole block below depends on a nonzero index.
            m_PaymentDeviceInfoLbl.Text = "연동된 결제기 제조사:  " + companyName;

            if (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX != 0)
            {
                // CAT devices also show the current port and baud rate, which CPaymentMgr reads
                // from the saved settings. Other devices show only the detail text.
                if (CPaymentMgr.GetCurrentSPAYMENT_DEVICE_COMPANY().bCatDevice)
                {
                    if (subInfoName != "")
                        m_PaymentDeviceInfoLbl.Text += $"\n세부 설정:  {subInfoName} , COM:{CPaymentMgr.GetCurrentPort()}, 속도:{CPaymentMgr.GetCurrentBaudRate()}";
                }
                else
                {
                    if (subInfoName != "")
                        m_PaymentDeviceInfoLbl.Text += "\n세부 설정:  " + subInfoName;
                }

                // PAYMENT_PRINT_SELECT_INDEX is -1 when no receipt printer is chosen. Zero or more
                // is an index into the printer list. A printer whose type is NONE is still named,
                // but with a suffix saying it is not set up.
                if (Settings.Data.Payment.PAYMENT_PRINT_SELECT_INDEX >= 0)
                {
                    var d = Settings.getPrinterDataByIndex(Settings.Data.Payment.PAYMENT_PRINT_SELECT_INDEX);
                    if (d.PRINTER_TYPE != PRINTER_TYPE.NONE)
                        m_PaymentDeviceInfoLbl.Text += "\n영수증 인쇄 프린터: " + d.PRINTER_DISPLAY_STRING;
                    else
                        m_PaymentDeviceInfoLbl.Text += "\n영수증 인쇄 프린터: " + d.PRINTER_DISPLAY_STRING + " (프린터 설정 안됨)";
                }
                else
                {
                    m_PaymentDeviceInfoLbl.Text += "\n영수증 인쇄 프린터:  사용안함";
                }

                // The device number line appears only when GetPaymentDeviceNumber returns text for
                // this company and sub index.
                if (sDeviceNo != "")
                {
                    m_PaymentDeviceInfoLbl.Text += "\n단말기 번호:  " + sDeviceNo;
                }

                // The multi-VAN line needs both the Settings.UseMultiVan switch and a loaded
                // GlobalValue.MultiVanInfo. If either is missing, the line is left out instead of
                // throwing on null.
                if (Settings.UseMultiVan && GlobalValue.MultiVanInfo != null)
                {
                    m_PaymentDeviceInfoLbl.Text += $"\r\n다중밴: 메인({GlobalValue.MultiVanInfo.main_van}), 서브({GlobalValue.MultiVanInfo.sub_van})";
                }
            }
        }

        /// <summary>
        /// Validates the payment form, writes the chosen device and its per-company fields into
        /// Settings.Data.Payment, saves, and refreshes the payment UI. Each failed check shows a
        /// two-second toast and returns before the company index is written.
        /// </summary>
        private void m_SavePaymentSettingBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // No company selected returns early. GetSPAYMENT_DEVICE_COMPANY below needs a
                // valid list index.
                if (m_lboxCompany.SelectedIndex < 0)
                {
                    MessageBox.Inform(this, "제조사를 선택해 주세요.");
                    ToastsManager.toastsInformation("제조사를 선택해 주세요.", 2000);
                    return;
                }

                // The list index and the detail radio choice together pick one device entry. Its
                // bCatDevice, multiVan and strExtCode flags decide which checks and fields apply
                // below.
                SPAYMENT_DEVICE_COMPANY sPaymentCompanyInfo = CPaymentMgr.GetSPAYMENT_DEVICE_COMPANY(m_lboxCompany.SelectedIndex, GetDetailDeviceInfoRadioSelectedIndex());

                // Only CAT devices need a port and baud rate. These checks make the SelectedItem
                // reads further down safe to dereference.
                if (sPaymentCompanyInfo.bCatDevice)
                {
                    if (m_PaymentPortCbx.SelectedIndex < 0)
                    {
                        ToastsManager.toastsInformation("COM 포트를 선택해 주세요.", 2000);
                        return;
                    }

                    if (m_PaymentBaudRateCbx.SelectedIndex < 0)
                    {
                        ToastsManager.toastsInformation("속도를 선택해 주세요.", 2000);
                        return;
                    }
                }

                var isRestart = false;
                // If the device's multiVan flag differs from the saved one, the user must confirm
                // a restart. Declining leaves every setting unchanged. Accepting marks the
                // restart, which happens only after the save succeeds.
                if (Settings.Data.Payment.USE_MULTI_VAN != sPaymentCompanyInfo.multiVan)
                {
                    if (MessageBox.AskYesNo(this, "다중밴 설정이 변경되었습니다.\r\n결제기 설정 저장 후 프로그램이 재시작 됩니다.\r\n계속하시겠습니까?") != System.Windows.Forms.DialogResult.Yes) return;
                    isRestart = true;
                }

                // Only some companies and detail variants need a device number or TIDs. Each case
                // checks strExtCode so that another variant of the same company skips these
                // fields.
                switch (m_lboxCompany.SelectedIndex)
                {
                    case 5:     // 케이에스넷 (KSNET) C-REAY 데몬
                        if (sPaymentCompanyInfo.strExtCode == "KSNET_DEAMON_DREADER")
                        {
                            if (string.IsNullOrEmpty(m_strDeviceNo.Text))
                            {
                                ToastsManager.toastsInformation("단말기 번호를 입력 해 주세요.", 2000);
                                return;
                            }
                            Settings.Data.Payment.KSNET_KSCAT_DEVICE_NO = m_strDeviceNo.Text.Trim();
                        }
                        break;
                    case 11:    // JTNET CAT연동 & N-REAY 연동
                        if (sPaymentCompanyInfo.strExtCode == "JTNET_CAT")
                        {
                            if (string.IsNullOrEmpty(m_strDeviceNo.Text))
                            {
                                ToastsManager.toastsInformation("단말기 번호를 입력 해 주세요.", 2000);
                                return;
                            }
                            Settings.Data.Payment.JTNET_CAT_DEVICE_NO = m_strDeviceNo.Text.Trim();
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(m_strDeviceNo.Text))
                            {
                                ToastsManager.toastsInformation("단말기 번호를 입력 해 주세요.", 2000);
                                return;
                            }
                            Settings.Data.Payment.JTNET_READER_DEVICE_NO = m_strDeviceNo.Text.Trim();

                            // The device number field is reused as the first TID, and the off-PG
                            // text box holds the second TID.
                            var noTID1 = m_strDeviceNo.Text.Trim();

                            var noTID2 = this.textBoxOffPG.Text.Trim();

                            var businessNumber = this.textBoxPaymentMultiBusinessNumber.Text.Trim();

                            // When multi-business is on, the second TID is required. Without it
                            // the save stops, although the reader device number written just above
                            // stays in memory.
                            if (this.checkBoxPaymentMultiBusiness.Checked)
                            {
                                if (string.IsNullOrEmpty(noTID2))
                                {
                                    ToastsManager.toastsInformation("오프PG TID를 입력 하십시오.\r\n다중사업자 사용시 오프PG TID는 필수 항목입니다.", 2000);
                                    return;
                                }
                            }
                            Settings.Data.Payment.JTNET_TPAYDAEMON_VAN.use_multi_business = this.checkBoxPaymentMultiBusiness.Checked;
                            Settings.Data.Payment.JTNET_TPAYDAEMON_VAN.tid_1 = noTID1;
                            Settings.Data.Payment.JTNET_TPAYDAEMON_VAN.tid_2 = noTID2;
                            Settings.Data.Payment.JTNET_TPAYDAEMON_VAN.business_number = businessNumber;
                        }
                        break;
                    case 7:     // KICC
                        if (sPaymentCompanyInfo.strExtCode == "KICC_DEAMON")
                        {
                            if (string.IsNullOrEmpty(m_strDeviceNo.Text))
                            {
                                ToastsManager.toastsInformation("단말기 번호를 입력 해 주세요.", 2000);
                                return;
                            }
                            Settings.Data.Payment.KICC_DEAON_DEVICE_NO = m_strDeviceNo.Text.Trim();
                        }
                        break;
                    case 6:     // KOVAN
                        if (sPaymentCompanyInfo.strExtCode == "KOVAN_DEAMON")
                        {
                            string errorMessage = null;
                            // moduleExists reports through errorMessage why the module is
                            // unusable. That message is shown for ten seconds and the save is
                            // abandoned.
                            if (!CKOVAN_VPOS.moduleExists(out errorMessage))
                            {
                                ToastsManager.toastsWarning(errorMessage, 10000);
                                return;
                            }

                            var noTID1 = m_strDeviceNo.Text.Trim();

                            var noTID2 = this.textBoxOffPG.Text.Trim();

                            // For this variant the first TID is always required, whether or not
                            // multi-business is on.
                            if (String.IsNullOrEmpty(noTID1))
                            {
                                ToastsManager.toastsInformation("VAN TID를 입력하십시오.\r\nVAN TID는 필수 항목입니다.", 2000);
                                return;
                            }

                            var businessNumber = this.textBoxPaymentMultiBusinessNumber.Text.Trim();

                            if (this.checkBoxPaymentMultiBusiness.Checked)
                            {
                                if (string.IsNullOrEmpty(noTID2))
                                {
                                    ToastsManager.toastsInformation("오프PG TID를 입력 하십시오.\r\n다중사업자 사용시 오프PG TID는 필수 항목입니다.", 2000);
                                    return;
                                }
                            }

                            Settings.Data.Payment.KOVAN_VPOS_VAN.use_multi_business = this.checkBoxPaymentMultiBusiness.Checked;
                            Settings.Data.Payment.KOVAN_VPOS_VAN.tid_1 = noTID1;
                            Settings.Data.Payment.KOVAN_VPOS_VAN.tid_2 = noTID2;
                            Settings.Data.Payment.KOVAN_VPOS_VAN.business_number = businessNumber;
                        }
                        break;
                }

                // The company, sub index and multi-VAN flag are written only after every validation
                // has passed, so a rejected save never changes the selected device.
                Settings.Data.Payment.USE_MULTI_VAN = sPaymentCompanyInfo.multiVan;
                Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX = m_lboxCompany.SelectedIndex;
                Settings.Data.Payment.PAYMENT_DEVICE_NAME_SUB_INDEX = GetDetailDeviceInfoRadioSelectedIndex();

                // The port and baud are stored only for CAT devices. The earlier checks guarantee
                // both combos have a selection here.
                if (sPaymentCompanyInfo.bCatDevice)
                {
                    Settings.Data.Payment.PAYMENT_DEVICE_COM_PORT = m_PaymentPortCbx.SelectedItem.ToString();
                    Settings.Data.Payment.PAYMENT_DEVICE_BAUD_RATE = m_PaymentBaudRateCbx.SelectedItem.ToString();
                }

                Settings.Data.Payment.USE_EXTERNAL_BARCODE_READER = checkBoxUseBarcodeReader.Checked;

                // Both save routines run before UpdatePaymentUI, so the refreshed labels read the
                // values just written.
                savePropertiesSettings();
                saveSettings();

                UpdatePaymentUI();

                // OK_POS_KING를 선택할 경우 금융결제원 모듈이 없는지 확인한 후 레지스트리에 등록해 준다.
                if (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX == 4)
                {
                    // Module registration runs after the save. Because of that order, a failed or
                    // cancelled registration does not lose the payment settings.
                    if (!CPaymentMgr.CheckRegistOCX(EPAYMENT_DEVICE_COMPANY.KFTC))
                    {
                        ToastsManager.toastsInformation("금융 결제원 모듈이 등록 되어 있지 않습니다. 모듈을 등록 합니다.\r\n관리자 권한 확인창이 뜰 경우 '예'버튼을 눌러 주세요.", 5000);
                        CPaymentMgr.RunRegistOCXExe();
                    }
                }

                // JTNET_CAT CAT 단말기 방식일 경우 SetInitData 호출.
                if (sPaymentCompanyInfo.strExtCode == "JTNET_CAT")
                {
                    // SetInitData runs only after the new settings are written and saved.
                    CJTNet_CAT_Device.SetInitData();
                }

                MessageBox.Inform(this, "결제기 설정을 저장 했습니다.");

                // The restart comes after the confirmation message, so the user sees that the save
                // worked before the application restarts.
                if (isRestart) Program.restartApplication();
            }
            catch (Exception ex)
            {
                // Any exception from validation, saving or the device calls is shown as its
                // message. Settings already written in memory before the throw are not rolled
                // back.
                MessageBox.Error(this, ex.Message);
            }
        }

        private void m_PaymentDeviceSetBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles the detailed payment settings panel between shown and hidden.
                m_PaymentDeviceAllSettingPanel.Visible = !m_PaymentDeviceAllSettingPanel.Visible;
            }
            catch (Exception ex)
            {
                MessageBox.Error(this, ex.Message);
            }
        }
        #endregion



        private void m_ShowDeviceManagerBtn_Click(object sender, EventArgs e)
        {
            WindowToolUtils.ShowDeviceManager();
        }

        // 클라우드에 백업
        private void buttonSettingBackup_Click(object sender, EventArgs e)
        {
            try
            {
                string error;
                // A negative code means failure, and error then holds the text to show. On success
                // the label is refreshed from Settings.Data.LastSyncDateTime.
                var code = ApiUtils.doSettingBackupToServer(out error);
                if (code < 0)
                {
                    ToastsManager.toastsError(error, 10000);
                    return;
                }

                labelSyncSettingDateTime.Text = Settings.Data.LastSyncDateTime;
                ToastsManager.toastsInformation("클라우드에 설정 데이터 백업을 완료 하였습니다.", 5000);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(ex.Message, 10000);
                Log.Error(ex);
            }
        }

        // 클라우드로 복원
        private void buttonSettingRestore_Click(object sender, EventArgs e)
        {
            try
            {
                // Restoring replaces the local settings, so the user must confirm before the
                // request is sent.
                if (MessageBox.AskYesNo(this, "설정 복원하게 되면 클라우드에 저장된 설정 데이터로 변경됩니다.\r\n설정 데이터 복원 후 프로그램이 재시작 됩니다.\r\n계속하시겠습니까?") != System.Windows.Forms.DialogResult.Yes) return;

                string error;
                // The restore request sends GlobalValue.LoginAuthorization, and a negative code
                // means failure. On success the application restarts at once, which reloads the
                // restored settings.
                var code = ApiUtils.doSettingRestoreFromServer(GlobalValue.LoginAuthorization, out error);
                if (code < 0)
                {
                    ToastsManager.toastsError(error, 10000);
                    return;
                }

                MessageBox.Inform(this, "클라우드에 백업된 설정 데이터로 복원을 완료 하였습니다.\r\n모두의포스를 재시작 합니다.");

                Program.restartApplication();
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(ex.Message, 10000);
                Log.Error(ex);
            }
        }


        private void InitSortOrdergoods()
        {
            // Setting Checked to a different value raises the CheckedChanged handlers below. They
            // write the same value back and save again.
            this.checkBoxSortOrderGoods.Checked = Settings.Data.operation_management.use_sort_order_goods;
            this.checkBoxSortOrderGoodsOption.Checked = Settings.Data.operation_management.use_sort_order_goods_option;
        }

        private void checkBoxSortOrderGoods_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Data.operation_management.use_sort_order_goods = this.checkBoxSortOrderGoods.Checked;
            Settings.save();
        }

        private void checkBoxSortOrderGoodsOption_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Data.operation_management.use_sort_order_goods_option = this.checkBoxSortOrderGoodsOption.Checked;
            Settings.save();
        }

        private void InitMopo23Print()
        {
            // Builds the printer settings form and embeds it inside the printer tab page. The wait
            // cursor covers the time this takes.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            var detailPage = this.tabPagePrinter;
            // TopLevel = false is needed before a Form can be added as a child control. The back
            // color is rebuilt from the page's R, G and B channels, so it is fully opaque. The
            // size matches the page's size at this moment.
            var detailControl = new FormPrinterDeviceSetting()
            { FormBorderStyle = FormBorderStyle.None, TopLevel = false, BackColor = Color.FromArgb(detailPage.BackColor.R, detailPage.BackColor.G, detailPage.BackColor.B), Location = new Point(0, 0), Size = new System.Drawing.Size(detailPage.Width, detailPage.Height) };
            // Clearing the page first removes any earlier embedded instance, so repeated calls
            // leave only one settings form on the page.
            detailPage.Controls.Clear();
            detailPage.Controls.Add(detailControl);

            detailControl.Show();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        private void m_ctrlSelectPrintCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ctrlSelectPrintCbx.SelectedIndex < 0)
                {
                    return;
                }

                // Combo index 0 means no printer and maps to -1. Every later entry maps one lower,
                // so combo index 3 stores printer index 2.
                Settings.Data.Payment.PAYMENT_PRINT_SELECT_INDEX = m_ctrlSelectPrintCbx.SelectedIndex - 1;

                Settings.save();

                // Refreshes the receipt checkboxes before the payment label, since both depend on
                // the new index.
                UpdatePaymentReceiptUI();

                UpdatePaymentUI();
            }
            catch (Exception ex)
            {
                MessageBox.ShowException(ex);
            }
        }

        private void m_ctrlTestPaymentPrintBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // With no receipt printer selected the test does nothing, without any message.
                if (Settings.Data.Payment.PAYMENT_PRINT_SELECT_INDEX < 0)
                {
                    return;
                }

                EPRINTER_INDEX eIndex = (EPRINTER_INDEX)Settings.Data.Payment.PAYMENT_PRINT_SELECT_INDEX;

                // The printer counts as a serial network printer only when its selected name
                // exactly matches entry 3 of CPrinterStatic.PRINTER_SUPORTED. That entry must
                // connect by IP and port instead of by printer name.
                var isSerialNetwork = string.Compare(Settings.getPrinterDataByIndex(eIndex).PRINTER_SELECT_NAME, CPrinterStatic.PRINTER_SUPORTED[3]) == 0;
                if (isSerialNetwork)
                {
                    #region Serial Network 프린터 테스트 인쇄
                    var ip = Settings.Data.Print.PRINTER_DATA_LIST[(int)eIndex].SERIAL_NETWOROK_PRINTER_SERVER.Trim();
                    var port = Settings.Data.Print.PRINTER_DATA_LIST[(int)eIndex].SERIAL_NETWOROK_PRINTER_PORT.Trim();
                    // The IP must parse and the port must be a non-empty integer. Any failure
                    // shows the same warning to set up the printer first.
                    if (SerialNetworkPrinter.parseIpAddress(ip) == null)
                    {
                        ToastsManager.toastsWarning("프린터 설정을 먼저 해 주세요.", 10000);
                        return;
                    }

                    if (String.IsNullOrEmpty(port))
                    {
                        ToastsManager.toastsWarning("프린터 설정을 먼저 해 주세요.", 10000);
                        return;
                    }

                    int portNumb;
                    if (!int.TryParse(port, out portNumb))
                    {
                        ToastsManager.toastsWarning("프린터 설정을 먼저 해 주세요.", 10000);
                        return;
                    }

                    // This branch uses a local PrinterMgr that is de-initialized after the test,
                    // whether or not it connected.
                    var printerMgr = new PrinterMgr((EPRINTER_INDEX)Settings.Data.Payment.PAYMENT_PRINT_SELECT_INDEX);
                    if (printerMgr.ConnectSerialNetworkPrinter(ip, portNumb))
                    {
                        printerMgr.TestPrint();
                    }
                    else
                    {
                        ToastsManager.toastsError("시험 인쇄 에러 : 프린터 연결 및 설정을 확인 해 주세요.", 10000);
                    }

                    printerMgr.DeInitPrinter();
                    printerMgr = null;
                    #endregion
                }
                else
                {
                    // 혹시 모르니, deinit해주고...
                    if (Program.gPrintMgrList[(int)eIndex] != null)
                    {
                        Program.gPrintMgrList[(int)eIndex].DeInitPrinter();
                        Program.gPrintMgrList[(int)eIndex] = null;
                    }

                    Program.gPrintMgrList[(int)eIndex] = new PrinterMgr((EPRINTER_INDEX)Settings.Data.Payment.PAYMENT_PRINT_SELECT_INDEX);
                    if (Program.gPrintMgrList[(int)eIndex].ConnectPrinter(Settings.getPrinterDataByIndex(eIndex).PRINTER_SELECT_NAME))
                    {
                        Program.gPrintMgrList[(int)eIndex].TestPrint();
                    }
                    else
                    {
                        ToastsManager.toastsError("시험 인쇄 에러 : 프린터 연결 및 설정을 확인 해 주세요.", 10000);
                    }

                    Program.gPrintMgrList[(int)eIndex].DeInitPrinter();
                    Program.gPrintMgrList[(int)eIndex] = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.ShowException(ex);
            }
        }

        private void m_ctrlDeliveryReceiptChkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The combo index minus one picks the printer whose option at position 2 is
                // switched, matching the mapping in m_ctrlSelectPrintCbx_SelectedIndexChanged.
                var data = Settings.Data.Print.PRINTER_DATA_LIST[m_ctrlSelectPrintCbx.SelectedIndex - 1];
                data.PRINT_OPTION_LIST[2].ON_OFF = m_ctrlDeliveryReceiptChkBox.Checked;

                Settings.save();
            }
            catch (Exception ex)
            {
                MessageBox.ShowException(ex);
            }
        }

        private void m_ctrlShopReceiptChkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same mapping as above, but this handler switches the option at position 5.
                var data = Settings.Data.Print.PRINTER_DATA_LIST[m_ctrlSelectPrintCbx.SelectedIndex - 1];
                data.PRINT_OPTION_LIST[5].ON_OFF = m_ctrlShopReceiptChkBox.Checked;

                Settings.save();
            }
            catch (Exception ex)
            {
                MessageBox.ShowException(ex);
            }
        }

        private void UpdatePaymentReceiptUI()
        {
            // With no receipt printer chosen, both option checkboxes are hidden and their values
            // are left unchanged.
            if (Settings.Data.Payment.PAYMENT_PRINT_SELECT_INDEX < 0)
            {
                m_ctrlDeliveryReceiptChkBox.Visible = false;
                m_ctrlShopReceiptChkBox.Visible = false;
                return;
            }

            // Loading Checked here can raise the two CheckedChanged handlers above. They write the
            // values back to the printer at the combo's index minus one and save.
            var data = Settings.Data.Print.PRINTER_DATA_LIST[Settings.Data.Payment.PAYMENT_PRINT_SELECT_INDEX];
            m_ctrlDeliveryReceiptChkBox.Checked = data.PRINT_OPTION_LIST[2].ON_OFF;
            m_ctrlShopReceiptChkBox.Checked = data.PRINT_OPTION_LIST[5].ON_OFF;

            m_ctrlDeliveryReceiptChkBox.Visible = true;
            m_ctrlShopReceiptChkBox.Visible = true;
        }

        private void m_ctrlBoxUseMethodSwitch_OnOffChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignored while m_bInitUI is false, so switch changes raised during form setup do
                // not overwrite the saved ExchangeBox settings.
                if (!m_bInitUI)
                {
                    return;
                }

                // The dependent panel can be used only while the use-method switch is on.
                if (m_ctrlBoxUseMethodSwitch.On)
                {
                    m_ctrlPanel1.Enabled = true;
                }
                else
                {
                    m_ctrlPanel1.Enabled = false;
                }

                Settings.Data.ExchangeBox.EXCHANGE_BOX_USE_METHOD = m_ctrlBoxUseMethodSwitch.On;

                Settings.save();
            }
            catch (Exception ex)
            {
                MessageBox.ShowException(ex);
            }
        }

        private void m_ctrlComPortCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same m_bInitUI guard as above. A cleared selection (index -1) also leaves the
                // saved port unchanged.
                if (!m_bInitUI)
                {
                    return;
                }

                if (m_ctrlComPortCbx.SelectedIndex < 0)
                {
                    return;
                }

                // The port is stored as the combo item's text.
                Settings.Data.ExchangeBox.EXCHANGE_BOX_PRINTER_PORT = m_ctrlComPortCbx.SelectedItem.ToString();

                Settings.save();
            }
            catch (Exception ex)
            {
                MessageBox.ShowException(ex);
            }

        }

        private void m_ctrlComPortBaudRateCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same guards as the port handler. The speed is stored as the selected item's
                // text.
                if (!m_bInitUI)
                {
                    return;
                }

                if (m_ctrlComPortBaudRateCbx.SelectedIndex < 0)
                {
                    return;
                }

                Settings.Data.ExchangeBox.EXCHANGE_BOX_PRINTER_SPEED = m_ctrlComPortBaudRateCbx.SelectedItem.ToString();

                Settings.save();
            }
            catch (Exception ex)
            {
                MessageBox.ShowException(ex);
            }

        }

        private void m_ctrlOpenTestBtn_Click(object sender, EventArgs e)
        {
            // Sends an open request with the FORCE payment type as a hardware test. No setting is
            // read or changed.
            CExchangeBoxMgr.Open_ExchangeBox(EExchangeBoxOpen_PaymentType.FORCE);
        }

        private void m_ctrlAutoPaymentSwitch_OnOffChanged(object sender, EventArgs e)
        {
            try
            {
                // Same m_bInitUI guard as the other ExchangeBox handlers.
                if (!m_bInitUI)
                {
                    return;
                }

                Settings.Data.ExchangeBox.EXCHANGE_BOX_AUTO_PAYMENT = m_ctrlAutoPaymentSwitch.On;

                Settings.save();

                // The cash-only switch and its label are enabled and shown only while auto payment
                // is on. Turning auto payment off hides them, but their saved value stays as it
                // was.
                m_ctrlOnlyCashOptnSwitch.Enabled = Settings.Data.ExchangeBox.EXCHANGE_BOX_AUTO_PAYMENT;
                m_ctrlOnlyCashOptnSwitch.Visible = labelExchangeBoxCashOnly.Visible = Settings.Data.ExchangeBox.EXCHANGE_BOX_AUTO_PAYMENT;
            }
            catch (Exception ex)
            {
                MessageBox.ShowException(ex);
            }
        }

        private void m_ctrlOnlyCashOptnSwitch_OnOffChanged(object sender, EventArgs e)
        {
            try
            {
                // Same m_bInitUI guard. The new value takes effect after the save.
                if (!m_bInitUI)
                {
                    return;
                }

                Settings.Data.ExchangeBox.EXCHANGE_BOX_ONLY_CASH_OPEN = m_ctrlOnlyCashOptnSwitch.On;

                Settings.save();
            }
            catch (Exception ex)
            {
                MessageBox.ShowException(ex);
            }
        }

        private void m_ctrlOpenMethodCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_bInitUI)
                {
                    return;
                }

                if (m_ctrlOpenMethodCbx.SelectedIndex < 0)
                {
                    return;
                }

                // The opening method is stored as the combo's index and not as its text. The order
                // of the combo items must therefore match what readers of
                // EXCHANGE_BOX_PRINTING_METHOD expect.
                Settings.Data.ExchangeBox.EXCHANGE_BOX_PRINTING_METHOD = m_ctrlOpenMethodCbx.SelectedIndex;

                Settings.save();
            }
            catch (Exception ex)
            {
                MessageBox.ShowException(ex);
            }
        }

        private void checkBoxMateConnectUse_Click(object sender, EventArgs e)
        {
            // The do/while(false) block only gives the steps a single exit through break.
            do
            {
                // When the checkbox already matches the saved flag there is nothing to change.
                if (Settings.Data.MateConnect.use == checkBoxMateConnectUse.Checked)
                    break;

                // The question depends on the saved flag. If the user declines, the checkbox is
                // put back to the saved value.
                if (MessageBox.AskYesNo(this, Settings.Data.MateConnect.use ? "MATE CONNECT를 사용을 중지 하시겠습니까?" : "MATE CONNECT를 사용 하시겠습니까?") != System.Windows.Forms.DialogResult.Yes)
                {
                    checkBoxMateConnectUse.Checked = Settings.Data.MateConnect.use;
                    break;
                }

                // The saved flag is flipped instead of copied from the checkbox. Saving comes
                // first, so the restart reads the new value.
                Settings.Data.MateConnect.use = !Settings.Data.MateConnect.use;
                Settings.save();

                checkBoxMateConnectUse.Checked = Settings.Data.MateConnect.use;
                checkBoxMateConnectAlwaysRequestOrderInfo.Enabled = Settings.Data.MateConnect.use;
                MessageBox.Inform(this, $"MATE CONNECT 사용 설정이 변경 되었습니다.\r\n재시작 합니다.");
                Program.restartApplication();
            } while (false);
        }

        /// <summary>
        /// Left empty. Setting Checked from the click handler therefore triggers no extra work.
        /// </summary>
        private void checkBoxMateConnectUse_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBoxMateConnectAlwaysRequestOrderInfo_CheckedChanged(object sender, EventArgs e)
        {
            // Takes effect immediately and is confirmed by a five-second toast showing the new
            // state.
            Settings.Data.MateConnect.alwaysRequestOrderInfo = checkBoxMateConnectAlwaysRequestOrderInfo.Checked;
            Settings.save();

            ToastsManager.toastsInformation(Settings.Data.MateConnect.alwaysRequestOrderInfo ? "항상 MATE CONNECT 주문 정보 요청하기 켬" : "항상 MATE CONNECT 주문 정보 요청하기 끔", 5000);
        }

        private void buttonSalesSettings_Click(object sender, EventArgs e)
        {
            // The using block disposes the popup after its modal dialog closes.
            using (var popup = new FormSalesSetting())
                popup.ShowDialog(this);
        }

        private void buttonMateConnectDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs the install behind a wait dialog after the user confirms. A negative code
                // shows the error text. The app restarts only if isInstalledMateConnect confirms
                // the install.
                if (MessageBox.AskYesNo(this, "MATE CONNECT를 설치 하시겠습니까?") != System.Windows.Forms.DialogResult.Yes) return;

                string error;
                object resultData;
                var code = UiUtils.doWatingDialogJob(this, WindowToolUtils.doSetupMateConnect, null, -1, $"MATE CONNECT를 설치 합니다.\r\n잠시만 기다려 주십시오.", out error, out resultData);
                if (code < 0)
                {
                    ToastsManager.toastsError(error, 10000);
                    return;
                }

                if (WindowToolUtils.isInstalledMateConnect())
                {
                    MessageBox.Inform(this, $"MATE CONNECT 설치 되었습니다.\r\n재시작 합니다.");

                    Program.restartApplication();
                }
            }
            catch (Exception ex)
            {
                // Exceptions here are only logged, with no message shown to the user.
                Log.Error(ex);
            }
        }

        private void buttonCallTextSetting_Click(object sender, EventArgs e)
        {
            // Opens the call text settings as a modal dialog owned by this form and disposes it
            // when closed.
            using (var popup = new FormCallTextingSetting())
                popup.ShowDialog(this);
        }
    }
}
