/*
 * Handles the dashboard's buttons for opening and closing the business day, registering vault
 * cash, issuing waiting numbers and paging the notice board. Whether a day is open is held in
 * GlobalValue.SalesClose. loadOpenSalesClose refreshes it from the last unclosed record before any
 * action that needs an open day, and doSalesOpen falls back to asking for vault cash and inserting
 * today's record. After each state change the handlers re-read data through _dao and call the
 * update methods so the panels match the database. Notice pages are fetched on a background task
 * and kept in _noticeBoardData, whose paging fields drive the page buttons.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.waitingNumber;

namespace MELTETIX.ModooPos.App.ui
{
    /// <summary>
    /// 대시보드 버튼 처리
    /// </summary>
    public partial class FormDashboard : FormMainSubBase
    {
        #region 영업 개시 / 종료

        /// <summary>
        /// 주문 접수: 메인포스는 열린 영업일이 없으면 영업을 시작하고, 영업 중이면 주문 화면으로 이동
        /// </summary>
        private void panelOpenCloseStatus_Click(object sender, EventArgs e)
        {
            // In main-POS mode the day is opened first, and any non-zero result stops here: 1 when
            // the vault cash prompt was cancelled or rejected, negative on failure. Other modes
            // skip opening and depend only on the IsSalesOpened check below.
            if (GlobalValue.IsMainPosMode && doSalesOpen() != 0)
            {
                return;
            }
            if (GlobalValue.IsSalesOpened == false)
            {
                ToastsManager.toastsInformation("영업 중이 아닙니다.", 5000);
                return;
            }
            // 대시보드로 시작하면 FormMain_Shown 이 연결하지 않은 주문 서버, 원격 지원 서버, 주문 중계 웹소켓을 영업 중에 연결
            if (GlobalValue.FormMain?.HasOrderSocket == false) MainFormEvents.OrderServerManage(OrderServerManageParm1.Open);
            if (GlobalValue.FormMain?.HasRmsSocket == false) MainFormEvents.RmsServerManage(RmsServerManageParm1.Open);
            if (GlobalValue.FormMain?.HasNorWebSocket == false) MainFormEvents.NorWebSocketServerManage(NorWebSocketServerManageParm1.Open);
            // Hides the main form's current child panel and then closes this dashboard.
            GlobalValue.FormMain?.ShowHidePanel(GlobalValue.FormMain.GetChildPanelForm(), false);
            Close();
        }

        /// <summary>
        /// 영업 개시. 마감되지 않은 영업일이 있으면 그 영업일로, 없으면 시재금(영업준비금)을 입력 받아 오늘 영업일을 추가합니다.
        /// </summary>
        /// <returns>0 : 영업 중, 1 : 취소, 음수 : 실패</returns>
        private int doSalesOpen()
        {
            try
            {
                // An unclosed day already on record is reused, so no vault cash prompt appears and
                // no second record is inserted.
                if (loadOpenSalesClose())
                {
                    return 0;
                }

                int vaultCash;
                // Cancel and invalid input both return 1. The caller stops quietly, because
                // inputVaultCash has already shown any warning.
                if (inputVaultCash("영업 시작", out vaultCash) == false)
                {
                    return 1;
                }

                string salesDate = SalesUtils.getNowSalesDate();
                // A negative insert result is shown in the toast, and the method then returns -1.
                int result = _dao.insertSalesClose(salesDate, vaultCash);
                if (result < 0)
                {
                    ToastsManager.toastsError(string.Format("영업을 시작 할 수 없습니다.({0})", result), 10000);
                    return -1;
                }
                // The opening amount is also stored as a vault cash registration under the same
                // sales date.
                VaultCashUtils.addRegistration(_dao, salesDate, GlobalValue.Employee, vaultCash, "영업 시작");

                // SalesClose is read back from the database after the insert. The store status,
                // sales and waiting-number panels are then refreshed from it.
                GlobalValue.SalesClose = _dao.getLastSalesClose();
                updateStoreStatus();
                updateSalesInformation();
                updateWaitingNumber();
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                ToastsManager.toastsError(ex.Message, 10000);
            }
            // -99 is reached only after an exception has been logged and shown.
            return -99;
        }

        /// <summary>
        /// 마감되지 않은 마지막 영업일을 현재 영업일로 읽습니다 (시작하면서 대시보드로 온 경우 아직 읽지 않았음).
        /// </summary>
        /// <returns>영업 중이면 true</returns>
        private bool loadOpenSalesClose()
        {
            TSalesClose lastSalesClose = _dao.getLastSalesClose();
            // Only the main POS adopts an unclosed record. A record whose sales_close_flag counts
            // as used is treated as closed and ignored, and in other modes the current state is
            // returned unchanged.
            if (GlobalValue.IsMainPosMode && lastSalesClose != null && StringUtils.isUse(lastSalesClose.sales_close_flag, false) == false)
            {
                GlobalValue.SalesClose = lastSalesClose;
            }
            return GlobalValue.IsSalesOpened;
        }

        /// <summary>
        /// 시재금(영업준비금) 입력. 비워 두면 0원.
        /// </summary>
        private bool inputVaultCash(string title, out int vaultCash)
        {
            // The out value must be assigned before the early return on cancel.
            vaultCash = 0;
            using (FormInputTextSingleLine form = new FormInputTextSingleLine(title, "시재금(영업준비금)을 입력 하십시오.", "0", true))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                // Thousands separators are removed, so "1,500" parses as 1500. Empty input keeps 0
                // and succeeds, while non-numeric or negative input warns and fails just as a
                // cancel does.
                string text = form.InputItem.Replace(",", string.Empty);
                if (text.Length > 0 && (int.TryParse(text, out vaultCash) == false || vaultCash < 0))
                {
                    ToastsManager.toastsWarning("시재금은 0 이상의 숫자로 입력 하십시오.", 5000);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 영업 종료: 메인 화면의 정산 처리 후 영업 상태 갱신
        /// </summary>
        private void buttonStoreClose_Click(object sender, EventArgs e)
        {
            // The result of the close is judged from the database afterwards. SalesClose is
            // cleared only when there is no record or the last one is flagged closed, so a
            // cancelled close keeps the day open.
            MainFormEvents.DoSalesClose(false);

            TSalesClose lastSalesClose = _dao.getLastSalesClose();
            if (lastSalesClose == null || StringUtils.isUse(lastSalesClose.sales_close_flag, false))
            {
                GlobalValue.SalesClose = null;
            }
            GlobalValue.DashboardOrder = _dao.getDashboardOrderCount(GlobalValue.SalesDate);
            updateOrderCount();
            updateStoreStatus();
            updateSalesInformation();
            updateWaitingNumber();
        }

        private void buttonDetailsOfSalesClose_Click(object sender, EventArgs e)
        {
            GlobalValue.FormMain?.onMainFormEvent(this, new MainFormArgs(MainFormEventType.GotoDetailsOfSalesClose, GotoParam.Dashboard));
        }

        /// <summary>
        /// 현재 영업일에 시재금 등록
        /// </summary>
        private void buttonVaultCash_Click(object sender, EventArgs e)
        {
            if (loadOpenSalesClose() == false)
            {
                ToastsManager.toastsInformation("영업 중이 아닙니다.", 5000);
                return;
            }
            int vaultCash;
            if (inputVaultCash("시재금 등록", out vaultCash) == false)
            {
                return;
            }
            // GlobalValue.SalesDate here is the open day that loadOpenSalesClose has just
            // confirmed.
            if (VaultCashUtils.addRegistration(_dao, GlobalValue.SalesDate, GlobalValue.Employee, vaultCash, "시재금 등록") < 0)
            {
                ToastsManager.toastsError("시재금을 등록 할 수 없습니다.", 10000);
                return;
            }
            ToastsManager.toastsInformation(string.Format("시재금 {0:#,##0}원이 등록 되었습니다.", vaultCash), 5000);
        }

        #endregion

        #region 대기번호

        /// <summary>
        /// 다음 대기번호를 발급하고 대기표를 인쇄합니다.
        /// </summary>
        private void buttonWaitingNumber_Click(object sender, EventArgs e)
        {
            if (loadOpenSalesClose() == false)
            {
                ToastsManager.toastsInformation("영업 중이 아닙니다.", 5000);
                return;
            }
            string salesDate = GlobalValue.SalesDate;
            // The next number comes from the database for this sales date. A negative value, or a
            // negative insert result, means the number could not be issued.
            int number = _dao.getNextTWaitingNumber(salesDate);
            if (number < 0 || _dao.insertTWaitingNumber(salesDate, number, null, null, 0, 0, 0, 0) < 0)
            {
                ToastsManager.toastsError("대기번호를 발급 할 수 없습니다.", 10000);
                return;
            }
            // The stored row is read back so that both the printout and the toast use the saved
            // record.
            TWaitingNumber waitingNumber = _dao.getTWaitingNumber(salesDate, number);
            CPrintParamDic cpd = new CPrintParamDic();
            cpd.Add("watingNumber", waitingNumber);
            CPrinterStaticFunction.PrintAtFirstDevcie(EPRINT_PROCESS_MODE.FIRST_PRINT_WAITING_NUMBER, cpd);
            // The toast shows the formatted display number from WaitingNumberManager, not the raw
            // integer.
            ToastsManager.toastsInformation(string.Format("대기번호 {0} 번이 발급 되었습니다.", WaitingNumberManager.getDisplayWaitingNumber(waitingNumber)), 5000);
        }

        private void buttonWaitingNumberManage_Click(object sender, EventArgs e)
        {
            using (FormWaitingNumberList form = new FormWaitingNumberList())
            {
                form.ShowDialog(this);
            }
        }

        #endregion

        #region 공지사항 / 알림

        private void buttonNotice_Click(object sender, EventArgs e)
        {
            setNoticeType(NoticeType.Notice);
        }

        private void buttonNotification_Click(object sender, EventArgs e)
        {
            setNoticeType(NoticeType.Notification);
        }

        /// <summary>
        /// 공지사항 페이지를 다른 스레드에서 읽어 화면에 표시합니다.
        /// </summary>
        private void loadNoticePage(int page)
        {
            // getNoticeBoard runs off the UI thread. Its second argument is the count of
            // _noticeCardNotice, or 0 when that is null.
            System.Threading.Tasks.Task.Run(() =>
            {
                _noticeBoardData = getNoticeBoard(page, _noticeCardNotice?.Count ?? 0);
                updateNoticeBoard();
            });
        }

        private void buttonPageHomeNotice_Click(object sender, EventArgs e)
        {
            loadNoticePage(1);
        }

        private void buttonPagePrevNotice_Click(object sender, EventArgs e)
        {
            // Before any page has loaded, _noticeBoardData is null and the previous, next and end
            // buttons all load page 1.
            loadNoticePage(_noticeBoardData?.prev_num ?? 1);
        }

        private void buttonPageNextNotice_Click(object sender, EventArgs e)
        {
            loadNoticePage(_noticeBoardData?.next_num ?? 1);
        }

        private void buttonPageEndNotice_Click(object sender, EventArgs e)
        {
            // The last page is the largest number in iter_pages.
            loadNoticePage(_noticeBoardData?.iter_pages?.Max() ?? 1);
        }

        #endregion
    }
}
