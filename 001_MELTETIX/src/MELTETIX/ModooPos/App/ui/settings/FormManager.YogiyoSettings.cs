/*
 * Handles the settings-form events for delivery-app order integration: automatic setup of a
 * Com0Com virtual serial port pair for Yogiyo, per-app toggles for printing, SMS, sounds and
 * physical ports, help-page buttons, Wmpo options and the Coupang Eats on/off switch. Most toggle
 * handlers compare the checkbox with the stored Properties.Settings value and call a matching save
 * method only when they differ. The main form (_formMain) owns the order receivers, so handlers
 * that change ports or usage flags re-initialise receivers through it and report negative result
 * codes as toasts. initializeSerialPortOrderAppSetting resets every serial-port app to unused and
 * then rebuilds the controls from the stored settings.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;

using IBatisNet.DataMapper;

using MELTETIX.ModooPos.App.io.com0com;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.appOrder;
using MELTETIX.ModooPos.App.io;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.ui.popup.print;
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo;
using NF.Daemon.VirtualSerialPort;

using System.Security.Policy;

namespace MELTETIX.ModooPos.App.ui.settings
{
    using common = MELTETIX.ModooPos.App.common;
	public partial class FormManager : Form, IMainFormChildFrm
	{
		#region 배달앱 주문 연동

		/// <summary>
		/// 요기요 주문 자동 연결 설정 하기
		/// [20210216]
		/// </summary>
		private void buttonDeliveryAppYogiyoPortAuto_Click(object sender, EventArgs e)
		{
			// The whole setup runs inside one try, so any exception ends it silently and control
			// falls through to the cursor reset below.
			try
			{
				// The driver install only runs when Com0Com is missing and the user answers Yes;
				// an existing install skips straight to the pair reset.
				if (!Com0ComManager.isInstalledCom0Com())
				{
					if (common.MessageBox.AskYesNo(this, "요기요 주문연동에 필요한 장치를 찾을 수 없습니다.\r\n장치를 설치 하시겠습니까?") != DialogResult.Yes)
						return;

					// The install runs behind a waiting dialog, and its integer result comes back
					// here; only a negative value is treated as failure.
					int resultDoSetupCom0Com = doWatingDialogJob(doSetupCom0Com, null, -1, "장치를 설치 중 입니다.\r\n잠시만 기다려 주십시오.");
					if (resultDoSetupCom0Com < 0)
					{
						string strError;
						// -100 is reported as missing setup files; any other negative code is
						// shown with the number in brackets, e.g. -3 shows "(-3)".
						if (resultDoSetupCom0Com == -100)
							strError = "장치 설치 관련 파일을 찾을 수 없습니다.";
						else
							strError = "장치를 설치 할 수 없습니다.(" + resultDoSetupCom0Com.ToString() + ")";

						// The error toast stays for 10000 ms, and the early return leaves settings
						// and receivers untouched.
						common.ToastsManager.toastsError(strError, 10000);
						return;
					}
				}

				// The manager is built from the shared _com0ComYogiyo field, the stored
				// physical-port flag and the fixed name "COM_YOGIYO", so the reset below acts on
				// the Yogiyo pair only.
				Com0ComManager com0ComManager = new Com0ComManager(_com0ComYogiyo, Properties.Settings.Default.DELIVERY_APP_YOGIYO_USE_PHYSICAL_PORT, "COM_YOGIYO");

				//자동 설정시에도 메세지 연동 장치 해제해줘 포트 점유를 막아준다.
				if (_formMain != null)
				{
					_formMain.closeDeliveryAppOrderReceiver();
				}

				// The reset runs only after the receiver is closed above, so the pair is rebuilt
				// while no receiver holds either port.
				int resultDoResetCom0Com = doWatingDialogJob(doResetCom0Com, com0ComManager, -1, "잠시만 기다려 주십시오.");
				if (resultDoResetCom0Com < 0)
				{
					string strError;
					// Codes are mapped to messages: -10 means the device could not be configured,
					// -20 and -30 mean device information could not be read, and any other
					// negative, e.g. -25, gets the generic initialise failure text.
					if (resultDoResetCom0Com == -10)
						strError = "장치를 설정할 수 없습니다.(" + resultDoResetCom0Com.ToString() + ")";
					else if (resultDoResetCom0Com == -20 || resultDoResetCom0Com == -30)
						strError = "장치 정보를 가져올 수 없습니다.(" + resultDoResetCom0Com.ToString() + ")";
					else
						strError = "장치를 초기화 할 수 없습니다.(" + resultDoResetCom0Com.ToString() + ")";

					common.ToastsManager.toastsError(strError, 10000);
					return;
				}

				// Both pair names are read only after a successful reset, so they describe the
				// newly prepared pair.
				string portA = com0ComManager.getPairAPortName();
				string portB = com0ComManager.getPairBPortName();


				// The labels are refreshed and the ports saved before the main-form check, so the
				// port settings persist even when the receiver cannot be started.
				updateDeliveryAppYogiyoInfomation(portA, portB);

				//주문 연결 설정 저장하기
				saveDeliveryAppYogiyoPort(portA, portB);

				// Without a main form there is nothing to start receivers on, so the user sees an
				// error even though the ports were already saved.
				if (_formMain == null)
				{
					common.ToastsManager.toastsError("요기요 주문 연결 기능을 설정 할 수 없습니다.", 10000);
					return;
				}

				// The receiver restart reads the ports just saved; a negative result is shown with
				// its code, and only a non-negative result gives the success toast.
				int result = _formMain.initDeliveryAppOrderReceiver();
				if (result < 0)
				{
					common.ToastsManager.toastsError("요기요 주문 연결 시작 중 오류 발생 하였습니다.(" + result.ToString() + ")", 10000);
					return;
				}
				common.ToastsManager.toastsInformation("요기요 주문 연동이 시작 되었습니다.", 5000);
			}
			catch (Exception) { }
			// The cursor is reset on every path that reaches the end of the method, after success
			// or a caught exception; the early returns inside the try skip this line.
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// [요기요] 주문서 출력 사용 여부 변경 이벤트
		/// [20210216]
		/// </summary>
		private void checkBoxDeliveryAppYogiyoOrderPaperPrint_CheckedChanged(object sender, EventArgs e)
		{
			// Setting Checked from stored values during form setup also raises this event, and the
			// comparison keeps that from saving the same value again.
			bool use = checkBoxDeliveryAppYogiyoOrderPaperPrint.Checked;
			if (use != Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORDER_PAPER_PRINT)
			{
				saveDeliveryAppYogiyoOrderPaperPrint(use);
			}
		}

		/// <summary>
		/// [요기요] 최초 주문서 출력 사용 여부 변경 이벤트
		/// [20210216]
		/// </summary>
		private void checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint_CheckedChanged(object sender, EventArgs e)
		{
			// The port button and its info label follow the checkbox, so a printer port can only
			// be chosen while first-order printing is on.
			buttonDeliveryAppYogiyoOriginalOrderPaperPrint.Enabled = checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.Checked;
			labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo.Enabled = checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.Checked;

			// Unlike the other toggles, this save is not guarded by a comparison, so it runs on
			// every change of the checkbox.
			saveDeliveryAppYogiyoOriginalOrderPaperPrint(checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.Checked);
		}

		/// <summary>
		/// [요기요] 최초 주문서 출력시 사용할 포트 설정 버튼 클릭 이벤트
		/// [20210216]
		/// </summary>
		private void buttonDeliveryAppYogiyoOriginalOrderPaperPrint_Click(object sender, EventArgs e)
		{
			// Every in and out port stored for the serial-port delivery apps is gathered and
			// passed to the selector as the unavailable list, so the printer port is picked apart
			// from the order ports.
			List<string> notAvailablePorts = new List<string>() {
				Properties.Settings.Default.DELIVERY_APP_BAEMIN_IN,
				Properties.Settings.Default.DELIVERY_APP_BAEMIN_OUT,
				Properties.Settings.Default.DELIVERY_APP_YOGIYO_IN,
				Properties.Settings.Default.DELIVERY_APP_YOGIYO_OUT,
				Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_IN,
				Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_OUT,
				Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_IN,
				Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_OUT,
				Properties.Settings.Default.DELIVERY_APP_DDANGYO_IN,
				Properties.Settings.Default.DELIVERY_APP_DDANGYO_OUT
			};

			// The dialog opens on the currently stored port and baud rate, and the using block
			// disposes it once it closes.
			using (FormSelectSerialPrinter formSelectSerialPrinter = new FormSelectSerialPrinter(Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORIGINAL_ORDER_PAPER_PRINT_PORT, Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE, notAvailablePorts))
			{
				// Only an OK result saves the choice and refreshes the info label; cancelling
				// leaves the stored port as it was.
				DialogResult dr = formSelectSerialPrinter.ShowDialog(this);
				if (dr == DialogResult.OK)
				{
					saveDeliveryAppYogiyoOriginalOrderPaperPrintPort(formSelectSerialPrinter.PortName, formSelectSerialPrinter.PortBaudRate);

					this.updatelDeliveryAppYogiyoOriginalOrderPaperPrintInfo();
				}
			}
		}

		/// <summary>
		/// [요기요] 주문 SMS 사용 여부 변경 이벤트
		/// [20210216]
		/// </summary>
		private void checkBoxDeliveryAppYogiyoOrderSMS_CheckedChanged(object sender, EventArgs e)
		{
			// The save happens only when the checkbox differs from the stored SMS flag, as in the
			// other toggles.
			bool use = checkBoxDeliveryAppYogiyoOrderSMS.Checked;
			if (use != Properties.Settings.Default.DELIVERY_APP_YOGIYO_SMS)
			{
				saveDeliveryAppYogiyoSMS(use);
			}
		}

		/// <summary>
		/// [요기요] 알림 소리 사용 여부 변경 이벤트
		/// [20210216]
		/// </summary>
		private void checkBoxDeliveryAppYogiyoNotificationSound_CheckedChanged(object sender, EventArgs e)
		{
			// The stored notification-sound flag is written only on a real change.
			bool use = checkBoxDeliveryAppYogiyoNotificationSound.Checked;
			if (use != Properties.Settings.Default.DELIVERY_APP_YOGIYO_NOTIFICATION_SOUND)
			{
				saveDeliveryAppYogiyoNotificationSound(use);
			}

			// The play button follows the checkbox even when nothing was saved, so it matches the
			// flag shown after a settings load.
			buttonDeliveryAppYogiyoNotificationSoundPlay.Enabled = use;
		}


		/// <summary>
		/// [요기요] 알림 소리 재생 버튼 클릭 이벤트
		/// [20210216]
		/// </summary>
		private void buttonDeliveryAppYogiyoNotificationSoundPlay_Click(object sender, EventArgs e)
		{
			// The preview plays the shared delivery-order sound with the flag true; the Wmpo play
			// button below uses the same call.
			sound.SoundManager.playSoundOrderDelivery(true);
		}

		#region[요기요] 물리 포트 사용 여부 변경 이벤트

		/// <summary>
		/// The physical-port choice is only stored here; it takes effect when the next auto setup
		/// builds its Com0ComManager from the stored flag.
		/// </summary>
		private void checkBoxDeliveryAppYogiyoUsePhysicalPort_CheckedChanged(object sender, EventArgs e)
		{
			bool use = checkBoxDeliveryAppYogiyoUsePhysicalPort.Checked;
			if (use != Properties.Settings.Default.DELIVERY_APP_YOGIYO_USE_PHYSICAL_PORT)
			{
				saveDeliveryAppYogiyoUsePhysicalPort(use);
			}
		}
		#endregion

		#region 연동 및 설정 기타 버튼 이벤트

		/// <summary>
		/// 요기요 시리얼 프린터 사용 방법 웹페이지로 이동 하기
		/// [20210216]
		/// </summary>
		private void buttonGotoYogiyoHelpSerialPrint_Click(object sender, EventArgs e)
		{
			// Failures to open the page are caught and ignored, so the button does nothing instead
			// of raising an error.
			try
			{
				// An OS major version above 5 (Windows Vista and later) picks the first help page;
				// older systems get the second.
				string site = Environment.OSVersion.Version.Major > 5 ?
												"http://help.example/222160408000" :
												"http://help.example/222160442120";

				// Process.Start with a web address opens it in the default browser.
				System.Diagnostics.Process.Start(site);
			}
			catch (Exception) { }
		}

		/// <summary>
		/// 요기요 주문 SMS 발송 사용 방법 웹페이지로 이동 하기
		/// [20210216]
		/// </summary>
		private void buttonGotoYogiyoHelpSMS_Click(object sender, EventArgs e)
		{
			try
			{
				// One fixed help page is opened whatever the OS version.
				string site = "http://help.example/221596055856";
				System.Diagnostics.Process.Start(site);
			}
			catch (Exception) { }
		}
		#endregion

		/// <summary>
		/// 위메프오 주문 연동 설정 버튼 클릭 이벤트
		/// [20210216]
		/// </summary>
		private void buttonAppOrderWmpo_Click(object sender, EventArgs e)
		{
			// A null or empty Wmpo store list ends the click with an error toast instead of
			// opening the settings dialog.
			List<AppOrderCompanyUser> lstCompany = AppOrderCommon.getAppOrderCompanyWmpo();
			if (lstCompany == null || lstCompany.Count < 1)
			{
				common.ToastsManager.toastsError("위메프오 매장 정보를 확인 할 수 없습니다.\r\nmyBell을 종료 하신 후 다시 실행 해보십시오.", 10000);
				return;
			}

			// The dialog receives the store list and is shown modally, and the using block
			// disposes it afterwards.
			using (QUADARIO.CydeNia.App.FormSettingAppOrderWmpo formSetting = new QUADARIO.CydeNia.App.FormSettingAppOrderWmpo(lstCompany))
			{
				formSetting.ShowDialog(this);
			}
		}

		/// <summary>
		/// 위메프오 알림 소리 사용 여부 변경 이벤트
		/// [20210216]
		/// </summary>
		private void checkBoxDeliveryAppWmpoNotificationSound_CheckedChanged(object sender, EventArgs e)
		{
			// Sound on or off is saved only when it differs from the stored flag.
			bool use = checkBoxDeliveryAppWmpoNotificationSound.Checked;
			if (use != Properties.Settings.Default.DELIVERY_APP_WMPO_NOTIFICATION_SOUND)
			{
				saveDeliveryAppWmpoNotificationSound(use);
			}
			// The loop option and the play button are usable only while the sound is on, matching
			// the rule used when the controls are loaded.
			checkBoxDeliveryAppWmpoNotificationSoundLoop.Enabled = use;
			buttonDeliveryAppWmpoNotificationSoundPlay.Enabled = use;
		}

		/// <summary>
		/// [위메프오] 알림 소리 사용 반복 듣기 사용 여부 변경 이벤트
		/// [20210216]
		/// </summary>
		private void checkBoxDeliveryAppWmpoNotificationSoundLoop_CheckedChanged(object sender, EventArgs e)
		{
			// The loop flag is saved only on a real change.
			bool use = checkBoxDeliveryAppWmpoNotificationSoundLoop.Checked;
			if (use != Properties.Settings.Default.DELIVERY_APP_WMPO_NOTIFICATION_SOUND_LOOP)
			{
				saveDeliveryAppWmpoNotificationSoundLoop(use);
			}
		}

		/// <summary>
		/// [위메프오] 알림 소리 재생 버튼 클릭 이벤트
		/// [20210216]
		/// </summary>
		private void buttonDeliveryAppWmpoNotificationSoundPlay_Click(object sender, EventArgs e)
		{
			sound.SoundManager.playSoundOrderDelivery(true);
		}

		/// <summary>
		/// [위메프오] 알림 소리 사용 여부 변경 저장
		/// [20210216]
		/// </summary>
		private void saveDeliveryAppWmpoNotificationSound(bool use)
		{
			// Any failure in writing or saving the setting is caught and ignored, so the stored
			// value may stay as it was.
			try
			{
				Properties.Settings.Default.DELIVERY_APP_WMPO_NOTIFICATION_SOUND = use;
				savePropertiesSettings();
			}
			catch (Exception) { }
		}

		/// <summary>
		/// [위메프오] 알림 소리 사용 반복 듣기 사용 여부 변경 저장
		/// [20210216]
		/// </summary>
		private void saveDeliveryAppWmpoNotificationSoundLoop(bool use)
		{
			// Same write-and-save pattern as the sound flag, with errors swallowed.
			try
			{
				Properties.Settings.Default.DELIVERY_APP_WMPO_NOTIFICATION_SOUND_LOOP = use;
				savePropertiesSettings();
			}
			catch (Exception) { }
		}

		/// <summary>
		/// [공용] 시리얼 주문 수단 체크
		/// [20210309]
		/// </summary>
		private void initializeSerialPortOrderAppSetting()
		{
			// Every step shares one try, so an exception in any receiver call or setting write
			// stops the remaining steps with no message.
			try
			{
				// The four serial-port receivers are initialised first, before their settings are
				// cleared below.
				_formMain.initBaeminOrderReceiver();
				_formMain.initYogiyoOrderReceiver();
				_formMain.initCoupangEatsOrderReceiver();
				_formMain.initDdangyoOrderReceiver();
				// Virtual ports are removed only when the use flag equals exactly 1 and the stored
				// sub-service setting passes the check; any other value keeps them.
				int iUseVirtualSerialPort = QUADARIO.CydeNia.App.Utils.CommonUtil.getUseVirtualSerialPort();
				if (iUseVirtualSerialPort == 1)
				{
					if (QUADARIO.CydeNia.App.Utils.CommonUtil.isVirtualSerialPortSubService(Properties.Settings.Default.VIRTUAL_SERIAL_PORT_SUB))
					{
						// The four apps are removed by their manager NAME constants, so the
						// virtual ports are released under those names.
						VirtualSerialPortManager.remove(BaeminOrderManager.NAME, null, true);
						VirtualSerialPortManager.remove(MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats.CoupangEatsOrderManager.NAME, null, true);
						VirtualSerialPortManager.remove(YogiyoOrderManager.NAME, null, true);
						VirtualSerialPortManager.remove(MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo.DdangyoOrderManager.NAME, null, true);
					}
				}
				// Each app's usage flag is set to false and its in and out ports to empty, then
				// one save stores all twelve values together.
				Properties.Settings.Default.DELIVERY_APP_USE_BAEMIN = false;
				Properties.Settings.Default.DELIVERY_APP_BAEMIN_OUT = string.Empty;
				Properties.Settings.Default.DELIVERY_APP_BAEMIN_IN = string.Empty;
				Properties.Settings.Default.DELIVERY_APP_USE_YOGIYO = false;
				Properties.Settings.Default.DELIVERY_APP_YOGIYO_OUT = string.Empty;
				Properties.Settings.Default.DELIVERY_APP_YOGIYO_IN = string.Empty;
				Properties.Settings.Default.DELIVERY_APP_USE_COUPANGEATS = false;
				Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_OUT = string.Empty;
				Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_IN = string.Empty;
				Properties.Settings.Default.DELIVERY_APP_USE_DDANGYO = false;
				Properties.Settings.Default.DELIVERY_APP_DDANGYO_OUT = string.Empty;
				Properties.Settings.Default.DELIVERY_APP_DDANGYO_IN = string.Empty;
				savePropertiesSettings();

				// The Baemin receiver is initialised again after the reset, now reading the
				// cleared settings.
				int resultInitBaeminOrderReceiver = _formMain.initBaeminOrderReceiver();
				// isPaidVersion is asked again for each app block; a paid install loads the
				// controls from settings, any other clears and disables them.
				if (QUADARIO.CydeNia.App.Utils.CommonUtil.isPaidVersion())
				{
					checkBoxDeliveryAppUseBaemin.Enabled = true;
					// The usage flag was cleared above, so this always unchecks the box, and the
					// compare in a usage handler sees equal values and skips any save.
					checkBoxDeliveryAppUseBaemin.Checked = Properties.Settings.Default.DELIVERY_APP_USE_BAEMIN;
					checkBoxUseBaeminOrder.Checked = (QUADARIO.CydeNia.App.Utils.CommonUtil.getUseBaeminOrderProgram() == 1 ? true : false);
					checkBoxDeliveryAppBaeminOrderPaperPrint.Checked = Properties.Settings.Default.DELIVERY_APP_BAEMIN_ORDER_PAPER_PRINT;
					checkBoxDeliveryAppBaeminOriginalOrderPaperPrint.Checked = Properties.Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT;
					checkBoxDeliveryAppBaeminNotificationSound.Checked = Properties.Settings.Default.DELIVERY_APP_BAEMIN_NOTIFICATION_SOUND;
					checkBoxDeliveryAppBaeminUsePhysicalPort.Checked = Properties.Settings.Default.DELIVERY_APP_BAEMIN_USE_PHYSICAL_PORT;
					checkBoxUseBaeminOrderDeliveryAgency.Checked = Properties.Settings.Default.DELIVERY_APP_USE_BAEMIN_ORDER_DELIVERY_AGENCY;

					buttonDeliveryAppBaeminOriginalOrderPaperPrint.Enabled = Properties.Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT;
					labelDeliveryAppBaeminOriginalOrderPaperPrintInfo.Enabled = Properties.Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT;
					// Since the usage checkbox is now unchecked, the Baemin panel ends up
					// disabled.
					panelDeliveryAppBaemin.Enabled = checkBoxDeliveryAppUseBaemin.Checked;

					// The port labels are rebuilt from the in and out ports, which are empty after
					// the reset.
					updateDeliveryAppBaeminInfomation(Properties.Settings.Default.DELIVERY_APP_BAEMIN_IN, Properties.Settings.Default.DELIVERY_APP_BAEMIN_OUT);

					this.updatelDeliveryAppBaeminOriginalOrderPaperPrintInfo();
				}
				else
				{
					// Unpaid installs get the main checkbox disabled and unchecked and the guide
					// label hidden, so the app cannot be turned on from here.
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

				if (QUADARIO.CydeNia.App.Utils.CommonUtil.isPaidVersion())
				{
					checkBoxDeliveryAppUseYogiyo.Enabled = true;
					// As with Baemin, this reads the cleared flag, so the Yogiyo box comes up
					// unchecked and the panel disabled.
					checkBoxDeliveryAppUseYogiyo.Checked = Properties.Settings.Default.DELIVERY_APP_USE_YOGIYO;
					checkBoxDeliveryAppYogiyoOrderPaperPrint.Checked = Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORDER_PAPER_PRINT;
					checkBoxDeliveryAppYogiyoOriginalOrderPaperPrint.Checked = Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORIGINAL_ORDER_PAPER_PRINT;
					checkBoxDeliveryAppYogiyoNotificationSound.Checked = Properties.Settings.Default.DELIVERY_APP_YOGIYO_NOTIFICATION_SOUND;
					checkBoxDeliveryAppYogiyoUsePhysicalPort.Checked = Properties.Settings.Default.DELIVERY_APP_YOGIYO_USE_PHYSICAL_PORT;

					buttonDeliveryAppYogiyoOriginalOrderPaperPrint.Enabled = Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORIGINAL_ORDER_PAPER_PRINT;
					labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo.Enabled = Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORIGINAL_ORDER_PAPER_PRINT;
					checkBoxDeliveryAppYogiyoOrderSMS.Checked = Properties.Settings.Default.DELIVERY_APP_YOGIYO_SMS;

					// The panel follows the usage checkbox, so its options are editable only while
					// Yogiyo is on.
					panelDeliveryAppYogiyo.Enabled = checkBoxDeliveryAppUseYogiyo.Checked;

					// Both port arguments are empty here because the reset cleared them.
					updateDeliveryAppYogiyoInfomation(Properties.Settings.Default.DELIVERY_APP_YOGIYO_IN, Properties.Settings.Default.DELIVERY_APP_YOGIYO_OUT);

					this.updatelDeliveryAppYogiyoOriginalOrderPaperPrintInfo();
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

				if (QUADARIO.CydeNia.App.Utils.CommonUtil.isPaidVersion())
				{
					// One Wmpo store lookup feeds all three enable rules below; a null or empty
					// list disables the button and both sound options.
					List<AppOrderCompanyUser> lstCompanyWmpo = AppOrderCommon.getAppOrderCompanyWmpo();
					buttonAppOrderWmpo.Enabled = lstCompanyWmpo != null && lstCompanyWmpo.Count > 0;

					checkBoxDeliveryAppWmpoNotificationSound.Checked = Properties.Settings.Default.DELIVERY_APP_WMPO_NOTIFICATION_SOUND;
					checkBoxDeliveryAppWmpoNotificationSound.Enabled = lstCompanyWmpo != null && lstCompanyWmpo.Count > 0;

					checkBoxDeliveryAppWmpoNotificationSoundLoop.Checked = Properties.Settings.Default.DELIVERY_APP_WMPO_NOTIFICATION_SOUND_LOOP;
					// The loop checkbox needs stores and the sound flag, e.g. stores present but
					// sound off leaves it disabled.
					checkBoxDeliveryAppWmpoNotificationSoundLoop.Enabled = lstCompanyWmpo != null && lstCompanyWmpo.Count > 0 && Properties.Settings.Default.DELIVERY_APP_WMPO_NOTIFICATION_SOUND;
				}
				else
				{
					// Unpaid installs disable all Wmpo controls and uncheck both sound options.
					buttonAppOrderWmpo.Enabled = false;

					checkBoxDeliveryAppWmpoNotificationSound.Checked = false;
					checkBoxDeliveryAppWmpoNotificationSound.Enabled = false;

					checkBoxDeliveryAppWmpoNotificationSoundLoop.Checked = false;
					checkBoxDeliveryAppWmpoNotificationSoundLoop.Enabled = false;
				}

				if (QUADARIO.CydeNia.App.Utils.CommonUtil.isPaidVersion())
				{
					checkBoxDeliveryAppUseCoupangEats.Enabled = true;
					// The Coupang Eats flag is false after the reset, so the box is unchecked and
					// the panel below is disabled.
					checkBoxDeliveryAppUseCoupangEats.Checked = Properties.Settings.Default.DELIVERY_APP_USE_COUPANGEATS;
					checkBoxDeliveryAppCoupangEatsOrderPaperPrint.Checked = Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_ORDER_PAPER_PRINT;
					checkBoxDeliveryAppCoupangEatsOriginalOrderPaperPrint.Checked = Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_ORIGINAL_ORDER_PAPER_PRINT;
					checkBoxDeliveryAppCoupangEatsNotificationSound.Checked = Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_NOTIFICATION_SOUND;
					checkBoxDeliveryAppCoupangEatsUsePhysicalPort.Checked = Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_USE_PHYSICAL_PORT;

					buttonDeliveryAppCoupangEatsOriginalOrderPaperPrint.Enabled = Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_ORIGINAL_ORDER_PAPER_PRINT;
					labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo.Enabled = Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_ORIGINAL_ORDER_PAPER_PRINT;
					panelDeliveryAppCoupangEats.Enabled = checkBoxDeliveryAppUseCoupangEats.Checked;

					// The labels get the cleared Coupang Eats ports, then the first-order print
					// info is refreshed.
					updateDeliveryAppCoupangEatsInfomation(Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_IN, Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_OUT);
					this.updatelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo();
				}
				else
				{
					// Unpaid installs lock the Coupang Eats controls the same way as the other
					// apps.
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

				if (QUADARIO.CydeNia.App.Utils.CommonUtil.isPaidVersion())
				{
					checkBoxDeliveryAppUseDdangyo.Enabled = true;
					// Ddangyo follows the same pattern, and its cleared flag leaves the box
					// unchecked.
					checkBoxDeliveryAppUseDdangyo.Checked = Properties.Settings.Default.DELIVERY_APP_USE_DDANGYO;
					checkBoxDeliveryAppDdangyoOrderPaperPrint.Checked = Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORDER_PAPER_PRINT;
					checkBoxDeliveryAppDdangyoOriginalOrderPaperPrint.Checked = Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORIGINAL_ORDER_PAPER_PRINT;
					checkBoxDeliveryAppDdangyoNotificationSound.Checked = Properties.Settings.Default.DELIVERY_APP_DDANGYO_NOTIFICATION_SOUND;
					checkBoxDeliveryAppDdangyoUsePhysicalPort.Checked = Properties.Settings.Default.DELIVERY_APP_DDANGYO_USE_PHYSICAL_PORT;

					buttonDeliveryAppDdangyoOriginalOrderPaperPrint.Enabled = Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORIGINAL_ORDER_PAPER_PRINT;
					labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo.Enabled = Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORIGINAL_ORDER_PAPER_PRINT;
					panelDeliveryAppDdangyo.Enabled = checkBoxDeliveryAppUseDdangyo.Checked;

					// Port labels and first-order print info are rebuilt from the cleared Ddangyo
					// settings.
					updateDeliveryAppDdangyoInfomation(Properties.Settings.Default.DELIVERY_APP_DDANGYO_IN, Properties.Settings.Default.DELIVERY_APP_DDANGYO_OUT);
					this.updatelDeliveryAppDdangyoOriginalOrderPaperPrintInfo();
				}
				else
				{
					// Unpaid installs disable and clear the Ddangyo controls and hide its guide
					// label.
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
			}
			catch (Exception)
			{

			}
		}

		#region [쿠팡이츠] 연동 사용 여부 변경 이벤트

		/// <summary>
		/// [쿠팡이츠] 연동 사용 여부 변경 이벤트
		/// [20200326]
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxDeliveryAppUseCoupangEats_CheckedChanged(object sender, EventArgs e)
		{
			// Work runs only when the checkbox differs from the stored flag, so setting Checked
			// from the same value during loading triggers nothing.
			bool use = checkBoxDeliveryAppUseCoupangEats.Checked;
			if (use != Properties.Settings.Default.DELIVERY_APP_USE_COUPANGEATS)
			{
				//사용 여부 저장
				this.saveDeliveryAppCoupangEatsUse(use);

				// The flag is already saved when a missing main form stops the handler, so the
				// choice persists but no receiver is started.
				if (_formMain == null)
				{
					common.ToastsManager.toastsError("\"쿠팡이츠\" 연동 할 수 없습니다.", 10000);
					return;
				}

				panelDeliveryAppCoupangEats.Enabled = use;
				this.updateDeliveryAppCoupangEatsInfomation(
					Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_IN,
					Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_OUT
				);
				this.updatelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo();

				// The ports are captured before the receiver starts, to decide afterwards whether
				// a success message makes sense.
				string stroutORG = Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_OUT;
				string strinORG = Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_IN;

				// The receiver restart reads the flag just saved, so it starts or stops the
				// Coupang Eats link.
				int result = _formMain.initCoupangEatsOrderReceiver();
				if (result < 0)
				{
					// -1 returns without a message while lower codes show an error, e.g. -2 shows
					// "(-2)"; both skip the success toasts.
					if (result < -1)
					{
						common.ToastsManager.toastsError("\"쿠팡이츠\" 연동 중 오류 발생 하였습니다.(" + result.ToString() + ")", 10000);
					}
					return;
				}

				if (use)
				{
					// Turning the link on reports success only when at least one port was set, so
					// an unconfigured app gives no toast.
					if (!string.IsNullOrEmpty(stroutORG) || !string.IsNullOrEmpty(strinORG))
					{
						common.ToastsManager.toastsInformation("\"쿠팡이츠\" 연동 되었습니다.", 5000);
					}
				}
				else
				{
					// Turning the link off always shows the stopped message after a successful
					// receiver call.
					common.ToastsManager.toastsInformation("\"쿠팡이츠\" 연동 중지 되었습니다.", 5000);
				}
			}
		}
		#endregion

		#endregion
	}
}
