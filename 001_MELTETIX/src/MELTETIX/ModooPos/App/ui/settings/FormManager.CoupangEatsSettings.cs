/*
 * Handles the settings-form controls for two delivery-app order links, one stored under the
 * DELIVERY_APP_COUPANGEATS_* settings and one under DELIVERY_APP_DDANGYO_*. The Init handlers
 * choose a serial-port scheme from CommonUtil.getUseVirtualSerialPort. At 0 they install and reset
 * a Com0ComManager port pair. Otherwise they install the driver checked by
 * isInstalledFabulaTechVirtualSerialPortControl and create one virtual port through
 * VirtualSerialPortManager or _formMain.createFabulaTechPort. Every successful path shows the
 * resulting port names, saves them to settings and then asks _formMain to start the order
 * receiver, which is closed before the ports are rebuilt. The Auto handlers run only the
 * Com0ComManager path, and the check-box handlers write print, sound, physical-port and enable
 * options to settings.
 */
using Ionic.Zip;
using MELTETIX.Library.UIControls.control;
using MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.io.com0com;
using MELTETIX.ModooPos.App.sound;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.popup.print;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Utils;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.ui.settings
{
    public partial class FormManager : Form, IMainFormChildFrm
    {
        /// <summary>
        /// Builds the order-link port for the DELIVERY_APP_COUPANGEATS_* settings and then restarts
        /// the order receiver. Each failing step shows a toast or a question and returns early, so
        /// port names are saved only after the port setup succeeds. Any exception is caught and
        /// dropped without a message.
        /// </summary>
        private void buttonDeliveryAppCoupangEatsPortInit_Click(object sender, EventArgs e)
        {
            try
            {
                // The result selects the port scheme: 0 takes the Com0ComManager pair path, and
                // any other value takes the single virtual-port path in the else branch.
                int useVspUrgentCallOnRecv = QUADARIO.CydeNia.App.Utils.CommonUtil.getUseVirtualSerialPort();
                if (useVspUrgentCallOnRecv == 0)
                {
                    // A failed system-file check does not stop setup by itself; only a No answer
                    // ends the handler, so Yes carries on to the Windows check and the device
                    // install.
                    if (!CheckPosReady2009SystemFile())
                    {
                        if (MessageBox.AskYesNo(this, "쿠팡이츠 연동에 필요한 시스템 파일 설치에 실패했습니다.\n계속 진행 하시겠습니까?") == DialogResult.No)
                        {
                            return;
                        }
                    }
                    // Major 6, minor 1 is Windows 7, and only there is
                    // CheckKB3033929.isInstalledSHA2 consulted. A false result always ends the
                    // handler, whether or not the user chooses to open the download page.
                    if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1)
                    {
                        var rt = CheckKB3033929.isInstalledSHA2();
                        if (!rt)
                        {
                            var k = MessageBox.AskYesNo(this, "쿠팡이츠 주문 연동을 위해서는 Windows 업데이트가 필요합니다.\r\n제어판의 Windows Update를 실행하셔서 최신 윈도우 업데이트를 설치 후 다시 \"쿠팡이츠 연결\"을 선택하십시오.\r\n\r\n윈도우 업데이트 다운로드 웹페이지로 이동 하시겠습니까?");
                            if (k == DialogResult.Yes)
                            {
                                var url = "https://www.microsoft.com/ko-kr/download/details.aspx?id=46078";
                                // The download page differs for 64-bit Windows, so the address is
                                // replaced when WindowToolUtils reports a 64-bit OS.
                                if (WindowToolUtils.Is64BitOperatingSystem)
                                {
                                    url = "https://www.microsoft.com/ko-kr/download/details.aspx?id=46148";
                                }

                                // Process.Start with a web address hands it to the shell, which
                                // opens it in the default browser.
                                Process.Start(url);
                            }
                            return;
                        }
                    }

                    // When the pair driver is missing it is installed only on a Yes answer; any
                    // other answer ends the handler before anything is closed or changed.
                    if (!Com0ComManager.isInstalledCom0Com())
                    {
                        if (MessageBox.AskYesNo(this, "쿠팡이츠 주문연동에 필요한 장치를 찾을 수 없습니다.\r\n장치를 설치 하시겠습니까?") != DialogResult.Yes)
                        {
                            return;
                        }
                        // doWatingDialogJob is given doSetupCom0Com, no argument, -1 and a wait
                        // message, and its integer result is read as a status where a negative
                        // value means the install failed.
                        int rt = doWatingDialogJob(doSetupCom0Com, null, -1, "장치를 설치 중 입니다.\r\n잠시만 기다려 주십시오.");
                        if (rt < 0)
                        {
                            string msg;
                            // For example, -100 gives the missing-install-files message, while -3
                            // gives the general install message ending in "(-3)".
                            if (rt == -100)
                            {
                                msg = "장치 설치 관련 파일을 찾을 수 없습니다.";
                            }
                            else
                            {
                                msg = "장치를 설치 할 수 없습니다.(" + rt + ")";
                            }
                            ToastsManager.toastsError(msg);
                            return;
                        }
                    }

                    // The manager is built from the _com0ComCoupangEats field, the stored
                    // use-physical-port flag and the "COM_CPEATS" label, so a change to the
                    // physical-port check box only takes effect when this or the Auto handler runs
                    // again.
                    Com0ComManager com0ComManager = new Com0ComManager(_com0ComCoupangEats, Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_USE_PHYSICAL_PORT, "COM_CPEATS");
                    // The running receiver is closed before the pair is reset; with no _formMain
                    // this step is skipped, and the null check after the port setup reports the
                    // failure.
                    if (_formMain != null)
                    {
                        _formMain.closeDeliveryAppOrderReceiver();
                    }

                    // Negative reset codes map to messages: -30 and -20 say device information
                    // could not be read, -10 says the device could not be configured, and any
                    // other negative value gives a general initialisation failure, each with the
                    // code appended. This call passes 1 as the third argument, where the Auto
                    // handler passes -1.
                    int rs = doWatingDialogJob(doResetCom0Com, com0ComManager, 1, "잠시만 기다려 주십시오.");
                    if (rs < 0)
                    {
                        string msg;
                        if (rs == -30 || rs == -20)
                        {
                            msg = "장치 정보를 가져올 수 없습니다." + "(" + rs + ")";
                        }
                        else if (rs == -10)
                        {
                            msg = "장치를 설정할 수 없습니다." + "(" + rs + ")";
                        }
                        else
                        {
                            msg = "장치를 초기화 할 수 없습니다." + "(" + rs + ")";
                        }
                        ToastsManager.toastsError(msg);
                        return;
                    }

                    // Pair names are read only after a successful reset, then shown in the form
                    // and saved, in that order, as this link's two ports.
                    string portNameA = com0ComManager.getPairAPortName();
                    string portNameB = com0ComManager.getPairBPortName();
                    updateDeliveryAppCoupangEatsInfomation(portNameA, portNameB);
                    saveDeliveryAppCoupangEatsPort(portNameA, portNameB);
                }
                else
                {
                    // Virtual-port path: the driver check and install follow the same
                    // ask-then-install pattern as the pair path, but the install result has two
                    // extra cases.
                    if (!QUADARIO.CydeNia.App.Utils.CommonUtil.isInstalledFabulaTechVirtualSerialPortControl())
                    {
                        if (MessageBox.AskYesNo(this, "쿠팡이츠 주문연동에 필요한 장치를 찾을 수 없습니다.\r\n장치를 설치 하시겠습니까?") != DialogResult.Yes)
                        {
                            return;
                        }
                        // -10 reports that Windows 7 or later is required, and any other negative
                        // shows its code. A result of 10 is not an error: the user is told to
                        // retry once the installer completes, and the handler returns without
                        // creating a port.
                        int rt = doWatingDialogJob(doSetupFabulaTech, null, -1, "장치를 설치 중 입니다.\r\n잠시만 기다려 주십시오.");
                        if (rt < 0)
                        {
                            string msg;
                            if (rt == -10)
                            {
                                msg = "Windows 7 이상 지원합니다.";
                            }
                            else
                            {
                                msg = "장치를 설치 할 수 없습니다." + "(" + rt + ")";
                            }
                            ToastsManager.toastsError(msg);
                            return;
                        }
                        else if (rt == 10)
                        {
                            ToastsManager.toastsWarning("장치 설치 프로그램이 완료되면 다시 시도하십시오.");
                            return;
                        }
                    }
                    // Here closeCoupangEatsOrderReceiver is called, where the pair path calls
                    // closeDeliveryAppOrderReceiver.
                    _formMain.closeCoupangEatsOrderReceiver();

                    // port 확인
                    string portName = string.IsNullOrEmpty(Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_IN) ? DeviceUtils.getFirstNotUsePortName() : Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_IN;

                    // port 생성
                    if (QUADARIO.CydeNia.App.Utils.CommonUtil.isVirtualSerialPortSubService(Properties.Settings.Default.VIRTUAL_SERIAL_PORT_SUB))
                    {
                        // With the sub-service enabled, the port is created under
                        // CoupangEatsOrderManager.NAME at 9600 baud. A null result and a negative
                        // result field are reported separately, and the latter shows both its code
                        // and its message.
                        var rt = NF.Daemon.VirtualSerialPort.VirtualSerialPortManager.create(CoupangEatsOrderManager.NAME, portName, 9600, true, true);
                        if (rt == null)
                        {
                            ToastsManager.toastsError("\"쿠팡이츠\" 연동 포트를 설정 할 수 없습니다.");
                            return;
                        }
                        else if (rt.result < 0)
                        {
                            ToastsManager.toastsError(string.Format("\"쿠팡이츠\" 연동 포트 설정 오류({0})\n{1}", rt.result, rt.message));
                            return;
                        }
                    }
                    else
                    {
                        // Otherwise the main form creates the port itself at 9600 baud, and a
                        // negative return is appended to the error message.
                        int rt = _formMain.createFabulaTechPort(portName, 9600, true);
                        if (rt < 0)
                        {
                            ToastsManager.toastsError(string.Format("\"쿠팡이츠\" 연동 포트를 설정 할 수 없습니다.{0}", rt));
                            return;
                        }
                    }

                    // One virtual port name is passed as both members of the pair, so the same
                    // name is shown and saved twice.
                    updateDeliveryAppCoupangEatsInfomation(portName, portName);
                    saveDeliveryAppCoupangEatsPort(portName, portName);
                }
                // Both port paths end here. Without a main form the port settings stay saved, but
                // the link is reported as not connected.
                if (_formMain == null)
                {
                    ToastsManager.toastsError("\"쿠팡이츠\" 연동 할 수 없습니다.");
                    return;
                }
                else
                {
                    // A negative result from initDeliveryAppOrderReceiver is shown with its code;
                    // only a zero or positive result gives the success toast.
                    int rt = _formMain.initDeliveryAppOrderReceiver();
                    if (rt < 0)
                    {
                        ToastsManager.toastsError("\"쿠팡이츠\" 연동 중 오류 발생 하였습니다." + "(" + rt + ")");
                        return;
                    }
                    ToastsManager.toastsInformation("\"쿠팡이츠\" 연동 되었습니다.");
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Rebuilds this link with the Com0ComManager pair only. It skips the scheme switch, the
        /// system-file check and the Windows 7 check that the Init handler performs, then saves the
        /// pair and restarts the receiver in the same way.
        /// </summary>
        private void buttonDeliveryAppCoupangEatsPortAuto_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Com0ComManager.isInstalledCom0Com())
                {
                    if (MessageBox.AskYesNo(this, "쿠팡이츠 주문연동에 필요한 장치를 찾을 수 없습니다.\r\n장치를 설치 하시겠습니까?") != DialogResult.Yes)
                    {
                        return;
                    }
                    int rt = doWatingDialogJob(doSetupCom0Com, null, -1, "장치를 설치 중 입니다.\r\n잠시만 기다려 주십시오.");
                    if (rt < 0)
                    {
                        string msg;
                        if (rt == -100)
                        {
                            msg = "장치 설치 관련 파일을 찾을 수 없습니다.";
                        }
                        else
                        {
                            msg = "장치를 설치 할 수 없습니다." + "(" + rt + ")";
                        }
                        ToastsManager.toastsError(msg);
                        return;
                    }
                }

                // Same manager arguments as the Init handler, so both handlers rebuild the same
                // pair from the same stored physical-port flag.
                Com0ComManager com0ComManager = new Com0ComManager(_com0ComCoupangEats, Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_USE_PHYSICAL_PORT, "COM_CPEATS");
                if (_formMain != null)
                {
                    _formMain.closeDeliveryAppOrderReceiver();
                }

                // Same code-to-message mapping as the Init handler, but -1 is passed as the third
                // argument instead of 1.
                int rs = doWatingDialogJob(doResetCom0Com, com0ComManager, -1, "잠시만 기다려 주십시오.");
                if (rs < 0)
                {
                    string msg;
                    if (rs == -30 || rs == -20)
                    {
                        msg = "장치 정보를 가져올 수 없습니다." + "(" + rs + ")";
                    }
                    else if (rs == -10)
                    {
                        msg = "장치를 설정할 수 없습니다." + "(" + rs + ")";
                    }
                    else
                    {
                        msg = "장치를 초기화 할 수 없습니다." + "(" + rs + ")";
                    }
                    ToastsManager.toastsError(msg);
                    return;
                }

                string portNameA = com0ComManager.getPairAPortName();
                string portNameB = com0ComManager.getPairBPortName();
                updateDeliveryAppCoupangEatsInfomation(portNameA, portNameB);
                saveDeliveryAppCoupangEatsPort(portNameA, portNameB);

                // The pair is already saved at this point, so a missing main form leaves the new
                // port names stored even though an error is shown.
                if (_formMain == null)
                {
                    ToastsManager.toastsError("쿠팡이츠 주문 연결 기능을 설정 할 수 없습니다.");
                    return;
                }
                else
                {
                    int rt = _formMain.initDeliveryAppOrderReceiver();
                    if (rt < 0)
                    {
                        ToastsManager.toastsError("쿠팡이츠 주문 연결 시작 중 오류 발생 하였습니다." + "(" + rt + ")");
                        return;
                    }
                    ToastsManager.toastsInformation("쿠팡이츠 주문 연동이 시작 되었습니다.");
                }
            }
            catch (Exception ex)
            {

            }

            // This line runs only when the try block finishes without returning or an exception is
            // caught; each early return above leaves the cursor unchanged.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// A change event whose new state equals the stored
        /// DELIVERY_APP_COUPANGEATS_ORDER_PAPER_PRINT value writes nothing.
        /// </summary>
        private void checkBoxDeliveryAppCoupangEatsOrderPaperPrint_CheckedChanged(object sender, EventArgs e)
        {
            bool v = checkBoxDeliveryAppCoupangEatsOrderPaperPrint.Checked;
            if (v != Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_ORDER_PAPER_PRINT)
            {
                saveDeliveryAppCoupangEatsOrderPaperPrint(v);
            }
        }

        /// <summary>
        /// Unlike the other check boxes, this one saves on every change without comparing to the
        /// stored value. It also enables the port button and info label only while checked.
        /// </summary>
        private void checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint_CheckedChanged(object sender, EventArgs e)
        {
            buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.Enabled = checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.Checked;
            labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo.Enabled = checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.Checked;
            saveDeliveryAppCoupangEatsOriginalOrderPaperPrint(checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.Checked);
        }

        /// <summary>
        /// The printer dialog receives the stored port and baud rate plus a list of every
        /// delivery-app in and out port from settings, this link's own included. The using block
        /// disposes the dialog whichever button closes it.
        /// </summary>
        private void buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint_Click(object sender, EventArgs e)
        {
            using (FormSelectSerialPrinter formSelectSerialPrinter = new FormSelectSerialPrinter(Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_ORIGINAL_ORDER_PAPER_PRINT_PORT, Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE, new List<string>() { Properties.Settings.Default.DELIVERY_APP_BAEMIN_IN, Properties.Settings.Default.DELIVERY_APP_BAEMIN_OUT, Properties.Settings.Default.DELIVERY_APP_YOGIYO_IN, Properties.Settings.Default.DELIVERY_APP_YOGIYO_OUT, Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_IN, Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_OUT, Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_IN, Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_OUT, Properties.Settings.Default.DELIVERY_APP_DDANGYO_IN, Properties.Settings.Default.DELIVERY_APP_DDANGYO_OUT }))
            {
                DialogResult rt = formSelectSerialPrinter.ShowDialog(this);
                // Only OK saves the chosen port and rate, and the info label is refreshed after
                // the save so it reads the new values.
                if (rt == DialogResult.OK)
                {
                    saveDeliveryAppCoupangEatsOriginalOrderPaperPrintPort(formSelectSerialPrinter.PortName, formSelectSerialPrinter.PortBaudRate);
                    updatelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo();
                }
            }
        }

        /// <summary>
        /// Saving is skipped when the stored value already matches, but the play button below is
        /// updated on every change.
        /// </summary>
        private void checkBoxDeliveryAppCoupangEatsNotificationSound_CheckedChanged(object sender, EventArgs e)
        {
            bool v = checkBoxDeliveryAppCoupangEatsNotificationSound.Checked;
            if (v != Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_NOTIFICATION_SOUND)
            {
                saveDeliveryAppCoupangEatsNotificationSound(v);
            }

            buttonDeliveryAppCoupangEatsNotificationSoundPlay.Enabled = v;
        }

        private void buttonDeliveryAppCoupangEatsNotificationSoundPlay_Click(object sender, EventArgs e)
        {
            // The sound setting is not read here, so the button being disabled while the box is
            // unchecked is what keeps this from running when sound is off.
            SoundManager.playSoundOrderDelivery(true);
        }

        /// <summary>
        /// Only the stored flag changes here. The ports keep their current setup until an Init or
        /// Auto handler builds a new Com0ComManager from this flag.
        /// </summary>
        private void checkBoxDeliveryAppCoupangEatsUsePhysicalPort_CheckedChanged(object sender, EventArgs e)
        {
            bool v = checkBoxDeliveryAppCoupangEatsUsePhysicalPort.Checked;
            if (v != Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_USE_PHYSICAL_PORT)
            {
                saveDeliveryAppCoupangEatsUsePhysicalPort(v);
            }
        }

        /// <summary>
        /// Opens one of two help pages, chosen by the Windows major version; a failure to launch is
        /// dropped without a message.
        /// </summary>
        private void buttonGotoCoupangEatsHelp_Click(object sender, EventArgs e)
        {
            try
            {
                string url = "http://helpdesk.example/222160442120";
                // Major versions above 5 (Windows Vista and later) get the second page, and
                // version 5 or lower keeps the first.
                if (Environment.OSVersion.Version.Major > 5)
                {
                    url = "http://helpdesk.example/222160408000";
                }
                Process.Start(url);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Turning the second link on or off saves the flag first. If the main form exists, it then
        /// enables the panel, refreshes the port and printer info from settings and restarts that
        /// link's receiver.
        /// </summary>
        private void checkBoxDeliveryAppUseDdangyo_CheckedChanged(object sender, EventArgs e)
        {
            bool v = checkBoxDeliveryAppUseDdangyo.Checked;
            if (v != Properties.Settings.Default.DELIVERY_APP_USE_DDANGYO)
            {
                saveDeliveryAppDdangyoUse(v);
                // The flag is already saved at this point, so a missing main form leaves the new
                // value stored while showing an error, and the panel state is not updated.
                if (_formMain == null)
                {
                    ToastsManager.toastsError("\"땡겨요\" 연동 할 수 없습니다.");
                    return;
                }
                else
                {
                    panelDeliveryAppDdangyo.Enabled = v;
                    updateDeliveryAppDdangyoInfomation(Properties.Settings.Default.DELIVERY_APP_DDANGYO_IN, Properties.Settings.Default.DELIVERY_APP_DDANGYO_OUT);
                    updatelDeliveryAppDdangyoOriginalOrderPaperPrintInfo();

                    string portOut = Properties.Settings.Default.DELIVERY_APP_DDANGYO_OUT;
                    string portIn = Properties.Settings.Default.DELIVERY_APP_DDANGYO_IN;

                    // initDdangyoOrderReceiver runs whether the box was checked or cleared. A
                    // result of -1 returns quietly, and values below -1 show an error with the
                    // code; the panel and info updates above stay in effect either way.
                    int rt = _formMain.initDdangyoOrderReceiver();
                    if (rt < 0)
                    {
                        if (rt < -1)
                        {
                            ToastsManager.toastsError("\"땡겨요\" 연동 중 오류 발생 하였습니다." + "(" + rt + ")");
                        }
                        return;
                    }
                    else
                    {
                        // On enable, success is announced only if at least one stored port name is
                        // non-empty, so turning the link on with no ports gives no toast. On
                        // disable the stop message always shows.
                        if (v)
                        {
                            if (!string.IsNullOrEmpty(portOut) || !string.IsNullOrEmpty(portIn))
                            {
                                ToastsManager.toastsInformation("\"땡겨요\" 연동 되었습니다.");
                            }
                        }
                        else
                        {
                            ToastsManager.toastsInformation("\"땡겨요\" 연동 중지 되었습니다.");
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Same flow as the first Init handler, but for the DELIVERY_APP_DDANGYO_* settings,
        /// _com0ComDdangyo with the "COM_DDANGYO" label, closeDdangyoOrderReceiver and
        /// DdangyoOrderManager.NAME. The final restart calls initDeliveryAppOrderReceiver.
        /// </summary>
        private void buttonDeliveryAppDdangyoPortInit_Click(object sender, EventArgs e)
        {
            try
            {
                int useVspUrgentCallOnRecv = QUADARIO.CydeNia.App.Utils.CommonUtil.getUseVirtualSerialPort();
                // As above, 0 selects the Com0ComManager pair and any other value selects the
                // single virtual port.
                if (useVspUrgentCallOnRecv == 0)
                {
                    if (!CheckPosReady2009SystemFile())
                    {
                        if (MessageBox.AskYesNo(this, "땡겨요 연동에 필요한 시스템 파일 설치에 실패했습니다.\n계속 진행 하시겠습니까?") == DialogResult.No)
                        {
                            return;
                        }
                    }
                    // Only on Windows 7 (6.1) is the check made, and a false result always ends
                    // the handler.
                    if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1)
                    {
                        var rt = CheckKB3033929.isInstalledSHA2();
                        if (!rt)
                        {
                            var k = MessageBox.AskYesNo(this, "땡겨요 주문 연동을 위해서는 Windows 업데이트가 필요합니다.\r\n제어판의 Windows Update를 실행하셔서 최신 윈도우 업데이트를 설치 후 다시 \"땡겨요 연결\"을 선택하십시오.\r\n\r\n윈도우 업데이트 다운로드 웹페이지로 이동 하시겠습니까?");
                            if (k == DialogResult.Yes)
                            {
                                var url = "https://www.microsoft.com/ko-kr/download/details.aspx?id=46078";
                                if (WindowToolUtils.Is64BitOperatingSystem)
                                {
                                    url = "https://www.microsoft.com/ko-kr/download/details.aspx?id=46148";
                                }

                                Process.Start(url);
                            }
                            return;
                        }
                    }

                    // The install prompt and the code handling match the first Init handler; -100
                    // means the install files were not found.
                    if (!Com0ComManager.isInstalledCom0Com())
                    {
                        if (MessageBox.AskYesNo(this, "땡겨요 주문연동에 필요한 장치를 찾을 수 없습니다.\r\n장치를 설치 하시겠습니까?") != DialogResult.Yes)
                        {
                            return;
                        }
                        int rt = doWatingDialogJob(doSetupCom0Com, null, -1, "장치를 설치 중 입니다.\r\n잠시만 기다려 주십시오.");
                        if (rt < 0)
                        {
                            string msg;
                            if (rt == -100)
                            {
                                msg = "장치 설치 관련 파일을 찾을 수 없습니다.";
                            }
                            else
                            {
                                msg = "장치를 설치 할 수 없습니다.(" + rt + ")";
                            }
                            ToastsManager.toastsError(msg);
                            return;
                        }
                    }

                    // This link keeps its own pair field and label, so resetting it leaves the
                    // first link's pair alone as far as this handler is concerned.
                    Com0ComManager com0ComManager = new Com0ComManager(_com0ComDdangyo, Properties.Settings.Default.DELIVERY_APP_DDANGYO_USE_PHYSICAL_PORT, "COM_DDANGYO");
                    if (_formMain != null)
                    {
                        _formMain.closeDeliveryAppOrderReceiver();
                    }

                    // Same code-to-message mapping and same third argument of 1 as the first Init
                    // handler.
                    int rs = doWatingDialogJob(doResetCom0Com, com0ComManager, 1, "잠시만 기다려 주십시오.");
                    if (rs < 0)
                    {
                        string msg;
                        if (rs == -30 || rs == -20)
                        {
                            msg = "장치 정보를 가져올 수 없습니다." + "(" + rs + ")";
                        }
                        else if (rs == -10)
                        {
                            msg = "장치를 설정할 수 없습니다." + "(" + rs + ")";
                        }
                        else
                        {
                            msg = "장치를 초기화 할 수 없습니다." + "(" + rs + ")";
                        }
                        ToastsManager.toastsError(msg);
                        return;
                    }

                    // Names are read only after a successful reset and then shown and saved for
                    // this link.
                    string portNameA = com0ComManager.getPairAPortName();
                    string portNameB = com0ComManager.getPairBPortName();
                    updateDeliveryAppDdangyoInfomation(portNameA, portNameB);
                    saveDeliveryAppDdangyoPort(portNameA, portNameB);
                }
                else
                {
                    if (!QUADARIO.CydeNia.App.Utils.CommonUtil.isInstalledFabulaTechVirtualSerialPortControl())
                    {
                        if (MessageBox.AskYesNo(this, "땡겨요 주문연동에 필요한 장치를 찾을 수 없습니다.\r\n장치를 설치 하시겠습니까?") != DialogResult.Yes)
                        {
                            return;
                        }
                        // 10 means the user should retry after the installer completes, and -10
                        // means Windows 7 or later is required.
                        int rt = doWatingDialogJob(doSetupFabulaTech, null, -1, "장치를 설치 중 입니다.\r\n잠시만 기다려 주십시오.");
                        if (rt < 0)
                        {
                            string msg;
                            if (rt == -10)
                            {
                                msg = "Windows 7 이상 지원합니다.";
                            }
                            else
                            {
                                msg = "장치를 설치 할 수 없습니다." + "(" + rt + ")";
                            }
                            ToastsManager.toastsError(msg);
                            return;
                        }
                        else if (rt == 10)
                        {
                            ToastsManager.toastsWarning("장치 설치 프로그램이 완료되면 다시 시도하십시오.");
                            return;
                        }
                    }
                    _formMain.closeDdangyoOrderReceiver();

                    // port 확인
                    string portName = string.IsNullOrEmpty(Properties.Settings.Default.DELIVERY_APP_DDANGYO_IN) ? DeviceUtils.getFirstNotUsePortName() : Properties.Settings.Default.DELIVERY_APP_DDANGYO_IN;

                    // port 생성
                    if (QUADARIO.CydeNia.App.Utils.CommonUtil.isVirtualSerialPortSubService(Properties.Settings.Default.VIRTUAL_SERIAL_PORT_SUB))
                    {
                        // The port is registered under DdangyoOrderManager.NAME at 9600 baud; a
                        // null result and a negative result field are reported separately.
                        var rt = NF.Daemon.VirtualSerialPort.VirtualSerialPortManager.create(MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo.DdangyoOrderManager.NAME, portName, 9600, true, true);
                        if (rt == null)
                        {
                            ToastsManager.toastsError("\"땡겨요\" 연동 포트를 설정 할 수 없습니다.");
                            return;
                        }
                        else if (rt.result < 0)
                        {
                            ToastsManager.toastsError(string.Format("\"땡겨요\" 연동 포트 설정 오류({0})\n{1}", rt.result, rt.message));
                            return;
                        }
                    }
                    else
                    {
                        int rt = _formMain.createFabulaTechPort(portName, 9600, true);
                        if (rt < 0)
                        {
                            ToastsManager.toastsError(string.Format("\"땡겨요\" 연동 포트를 설정 할 수 없습니다.{0}", rt));
                            return;
                        }
                    }
                    // The single port name is stored as both members, as in the first link's
                    // virtual-port path.
                    updateDeliveryAppDdangyoInfomation(portName, portName);
                    saveDeliveryAppDdangyoPort(portName, portName);
                }
                // The port settings are already saved here, so a missing main form reports failure
                // without undoing them.
                if (_formMain == null)
                {
                    ToastsManager.toastsError("\"땡겨요\" 연동 할 수 없습니다.");
                    return;
                }
                else
                {
                    int rt = _formMain.initDeliveryAppOrderReceiver();
                    if (rt < 0)
                    {
                        ToastsManager.toastsError("\"땡겨요\" 연동 중 오류 발생 하였습니다." + "(" + rt + ")");
                        return;
                    }
                    ToastsManager.toastsInformation("\"땡겨요\" 연동 되었습니다.");
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Pair-only rebuild for the DELIVERY_APP_DDANGYO_* link, following the first Auto handler
        /// step for step but using _com0ComDdangyo and the "COM_DDANGYO" label.
        /// </summary>
        private void buttonDeliveryAppDdangyoPortAuto_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Com0ComManager.isInstalledCom0Com())
                {
                    if (MessageBox.AskYesNo(this, "땡겨요 주문연동에 필요한 장치를 찾을 수 없습니다.\r\n장치를 설치 하시겠습니까?") != DialogResult.Yes)
                    {
                        return;
                    }
                    int rt = doWatingDialogJob(doSetupCom0Com, null, -1, "장치를 설치 중 입니다.\r\n잠시만 기다려 주십시오.");
                    if (rt < 0)
                    {
                        string msg;
                        if (rt == -100)
                        {
                            msg = "장치 설치 관련 파일을 찾을 수 없습니다.";
                        }
                        else
                        {
                            msg = "장치를 설치 할 수 없습니다." + "(" + rt + ")";
                        }
                        ToastsManager.toastsError(msg);
                        return;
                    }
                }

                Com0ComManager com0ComManager = new Com0ComManager(_com0ComDdangyo, Properties.Settings.Default.DELIVERY_APP_DDANGYO_USE_PHYSICAL_PORT, "COM_DDANGYO");
                if (_formMain != null)
                {
                    _formMain.closeDeliveryAppOrderReceiver();
                }

                // The third argument is -1 here, matching the first Auto handler, and the same
                // negative codes map to the same messages.
                int rs = doWatingDialogJob(doResetCom0Com, com0ComManager, -1, "잠시만 기다려 주십시오.");
                if (rs < 0)
                {
                    string msg;
                    if (rs == -30 || rs == -20)
                    {
                        msg = "장치 정보를 가져올 수 없습니다." + "(" + rs + ")";
                    }
                    else if (rs == -10)
                    {
                        msg = "장치를 설정할 수 없습니다." + "(" + rs + ")";
                    }
                    else
                    {
                        msg = "장치를 초기화 할 수 없습니다." + "(" + rs + ")";
                    }
                    ToastsManager.toastsError(msg);
                    return;
                }

                string portNameA = com0ComManager.getPairAPortName();
                string portNameB = com0ComManager.getPairBPortName();
                updateDeliveryAppDdangyoInfomation(portNameA, portNameB);
                saveDeliveryAppDdangyoPort(portNameA, portNameB);

                // The pair is saved before this check, so a missing main form reports an error but
                // keeps the new port names.
                if (_formMain == null)
                {
                    ToastsManager.toastsError("땡겨요 주문 연결 기능을 설정 할 수 없습니다.");
                    return;
                }
                else
                {
                    int rt = _formMain.initDeliveryAppOrderReceiver();
                    if (rt < 0)
                    {
                        ToastsManager.toastsError("땡겨요 주문 연결 시작 중 오류 발생 하였습니다." + "(" + rt + ")");
                        return;
                    }
                    ToastsManager.toastsInformation("땡겨요 주문 연동이 시작 되었습니다.");
                }
            }
            catch (Exception ex)
            {

            }

            // Reached only when the try block completes without returning or an exception is
            // caught; the early returns above skip it.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// A change event whose new state equals the stored DELIVERY_APP_DDANGYO_ORDER_PAPER_PRINT
        /// value writes nothing.
        /// </summary>
        private void checkBoxDeliveryAppDdangyoOrderPaperPrint_CheckedChanged(object sender, EventArgs e)
        {
            bool v = checkBoxDeliveryAppDdangyoOrderPaperPrint.Checked;
            if (v != Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORDER_PAPER_PRINT)
            {
                saveDeliveryAppDdangyoOrderPaperPrint(v);
            }
        }

        /// <summary>
        /// Saves on every change without comparing to the stored value, and enables the port button
        /// and info label only while checked.
        /// </summary>
        private void checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint_CheckedChanged(object sender, EventArgs e)
        {
            buttonDeliveryAppDdangyoOriginalOrderPaperPrint.Enabled = checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.Checked;
            labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo.Enabled = checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.Checked;
            saveDeliveryAppDdangyoOriginalOrderPaperPrint(checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.Checked);
        }
    }
}
