/*
 * Shows one day's closing settlement in a dialog: a single summary row of cash, card, unpaid and
 * total amounts and counts, then one row per delivery worker with the same figures. The caller
 * sets the date through SetDate before the form is shown, because the Load handler builds the
 * column headers and then queries the data access object with the stored date. Both lists are
 * filled once, on load, and the OK button only closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MELTETIX.ModooPos.App.db;


namespace QUADARIO.CydeNia.App
{
    public partial class FormClosingDetail : Form
    {
        /// <summary>
        /// Created in the constructor and shared by both fill methods to fetch the day's figures.
        /// </summary>
        private DaoBaseCRM mDao;

        /// <summary>
        /// Empty until SetDate is called; ShowTotalSummery slices it by position, so it must hold
        /// at least eight characters whenever a summary comes back, or Substring throws.
        /// </summary>
        private string mDate = string.Empty;

        public FormClosingDetail()
        {
            InitializeComponent();

            mDao = new DaoBaseCRM();
        }

        private void FormClosingDetail_Load(object sender, EventArgs e)
        {
            InitLVHeader();

            ShowSummery();
        }

        /// <summary>
        /// Only stores the value; Load reads it once, so a call after the form has loaded does not
        /// refresh either list.
        /// </summary>
        public void SetDate(string sDate)
        {
            this.mDate = sDate;
        }

        /// <summary>
        /// Columns are cleared and re-added in the same order the fill methods add sub-items. The
        /// totals list has no number or name column, while the per-worker list starts with a
        /// running number and the name.
        /// </summary>
        private void InitLVHeader()
        {
            this.listView_TotalSum.Columns.Clear();

            this.listView_TotalSum.Columns.Add("정산일", 100, HorizontalAlignment.Center);
            this.listView_TotalSum.Columns.Add("현 금(￦)", 90, HorizontalAlignment.Right);
            this.listView_TotalSum.Columns.Add("현 금(건)", 80, HorizontalAlignment.Right);
            this.listView_TotalSum.Columns.Add("카 드(￦)", 90, HorizontalAlignment.Right);
            this.listView_TotalSum.Columns.Add("카 드(건)", 80, HorizontalAlignment.Right);
            this.listView_TotalSum.Columns.Add("미 수(￦)", 90, HorizontalAlignment.Right);
            this.listView_TotalSum.Columns.Add("미 수(건)", 80, HorizontalAlignment.Right);
            this.listView_TotalSum.Columns.Add("합 계(￦)", 120, HorizontalAlignment.Right);
            this.listView_TotalSum.Columns.Add("합 계(건)", 80, HorizontalAlignment.Right);

            this.listView_DeliverySum.Columns.Clear();

            this.listView_DeliverySum.Columns.Add("번호", 60, HorizontalAlignment.Center);
            this.listView_DeliverySum.Columns.Add("이 름", 80, HorizontalAlignment.Center);
            this.listView_DeliverySum.Columns.Add("현 금(￦)", 100, HorizontalAlignment.Right);
            this.listView_DeliverySum.Columns.Add("현 금(건)", 70, HorizontalAlignment.Right);
            this.listView_DeliverySum.Columns.Add("카 드(￦)", 100, HorizontalAlignment.Right);
            this.listView_DeliverySum.Columns.Add("카 드(건)", 70, HorizontalAlignment.Right);
            this.listView_DeliverySum.Columns.Add("미 수(￦)", 100, HorizontalAlignment.Right);
            this.listView_DeliverySum.Columns.Add("미 수(건)", 70, HorizontalAlignment.Right);
            this.listView_DeliverySum.Columns.Add("합 계(￦)", 100, HorizontalAlignment.Right);
            this.listView_DeliverySum.Columns.Add("합 계(건)", 70, HorizontalAlignment.Right);

            // No images are ever added to this list, so its only effect is that its 1-by-40 image
            // size makes each row at least 40 pixels tall in both lists.
            ImageList imgHead = new ImageList();
            imgHead.ImageSize = new Size(1, 40);

            this.listView_TotalSum.SmallImageList = imgHead;
            this.listView_DeliverySum.SmallImageList = imgHead;
        }

        private void ShowSummery()
        {
            ShowTotalSummery(mDate);
            FillDeliverySummery(mDate);
        }

        /// <summary>
        /// The parameter hides the field of the same name, but ShowSummery passes the field's
        /// value, so both hold the same date.
        /// </summary>
        private void FillDeliverySummery(string mDate)
        {
            var list = mDao.SelectSalesCloseDeliverManSummeryByDate(mDate);

            // A null or empty result leaves the list with its headers only.
            if (list != null && list.Count > 0)
            {
                // Incremented before use, so the first row shows "1".
                int i = 0;

                foreach (var item in list)
                {
                    i += 1;

                    ListViewItem li = null;
                    li = new ListViewItem(i.ToString());
                    li.SubItems.Add(item.EMPLOYEE_NAME);
                    // "#,##0" adds group separators and drops decimals, so 1234567 shows as
                    // "1,234,567"; count columns append " 건".
                    li.SubItems.Add(item.SALES_CASH_AMOUNT.ToString("#,##0"));
                    li.SubItems.Add(item.SALES_CASH_COUNT.ToString("#,##0") + " 건");
                    li.SubItems.Add(item.SALES_CARD_AMOUNT.ToString("#,##0"));
                    li.SubItems.Add(item.SALES_CARD_COUNT.ToString("#,##0") + " 건");
                    li.SubItems.Add(item.SALES_UNPAID_AMOUNT.ToString("#,##0"));
                    li.SubItems.Add(item.SALES_UNPAID_COUNT.ToString("#,##0") + " 건");
                    li.SubItems.Add(item.SALES_AMOUNT.ToString("#,##0"));
                    li.SubItems.Add(item.SALES_COUNT.ToString("#,##0") + " 건");
                    listView_DeliverySum.Items.Add(li);
                }
            }
        }

        private void ShowTotalSummery(string mDate)
        {
            var detail = mDao.GetSalesCloseSummeryByDate(mDate);

            // When no summary is returned, the totals list stays empty.
            if (detail != null)
            {
                ListViewItem li = null;
                // Splits the date into 4, 2 and 2 characters and joins them with dashes, so
                // "12345678" becomes "1234-56-78".
                li = new ListViewItem(string.Format("{0}-{1}-{2}", mDate.Substring(0, 4), mDate.Substring(4, 2), mDate.Substring(6, 2)));
                li.SubItems.Add(detail.SALES_CASH_AMOUNT.ToString("#,##0"));
                li.SubItems.Add(detail.SALES_CASH_COUNT.ToString("#,##0") + " 건");
                li.SubItems.Add(detail.SALES_CARD_AMOUNT.ToString("#,##0"));
                li.SubItems.Add(detail.SALES_CARD_COUNT.ToString("#,##0") + " 건");
                li.SubItems.Add(detail.SALES_UNPAID_AMOUNT.ToString("#,##0"));
                li.SubItems.Add(detail.SALES_UNPAID_COUNT.ToString("#,##0") + " 건");
                li.SubItems.Add(detail.SALES_AMOUNT.ToString("#,##0"));
                li.SubItems.Add(detail.SALES_COUNT.ToString("#,##0") + " 건");
                listView_TotalSum.Items.Add(li);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
