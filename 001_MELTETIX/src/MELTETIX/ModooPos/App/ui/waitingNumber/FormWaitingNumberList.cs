/*
 * Lists the waiting numbers for the current sales date and lets the operator reprint one or move
 * it to complete or cancelled. On load, and after every successful status change, updateList
 * rebuilds the whole list view from the database. Each row's Tag holds its TWaitingNumber.
 * getSelected reads that Tag for the print and status actions.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.Printer;

namespace MELTETIX.ModooPos.App.ui.waitingNumber
{
    /// <summary>
    /// 현재 영업일의 대기번호 목록. 대기번호를 다시 인쇄하거나 입장 완료/대기 취소로 바꾼다.
    /// 상태는 주문 상태와 같은 값(inBefore, inComplete, inCancel)을 쓴다.
    /// </summary>
    public partial class FormWaitingNumberList : MELTETIX.Library.UIControls.form.FormBase
    {
        /// <summary>
        /// One DAO instance serves both the list query and the status updates for as long as the
        /// form lives.
        /// </summary>
        private readonly DaoBaseCRM _dao = new DaoBaseCRM();

        public FormWaitingNumberList()
        {
            InitializeComponent();
        }

        public override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);
            updateList();
        }

        private void updateList()
        {
            // A null SalesDate is queried as an empty string. A null result simply leaves the list
            // empty after the clear below.
            var list = _dao.selectTWaitingNumber(GlobalValue.SalesDate ?? string.Empty);

            // BeginUpdate and EndUpdate wrap the clear-and-refill so the control repaints once.
            // Rows are sorted by number, so 3, 1, 2 shows as 1, 2, 3.
            listViewWaitingNumber.BeginUpdate();
            listViewWaitingNumber.Items.Clear();
            list?.OrderBy(o => o.number).ToList().ForEach(o =>
            {
                // An empty status counts as waiting, just like inBefore. Any other status shows
                // its display text and greys out the row.
                bool waiting = string.IsNullOrEmpty(o.status) || OrderUtils.isStatusInBefore(o.status);
                var item = new ListViewItem(new string[]
                {
                    o.number.ToString(),
                    o.create_datetime.ToString("HH:mm"),
                    o.name ?? string.Empty,
                    StringUtils.toPhoneNumFormat(o.phone),
                    o.persons.ToString(),
                    waiting ? "대기" : OrderUtils.getStatusDisplay(o.status),
                    o.memo ?? string.Empty
                });
                item.Tag = o;
                if (!waiting)
                {
                    item.ForeColor = Color.Gray;
                }
                listViewWaitingNumber.Items.Add(item);
            });
            listViewWaitingNumber.EndUpdate();
        }

        private TWaitingNumber getSelected()
        {
            if (listViewWaitingNumber.SelectedItems.Count < 1)
            {
                ToastsManager.toastsInformation("대기번호를 선택 하십시오.", 5000);
                return null;
            }
            // Only the first selected row is used. The cast gives null if the Tag is not a
            // TWaitingNumber, and callers then stop just as they do with no selection.
            return listViewWaitingNumber.SelectedItems[0].Tag as TWaitingNumber;
        }

        private void changeStatus(string status)
        {
            var waitingNumber = getSelected();
            if (waitingNumber == null)
            {
                return;
            }
            // The row is keyed by its sales_date and number. On failure the list is not refreshed,
            // so it still shows the old status.
            if (_dao.updateTWaitingNumberStatus(waitingNumber.sales_date, waitingNumber.number, status) == false)
            {
                ToastsManager.toastsError("대기번호 상태를 변경 할 수 없습니다.", 10000);
                return;
            }
            updateList();
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            var waitingNumber = getSelected();
            if (waitingNumber == null)
            {
                return;
            }
            CPrintParamDic cpd = new CPrintParamDic();
            cpd.Add("watingNumber", waitingNumber);
            CPrinterStaticFunction.PrintAtFirstDevcie(EPRINT_PROCESS_MODE.FIRST_PRINT_WAITING_NUMBER, cpd);
        }

        private void buttonComplete_Click(object sender, EventArgs e)
        {
            changeStatus("inComplete");
        }

        private void buttonCancelWaiting_Click(object sender, EventArgs e)
        {
            changeStatus("inCancel");
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            close(DialogResult.OK);
        }
    }
}
