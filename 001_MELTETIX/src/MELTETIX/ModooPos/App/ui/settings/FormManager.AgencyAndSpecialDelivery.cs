/*
 * Backs the settings screen's delivery-agency and special-delivery options. Most event handlers
 * compare a control's value with the stored setting, and only on a change do they persist it
 * through the save helpers and show a toast. The special-delivery handlers also prepare a virtual
 * serial port pair and then restart the order receiver owned by the main form. Linking a
 * delivery-agency account looks up the shop, stores the account and restarts the application. The
 * two Init methods fill controls from Settings.Data and gate some of them on the paid version.
 */
using System.Windows.Forms;
using System;
using System.IO.Ports;
using System.Management;
using System.Diagnostics;
using System.Threading;
using System.Collections.Generic;

using IBatisNet.DataMapper;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.deliveryAgency;
using MELTETIX.ModooPos.App.common;
using System.Runtime;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.popup.print;
using MELTETIX.ModooPos.App.io.com0com;
using MELTETIX.ModooPos.App.ui.popup.setting;
using QUADARIO.CydeNia.App;
using FormWaitJob = MELTETIX.ModooPos.App.ui.popup.FormWaitJob;
using System.Linq;
using Ionic.Zip;
using MELTETIX.ModooPos.App.io;
using System.Net.NetworkInformation;
using NF.Daemon.VirtualSerialPort;
using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.SpecialDelivery;
using System.Windows.Forms.VisualStyles;

namespace MELTETIX.ModooPos.App.ui.settings
{
    public partial class FormManager : Form, IMainFormChildFrm
    {
        #region [ 이벤트 함수 ]

