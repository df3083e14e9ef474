/*
 * Backs a settings dialog for one order-app link. It reads a LinkedData record into on/off
 * switches and writes each switch change back into that record, saving with Settings.save(false).
 * Turning the main switch on prepares a virtual serial port pair, either through Com0ComManager or
 * through the other virtual serial port path. It then stores the port names in PortIn/PortOut and
 * re-initializes all receivers through MainFormEvents, and most failure paths put the previous Use
 * value back. initializeData is where _data is pushed into the controls, and onSwitchUse calls it
 * in finally so the switches match what was saved.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.io.com0com;
using static MELTETIX.ModooPos.App.model.OrderAppData;
using MELTETIX.ModooPos.App.ui.popup.print;
using QUADARIO.CydeNia.App.Common;
using QUADARIO.CydeNia.App.V2.Forms;
using NF.Daemon.VirtualSerialPort;
using MELTETIX.ModooPos.App.events;
using WindowToolUtils = MELTETIX.ModooPos.App.common.WindowToolUtils;
using MainFormEvents = MELTETIX.ModooPos.App.events.MainFormEvents;
using OrderAppPortManageParm1 = MELTETIX.ModooPos.App.events.OrderAppPortManageParm1;
using OrderAppPortManageParm2 = MELTETIX.ModooPos.App.events.OrderAppPortManageParm2;
using FabulaTechPortParm1 = MELTETIX.ModooPos.App.events.FabulaTechPortParm1;
using EventsParamSerialPort = MELTETIX.ModooPos.App.events.EventsParamSerialPort;
using MyProperties = MELTETIX.ModooPos.App.Properties;
using MELTETIX.ModooPos.App.sound;
using RoundConer = System.Windows.Forms.RoundConer;

namespace QUADARIO.CydeNia.App.OrderSheetProcess
{
    public partial class FormOrderSheetProcessCompanySetting : FormV2Base
    {
        #region Fields

        /// <summary>
        /// 주문지 데이타
        /// </summary>
        private LinkedData _data;

        /// <summary>
        /// Passed to SoundManager as the key for the order-sheet sound when the play button is
        /// pressed.
        /// </summary>
        private string _id;
        /// <summary>
        /// Display name used in the title, the switch caption and every user message and toast.
        /// </summary>
        private string _name;
        /// <summary>
        /// Group number handed to Com0ComManager to pick which port pair this link uses.
        /// </summary>
        private int _com0ComGroup;
        /// <summary>
        /// Port class name handed to Com0ComManager along with the group number.
        /// </summary>
        private string _portClassName;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first so the controls exist before any handler or base
        /// initialization touches them. The arguments are only stored here; nothing reads them
        /// until the base class calls initializeControls and initializeData.
        /// </summary>
        public FormOrderSheetProcessCompanySetting(LinkedData data, string id, string name, int com0ComGroup, string portClassName)
        {
            this.InitializeComponent();

            // onLoad only forwards to the base; the base initialization hooks are expected to fill
            // the controls from the stored fields.
            this.Load += this.onLoad;
            this.Paint += this.onPaint;

            _data = data;

            _id = id;
            _name = name;
            _com0ComGroup = com0ComGroup;
            _portClassName = portClassName;
        }

        #endregion Constructors

        #region Protected Methods

        /// <summary>
        /// Replaces the designer placeholder texts with the link name, so the title shows _name and
        /// the main switch reads "{_name} 사용하기".
        /// </summary>
        protected override void initializeControls()
        {
            base.initializeControls();

            try
            {
                this.labelTitle.Text = _name;
                this.labelUseTitle.Text = $"{_name} 사용하기";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies every stored flag from _data into its switch and sets the enabled state of the
        /// dependent controls. It is safe to call repeatedly, and onSwitchUse calls it after every
        /// attempt so the UI reflects the saved values, including a rolled-back Use.
        /// </summary>
        protected override void initializeData()
        {
            base.initializeData();

            try
            {
                // Read once so the information label, the content panel and the main switch all
                // use the same Use value.
                var newValue = _data.Use;

                // Runs before the Visible assignment below, which then overrides the visibility
                // this call sets from the port names.
                updatePortInformation(_data.PortIn, _data.PortOut);

                this.switchPrint.On = _data.UsePrint;

                // The original-order-paper settings button is only clickable while that feature is
                // on.
                this.switchUsePrintOrignal.On = this.buttonSettingPrintOrignal.Enabled = _data.OrignalOrderPaper.Use;

                this.switchSound.On = _data.UseNotiicationSound;

                this.switchUsePhysicalSerialPort.On = _data.UsePhysicalSerialPort;

                this.switchUseDeliveryAgency.On = _data.UseDeliveryAgency;

                // With Use off, the whole content panel is disabled, so the sub-switches cannot be
                // changed until the link itself is on.
                this.labelInformation.Visible = newValue;
                this.panelContent.Enabled = newValue;
                this.switchUse.On = newValue;

                // Refreshes the linked-port text after the switches so the label matches the saved
                // OrignalOrderPaper values.
                updateOrignalOrderPaperInformation();
            }
            catch (Exception)
            {
            }
        }

        protected override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);
        }

        /// <summary>
        /// Builds the instruction text telling the user which port to enter in the external
        /// program. Only comportOut is shown, and the baud rate in the text is the constant 9600.
        /// </summary>
        protected virtual void updatePortInformation(string comportIn, string comportOut)
        {
            // Default text and hidden state when either port name is null or empty, for example
            // before the first successful setup.
            this.labelInformation.Text = $"\"{_name} 연결\"이 필요합니다.";
            this.labelInformation.Visible = false;

            try
            {
                // Both names must be present; with only one set, the label stays hidden.
                if (!string.IsNullOrEmpty(comportIn) && !string.IsNullOrEmpty(comportOut))
                {
                    var _information = $"\"{_name}\" PC접수 프로그램을 실행 하신 후 인쇄설정에서  Port는 \"{comportOut}\", BaudRate는 \"{9600}\"로 설정 하십시오.";
                    this.labelInformation.Text = _information;
                    this.labelInformation.Visible = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows "Port, BaudRate" of the original-order-paper printer, for example "COM5, 9600",
        /// only while that feature is on. Otherwise the label is emptied and hidden and the button
        /// is disabled.
        /// </summary>
        protected virtual void updateOrignalOrderPaperInformation()
        {
            this.buttonSettingPrintOrignal.Enabled = _data.OrignalOrderPaper.Use;
            this.labelUsePrintOrignalLinked.Text = _data.OrignalOrderPaper.Use ? $"{_data.OrignalOrderPaper.Port}, {_data.OrignalOrderPaper.BaudRate}" : string.Empty;
            this.labelUsePrintOrignalLinked.Visible = _data.OrignalOrderPaper.Use;
        }

        /// <summary>
        /// Applies the main on/off switch. The new value is saved first; each later failure writes
        /// oldValue back and saves again before returning, and the finally block always re-reads
        /// _data into the controls.
        /// </summary>
        protected virtual void onSwitchUse(bool newValue)
        {
            // Kept so any failure below can restore the value that was saved before this call.
            var oldValue = _data.Use;

            try
            {
                // Saving before the checks lets the receiver re-initialization below read the new
                // Use value.
                _data.Use = newValue;
                Settings.save(false);

                if (_data.Use == false)
                {
                    // Turning off closes All receivers and opens again those still in use, so
                    // this app's receiver stays closed; turning on closes All receivers further
                    // down before changing ports.
                    MainFormEvents.OrderAppReceiverManage(OrderAppPortManageParm1.All, OrderAppPortManageParm2.Close);
                    MainFormEvents.OrderAppReceiverManage(OrderAppPortManageParm1.All, OrderAppPortManageParm2.Initialize);
                }
                else
                {
                    // 0 selects the Com0ComManager pair path; any other value selects the
                    // single-port virtual serial port path.
                    var useVirtualSerialPort = QUADARIO.CydeNia.App.Utils.CommonUtil.getUseVirtualSerialPort();

                    if (useVirtualSerialPort == 0)
                    {
                        // If the system file check fails, the user may still continue by answering
                        // Yes; answering No rolls back.
                        if (!VirtualSerialPortUtils.checkPosReady2009SystemFile())
                        {
                            if (MsgBox.AskYesNo($"{_name} 연동에 필요한 시스템 파일 설치에 실패했습니다.\n계속 진행 하시겠습니까?", false) == DialogResult.No)
                            {
                                if (_data.Use != oldValue)
                                {
                                    _data.Use = oldValue;
                                    Settings.save(false);
                                }

                                return;
                            }
                        }

                        // Version 6.1 is Windows 7, which only gets this extra update check; the
                        // user is offered the download page and the setting is rolled back in
                        // either case.
                        if ((Environment.OSVersion.Version.Major == 6) && (Environment.OSVersion.Version.Minor == 1))
                        {
                            var isInstalledSHA2 = CheckKB3033929.isInstalledSHA2();

                            if (isInstalledSHA2 == false)
                            {
                                var result = MsgBox.AskYesNo(
                                $"{_name} 주문 연동을 위해서는 Windows 업데이트가 필요합니다." +
                                $"\r\n제어판의 Windows Update를 실행하셔서 최신 윈도우 업데이트를 설치 후 다시 \"{_name}\"을 선택하십시오." +
                                "\r\n\r\n윈도우 업데이트 다운로드 웹페이지로 이동 하시겠습니까?", false
                                );

                                if (result == DialogResult.Yes)
                                {
                                    var deployLink = WindowToolUtils.Is64BitOperatingSystem ? "https://www.microsoft.com/ko-kr/download/details.aspx?id=46148" : "https://www.microsoft.com/ko-kr/download/details.aspx?id=46078";
                                    Process.Start(deployLink);
                                }

                                if (_data.Use != oldValue)
                                {
                                    _data.Use = oldValue;
                                    Settings.save(false);
                                }

                                return;
                            }
                        }

                        // When the pair device is missing, it is installed inside a waiting dialog
                        // only after the user agrees.
                        if (Com0ComManager.isInstalledCom0Com() == false)
                        {
                            if (MsgBox.AskYesNo($"{_name} 주문연동에 필요한 장치를 찾을 수 없습니다.\r\n장치를 설치 하시겠습니까?", false) != DialogResult.Yes)
                            {
                                if (_data.Use != oldValue)
                                {
                                    _data.Use = oldValue;
                                    Settings.save(false);
                                }

                                return;
                            }

                            // The result is the installer's return code; -100 means the setup
                            // files were not found, and any other negative value is shown with its
                            // number.
                            var doSetupWatingResult = UiUtils.doWatingDialogJob(this, doSetupCom0Com, null, -1, "장치를 설치 중 입니다.\r\n잠시만 기다려 주십시오.");

                            if (doSetupWatingResult < 0)
                            {
                                string _message;
                                if (doSetupWatingResult == -100)
                                {
                                    _message = "장치 설치 관련 파일을 찾을 수 없습니다.";
                                }
                                else
                                {
                                    _message = "장치를 설치 할 수 없습니다.(" + doSetupWatingResult + ")";
                                }
                                ToastsManager.toastsError(_message, 10000);

                                if (_data.Use != oldValue)
                                {
                                    _data.Use = oldValue;
                                    Settings.save(false);
                                }

                                return;
                            }
                        }

                        // Built with the stored physical-serial-port flag, so changing that switch
                        // changes how the pair is set up on the next enable.
                        var com0ComManager = new Com0ComManager(_com0ComGroup, _data.UsePhysicalSerialPort, _portClassName);

                        // All receivers are closed before the pair is reinstalled, so no receiver
                        // holds one of its ports open.
                        MainFormEvents.OrderAppReceiverManage(OrderAppPortManageParm1.All, OrderAppPortManageParm2.Close);

                        // Runs doResetCom0Com with this manager in a waiting dialog, together with
                        // the value 1 that makes the job reinstall the pair before refreshing. The
                        // negative codes map as follows: -10 means the reinstall failed, -20 or
                        // -30 mean the manager or its device info could not be obtained, and
                        // anything else (such as -99) is reported as an initialization failure.
                        var doResetWatingResult = UiUtils.doWatingDialogJob(this, doResetCom0Com, com0ComManager, 1, "잠시만 기다려 주십시오.");

                        if (doResetWatingResult < 0)
                        {
                            string _message;
                            if (doResetWatingResult == -10)
                            {
                                _message = "장치를 설정할 수 없습니다.(" + doResetWatingResult + ")";
                            }
                            else if ((doResetWatingResult == -30) || (doResetWatingResult == -20))
                            {
                                _message = "장치 정보를 가져올 수 없습니다.(" + doResetWatingResult + ")";
                            }
                            else
                            {
                                _message = "장치를 초기화 할 수 없습니다.(" + doResetWatingResult + ")";
                            }
                            ToastsManager.toastsError(_message, 10000);

                            if (_data.Use != oldValue)
                            {
                                _data.Use = oldValue;
                                Settings.save(false);
                            }

                            return;
                        }

                        // Side A becomes PortIn and side B becomes PortOut; the information label
                        // shows side B as the port for the external program.
                        var _portIn = com0ComManager.getPairAPortName();
                        var _portOut = com0ComManager.getPairBPortName();

                        updatePortInformation(_portIn, _portOut);

                        _data.PortIn = _portIn;
                        _data.PortOut = _portOut;
                        Settings.save(false);
                    }
                    else
                    {
                        // Alternative path: a single virtual port is used for both PortIn and
                        // PortOut.
                        if (!QUADARIO.CydeNia.App.Utils.CommonUtil.isInstalledFabulaTechVirtualSerialPortControl())
                        {
                            if (MsgBox.AskYesNo($"{_name} 주문연동에 필요한 장치를 찾을 수 없습니다.\r\n장치를 설치 하시겠습니까?", false) != DialogResult.Yes)
                            {
                                if (_data.Use != oldValue)
                                {
                                    _data.Use = oldValue;
                                    Settings.save(false);
                                }

                                return;
                            }

                            // doSetupFabulaTech returns -10 for an unsupported OS, another
                            // negative code for an install failure, or 10 if the install did not
                            // finish within the polling time.
                            var doSetupWatingResult = UiUtils.doWatingDialogJob(this, doSetupFabulaTech, null, -1, "장치를 설치 중 입니다.\r\n잠시만 기다려 주십시오.");

                            if (doSetupWatingResult < 0)
                            {
                                string _message;
                                if (doSetupWatingResult == -10)
                                {
                                    _message = "Windows 7 이상 지원합니다.";
                                }
                                else
                                {
                                    _message = "장치를 설치 할 수 없습니다.(" + doSetupWatingResult + ")";
                                }
                                ToastsManager.toastsError(_message, 10000);

                                if (_data.Use != oldValue)
                                {
                                    _data.Use = oldValue;
                                    Settings.save(false);
                                }

                                return;
                            }
                            else if (doSetupWatingResult == 10)
                            {
                                // On 10 the method returns without restoring oldValue, so Use
                                // stays saved as on; the finally block still refreshes the
                                // controls.
                                ToastsManager.toastsWarning("장치 설치 프로그램이 완료되면 다시 시도하십시오.", 10000);

                                return;
                            }
                        }

                        // As in the other path, all receivers are closed before the port is
                        // created or recreated.
                        MainFormEvents.OrderAppReceiverManage(OrderAppPortManageParm1.All, OrderAppPortManageParm2.Close);

                        // An existing PortIn is reused; only the first setup asks DeviceUtils for
                        // a free port name.
                        var _port = string.IsNullOrEmpty(_data.PortIn) ? DeviceUtils.getFirstNotUsePortName() : _data.PortIn;

                        // Chooses between creating the port through VirtualSerialPortManager and
                        // through the FabulaTechPortManage event, depending on the
                        // VIRTUAL_SERIAL_PORT_SUB setting.
                        if (QUADARIO.CydeNia.App.Utils.CommonUtil.isVirtualSerialPortSubService(MyProperties.Settings.Default.VIRTUAL_SERIAL_PORT_SUB))
                        {
                            // A null result and a negative result.result are both treated as
                            // failure; the second shows the returned code and message.
                            var result = VirtualSerialPortManager.create(_name, _port, 9600, true);

                            if (result == null)
                            {
                                ToastsManager.toastsError($"\"{_name}\" 연동 포트를 설정 할 수 없습니다.", 10000);

                                if (_data.Use != oldValue)
                                {
                                    _data.Use = oldValue;
                                    Settings.save(false);
                                }

                                return;
                            }
                            else if (result.result < 0)
                            {
                                ToastsManager.toastsError($"\"{_name}\" 연동 포트 설정 오류({result.result})\n{result.message}", 10000);

                                if (_data.Use != oldValue)
                                {
                                    _data.Use = oldValue;
                                    Settings.save(false);
                                }

                                return;
                            }
                        }
                        else
                        {
                            // A negative return means the port could not be created, and the code
                            // is appended to the error toast.
                            var result = MainFormEvents.FabulaTechPortManage(FabulaTechPortParm1.Create, new EventsParamSerialPort { name = _port, baudRate = 9600 }, true);

                            if (result < 0)
                            {
                                ToastsManager.toastsError($"\"{_name}\" 연동 포트를 설정 할 수 없습니다.{result}", 10000);

                                if (_data.Use != oldValue)
                                {
                                    _data.Use = oldValue;
                                    Settings.save(false);
                                }

                                return;
                            }
                        }

                        // The same name is shown and stored for both directions in this path.
                        updatePortInformation(_port, _port);

                        _data.PortIn = _port;
                        _data.PortOut = _port;
                        Settings.save(false);
                    }

                    // Reopens every receiver that is in use, now with the new ports; a negative
                    // result rolls Use back even though the ports stay configured.
                    var receiverManageResult = MainFormEvents.OrderAppReceiverManage(OrderAppPortManageParm1.All, OrderAppPortManageParm2.Initialize);
                    if (receiverManageResult < 0)
                    {
                        ToastsManager.toastsError($"\"{_name}\" 연동 중 오류 발생 하였습니다.({receiverManageResult.ToString()})", 10000);

                        if (_data.Use != oldValue)
                        {
                            _data.Use = oldValue;
                            Settings.save(false);
                        }

                        return;
                    }

                    ToastsManager.toastsInformation($"\"{_name}\" 연동 되었습니다.", 5000);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs on success, on every early return and after a swallowed exception, so the
                // switch positions are reset from _data.
                this.initializeData();
            }
        }

        /// <summary>
        /// Only stores the flag; the switch text says printing follows the printer settings
        /// configured elsewhere.
        /// </summary>
        protected virtual void onSwitchPrint(bool newValue)
        {
            _data.UsePrint = newValue;
            Settings.save(false);
        }

        /// <summary>
        /// Turning the feature off also clears Port and resets BaudRate to 9600. Turning it on
        /// opens the printer selection dialog straight away.
        /// </summary>
        protected virtual void onSwitchUsePrintOrignal(bool newValue)
        {
            _data.OrignalOrderPaper.Use = newValue;

            if (_data.OrignalOrderPaper.Use == false)
            {
                _data.OrignalOrderPaper.Port = string.Empty;
                _data.OrignalOrderPaper.BaudRate = 9600;
            };
            Settings.save(false);

            // Runs before the dialog so the button is enabled and the label reflects the new
            // state.
            updateOrignalOrderPaperInformation();

            if (_data.OrignalOrderPaper.Use == true)
            {
                onButtonSettingPrintOrignal();

                // If the dialog was cancelled or returned no port, the feature is switched back
                // off, and the recursive call with false clears the port data and saves again.
                if (string.IsNullOrEmpty(_data.OrignalOrderPaper.Port))
                {
                    this.switchUsePrintOrignal.On = false;
                    onSwitchUsePrintOrignal(false);
                }
            }
        }

        /// <summary>
        /// Only stores and saves the flag; the play button's enabled state is handled in the event
        /// handler.
        /// </summary>
        protected virtual void onSwitchSound(bool newValue)
        {
            _data.UseNotiicationSound = newValue;
            Settings.save(false);
        }

        /// <summary>
        /// After saving the flag, the current Use value is applied again, so with Use on the whole
        /// port setup in onSwitchUse runs again with the new flag.
        /// </summary>
        protected virtual void onSwitchUsePhysicalSerialPort(bool newValue)
        {
            _data.UsePhysicalSerialPort = newValue;
            Settings.save(false);

            onSwitchUse(_data.Use);
        }

        /// <summary>
        /// Stores UseNewVersion; no control in this form calls it.
        /// </summary>
        protected virtual void onSwitchUseNewVersion(bool newValue)
        {
            _data.UseNewVersion = newValue;
            Settings.save(false);
        }

        /// <summary>
        /// Only stores and saves the flag; its panel starts hidden and is shown through
        /// showPanelUseDeliveryAgency.
        /// </summary>
        protected virtual void onSwitchUseDeliveryAgency(bool newValue)
        {
            _data.UseDeliveryAgency = newValue;
            Settings.save(false);
        }

        /// <summary>
        /// The test head name and the list of ports already used by order apps are passed to the
        /// dialog. Port and baud rate are only replaced and saved when it returns OK.
        /// </summary>
        protected virtual void onButtonSettingPrintOrignal()
        {
            var headName = $"\"{_name}\" 주문지 원본 출력 테스트";
            var dlg = new FormSelectSerialPrinter(_data.OrignalOrderPaper.Port, _data.OrignalOrderPaper.BaudRate, SerialPortUtils.getUseOrderAppPorts(), headName);
            var result = dlg.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                _data.OrignalOrderPaper.Port = dlg.PortName;
                _data.OrignalOrderPaper.BaudRate = dlg.PortBaudRate;
                Settings.save(false);

                this.updateOrignalOrderPaperInformation();
            }
        }

        /// <summary>
        /// Lets callers reveal the delivery-agency panel, which the designer sets to invisible.
        /// </summary>
        protected void showPanelUseDeliveryAgency(bool visible)
        {
            this.panelUseDeliveryAgency.Visible = visible;
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Waiting-dialog job that runs the pair device installer and passes its return code
        /// straight through.
        /// </summary>
        private int doSetupCom0Com(FormWaitJob formWaitJob, object obj, int valueInt)
        {
            return WindowToolUtils.runSeupCom0Com();
        }

        /// <summary>
        /// Waiting-dialog job with the following return codes: 0 for success, -20 when obj is not a
        /// Com0ComManager, -10 when the reinstall fails, -30 when the refresh times out or fails,
        /// and -99 for any exception.
        /// </summary>
        private int doResetCom0Com(FormWaitJob formWaitJob, object obj, int valueInt)
        {
            try
            {
                var com0ComManager = obj as Com0ComManager;
                if (com0ComManager == null)
                {
                    return -20;
                }

                // The refresh waits up to 10000 ms, or 10 seconds, for the device info.
                var _timeMilliseconds = 10000;

                // Only valueInt 1 adds the reinstall step; any other value goes straight to the
                // refresh.
                if (valueInt == 1)
                {
                    if (formWaitJob != null)
                    {
                        formWaitJob.updateMessage("장치를 초기화 중 입니다.\r\n잠시만 기다려 주십시오.");
                    }

                    var createRet = Com0ComManager.executeReInstall(com0ComManager.Number, com0ComManager.NameA, com0ComManager.NameB);
                    if (createRet < 0)
                    {
                        return -10;
                    }
                }

                if (formWaitJob != null)
                {
                    formWaitJob.updateMessage("장치 정보를 갱신 중 입니다.\r\n잠시만 기다려 주십시오.");
                }

                var refreshResult = com0ComManager.refreshTimeout(_timeMilliseconds);
                if (refreshResult < 0)
                {
                    return -30;
                }

                return 0;
            }
            catch (Exception)
            {
                return -99;
            }
        }

        /// <summary>
        /// Waiting-dialog job that starts the virtual port installer and then polls until the
        /// control is reported installed. It returns the installer's negative code, the
        /// FabulaTechPortManage Initialize result, 10 on timeout or -99 on an exception.
        /// </summary>
        private int doSetupFabulaTech(FormWaitJob formWaitJob, object obj, int valueInt)
        {
            try
            {
                var installKCATResult = WindowToolUtils.runSeupFabulaTechVertualSerialPortControl();
                if (installKCATResult < 0)
                {
                    return installKCATResult;
                }

                var sleepTimeout = 5000;
                // 90 / (5000 / 1000) = 90 / 5 = 18 checks, so polling lasts about 90 seconds.
                var countTimeout = 90 / (sleepTimeout / 1000);
                for (var index = 0; index < countTimeout; index++)
                {
                    System.Threading.Thread.Sleep(sleepTimeout);

                    // Checked only after each 5-second sleep, so even an immediate install takes
                    // at least 5 seconds to report.
                    if (QUADARIO.CydeNia.App.Utils.CommonUtil.isInstalledFabulaTechVirtualSerialPortControl())
                    {
                        return MainFormEvents.FabulaTechPortManage(FabulaTechPortParm1.Initialize, null, true);
                    }
                }

                // 10 signals that the installer may still be running; onSwitchUse shows a retry
                // warning for it.
                return 10;
            }
            catch (Exception)
            {
                return -99;
            }
        }

        #endregion Private Methods

        #region 컨트롤 이벤트 처리 목록

        private void panelCaption_MouseMove(object sender, MouseEventArgs e)
        {
            this.onCaptionMouseMove(sender, e);
        }

        private void labelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            this.onCaptionMouseMove(sender, e);
        }

        /// <summary>
        /// Passes the switch's new position on; rollback and the UI refresh happen inside
        /// onSwitchUse.
        /// </summary>
        private void switchUse_OnOffChanged(object sender, EventArgs e)
        {
            this.onSwitchUse(this.switchUse.On);
        }

        /// <summary>
        /// Closing always reports Cancel; each change was already saved as it was made.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void switchPrint_OnOffChanged(object sender, EventArgs e)
        {
            this.onSwitchPrint(this.switchPrint.On);
        }

        private void switchUsePrintOrignal_OnOffChanged(object sender, EventArgs e)
        {
            this.onSwitchUsePrintOrignal(this.switchUsePrintOrignal.On);
        }

        private void switchSound_OnOffChanged(object sender, EventArgs e)
        {
            this.onSwitchSound(this.switchSound.On);

            // The preview button is only usable while the notification sound is on.
            this.buttonSoundPlay.Enabled = this.switchSound.On;
        }

        private void switchUsePhysicalSerialPort_OnOffChanged(object sender, EventArgs e)
        {
            this.onSwitchUsePhysicalSerialPort(this.switchUsePhysicalSerialPort.On);
        }

        private void switchUseDeliveryAgency_OnOffChanged(object sender, EventArgs e)
        {
            this.onSwitchUseDeliveryAgency(this.switchUseDeliveryAgency.On);
        }

        private void buttonSettingPrintOrignal_Click(object sender, EventArgs e)
        {
            this.onButtonSettingPrintOrignal();
        }

        private void buttonSoundPlay_Click(object sender, EventArgs e)
        {
            // Plays the order-sheet sound for this link's id, using the stored sound flag.
            SoundManager.playSoundOrderSheet(_id, _data.UseNotiicationSound, false);
        }

        #endregion 컨트롤 이벤트 처리 목록
    }
}
