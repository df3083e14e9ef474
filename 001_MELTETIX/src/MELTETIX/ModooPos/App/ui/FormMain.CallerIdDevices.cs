/*
 * Receives delivery-app orders and caller-ID events for the main form, and sends each on to order
 * or caller handling. A raw Baemin serial page can first be echoed to a serial printer. It is then
 * parsed by one of two parsers chosen by a setting and handed to receiveBaeminOrderPaper, and the
 * raw bytes go to a diagnosis API when parsing looks incomplete. Yogiyo orders come from a serial
 * receiver or as JSON callbacks. Caller numbers from a serial CID device, Sunpo ActiveX events,
 * the KT manager and the LG U+ manager all end in onCID. Init methods close any existing instance
 * first and return integer status codes, and most callbacks marshal to the UI thread with Invoke
 * before touching form state.
 */
using DocumentFormat.OpenXml.Office2019.Word.Cid;
using Ionic.Zip;
using log4net;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.Win32;
using Newtonsoft.Json;
using MELTETIX.Library.UIControls.form;
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Printer;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.lgu;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using QUADARIO.CID;
using TR.MybellSocket.Core.Common.Model;
using QUADARIO.CydeNia.App.Model;
using TRControls;
using static MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper;
using static QUADARIO.CydeNia.App.Utils.CommonUtil;
using System.ServiceProcess;
using DocumentFormat.OpenXml;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin;
using System.Net.Http;
using System.Data.SqlTypes;
using System.Drawing.Printing;
using System.Data.SQLite;
using System.Diagnostics.Eventing.Reader;
using Settings = MELTETIX.ModooPos.App.Properties.Settings;
using CommonUtil = QUADARIO.CydeNia.App.Utils.CommonUtil;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain : FormBase, IMessageFilter, KtCallManagerEvent, LgUCallManagerEvent
    {
        #region 배달의 민족
        /// <summary>
        /// Entry point for a raw Baemin order page. Off the UI thread it re-invokes itself on the
        /// form's thread, so all work below runs on the UI thread. Any exception that escapes the
        /// body is swallowed, and the raw page is sent to the diagnosis API.
        /// </summary>
        public void ReceivedPageBaeminEventHandler(byte[] receivedPage)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Invoke blocks the calling thread until the UI thread has run this same
                    // method with the same bytes.
                    this.Invoke(new ReceivedPageBaeminEventHandlerDelegate(ReceivedPageBaeminEventHandler), new object[] { receivedPage });
                }
                else
                {
                    /* 배민 원본 주문서 인쇄 */
                    try
                    {
                        // Printing the original page happens before parsing and has its own
                        // try/catch, so a printer failure only shows a toast and does not stop
                        // order handling.
                        if (Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT)
                        {
                            // Needs a non-empty port and a baud rate of at least 1. For example, a
                            // baud rate of 0 shows the error toast and skips printing.
                            if (string.IsNullOrEmpty(Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT_PORT) || Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE < 1)
                            {
                                ToastsManager.toastsError("배달의 민족 주문서 원본을 출력할 시리얼 프린터 정보를 확인 할 수 없습니다.", 10 * 1000);
                            }
                            else
                            {
                                // The received bytes are passed unchanged, with the default
                                // parity, data bits and stop bits taken from
                                // SerialPrintDeliveryAppOrder.
                                SerialPrintDeliveryAppOrder.print(
                                    Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT_PORT,
                                    Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE,
                                    SerialPrintDeliveryAppOrder.defaultParity,
                                    SerialPrintDeliveryAppOrder.defaultDataBits,
                                    SerialPrintDeliveryAppOrder.defaultStopBits,
                                    receivedPage, false);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // A print exception is shown in full as a toast for 10 seconds, and
                        // parsing continues below.
                        ToastsManager.toastsError(e.ToString(), 10 * 1000);
                    }

                    // Whichever parser runs sets isTestPatern. The flag is only consulted when the
                    // parser returns null.
                    bool isTestPatern = false;
                    // getUseBaeminOrderProgram() == 1 selects BaeminOrderParser2, and any other
                    // value uses BaeminOrderParser.
                    var orderPaper = CommonUtil.getUseBaeminOrderProgram() == 1 ? Module.DeliveryAppOrderAnalysis.Baemin.BaeminOrderParser2.parser(receivedPage, out isTestPatern) : BaeminOrderParser.parser(receivedPage, out isTestPatern);
                    if (orderPaper != null)
                    {
                        /* 주문 접수 상태가 아니며 주문서프로그램이라면 배민주문서 파싱 에러 */
                        if (GlobalValue.IsOrderPosMode && !GlobalValue.IsOrderAvailable)
                        {
                            // In order-POS mode with ordering unavailable, the parsed order is
                            // dropped after this warning. receiveBaeminOrderPaper is not called
                            // and no diagnosis is sent.
                            ToastsManager.toastsWarning("배달 주문이 접수 되었으나 주문접수 할 수 없는 상태입니다.\r\n메인포스 주문 접수 가능하게 되면 배달의민족 주문서를 재출력 하십시오.", 10 * 1000);
                            return;
                        }

                        // The order is passed on before the error checks below, so a paper flagged
                        // ERROR still reaches receiveBaeminOrderPaper. The checks only decide
                        // whether the raw page is also reported.
                        receiveBaeminOrderPaper(orderPaper);

                        /* 배달의 민족은 한번 더 검사 */
                        if (orderPaper.orderPaperType == DeliveryAppOrderPaper.OrderPaperType.ERROR || orderPaper.payment == DeliveryAppOrderPaper.Payment.ERROR)
                        {
                            #region 포장 주문서 이면서 메뉴가 파싱되지 않았을 경우
                            // Reached only when the paper type or the payment came back ERROR.
                            // Take-in papers are judged by a smaller set of fields, with no
                            // addresses required.
                            if (orderPaper.orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.TAKEIN)
                            {
                                // A take-in paper passes when it has at least one menu and an
                                // amount of at least 1, plus number, date time and store if typed
                                // PRINT, and a phone if typed ANALYSIS. A report is sent only when
                                // this whole test fails. For example, a PRINT paper with menus and
                                // an amount but an empty orderStore is reported.
                                if (!(orderPaper.listMenu != null && orderPaper.listMenu.Count >= 1 && orderPaper.amount >= 1
                                    && (orderPaper.orderPaperType != DeliveryAppOrderPaper.OrderPaperType.PRINT || (!string.IsNullOrEmpty(orderPaper.orderNumber) && !string.IsNullOrEmpty(orderPaper.orderDateTime) && !string.IsNullOrEmpty(orderPaper.orderStore)))
                                    && (orderPaper.orderPaperType != DeliveryAppOrderPaper.OrderPaperType.ANALYSIS || !string.IsNullOrEmpty(orderPaper.phone))
                                    ))
                                {
                                    // Sends the raw bytes with the app and module versions and the
                                    // MAC address. The call's return value is not used here.
                                    RequestDiagnoseAPI.requestDiagnoseAsyncBaeminSerial(GlobalValue.RequestDiagnoseApi, GlobalValue.LoginAuthorization, GlobalValue.LoginID, receivedPage, Program.gVersionApp, Program.gVersionModuleDeliveryAppOrderAnalysis, CommonUtil.GetMACAddress(), "email", null);
                                }
                            }
                            #endregion
                            #region 일반 주문서 이면서 다른 부분도 파싱에 실패 했을 경우
                            else
                            {
                                // A non-take-in paper needs both address forms, a phone, at least
                                // one menu and an amount of at least 1, plus order number, date
                                // time and store when typed PRINT. Any one missing causes the raw
                                // page to be reported.
                                if (string.IsNullOrEmpty(orderPaper.landLotBasedAddress) || string.IsNullOrEmpty(orderPaper.roadNameAddress)
                                    || string.IsNullOrEmpty(orderPaper.phone) || orderPaper.listMenu == null || orderPaper.listMenu.Count < 1 || orderPaper.amount < 1
                                    || (orderPaper.orderPaperType == DeliveryAppOrderPaper.OrderPaperType.PRINT && (string.IsNullOrEmpty(orderPaper.orderNumber) || string.IsNullOrEmpty(orderPaper.orderDateTime) || string.IsNullOrEmpty(orderPaper.orderStore)))
                                    )
                                {
                                    RequestDiagnoseAPI.requestDiagnoseAsyncBaeminSerial(GlobalValue.RequestDiagnoseApi, GlobalValue.LoginAuthorization, GlobalValue.LoginID, receivedPage, Program.gVersionApp, Program.gVersionModuleDeliveryAppOrderAnalysis, CommonUtil.GetMACAddress(), "email", null);
                                }
                            }
                            #endregion
                        }
                    }
                    else if (isTestPatern)
                    {
                        // A null result with isTestPatern set is a test print. The test is
                        // confirmed by a toast and by printing two lines through
                        // Program.testPrint.
                        ToastsManager.toastsInformation("배달의 민족 테스트 인쇄 확인 하였습니다.\r\n배달의 민족 연동이 정상적으로 연결 되었습니다.", 5 * 1000);
                        Program.testPrint("모두의포스", new List<string>()
                        {
                            "배달의 민족 테스트 인쇄 확인 하였습니다.",
                            "배달의 민족 연동이 정상적으로 연결 되었습니다."
                        });
                    }
                    else /* 배민 주문서가 아닌 receivedPage 파싱 실패 */
                    {
                        // A null result that is not a test pattern means the page could not be
                        // read as a Baemin order, so the raw bytes are reported.
                        RequestDiagnoseAPI.requestDiagnoseAsyncBaeminSerial(GlobalValue.RequestDiagnoseApi, GlobalValue.LoginAuthorization, GlobalValue.LoginID, receivedPage, Program.gVersionApp, Program.gVersionModuleDeliveryAppOrderAnalysis, CommonUtil.GetMACAddress(), "email", null);
                    }
                }
            }
            catch (Exception e)
            {
                /* 서버에게 오류 보낼것 */
                RequestDiagnoseAPI.requestDiagnoseAsyncBaeminSerial(GlobalValue.RequestDiagnoseApi, GlobalValue.LoginAuthorization, GlobalValue.LoginID, receivedPage, Program.gVersionApp, Program.gVersionModuleDeliveryAppOrderAnalysis, CommonUtil.GetMACAddress(), "email", null);
            }
        }

        /// <summary>
        /// Tick handler for deferred handling of the last Baemin order. It stops the timer first,
        /// so each start yields at most one tick. It then handles mBaeminLastOrder if one is
        /// pending, and any exception is ignored.
        /// </summary>
        public void BaeminOrerTimerTick(Object Sender, EventArgs e)
        {
            try
            {
                /* 1번만 실행하도록 명시 */
                stopBaeminOrderTimer();

                // A null mBaeminLastOrder means nothing is pending, and the tick does nothing.
                if (mBaeminLastOrder != null)
                {
                    receiveBaeminLasterOrder();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Any running timer is stopped and discarded and a fresh one is created, so a second call
        /// restarts the 3-second wait rather than adding another timer.
        /// </summary>
        private void startBaeminOrderTimer()
        {
            stopBaeminOrderTimer();
            // After stopBaeminOrderTimer the field is always null, so this branch runs on every
            // call and the Tick handler is attached to the new instance only.
            if (mBaeminOrerTimer == null)
            {
                mBaeminOrerTimer = new System.Windows.Forms.Timer();
                // A 3000 ms delay passes before the single tick.
                mBaeminOrerTimer.Interval = 3000;
                mBaeminOrerTimer.Tick += BaeminOrerTimerTick;
            }
            mBaeminOrerTimer.Start();
        }

        private void stopBaeminOrderTimer()
        {
            if (mBaeminOrerTimer != null)
            {
                mBaeminOrerTimer.Stop();
                // Clearing the field means a stopped timer is never restarted; the next start
                // builds a new one.
                mBaeminOrerTimer = null;
            }
        }
        #endregion

        #region 요기요

        /// <summary>
        /// Opens the Yogiyo serial receiver and returns a code: 0 opened, 1 Yogiyo disabled, 10 no
        /// ports set, -1 only one port set, -2 open failed, -10 not the paid version, -99
        /// exception. Any existing receiver is closed first, so calling again reconfigures it.
        /// </summary>
        public int initYogiyoOrderReceiver()
        {
            try
            {
                closeYogiyoOrderReceiver();
                if (CommonUtil.isPaidVersion())
                {
                    if (Settings.Default.DELIVERY_APP_USE_YOGIYO)
                    {
                        string port = Settings.Default.DELIVERY_APP_YOGIYO_OUT;
                        string receiverPort = Settings.Default.DELIVERY_APP_YOGIYO_IN;
                        // Both ports empty means nothing is configured (10), which is kept
                        // distinct from a half-filled setup (-1).
                        if (string.IsNullOrEmpty(port) && string.IsNullOrEmpty(receiverPort))
                        {
                            return 10; // 연결할 기기 입력 X
                        }

                        if (string.IsNullOrEmpty(port) || string.IsNullOrEmpty(receiverPort))
                        {
                            return -1; // 요기요 입력 또는 수신 중에 입력되지 않은 값이 있음
                        }

                        // Only the IN port is opened, at a fixed 9600 baud. The OUT port is
                        // checked for presence but not used here. Received pages go to
                        // ReceivedPageYogiyoEventHandler.
                        mYogiyoSerialPrintParser = createOrderAppSerialPrintParser(receiverPort, 9600, ReceivedPageYogiyoEventHandler);
                        int result = mYogiyoSerialPrintParser.open();
                        // On failure the parser object stays in mYogiyoSerialPrintParser, and the
                        // next close or init disposes of it.
                        if (result < 0)
                        {
                            return -2; // 장치를 초기화 실패 시리얼 포트가 없는 경우일 수...
                        }

                        return 0;
                    }
                    return 1;
                }
                return -10; // 유료 버전이 아님;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Returns 0 after closing and disposing a receiver, 1 when none existed, and -99 if close
        /// or Dispose threw. In the -99 case the field is not cleared.
        /// </summary>
        public int closeYogiyoOrderReceiver()
        {
            try
            {
                if (mYogiyoSerialPrintParser != null)
                {
                    mYogiyoSerialPrintParser.close();
                    mYogiyoSerialPrintParser.Dispose();
                    mYogiyoSerialPrintParser = null;
                    return 0;
                }
                return 1;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Marshals to the UI thread and then shows a fixed error toast. The err text itself is not
        /// displayed.
        /// </summary>
        public void OnYogiyoError(string err)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnYogioErrorDelegate(OnYogiyoError), new object[] { err });
            }
            else
            {
                // 서버 통신 에러
                ToastsManager.toastsError("알림 수신 서버 통신 오류", 10 * 1000);
                return;
            }
        }

        /// <summary>
        /// Handles a JSON order. It is ignored unless both the Yogiyo-use and Yogiyo-SMS settings
        /// are on.
        /// </summary>
        public void OnYogiyoOrder(string jsonOrder)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new OnYogioOrderDelegate(OnYogiyoOrder), new object[] { jsonOrder });
                }
                else
                {
                    if (!Settings.Default.DELIVERY_APP_USE_YOGIYO || !Settings.Default.DELIVERY_APP_YOGIYO_SMS)
                    {
                        return;
                    }

                    // The parsed JSON becomes only the customer part of an Order, with store set
                    // to null. A null parse result skips the order, and any exception is
                    // swallowed.
                    var jsonSerialOrder = Module.DeliveryAppOrderAnalysis.Yogiyo.Model.OrderPaper.FromJson(jsonOrder);
                    if (jsonSerialOrder != null)
                    {
                        Module.DeliveryAppOrderAnalysis.Yogiyo.Model.Order orderPaper = new Module.DeliveryAppOrderAnalysis.Yogiyo.Model.Order()
                        {
                            customer = jsonSerialOrder,
                            store = null,
                        };

                        receiveYogiyoOrder(orderPaper);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Forwards the command and credentials to yogiyoClient on the UI thread. Nothing happens
        /// when the client is null.
        /// </summary>
        public void OnYogiyoSocketSend(TR.MybellSocket.Core.Common.Model.Command cmd, string id, string password, string msg)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new OnYogiyoSocketSendDelegate(OnYogiyoSocketSend), new object[] { cmd, id, password, msg });
                }
                else
                {
                    if (yogiyoClient != null)
                    {
                        yogiyoClient.Send(cmd, id, password, msg);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 발신자 표시

        /// <summary>
        /// Returns 0 after closing and disposing the CID manager, 1 when none existed, and -99 on
        /// an exception.
        /// </summary>
        public int closeCIDDevice()
        {
            try
            {
                if (mCIDManager != null)
                {
                    mCIDManager.close();
                    mCIDManager.Dispose();
                    mCIDManager = null;
                    return 0;
                }
                return 1; // 성공했으나 mCIDManager가 null임;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Opens the serial caller-ID device. Returns 0 on success, 1 if port or model is empty, -2
        /// if open failed, -3 if no Sunpo dialer was found or no device info came back, -10 if not
        /// the paid version, and -99 on an exception.
        /// </summary>
        public int initCIDDevice()
        {
            try
            {
                closeCIDDevice();
                if (CommonUtil.isPaidVersion())
                {
                    string port = Settings.Default.CID_PORT;
                    string model = Settings.Default.CID_MODEL;

                    // The model name is compared case-insensitively. The Sunpo check runs before
                    // the empty-port check, so a Sunpo model with no dialer returns -3 even when
                    // the port is empty.
                    if (string.Compare("sunpo", model, true) == 0)
                    {
                        int count = getConnectedSunpoDeviceCount();
                        if (count < 1)
                        {
                            return -3; // 선포의 경우 기기에 연결이 되지 않음;
                        }
                    }

                    if (string.IsNullOrEmpty(port) || string.IsNullOrEmpty(model))
                    {
                        return 1; // 성공했으나 mCIDManager가 null임;
                    }

                    int baudrate = Settings.Default.CID_BAUDRATE;
                    mCIDManager = new CIDManager();
                    // The call handler is attached before open is called, and calls from the
                    // manager arrive on PhoneCallComeEventHandler.
                    mCIDManager.PhoneCallCome += PhoneCallComeEventHandler;
                    // Parity None, 8 data bits and one stop bit are fixed; only the baud rate
                    // comes from settings.
                    int result = mCIDManager.open(model, port, baudrate, Parity.None, 8, StopBits.One, null);

                    if (result < 0)
                    {
                        return -2; // 장치를 초기화 실패 시리얼 포트가 없는 경우일 수...
                    }

                    // When device info is null, -3 is returned but mCIDManager stays assigned and
                    // open.
                    CIDDeviceInfo deviceInfo = mCIDManager.getDeviceInfo();
                    if (deviceInfo == null)
                    {
                        return -3; // 장치가 연결되지 않음...
                    }

                    return 0;
                }
                return -10; // 유료 버전이 아님;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// True only when a manager exists and reports IsOpen. It returns false otherwise, or if
        /// the check throws.
        /// </summary>
        public bool isCIDDeviceConnected()
        {
            try
            {
                if (mCIDManager != null && mCIDManager.IsOpen)
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Runs on the UI thread through PhoneCallComeEventHandler. channel is not used, empty
        /// numbers are ignored, and onCID's result is not checked.
        /// </summary>
        public void phoneCallCome(string channel, string phone)
        {
            if (!string.IsNullOrEmpty(phone))
            {
                int result = onCID(phone); // 모두의포스 셀프에 CID 처리
            }
        }

        /// <summary>
        /// Calls Invoke without checking InvokeRequired, so the raising thread waits for the UI
        /// thread to finish. Exceptions from Invoke are swallowed.
        /// </summary>
        public void PhoneCallComeEventHandler(string channel, string phone)
        {
            try
            {
                this.Invoke(new phoneCallComeDelegate(phoneCallCome), new object[] { channel, phone });
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 선포
        private void sunpoCidDisplayDbgMessage(object sender, AxMULTICIDLib._DMulticidEvents_displayDbgMessageEvent e)
        {
        }

        /// <summary>
        /// CID 수신 메시지 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sunpoCidCidMsgRx(object sender, AxMULTICIDLib._DMulticidEvents_CidMsgRxEvent e)
        {
            try
            {
                // Acts only when the CID manager is in Sunpo mode. In cidMsg, char 0 is the slot,
                // char 1 the checksum flag, char 2 the code and char 3 the number length, and the
                // number starts at index 4.
                if (mCIDManager != null && mCIDManager.isSunpo())
                {
                    string buff = e.cidMsg;
                    // 블락당 수신중인 슬롯 파라미터
                    string blkMsg1 = "block: " + string.Format("{0:d}", e.blockNum);
                    // 수신중인 슬롯넘버
                    string blkMsg2 = " slot: " + buff.Substring(0, 1);
                    // 체크섬 검열여부
                    string blkMsg3 = " checksum: " + buff.Substring(1, 1);
                    // cid code 파라미터( 1:DTMF 2:ACSII 4:ETC)
                    string blkMsg4 = " cidcode: " + string.Format("{0:d} ", buff[2] & (1 + 2 + 4 + 8));

                    // Only code 2 (ASCII) carries a number. For example, a message whose char 3 is
                    // 10 yields the 10 characters from index 4. A message shorter than that makes
                    // Substring throw, and the catch ignores it.
                    if (buff[2] == 0x02)  //ASCII
                    {
                        // cid 값이 실제로 들어옴
                        int cidLength1 = buff[3];
                        string strCID = buff.Substring(4, cidLength1);

                        if (!string.IsNullOrEmpty(strCID))
                        {
                            onCID(strCID);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // 수신메세지 분석에러
            }
        }

        /// <summary>
        /// 이 이벤트는 Device Open을 실행하지 않아도 이벤트가 발생했다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sunpoCidDeviceChange(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 펄스 다이얼의 경우 라인의 후크온 오프 이벤트를 받아 {HookOn@0001[chksum1-Y]} 값을 PC로 전송한다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sunpoCidHookStateChange(object sender, AxMULTICIDLib._DMulticidEvents_HookStateChangeEvent e)
        {
            try
            {
                // hookState holds two characters per slot: the slot number, then "1" for hook off.
                // For example, "1120" reads as slot 1 hook off and slot 2 hook on. Each pass
                // overwrites tempBlkMsg.
                string hookState = e.hookState;
                string tempBlkMsg = string.Format("{0:d} ", e.block) + " block HookState change";
                for (int i = 0; i < hookState.Length; i += 2)
                {
                    tempBlkMsg = hookState.Substring(i, 1) + " slot " + (hookState.Substring(i + 1, 1) == "1" ? "Hook off" : "Hook On");
                }
            }
            catch (Exception)
            {
            }
        }

        private void sunpoCidRingEvent(object sender, AxMULTICIDLib._DMulticidEvents_RingEventEvent e)
        {
            try
            {
                // In strRing, char 0 is the slot and char 1 is "1" for ring start. Strings shorter
                // than two characters throw, and the exception is ignored.
                var ringState = (e.strRing.Substring(1, 1) == "1") ? "Ring start" : "Ring stop";
                var msg = string.Format("{0:d} ", e.blockNum) + " block " + e.strRing.Substring(0, 1) + " slot ";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Queries dialer indices 0 to 3 on the ActiveX control and counts those whose type is
        /// 0x03, 0x13 or 0x23. Type 0x00 and any other value are not counted, and an exception
        /// returns 0.
        /// </summary>
        public int getConnectedSunpoDeviceCount()
        {
            try
            {
                int count = 0;
                for (short i = 0; i < 4; i++)
                {
                    int dialerType = axMulticid1.GetDialerType(i);
                    if (dialerType == 0x00)
                    {
                        continue;
                    }

                    if (dialerType == 0x03 || dialerType == 0x13 || dialerType == 0x23)
                    {
                        ++count;
                    }
                }
                return count;
            }
            catch (Exception)
            {
            }
            return 0;
        }
        #endregion

        #region 셀폰사업부 수신자번호표시 Manager

        /// <summary>
        /// On Windows versions with a major number below 6, it returns 1 without touching the
        /// manager. Otherwise it logs out and clears _ktCallManager, returning 0 whether or not a
        /// manager existed.
        /// </summary>
        public int closeKTCallManager()
        {
            try
            {
                if (Environment.OSVersion.Version.Major < 6)
                {

                    return 1;
                }
                if (_ktCallManager != null)
                {
                    _ktCallManager.logout();
                    _ktCallManager = null;
                }
                return 0;
            }
            catch (Exception)
            {

            }
            return -99;
        }

        /// <summary>
        /// After the version check, any existing manager is logged out. A new KtCallManager is
        /// built on the ActiveX control with this form as its event sink, and the login result is
        /// returned as is.
        /// </summary>
        public int initKTCallManager(string encrypted)
        {
            try
            {

                if (Environment.OSVersion.Version.Major < 6)
                {

                    return 1;
                }
                closeKTCallManager();
                _ktCallManager = new KtCallManager(_axKTPCBizX1, this);
                return _ktCallManager.login(GlobalValue.LoginID, encrypted);
            }
            catch (Exception)
            {

            }
            return -99;
        }

        public int initKTCallManager()
        {
            try
            {

                // Uses the credential stored in CID_KT_CALL_MANAGER, passed unchanged to the
                // overload above.
                return this.initKTCallManager(Settings.Default.CID_KT_CALL_MANAGER);
            }
            catch (Exception)
            {

            }
            return -99;
        }

        /// <summary>
        /// True only when a manager exists and isLogined is true.
        /// </summary>
        public bool isConnectedKTCallManager()
        {
            try
            {
                if (_ktCallManager != null && _ktCallManager.isLogined == true)
                {
                    return true;
                }
            }
            catch (Exception)
            {

            }
            return false;
        }

        public int KTCallManagerLineJoin()
        {
            try
            {

                // Calls the ActiveX control directly with the static auth key, so it does not need
                // _ktCallManager to exist.
                return _axKTPCBizX1.LineJoin(KtCallManager.getAuthKey());
            }
            catch (Exception)
            {

            }
            return -99;
        }

        public int KTCallManagerShowConfig(int nMode = 0x9010, int nStyle = 0x0000)
        {
            try
            {
                // With a null _ktCallManager the call throws and -99 is returned. nMode and nStyle
                // are passed through unchanged.
                return _ktCallManager.showConfig(nMode, nStyle);
            }
            catch (Exception)
            {

            }
            return -99;
        }

        public void KTCallManagerFindPasswdEx()
        {
            try
            {
                // Opens the control's password-finding function for the server named by
                // KtCallManager.getServer(). Errors are ignored.
                _axKTPCBizX1.FindPasswdEx(KtCallManager.getServer());
            }
            catch (Exception)
            {
            }
        }

        public void KTCallManagerHelpEx()
        {
            try
            {
                _axKTPCBizX1.HelpEx(KtCallManager.getServer());
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// KtCallManager CID 처리
        /// 전화 온것을 캐치한 부분을 콜백 받아 CID를 처리한다.
        /// </summary>
        /// <param name="sCaller"></param>
        /// <param name="sCallee"></param>
        /// <param name="sResult"></param>
        /// <param name="sMiSeqno"></param>
        /// <param name="sEventData"></param>
        public void eventCid(string sCaller, string sCallee, string sResult, string sMiSeqno, string sEventData)
        {
            // Acts only when the result counts as ringing and the caller is non-empty. Unlike the
            // other sources, it calls onCID directly on whichever thread raised the event.
            if (_ktCallManager != null && _ktCallManager.isCallRingingStatus(sResult) && !string.IsNullOrEmpty(sCaller))
            {
                int resultCid = onCID(sCaller);
            }
        }
        #endregion

        #region LGU+ OpenAPI 수신자 표시 처리

        /// <summary>
        /// LG U+ OpenApi 해제
        /// </summary>
        /// <returns></returns>
        public int closeLGUOpenApi()
        {
            // Same version rule as the KT close: a major version below 6 returns 1. Otherwise the
            // manager is logged out and cleared, returning 0 even when none existed, and
            // exceptions are logged with -99.
            try
            {
                if (Environment.OSVersion.Version.Major < 6)
                {

                    return 1;
                }
                if (_lgUManager != null)
                {
                    _lgUManager.logout();
                    _lgUManager = null;
                }
                return 0;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return -99;
        }

        /// <summary>
        /// LG U+ OpenApi 초기화
        /// </summary>
        /// <param name="encrypted"></param>
        /// <returns></returns>
        public int initLGUOpenApi(string encrypted)
        {
            try
            {

                if (Environment.OSVersion.Version.Major < 6)
                {

                    return 1;
                }
                // Any previous LG U+ session is logged out before a new LgUManager is built on the
                // ActiveX control, with this form receiving the onRing, onLogin and onNetworkError
                // callbacks.
                closeLGUOpenApi();
                _lgUManager = new LgUManager(_axLGUBaseOpenApi, this);
                // The third login argument is always an empty string, and the login result is
                // returned as is.
                return _lgUManager.login(GlobalValue.LoginID, encrypted, "");
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return -99;
        }

        /// <summary>
        /// LG U+ OpenApi 초기화
        /// </summary>
        /// <returns></returns>
        public int initLGUOpenApi()
        {
            try
            {

                // Uses the credential stored in CID_LGU_OPENAPI.
                return this.initLGUOpenApi(Settings.Default.CID_LGU_OPENAPI);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return -99;
        }

        /// <summary>
        /// LG U+ OpenApi 연결상태
        /// </summary>
        /// <returns></returns>
        public bool isConnectedLGUOpenApi()
        {
            try
            {
                // The null-conditional makes a missing manager compare as not equal to true, so
                // the method returns false.
                return _lgUManager?.isConnected() == true;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// 수신 처리
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="callee"></param>
        public void onRing(string caller, string callee)
        {
            // Marshals itself onto the UI thread with the same caller and callee, then passes a
            // non-empty caller to onCID.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => onRing(caller, callee)));
            }
            else
            {
                if (!string.IsNullOrEmpty(caller))
                {
                    int result = onCID(caller);
                    if (result < 0)
                    {
                        // Only negative onCID results are logged; callee is not used.
                        Log.Error($"onRing error : {result}");
                    }
                }
            }
        }

        /// <summary>
        /// 로그인 상태
        /// </summary>
        /// <param name="status"></param>
        public void onLogin(int status)
        {
            // Only marshals to the UI thread; the status value is not acted on.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => onLogin(status)));
            }
            else
            {
            }
        }

        /// <summary>
        /// 네트워크 오류
        /// </summary>
        public void onNetworkError()
        {
            // Marshals to the UI thread and shows a 10-second warning that the LG U+ connection
            // was lost. No reconnect is attempted here.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => onNetworkError()));
            }
            else
            {
                ToastsManager.toastsWarning("LGU+ 발신자 표시 서버 연결이 끊어졌습니다.", 10 * 1000);
            }
        }
        #endregion
    }
}
