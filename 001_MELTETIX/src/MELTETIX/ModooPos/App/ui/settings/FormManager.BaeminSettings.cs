/*
 * Handles the delivery-app part of the settings form: linking the Baemin and Yogiyo order feeds to
 * serial ports, and their checkboxes for enabling, printing, notification sounds and the Bmagent
 * program. A port-setup click either builds a Com0Com port pair or creates one virtual port,
 * stores the port names, and then reopens the order receivers through _formMain. Checkbox handlers
 * compare the new state with the stored one before saving, so a checkbox set to the value already
 * stored does nothing. Most settings go to Properties Settings.Default through the save helpers.
 * The Bmagent options go to common.Settings.Data and are written with common.Settings.save.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.Properties;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.io.com0com;
using MELTETIX.ModooPos.App.ui.popup.print;
using MELTETIX.Library;
using MELTETIX.ModooPos.App.ui.popup;
using NF.Daemon.VirtualSerialPort;
using QUADARIO.CydeNia.App.Utils;
using MELTETIX.ModooPos.App.sound;

namespace MELTETIX.ModooPos.App.ui.settings
{
    using common = MELTETIX.ModooPos.App.common;
    using Settings = MELTETIX.ModooPos.App.Properties.Settings;

    public partial class FormManager : Form, IMainFormChildFrm
    {
        /// <summary>
        /// Runs the whole Baemin port setup from one click, choosing the path from
        /// getUseVirtualSerialPort. When it returns 0 the handler builds a Com0Com pair; any other
        /// value creates a single virtual port. Every failure shows a toast or a question and
        /// returns early, so receivers are only reopened when each step before succeeded.
        /// </summary>
        private void buttonDeliveryAppBaeminPortInit_Click(object sender, EventArgs e)
        {
            // An exception anywhere in the handler is caught and ends the click with no toast.
            try
            {
                int nUse = CommonUtil.getUseVirtualSerialPort();
                if (nUse == 0)
                {
                    // A failed system-file check does not stop setup by itself; only a No answer
                    // ends it here.
                    if (!CheckPosReady2009SystemFile())
                    {
                        if (MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "배달의 민족 연동에 필요한 시스템 파일 설치에 실패했습니다.\n계속 진행 하시겠습니까?") == System.Windows.Forms.DialogResult.No)
                            return;
                    }

                    // Only Windows version 6.1 gets the isInstalledSHA2 check; other versions skip
                    // straight to the Com0Com check.
                    if (System.Environment.OSVersion.Version.Major == 6 && System.Environment.OSVersion.Version.Minor == 1)
                    {
                        bool bSHA2 = ModooPos.App.common.CheckKB3033929.isInstalledSHA2();

                        // Without the update the handler always returns, whether or not the user
                        // opens the download page.
                        if (!bSHA2)
                        {
                            DialogResult result = MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "배달의 민족 주문 연동을 위해서는 Windows 업데이트가 필요합니다.\r\n제어판의 Windows Update를 실행하셔서 최신 윈도우 업데이트를 설치 후 다시 \"배달의 민족 연결\"을 선택하십시오.\r\n\r\n윈도우 업데이트 다운로드 웹페이지로 이동 하시겠습니까?");
                            if (result == DialogResult.Yes)
                            {
                                // The download page is chosen by whether the operating system is
                                // 64-bit.
                                string filePath = common.WindowToolUtils.Is64BitOperatingSystem
                                    ? "https://www.microsoft.com/ko-kr/download/details.aspx?id=46148"
                                    : "https://www.microsoft.com/ko-kr/download/details.aspx?id=46078";

                                Process.Start(filePath);
                            }
                            return;
                        }
                    }

                    // Installs Com0Com only after the user agrees; declining ends setup with
                    // nothing changed.
                    if (false == Com0ComManager.isInstalledCom0Com())
                    {
                        if (MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "배달의 민족 주문연동에 필요한 장치를 찾을 수 없습니다.\r\n장치를 설치 하시겠습니까?") != DialogResult.Yes)
                            return;

                        // doSetupCom0Com runs behind a waiting dialog, and its int result is
                        // checked for failure below.
                        int nResultInitCom0Com = doWatingDialogJob(doSetupCom0Com, null, -1, "장치를 설치 중 입니다.\r\n잠시만 기다려 주십시오.");
                        if (nResultInitCom0Com < 0)
                        {
                            string strMessage;
                            // A result of -100 means the install files were not found; any other
                            // negative value is shown as a generic install failure with its code,
                            // for example "(-5)".
                            if (nResultInitCom0Com == -100)
                                strMessage = "장치 설치 관련 파일을 찾을 수 없습니다.";
                            else
                                strMessage = "장치를 설치 할 수 없습니다.(" + nResultInitCom0Com.ToString() + ")";
                            ToastsManager.toastsError(strMessage, 10000);
                            return;
                        }
                    }

                    // The manager is built from _com0ComBaemin, the stored physical-port flag and
                    // the name "COM_BAEMIN", and doResetCom0Com works on this instance.
                    Com0ComManager m_Com0ComMgr = new Com0ComManager(_com0ComBaemin, Settings.Default.DELIVERY_APP_BAEMIN_USE_PHYSICAL_PORT, "COM_BAEMIN");

                    // All delivery-app receivers are closed before the reset runs.
                    // initDeliveryAppOrderReceiver reopens them at the end of the handler.
                    if (_formMain != null)
                        _formMain.closeDeliveryAppOrderReceiver();

                    int nResultInit = doWatingDialogJob(doResetCom0Com, m_Com0ComMgr, 1, "잠시만 기다려 주십시오.");
                    if (nResultInit < 0)
                    {
                        string strMessage;
                        // Error codes map to messages: -30 and -20 report that device information
                        // could not be read, -10 that the device could not be configured, and any
                        // other negative code a general init failure.
                        if (nResultInit == -30 || nResultInit == -20)
                            strMessage = "장치 정보를 가져올 수 없습니다.(" + nResultInit.ToString() + ")";
                        else if (nResultInit == -10)
                            strMessage = "장치를 설정할 수 없습니다.(" + nResultInit.ToString() + ")";
                        else
                            strMessage = "장치를 초기화 할 수 없습니다.(" + nResultInit.ToString() + ")";
                        ToastsManager.toastsError(strMessage, 10000);
                        return;
                    }

                    // After a good reset the manager reports its two pair ends. Pair A takes the
                    // place of the IN port and pair B the place of the OUT port, in the order the
                    // checkbox handler passes the IN and OUT settings.
                    string strComName1 = m_Com0ComMgr.getPairAPortName();
                    string strComName2 = m_Com0ComMgr.getPairBPortName();

                    updateDeliveryAppBaeminInfomation(strComName1, strComName2);
                    saveDeliveryAppBaeminPort(strComName1, strComName2);
                }
                else
                {
                    // In this branch the FabulaTech control is installed on demand.
                    if (!CommonUtil.isInstalledFabulaTechVirtualSerialPortControl())
                    {
                        if (MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "배달의 민족 주문연동에 필요한 장치를 찾을 수 없습니다.\r\n장치를 설치 하시겠습니까?") != DialogResult.Yes)
                            return;

                        int nResultInit = doWatingDialogJob(doSetupFabulaTech, null, -1, "장치를 설치 중 입니다.\r\n잠시만 기다려 주십시오.");
                        if (nResultInit < 0)
                        {
                            string strMessage;
                            // Code -10 reports that the OS is too old, and other negatives show
                            // the code. A result of exactly 10 is not a failure: the installer is
                            // still running, so the user is asked to retry when it finishes.
                            if (nResultInit == -10)
                                strMessage = "Windows 7 이상 지원합니다.";
                            else
                                strMessage = "장치를 설치 할 수 없습니다.(" + nResultInit.ToString() + ")";
                            ToastsManager.toastsError(strMessage, 10000);
                            return;
                        }
                        else if (nResultInit == 10)
                        {
                            ToastsManager.toastsWarning("장치 설치 프로그램이 완료되면 다시 시도하십시오.", 10000);
                            return;
                        }
                    }

                    // Only the Baemin receiver is closed here. The Com0Com branch closes all
                    // delivery-app receivers instead.
                    _formMain.closeBaeminOrderReceiver();

                    // An already-stored IN port is reused. For example, a stored "COM5" stays
                    // "COM5", while an empty setting takes the first free port from
                    // getFirstNotUsePortName.
                    string strPortName = string.IsNullOrEmpty(Settings.Default.DELIVERY_APP_BAEMIN_IN) ?
                                             MELTETIX.ModooPos.App.common.DeviceUtils.getFirstNotUsePortName() :
                                             Settings.Default.DELIVERY_APP_BAEMIN_IN;

                    // The sub-service check decides which API creates the port. Both the
                    // sub-service and the FabulaTech path use 9600 baud.
                    if (CommonUtil.isVirtualSerialPortSubService(Settings.Default.VIRTUAL_SERIAL_PORT_SUB))
                    {
                        CommandResponseCreate result = VirtualSerialPortManager.create(MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.BaeminOrderManager.NAME, strPortName, 9600, true, true);
                        // A null response and a negative result are separate cases. Only the
                        // negative one carries a code and a message to show.
                        if (result == null)
                        {
                            ToastsManager.toastsError("\"배달의 민족\" 연동 포트를 설정 할 수 없습니다.", 10000);
                            return;
                        }
                        else if (result.result < 0)
                        {
                            ToastsManager.toastsError(string.Format("\"배달의 민족\" 연동 포트 설정 오류({0})\n{1}", result.result, result.message), 10000);
                            return;
                        }
                    }
                    else
                    {
                        int result = _formMain.createFabulaTechPort(strPortName, 9600, true);
                        if (result < 0)
                        {
                            ToastsManager.toastsError(string.Format("\"배달의 민족\" 연동 포트를 설정 할 수 없습니다.{0}", result), 10000);
                            return;
                        }
                    }

                    // A single virtual port serves both directions, so IN and OUT are displayed
                    // and stored as the same name.
                    updateDeliveryAppBaeminInfomation(strPortName, strPortName);
                    saveDeliveryAppBaeminPort(strPortName, strPortName);
                }
                // Both branches reach here. In the Com0Com branch _formMain may be null, and then
                // the port names are already saved but no receiver is started.
                if (_formMain == null)
                {
                    ToastsManager.toastsError("\"배달의 민족\" 연동 할 수 없습니다.", 10000);
                    return;
                }

                // Reopens the delivery-app receivers with the newly saved ports; a negative result
                // is shown with its code.
                int nResultDeli = _formMain.initDeliveryAppOrderReceiver();
                if (nResultDeli < 0)
                {
                    ToastsManager.toastsError("\"배달의 민족\" 연동 중 오류 발생 하였습니다.(" + nResultDeli.ToString() + ")", 10000);
                    return;
                }
                ToastsManager.toastsInformation("\"배달의 민족\" 연동 되었습니다.", 5000);
            }
            catch (Exception) { }
        }

        
        /// <summary>
        /// Saves the Baemin enable flag, then restarts the Baemin receiver so it follows the new
        /// state.
        /// </summary>
        private void checkBoxDeliveryAppUseBaemin_CheckedChanged(object sender, EventArgs e)
        {
            bool bUse = checkBoxDeliveryAppUseBaemin.Checked;
            // An unchanged value is ignored, so setting the checkbox from stored settings does not
            // save or restart anything.
            if (bUse != Settings.Default.DELIVERY_APP_USE_BAEMIN)
            {
                // The setting is saved before the _formMain check, so the choice is kept even when
                // the receiver cannot be restarted.
                saveDeliveryAppBaeminUse(bUse);
                if (_formMain == null)
                {
                    ToastsManager.toastsError("\"배달의 민족\" 연동 할 수 없습니다.", 10000);
                    return;
                }
                // The Baemin panel is enabled only while the feature is on. Its port and print
                // info labels are refreshed from the stored settings.
                panelDeliveryAppBaemin.Enabled = bUse;
                updateDeliveryAppBaeminInfomation(Settings.Default.DELIVERY_APP_BAEMIN_IN, Settings.Default.DELIVERY_APP_BAEMIN_OUT);
                updatelDeliveryAppBaeminOriginalOrderPaperPrintInfo();

                string strOutPort = Settings.Default.DELIVERY_APP_BAEMIN_OUT;
                string strInPort = Settings.Default.DELIVERY_APP_BAEMIN_IN;
                // initBaeminOrderReceiver is called for both on and off. A result of -1 returns
                // quietly, while -2 or lower shows an error with the code, for example "(-2)".
                int nResult = _formMain.initBaeminOrderReceiver();
                if (nResult < 0)
                {
                    if (nResult < -1)
                        ToastsManager.toastsError("\"배달의 민족\" 연동 중 오류 발생 하였습니다.(" + nResult.ToString() + ")", 10000);
                    return;
                }

                if (bUse)
                {
                    // When enabled, the linked toast appears only if at least one of the IN or OUT
                    // ports is stored.
                    if (!string.IsNullOrEmpty(strOutPort) || !string.IsNullOrEmpty(strInPort))
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("\"배달의 민족\" 연동 되었습니다.", 5000);
                }
                else
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("\"배달의 민족\" 연동 중지 되었습니다.", 5000);
            }
        }

        /// <summary>
        /// Maps the checkbox to 1 or 0 and stores the matching name from getBaeminOrderName, only
        /// when it differs from getUseBaeminOrderProgram.
        /// </summary>
        private void checkBoxUseBaeminOrder_CheckedChanged(object sender, EventArgs e)
        {
            int nUser = checkBoxUseBaeminOrder.Checked ? 1 : 0;
            if (nUser != CommonUtil.getUseBaeminOrderProgram())
            {
                Settings.Default.BAEMIN_ORDER_PROGRAM = CommonUtil.getBaeminOrderName(nUser);
                savePropertiesSettings();
            }
        }

        /// <summary>
        /// Saves the delivery-agency flag only when it changes.
        /// </summary>
        private void checkBoxUseBaeminOrderDeliveryAgency_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxUseBaeminOrderDeliveryAgency.Checked != Settings.Default.DELIVERY_APP_USE_BAEMIN_ORDER_DELIVERY_AGENCY)
            {
                Settings.Default.DELIVERY_APP_USE_BAEMIN_ORDER_DELIVERY_AGENCY = checkBoxUseBaeminOrderDeliveryAgency.Checked;
                savePropertiesSettings();
            }
        }

        /// <summary>
        /// Saves the print flag only when it differs from the stored value.
        /// </summary>
        private void checkBoxDeliveryAppBaeminOrderPaperPrint_CheckedChanged(object sender, EventArgs e)
        {
            bool bPrint = checkBoxDeliveryAppBaeminOrderPaperPrint.Checked;
            if (bPrint != Settings.Default.DELIVERY_APP_BAEMIN_ORDER_PAPER_PRINT)
                saveDeliveryAppBaeminOrderPaperPrint(bPrint);
        }

        /// <summary>
        /// Unlike the other handlers, this one saves on every change without comparing to the
        /// stored value. It also enables the printer button and its info label to match the
        /// checkbox.
        /// </summary>
        private void checkBoxDeliveryAppBaeminOriginalOrderPaperPrint_CheckedChanged(object sender, EventArgs e)
        {
            buttonDeliveryAppBaeminOriginalOrderPaperPrint.Enabled = checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.Checked;
            labelDeliveryAppBaeminOriginalOrderPaperPrintInfo.Enabled = checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.Checked;
            saveDeliveryAppBaeminOriginalOrderPaperPrint(checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.Checked);
        }

        private void buttonDeliveryAppBaeminOriginalOrderPaperPrint_Click(object sender, EventArgs e)
        {
            // The dialog opens on the stored original-print port and baud rate. The list holds all
            // ten delivery-app IN and OUT port settings, any of which may be empty.
            using (FormSelectSerialPrinter frm = new FormSelectSerialPrinter(Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT_PORT, Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE, new List<string>()
            { Settings.Default.DELIVERY_APP_BAEMIN_IN, Settings.Default.DELIVERY_APP_BAEMIN_OUT, Settings.Default.DELIVERY_APP_YOGIYO_IN, Settings.Default.DELIVERY_APP_YOGIYO_OUT,
              Settings.Default.DELIVERY_APP_COUPANGEATS_IN, Settings.Default.DELIVERY_APP_COUPANGEATS_OUT, Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_IN, Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_OUT, 
              Settings.Default.DELIVERY_APP_DDANGYO_IN, Settings.Default.DELIVERY_APP_DDANGYO_OUT}))
            {
                DialogResult result = frm.ShowDialog(this);
                // The port and baud rate are stored, and the label refreshed, only when the dialog
                // returns OK. Cancel leaves both unchanged.
                if (result == DialogResult.OK)
                {
                    saveDeliveryAppBaeminOriginalOrderPaperPrintPort(frm.PortName, frm.PortBaudRate);
                    updatelDeliveryAppBaeminOriginalOrderPaperPrintInfo();
                }
            }
        }

        /// <summary>
        /// The play button follows the checkbox even when the stored value is unchanged, so it
        /// stays in step after the form loads.
        /// </summary>
        private void checkBoxDeliveryAppBaeminNotificationSound_CheckedChanged(object sender, EventArgs e)
        {
            bool bUse = checkBoxDeliveryAppBaeminNotificationSound.Checked;
            if (bUse != Settings.Default.DELIVERY_APP_BAEMIN_NOTIFICATION_SOUND)
                saveDeliveryAppBaeminNotificationSound(bUse);
            buttonDeliveryAppBaeminNotificationSoundPlay.Enabled = bUse;
        }

        private void buttonDeliveryAppBaeminNotificationSoundPlay_Click(object sender, EventArgs e)
        {
            // Plays the delivery-order sound once as a preview.
            SoundManager.playSoundOrderDelivery(true);
        }

        /// <summary>
        /// Stores the physical-port flag. The Com0ComManager created at the next port setup reads
        /// it.
        /// </summary>
        private void checkBoxDeliveryAppBaeminUsePhysicalPort_CheckedChanged(object sender, EventArgs e)
        {
            bool bUse = checkBoxDeliveryAppBaeminUsePhysicalPort.Checked;
            if (bUse != Settings.Default.DELIVERY_APP_BAEMIN_USE_PHYSICAL_PORT)
                saveDeliveryAppBaeminUsePhysicalPort(bUse);
        }

        /// <summary>
        /// Opens one of two help pages, chosen by whether the OS major version is above 5. If the
        /// browser cannot start, the exception is ignored.
        /// </summary>
        private void buttonGotoBaeminHelp_Click(object sender, EventArgs e)
        {
            try
            {
                string strUrl = Environment.OSVersion.Version.Major > 5 ? "http://blog.example/guide-1" : "http://blog.example/guide-2";
                Process.Start(strUrl);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Bmagent options live in common.Settings.Data, not Properties Settings, and each change
        /// is written at once with save(false, "").
        /// </summary>
        private void checkBoxDeliveryAppUseBmagent_CheckedChanged(object sender, EventArgs e)
        {
            if (common.Settings.Data.Bmagent.use != checkBoxDeliveryAppUseBmagent.Checked)
            {
                common.Settings.Data.Bmagent.use = checkBoxDeliveryAppUseBmagent.Checked;
                MELTETIX.ModooPos.App.common.Settings.save(false, "");

                checkBoxDeliveryAppBmagentNotificationSound.Enabled = checkBoxDeliveryAppUseBmagent.Checked;
                // The loop checkbox follows the Enabled state of the sound checkbox, not whether
                // sound is checked. Turning Bmagent off disables both.
                checkBoxDeliveryAppBmagentNotificationSoundLoop.Enabled = checkBoxDeliveryAppBmagentNotificationSound.Enabled;

                // Sends Create or Disconnect depending on GlobalValue.UseBmagent, which is read
                // after the new use value is stored.
                MainFormEvents.Bmagent(MELTETIX.ModooPos.App.common.GlobalValue.UseBmagent ? BmagentParm1.Create : BmagentParm1.Disconnect, null, null);
            }
        }

        /// <summary>
        /// Saves the sound flag and lets the loop option be changed only while sound is on.
        /// </summary>
        private void checkBoxDeliveryAppBmagentNotificationSound_CheckedChanged(object sender, EventArgs e)
        {
            if (common.Settings.Data.Bmagent.use_sound != checkBoxDeliveryAppBmagentNotificationSound.Checked)
            {
                common.Settings.Data.Bmagent.use_sound = checkBoxDeliveryAppBmagentNotificationSound.Checked;
                MELTETIX.ModooPos.App.common.Settings.save(false, "");

                checkBoxDeliveryAppBmagentNotificationSoundLoop.Enabled = common.Settings.Data.Bmagent.use_sound;
            }
        }

        /// <summary>
        /// Saves the loop flag only when it differs from the stored one.
        /// </summary>
        private void checkBoxDeliveryAppBmagentNotificationSoundLoop_CheckedChanged(object sender, EventArgs e)
        {
            if (common.Settings.Data.Bmagent.use_sound_loop != checkBoxDeliveryAppBmagentNotificationSoundLoop.Checked)
            {
                common.Settings.Data.Bmagent.use_sound_loop = checkBoxDeliveryAppBmagentNotificationSoundLoop.Checked;
                MELTETIX.ModooPos.App.common.Settings.save(false, "");
            }
        }

        private void buttonDeliveryAppBmagentNotificationSoundPlay_Click(object sender, EventArgs e)
        {
            // Previews the Bmagent new-order sound.
            SoundManager.playSoundBmagentOrderNew(true, false);
        }

        /// <summary>
        /// Checks that Bmagent is installed before trying to start it. A negative result from
        /// executeBmagent is reported as a launch failure.
        /// </summary>
        private void buttonBmagentRun_Click(object sender, EventArgs e)
        {
            if (!common.WindowToolUtils.isInstalledBmagent())
            {
                ToastsManager.toastsError("설치된 배민주문접수PC Lite를 확인 할 수 없습니다.\r\n배민주문접수PC Lite를 설치 하십시오.", 10000);
                return;
            }

            int nRun = common.WindowToolUtils.executeBmagent();
            if (nRun < 0)
            {
                ToastsManager.toastsError("설치된 배민주문접수PC를 실행 할 수 없습니다.", 10000);
                return;
            }
        }

        private void buttonBmagentSettingShow_Click(object sender, EventArgs e)
        {
            if (!common.WindowToolUtils.isInstalledBmagent())
            {
                ToastsManager.toastsError("설치된 배민주문접수PC Lite를 확인 할 수 없습니다.\r\n배민주문접수PC Lite를 설치 하십시오.", 10000);
                return;
            }

            // A null GlobalValue.Bmagent counts as not connected, so controlView is only called on
            // a live, connected instance.
            if (!(GlobalValue.Bmagent?.IsConnected ?? false))
            {
                ToastsManager.toastsError("실행 중인 배민주문접수PC Lite를 확인 할 수 없습니다.\r\n배민주문접수PC Lite를 실행 하십시오.", 10000);
                return;
            }
            // Asks the running program to open its settings view; a negative reply is reported as
            // an error.
            int n = GlobalValue.Bmagent.controlView("open", "setting", null);
            if (n < 0)
            {
                ToastsManager.toastsError("배민주문접수PC 설정 보기를 호출 할 수 없습니다.", 10000);
                return;
            }
        }

        /// <summary>
        /// Works the same way as the Baemin enable handler but with the Yogiyo settings, panel and
        /// initYogiyoOrderReceiver. It saves first, returns quietly on -1, and shows an error with
        /// the code for results below -1.
        /// </summary>
        private void checkBoxDeliveryAppUseYogiyo_CheckedChanged(object sender, EventArgs e)
        {
            bool bUse = checkBoxDeliveryAppUseYogiyo.Checked;
            if (bUse != Settings.Default.DELIVERY_APP_USE_YOGIYO)
            {
                saveDeliveryAppYogiyoUse(bUse);
                if (_formMain == null)
                {
                    ToastsManager.toastsError("\"요기요\" 연동 할 수 없습니다.", 10000);
                    return;
                }
                panelDeliveryAppYogiyo.Enabled = bUse;
                updateDeliveryAppYogiyoInfomation(Settings.Default.DELIVERY_APP_YOGIYO_IN, Settings.Default.DELIVERY_APP_YOGIYO_OUT);
                updatelDeliveryAppYogiyoOriginalOrderPaperPrintInfo();

                string strOutPort = Settings.Default.DELIVERY_APP_YOGIYO_OUT;
                string strInPort = Settings.Default.DELIVERY_APP_YOGIYO_IN;
                int nResult = _formMain.initYogiyoOrderReceiver();
                if (nResult < 0)
                {
                    if (nResult < -1)
                        ToastsManager.toastsError("\"요기요\" 연동 중 오류 발생 하였습니다.(" + nResult.ToString() + ")", 10000);
                    return;
                }
                if (bUse)
                {
                    if (!string.IsNullOrEmpty(strOutPort) || !string.IsNullOrEmpty(strInPort))
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("\"요기요\" 연동 되었습니다.", 5000);
                }
                else
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("\"요기요\" 연동 중지 되었습니다.", 5000);
            }
        }

        /// <summary>
        /// Same setup flow as the Baemin port click, using the Yogiyo messages, _com0ComYogiyo,
        /// "COM_YOGIYO", the Yogiyo physical-port flag and the Yogiyo port settings.
        /// </summary>
        private void buttonDeliveryAppYogiyoPortInit_Click(object sender, EventArgs e)
        {
            try
            {
                int nUse = CommonUtil.getUseVirtualSerialPort();
                if (nUse == 0)
                {
                    if (!CheckPosReady2009SystemFile())
                    {
                        if (MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "요기요 연동에 필요한 시스템 파일 설치에 실패했습니다.\n계속 진행 하시겠습니까?") == System.Windows.Forms.DialogResult.No)
                            return;
                    }
                    if (System.Environment.OSVersion.Version.Major == 6 && System.Environment.OSVersion.Version.Minor == 1)
                    {
                        bool bSHA2 = ModooPos.App.common.CheckKB3033929.isInstalledSHA2();

                        if (!bSHA2)
                        {
                            DialogResult result = MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "요기요 주문 연동을 위해서는 Windows 업데이트가 필요합니다.\r\n제어판의 Windows Update를 실행하셔서 최신 윈도우 업데이트를 설치 후 다시 \"요기요 연결\"을 선택하십시오.\r\n\r\n윈도우 업데이트 다운로드 웹페이지로 이동 하시겠습니까?");
                            if (result == DialogResult.Yes)
                            {
                                string filePath = common.WindowToolUtils.Is64BitOperatingSystem
                                    ? "https://www.microsoft.com/ko-kr/download/details.aspx?id=46148"
                                    : "https://www.microsoft.com/ko-kr/download/details.aspx?id=46078";

                                Process.Start(filePath);
                            }
                            return;
                        }
                    }

                    if (false == Com0ComManager.isInstalledCom0Com())
                    {
                        if (MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "요기요 주문연동에 필요한 장치를 찾을 수 없습니다.\r\n장치를 설치 하시겠습니까?") != DialogResult.Yes)
                            return;

                        int nResultInitCom0Com = doWatingDialogJob(doSetupCom0Com, null, -1, "장치를 설치 중 입니다.\r\n잠시만 기다려 주십시오.");
                        if (nResultInitCom0Com < 0)
                        {
                            string strMessage;
                            if (nResultInitCom0Com == -100)
                                strMessage = "장치 설치 관련 파일을 찾을 수 없습니다.";
                            else
                                strMessage = "장치를 설치 할 수 없습니다.(" + nResultInitCom0Com.ToString() + ")";
                            ToastsManager.toastsError(strMessage, 10000);
                            return;
                        }
                    }
                    // The Yogiyo manager has its own Com0Com state field, so its pair is kept
                    // apart from the Baemin pair.
                    Com0ComManager m_Com0ComMgr = new Com0ComManager(_com0ComYogiyo, Settings.Default.DELIVERY_APP_YOGIYO_USE_PHYSICAL_PORT, "COM_YOGIYO");

                    if (_formMain != null)
                        _formMain.closeDeliveryAppOrderReceiver();

                    int nResultInit = doWatingDialogJob(doResetCom0Com, m_Com0ComMgr, 1, "잠시만 기다려 주십시오.");
                    if (nResultInit < 0)
                    {
                        string strMessage;
                        if (nResultInit == -30 || nResultInit == -20)
                            strMessage = "장치 정보를 가져올 수 없습니다.(" + nResultInit.ToString() + ")";
                        else if (nResultInit == -10)
                            strMessage = "장치를 설정할 수 없습니다.(" + nResultInit.ToString() + ")";
                        else
                            strMessage = "장치를 초기화 할 수 없습니다.(" + nResultInit.ToString() + ")";
                        ToastsManager.toastsError(strMessage, 10000);
                        return;
                    }

                    string strComName1 = m_Com0ComMgr.getPairAPortName();
                    string strComName2 = m_Com0ComMgr.getPairBPortName();

                    updateDeliveryAppYogiyoInfomation(strComName1, strComName2);
                    saveDeliveryAppYogiyoPort(strComName1, strComName2);
                }
                else
                {
                    if (!CommonUtil.isInstalledFabulaTechVirtualSerialPortControl())
                    {
                        if (MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "요기요 주문연동에 필요한 장치를 찾을 수 없습니다.\r\n장치를 설치 하시겠습니까?") != DialogResult.Yes)
                            return;

                        int nResultInit = doWatingDialogJob(doSetupFabulaTech, null, -1, "장치를 설치 중 입니다.\r\n잠시만 기다려 주십시오.");
                        if (nResultInit < 0)
                        {
                            string strMessage;
                            if (nResultInit == -10)
                                strMessage = "Windows 7 이상 지원합니다.";
                            else
                                strMessage = "장치를 설치 할 수 없습니다.(" + nResultInit.ToString() + ")";
                            ToastsManager.toastsError(strMessage, 10000);
                            return;
                        }
                        else if (nResultInit == 10)
                        {
                            ToastsManager.toastsWarning("장치 설치 프로그램이 완료되면 다시 시도하십시오.", 10000);
                            return;
                        }
                    }

                    // Only the Yogiyo receiver is closed before its virtual port is created.
                    _formMain.closeYogiyoOrderReceiver();

                    // Reuses the stored Yogiyo IN port, or picks the first free port when none is
                    // stored.
                    string strPortName = string.IsNullOrEmpty(Settings.Default.DELIVERY_APP_YOGIYO_IN) ?
                                             MELTETIX.ModooPos.App.common.DeviceUtils.getFirstNotUsePortName() :
                                             Settings.Default.DELIVERY_APP_YOGIYO_IN;

                    if (CommonUtil.isVirtualSerialPortSubService(Settings.Default.VIRTUAL_SERIAL_PORT_SUB))
                    {
                        CommandResponseCreate result = VirtualSerialPortManager.create(MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.YogiyoOrderManager.NAME, strPortName, 9600, true, true);
                        if (result == null)
                        {
                            ToastsManager.toastsError("\"요기요\" 연동 포트를 설정 할 수 없습니다.", 10000);
                            return;
                        }
                        else if (result.result < 0)
                        {
                            ToastsManager.toastsError(string.Format("\"요기요\" 연동 포트 설정 오류({0})\n{1}", result.result, result.message), 10000);
                            return;
                        }
                    }
                    else
                    {
                        int result = _formMain.createFabulaTechPort(strPortName, 9600, true);
                        if (result < 0)
                        {
                            ToastsManager.toastsError(string.Format("\"요기요\" 연동 포트를 설정 할 수 없습니다.{0}", result), 10000);
                            return;
                        }
                    }

                    // As with Baemin, one virtual port name is stored as both IN and OUT.
                    updateDeliveryAppYogiyoInfomation(strPortName, strPortName);
                    saveDeliveryAppYogiyoPort(strPortName, strPortName);
                }
                if (_formMain == null)
                {
                    ToastsManager.toastsError("\"요기요\" 연동 할 수 없습니다.", 10000);
                    return;
                }

                // Reopens all delivery-app receivers. Success is shown with a five-second
                // information toast; failure shows the code for ten seconds.
                int nResultDeli = _formMain.initDeliveryAppOrderReceiver();
                if (nResultDeli < 0)
                {
                    ToastsManager.toastsError("\"요기요\" 연동 중 오류 발생 하였습니다.(" + nResultDeli.ToString() + ")", 10000);
                    return;
                }
                ToastsManager.toastsInformation("\"요기요\" 연동 되었습니다.", 5000);
            }
            catch (Exception) { }
        }
    }
}
