/*
 * Shows the staff calls recorded for the current sales date in a list view, oldest or newest first
 * by setting, with unread calls in bold. Each row keeps its TStaffCall in Tag, where the print and
 * read-all buttons read it back. Read-all writes through the same DaoBaseCRM and then reloads the
 * whole list from it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;

namespace MELTETIX.ModooPos.App.ui.callStaff
{
    /// <summary>
    /// 현재 영업일의 직원 호출 내역. 확인하지 않은 호출은 굵게 표시한다.
    /// </summary>
    public partial class FormCallStaffList : MELTETIX.Library.UIControls.form.FormBase
    {
        private readonly DaoBaseCRM _dao = new DaoBaseCRM();

        public FormCallStaffList()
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
            // A null SalesDate is passed as an empty string, and a null query result leaves the
            // list empty instead of failing.
            var calls = _dao.selectTStaffCall(sales_date: GlobalValue.SalesDate ?? string.Empty);
            // 설정에 따라 오래된 순 또는 최근 순으로 표시한다.
            var sorted = (Settings.CallStaff?.ascending ?? false)
                ? calls?.OrderBy(o => o.callstaff_datetime)
                : calls?.OrderByDescending(o => o.callstaff_datetime);

            // BeginUpdate and EndUpdate hold redrawing while the list is cleared and refilled, so
            // the rebuild appears at once.
            listViewCallStaff.BeginUpdate();
            listViewCallStaff.Items.Clear();
            if (sorted != null)
            {
                foreach (TStaffCall call in sorted)
                {
                    // The columns are time, table name, message and a read mark, which is empty
                    // for unread calls; missing names and messages show as empty text.
                    var item = new ListViewItem(new string[]
                    {
                        call.callstaff_datetime.ToString("HH:mm:ss"),
                        call.floor_table_name ?? string.Empty,
                        call.message ?? string.Empty,
                        call.read_flag ? "확인" : string.Empty
                    });
                    item.Tag = call;
                    if (!call.read_flag)
                    {
                        item.Font = new Font(listViewCallStaff.Font, FontStyle.Bold);
                    }
                    listViewCallStaff.Items.Add(item);
                }
            }
            listViewCallStaff.EndUpdate();
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            if (listViewCallStaff.SelectedItems.Count < 1)
            {
                // With nothing selected a toast shows for 5000 ms and nothing prints; with several
                // rows selected only the first one is printed.
                ToastsManager.toastsInformation("인쇄할 호출을 선택 하십시오.", 5000);
                return;
            }
            StaffCallUtils.print(listViewCallStaff.SelectedItems[0].Tag as TStaffCall, true);
        }

        private void buttonReadAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listViewCallStaff.Items)
            {
                var call = item.Tag as TStaffCall;
                if (call != null && !call.read_flag)
                {
                    // Only unread rows are written, and updateList then reloads from the store so
                    // the bold marks and the read column match what was saved.
                    _dao.updateTStaffCall(call.staff_call_id, read_flag: true);
                }
            }
            updateList();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            close(DialogResult.OK);
        }
    }
}
