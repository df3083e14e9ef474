/*
 * Handles the settings screen's caller-ID connections, a few Ddangyo delivery-app options and the
 * delivery-agency section. Each connect button asks before replacing a source when
 * CommonUtil.getCIDType is not -1, then calls clearCidConnect so that the serial CID device, KT
 * OPEN API and LGU+ OpenAPI are all closed and blanked first. For serial devices,
 * doWatingDialogJob runs doConnectCIDDeviceJob, which scans for ports and hands them to
 * doConnectCidDevice. That method picks the port, saves the CID_* settings and only then calls
 * _formMain.initCIDDevice. Delivery-agency options live in a separate Settings object that is
 * written through saveSettings, while the other options use Properties.Settings.Default and
 * savePropertiesSettings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using static MELTETIX.ModooPos.App.common.DeviceUtils;
using MELTETIX.ModooPos.App.model;

using MELTETIX.ModooPos.App.ui.popup.device;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.popup.print;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.ui.popup.payment;
using QUADARIO.CID;
using MELTETIX.Library.UIControls;
using MELTETIX.Module;
using MELTETIX.ModooPos.App.sound;


using IBatisNet.Common;
using Newtonsoft.Json;
using QUADARIO.CydeNia.App.Utils;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.ui.settings
{
    /// <summary>
    /// 설정 화면
    /// </summary>
    public partial class FormManager : Form, IMainFormChildFrm
    {
        /// <summary>
        /// Opens the serial printer picker, seeded with the stored Ddangyo port and baud rate and
        /// with the ten in/out port settings of the delivery apps. The port is saved and the info
        /// refreshed only on OK. Any other result leaves the settings unchanged, and the using
        /// block disposes the dialog either way.
        /// </summary>
        private void buttonDeliveryAppDdangyoOriginalOrderPaperPrint_Click(object sender, EventArgs e)
        {
            using (FormSelectSerialPrinter form = new FormSelectSerialPrinter(Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORIGINAL_ORDER_PAPER_PRINT_PORT, Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE,
                                                           new List<string> { Properties.Settings.Default.DELIVERY_APP_BAEMIN_IN, Properties.Settings.Default.DELIVERY_APP_BAEMIN_OUT, Properties.Settings.Default.DELIVERY_APP_YOGIYO_IN, Properties.Settings.Default.DELIVERY_APP_YOGIYO_OUT, Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_IN, Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_OUT, Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_IN, Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_OUT, Properties.Settings.Default.DELIVERY_APP_DDANGYO_IN, Properties.Settings.Default.DELIVERY_APP_DDANGYO_OUT }))
            {
                DialogResult dr = form.ShowDialog(this);
                if (dr == DialogResult.OK)
                {
                    saveDeliveryAppDdangyoOriginalOrderPaperPrintPort(form.PortName, form.PortBaudRate);
                    updatelDeliveryAppDdangyoOriginalOrderPaperPrintInfo();
                }
            }
        }

        /// <summary>
        /// Saves only when the box differs from the stored value, so setting Checked to the stored
        /// value from code causes no write.
        /// </summary>
        private void checkBoxDeliveryAppDdangyoNotificationSound_CheckedChanged(object sender, EventArgs e)
        {
            bool value = checkBoxDeliveryAppDdangyoNotificationSound.Checked;
            if (value != Properties.Settings.Default.DELIVERY_APP_DDANGYO_NOTIFICATION_SOUND)
            {
                saveDeliveryAppDdangyoNotificationSound(value);
            }
        }

        /// <summary>
        /// Plays the delivery order sound once, so the user can hear the alert that is being
        /// switched on or off.
        /// </summary>
        private void buttonDeliveryAppDdangyoNotificationSoundPlay_Click(object sender, EventArgs e)
        {
            SoundManager.playSoundOrderDelivery(true);
        }

        /// <summary>
        /// Same compare-before-save pattern as the notification sound checkbox.
        /// </summary>
        private void checkBoxDeliveryAppDdangyoUsePhysicalPort_CheckedChanged(object sender, EventArgs e)
        {
            bool value = checkBoxDeliveryAppDdangyoUsePhysicalPort.Checked;
            if (value != Properties.Settings.Default.DELIVERY_APP_DDANGYO_USE_PHYSICAL_PORT)
            {
                saveDeliveryAppDdangyoUsePhysicalPort(value);
            }
        }

        /// <summary>
        /// Opens one of two help pages: the first when the OS major version is 6 or higher (Vista
        /// onward), the second on version 5 and below. Any exception from Process.Start is
        /// discarded, so a failed launch shows nothing.
        /// </summary>
        private void buttonGotoDdangyoHelp_Click(object sender, EventArgs e)
        {
            try
            {
                string url = Environment.OSVersion.Version.Major > 5 ? "http://help.example/222160408000" : "http://help.example/222160442120";
                Process.Start(url);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Tears down all three caller-ID sources in one pass: the serial or USB CID device, the KT
        /// call manager and the LGU+ OpenAPI. Each is closed through _formMain when that is set,
        /// and its setting is blanked. Every connect handler calls this first, so at most one
        /// source stays configured. If any step throws, the steps after it and the final save are
        /// skipped, and only console output records it.
        /// </summary>
        private void clearCidConnect()
        {
            try
            {
                labelCIDConnectInfo.Text = "CID 연결을 선택하십시오.";

                if (_formMain != null)
                {
                    _formMain.closeCIDDevice();
                }
                Properties.Settings.Default.CID_PORT = string.Empty;
                Properties.Settings.Default.CID_MODEL = string.Empty;
                // A baud rate of 0, together with the empty port and model, marks the CID device
                // as not configured.
                Properties.Settings.Default.CID_BAUDRATE = 0;
                // Connect and find-password are enabled only in the paid version, and config stays
                // disabled until a KT login succeeds.
                buttonKTCallManagerConnect.Enabled = QUADARIO.CydeNia.App.Utils.CommonUtil.isPaidVersion();
                buttonKTCallManagerConfig.Enabled = false;
                buttonKTCallManagerFindPasswd.Enabled = QUADARIO.CydeNia.App.Utils.CommonUtil.isPaidVersion();

                labelKTCallManagerConnectState.Text = "KT OPEN API 연결을 선택 하십시오.";
                if (_formMain != null)
                {
                    _formMain.closeKTCallManager();
                }
                Properties.Settings.Default.CID_KT_CALL_MANAGER = string.Empty;

                buttonLGUOpenApiConnect.Enabled = QUADARIO.CydeNia.App.Utils.CommonUtil.isPaidVersion();
                labelLGUOpenApiConnectState.Text = "LGU+ OpenAPI 연결을 선택 하십시오.";
                if (_formMain != null)
                {
                    _formMain.closeLGUOpenApi();
                }
                Properties.Settings.Default.CID_LGU_OPENAPI = string.Empty;

                // One save persists every value blanked above.
                savePropertiesSettings();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// May be reached from the wait-dialog job, so it re-dispatches itself onto the UI thread
        /// with Invoke, which blocks the caller until the UI thread has finished. The baud rate is
        /// fixed at 19200 for every serial product that comes through here. Failures are reported
        /// as toasts and nothing is returned, so the job that calls it cannot see them.
        /// </summary>
        private void doConnectCidDevice(CID_PRODUCT product, string model, List<string> ports)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new doConnectCidDeviceDelegate(doConnectCidDevice), new object[] { product, model, ports });
                    return;
                }

                String port = null;
                int baudrate = 19200;
                {
                    // A single scanned port is used directly; for example {"COM3"} selects COM3
                    // with no dialog, while {"COM3","COM5"} shows the picker. Cancelling the
                    // picker returns before any setting is written.
                    if (ports.Count == 1)
                    {
                        port = ports.First();
                    }
                    else
                    {
                        using (FormSelectSerialPort form = new FormSelectSerialPort(ports))
                        {
                            if (DialogResult.OK != form.ShowDialog(this))
                            {
                                return;
                            }

                            port = form.Port;
                        }
                    }

                    if (String.IsNullOrEmpty(port))
                    {
                        return;
                    }

                    // Returns before the settings are touched, so nothing is saved in this case.
                    if (_formMain == null) // 테스트 폼으로 사용되는 경우
                    {
                        ToastsManager.toastsError("CID 장치를 연결 할 수 없습니다.", 10000);
                        return;
                    }

                    // The port, model and baud rate are saved before initCIDDevice is called,
                    // which keeps this order the same as the Sunpo path.
                    Properties.Settings.Default.CID_PORT = port;
                    Properties.Settings.Default.CID_MODEL = model;
                    Properties.Settings.Default.CID_BAUDRATE = baudrate;

                    savePropertiesSettings();

                    int result = _formMain.initCIDDevice();

                    // A negative result calls clearCidConnect, which erases the values just saved
                    // so that a failed device is not kept. For example, result -2 shows "(-2)"
                    // plus a hint to close the other program that holds the device, while -1 shows
                    // only the code.
                    if (result < 0)
                    {
                        clearCidConnect();

                        string errorMsg = "CID 장치를 연결하는 중 오류 발생 하였습니다.(" + result + ")";
                        if (result == -2)
                        {
                            errorMsg += "\nCID 장치를 사용중인 프로그램을 종료 하십시오.";
                        }
                        ToastsManager.toastsError(errorMsg, 10000);
                        return;
                    }

                    // The label names the device through CIDManager's display name and the chosen
                    // port.
                    labelCIDConnectInfo.Text = String.Format("CID 장치({0})가 {1}에 연결 되었습니다.", CIDManager.getDeviceDisplayName(model), port);
                    ToastsManager.toastsInformation("CID 장치가 연결 되었습니다.", 5000);
                }
            }
            catch (Exception ex)
            {
                // Exceptions here, including those raised on the UI thread after Invoke, end as an
                // error toast that carries the exception message.
                ToastsManager.toastsError("CID 장치를 연결 할 수 없습니다.\n" + ex.Message, 10000);
            }
        }

        /// <summary>
        /// Callback for doWatingDialogJob: valueInt carries a CID_PRODUCT cast to int, and obj is
        /// not read. It returns -10 when no Call Star port is found, -20 when no Speed BuReuMi port
        /// is found and -99 on an exception. It returns 0 otherwise, even if doConnectCidDevice
        /// later cancels or fails, because that method reports its own outcome.
        /// </summary>
        private int doConnectCIDDeviceJob(FormWaitJob formWaitJob, object obj, int valueInt, out string error, out object objectResult)
        {
            error = string.Empty;
            objectResult = null;

            try
            {
                CID_PRODUCT product = (CID_PRODUCT)valueInt;
                List<String> ports = null;
                string model = null;

                if (product == CID_PRODUCT.CALL_STAR)
                {
                    // Replaces the wait dialog's text while the port scan runs.
                    formWaitJob.updateMessage("콜스타(Call Star) CTI-136S를 검색하고 있습니다.\r\n잠시만 기다려 주십시오.");

                    ports = QUADARIO.CID.CallStar.CTI130.getPorts();
                    if (ports == null || ports.Count < 1)
                    {
                        error = "콜스타(Call Star) CTI-136S를 찾을 수 없습니다.\r\n연결 상태를 확인 하십시오.";
                        // The error is shown here, and the click handler then shows a second toast
                        // with the code, such as "(-10)".
                        ToastsManager.toastsError(error, 10000);
                        return -10;
                    }
                    model = "CTI-136S";
                }
                else if (product == CID_PRODUCT.SPEED_BUREUMI)
                {
                    formWaitJob.updateMessage("Speed 부르미 장치를 검색하고 있습니다.\r\n잠시만 기다려 주십시오.");

                    ports = QUADARIO.CID.SpeedBuReuMi.SpeedBuReuMiDevice.getPorts();
                    if (ports == null || ports.Count < 1)
                    {
                        error = "Speed 부르미를 찾을 수 없습니다.\r\n연결 상태를 확인 하십시오.";
                        ToastsManager.toastsError(error, 10000);
                        return -20;
                    }
                    model = "SpeedBuReuMiDevice";
                }

                // Runs the port choice and connection, re-entering the UI thread through
                // doConnectCidDevice's Invoke check.
                doConnectCidDevice(product, model, ports);

                return 0;
            }
            catch (Exception ex)
            {
                // Logs the exception and hands its message back through error along with -99.
                Log.Error(ex);
                error = ex.Message;
                return -99;
            }
        }

        /// <summary>
        /// Asks first when some CID source is already set, then clears all sources before scanning.
        /// As a result, the old connection is gone even if the scan finds nothing. A negative job
        /// result produces a toast that carries the code.
        /// </summary>
        private void buttonConnectCidCallStar_Click(object sender, EventArgs e)
        {
            int cidType = CommonUtil.getCIDType();
            if (cidType != -1)
            {
                if (MessageBox.AskYesNo(this, "이미 연결된 발신자 번호 표시가 있습니다.\r\n연결을 끊고 새로 연결 하시겠습니까?") != DialogResult.Yes)
                {
                    return;
                }
            }

            clearCidConnect();

            int result = doWatingDialogJob(doConnectCIDDeviceJob, null, (int)CID_PRODUCT.CALL_STAR, "콜스타 CID 장치 검색을 시작합니다.\r\n잠시만 기다려 주십시오.");
            if (result < 0)
            {
                ToastsManager.toastsError("콜스타 CID 장치를 연결 할 수 없습니다.(" + result + ")", 10000);
                return;
            }
        }

        /// <summary>
        /// Same flow as Call Star, with the Speed BuReuMi product code and its own error text.
        /// </summary>
        private void buttonConnectCidSpeedBureumi_Click(object sender, EventArgs e)
        {
            int cidType = CommonUtil.getCIDType();
            if (cidType != -1)
            {
                if (MessageBox.AskYesNo(this, "이미 연결된 발신자 번호 표시가 있습니다.\r\n연결을 끊고 새로 연결 하시겠습니까?") != DialogResult.Yes)
                {
                    return;
                }
            }

            clearCidConnect();

            int result = doWatingDialogJob(doConnectCIDDeviceJob, null, (int)CID_PRODUCT.SPEED_BUREUMI, "Speed 부르미 CID 장치 검색을 시작합니다.\r\n잠시만 기다려 주십시오.");
            if (result < 0)
            {
                ToastsManager.toastsError("Speed 부르미 장치를 연결 할 수 없습니다.(" + result + ")", 10000);
                return;
            }
        }

        /// <summary>
        /// No port scan is done: the device count comes from _formMain, and the _formMain null
        /// check runs only after clearCidConnect has already dropped any existing source. When the
        /// count is below 1, the connection stops with nothing saved.
        /// </summary>
        private void buttonConnectCidSunpo_Click(object sender, EventArgs e)
        {
            int cidType = CommonUtil.getCIDType();
            if (cidType != -1)
            {
                if (MessageBox.AskYesNo(this, "이미 연결된 발신자 번호 표시가 있습니다.\r\n연결을 끊고 새로 연결 하시겠습니까?") != DialogResult.Yes)
                {
                    return;
                }
            }

            clearCidConnect();

            if (_formMain == null)
            {
                ToastsManager.toastsError("CID 장치를 연결 할 수 없습니다.", 10000);
                return;
            }

            int deviceCount = _formMain.getConnectedSunpoDeviceCount();
            if (deviceCount < 1)
            {
                ToastsManager.toastsError("연결된 선포전자 CID 장치를 찾을 수 없습니다.", 10000);
                return;
            }

            // Fixed values replace a scanned port and baud rate, and they are saved before
            // initCIDDevice as in the serial path.
            string model = "sunpo";
            Properties.Settings.Default.CID_PORT = "0";
            Properties.Settings.Default.CID_MODEL = model;
            Properties.Settings.Default.CID_BAUDRATE = 1;

            savePropertiesSettings();

            int result = _formMain.initCIDDevice();

            // On failure the saved values are cleared again. Unlike the serial path, there is no
            // extra hint for -2.
            if (result < 0)
            {
                clearCidConnect();

                ToastsManager.toastsError("CID 장치를 연결하는 중 오류 발생 하였습니다.(" + result + ")", 10000);
                return;
            }

            labelCIDConnectInfo.Text = String.Format("CID 장치({0})가 연결 되었습니다.", CIDManager.getDeviceDisplayName(model));
            ToastsManager.toastsInformation("CID 장치가 연결 되었습니다.", 5000);
        }

        /// <summary>
        /// The module registration check comes first, so declining or failing it returns before any
        /// existing caller-ID source is touched. After the confirm and clearCidConnect, cancelling
        /// the login dialog leaves no source connected at all.
        /// </summary>
        private void buttonKTCallManagerConnect_Click(object sender, EventArgs e)
        {
            if (KtCallManager.isRegistedRegistry() == false)
            {
                if (MessageBox.AskYesNo(this, "KT OPEN API 모듈 등록이 필요합니다.\r\n등록 하시겠습니까?") != DialogResult.Yes)
                {
                    return;
                }

                int result = KtCallManager.executeRegisteToRegistry();
                if (result < 0)
                {
                    MessageBox.Error(this, string.Format("KT OPEN API 모듈 등록을 할수 없습니다.({0})", result));
                    return;
                }
            }

            int cidType = CommonUtil.getCIDType();
            if (cidType != -1)
            {
                if (MessageBox.AskYesNo(this, "이미 연결된 발신자 번호 표시가 있습니다.\r\n연결을 끊고 새로 연결 하시겠습니까?") != DialogResult.Yes)
                {
                    return;
                }
            }
            clearCidConnect();

            using (FormInputLoginInformation form = new FormInputLoginInformation("KT OPEN API"))
            {
                DialogResult dr = form.ShowDialog(this);
                if (dr != DialogResult.OK)
                {
                    return;
                }

                // The entered ID and password are encrypted together with GlobalValue.LoginID. A
                // null or empty result stops here with nothing saved.
                string encryptUser = KtCallManager.encryptUserInformation(GlobalValue.LoginID, form.Id, form.Password);
                if (string.IsNullOrEmpty(encryptUser))
                {
                    ToastsManager.toastsError("KT OPEN API 로그인 정보를 확인 할수 없습니다.", 10000);
                    return;
                }

                int result = _formMain.initKTCallManager(encryptUser);
                // Success is judged by KtCallManagerError.isSuccess, not by sign as in the LGU+
                // path. A failed login is closed at once, and the toast adds the text from
                // getResultMessage.
                if (KtCallManagerError.isSuccess(result) == false)
                {
                    _formMain.closeKTCallManager();

                    ToastsManager.toastsError(string.Format("KT OPEN API에 로그인 할수 없습니다.({0})\r\n{1}", result, KtCallManagerError.getResultMessage(result)), 10000);
                    return;
                }

                // Only the encrypted string is persisted, and only after the login has succeeded.
                Properties.Settings.Default.CID_KT_CALL_MANAGER = encryptUser;
                savePropertiesSettings();

                // After login, config and find-password become enabled regardless of version,
                // while connect still follows the paid-version check.
                buttonKTCallManagerConnect.Enabled = QUADARIO.CydeNia.App.Utils.CommonUtil.isPaidVersion();
                buttonKTCallManagerConfig.Enabled = true;
                buttonKTCallManagerFindPasswd.Enabled = true;

                labelKTCallManagerConnectState.Text = "KT 통화매니저가 \"" + form.Id + "\"로 연결 되었습니다.";
            }
            // The toast reuses the label text that was set inside the using block.
            ToastsManager.toastsInformation(labelKTCallManagerConnectState.Text, 5000);
        }

        private void buttonKTCallManagerLineJoin_Click(object sender, EventArgs e)
        {
            try
            {
                // The line-join, config, find-password and help buttons only forward to _formMain,
                // and their exceptions go to the console alone.
                _formMain.KTCallManagerLineJoin();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void buttonKTCallManagerConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the fixed arguments 36880 and 0 to the call manager's config window as
                // they stand.
                _formMain.KTCallManagerShowConfig(36880, 0);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void buttonKTCallManagerFindPasswd_Click(object sender, EventArgs e)
        {
            try
            {
                _formMain.KTCallManagerFindPasswdEx();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void buttonKTCallManagerHelp_Click(object sender, EventArgs e)
        {
            try
            {
                _formMain.KTCallManagerHelpEx();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Restarts the program with its current arguments plus "--ktopenapi register". Skip(1)
        /// drops element 0, the executable path. For example, a launch with "a b" restarts with "a
        /// b --ktopenapi register", and a launch with no arguments gives " --ktopenapi register"
        /// with a leading space. The new process starts before this one ends, and
        /// Environment.Exit(0) terminates even if Application.Exit leaves threads running.
        /// </summary>
        private void buttonKTCallManagerRegisterModule_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.AskYesNo(this, "KT OPEN API 관련 모듈을 재등록을 위해\r\nmyBell을 다시 시작 하시겠습니까?") != DialogResult.Yes)
                {
                    return;
                }

                string[] args = Environment.GetCommandLineArgs().Skip(1).ToArray();
                string arguments = string.Join(" ", args) + " --ktopenapi register";

                Console.WriteLine(arguments);

                Process.Start(Application.ExecutablePath, arguments);
                Application.Exit();
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Mirrors the KT connect flow for LGU+, with two differences: any negative init result
        /// counts as failure, and the config and find-password buttons are not changed.
        /// </summary>
        private void buttonLGUOpenApiConnect_Click(object sender, EventArgs e)
        {
            if (MELTETIX.ModooPos.App.lgu.LgUManager.isRegistedRegistry() == false)
            {
                if (MessageBox.AskYesNo(this, "LGU+ OPEN API 모듈 등록이 필요합니다.\r\n등록 하시겠습니까?") != DialogResult.Yes)
                {
                    return;
                }

                int result = MELTETIX.ModooPos.App.lgu.LgUManager.executeRegisteToRegistry();
                if (result < 0)
                {
                    MessageBox.Error(this, string.Format("LGU+ OPEN API 모듈 등록을 할수 없습니다.({0})", result));
                    return;
                }
            }

            int cidType = CommonUtil.getCIDType();
            if (cidType != -1)
            {
                if (MessageBox.AskYesNo(this, "이미 연결된 발신자 번호 표시가 있습니다.\r\n연결을 끊고 새로 연결 하시겠습니까?") != DialogResult.Yes)
                {
                    return;
                }
            }
            clearCidConnect();

            using (FormInputLoginInformation form = new FormInputLoginInformation("LGU+ OPEN API"))
            {
                DialogResult dr = form.ShowDialog(this);
                if (dr != DialogResult.OK)
                {
                    return;
                }

                // Encrypts the credentials together with GlobalValue.LoginID. An empty result
                // aborts with nothing saved.
                string encryptUser = MELTETIX.ModooPos.App.lgu.LgUManager.encryptUserInformation(GlobalValue.LoginID, form.Id, form.Password);
                if (string.IsNullOrEmpty(encryptUser))
                {
                    ToastsManager.toastsError("LGU+ OPEN API 로그인 정보를 확인 할수 없습니다.", 10000);
                    return;
                }

                int result = _formMain.initLGUOpenApi(encryptUser);
                if (result < 0)
                {
                    _formMain.closeLGUOpenApi();

                    ToastsManager.toastsError(string.Format("LGU+ OPEN API에 로그인 할수 없습니다.({0})", result), 10000);
                    return;
                }

                // Persists the encrypted login only after initLGUOpenApi has succeeded.
                Properties.Settings.Default.CID_LGU_OPENAPI = encryptUser;
                savePropertiesSettings();

                buttonLGUOpenApiConnect.Enabled = QUADARIO.CydeNia.App.Utils.CommonUtil.isPaidVersion();

                labelLGUOpenApiConnectState.Text = "LGU+ OPEN API가 \"" + form.Id + "\"로 연결 되었습니다.";
            }
            ToastsManager.toastsInformation(labelLGUOpenApiConnectState.Text, 5000);
        }

        /// <summary>
        /// Writes Properties.Settings.Default directly, but only when the value changed, so it
        /// avoids a save when the box is set to the stored value.
        /// </summary>
        private void checkBoxMoveToOrderWhenCall_CheckedChanged(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.USE_MOVE_TO_ORDER_WHEL_CALL != checkBoxMoveToOrderWhenCall.Checked)
            {
                Properties.Settings.Default.USE_MOVE_TO_ORDER_WHEL_CALL = checkBoxMoveToOrderWhenCall.Checked;
                savePropertiesSettings();
            }
        }

        /// <summary>
        /// Can be called from another thread: it marshals onto the UI thread and then runs the home
        /// button handler with null sender and arguments. Exceptions are discarded.
        /// </summary>
        public void onClickHome()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new onClickHomeDelegate(onClickHome));
                    return;
                }

                btnHome_Click(null, null);
            }
            catch (Exception) { }
        }

        #region 배달대행

        /// <summary>
        /// Loads the delivery-agency controls from Settings when the feature can be used. The
        /// enable checkbox is active only if GlobalValue.UseOrderCallbackServer is true, and the
        /// panel follows that checkbox. If the change handlers are attached, setting the controls
        /// here fires them with the stored values.
        /// </summary>
        private void InitDeliveryAgency()
        {
            if (CommonUtil.isDeliveryAgencyCanUse())
            {
                checkBoxDeliveryAgencyUse.Enabled = GlobalValue.UseOrderCallbackServer;
                checkBoxDeliveryAgencyUse.Checked = Settings.DefaultDeliveryAgencyUse;

                checkBoxDeliveryAgencyOrderCompleteWhenDeliveryComplete.Checked = Settings.DefaultDeliveryAgencyUseAutoOrderComplete;
                checkBoxDeliveryFeePreview.Checked = Settings.DefaultDeliveryAgencyUsePreviewFee;
                checkBoxDeliveryAgencyNotificationSound.Checked = Settings.DefaultDeliveryAgencyUseNotificationSound;

                panelDeliveryAgency.Enabled = checkBoxDeliveryAgencyUse.Checked;

                // Builds the cooking-time list and selects an item. The fallback is the index of
                // 20 in COOKING_TIMES (-1 if absent), and the loop overrides it with the index of
                // the stored time. Items.Count before each Add equals the list index. For example,
                // with values [10,20,30], a stored 30 selects index 2, and a stored 25 falls back
                // to index 1. If the change handler is attached, that fallback then saves 20.
                int selectedValue = COOKING_TIMES.FindIndex(i => i.Value == 20);
                comboBoxDeliveryAgencyOrderDefaultCookingTime.Items.Clear();
                foreach (ItemDataInt item in COOKING_TIMES)
                {
                    if (Settings.DefaultDeliveryAgencyCookingTime == item.Value)
                    {
                        selectedValue = comboBoxDeliveryAgencyOrderDefaultCookingTime.Items.Count;
                    }
                    comboBoxDeliveryAgencyOrderDefaultCookingTime.Items.Add(item);
                }
                comboBoxDeliveryAgencyOrderDefaultCookingTime.SelectedIndex = selectedValue;

                // The stored call type is used directly as the combo index, and that handler skips
                // saving when the value is equal.
                comboBoxCallDeliveryAgencyAfterOrder.SelectedIndex = Settings.DefaultDeliveryAgencyUseCallAfterOrdered;

                updateDeliveryAgencyAccountInformation();
            }
            else
            {
                // 배달대행 Disable
                checkBoxDeliveryAgencyUse.Enabled = false;
                // If the handler is attached and the stored setting is on, this uncheck clears the
                // saved login and the agency manager and saves the feature as off.
                checkBoxDeliveryAgencyUse.Checked = false;
                panelDeliveryAgency.Enabled = false;
            }
        }

        /// <summary>
        /// Shows a prompt when no agency is enabled. If the manager, agency and settings chain is
        /// non-null and the hide flag is set, it shows a company instead of the ID. That company is
        /// the agency NAME when the stored company equals Agency.ID under a case-sensitive
        /// string.Compare, and the stored company string otherwise. In every other enabled case it
        /// shows the stored agency ID.
        /// </summary>
        private void updateDeliveryAgencyAccountInformation()
        {
            try
            {
                string info = "\"배달대행 연결하기\" 버튼을 선택 하십시오.";
                if (CommonUtil.isDeliveryAgencyEnable())
                {
                    if (GlobalValue.DeliveryAgencyManager != null &&
                        GlobalValue.DeliveryAgencyManager.Agency != null &&
                        GlobalValue.DeliveryAgencyManager.Agency.settings != null &&
                        GlobalValue.DeliveryAgencyManager.Agency.settings.isHideSisplayId() == true)
                    {
                        info = string.Format("배달대행사 \"{0}\"(으)로 연결되었습니다.", string.Compare(Settings.DefaultDeliveryAgencyCompany, GlobalValue.DeliveryAgencyManager.Agency.ID) == 0 ? GlobalValue.DeliveryAgencyManager.Agency.NAME : Settings.DefaultDeliveryAgencyCompany );
                    }
                    else
                    {
                        info = string.Format("배달대행사 ID \"{0}\"(으)로 연결되었습니다.", Settings.DefaultDeliveryAgencyID);
                    }
                }

                labelDeliveryAgencyAccountInformation.Text = info;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Each save helper below sets one Settings value and calls saveSettings, and any exception
        /// from either step is discarded.
        /// </summary>
        private void saveDeliveryAgencyUse(bool use)
        {
            try
            {
                Settings.DefaultDeliveryAgencyUse = use;
                saveSettings();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Writes the login ID, agency ID and company together, then saves once, so the three
        /// values are persisted as a set.
        /// </summary>
        private void saveDeliveryAgencyAccount(string loginId, string idDeliveryAgency, string deliveryAgencyCompany)
        {
            try
            {
                Settings.DeliveryAgencySavedLoginID = loginId;
                Settings.DefaultDeliveryAgencyID = idDeliveryAgency;
                Settings.DefaultDeliveryAgencyCompany = deliveryAgencyCompany;
                saveSettings();
            }
            catch (Exception) { }
        }

        private void saveDeliveryAgencyOrderCompleteWhenDeliveryComplete(bool use)
        {
            try
            {
                Settings.DefaultDeliveryAgencyUseAutoOrderComplete = use;
                saveSettings();
            }
            catch (Exception) { }
        }

        private void saveDeliveryAgencyFeePreview(bool use)
        {
            try
            {
                Settings.DefaultDeliveryAgencyUsePreviewFee = use;
                saveSettings();
            }
            catch (Exception) { }
        }

        private void saveDeliveryAgencyNotificationSound(bool use)
        {
            try
            {
                Settings.DefaultDeliveryAgencyUseNotificationSound = use;
                saveSettings();
            }
            catch (Exception) { }
        }

        private void saveDeliveryAgencyCookingTime(int cookingTime)
        {
            try
            {
                Settings.DefaultDeliveryAgencyCookingTime = cookingTime;
                saveSettings();
            }
            catch (Exception) { }
        }

        private void saveCallDeliveryAgencyAfterOrder(int callType)
        {
            try
            {
                Settings.DefaultDeliveryAgencyUseCallAfterOrdered = callType;
                saveSettings();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves whenever a non-null item is selected, without comparing it to the stored value, so
        /// the selection made during init also writes.
        /// </summary>
        private void comboBoxDeliveryAgencyOrderDefaultCookingTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ItemDataInt item = comboBoxDeliveryAgencyOrderDefaultCookingTime.SelectedItem as ItemDataInt;
                if (item != null)
                {
                    saveDeliveryAgencyCookingTime(item.Value);
                }
            }
            catch (Exception) { }
        }

        private void comboBoxCallDeliveryAgencyAfterOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Compares with the stored value first. A cleared selection (-1) is also stored if
                // it differs.
                int callType = comboBoxCallDeliveryAgencyAfterOrder.SelectedIndex;
                if (Settings.DefaultDeliveryAgencyUseCallAfterOrdered != callType)
                {
                    saveCallDeliveryAgencyAfterOrder(callType);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The panel follows the checkbox immediately. Only switching off while the stored value is
        /// on clears the saved login ID, drops the global agency manager and persists the change.
        /// Switching on only enables the panel and saves nothing here, and the account label is
        /// refreshed in both cases.
        /// </summary>
        private void checkBoxDeliveryAgencyUse_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool use = checkBoxDeliveryAgencyUse.Checked;

                panelDeliveryAgency.Enabled = use;

                if (use != Settings.DefaultDeliveryAgencyUse &&
                    !use)
                {
                    Settings.DeliveryAgencySavedLoginID = string.Empty;
                    GlobalValue.DeliveryAgencyManager = null;

                    saveDeliveryAgencyUse(use);
                    ToastsManager.toastsInformation("배달대행사 연결이 중지 되었습니다.", 5000);
                }

                updateDeliveryAgencyAccountInformation();
            }
            catch (Exception) { }
        }

        #endregion
    }
}
