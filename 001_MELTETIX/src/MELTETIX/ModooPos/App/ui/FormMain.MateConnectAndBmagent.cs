/*
 * Runs the POS main form's handling of two delivery-order agents, MateConnect and Bmagent, each
 * driven by a command code in MainFormArgs.param1. doMateConnect and doBmagent re-enter themselves
 * on the UI thread when needed, run the branch for that code, and leave a status in e.result. The
 * Bmagent instance lives in the shared GlobalValue.Bmagent and is replaced by createBmagent, which
 * wires its event handlers and starts a timer before connecting. When an agent is not installed,
 * the Create command offers to install it instead.
 */
using IBatisNet.DataMapper;
using log4net;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.barcode;
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using MELTETIX.Library.UIControls.common;
using MELTETIX.Library.UIControls.form;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Reflection;
using System.ServiceProcess;
using System.Threading.Tasks;
using System.Timers;
using System.Web.UI;
using System.Windows;
using System.Windows.Forms;
using System.Xml.Serialization;
using TRControls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TR.MybellSocket.Core.Common;
using MELTETIX.ModooPos.App.lgu;
using DocumentFormat.OpenXml;
using IBatisNet.Common;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;


namespace MELTETIX.ModooPos.App.ui {
    /// <summary>
    /// 메인창
    /// </summary>
    public partial class FormMain : FormBase, IMessageFilter, KtCallManagerEvent, LgUCallManagerEvent {

        /// <summary>
        /// Pulls the MateConnect orders for GlobalValue.SalesDate and passes each to
        /// receiveMateConnectOrder with a null sender; a null response, a null list or an empty
        /// list makes the null-conditional comparison false, so nothing happens.
        /// </summary>
        private void mateConnectOrderList() {
            var orders = mateConnect.MateConnect.orderList(GlobalValue.SalesDate);
            if (orders?.orders?.Count > 0) {
                orders.orders.ForEach(o => {
                    receiveMateConnectOrder(null, o);
                });
            }
        }

        /// <summary>
        /// The command's own status goes into e.result, while the return value only reports
        /// dispatch: 0 when a branch ran or none matched, -99 when an exception was caught and its
        /// message shown as a 5-second toast.
        /// </summary>
        private int doMateConnect(MainFormArgs e, out string error) {
            error = string.Empty;

            try {
                // From a worker thread the method calls itself again through Invoke and returns
                // that call's value, so the branches below run only on the UI thread.
                if (InvokeRequired) {
                    return (int)Invoke(new doMateConnectDelegate(doMateConnect), new object[] { e, error });
                }
                
                // Starting at -1 means a param1 value that matches no branch reports -1.
                e.result = -1;
                MateConnectParm1 p1 = (MateConnectParm1)e.param1;

                if (p1 == MateConnectParm1.Create) {
                    // When MateConnect is not installed, the install offer runs instead and 0 is
                    // reported because the command itself did not fail.
                    if (GlobalValue.InstalledMateConnect) {
                        e.result = mateConnectCreate();
                    } else {
                        setupMateConnect();
                        e.result = 0;
                    }
                } else if (p1 == MateConnectParm1.SaleOpen) {
                    e.result = mateConnectSalesOpen();
                } else if (p1 == MateConnectParm1.OrderCheckStart) {
                    e.result = 0;
                    // param2 is optional: null shows messages, a boxed true suppresses them; a
                    // non-bool value throws here and the catch returns -99.
                    var noMsg = e.param2 != null && (bool)e.param2;
                    mateConnectOrderCheckEnd(noMsg);
                } else if (p1 == MateConnectParm1.OrderList) {
                    e.result = 0; 
                    mateConnectOrderList();
                } else if (p1 == MateConnectParm1.Check) {
                    e.result = 0;
                    onMateCheck(e.param2 as string);
                }

                return 0;
            } catch (Exception ex) {
                error = ex.Message;
                ToastsManager.toastsInformation(error, 5000);
                return -99;
            }

        }

        /// <summary>
        /// Creates the "event" message window on first use and keeps it, so every later call
        /// returns the same handle.
        /// </summary>
        private IntPtr getEventHandlerWindowHandle() {
            if (eventHandlerWindow == null) {
                eventHandlerWindow = new MsgHdlerWindowForm("event", this);
            }
            return eventHandlerWindow.Handle;
        }