        /// <summary>
        /// Links this POS to a delivery-agency shop and restarts the application on success. Every
        /// failure shows a toast and returns before anything is saved, so a half-finished link
        /// never reaches the stored account settings.
        /// </summary>
        private void buttonConnectDeliveryAgencyAccount_Click(object sender, EventArgs e)
        {
            try
            {
                // _deliveryCompany supplies the agency the manager is built for, and _formMain
                // performs the mapping call further down, so neither can be missing.
                if (_deliveryCompany == null)
                {
                    ToastsManager.toastsError("배달대행사 설정을 진행 할 수 없습니다.", 10000);
                    return;
                }

                if (_formMain == null)
                {
                    ToastsManager.toastsError("배달대행사 연동 할 수 없습니다.", 10000);
                    return;
                }

                DeliveryAgency.DeliveryAgencyManager deliveryAgencyManager = new DeliveryAgency.DeliveryAgencyManager(_deliveryCompany);

                string linkingID = null;
                string posID = GlobalValue.LoginID;
                // Dashes are removed before the search, so "123-45-67890" is sent as "1234567890".
                // A missing registration number becomes null, which the next check rejects.
                string businessNumber = string.IsNullOrEmpty(GlobalValue.ProfileData.user_store_reg_num) ? null : GlobalValue.ProfileData.user_store_reg_num.Replace("-", string.Empty);

                if (string.IsNullOrEmpty(businessNumber))
                {
                    ToastsManager.toastsError("사업자등록번호를 확인할 수 없습니다.\n\"설정->매장 정보\"의 사업자등록번호를 입력 후 모두의포스를 다시 시작하십시오.", 10000);
                    return;
                }

                //매장 ID를 확인 하기 위해 매장 검색
                List<DeliveryAgencyShopInformationV2> deliveryAgencyshopInformationList = null;
                // Searches the agency for shops registered under this business number. A negative
                // result code stops the flow, and the toast shows the code, message and
                // valueString together.
                DeliveryAgency.Model.ApiResult apiResultSearchDeliverAgencyShop =
                    deliveryAgencyManager.account_searchShop(
                        GlobalValue.LoginID,
                        Settings.DefaultDeliveryAgencyID,
                        businessNumber,
                        out deliveryAgencyshopInformationList);

                if (apiResultSearchDeliverAgencyShop.result < 0)
                {
                    ToastsManager.toastsError(
                        string.Format(
                            "배달대행사 연동 할 수 없습니다.({0})\r\n{1} - {2}",
                            apiResultSearchDeliverAgencyShop.result,
                            apiResultSearchDeliverAgencyShop.message,
                            apiResultSearchDeliverAgencyShop.valueString),
                        10000);
                    return;
                }

                // The number of shops found decides where the linking ID comes from: one shop is
                // taken as is, several are offered in a selection dialog, and none means the user
                // types the ID.
                if (deliveryAgencyshopInformationList != null && deliveryAgencyshopInformationList.Count > 0)
                {
                    DeliveryAgencyShopInformationV2 selectedDeliveryAgencyShopInformation = null;
                    if (deliveryAgencyshopInformationList.Count == 1)
                    {
                        selectedDeliveryAgencyShopInformation = deliveryAgencyshopInformationList.First();
                    }
                    else
                    {
                        using (FormDeliveryAgencyShopSelect formDeliveryAgencyShopSelect = new FormDeliveryAgencyShopSelect(_deliveryCompany, deliveryAgencyshopInformationList))
                        {
                            System.Windows.Forms.DialogResult dlgResult = formDeliveryAgencyShopSelect.ShowDialog(this);
                            // Cancelling the shop choice returns quietly: nothing has been stored
                            // yet, so the existing link stays as it was.
                            if (dlgResult != System.Windows.Forms.DialogResult.OK)
                            {
                                return;
                            }

                            selectedDeliveryAgencyShopInformation = formDeliveryAgencyShopSelect.DeliveryAgencyShopV2;
                        }
                    }

                    // The dialog can close with OK and still leave no shop or a shop without an
                    // id. That case is reported as -1 rather than sent on with an empty linking
                    // ID.
                    if (selectedDeliveryAgencyShopInformation == null || string.IsNullOrEmpty(selectedDeliveryAgencyShopInformation.id))
                    {
                        ToastsManager.toastsError("배달대행사 매장 정보를 확인 할 수 없습니다.(-1)", 10000);
                        return;
                    }

                    linkingID = selectedDeliveryAgencyShopInformation.id;
                }
                else
                {
                    // When the search finds no shop, the user types the ID by hand. The prompt
                    // says some agencies expect the POS login ID here.
                    using (QUADARIO.CydeNia.App.FormInputTextLine1 formInputLinkingID = new QUADARIO.CydeNia.App.FormInputTextLine1("배달대행사", "배달대행사 ID를 입력 하십시오.\r\n(바로고, 부릉은 모두의포스ID를 입력하세요.)"))
                    {
                        System.Windows.Forms.DialogResult dlgResult = formInputLinkingID.ShowDialog(this);
                        if (dlgResult != System.Windows.Forms.DialogResult.OK)
                        {
                            return;
                        }

                        linkingID = formInputLinkingID.InputItem;
                    }
                }

                // The new manager is published globally before mappingDeliveryAgency runs and
                // cleared again if that call fails. A rejected link therefore leaves no manager in
                // GlobalValue.
                GlobalValue.DeliveryAgencyManager = deliveryAgencyManager;

                //배달대행사 매장 연동시도
                DeliveryAgency.Model.ApiResult apiResult = _formMain.mappingDeliveryAgency(posID, linkingID, businessNumber);
                if (apiResult.result < 0)
                {
                    GlobalValue.DeliveryAgencyManager = null;

                    ToastsManager.toastsError("배달대행사 연동 중 오류 발생 하였습니다.(" + apiResult.message + ")", 10000);
                    return;
                }

                // A non-empty valueString from the mapping replaces the ID the user chose or
                // typed. The stored account then holds whatever ID the mapping call returned.
                if (string.IsNullOrEmpty(apiResult.valueString) == false)
                {
                    linkingID = apiResult.valueString;
                }

                //모두의포스 ID, 제휴매장 ID 저장
                saveDeliveryAgencyAccount(posID, linkingID, _deliveryCompany.ID);

                //배달대행사 사용여부 저장
                saveDeliveryAgencyUse(checkBoxDeliveryAgencyUse.Checked);

                updateDeliveryAgencyAccountInformation();
                
                MELTETIX.ModooPos.App.common.MessageBox.Inform(
                    this,
                    string.Format(
                        "배달대행사 연동 되었습니다.({0})\r\n{1}를 재시작 합니다.",
                        apiResult.result,
                        "모두의포스"));
                // Restarts right after the user closes the message box, so code placed after this
                // call can't be relied on to run.
                Program.restartApplication();
            }
            catch (Exception exception)
            {
                ToastsManager.toastsError("배달대행사 연동 중 오류 발생 하였습니다.(" + exception.Message + ")", 10000);
            }
        }

