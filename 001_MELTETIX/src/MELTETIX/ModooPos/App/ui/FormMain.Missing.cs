using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.sockets;
using MELTETIX.ModooPos.App.ui.order;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Printer;
using QUADARIO.CydeNia.App.PackageOrder;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain : FormBase
    {
        /// <summary>
        /// 로컬 DB 백업 파일 확장자
        /// </summary>
        public const string DBBACKUP_EXT = ".backup";

        #region 테이블 주문
        /// <summary>
        /// 테이블(매장) 주문 또는 포장 주문 화면으로 이동
        /// </summary>
        /// <param name="floor_id">층</param>
        /// <param name="table_id">테이블 (포장 주문은 포장 주문의 테이블값, 새 포장 주문이면 비어 있음)</param>
        /// <param name="isTogo">포장 주문</param>
        /// <param name="isPrepayment">선불 주문</param>
        public void Goto_TableOrderForm(string floor_id, string table_id, bool isTogo, bool isPrepayment)
        {
            TTable table;
            if (string.IsNullOrEmpty(table_id))
            {
                if (!isTogo)
                {
                    ToastsManager.toastsWarning("매장 테이블 정보를 확인 할 수 없습니다.", 10000);
                    return;
                }
                table = CPackageOrderMgr.CreateDefaultVirtualShopTable();
            }
            else
            {
                table = TableUtils.getShopTable(_dao, table_id);
                if (table == null)
                {
                    ToastsManager.toastsWarning(string.Format("매장 테이블 정보를 확인 할 수 없습니다.({0}-{1})", floor_id, table_id), 10000);
                    return;
                }
            }

            // 포장 주문이 아닌 경우 다른 기기에서 사용중인 테이블인지 확인
            if (!isTogo)
            {
                if (GlobalValue.IsOrderPosMode)
                {
                    string failMsg;
                    if (lockTalbe(table, GlobalValue.ProductCode, GlobalValue.DEVICE_ID, out failMsg) < 0)
                    {
                        ToastsManager.toastsInformation(failMsg, 5 * StringUtils.SECONDS);
                        return;
                    }
                }
                else
                {
                    LockTable lockTable = LockTableManage.getLockTable(table.floor_id, table.table_id);
                    if (lockTable != null)
                    {
                        ToastsManager.toastsInformation(string.Format("이미 잠겨진 테이블입니다.\r\n{0}-{1}", lockTable.from_product_code, lockTable.from_device_id), 5 * StringUtils.SECONDS);
                        return;
                    }
                }
            }

            this.panelChildFrm.Controls.Clear();
            this.setVisibleActionBar(false);

            var f = new FormOrderTabShop(table, isPrepayment);
            f.SetParentPanel(this.panelChildFrm);
            SetChildFormToPanel(f);
        }

        /// <summary>
        /// 주문포스: 메인포스에 테이블 잠금을 요청하고, 성공하면 이 기기의 잠금으로 기록
        /// </summary>
        /// <returns>0 : 성공, 음수 : 실패 (errorString 에 사유)</returns>
        public int lockTalbe(TTable table, string product_code, string device_id, out string errorString)
        {
            errorString = string.Empty;
            try
            {
                if (table == null)
                {
                    errorString = "테이블 정보를 확인 할 수 없습니다.";
                    return -1;
                }
                if (_orderSocketClient == null)
                {
                    errorString = "메인포스에 연결되어 있지 않아 테이블을 잠글 수 없습니다.";
                    return -2;
                }

                Response response = _orderSocketClient.lockTable("main_pos", string.Empty, table.floor_id, table.table_id);
                if (!Response.isSuccess(response))
                {
                    errorString = string.Format("테이블을 잠글 수 없습니다.\r\n{0} - {1}", response?.status, response?.message);
                    return -3;
                }

                LockTableManage.addLockTable(table.floor_id, table.table_id, product_code, device_id, DateTime.Now);
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                errorString = ex.Message;
            }
            return -99;
        }

        /// <summary>
        /// 주문포스: 이 기기의 테이블 잠금을 지우고 메인포스에 잠금 해제를 알림
        /// </summary>
        /// <returns>0 : 성공, 음수 : 실패 (errorString 에 사유)</returns>
        public int unlockTalbe(TTable table, string product_code, string device_id, out string errorString)
        {
            errorString = string.Empty;
            try
            {
                if (table == null)
                {
                    errorString = "테이블 정보를 확인 할 수 없습니다.";
                    return -1;
                }

                LockTable lockTable = LockTableManage.getLockTable(table.floor_id, table.table_id);
                if (lockTable != null && (string.IsNullOrEmpty(lockTable.from_device_id) || string.Compare(lockTable.from_device_id, device_id) == 0))
                {
                    LockTableManage.removeLockTable(table.floor_id, table.table_id);
                }

                if (_orderSocketClient == null)
                {
                    errorString = string.Format("메인포스에 연결되어 있지 않아 테이블 잠김을 해제 할 수 없습니다.\r\n({0})", product_code);
                    return -2;
                }

                Response response = _orderSocketClient.unlockTableSync("main_pos", string.Empty, table.floor_id, table.table_id);
                if (!Response.isSuccess(response))
                {
                    errorString = string.Format("테이블 잠김을 해제 할 수 없습니다.\r\n{0} - {1}", response?.status, response?.message);
                    return -3;
                }
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                errorString = ex.Message;
            }
            return -99;
        }

        /// <summary>
        /// 메인포스: 오더탭이 잡고 있던 테이블의 잠김을 해제하고 수정하는 경우, 그 오더탭에 테이블 잠금을 알림
        /// </summary>
        public void sendLockTalbeToOrderTab(TTable table, string device_id)
        {
            if (table == null || string.IsNullOrEmpty(device_id) || _orderSocketClient == null)
            {
                return;
            }

            OrderSocketClient client = _orderSocketClient;
            // 오더탭의 응답을 기다리는 동안 화면이 멈추지 않도록 별도 작업으로 보냄
            Task.Run(() =>
            {
                try
                {
                    Response response = client.lockTable("order_tab", device_id, table.floor_id, table.table_id);
                    if (!Response.isSuccess(response))
                    {
                        ToastsManager.toastsWarning(string.Format("오더탭에({0}) 테이블 잠금을 전송 할 수 없습니다.\r\n{1} - {2}", device_id, response?.status, response?.message), 10000);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            });
        }
        #endregion

        #region 주문서버 (주문포스)
        /// <summary>
        /// 주문포스: 메인포스의 영업상태 변경 알림 반영
        /// </summary>
        private int changeBusinessStatus(RequestChangeBusinessStatus requestChangeBusinessStatus)
        {
            if (InvokeRequired)
            {
                return (int)Invoke(new changeBusinessStatusDelegate(changeBusinessStatus), new object[] { requestChangeBusinessStatus });
            }

            try
            {
                if (requestChangeBusinessStatus == null)
                {
                    return -1;
                }

                string status = requestChangeBusinessStatus.business_status;
                if (string.Compare("open", status, true) == 0)
                {
                    GlobalValue.BusinessStatus = GlobalValue.StoreStatusValue.Open;
                    GlobalValue.SalesClose = new TSalesClose() { sales_close_date = requestChangeBusinessStatus.sales_date, sales_close_flag = "N" };
                }
                else if (string.Compare("close", status, true) == 0)
                {
                    GlobalValue.BusinessStatus = GlobalValue.StoreStatusValue.Close;
                    GlobalValue.SalesClose = new TSalesClose() { sales_close_date = requestChangeBusinessStatus.sales_date, sales_close_flag = "Y" };
                }
                else if (string.Compare("break", status, true) == 0)
                {
                    GlobalValue.BusinessStatus = GlobalValue.StoreStatusValue.Pause;
                }
                else
                {
                    Log.Error("change_business_status : " + status);
                    return -2;
                }

                ToastsManager.toastsInformation("메인포스 영업상태 : " + StringUtils.getBusinessStatusDisplayStrig(GlobalValue.BusinessStatus), 5000);
                _subMain?.ISM_Show_OrderDelivery();
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return -99;
        }

        /// <summary>
        /// 주문포스: 메인포스 실행 상태(get_main_pos 응답) 반영
        /// </summary>
        /// <param name="businessStatus">영업상태도 다시 조회</param>
        private int updateMainPosStatus(Response response, bool businessStatus = true)
        {
            if (InvokeRequired)
            {
                return (int)Invoke(new updateMainPosStatusDelegate(updateMainPosStatus), new object[] { response, businessStatus });
            }

            try
            {
                GlobalValue.IsMainPosRun = Response.isSuccess(response);

                if (_imageMainPosOrderSyncOn != null && _imageMainPosOrderSyncNormal != null)
                {
                    pictureBoxMainPosOrderSync.Image = GlobalValue.IsMainPosRun ? _imageMainPosOrderSyncOn : _imageMainPosOrderSyncNormal;
                }

                if (businessStatus && GlobalValue.IsMainPosRun)
                {
                    string error;
                    if (doGetBusinessStatus(new MainFormArgs(MainFormEventType.GetBusinessStatus), out error) < 0 && !string.IsNullOrEmpty(error))
                    {
                        Log.Error(error);
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return -99;
        }
        #endregion

        /// <summary>
        /// 관리 작업 (데이터 정리)
        /// </summary>
        int doManagement(MainFormArgs e, out string error)
        {
            error = string.Empty;
            if (InvokeRequired)
            {
                return (int)Invoke(new doManagementDelegate(doManagement), new object[] { e, error });
            }

            try
            {
                e.result = -1;
                if (e.param1 is ManagementParam1 && (ManagementParam1)e.param1 == ManagementParam1.DoDataRetention)
                {
                    DateTime dataRetentionDate = DateTimeUtils.getDataRetentionDate();
                    object objectResult;
                    int result = UiUtils.doWatingDialogJob(this, doDataCleaning, dataRetentionDate, -1, "데이터 정리 작업 중 입니다.\r\n잠시만 기다려 주십시오.", out error, out objectResult);
                    e.result = result;
                    return result;
                }
                error = "알 수 없는 관리 작업입니다.";
                return -1;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Log.Error(ex);
            }
            return -99;
        }

        #region 배달특급 주문 연동
        /// <summary>
        /// Returns 0 when a receiver was closed, 1 when none was open, and -99 on an exception.
        /// </summary>
        public int closeSpecialDeliveryOrderReceiver()
        {
            try
            {
                if (mSpecialDeliverySerialPrintParser != null)
                {
                    mSpecialDeliverySerialPrintParser.close();
                    mSpecialDeliverySerialPrintParser.Dispose();
                    mSpecialDeliverySerialPrintParser = null;
                    return 0;
                }
                return 1;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return -99;
        }

        /// <summary>
        /// Returns -10 when the version is not paid, 1 when 배달특급 is off, 10 when neither port is
        /// set, -1 when one port is missing, -2 when opening fails, 0 on success, and -99 on an
        /// exception.
        /// </summary>
        public int initSpecialDeliveryOrderReceiver()
        {
            try
            {
                closeSpecialDeliveryOrderReceiver();

                if (!QUADARIO.CydeNia.App.Utils.CommonUtil.isPaidVersion())
                {
                    return -10;
                }
                if (!Properties.Settings.Default.DELIVERY_APP_USE_SPECIAL_DELIVERY)
                {
                    return 1;
                }

                string portOut = Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_OUT;
                string portIn = Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_IN;
                if (string.IsNullOrEmpty(portOut) && string.IsNullOrEmpty(portIn))
                {
                    return 10;
                }
                if (string.IsNullOrEmpty(portOut) || string.IsNullOrEmpty(portIn))
                {
                    return -1;
                }

                // IN 포트만 9600 으로 엽니다.
                mSpecialDeliverySerialPrintParser = createOrderAppSerialPrintParser(portIn, 9600,
                    new SerialPrintParser2.ReceivedPageEventHandler(ReceivedPageSpecialDeliveryEventHandler));
                if (mSpecialDeliverySerialPrintParser.open() < 0)
                {
                    return -2;
                }
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return -99;
        }
        #endregion
    }
}