        /// <summary>
        /// Same lazy pattern as the event window, for a separate "order" window.
        /// </summary>
        private IntPtr getOrderHandlerWindowHandle() {
            if (orderHandlerWindow == null) {
                orderHandlerWindow = new MsgHdlerWindowForm("order", this);
            }
            return orderHandlerWindow.Handle;
        }

        // ********** 배민 **********

        private void setupBmagent() {
            // The flag is cleared before asking, so a declined prompt is not shown again until the
            // flag is set once more.
            if (!GlobalValue.NeedCheckInstalledBmagent) {
                return;
            }

            GlobalValue.NeedCheckInstalledBmagent = false;

            if (MessageBox.AskYesNo(this, "배민주문접수PC Lite가 설치 되어 있지 않습니다.\r\n설치 하시겠습니까?") != System.Windows.Forms.DialogResult.Yes) {
                return;
            }
            
            // Task.Run lets setupBmagent return at once, and doBmagent reports 0, while the
            // install dialog itself is marshalled back onto the UI thread through Invoke.
            Task.Run(new Action(() => {
                Invoke(new MethodInvoker(() => {
                    
                    string apiError = null;

                    object result = null;
                    int isc = UiUtils.doWatingDialogJob(this, WindowToolUtils.doSetupBmagent, null, -1, "배민주문접수PC Lite를 설치 합니다.\r\n잠시만 기다려 주십시오.", out apiError, out result);

                    // A negative job result means the install failed; the job's error text is
                    // shown for 10 seconds and no restart is attempted.
                    if (isc < 0) {
                        ToastsManager.toastsError(apiError, 10000);
                        return;
                    }

                    // The restart happens only when a fresh check confirms the install; otherwise
                    // the method ends silently.
                    if(WindowToolUtils.isInstalledBmagent()) {
                        MessageBox.Inform(this, "배민주문접수PC Lite 설치 되었습니다.\r\n재시작 합니다.");
                        Program.restartApplication();
                    }

                }));
            }));
        }
        /// <summary>
        /// Launches the agent program, then waits in a dialog for the execute check. A failed check
        /// only toasts when it produced error text, and the method still returns 0; -99 comes only
        /// from an exception.
        /// </summary>
        private int bmagentCreate() {
            try {

                WindowToolUtils.executeBmagent();
                
                string apiError = null;
                object result = null;
                int isc = UiUtils.doWatingDialogJob(this, WindowToolUtils.doExscuteCheckBmagent, null, -1, "배민주문접수PC Lite를 실행합니다.\r\n잠시만 기다려 주십시오.", out apiError, out result);

                if (isc < 0 && !string.IsNullOrEmpty(apiError)) {
                    ToastsManager.toastsError(apiError, 10000);
                }

                return 0;
            } catch (Exception ex) {
                Log.Error(ex.ToString());
                ToastsManager.toastsError(ex.Message, 10000);
                return -99;
            }
        }
        /// <summary>
        /// Disconnects and drops any existing instance first, so two agents are never left
        /// connected at once, then builds a new one, subscribes the six handlers and returns
        /// connect()'s result, or -99 on an exception.
        /// </summary>
        private int createBmagent() {
            try {

                GlobalValue.Bmagent?.disconnect();
                GlobalValue.Bmagent = null;

                GlobalValue.Bmagent = new baemin.Bmagent();
                GlobalValue.Bmagent.OnServiceStatusChanged += OnServiceStatusChangedHandler;
                GlobalValue.Bmagent.OnOrderStatusChanged += OnOrderStatusChangedHandler;
                GlobalValue.Bmagent.OnDeliveryStatusChanged += OnDeliveryStatusChangedHandler;
                GlobalValue.Bmagent.ChangedView += OnChangedViewHandler;
                GlobalValue.Bmagent.OnResponse += OnResponseHandler;
                GlobalValue.Bmagent.OnRequestToken += OnRequestTokenHandler;

                // The timer starts before connect, so it is running even when connect reports an
                // error.
                startBmagentTimer();

                int isc = GlobalValue.Bmagent.connect();

                return isc;
            } catch (Exception ex) {
                Log.Error(ex.ToString());
                ToastsManager.toastsError(ex.Message, 10000);
                return -99;
            }
        }
        /// <summary>
        /// Ignores createBmagent's result and returns 0; createBmagent already logs and toasts its
        /// own failures.
        /// </summary>
        private int connectBmagent() {
            try {
                createBmagent();
                return 0;
            } catch (Exception ex) {
                Log.Error(ex.ToString());
                ToastsManager.toastsError(ex.Message, 10000);
                return -99;
            }
        }
        /// <summary>
        /// Same dispatch pattern as doMateConnect: e.result carries the command status, the return
        /// value is 0 or -99.
        /// </summary>
        private int doBmagent(MainFormArgs e, out string error) {
            error = string.Empty;

            try {
                if (InvokeRequired) {
                    return (int)Invoke(new doBmagentDelegate(doBmagent), new object[] { e, error });
                }

                // Branches that assign nothing, such as OrderReceive, leave this -1.
                e.result = -1;
                BmagentParm1 p1 = (BmagentParm1)e.param1;

                if (p1 == BmagentParm1.Create) {
                    if (GlobalValue.InstalledBmagent) {
                        e.result = createBmagent();
                    } else {
                        setupBmagent();
                        e.result = 0;
                    }
                } else if (p1 == BmagentParm1.Disconnect) {
                    // Disconnecting when no instance exists does nothing and shows no toast, yet
                    // still reports 0.
                    if (GlobalValue.Bmagent != null) {
                        GlobalValue.Bmagent.disconnect();
                        GlobalValue.Bmagent = null;
                        ToastsManager.toastsInformation("배민주문접수PC Lite 연동 해지 되었습니다.", 5000);
                    }
                    e.result = 0;
                } else if (p1 == BmagentParm1.PlaceOrder) {
                    // `as` yields null when param2 is not an OrderData, and that null is passed on
                    // to receiveBmagentOrder.
                    var order = e.param2 as baemin.model.OrderData;
                    e.result = receiveBmagentOrder(order);
                } else if (p1 == BmagentParm1.OrderReceive) {
                } else if (p1 == BmagentParm1.OrderConfirm) {
                    // Confirm, cancel and complete each use only the order number, asking the
                    // agent for the full order again; with no instance, the null-conditional call
                    // skips both the request and the orderNo read.
                    var orderStatus = e.param2 as baemin.model.OrderStatus;
                    GlobalValue.Bmagent?.GetOrder(orderStatus.orderNo);
                    e.result = 0;
                } else if (p1 == BmagentParm1.OrderCancel) {
                    var orderStatus = e.param2 as baemin.model.OrderStatus;
                    GlobalValue.Bmagent?.GetOrder(orderStatus.orderNo);
                    e.result = 0;
                } else if (p1 == BmagentParm1.OrderComplete) {
                    var orderStatus = e.param2 as baemin.model.OrderStatus;
                    GlobalValue.Bmagent?.GetOrder(orderStatus.orderNo);
                    e.result = 0;
                } else if (p1 == BmagentParm1.SyncOrder) {
                    var order = e.param2 as baemin.model.OrderData;
                    e.result = syncBmagentOrder(order);
                } else if (p1 == BmagentParm1.SyncOrders) {
                    var orders = e.param2 as List<baemin.model.OrderData>;
                    e.result = syncBmagentOrders(orders);
                } else if (p1 == BmagentParm1.SaleOpen) {
                    // Opening sales reconnects by rebuilding the instance, without checking
                    // InstalledBmagent.
                    e.result = connectBmagent();
                } else if (p1 == BmagentParm1.OrderCheckStart) {
                    // OrderCheckStart, OrderList and Check are accepted with status 0 and take no
                    // action for this agent.
                    e.result = 0;
                } else if (p1 == BmagentParm1.OrderList) {
                    e.result = 0;
                } else if (p1 == BmagentParm1.Check) {
                    e.result = 0;
                }
                return 0;
            } catch (Exception ex) {
                error = ex.Message;
                ToastsManager.toastsInformation(error, 5000);
                return -99;
            }
        }
    }
}