        /// <summary>
        /// The comparison with the stored value matters because setting Checked from code also
        /// raises CheckedChanged. When the form fills the box from Settings, nothing is saved again
        /// and no toast appears. The handler catches and ignores any exception, so a failed save
        /// shows no message.
        /// </summary>
        private void checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool useAutoOrderComplete = checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete.Checked;
                if (useAutoOrderComplete != Settings.DefaultDeliveryAgencyUseAutoOrderComplete)
                {
                    saveDeliveryAgencyOrderCompleteWhenDeliveryComplete(useAutoOrderComplete);

                    ToastsManager.toastsInformation(
                        "배달대행사 배달 완료 시 주문 완료 처리가 "
                        + (useAutoOrderComplete ? "설정" : "해제")
                        + " 되었습니다.",
                        5000);
                }
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// Same compare-then-save pattern as the auto-complete box, applied to the delivery-fee
        /// lookup done when an order is linked.
        /// </summary>
        private void checkBoxDeliveryFeePreview_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool isUseDeliveryAgencyFeePreview = checkBoxDeliveryFeePreview.Checked;
                if (isUseDeliveryAgencyFeePreview != Settings.DefaultDeliveryAgencyUsePreviewFee)
                {
                    saveDeliveryAgencyFeePreview(isUseDeliveryAgencyFeePreview);

                    ToastsManager.toastsInformation(
                        "주문 연동 시 배달료 조회가 "
                        + (isUseDeliveryAgencyFeePreview ? "설정" : "해제")
                        + " 되었습니다.",
                        5000);
                }
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// Same compare-then-save pattern, applied to the delivery-agency notification sound. A
        /// toast appears only when the value actually changes.
        /// </summary>
        private void checkBoxDeliveryAgencyNotificationSound_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool useDeliveryAgencyNotificationSound = checkBoxDeliveryAgencyNotificationSound.Checked;
                if (useDeliveryAgencyNotificationSound != Settings.DefaultDeliveryAgencyUseNotificationSound)
                {
                    saveDeliveryAgencyNotificationSound(useDeliveryAgencyNotificationSound);

                    ToastsManager.toastsInformation(
                        "배달대행사 알림 소리가 "
                        + (useDeliveryAgencyNotificationSound ? "설정" : "해제")
                        + " 되었습니다.",
                        5000);
                }
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// Lets through only digits, dots and control keys such as Backspace, so typed input can
        /// form only dotted-number text like an IPv4 address.
        /// </summary>
        private void textBoxSerialNetworkPrintIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Port box filter: only digits and control keys are accepted.
        /// </summary>
        private void SerialNetworkPrintPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void buttonBringToFrontTop_Click(object sender, EventArgs e)
        {
            using (FormPopUpSetting form = new FormPopUpSetting())
            {
                form.ShowDialog(this);
            }
        }

        private void buttonToastShowSetting_Click(object sender, EventArgs e)
        {
            using (FormToastShowSetting form = new FormToastShowSetting())
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Switches between the two virtual serial port methods. Index 0 is com0com and index 1 is
        /// the second method. Any other index keeps the "com0com" default and leaves the controls
        /// as they are.
        /// </summary>
        private void comboBoxVirtualSerialPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            string useVirtualSerialPort = "com0com";

            if (comboBoxVirtualSerialPort.SelectedIndex == 0)
            {
                useVirtualSerialPort = "com0com";
                // The sub-mode choice between app and service only applies to the second method,
                // so it is disabled for com0com.
                comboBoxVirtualSerialPortSub.Enabled = false;
                buttonInstallFabulaTechVirtualSerialPortControl.Visible = false;
            }
            else if (comboBoxVirtualSerialPort.SelectedIndex == 1)
            {
                useVirtualSerialPort = "FabulaTech";
                comboBoxVirtualSerialPortSub.Enabled = true;
                buttonInstallFabulaTechVirtualSerialPortControl.Visible = false;
            }

            // The stored name is compared case-insensitively. When the choice already matches the
            // setting, as happens when the form loads it, nothing is asked or reset.
            if (string.Compare(useVirtualSerialPort, Properties.Settings.Default.VIRTUAL_SERIAL_PORT, true) != 0)
            {
                if (MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "\"시리얼 포트\" 방식 변경 하시겠습니까?\n기존 설정은 모두 초기화 됩니다.") != System.Windows.Forms.DialogResult.Yes)
                {
                    // When the user declines, the combo is set back to the index the utility
                    // reports for the current setting. That raises this handler again, and that
                    // pass normally matches the stored value and exits without asking again.
                    comboBoxVirtualSerialPort.SelectedIndex = QUADARIO.CydeNia.App.Utils.CommonUtil.getUseVirtualSerialPort();

                    return;
                }
                else
                {
                    // Existing serial-port order settings are reset before the new method is
                    // recorded, which is the reset the confirmation prompt warns about.
                    initializeSerialPortOrderAppSetting();
                    Properties.Settings.Default.VIRTUAL_SERIAL_PORT = useVirtualSerialPort;

                    savePropertiesSettings();
                }
            }
        }

