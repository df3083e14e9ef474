/*
 * Handles work the main form does on one order or on request from the event layer. It completes an
 * order or prints its delivery statement, order slip or receipt, toggles the window state, runs
 * sales open and close and the dashboard check, and manages virtual serial ports. It also serves
 * MainFormArgs handlers that refresh the order list, device icons, business status and kitchen or
 * serving status. Most methods first call themselves again through Invoke when they are called off
 * the UI thread, then read or write through the shared _dao and GlobalValue state. Results are
 * integer codes: 0 for success, negative for failures, -99 for a caught exception, and positive
 * values for other outcomes that are not errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.ui.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.ui.main;
using MELTETIX.ModooPos.App.sockets;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.ui.sales;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.ui.setting;
using FabulaTech.VSPC;
using MELTETIX.ModooPos.App.lgu;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;

namespace MELTETIX.ModooPos.App.ui
{
    /// <summary>
    /// Main Form
    /// </summary>
    public partial class FormMain : MELTETIX.Library.UIControls.form.FormBase, IMessageFilter, KtCallManagerEvent, LgUCallManagerEvent
    {

        /// <summary>
        /// 주문 완료 처리
        /// </summary>
        /// <param name="orderNo"></param>
        /// <param name="bForce"></param>
        /// <returns></returns>
        public int orderComplete(string orderNo, bool bForce, out string error)
        {
            // Returns 0 on success, -1 when no order matches the number, the step result minus 100
            // when the step fails, and -99 when something throws; error is set to a message on
            // every path, so the caller can always show it.
            try
            {
                // DB에서 주문 정보 체크
                var order = _dao.SelectOrderByOrderID(orderNo);
                if (order == null)
                {
                    error = "주문 정보를 확인 할 수 없습니다.";
                    return -1;
                }

                int rst;
                // An order that is already completed is not ended again unless bForce is set; only
                // its payment type is changed. With bForce set, doDeliveryOrderEnd runs even for a
                // completed order.
                if (!bForce && OrderUtils.isCompletedOrder(order))
                {
                    // 배달 앱 중 상품 판매 가격이 배달의 민족인 경우 payment_type 을 앱 결제로 수정
                    rst = doChangePaymnetType(order);
                }
                else
                {
                    // 배달 완료 처리
                    rst = doDeliveryOrderEnd(order, bForce);
                }
                if (rst < 0)
                {
                    // Subtracting 100 keeps step failures apart from -1 and -99. For example, a
                    // step result of -2 is reported and returned as -102.
                    error = string.Format("{0} : 주문처리를 완료 할 수 없습니다.({1})", orderNo, rst - 100);
                    return (rst - 100);
                }

                error = string.Format("{0} : 주문처리를 완료되었습니다.", orderNo);
                return 0;
            }
            catch (Exception e)
            {
                // The exception message goes to the caller through error, while the full exception
                // text is shown in the toast.
                error = e.Message;
                ToastsManager.toastsError(e.ToString(), 10000);
                return -99;
            }
        }

        /// <summary>
        /// Follows the same flow as the overload with the out error, but reports through toasts and
        /// returns the step result unchanged, so a failure of -2 comes back as -2 rather than -102.
        /// Completion is detected here by ORDER_STATUS equal to "F", ignoring case, instead of
        /// through OrderUtils.isCompletedOrder.
        /// </summary>
        public int orderComplete(string orderNo, bool bForce)
        {
            // DB에서 주문 정보 체크
            try
            {
                var order = _dao.SelectOrderByOrderID(orderNo);
                if (order == null)
                {
                    ToastsManager.toastsError("주문 정보를 확인 할 수 없습니다.", 10000);
                    return -1;
                }

                int rst = 0;
                if (!bForce && string.Compare(order.ORDER_STATUS, "F", true) == 0)
                {
                    // 배달 앱 중 상품 판매 가격이 배달의 민족인 경우 payment_type 을 앱 결제로 수정
                    rst = doChangePaymnetType(order);
                }
                else
                {
                    // 배달 완료 처리
                    rst = doDeliveryOrderEnd(order, bForce);
                }

                // A positive rst shows no toast at all; only exactly 0 shows the success toast,
                // and a negative value shows the error toast with the raw code.
                if (rst < 0)
                {
                    ToastsManager.toastsError(string.Format("{0} : 주문처리를 완료 할 수 없습니다.({1})", orderNo, rst), 10000);
                }
                else if (rst == 0)
                {
                    ToastsManager.toastsInformation(string.Format("{0} : 주문처리를 완료되었습니다.", orderNo), 5000);
                }
                return rst;
            }
            catch (Exception e)
            {
                ToastsManager.toastsError(e.ToString(), 10000);
                return -99;
            }
        }

        /// <summary>
        /// 거래명세서 출력
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public int PrintDeliveryStatement(string orderNo)
        {
            // Loads the order and its goods lines, runs the calculation on each line, then asks
            // the printer helper for a delivery statement. Returns -1 when the order is missing,
            // -2 when it has no goods, and -99 on an exception.
            try
            {
                Order order = _dao.SelectOrderByOrderID(orderNo);
                if (order == null)
                {
                    ToastsManager.toastsError(string.Format("{0} : 주문 정보를 확인 할 수 없습니다.", orderNo), 10000);
                    return -1;
                }

                List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoods> goods = _dao.V2SelectOrderGoods(order);
                if (goods == null || goods.Count == 0)
                {
                    ToastsManager.toastsError("주문 상세정보를 확인 할 수 없습니다.", 10000);
                    return -2;
                }

                // Whether the lines need calculation is decided once from the order and then
                // applied to every goods line. The list is attached to the order first, so the
                // order that is printed from holds the calculated lines.
                bool needCalculate = OrderUtils.isNeedCalculate(order);
                order.OrderGoodsList = goods;
                order.OrderGoodsList.ForEach(o =>
                {
                    o.calculate(needCalculate);
                });

                // 거래명세서 출력
                CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_STATEMENT, order.ORDER_UUID, order.ORDER_NO,
                    null, -1, true);

                return 0;
            }
            catch (Exception e)
            {
                ToastsManager.toastsError(e.ToString(), 10000);
                return -99;
            }
        }

        /// <summary>
        /// 주문서 출력
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public int PrintDeliveryOrder(string orderNo)
        {
            // Loads and calculates the order the same way as PrintDeliveryStatement, then picks
            // the print mode from the order's source.
            try
            {
                Order order = _dao.SelectOrderByOrderID(orderNo);
                if (order == null)
                {
                    ToastsManager.toastsError(string.Format("{0} : 주문 정보를 확인 할 수 없습니다.", orderNo), 10000);
                    return -1;
                }

                List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoods> goods = _dao.V2SelectOrderGoods(order);
                if (goods == null || goods.Count == 0)
                {
                    ToastsManager.toastsError("주문 상세정보를 확인 할 수 없습니다.", 10000);
                    return -2;
                }

                bool needCalculate = OrderUtils.isNeedCalculate(order);
                order.OrderGoodsList = goods;
                order.OrderGoodsList.ForEach(o =>
                {
                    o.calculate(needCalculate);
                });

                // The delivery test comes before the kiosk test, so an order that passes both
                // prints in delivery mode; anything that passes neither prints as a shop order.
                if (OrderUtils.isDeliveryOrder(order))
                {
                    CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_ORDER, order.ORDER_UUID, order.ORDER_NO,
                        null, -1, true);
                }
                else if (OrderUtils.isKioskOrder(order))
                {
                    CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__KIOSK_ORDER, order.ORDER_UUID, order.ORDER_NO,
                        null, -1, true);
                }
                else
                {
                    CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_ORDER, order.ORDER_UUID, order.ORDER_NO,
                        null, -1, true);
                }
                return 0;
            }
            catch (Exception e)
            {
                ToastsManager.toastsError(e.ToString(), 10000);
                return -99;
            }
        }

        /// <summary>
        /// 영수증 출력
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public int PrintDeliveryReceipt(string orderNo)
        {
            // Same loading and calculation as the other print methods, with the same -1, -2 and
            // -99 codes; this missing-order toast does not include the order number.
            try
            {
                Order order = _dao.SelectOrderByOrderID(orderNo);
                if (order == null)
                {
                    ToastsManager.toastsError("주문 정보를 확인 할 수 없습니다.", 10000);
                    return -1;
                }

                List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoods> goods = _dao.V2SelectOrderGoods(order);
                if (goods == null || goods.Count == 0)
                {
                    ToastsManager.toastsError("주문 상세정보를 확인 할 수 없습니다.", 10000);
                    return -2;
                }

                bool needCalculate = OrderUtils.isNeedCalculate(order);
                order.OrderGoodsList = goods;
                order.OrderGoodsList.ForEach(o =>
                {
                    o.calculate(needCalculate);
                });

                // Pure shop orders get the pickup receipt mode, and every other order gets the
                // client receipt mode.
                var eMode = OrderUtils.isPureShopOrder(order) ? EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__PICKUP_RECEIPT : EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__CLIENT_RECEIPT;
                CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(eMode, order.ORDER_UUID, order.ORDER_NO,
                    null, -1, true);

                return 0;
            }
            catch (Exception e)
            {
                ToastsManager.toastsError(e.ToString(), 10000);
                return -99;
            }
        }

        /// <summary>
        /// 최소화/복원 토글
        /// </summary>
        public void windowMinimize()
        {
            // When called from a thread other than the UI thread, this calls itself through
            // Invoke, waits, and returns, so the WindowState check always runs on the UI thread.
            // Any exception is ignored.
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new windowMinimizeDelegate(windowMinimize), new object[] { });
                    return;
                }

                // Only a minimized window is restored to normal; a normal or maximized window is
                // minimized.
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                else
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// 최대화/최소화 토글
        /// </summary>
        public void windowMaximizeToggle()
        {
            // Maximizing also removes the border, which gives a borderless full-screen window.
            // Restoring puts back the sizable border and then lays the controls out again through
            // mRelocationReSizeAdjuster, which is done only on restore.
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new windowMaximizeToggleDelegate(windowMaximizeToggle), new object[] { });
                    return;
                }

                if (this.WindowState == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                    this.FormBorderStyle = FormBorderStyle.Sizable;
                    mRelocationReSizeAdjuster.resize(true);
                }
                else
                {
                    this.WindowState = FormWindowState.Maximized;
                    this.FormBorderStyle = FormBorderStyle.None;
                }
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// 윈도우 Top 으로 가져오기
        /// </summary>
        public void windowBringToTop()
        {
            // Restores the window and makes it the foreground window, then sets TopMost only while
            // it is focused and brought to front. Setting TopMost back to false lifts the window
            // above the others once without keeping it pinned above them.
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new windowBringToTopDelegate(windowBringToTop), new object[] { });
                    return;
                }
                Win32_API.Win32.Restore(this);
                Win32_API.Win32.SetForegroundWindow((int)Handle);
                TopMost = true;
                Focus();
                BringToFront();
                TopMost = false;
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// 윈도우 창닫기
        /// </summary>
        public void windowClose()
        {
            // Closing is passed to the UI thread in the same way as the other window commands, and
            // any exception from Close is ignored.
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new windowCloseDelegate(windowClose), new object[] { });
                    return;
                }

                this.Close();
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// 대시보드 화면 이동 필요 여부
        /// </summary>
        /// <returns></returns>
        bool isNeedGotoDashbooard()
        {
            // Returns true when there is no sales close record, when the latest record's date
            // differs from the current sales date, or when that record is already flagged as
            // closed. Returns false otherwise, and also when any lookup throws.
            try
            {
                var lastSC = _dao.getLastSalesClose();
                if (lastSC == null)
                {
                    // 영업마감 정보가 없는 경우 대시보드 표시
                    return true;
                }

                var clsNowDate = SalesUtils.getNowSalesDate();
                // The two dates must be equal as strings. For example, a last close date from
                // yesterday against today's sales date shows the dashboard.
                if (string.Compare(lastSC.sales_close_date, clsNowDate) != 0)
                {
                    // 마지막 영업마감일이 현재 영업일과 틀린 경우 대시보드 표시
                    return true;
                }

                if (StringUtils.isUse(lastSC.sales_close_flag, false))
                {
                    // 마지막 영업마감 정보가 이미 영업마감 처리 된 경우 대시보드 표시
                    return true;
                }
            }
            catch (Exception) { }

            return false;
        }

        /// <summary>
        /// 영업 마감 처리
        /// </summary>
        void doSalesClose(bool autoFinishOrder)
        {
            // Only the main POS runs sales close; on a sub PC this returns before any thread
            // marshalling takes place.
            if (!GlobalValue.IsMainPosMode)
            {
                // 서브 PC인 경우 표시하지 않음
                return;
            }
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new doSalesCloseDelegate(doSalesClose), new object[] { autoFinishOrder });
                    return;
                }

                // The close dialog gets the date of the last sales opening read through _dao, not
                // the current sales date, and receives autoFinishOrder unchanged.
                string openDate = SalesUtils.getLastSalesOpenDate(_dao);

                // The dialog is modal and is disposed by using once ShowDialog returns.
                using (FormSalesCloseDetail form = new FormSalesCloseDetail(openDate, true, autoFinishOrder))
                {
                    form.ShowDialog(this);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 영업 개시 처리
        /// </summary>
        int doSalesOpen()
        {
            // Returns 1 on a sub PC, 0 on the main POS once running on the UI thread, and -99 if
            // marshalling throws.
            if (!GlobalValue.IsMainPosMode)
            {
                // 서브 PC인 경우 표시하지 않음
                return 1;
            }
            try
            {
                if (InvokeRequired)
                {
                    // The call that was passed to the UI thread returns its code boxed as object,
                    // which is unboxed back to int here.
                    return (int)this.Invoke(new doSalesOpenDelegate(doSalesOpen), new object[] { });
                }

                return 0;
            }
            catch (Exception) { }

            return -99;
        }

        private void labelVersionType_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fabula Tech 가상 시리얼 포트 삭제
        /// </summary>
        /// <param name="portName"></param>
        /// <returns></returns>
        public int removeFabulaTechPort(string portName)
        {
            // Returns -1 when the control has not been created yet, 1 after removing a matching
            // port, 0 when no persistent virtual port has that name, and -99 on an exception.
            try
            {
                if (_ftvspcControl == null) return -1;
                // 기 생성된 가상 시리얼 포트 정보 확인
                int count = _ftvspcControl.EnumVirtual();
                if (count > 0)
                {
                    // Ports are enumerated by index up to the count EnumVirtual reported.
                    for (uint i = 0; i < count; i++)
                    {
                        bool temporary = false;

                        string vPortName = _ftvspcControl.GetVirtual(i, ref temporary);
                        // Ports that GetVirtual reports as temporary are skipped, so only
                        // persistent ports can be removed. Names match ignoring case, and the loop
                        // stops at the first match.
                        if (temporary == false)
                        {
                            if (string.Compare(portName, vPortName, true) == 0)
                            {
                                // 기 생성된 포트 삭제
                                _ftvspcControl.RemovePort(portName);
                                return 1;
                            }
                        }
                    }
                }

                return 0;
            }
            catch (Exception) { }

            return -99;
        }

        /// <summary>
        /// Fabula Tech 가상 시리얼 포트 생성
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="remove"></param>
        /// <returns></returns>
        public int createFabulaTechPort(string portName, int baudRate = 9600, bool remove = true)
        {
            // Creates the control on demand while it is still null. Any non-zero result from
            // initialization, including 10 when the feature is not selected, makes this return -1.
            try
            {
                // 시작한 뒤에 "시리얼 포트" 방식을 FabulaTech 로 바꾼 경우 여기서 초기화한다.
                if (_ftvspcControl == null && initializeFabulaTechPort() != 0) return -1;

                // Removal results 0 and 1 both go on to creation. A failing removal code is
                // multiplied by ten so it is not confused with this method's own codes: -1 becomes
                // -10 and -99 becomes -990.
                if (remove)
                {
                    // 기 생성된 가상 시리얼 포트 정보 확인 후 존재 시 삭제먼저 처리
                    int rsst = removeFabulaTechPort(portName);
                    if (rsst < 0)
                    {
                        // 포트 삭제 실패 시
                        return (rsst * 10);
                    }
                }
                // 포특 생성
                _ftvspcControl.CreatePort(portName);
                return 0;
            }
            catch (Exception) { }

            return -99;
        }

        /// <summary>
        /// FabulaTech 가상 시리얼 포트 초기화
        /// </summary>
        /// <returns></returns>
        public int initializeFabulaTechPort()
        {
            // Creates the control only when the virtual serial port setting is 1 and its
            // sub-setting is 0. Returns -1 when the control is not installed, 10 when the settings
            // do not select it, 0 after creating it, and -99 on an exception.
            try
            {
                if (CommonUtil.getUseVirtualSerialPort() == 1)
                {
                    // Check FabulaTechVirtualSerialPorControl
                    if (!CommonUtil.isInstalledFabulaTechVirtualSerialPortControl())
                    {
                        // 미설치 상태
                        return -1;
                    }

                    // 기능사용, 무료버전 기능사용
                    if (CommonUtil.getUseVirtualSerialPortSub() == 0)
                    {
                        // Assigning _ftvspcControl is what lets removeFabulaTechPort and
                        // createFabulaTechPort go ahead, because both check it for null.
                        _ftvspcControl = new FTVSPCControl();
                        _ftvspcControl.LicenseKey = "YOUR_FABULATECH_LICENSE_KEY";
                        return 0;
                    }
                }

                return (10);
            }
            catch (Exception){}

            return -99;
        }

        /// <summary>
        /// FabulaTech 시리얼 포트 관련 처리
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        int fabulaTechPortManage(MainFormArgs e)
        {
            // e.result starts at -1 and becomes 0 as soon as param1 holds a FabulaTechPortParm1
            // value, which marks the event as handled; the return value carries the actual outcome
            // of the port call.
            try
            {
                e.result = -1;

                // With the nullable cast, a param1 that is null or not a FabulaTechPortParm1 falls
                // through to returning 1, with e.result left at -1.
                FabulaTechPortParm1? parma1 = e.param1 == null ? (FabulaTechPortParm1?)null : e.param1 as FabulaTechPortParm1?;
                if (parma1.HasValue)
                {
                    // 처리함 : 결과는 반환값 (MainFormEvents 는 e.result 가 음수이면 그것을 돌려준다)
                    e.result = 0;
                    if (FabulaTechPortParm1.Initialize == parma1.Value)
                    {
                        // 초기화
                        return initializeFabulaTechPort();
                    }
                    else if (FabulaTechPortParm1.Create == parma1.Value)
                    {
                        // 시리얼 포트 생성
                        EventsParamSerialPort sp = e.param2 as EventsParamSerialPort;
                        // For Create, param3 must be a boxed bool. Anything else throws, and the
                        // method returns -99.
                        bool remove = (bool)e.param3;
                        // If param2 is not an EventsParamSerialPort, no port is created and the
                        // method returns 1 while e.result stays 0.
                        if (sp != null)
                        {
                            return createFabulaTechPort(sp.name, sp.baudRate, remove);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return -99;
            }

            return 1;
        }

        /// <summary>
        /// 주문 리스트 갱신 처리
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        int updateOrderList(MainFormArgs e)
        {
            // e.result becomes 0 only when _subMain exists and its delivery order list is shown
            // again; it is -1 when _subMain is null and -99 on an exception. The return value
            // always equals e.result.
            try
            {
                e.result = -1;

                if (_subMain != null)
                {
                    _subMain.ISM_Show_OrderDelivery();
                    e.result = 0;
                }
                return e.result;
            }
            catch (Exception)
            {
                e.result = -99;
            }
            return e.result;
        }

        /// <summary>
        /// 장치 상태 갱신 처리
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        int updateDeviceStatus(MainFormArgs e)
        {
            // The order server icon follows GlobalValue.UseOrderServer, and the call-staff icon is
            // hidden when the CallStaff setting is null. Both are control properties, so this must
            // run on the UI thread.
            pictureBoxOrderServer.Visible = GlobalValue.UseOrderServer;
            pictureBoxCallStaff.Visible = Settings.CallStaff?.use ?? false;
            return (0);
        }

        /// <summary>
        /// 메인포스 영업상태 체크(Order Server 만)
        /// </summary>
        int doGetBusinessStatus(MainFormArgs e, out string error)
        {
            // Only a sub PC asks the order server; the main POS returns 1 straight away without
            // changing any status.
            error = string.Empty;
            try
            {
                if (InvokeRequired)
                {
                    return (int)this.Invoke(new doGetBusinessStatusDelegate(doGetBusinessStatus), new object[] { e, error });
                }

                if (GlobalValue.IsMainPosMode)
                {
                    return 1;
                }

                // A null _orderSocketClient gives a null response, which is handled like a missing
                // reply: e.result is set to -1 and the method returns -1.
                ResponseGetBusinessStatus res = _orderSocketClient?.getBusinessStatus();
                if (res == null)
                {
                    e.result = -1;
                    error = "get_business_status 응답을 확인 할 수 없습니다.";
                    return -1;
                }

                // "open" and "close", ignoring case, set BusinessStatus and build a SalesClose
                // record from the server's sales_date, flagged N for open and Y for closed.
                // "break" only sets Pause and leaves SalesClose as it was; any other value changes
                // neither, and the method still returns 0.
                if (string.Compare("open", res.business_status, true) == 0)
                {
                    GlobalValue.BusinessStatus = GlobalValue.StoreStatusValue.Open;
                    GlobalValue.SalesClose = new TSalesClose() { sales_close_date = res.sales_date, sales_close_flag = "N" };
                }
                else if (string.Compare("close", res.business_status, true) == 0)
                {
                    GlobalValue.BusinessStatus = GlobalValue.StoreStatusValue.Close;
                    GlobalValue.SalesClose = new TSalesClose() { sales_close_date = res.sales_date, sales_close_flag = "Y" };
                }

                // 영업상태의 경우 break 가 추가됨
                if (string.Compare("break", res.business_status, true) == 0)
                {
                    GlobalValue.BusinessStatus = GlobalValue.StoreStatusValue.Pause;
                }
                // The delivery agency label is cleared after every response that was read without
                // an exception.
                labelDeliveryAgency.Text = string.Empty;

                return (0);
            }
            catch (Exception ex)
            {
                error = ex.Message;
                ToastsManager.toastsInformation(error, 5000);
            }
            return (-99);
        }

        /// <summary>
        /// 메인 POS 상태 확인
        /// </summary>
        int doGetMainPos(MainFormArgs e, out string error)
        {
            // Only a sub PC sends the request; the main POS returns 1.
            error = string.Empty;
            try
            {
                if (InvokeRequired)
                {
                    return (int)this.Invoke(new doGetMainPosDelegate(doGetMainPos), new object[] { e, error });
                }

                if (GlobalValue.IsMainPosMode)
                {
                    return 1;
                }

                // When _orderSocketClient is null the result is 1, which is not negative, so no
                // toast appears. Even when sending fails, the method returns 0 and only shows a
                // toast.
                int cRes = _orderSocketClient?.getMainPos("order_server", "") ?? 1;
                if (cRes < 0)
                {
                    ToastsManager.toastsInformation("메인포스 실행 상태 가져오기를 호출 할 수 없습니다.", 5000);
                }

                return (0);
            }
            catch (Exception ex)
            {
                error = ex.Message;
                ToastsManager.toastsInformation(error, 5000);
            }
            return (-99);
        }

        /// <summary>
        /// 메인포스로 부터 주문 정보 받기 실행(Order Server 만)
        /// </summary>
        int doGetMainPosOrders()
        {
            // Pulls the current sales day's order list from the main POS into the local data and
            // then refreshes the views.
            try
            {
                if (InvokeRequired)
                {
                    return (int)this.Invoke(new doGetMainPosOrdersDelegate(doGetMainPosOrders), new object[] { });
                }

                // The running check comes before the mode check, so when IsMainPosRun is false the
                // result is -1 even on the main POS.
                if (!GlobalValue.IsMainPosRun)
                {
                    ToastsManager.toastsInformation("메인포스가 종료된 상태입니다.\r\n주문 정보를 가져올 수 었습니다.", 5000);
                    return (-1);
                }

                if (GlobalValue.IsMainPosMode)
                {
                    return 1;
                }

                // With no sales date nothing is fetched; this -10 is the same code a failed fetch
                // returns.
                if (string.IsNullOrEmpty(GlobalValue.SalesDate))
                {
                    return (-10);
                }

                var sayIndex = string.Empty;
                // sayIndex receives the message that is shown in a toast when replacing the order
                // rows fails.
                var doRes = OrderPosUtils.doReplacePlaceOrderRawsWithGet(this, _dao, GlobalValue.SalesDate, out sayIndex);
                if (doRes < 0)
                {
                    ToastsManager.toastsError(sayIndex, 10000);
                    return (-10);
                }
                ToastsManager.toastsInformation("메인포스 영업일 주문리스트 가져오기 완료 했습니다.", 1000);
                // The order list event is raised only after the rows were replaced successfully,
                // so the views reload from the new data.
                MainFormEvents.UpdateOrderList(null, null, null);

                return (0);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsInformation(ex.Message, 5000);
            }
            return (-99);
        }

        /// <summary>
        /// 요청받기 화면 열기
        /// </summary>
        /// <param name="ORDER_NO"></param>
        /// <param name="order_id"></param>
        /// <param name="order_no"></param>
        int doRequestReceipt(string ORDER_NO, string order_id, string order_no)
        {
            // Returns 0 after opening the request notification, 1 when the feature is off or the
            // RequestReceipt setting is null, and -99 when building or showing the form throws.
            try
            {
                if (InvokeRequired)
                {
                    return (int)this.Invoke(new doRequestReceiptDelegate(doRequestReceipt), new object[] { ORDER_NO, order_id, order_no });
                }

                try
                {
                    // 요청접수화면 표시해야 할 경우
                    if (Settings.RequestReceipt?.use ?? false)
                    {
                        // Each option falls back to false, or to 0 for auto_close, when
                        // RequestReceipt is null.
                        FormNofifyRequestReceipt form = new FormNofifyRequestReceipt(
                            ORDER_NO, order_id, order_no, DateTime.Now,
                            Settings.RequestReceipt?.print_on_call ?? false,
                            Settings.RequestReceipt?.sound_on_call ?? false,
                            Settings.RequestReceipt?.sound_on_call_loop ?? false,
                            Settings.RequestReceipt?.auto_close ?? 0);
                        // Show does not block, so several notifications can be open at once; this
                        // form becomes their owner.
                        form.Show(this);
                        return (0);
                    }
                }
                catch (Exception ex)
                {
                    // Failures while building the form are logged and shown as an error toast,
                    // while marshalling failures in the outer catch only show an information
                    // toast.
                    Log.Error("doRequestReceipt", ex);
                    ToastsManager.toastsError(ex.Message, 10000);
                    return (-99);
                }
                return (1);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsInformation(ex.Message, 5000);
            }
            return (-99);
        }

        /// <summary>
        /// 주문 상태 갱신 관련 처리
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        int doOrderStatusSyncUpdate(MainFormArgs e, out string error)
        {
            // For KitchenStatus events, works out each goods line's cooking and serving status
            // from its options, stores it per item, and then moves the whole order toward serving
            // or complete. For any other param2, the order is only checked and then sent through
            // sendUpdatedOrder.
            error = string.Empty;
            try
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new doOrderStatusSyncUpdateDelegate(doOrderStatusSyncUpdate), new object[] { e, error });
                }
                e.result = -1;
                string ORDER_NO = e.param1 as string;
                // param1 must be the order number string and param2 a boxed
                // OrderStatusSyncUpdateParam2; a param2 of any other type throws, and the method
                // returns -99.
                OrderStatusSyncUpdateParam2 syncParamT = (OrderStatusSyncUpdateParam2)e.param2;

                Order order = OrderUtils.getOrder(_dao, ORDER_NO);
                if (order == null)
                {
                    error = string.Format("주문상태를 업데이트할 주문을 확인 할 수 없습니다.({0})", ORDER_NO);
                    return (-1);
                }

                // An order with no goods lines returns -2 before anything is updated or sent.
                if ((order.OrderGoodsList?.Count ?? 0) < 1)
                {
                    error = string.Format("주문상태를 업데이트할 주문 상품을 확인 할 수 없습니다.({0})", ORDER_NO);
                    return (-2);
                }

                if (OrderStatusSyncUpdateParam2.KitchenStatus == syncParamT)
                {
                    // 조리상태, 픽업상태 진행 중에만 처리
                    if (!OrderUtils.isInProcessingOrder(order))
                    {
                        string say;
                        say = string.Format("{0} 주문은 진행 중인 주문이 아닙니다.\r\n조리/픽업 상태 업데이트 할 수 없습니다.", order.ORDER_NO);
                        ToastsManager.toastsWarning(say, 10000);
                        return (-10);
                    }

                    order.OrderGoodsList.ForEach(g =>
                    {
                        // opCount is shared by the cooking block and the serving block that
                        // follow.
                        int opCount = g.options?.Count ?? 0;
                        {
                            // 조리 상태 처리
                            bool goodsAllInCompleteCookingStatus = opCount > 0 ? false : true;
                            if (opCount > 0)
                            {
                                int inCompleteCount = g.options.Count(o => { return (string.Compare("inComplete", o.COOKING_STATUS) == 0); });
                                goodsAllInCompleteCookingStatus = (opCount == inCompleteCount);
                            }

                            // Both tests must pass: every option is cooked, and the line's own
                            // GOODS_COOKING_STATUS is accepted by isStatusInComplete. Otherwise
                            // the line is set to inProcess unless it already is, which can also
                            // move a line back from inComplete.
                            if (goodsAllInCompleteCookingStatus && OrderUtils.isStatusInComplete(g.GOODS_COOKING_STATUS))
                            {
                                // The status in memory is set before the database write, so the
                                // order-level counts below use the new value even when the write
                                // fails.
                                g.COOKING_STATUS = "inComplete";
                                if (_dao.V2UpdateOrderItemCookingStatus(ORDER_NO, g.ORDER_ITEM_ID, "inComplete") < 0)
                                {
                                    string say = string.Format("{0} 주문 상품 {1}\r\n조리상태 업데이트 할 수 없습니다.", ORDER_NO, g.NAME);
                                    ToastsManager.toastsWarning(say, 10000);
                                }
                            }
                            else if (string.Compare("inProcess", g.COOKING_STATUS) != 0)
                            {
                                g.COOKING_STATUS = "inProcess";
                                if (_dao.V2UpdateOrderItemCookingStatus(ORDER_NO, g.ORDER_ITEM_ID, "inProcess") < 0)
                                {
                                    string say = string.Format("{0} 주문 상품 {1}\r\n조리상태 업데이트 할 수 없습니다.", ORDER_NO, g.NAME);
                                    ToastsManager.toastsWarning(say, 10000);
                                }
                            }
                        }

                        {
                            // 서빙 상태 처리
                            bool goodsAllInCompleteCookingStatus = opCount > 0 ? false : true;
                            // Serving uses the same rule as cooking, applied to SERVING_STATUS on
                            // the options and GOODS_SERVING_STATUS on the line.
                            if (opCount > 0)
                            {
                                int inCompleteCount = g.options.Count(o => { return (string.Compare("inComplete", o.SERVING_STATUS) == 0); });
                                goodsAllInCompleteCookingStatus = (opCount == inCompleteCount);
                            }  // end of if (opCount > 0)

                            if (goodsAllInCompleteCookingStatus && OrderUtils.isStatusInComplete(g.GOODS_SERVING_STATUS))
                            {
                                g.SERVING_STATUS = "inComplete";
                                if (_dao.V2UpdateOrderItemServingStatus(ORDER_NO, g.ORDER_ITEM_ID, "inComplete") < 0)
                                {
                                    string say = string.Format("{0} 주문 상품 {1}\r\n서빙상태 업데이트 할 수 없습니다.", ORDER_NO, g.NAME);
                                    ToastsManager.toastsWarning(say, 10000);
                                    // This return only leaves the lambda for the current line;
                                    // ForEach carries on with the next line.
                                    return;
                                }
                            }
                            else if (string.Compare("inProcess", g.SERVING_STATUS) != 0)
                            {
                                g.SERVING_STATUS = "inProcess";
                                if (_dao.V2UpdateOrderItemServingStatus(ORDER_NO, g.ORDER_ITEM_ID, "inProcess") < 0)
                                {
                                    string say = string.Format("{0} 주문 상품 {1}\r\n서빙상태 업데이트 할 수 없습니다.", ORDER_NO, g.NAME);
                                    ToastsManager.toastsWarning(say, 10000);
                                }
                            }
                        }
                    });

                    // Counts over the goods lines: with 4 lines all served, the order's serving
                    // status is set to complete. With 4 lines all cooked but only 2 served, it is
                    // set to in progress.
                    int goodsInCompleteCookingStatus = order.OrderGoodsList.Count(o => { return (string.Compare("inComplete", o.COOKING_STATUS) == 0); });
                    int goodsInCompleteServingStatus = order.OrderGoodsList.Count(o => { return (string.Compare("inComplete", o.SERVING_STATUS) == 0); });

                    bool goodsAllInCompleteServingStatus = (goodsInCompleteServingStatus == order.OrderGoodsList.Count);
                    // The fully served case is checked before the fully cooked case, and it needs
                    // the order to still pass the in-processing check.
                    if (goodsAllInCompleteServingStatus)
                    {
                        if (OrderUtils.isInProcessingOrder(order))
                        {
                            // 서빙 상태인 경우 완료로 바꾸기
                            if (_dao.updateOrderStatusAll(order.ORDER_NO, null, "inComplete", "inComplete") < 0)
                            {
                                string say = string.Format("{0} 주문의 서빙 상태를 완료상태로 업데이트 할 수 없습니다.", order.ORDER_NO);
                                ToastsManager.toastsWarning(say, 10000);
                            }
                            else
                            {
                                if (Settings.UseShowToastServeStatus)
                                {
                                    string say = string.Format("{0} 주문이 서빙 상태로 업데이트 되었습니다.", order.ORDER_NO);
                                    ToastsManager.toastsInformation(say, 5000);
                                }

                                // Sending the history message runs as a Task.Run task, so the UI
                                // thread does not wait for it; both branches send the same
                                // inServing event for the order.
                                if (Settings.UseCallTextingCooked)
                                {
                                    Task.Run(() =>
                                    {
                                        MainFormEvents.OrderServerManage(OrderServerManageParm1.NumberOrderHistory, order.ORDER_NO, "inServing");
                                    });
                                }
                            }
                        }
                    }
                    else if (goodsInCompleteCookingStatus == order.OrderGoodsList.Count && !OrderUtils.isStatusInProcess(order.SERVING_STATUS))
                    {
                        // 감소되는 상황이면 서빙 상태 처리는 pass
                        if (_dao.updateOrderStatusAll(order.ORDER_NO, null, "inComplete", "inProcess") < 0)
                        {
                            string say = string.Format("{0} 주문의 서빙 상태를 진행 중으로 업데이트 할 수 없습니다.", order.ORDER_NO);
                            ToastsManager.toastsWarning(say, 10000);
                        }
                        else
                        {
                            // This branch shows its toast based on UseShowToastCookStatus, while
                            // the fully served branch uses UseShowToastServeStatus.
                            if (Settings.UseShowToastCookStatus)
                            {
                                string say = string.Format("{0} 주문이 서빙 상태로 업데이트 되었습니다.", order.ORDER_NO);
                                ToastsManager.toastsInformation(say, 5000);
                            }

                            if (Settings.UseCallTextingCooked)
                            {
                                Task.Run(() =>
                                {
                                    MainFormEvents.OrderServerManage(OrderServerManageParm1.NumberOrderHistory, order.ORDER_NO, "inServing");
                                });
                            }
                        }
                    }

                }
                // Reached after the order and goods checks pass for any event type, so the updated
                // order is sent even when no status changed.
                OrderUtils.sendUpdatedOrder(order.ORDER_NO);
                return (0);
            }
            catch (Exception ex)
            {
                error = ex.Message;
                ToastsManager.toastsInformation(error, 5000);
            }
            return (-99);
        }
    }
}
