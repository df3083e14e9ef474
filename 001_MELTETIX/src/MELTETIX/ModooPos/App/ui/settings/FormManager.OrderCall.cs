/*
 * Fills the order-call settings page from saved settings and live connection state, and sets up
 * the virtual serial port pair that delivery-app orders arrive on. InitOrderCall reads
 * Properties.Settings.Default, GlobalValue, Settings.Data and the main form (_formMain) and writes
 * only control state. Nearly every delivery-app section is gated by CommonUtil.isPaidVersion().
 * The port-auto click handler installs the Com0Com driver if needed, then resets a port pair,
 * saves the pair's names and restarts the order receiver on the main form, in that order.
 * CheckPosReady2009SystemFile makes sure two driver-cache files exist on one specific XP Embedded
 * configuration and downloads them if they are missing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Management;
using System.Net;
using System.ServiceProcess;
using Ionic.Zip;
using Microsoft.Win32;
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.appOrder;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.lgu;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.io.com0com;
using QUADARIO.CydeNia.App.Utils;
using MELTETIX.ModooPos.App.prvision;

namespace MELTETIX.ModooPos.App.ui.settings
{
    public partial class FormManager : System.Windows.Forms.Form, IMainFormChildFrm
    {
        /// <summary>
        /// Loads every order-call control from persisted values; it writes nothing back. _formMain
        /// may be null, and each live check guards against that, so the page still opens and shows
        /// "not connected" prompts.
        /// </summary>
        private void InitOrderCall()
        {
            // The null-conditional plus ?? gives an empty text box when ProfileData or the stored
            // value is null.
            tbPhoneID.Text = GlobalValue.ProfileData?.cid_kt_smart_id ?? string.Empty;
            tbPhonePW.Text = GlobalValue.ProfileData?.cid_kt_smart_pw ?? string.Empty;

            // Both CID sections start disabled so the switch below enables only the one that
            // matches the CID type. A type not listed in the switch leaves both sections off and
            // the KT controls in their designer state.
            labelInternetCIDTitle.Enabled = false;
            labelInternetCIDDescription.Enabled = false;
            panelInternetCID.Enabled = false;

            labelCIDTitle.Enabled = false;
            labelCIDDescription.Enabled = false;
            panelCID.Enabled = false;

            // Example: 0 enables the internet-CID section and disables the KT section. Any of -1,
            // 1, 2 or 3 enables the device-CID and KT sections instead.
            int callingSet = QUADARIO.CydeNia.App.Utils.CommonUtil.getCIDType();
            switch (callingSet)
            {
                case 0:
                    {
                        labelInternetCIDTitle.Enabled = true;
                        labelInternetCIDDescription.Enabled = true;
                        panelInternetCID.Enabled = true;

                        labelKTCallManagerTitle.Enabled = false;
                        labelKTCallManagerDescription.Enabled = false;
                        panelKTCallManager.Enabled = false;
                    }
                    break;
                case -1:
                case 1:
                case 2:
                case 3:
                    {
                        labelCIDTitle.Enabled = true;
                        labelCIDDescription.Enabled = true;
                        panelCID.Enabled = true;

                        labelKTCallManagerTitle.Enabled = true;
                        labelKTCallManagerDescription.Enabled = true;
                        panelKTCallManager.Enabled = true;
                        // On an OS with a major version below 6 the KT panel is disabled again
                        // right after being enabled, and its description is replaced with the
                        // unsupported message.
                        if (Environment.OSVersion.Version.Major < 6)
                        {
                            panelKTCallManager.Enabled = false;
                            labelKTCallManagerDescription.Text = "KT OPEN API는 Windows XP를 지원하지 않습니다.";
                        }
                    }
                    break;

            }

            string cid_port = MELTETIX.ModooPos.App.Properties.Settings.Default.CID_PORT;
            string cid_model = MELTETIX.ModooPos.App.Properties.Settings.Default.CID_MODEL;
            // All four conditions must pass before any device text is shown. A missing port, a
            // missing model, no main form or no live device connection all give the prompt text.
            if (string.IsNullOrEmpty(cid_port) == true || string.IsNullOrEmpty(cid_model) == true || _formMain == null || _formMain.isCIDDeviceConnected() == false)
            {
                labelCIDConnectInfo.Text = "CID 연결을 선택하십시오.";
            }
            else if ("sunpo".Equals(cid_model))
            {
                labelCIDConnectInfo.Text = string.Format("CID 장치({0})가 연결 되었습니다.", QUADARIO.CID.CIDManager.getDeviceDisplayName(cid_model));
            }
            else
            {
                labelCIDConnectInfo.Text = string.Format("CID 장치({0})가 {1}에 연결 되었습니다.", QUADARIO.CID.CIDManager.getDeviceDisplayName(cid_model), cid_port);
            }

            bool bKTCallManagerConnected = _formMain != null && _formMain.isConnectedKTCallManager();
            string sKTCallManagerAccount = null;
            // The account is decrypted with the login ID only when a value was saved. If nothing
            // was saved, the account stays null and the state label shows the prompt even while
            // the link is live.
            if (!string.IsNullOrEmpty(MELTETIX.ModooPos.App.Properties.Settings.Default.CID_KT_CALL_MANAGER))
            {
                sKTCallManagerAccount = LgUManager.decryptId(GlobalValue.LoginID, MELTETIX.ModooPos.App.Properties.Settings.Default.CID_KT_CALL_MANAGER);
            }
            // Connect and password-lookup follow the paid check, but the config button depends
            // only on the live connection.
            buttonKTCallManagerConnect.Enabled = CommonUtil.isPaidVersion();
            buttonKTCallManagerConfig.Enabled = bKTCallManagerConnected;
            buttonKTCallManagerFindPasswd.Enabled = CommonUtil.isPaidVersion();
            // Both a live connection and a non-empty decrypted account are needed. Example:
            // connected with account "abc" shows the quoted "abc" message; connected with no saved
            // account shows the prompt.
            labelKTCallManagerConnectState.Text = (bKTCallManagerConnected == true && string.IsNullOrEmpty(sKTCallManagerAccount) == false) ? "KT OPEN API가 \"" + sKTCallManagerAccount + "\"로 연결 되었습니다." : "KT OPEN API 연결을 선택 하십시오.";

            bool bLGUOpenApiConnected = _formMain != null && _formMain.isConnectedLGUOpenApi();
            string sLGUOpenApiAccount = null;
            if (!string.IsNullOrEmpty(MELTETIX.ModooPos.App.Properties.Settings.Default.CID_LGU_OPENAPI))
            {
                sLGUOpenApiAccount = LgUManager.decryptId(GlobalValue.LoginID, MELTETIX.ModooPos.App.Properties.Settings.Default.CID_LGU_OPENAPI);
            }
            // Uses the same rule as the KT label: a live link and a decoded account together.
            bool lgu_openapi_connected = bLGUOpenApiConnected && !string.IsNullOrEmpty(sLGUOpenApiAccount);
            buttonLGUOpenApiConnect.Enabled = CommonUtil.isPaidVersion();
            labelLGUOpenApiConnectState.Text = lgu_openapi_connected == true ? "LGU+ OpenAPI가 \"" + sLGUOpenApiAccount + "\"로 연결 되었습니다." : "LGU+ OpenAPI 연결을 선택 하십시오.";
            // Brings the LGU+ OpenAPI tab to the front only when that link is fully connected;
            // otherwise the tab control keeps its current tab.
            if (lgu_openapi_connected)
            {
                tabControlCidOpenApi.SelectedTab = tabPageLGUOpenApi;
            }

            checkBoxMoveToOrderWhenCall.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.USE_MOVE_TO_ORDER_WHEL_CALL;
            checkBoxMoveToOrderWhenCall.Enabled = CommonUtil.isPaidVersion();

            // Below OS major version 6 the virtual port controls are hidden outright. On a newer
            // OS without the paid version they stay visible but disabled.
            if (Environment.OSVersion.Version.Major < 6)
            {
                labelVirtualSerialPort.Visible = false;
                comboBoxVirtualSerialPort.Visible = false;
                labelVirtualSerialPortSub.Visible = false;
                comboBoxVirtualSerialPortSub.Visible = false;
            }
            else if (CommonUtil.isPaidVersion())
            {
                // Setting SelectedIndex to a value outside the combo's item range throws
                // ArgumentOutOfRangeException, so the stored values must fall within the items.
                int virtual_serial_port = CommonUtil.getUseVirtualSerialPort();
                comboBoxVirtualSerialPort.Enabled = true;
                comboBoxVirtualSerialPort.SelectedIndex = virtual_serial_port;
                comboBoxVirtualSerialPortSub.SelectedIndex = CommonUtil.getUseVirtualSerialPortSub();
                // The secondary port combo is enabled only when the main value is 1. Example: 1
                // enables it, while 0 or 2 leaves it disabled with its stored index still
                // selected.
                comboBoxVirtualSerialPortSub.Enabled = virtual_serial_port == 1;
            }
            else
            {
                comboBoxVirtualSerialPort.Enabled = false;
                comboBoxVirtualSerialPortSub.Enabled = false;
            }

            // Shows the unknown text when the module version string is null or empty.
            labelAppOrderAnalysisVersion.Text = string.Format("모듈 : {0}", string.IsNullOrEmpty(Program.gVersionModuleDeliveryAppOrderAnalysis) == true ? "알 수 없음" : Program.gVersionModuleDeliveryAppOrderAnalysis);
            // Each delivery-app block below follows one pattern. In the paid version it loads the
            // flags, enables the panel according to the use checkbox, refreshes the port text from
            // the saved IN/OUT pair and refreshes the original-order-print text. In the free
            // version it unchecks the flags, disables the panel, blanks the port text and hides
            // the guide.
            if (CommonUtil.isPaidVersion())
            {
                checkBoxDeliveryAppUseBaemin.Enabled = true;
                checkBoxDeliveryAppUseBaemin.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_USE_BAEMIN;
                checkBoxUseBaeminOrder.Checked = CommonUtil.getUseBaeminOrderProgram() == 1;
                checkBoxDeliveryAppBaeminOrderPaperPrint.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_BAEMIN_ORDER_PAPER_PRINT;
                checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT;
                checkBoxDeliveryAppBaeminNotificationSound.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_BAEMIN_NOTIFICATION_SOUND;
                checkBoxDeliveryAppBaeminUsePhysicalPort.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_BAEMIN_USE_PHYSICAL_PORT;
                checkBoxUseBaeminOrderDeliveryAgency.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_USE_BAEMIN_ORDER_DELIVERY_AGENCY;
                // The button and info label for original-order printing follow the saved print
                // flag, not the checkbox, so both sources agree only at load time.
                buttonDeliveryAppBaeminOriginalOrderPaperPrint.Enabled = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT;
                labelDeliveryAppBaeminOriginalOrderPaperPrintInfo.Enabled = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT;
                // This must come after the use checkbox is loaded, because the panel copies its
                // Checked value.
                panelDeliveryAppBaemin.Enabled = checkBoxDeliveryAppUseBaemin.Checked;
                // The saved IN/OUT port names fill the port-info label. These are the same names
                // that buttonDeliveryAppBaeminPortAuto_Click stores through
                // saveDeliveryAppBaeminPort.
                updateDeliveryAppBaeminInfomation(MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_BAEMIN_IN, MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_BAEMIN_OUT);
                updatelDeliveryAppBaeminOriginalOrderPaperPrintInfo();
            }
            else
            {
                checkBoxDeliveryAppUseBaemin.Enabled = false;
                checkBoxDeliveryAppUseBaemin.Checked = false;
                checkBoxUseBaeminOrder.Checked = false;
                checkBoxDeliveryAppBaeminOrderPaperPrint.Checked = false;
                checkBoxDeliveryAppBaeminNotificationSound.Checked = false;
                checkBoxDeliveryAppBaeminUsePhysicalPort.Checked = false;
                checkBoxUseBaeminOrderDeliveryAgency.Checked = false;
                panelDeliveryAppBaemin.Enabled = false;
                labelDeliveryAppBaeminPortInfo.Text = string.Empty;
                labelDeliveryAppBaeminConnectGuide.Text = string.Empty;
                labelDeliveryAppBaeminConnectGuide.Visible = false;
            }

            if (CommonUtil.isPaidVersion())
            {
                checkBoxDeliveryAppUseYogiyo.Enabled = true;
                checkBoxDeliveryAppUseYogiyo.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_USE_YOGIYO;
                checkBoxDeliveryAppYogiyoOrderPaperPrint.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORDER_PAPER_PRINT;
                checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORIGINAL_ORDER_PAPER_PRINT;
                checkBoxDeliveryAppYogiyoNotificationSound.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_YOGIYO_NOTIFICATION_SOUND;
                checkBoxDeliveryAppYogiyoUsePhysicalPort.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_YOGIYO_USE_PHYSICAL_PORT;
                buttonDeliveryAppYogiyoOriginalOrderPaperPrint.Enabled = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORIGINAL_ORDER_PAPER_PRINT;
                labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo.Enabled = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORIGINAL_ORDER_PAPER_PRINT;
                checkBoxDeliveryAppYogiyoOrderSMS.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_YOGIYO_SMS;
                panelDeliveryAppYogiyo.Enabled = checkBoxDeliveryAppUseYogiyo.Checked;
                updateDeliveryAppYogiyoInfomation(MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_YOGIYO_IN, MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_YOGIYO_OUT);
                updatelDeliveryAppYogiyoOriginalOrderPaperPrintInfo();
            }
            else
            {
                checkBoxDeliveryAppUseYogiyo.Enabled = false;
                checkBoxDeliveryAppUseYogiyo.Checked = false;
                checkBoxDeliveryAppYogiyoOrderPaperPrint.Checked = false;
                checkBoxDeliveryAppYogiyoNotificationSound.Checked = false;
                checkBoxDeliveryAppYogiyoUsePhysicalPort.Checked = false;
                panelDeliveryAppYogiyo.Enabled = false;
                labelDeliveryAppYogiyoPortInfo.Text = string.Empty;
                labelDeliveryAppYogiyoConnectGuide.Text = string.Empty;
                labelDeliveryAppYogiyoConnectGuide.Visible = false;
            }

            if (CommonUtil.isPaidVersion())
            {
                // A null or empty company list disables the button and the sound option. The loop
                // option also needs the saved sound flag, so it is enabled only when there are
                // companies and sound is on.
                List<AppOrderCompanyUser> companys = AppOrderCommon.getAppOrderCompanyWmpo();
                buttonAppOrderWmpo.Enabled = companys != null && companys.Count > 0;

                checkBoxDeliveryAppWmpoNotificationSound.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_WMPO_NOTIFICATION_SOUND;
                checkBoxDeliveryAppWmpoNotificationSound.Enabled = companys != null && companys.Count > 0;

                checkBoxDeliveryAppWmpoNotificationSoundLoop.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_WMPO_NOTIFICATION_SOUND_LOOP;
                checkBoxDeliveryAppWmpoNotificationSoundLoop.Enabled = companys != null && companys.Count > 0 && MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_WMPO_NOTIFICATION_SOUND;
            }
            else
            {
                buttonAppOrderWmpo.Enabled = false;
                checkBoxDeliveryAppWmpoNotificationSound.Checked = false;
                checkBoxDeliveryAppWmpoNotificationSound.Enabled = false;
                checkBoxDeliveryAppWmpoNotificationSoundLoop.Checked = false;
                checkBoxDeliveryAppWmpoNotificationSoundLoop.Enabled = false;
            }

            if (CommonUtil.isPaidVersion())
            {
                checkBoxDeliveryAppUseCoupangEats.Enabled = true;
                checkBoxDeliveryAppUseCoupangEats.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_USE_COUPANGEATS;
                checkBoxDeliveryAppCoupangEatsOrderPaperPrint.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_ORDER_PAPER_PRINT;
                checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_ORIGINAL_ORDER_PAPER_PRINT;
                checkBoxDeliveryAppCoupangEatsNotificationSound.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_NOTIFICATION_SOUND;
                checkBoxDeliveryAppCoupangEatsUsePhysicalPort.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_USE_PHYSICAL_PORT;
                buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.Enabled = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_ORIGINAL_ORDER_PAPER_PRINT;
                labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo.Enabled = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_ORIGINAL_ORDER_PAPER_PRINT;
                panelDeliveryAppCoupangEats.Enabled = checkBoxDeliveryAppUseCoupangEats.Checked;
                updateDeliveryAppCoupangEatsInfomation(MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_IN, MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_OUT);
                updatelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo();
            }
            else
            {
                checkBoxDeliveryAppUseCoupangEats.Enabled = false;
                checkBoxDeliveryAppUseCoupangEats.Checked = false;
                checkBoxDeliveryAppCoupangEatsOrderPaperPrint.Checked = false;
                checkBoxDeliveryAppCoupangEatsNotificationSound.Checked = false;
                checkBoxDeliveryAppCoupangEatsUsePhysicalPort.Checked = false;
                panelDeliveryAppCoupangEats.Enabled = false;
                labelDeliveryAppCoupangEatsPortInfo.Text = string.Empty;
                labelDeliveryAppCoupangEatsConnectGuide.Text = string.Empty;
                labelDeliveryAppCoupangEatsConnectGuide.Visible = false;
            }

            if (CommonUtil.isPaidVersion())
            {
                checkBoxDeliveryAppUseSpecialDelivery.Enabled = true;
                checkBoxDeliveryAppUseSpecialDelivery.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_USE_SPECIAL_DELIVERY;
                // This block reads the ORDER_PAPER_PRINT2 setting, unlike the other sections.
                checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_ORDER_PAPER_PRINT2;
                checkBoxDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_ORIGINAL_ORDER_PAPER_PRINT;
                checkBoxDeliveryAppSpecialDeliveryNotificationSound.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_NOTIFICATION_SOUND;
                checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_USE_PHYSICAL_PORT;
                buttonDeliveryAppSpecialDeliveryOriginalOrderPaperPrint.Enabled = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_ORIGINAL_ORDER_PAPER_PRINT;
                panelDeliveryAppSpecialDelivery.Enabled = checkBoxDeliveryAppUseSpecialDelivery.Checked;
                updateDeliveryAppSpecialDeliveryInfomation(MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_IN, MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_OUT);
                updatelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo();
            }
            else
            {
                checkBoxDeliveryAppUseSpecialDelivery.Enabled = false;
                checkBoxDeliveryAppUseSpecialDelivery.Checked = false;
                checkBoxDeliveryAppSpecialDeliveryOrderPaperPrint.Checked = false;
                checkBoxDeliveryAppSpecialDeliveryNotificationSound.Checked = false;
                checkBoxDeliveryAppSpecialDeliveryUsePhysicalPort.Checked = false;
                panelDeliveryAppSpecialDelivery.Enabled = false;
                labelDeliveryAppSpecialDeliveryPortInfo.Text = string.Empty;
                labelDeliveryAppSpecialDeliveryConnectGuide.Text = string.Empty;
                labelDeliveryAppSpecialDeliveryConnectGuide.Visible = false;
            }

            if (CommonUtil.isPaidVersion())
            {
                checkBoxDeliveryAppUseDdangyo.Enabled = true;
                checkBoxDeliveryAppUseDdangyo.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_USE_DDANGYO;
                checkBoxDeliveryAppDdangyoOrderPaperPrint.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORDER_PAPER_PRINT;
                checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORIGINAL_ORDER_PAPER_PRINT;
                checkBoxDeliveryAppDdangyoNotificationSound.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_DDANGYO_NOTIFICATION_SOUND;
                checkBoxDeliveryAppDdangyoUsePhysicalPort.Checked = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_DDANGYO_USE_PHYSICAL_PORT;
                buttonDeliveryAppDdangyoOriginalOrderPaperPrint.Enabled = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORIGINAL_ORDER_PAPER_PRINT;
                labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo.Enabled = MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORIGINAL_ORDER_PAPER_PRINT;
                panelDeliveryAppDdangyo.Enabled = checkBoxDeliveryAppUseDdangyo.Checked;
                updateDeliveryAppDdangyoInfomation(MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_DDANGYO_IN, MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_DDANGYO_OUT);
                updatelDeliveryAppDdangyoOriginalOrderPaperPrintInfo();
            }
            else
            {
                checkBoxDeliveryAppUseDdangyo.Enabled = false;
                checkBoxDeliveryAppUseDdangyo.Checked = false;
                checkBoxDeliveryAppDdangyoOrderPaperPrint.Checked = false;
                checkBoxDeliveryAppDdangyoNotificationSound.Checked = false;
                checkBoxDeliveryAppDdangyoUsePhysicalPort.Checked = false;
                panelDeliveryAppDdangyo.Enabled = false;
                labelDeliveryAppDdangyoPortInfo.Text = string.Empty;
                labelDeliveryAppDdangyoConnectGuide.Text = string.Empty;
                labelDeliveryAppDdangyoConnectGuide.Visible = false;
            }

            // The laboratory button is hidden, not just disabled, in the free version.
            buttonLaboratory.Visible = CommonUtil.isPaidVersion();
            buttonOrderSheetProcessSetting.Enabled = CommonUtil.isPaidVersion();

            // The panel follows the GlobalValue interwork flag, while the checkbox and its
            // dependent option follow Settings.Data.MateConnect.use.
            panelMateConnect.Enabled = GlobalValue.UseMateConnectInterwork;
            checkBoxMateConnectUse.Checked = Settings.Data.MateConnect.use;
            checkBoxMateConnectAlwaysRequestOrderInfo.Enabled = Settings.Data.MateConnect.use;
            // The whole delivery-app tab control is disabled whenever GlobalValue.UseMateConnect
            // is true.
            tabControlDeliveryApp.Enabled = GlobalValue.UseMateConnect == false;

            // The sound option is enabled by the use checkbox's Checked value. The loop option and
            // the run button then copy Enabled values rather than Checked ones.
            panelDeliveryAppBmagent.Enabled = GlobalValue.UseBmagentInterwork;
            checkBoxDeliveryAppUseBmagent.Checked = Settings.UseBmagent;
            checkBoxDeliveryAppBmagentNotificationSound.Enabled = checkBoxDeliveryAppUseBmagent.Checked;
            checkBoxDeliveryAppBmagentNotificationSound.Checked = Settings.UseBmagentSound;
            checkBoxDeliveryAppBmagentNotificationSoundLoop.Enabled = checkBoxDeliveryAppBmagentNotificationSound.Enabled;
            checkBoxDeliveryAppBmagentNotificationSoundLoop.Checked = Settings.UseBmagentSoundLoop;
            buttonBmagentRun.Enabled = checkBoxDeliveryAppUseBmagent.Enabled;
        }

        /// <summary>
        /// Sets up the port pair for this delivery app in a fixed order: install the driver if
        /// absent, close the receiver, reset the pair, show and save its port names, then start the
        /// receiver again. Any failure shows a toast and stops. Exceptions are caught and shown as
        /// a toast, never rethrown.
        /// </summary>
        private void buttonDeliveryAppBaeminPortAuto_Click(object sender, EventArgs e)
        {
            try
            {
                // The driver is installed only after the user confirms. Answering anything but Yes
                // returns with nothing changed.
                if (Com0ComManager.isInstalledCom0Com() == false)
                {
                    if( System.Windows.Forms.DialogResult.Yes != MessageBox.AskYesNo( this, "배달의 민족 주문연동에 필요한 장치를 찾을 수 없습니다.\r\n장치를 설치 하시겠습니까?" ) )
                    {
                        return;
                    }

                    // A negative result means the install failed. -100 gets its own missing-files
                    // message, and any other negative code is shown in parentheses.
                    int result = doWatingDialogJob(doSetupCom0Com, null, -1, "장치를 설치 중 입니다.\r\n잠시만 기다려 주십시오.");
                    if (result < 0)
                    {
                        string message;
                        if (result == -100)
                        {
                            message = "장치 설치 관련 파일을 찾을 수 없습니다.";
                        }
                        else
                        {
                            message = "장치를 설치 할 수 없습니다.(" + result.ToString() + ")";
                        }
                        ToastsManager.toastsError(message, 10000);
                        return;
                    }
                }

                // The pair is built from the _com0ComBaemin field, the saved physical-port flag
                // and the "COM_BAEMIN" name.
                Com0ComManager com0comBaemin = new Com0ComManager(_com0ComBaemin, MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_BAEMIN_USE_PHYSICAL_PORT, "COM_BAEMIN");
                if (_formMain != null)
                {
                    // The receiver is closed before the pair is reset and is started again only
                    // after the new port names have been saved.
                    _formMain.closeDeliveryAppOrderReceiver();
                }

                // Reset results map to messages: -10 is a setup error, -20 or -30 means the device
                // info could not be read, and any other negative code is an initialise error.
                int initResult = doWatingDialogJob(doResetCom0Com, com0comBaemin, -1, "잠시만 기다려 주십시오.");
                if (initResult < 0)
                {
                    string message;
                    if (initResult == -10)
                    {
                        message = "장치를 설정할 수 없습니다.(" + initResult.ToString() + ")";
                    }
                    else if (initResult == -20 || initResult == -30)
                    {
                        message = "장치 정보를 가져올 수 없습니다.(" + initResult.ToString() + ")";
                    }
                    else
                    {
                        message = "장치를 초기화 할 수 없습니다.(" + initResult.ToString() + ")";
                    }
                    ToastsManager.toastsError(message, 10000);
                    return;
                }

                // Pair A is treated as the IN port and pair B as the OUT port. Both are shown and
                // then persisted, so InitOrderCall will show them next time.
                string port_baemin_in = com0comBaemin.getPairAPortName();
                string port_baemin_out = com0comBaemin.getPairBPortName();
                updateDeliveryAppBaeminInfomation(port_baemin_in, port_baemin_out);
                saveDeliveryAppBaeminPort(port_baemin_in, port_baemin_out);

                // With no main form the ports stay saved, but the receiver cannot be started, so
                // the method stops with an error toast.
                if (_formMain == null)
                {
                    ToastsManager.toastsError("배달의 민족 주문 연결 기능을 설정 할 수 없습니다.", 10000);
                    return;
                }

                // A negative return from initDeliveryAppOrderReceiver is shown with its code; zero
                // or more counts as started.
                int serviceResult = _formMain.initDeliveryAppOrderReceiver();
                if (serviceResult < 0)
                {
                    ToastsManager.toastsError("배달의 민족 주문 연결 시작 중 오류 발생 하였습니다.(" + serviceResult.ToString() + ")", 10000);
                    return;
                }
                else
                {
                    ToastsManager.toastsInformation("배달의 민족 주문 연동이 시작 되었습니다.", 5000);
                }
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("장치를 설정할 수 없습니다.(" + ex.Message + ")", 10000);
            }

            // Runs only when the try block falls through or the catch handles an exception. The
            // returns inside the try exit before it.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Returns true when nothing is needed or the files were put in place. It returns false
        /// when a registry value cannot be read or the download or extraction throws. Only Windows
        /// 5.1 with "EmbeddedNT" in ProductSuite, a matching CSDVersion and a driver cache missing
        /// either file reaches the download.
        /// </summary>
        private bool CheckPosReady2009SystemFile()
        {
            if (System.Environment.OSVersion.Version.Major != 5 || System.Environment.OSVersion.Version.Minor != 1)
            {
                return true;    // Windows XP(5.1) 가 아니면 패스..
            }

            // The multi-string registry value comes back as string[]. A missing key or value gives
            // null, which counts as a failed check rather than a pass.
            string[] productSuite = (string[])Registry.GetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Control\\ProductOptions", "ProductSuite", null);
            if (productSuite == null)
            {
                return false;    //배민 연동 에러 시스템 파일 있나? 체크 실패
            }
            bool isEmbededNT = false;
            // An exact, case-sensitive match on one entry is enough.
            foreach (var item in productSuite)
            {
                if (item == "EmbeddedNT")
                {
                    isEmbededNT = true;
                    break;
                }
            }
            if (isEmbededNT == false)
            {
                return true;    // EmbeddedNt 가 아니면 패스..
            }

            object argCSDVersion = Registry.GetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Control\\Windows", "CSDVersion", null);
            if (argCSDVersion == null)
            {
                return false;    //배민 연동 에러 시스템 파일 있나? 체크 실패
            }

            // The DWORD comes back as an object and is parsed through its string form. This
            // conversion sits outside the try block below.
            uint CSDVersion = Convert.ToUInt32(argCSDVersion.ToString());
            if (CSDVersion != 768)
            {
                return true;    // Windows XP EmbeddedNT, servicePack3(768) 가 아니면 패스..
            }

            string driverCacheI386 = System.IO.Path.Combine(Environment.GetEnvironmentVariable("windir"), @"Driver Cache\i386");
            // Both files must be present to skip the download. If only one exists, the download
            // still runs, and the later moves copy just the missing one.
            if (System.IO.File.Exists(System.IO.Path.Combine(driverCacheI386, "sp3.cab")) &&
                System.IO.File.Exists(System.IO.Path.Combine(driverCacheI386, "serenum.sys")))
            {
                return true;    // 배민 연동 에러 시스템 파일이 있으면 Pass 한다.
            }

            // 설치가 필요 하다.. 
            try
            {
                // The wait cursor is restored in the finally block on every path out of this try.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                PathUtils.CreateCBTempFolder();
                string cbTempFolder = PathUtils.GetCBTempFolder();

                string zipFile = System.IO.Path.Combine(cbTempFolder, "posready2009.zip");
                string sp3cabFile = System.IO.Path.Combine(cbTempFolder, "sp3.cab");
                string serenumsysFile = System.IO.Path.Combine(cbTempFolder, "serenum.sys");

                // Leftover copies from an earlier run are deleted first, so the download and
                // ExtractAll do not meet existing files.
                if (System.IO.File.Exists(zipFile) == true)
                {
                    System.IO.File.Delete(zipFile);
                }
                if (System.IO.File.Exists(sp3cabFile) == true)
                {
                    System.IO.File.Delete(sp3cabFile);
                }
                if (System.IO.File.Exists(serenumsysFile) == true)
                {
                    System.IO.File.Delete(serenumsysFile);
                }

                using (WebClient client = new WebClient())
                {
                    Uri downloadUri = new Uri(ProvisionManager.Provision.download);
                    // Because the relative path starts with "/", it replaces the whole path of the
                    // provisioned download base. A base whose path is "/a/b/" still resolves to
                    // "/legacy/posready2009.zip" on the same host.
                    string requestUriStringPosreadyDownload = new Uri(downloadUri, "/legacy/posready2009.zip").AbsoluteUri;
                    client.DownloadFile(requestUriStringPosreadyDownload, zipFile);
                }

                using (ZipFile zip = new ZipFile(zipFile))
                {
                    zip.ExtractAll(cbTempFolder);
                }

                // File.Move throws when the target exists, so each file is moved only if the
                // driver cache still lacks it. Otherwise the extracted copy is deleted.
                if (System.IO.File.Exists(System.IO.Path.Combine(driverCacheI386, "sp3.cab")) == false)
                {
                    System.IO.File.Move(sp3cabFile, System.IO.Path.Combine(driverCacheI386, "sp3.cab"));
                }
                else
                {
                    System.IO.File.Delete(sp3cabFile);
                }

                if (System.IO.File.Exists(System.IO.Path.Combine(driverCacheI386, "serenum.sys")) == false)
                {
                    System.IO.File.Move(serenumsysFile, System.IO.Path.Combine(driverCacheI386, "serenum.sys"));
                }
                else
                {
                    System.IO.File.Delete(serenumsysFile);
                }

                // The archive is removed once both files are handled; on success the temp folder
                // keeps none of the three files.
                if (System.IO.File.Exists(zipFile) == true)
                {
                    System.IO.File.Delete(zipFile);
                }

            }
            catch (Exception eDownloadPosReady)
            {
                MessageBox.Inform(this, "배달의 민족 연동에 필요한 시스템 파일을 다운 로드 받을 수 없습니다.\n인터넷 연결을 확인 해 주세요.");
                return false;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            return true;
        }
    }
}