        /// <summary>
        /// Maps the sub combo to the string saved in VIRTUAL_SERIAL_PORT_SUB: index 0 gives "app"
        /// and index 1 gives the second literal. The setting is written only when it differs from
        /// the stored value, ignoring case.
        /// </summary>
        private void comboBoxVirtualSerialPortSub_SelectedIndexChanged(object sender, EventArgs e)
        {
            string useVirtualSerialPortSub = "app";

            if (comboBoxVirtualSerialPortSub.SelectedIndex == 0)
            {
                useVirtualSerialPortSub = "app";
            }
            else if (comboBoxVirtualSerialPortSub.SelectedIndex == 1)
            {
                useVirtualSerialPortSub = "serivce";
            }

            if (string.Compare(useVirtualSerialPortSub, Properties.Settings.Default.VIRTUAL_SERIAL_PORT_SUB, true) != 0)
            {
                Properties.Settings.Default.VIRTUAL_SERIAL_PORT_SUB = useVirtualSerialPortSub;

                savePropertiesSettings();
            }
        }

        /// <summary>
        /// Runs the driver installation for the second virtual serial port method through
        /// doWatingDialogJob and turns the returned code into a message.
        /// </summary>
        private void buttonInstallFabulaTechVirtualSerialPortControl_Click(object sender, EventArgs e)
        {
            try
            {
                int resultInt = doWatingDialogJob(doSetupFabulaTech, null, -1, "장치를 설치 중 입니다.\r\n잠시만 기다려 주십시오.");

                if (resultInt < 0)
                {
                    string error;
                    // -10 is shown as a Windows version message (Windows 7 or later is required).
                    // Any other negative code is shown with its number.
                    if (resultInt == -10)
                    {
                        error = "Windows 7 이상 지원합니다.";
                    }
                    else
                    {
                        error = "장치를 설치 할 수 없습니다.(" + resultInt.ToString() + ")";
                    }

                    ToastsManager.toastsError(error, 10000);
                    return;
                }

                // 10 is the doSetupFabulaTech code for a driver that wasn't detected within the
                // polling window. The installer may still be running, so the user is asked to try
                // again later.
                if (resultInt == 10)
                {
                    ToastsManager.toastsWarning("장치 설치 프로그램이 완료되면 다시 시도하십시오.", 10000);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                MELTETIX.ModooPos.App.common.ToastsManager.toastsError("시리얼 포트 드라이버를 설치할 수 없습니다.\r\n" + ex.Message, 10000);
            }
        }

        /// <summary>
        /// Job run under the wait dialog. It starts the driver setup and then polls until the
        /// driver is reported installed. It returns a negative setup code unchanged, -99 on an
        /// exception (with its message in error), the port initialisation result once the driver is
        /// found, or 10 if polling times out.
        /// </summary>
        private int doSetupFabulaTech(FormWaitJob formWaitJob, object obj, int valueInt, out string error, out object objectResult)
        {
            error = string.Empty;
            objectResult = null;

            try
            {
                int result = WindowToolUtils.runSeupFabulaTechVertualSerialPortControl();
                if (result < 0)
                {
                    return result;
                }

                int intervalMilliSecond = 5000;
                // intervalCount = 90 / (5000 / 1000) = 90 / 5 = 18, so the loop waits up to 18 × 5
                // s = 90 seconds. Each check follows a sleep, so the first check happens 5 s after
                // setup starts.
                int intervalCount = (90 / (intervalMilliSecond / 1000));

                int count;
                for (count = 0; count < intervalCount; count++)
                {
                    System.Threading.Thread.Sleep(intervalMilliSecond);

                    if (CommonUtil.isInstalledFabulaTechVirtualSerialPortControl())
                    {
                        // As soon as the driver is detected, the main form initialises its ports
                        // for it, and that call's result becomes the job's result.
                        return _formMain.initializeFabulaTechPort();
                    }
                }
            }
            catch (System.Exception ex)
            {
                error = ex.Message;

                return -99;
            }

            return 10;
        }


        /// <summary>
        /// The following handlers write straight into Settings.Data.operation_management and call
        /// saveSettings only when the value differs, so the loading pass does no redundant save.
        /// </summary>
        private void checkBoxUseOrderCancelReason_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxUseOrderCancelReason.Checked != MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_order_cancel_reason)
            {
                MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_order_cancel_reason = checkBoxUseOrderCancelReason.Checked;

                saveSettings();
            }
        }

        private void checkBoxUsePaymentChangeReason_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxUsePaymentChangeReason.Checked != MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_order_payment_change_reason)
            {
                MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_order_payment_change_reason = checkBoxUsePaymentChangeReason.Checked;

                saveSettings();
            }
        }

        private void checkBoxUseFullScreenMaximize_CheckedChanged(object sender, EventArgs e)
        {
            if (Settings.Data.operation_management.use_fullscreen_maximaize != checkBoxUseFullScreenMaximize.Checked)
            {
                Settings.Data.operation_management.use_fullscreen_maximaize = checkBoxUseFullScreenMaximize.Checked;

                saveSettings();
            }
        }

        /// <summary>
        /// The combo's SelectedIndex itself is stored as the address mode, so the order of the
        /// combo items must match the meaning of the stored values.
        /// </summary>
        private void comboBoxAddressMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Settings.Data.operation_management.address_mode != comboBoxAddressMode.SelectedIndex)
            {
                Settings.Data.operation_management.address_mode = comboBoxAddressMode.SelectedIndex;

                saveSettings();
            }
        }

        /// <summary>
        /// Turns special-delivery order linking on or off. The choice is saved first, even when
        /// _formMain is missing and linking can't be applied.
        /// </summary>
        private void checkBoxDeliveryAppUseSpecialDelivery_CheckedChanged(object sender, EventArgs e)
        {
            bool useSpecialDelivery = checkBoxDeliveryAppUseSpecialDelivery.Checked;
            if (useSpecialDelivery != Properties.Settings.Default.DELIVERY_APP_USE_SPECIAL_DELIVERY)
            {
                saveDeliveryAppSpecialDeliveryUse(useSpecialDelivery);

                if (_formMain == null)
                {
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsError("\"배달특급\" 연동 할 수 없습니다.", 10000);
                    return;
                }

                // The settings panel and the information labels follow the new state before the
                // receiver is re-initialised.
                panelDeliveryAppSpecialDelivery.Enabled = useSpecialDelivery;

                updateDeliveryAppSpecialDeliveryInfomation(
                    Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_IN,
                    Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_OUT);

                updatelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo();

                // These copies feed the success check below: an enable reports success only if at
                // least one of the ports is configured.
                string portA = Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_OUT;
                string portAB = Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_IN;

                //배달특급 주문연동 사용여부 및 연결정보 적용
                int result = _formMain.initSpecialDeliveryOrderReceiver();
                // -1 from initSpecialDeliveryOrderReceiver returns with no message. More negative
                // codes are shown with their number.
                if (result < 0)
                {
                    if (result < -1)
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsError("\"배달특급\" 연동 중 오류 발생 하였습니다.(" + result.ToString() + ")", 10000);
                    }
                    return;
                }

                if (useSpecialDelivery)
                {
                    if (string.IsNullOrEmpty(portA) == false || string.IsNullOrEmpty(portAB) == false)
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("\"배달특급\" 연동 되었습니다.", 5000);
                    }
                }
                else
                {
                    // When linking is disabled, the stop message is shown whether or not ports
                    // were configured.
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("\"배달특급\" 연동 중지 되었습니다.", 5000);
                }
            }
        }

        /// <summary>
        /// Prepares the serial port or ports used for special-delivery orders with the virtual
        /// serial port method in use, saves their names and restarts the order receiver. Each
        /// failed step shows a message and returns before later steps run.
        /// </summary>
        private void buttonDeliveryAppSpecialDeliveryPortInit_Click(object sender, EventArgs e)
        {
            try
            {
                int currentUseVirtualSerialPort = QUADARIO.CydeNia.App.Utils.CommonUtil.getUseVirtualSerialPort();
                string portA, portB;
                // Index 0 is the com0com method. Any other value takes the second method, so an
                // unexpected index also lands in the else branch.
                if (currentUseVirtualSerialPort == 0)
                {
                    #region [ com0com ]

                    //배달특급 암호화 키파일 설치
                    if (CheckPosReady2009SystemFile() == false)
                    {
                        // A failed system-file install doesn't block the setup: the user may
                        // choose to go on anyway.
                        if (MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "배달특급 연동에 필요한 시스템 파일 설치에 실패했습니다.\n계속 진행 하시겠습니까?") == DialogResult.No)
                        {
                            return;
                        }
                    }

                    // Version 6.1 is Windows 7 or Windows Server 2008 R2. Only there is the SHA-2
                    // code-signing update checked, and the setup can't go on without it.
                    if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1)
                    {
                        bool isInstalledSHA2 = CheckKB3033929.isInstalledSHA2();
                        if (isInstalledSHA2 == false)
                        {
                            //SHA-2 code signing support for Windows 7 and Windows Server 2008 R2 (KB3033929) 패치 체크
                            System.Windows.Forms.DialogResult dialogResult = MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "배달특급 주문 연동을 위해서는 Windows 업데이트가 필요합니다.\r\n제어판의 Windows Update를 실행하셔서 최신 윈도우 업데이트를 설치 후 다시 \"배달특급 연결\"을 선택하십시오.\r\n\r\n윈도우 업데이트 다운로드 웹페이지로 이동 하시겠습니까?");
                            if (dialogResult == DialogResult.Yes)
                            {
                                // The download page is chosen by the bitness of the operating
                                // system. The method returns whatever the user answers, so the
                                // update has to be installed before retrying.
                                string url = MELTETIX.ModooPos.App.common.WindowToolUtils.Is64BitOperatingSystem
                                    ? "https://www.microsoft.com/ko-kr/download/details.aspx?id=46148"
                                    : "https://www.microsoft.com/ko-kr/download/details.aspx?id=46078";

                                Process.Start(url);
                            }

                            return;
                        }
                    }

                    //시리얼 포트 관렌 장치 설치 체크
                    if (!io.com0com.Com0ComManager.isInstalledCom0Com())
                    {
                        if (MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "배달특급 주문연동에 필요한 장치를 찾을 수 없습니다.\r\n장치를 설치 하시겠습니까?") != DialogResult.Yes)
                        {
                            return;
                        }

                        // Installs com0com under the wait dialog. -100 means the installation
                        // files weren't found; any other negative code is shown with its number.
                        int resultInt = doWatingDialogJob(doSetupCom0Com, null, -1, "장치를 설치 중 입니다.\r\n잠시만 기다려 주십시오.");
                        if (resultInt < 0)
                        {
                            string error;
                            if (resultInt == -100)
                            {
                                error = "장치 설치 관련 파일을 찾을 수 없습니다.";
                            }
                            else
                            {
                                error = "장치를 설치 할 수 없습니다.(" + resultInt.ToString() + ")";
                            }

                            ToastsManager.toastsError(error, 10000);
                            return;
                        }
                    }

                    // The manager works on _com0ComSpecialDelivery and the physical-port setting,
                    // and "COM_S_DELI" is the name it is given for this pair.
                    Com0ComManager com0Com = new Com0ComManager(_com0ComSpecialDelivery, Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_USE_PHYSICAL_PORT, "COM_S_DELI");
                    if (_formMain != null)
                    {
                        // The delivery-app order receiver is closed before the pair is reset, so
                        // the reset isn't done while the receiver may still hold the ports.
                        _formMain.closeDeliveryAppOrderReceiver();
                    }

                    int result2 = doWatingDialogJob(doResetCom0Com, com0Com, 1, "잠시만 기다려 주십시오.");
                    if (result2 < 0)
                    {
                        string error;
                        // Reset codes: -30 and -20 are shown as failing to read device
                        // information, -10 as failing to configure the device, and any other
                        // negative code as failing to initialise.
                        if (result2 == -30 || result2 == -20)
                        {
                            error = "장치 정보를 가져올 수 없습니다.(" + result2.ToString() + ")";
                        }
                        else if (result2 == -10)
                        {
                            error = "장치를 설정할 수 없습니다.(" + result2.ToString() + ")";
                        }
                        else
                        {
                            error = "장치를 초기화 할 수 없습니다.(" + result2.ToString() + ")";
                        }

                        ToastsManager.toastsError(error, 10000);
                        return;
                    }

                    // The pair's names are read only after a successful reset. Pair A is passed in
                    // the IN position and pair B in the OUT position, matching the IN-then-OUT
                    // order used elsewhere for these settings.
                    portA = com0Com.getPairAPortName();
                    portB = com0Com.getPairBPortName();

                    updateDeliveryAppSpecialDeliveryInfomation(portA, portB);

                    saveDeliveryAppSpecialDeliveryPort(portA, portB);

                    #endregion
                }
                else
                {
                    #region [ FabulaTech ]

                    //시리얼 포트 관렌 장치 설치 체크
                    if (!QUADARIO.CydeNia.App.Utils.CommonUtil.isInstalledFabulaTechVirtualSerialPortControl())
                    {
                        if (MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "배달특급 주문연동에 필요한 장치를 찾을 수 없습니다.\r\n장치를 설치 하시겠습니까?") != DialogResult.Yes)
                        {
                            return;
                        }

                        // Same install-and-poll flow as the install button: a negative result is
                        // an error, and 10 means the driver wasn't detected within 90 seconds.
                        int resultInt = doWatingDialogJob(doSetupFabulaTech, null, -1, "장치를 설치 중 입니다.\r\n잠시만 기다려 주십시오.");
                        if (resultInt < 0)
                        {
                            string error;
                            if (resultInt == -10)
                            {
                                error = "Windows 7 이상 지원합니다.";
                            }
                            else
                            {
                                error = "장치를 설치 할 수 없습니다.(" + resultInt.ToString() + ")";
                            }

                            ToastsManager.toastsError(error, 10000);
                            return;
                        }

                        if (resultInt == 10)
                        {
                            ToastsManager.toastsWarning("장치 설치 프로그램이 완료되면 다시 시도하십시오.", 10000);
                            return;
                        }
                    }

                    _formMain.closeSpecialDeliveryOrderReceiver();

                    // An already stored IN port name is reused. Without one, the first unused port
                    // name is taken.
                    string specialDeliveryPortName = string.IsNullOrEmpty(Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_IN)
                        ? MELTETIX.ModooPos.App.common.DeviceUtils.getFirstNotUsePortName()
                        : Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_IN;

                    // In service sub-mode the port is created through VirtualSerialPortManager
                    // under the special-delivery order manager's name. Otherwise the main form
                    // creates it. Both paths use 9600 baud.
                    if (CommonUtil.isVirtualSerialPortSubService(Properties.Settings.Default.VIRTUAL_SERIAL_PORT_SUB))
                    {
                        NF.Daemon.VirtualSerialPort.CommandResponseCreate commandResponseCreate =
                            NF.Daemon.VirtualSerialPort.VirtualSerialPortManager
                                .create(QUADARIO.CydeNia.App.SpecialDelivery.SpecialDeliveryOrderManager.NAME, specialDeliveryPortName, 9600, true, true);
                        // Service mode fails on either a missing response or a negative result
                        // code, and the second case shows the service's own message.
                        if (commandResponseCreate == null)
                        {
                            ToastsManager.toastsError("\"배달특급\" 연동 포트를 설정 할 수 없습니다.", 10000);
                            return;
                        }

                        if (commandResponseCreate.result < 0)
                        {
                            ToastsManager.toastsError(
                                string.Format(
                                    "\"배달특급\" 연동 포트 설정 오류({0})\n{1}",
                                    commandResponseCreate.result,
                                    commandResponseCreate.message),
                                10000);
                            return;
                        }
                    }
                    else
                    {
                        int resultCreatePort =
                            _formMain.createFabulaTechPort(specialDeliveryPortName, 9600, true);

                        if (resultCreatePort < 0)
                        {
                            ToastsManager.toastsError(string.Format("\"배달특급\" 연동 포트를 설정 할 수 없습니다.{0}", resultCreatePort), 10000);
                            return;
                        }
                    }

                    // This method uses a single port, so its name is saved as both IN and OUT.
                    updateDeliveryAppSpecialDeliveryInfomation(specialDeliveryPortName, specialDeliveryPortName);

                    saveDeliveryAppSpecialDeliveryPort(specialDeliveryPortName, specialDeliveryPortName);
                    #endregion
                }

                // Both branches end by re-initialising the delivery-app order receiver through the
                // main form. Only when that succeeds is the link reported as done.
                if (_formMain == null)
                {
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsError("\"배달특급\" 연동 할 수 없습니다.", 10000);
                    return;
                }

                //배달특급 주문연동 사용여부 및 연결정보 적용
                int result = _formMain.initDeliveryAppOrderReceiver();
                if (result < 0)
                {
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsError("\"배달특급\" 연동 중 오류 발생 하였습니다.(" + result.ToString() + ")", 10000);
                    return;
                }

                MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("\"배달특급\" 연동 되었습니다.", 5000);
            }
            catch (Exception exception)
            {
                MELTETIX.ModooPos.App.common.ToastsManager.toastsError("\"배달특급\" 연동 중 오류 발생 하였습니다.(" + exception.Message + ")", 10000);
            }
        }

        private void checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint_CheckedChanged(object sender, EventArgs e)
        {
            // Saved only when different from the stored flag, so filling the box at load writes
            // nothing.
            bool useSpecialDeliveryOrderPaperPrint = checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint.Checked;

            if (useSpecialDeliveryOrderPaperPrint != Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_ORDER_PAPER_PRINT2)
            {
                saveDeliveryAppSpecialDeliveryOrderPaperPrint(useSpecialDeliveryOrderPaperPrint);
            }
        }

        /// <summary>
        /// Unlike the other boxes, this one saves on every change without comparing. Its Checked
        /// state also enables the printer selection button and its info label.
        /// </summary>
        private void checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint_CheckedChanged(object sender, EventArgs e)
        {
            buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Enabled = checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Checked;
            labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo.Enabled = checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Checked;

            saveDeliveryAppSpecialDeliveryOriginalOrderPaperPrint(checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Checked);
        }

        private void buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current print port and baud rate. It also receives the IN
            // and OUT port settings of every delivery app, special delivery included.
            using (FormSelectSerialPrinter form = new FormSelectSerialPrinter(
                Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_ORIGINAL_ORDER_PAPER_PRINT_PORT,
                Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE,
                new List<string>() { Properties.Settings.Default.DELIVERY_APP_BAEMIN_IN, Properties.Settings.Default.DELIVERY_APP_BAEMIN_OUT, Properties.Settings.Default.DELIVERY_APP_YOGIYO_IN, Properties.Settings.Default.DELIVERY_APP_YOGIYO_OUT, Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_IN, Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_OUT, Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_IN, Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_OUT, Properties.Settings.Default.DELIVERY_APP_DDANGYO_IN, Properties.Settings.Default.DELIVERY_APP_DDANGYO_OUT },
                null))
            {
                DialogResult dr = form.ShowDialog(this);
                // Only OK stores the chosen port and baud rate and refreshes the displayed print
                // information. Cancelling keeps the previous printer.
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    saveDeliveryAppSpecialDeliveryOriginalOrderPaperPrintPort(form.PortName, form.PortBaudRate);

                    updatelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo();
                }
            }
        }

        private void checkBoxDeliveryAppSpecialDeliveryNotificationSound_CheckedChanged(object sender, EventArgs e)
        {
            // The play button follows the checkbox on every call, including the load-time call
            // where nothing is saved.
            bool useSpecialDeliveryNotificationSound = checkBoxDeliveryAppSpecialDeliveryNotificationSound.Checked;

            if (useSpecialDeliveryNotificationSound != Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_NOTIFICATION_SOUND)
            {
                saveDeliveryAppSpecialDeliveryNotificationSound(useSpecialDeliveryNotificationSound);
            }

            buttonDeliveryAppSpecialDeliveryNotificationSoundPlay.Enabled = useSpecialDeliveryNotificationSound;
        }

        private void buttonDeliveryAppSpecialDeliveryNotificationSoundPlay_Click(object sender, EventArgs e)
        {
            // Plays the delivery order sound so the user can hear the alert being configured.
            sound.SoundManager.playSoundOrderDelivery(true);
        }

        private void checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort_CheckedChanged(object sender, EventArgs e)
        {
            bool useSpecialDeliveryUsePhysicalPort = checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort.Checked;

            // The stored physical-port flag is what the com0com branch of the port setup passes to
            // Com0ComManager, so a change takes effect the next time the ports are set up.
            if (useSpecialDeliveryUsePhysicalPort != Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_USE_PHYSICAL_PORT)
            {
                saveDeliveryAppSpecialDeliveryUsePhysicalPort(useSpecialDeliveryUsePhysicalPort);
            }
        }

        /// <summary>
        /// 고객화면 UI 초기화
        /// </summary>
        private void InitCustomerScreenUI()
        {
            // Only the paid version can change this option, but the box still shows the stored
            // value when it is disabled.
            checkBoxUseCustomerScreen.Enabled = CommonUtil.isPaidVersion();
            checkBoxUseCustomerScreen.Checked = Settings.Data.operation_management.use_customer_screen;
        }

        private void checkBoxUseCustomerScreen_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box from InitCustomerScreenUI raises this handler too. The comparison
            // keeps that pass from saving again.
            if (Settings.Data.operation_management.use_customer_screen != checkBoxUseCustomerScreen.Checked)
            {
                Settings.Data.operation_management.use_customer_screen = checkBoxUseCustomerScreen.Checked;

                saveSettings();
            }
        }

        /// <summary>
        /// 주문서버 UI 초기화
        /// </summary>
        private void InitOrderServerUI()
        {
            checkBoxUseOrderServer.Enabled = CommonUtil.isPaidVersion();
            // Reconnecting needs both the paid version and the order server being in use. On the
            // free version the button stays disabled whatever the setting says.
            buttonOrderServerReConnect.Enabled = CommonUtil.isPaidVersion() && Settings.Data.operation_management.use_order_server;

            checkBoxUseOrderServer.Checked = Settings.Data.operation_management.use_order_server;
            textBoxOrderServerIpAddress.Text = Settings.Data.operation_management.order_server;

            // The list is cleared first, so calling this initialiser again doesn't add the six
            // timeout entries twice.
            comboBoxOrderServerReconnectTimout.Items.Clear();
            comboBoxOrderServerReconnectTimout.Items.Add(new ItemDataInt(10, "10초"));
            comboBoxOrderServerReconnectTimout.Items.Add(new ItemDataInt(20, "20초"));
            comboBoxOrderServerReconnectTimout.Items.Add(new ItemDataInt(30, "30초"));
            comboBoxOrderServerReconnectTimout.Items.Add(new ItemDataInt(40, "40초"));
            comboBoxOrderServerReconnectTimout.Items.Add(new ItemDataInt(50, "50초"));
            comboBoxOrderServerReconnectTimout.Items.Add(new ItemDataInt(60, "60초"));

            // The item whose value equals the stored timeout is selected. A stored value outside
            // 10–60 in steps of 10, such as 15, leaves nothing selected.
            foreach (ItemDataInt item in comboBoxOrderServerReconnectTimout.Items)
            {
                if (item.Value == Settings.Data.operation_management.order_server_reconnect_timout)
                {
                    comboBoxOrderServerReconnectTimout.SelectedItem = item;
                }
            }
        }



        #endregion

    }
}
