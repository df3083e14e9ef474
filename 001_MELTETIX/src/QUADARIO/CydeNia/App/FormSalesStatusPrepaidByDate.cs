/*
 * Shows prepaid sales per prepaid company, with a count and amount on each row and a grand total
 * below. Each constructor fixes the source once. One takes a SalesClose record and converts it to
 * a SalesStatus for the date label. The other takes a SalesStatus with an optional phone number.
 * On load, selectPrepaidSales picks the query from these fields, and fillPrepaidList turns the
 * returned rows into list items and the total label.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App
{
    /// <summary>
    /// 매출 현황의 선불 매출을 선불 회사별 건수와 금액으로 보여 준다. 매출 마감 기록이 있으면 마감 기간으로,
    /// 없으면 매출 일자(또는 전화번호의 최근 1년)로 조회한다.
    /// </summary>
    public partial class FormSalesStatusPrepaidByDate : MELTETIX.Library.UIControls.form.FormBase
    {
        private readonly DaoBaseCRM mDao = new DaoBaseCRM();
        private readonly Report_SalesStatus.REPORT_TYPE mReportType;
        private readonly SalesStatus mCurSales;
        /// <summary>
        /// This is set only by the close-record constructor, and when present it decides the query
        /// before any other field.
        /// </summary>
        private readonly SalesClose mCurSalesClose;
        /// <summary>
        /// This defaults to empty and the constructor turns null into empty, so the phone branch
        /// runs only when a number is given.
        /// </summary>
        private readonly string mPhoneNum = string.Empty;

        public FormSalesStatusPrepaidByDate(Report_SalesStatus.REPORT_TYPE type, SalesClose curSalesClose)
        {
            InitializeComponent();

            mReportType = type;
            mCurSalesClose = curSalesClose;
            mCurSales = curSalesClose.ConvertToSalesStatus();
        }

        public FormSalesStatusPrepaidByDate(Report_SalesStatus.REPORT_TYPE type, SalesStatus curSales, string sPhoneNum = "")
        {
            InitializeComponent();

            mReportType = type;
            mCurSales = curSales;
            mPhoneNum = sPhoneNum ?? string.Empty;
        }

        public override void onLoad(object sender, EventArgs e)
        {
            // SSTATUE_DT is shown as stored; it may be a text marker rather than a date.
            labelSalesDateValue.Text = mCurSales?.SSTATUE_DT;
            fillPrepaidList(selectPrepaidSales());
        }

        private IList<SalesPerPrepaiedEx> selectPrepaidSales()
        {
            if (mCurSalesClose != null)
            {
                // The `as` cast yields null when the DAO's list is not a List<DateTime>.
                List<DateTime> lstDuration = mDao.SelectSalesCloseDuration(mCurSalesClose, mReportType) as List<DateTime>;
                return mDao.SelectSalesPerPrepaidEx(lstDuration);
            }

            // With neither a close record nor a sales status, null is returned and the list stays
            // empty with zero totals.
            if (mCurSales == null)
            {
                return null;
            }

            // 전화번호로 연 매출 현황이면 그 번호의 최근 1년 선불 매출을 본다.
            if (!string.IsNullOrEmpty(mPhoneNum) && mCurSales.SSTATUE_DT == "최근1년간")
            {
                return mDao.Select1YrSalesPrepaidOrderByPhoneNo(mPhoneNum);
            }
            // Dashes are stripped, so a yyyy-MM-dd value is passed as yyyyMMdd; a null date
            // becomes an empty string.
            return mDao.SelectSalesPerPrepaidEx((mCurSales.SSTATUE_DT ?? string.Empty).Replace("-", ""));
        }

        private void fillPrepaidList(IList<SalesPerPrepaiedEx> list)
        {
            int totalCount = 0;
            // The amount sum is kept in a long, which gives it a wider range than the int count.
            long totalAmount = 0;

            // BeginUpdate holds repainting until every row is added and EndUpdate runs.
            listViewPrepaid.BeginUpdate();
            listViewPrepaid.Items.Clear();
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    SalesPerPrepaiedEx sales = list[i];
                    ListViewItem item = new ListViewItem((i + 1).ToString());
                    // When a company's name is empty, its code is shown instead.
                    item.SubItems.Add(string.IsNullOrEmpty(sales.NAME) ? sales.CODE : sales.NAME);
                    item.SubItems.Add(sales.SALES_COUNT.ToString("#,##0") + " 건");
                    item.SubItems.Add(sales.SALES_AMOUNT.ToString("#,##0"));
                    item.Tag = sales;
                    listViewPrepaid.Items.Add(item);

                    totalCount += sales.SALES_COUNT;
                    totalAmount += sales.SALES_AMOUNT;
                }
            }
            listViewPrepaid.EndUpdate();

            // For example, rows of 3 sales for 1200 and 2 sales for 800 give "5 건 / 2,000 원".
            labelTotalValue.Text = string.Format("{0:#,##0} 건 / {1:#,##0} 원", totalCount, totalAmount);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            close(DialogResult.OK);
        }
    }
}
