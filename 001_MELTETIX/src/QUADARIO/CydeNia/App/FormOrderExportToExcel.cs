/*
 * Exports the orders of a chosen date range to an xlsx file. The click handler checks the range
 * and loads the orders through the DAO. It then asks for a file name, fills in each order's goods
 * when asked to, and hands the list to the Excel exporter. Only a successful export closes the
 * form with OK; every early return leaves it open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.excel;
using MELTETIX.ModooPos.App.order;
using QUADARIO.CydeNia.App.Model;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace QUADARIO.CydeNia.App
{
    /// <summary>
    /// 기간을 골라 그 기간의 주문 목록을 엑셀 파일(xlsx)로 내보낸다. 주문 상품 포함 여부를 고를 수 있다.
    /// </summary>
    public partial class FormOrderExportToExcel : MELTETIX.Library.UIControls.form.FormBase
    {
        private readonly DaoBaseCRM mDao = new DaoBaseCRM();

        public FormOrderExportToExcel()
        {
            InitializeComponent();

            // Both pickers start on today, so an untouched form exports only today's orders.
            dateTimePickerStart.Value = DateTime.Today;
            dateTimePickerEnd.Value = DateTime.Today;
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            DateTime dateStart = dateTimePickerStart.Value.Date;
            // .Date drops the time of day, so the check and the file name work on whole days. A
            // start equal to the end is allowed.
            DateTime dateEnd = dateTimePickerEnd.Value.Date;
            if (dateEnd < dateStart)
            {
                MessageBox.Inform(this, "기간을 확인해 주세요.\r\n종료일이 시작일보다 빠릅니다.");
                return;
            }

            // 종료일은 그날 하루를 모두 포함한다.
            IList<Order> orders = mDao.SelectDurationAllOrderList(dateStart, dateEnd.AddDays(1));
            // A null result is handled the same as an empty list.
            if ((orders?.Count ?? 0) < 1)
            {
                MessageBox.Inform(this, "내보낼 주문이 없습니다.");
                return;
            }

            // The suggested name carries both days as yyyyMMdd. Cancelling the dialog returns
            // without writing anything.
            using (SaveFileDialog dialog = new SaveFileDialog()
            {
                Filter = "Excel (*.xlsx)|*.xlsx",
                FileName = string.Format("주문리스트_{0}_{1}.xlsx", dateStart.ToString("yyyyMMdd"), dateEnd.ToString("yyyyMMdd")),
            })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                bool includeOrderGoods = checkBoxIncludeGoods.Checked;
                List<Order> list = orders.ToList();
                // Goods are loaded only when the checkbox is ticked and after a file name is
                // chosen, so a cancelled dialog costs no extra queries.
                if (includeOrderGoods)
                {
                    list.ForEach(o => OrderManager.GetOrderDetails(mDao, ref o));
                }

                Cursor.Current = Cursors.WaitCursor;
                // A negative result means the export failed. Its value is shown in a 10-second
                // error toast and the form stays open.
                int result = new ExcelExports().exportOrderList(dialog.FileName, dateStart, dateEnd, list, includeOrderGoods);
                Cursor.Current = Cursors.Default;
                if (result < 0)
                {
                    ToastsManager.toastsError(string.Format("엑셀 파일을 만들 수 없습니다.({0})", result), 10000);
                    return;
                }
                ToastsManager.toastsInformation("엑셀 파일로 내보냈습니다.\r\n" + dialog.FileName, 5000);
                close(DialogResult.OK);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
