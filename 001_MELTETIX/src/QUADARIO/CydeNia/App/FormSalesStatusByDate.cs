/*
 * Shows sales totals for one date or period, plus a paged list of the goods sold, from a
 * SalesStatus or from a SalesClose that is first converted to a SalesStatus. On Load the form
 * styles its controls, builds the list columns, fills the summary labels, and queries the goods
 * list through DaoBaseCRM. The goods list comes by phone number, by SalesStatus, or by the date
 * range of a SalesClose. The query result is kept in mLstOrderGoods and paged through
 * mOrderGoodsHistoryPI, which the up and down buttons move before redrawing. The print buttons
 * rebuild a CSalesClosePrinterMgrV2 from the SalesClose on each click and do nothing when the form
 * was opened from a SalesStatus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;
using MELTETIX.ModooPos.App.Printer;
using ImageButton = QUADARIO.CydeNia.App.GUIControl.ImageButton;

namespace QUADARIO.CydeNia.App
{
    public partial class FormSalesStatusByDate : Form
    {
        string mDate = String.Empty;
        private DaoBaseCRM mDao;
        /// <summary>
        /// Source of the summary labels; when the form is built from a SalesClose it holds that
        /// object's ConvertToSalesStatus result.
        /// </summary>
        private SalesStatus mCurSales = null;
        /// <summary>
        /// Non-null only with the SalesClose constructor; it picks the goods query in InitLVData
        /// and enables every print handler.
        /// </summary>
        private SalesClose mCurSalesClose = null;
        private Report_SalesStatus.REPORT_TYPE mReportType;
        
        /// <summary>
        /// Created on the first non-empty fill and reused afterwards, so the current page survives
        /// a refill and only the item count is updated.
        /// </summary>
        private PageInfo mOrderGoodsHistoryPI = null;
        /// <summary>
        /// Last query result. Paging redraws from it without querying again, and each new query
        /// clears its contents before replacing the reference.
        /// </summary>
        private List<OrderGood> mLstOrderGoods = null;
        /// <summary>
        /// Page size for the goods list. With 7 rows, 17 items take three pages: rows 1-7, 8-14 and
        /// 15-17.
        /// </summary>
        private const int ITEMS_PER_PAGE = 7;

        /// <summary>
        /// Used only when non-empty. Together with the date text it selects the one-year query by
        /// phone number, and it is passed on to the prepaid detail form.
        /// </summary>
        string mPhoneNum = "";
        
        

        /// <summary>
        /// The reprint button is also hidden again in InitUIControls, so the second constructor
        /// ends in the same state.
        /// </summary>
        public FormSalesStatusByDate(Report_SalesStatus.REPORT_TYPE type, SalesStatus curSales, string sPhoneNum = "")
        {
            this.InitializeComponent();

            mDao = new DaoBaseCRM();
            mReportType = type;
            mCurSales = curSales;
            mPhoneNum = sPhoneNum;
            this.m_btnRePrintSalesClose.Visible = false; // 재인쇄 버튼 숨김
        }

        /// <summary>
        /// The subtitle label appears only for a non-empty subtitle. The phone number stays empty,
        /// so the phone-number query path is never taken.
        /// </summary>
        public FormSalesStatusByDate(Report_SalesStatus.REPORT_TYPE type, SalesClose curSalesClose, string strSubTitle = "")
        {
            this.InitializeComponent();

            mDao = new DaoBaseCRM();
            mReportType = type;
            // The summary labels read this converted copy, while the goods query and printing use
            // the SalesClose itself.
            mCurSales = curSalesClose.ConvertToSalesStatus();
            mCurSalesClose = curSalesClose;

            if (!string.IsNullOrEmpty(strSubTitle))
            {
                this.m_strSubTitle.Text = strSubTitle;
                this.m_strSubTitle.Visible = true;
            }
        }

        /// <summary>
        /// Order matters: InitLVHeader must create the columns before InitLVData adds rows with
        /// five cells.
        /// </summary>
        private void FormDeliveryDetail_Load(object sender, EventArgs e)
        {
            InitUIControls();
            InitLVHeader();
            InitLVData();
        }

        /// <summary>
        /// Loads the image buttons from files under the application path and sets the nine-patch
        /// print buttons. All three print buttons become visible whichever constructor was used.
        /// </summary>
        private void InitUIControls()
        {
            this.BackColor = Color.FromArgb(74, 108, 142);

            this.panelTotalSalesCloseHead.BackColor = Color.FromArgb(86, 127, 162);
            this.panelSumMidHeader.BackColor = Color.FromArgb(146, 154, 157);
            this.panelSummeryBack.BackColor = Color.FromArgb(65, 96, 127);

            this.panelScroll.BackColor = Color.FromArgb(250, 250, 250);
            this.panelLine1.BackColor = this.panelLine2.BackColor = this.panelLine3.BackColor = this.panelLine4.BackColor = this.panelLine5.BackColor = Color.FromArgb(86, 127, 162);
            
            this.SetImageButton(ref imgBtnLVPgUp, "./images/list_up_n.png", "./images/list_up_s.png", "./images/list_up_f.png");
            this.SetImageButton(ref imgBtnLVPgDn, "./images/list_down_n.png", "./images/list_down_s.png", "./images/list_down_f.png");

            // A 1x52 small image list makes each Details row 52 pixels high. InitLVHeader sets it
            // again.
            ImageList img = new ImageList();
            img.ImageSize = new Size(1, 52);
            listViewOrderGoods.SmallImageList = img;

            this.SetImageButton(ref imgBtnClose, "./images/bu_close_n.png", "./images/bu_close_s.png", "./images/bu_close_f.png");
            this.SetImageButton(ref m_btnRePrintSalesClose, "./images/bu_print_n.png", "./images/bu_print_s.png", "./images/bu_print_f.png");

            // The four resources fill the setImage slots in order; the print buttons get "\n" in
            // their text so they wrap onto two lines.
            this.buttonPrintSalesCloseAll.setImage(CommonResources.button_4f89ad_n, CommonResources.button_d79728_s, CommonResources.button_5e9cc4_f, CommonResources.button_4f89ad_n);
            this.buttonPrintSalesCloseAll.Text = "인쇄";
            this.buttonPrintSalesCloseAll.m_eDrawTextType = TRControls.TRNinePatchImageButtonWithImage.E_DrawTextType.DrawTextWrapWithVerticalAlignCenter;

            this.buttonPrintSalesCloseShop.setImage(CommonResources.button_4f89ad_n, CommonResources.button_d79728_s, CommonResources.button_5e9cc4_f, CommonResources.button_4f89ad_n);
            this.buttonPrintSalesCloseShop.Text = "인쇄\n(매장)";
            this.buttonPrintSalesCloseShop.m_eDrawTextType = TRControls.TRNinePatchImageButtonWithImage.E_DrawTextType.DrawTextWrapWithVerticalAlignCenter;

            this.buttonPrintSalesCloseDelivery.setImage(CommonResources.button_4f89ad_n, CommonResources.button_d79728_s, CommonResources.button_5e9cc4_f, CommonResources.button_4f89ad_n);
            this.buttonPrintSalesCloseDelivery.Text = "인쇄\n(배달)";
            this.buttonPrintSalesCloseDelivery.m_eDrawTextType = TRControls.TRNinePatchImageButtonWithImage.E_DrawTextType.DrawTextWrapWithVerticalAlignCenter;

            this.m_btnRePrintSalesClose.Visible = false; // 재인쇄 버튼 숨김
            this.buttonPrintSalesCloseAll.Visible = true;
            this.buttonPrintSalesCloseShop.Visible = true;
            this.buttonPrintSalesCloseDelivery.Visible = true;
        }

        /// <summary>
        /// The first column has width 0, so the item's own text is hidden. The visible row number
        /// comes from the second column's subitem.
        /// </summary>
        private void InitLVHeader()
        {
            this.listViewOrderGoods.Columns.Clear();
            this.listViewOrderGoods.Columns.Add("번호", 0, HorizontalAlignment.Center);
            this.listViewOrderGoods.Columns.Add("번호", 60, HorizontalAlignment.Center);
            this.listViewOrderGoods.Columns.Add("상품명", 340, HorizontalAlignment.Center);
            this.listViewOrderGoods.Columns.Add("건수 ", 110, HorizontalAlignment.Right);
            this.listViewOrderGoods.Columns.Add("금액", 110, HorizontalAlignment.Right);

            ImageList img = new ImageList();
            img.ImageSize = new Size(1, 52);
            listViewOrderGoods.SmallImageList = img;
        }

        

        /// <summary>
        /// Each path is appended directly to Program.mAppPath, so the relative paths passed in must
        /// match that prefix. The normal image is required, and the press and hover images are
        /// loaded only when their path is non-empty. Image.FromFile throws if a file is missing.
        /// </summary>
        private void SetImageButton(ref ImageButton btn, string sImagNormal, string sImagPress = "", string sImagHover = "")
        {
            btn.NormalImage = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + sImagNormal);
            if (!string.IsNullOrEmpty(sImagPress))
                btn.DownImage = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + sImagPress);
            if (!string.IsNullOrEmpty(sImagHover))
                btn.HoverImage = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + sImagHover);
        }

        /// <summary>
        /// The form has no border style, so a 6-pixel white frame is drawn on all four sides of the
        /// client area on every paint.
        /// </summary>
        private void FormDeliveryDetail_Paint(object sender, PaintEventArgs e)
        {
            int borderWidth = 6;
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                Color.White, borderWidth, ButtonBorderStyle.Solid,
                Color.White, borderWidth, ButtonBorderStyle.Solid,
                Color.White, borderWidth, ButtonBorderStyle.Solid,
                Color.White, borderWidth, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// The summary always comes from mCurSales, and only the goods query differs. The
        /// SalesClose overload also sets the discount label.
        /// </summary>
        private void InitLVData()
        {
            if (this.mCurSalesClose != null)
            {
                this.ShowTotalSummary(mCurSales);
                this.FillOrderGoodsList(mCurSalesClose);
            }
            else
            {
                this.ShowTotalSummary(mCurSales);
                this.FillOrderGoodsList(mCurSales);
            }
        }

        private void ShowTotalSummary(SalesStatus sales)
        {
            this.lblSalesDate.Text = sales.SSTATUE_DT;
            this.lblSalesCount.Text = sales.SALES_CNT.ToString() + "건";
            // The "#,##0" format groups thousands with no decimals, e.g. 1234567 becomes
            // "1,234,567". The count instead gets a "건" suffix.
            this.lblSalesCache.Text = sales.AMOUNT_CASH.ToString("#,##0");
            this.lblSalesCard.Text = sales.AMOUNT_CARD.ToString("#,##0");
            this.lblSalesPrepaid.Text = sales.AMOUNT_PREPAID.ToString("#,##0");
            this.lblSalesSummary.Text = sales.TOTAL.ToString("#,##0");
        }


        /// <summary>
        /// Does nothing until a fill has created the paging state and a list exists. After moving
        /// the page it redraws from the cached list without querying.
        /// </summary>
        private void imgBtnLVPgUp_Click(object sender, EventArgs e)
        {
            if (this.mOrderGoodsHistoryPI == null || this.mLstOrderGoods == null) return;
            this.mOrderGoodsHistoryPI.PagePrev();
            FillOrderGoodsList(this.mLstOrderGoods);
        }

        private void imgBtnLVPgDn_Click(object sender, EventArgs e)
        {
            if (this.mOrderGoodsHistoryPI == null || this.mLstOrderGoods == null) return;
            this.mOrderGoodsHistoryPI.PageNext();
            FillOrderGoodsList(this.mLstOrderGoods);
        }

        /// <summary>
        /// The one-year query by phone number is used only when a phone number was given and the
        /// date text equals the literal below. Otherwise the query uses the SalesStatus.
        /// </summary>
        private void FillOrderGoodsList(SalesStatus sales)
        {
            // Clears the old list's contents before the reference is replaced.
            if (mLstOrderGoods != null)
                mLstOrderGoods.Clear();


            if (!string.IsNullOrEmpty(this.mPhoneNum) && sales.SSTATUE_DT == "최근1년간")
            {
                mLstOrderGoods = mDao.Select1YrSalesOrderGoodsOfNumber(this.mPhoneNum) as List<OrderGood>;
            }
            else
            {
                mLstOrderGoods = mDao.SelectSalesOrderGoods(sales) as List<OrderGood>;
            }

            // The "as" cast gives null when the DAO result is not a List<OrderGood>. The list view
            // then keeps its previous rows.
            if (mLstOrderGoods == null) return;

            this.FillOrderGoodsList(mLstOrderGoods);
        }

        /// <summary>
        /// Looks up the close period for this report type. One or two DateTime values run the goods
        /// and discount queries, and any other count leaves the list empty and hides the discount
        /// label.
        /// </summary>
        private void FillOrderGoodsList(SalesClose sales)
        {
            if (this.mLstOrderGoods != null)
                this.mLstOrderGoods.Clear();

            List<DateTime> lstDuration = mDao.SelectSalesCloseDuration(sales, this.mReportType) as List<DateTime>;
            int discound_amount = 0;

            // With zero or more than two values, mLstOrderGoods stays the list that was just
            // cleared, so the list view ends up empty.
            switch (lstDuration.Count)
            {
                case 2:
                case 1:
                    this.mLstOrderGoods = mDao.SelectSalesOrderGoods(lstDuration) as List<OrderGood>;
                    discound_amount = mDao.SelectSalesOrderDiscounted(lstDuration);
                    break;
                case 0:
                default:
                    break;
            }

            if (mLstOrderGoods != null)
                this.FillOrderGoodsList(mLstOrderGoods);

            // The label shows only a positive discount, e.g. 15000 becomes "할인한 금액 : 15,000원".
            // Zero or a negative value hides it.
            if (discound_amount > 0)
            {
                this.labelDiscount.Text = "할인한 금액 : " + discound_amount.ToString("#,##0") + "원";
                this.labelDiscount.Visible = true;
            }
            else
            {
                this.labelDiscount.Visible = false;
            }
        }

        /// <summary>
        /// Always clears the list view first, so an empty or null list leaves it blank. The paging
        /// state keeps its current page when the count changes.
        /// </summary>
        private void FillOrderGoodsList(List<OrderGood> lstOrderGoods)
        {
            this.listViewOrderGoods.Items.Clear();

            if (lstOrderGoods == null || lstOrderGoods.Count < 1) return;

            if (mOrderGoodsHistoryPI == null)
            {
                mOrderGoodsHistoryPI = new PageInfo(lstOrderGoods.Count, ITEMS_PER_PAGE);
            }
            else
            {
                mOrderGoodsHistoryPI.mItemCnt = lstOrderGoods.Count;
            }

            ShowOrderGoodsListPerPage(lstOrderGoods);
        }

        /// <summary>
        /// Draws the rows for the current page only, indexing the full list by absolute position.
        /// </summary>
        private void ShowOrderGoodsListPerPage(List<OrderGood> lstOrderGoods)
        {
            if (mOrderGoodsHistoryPI == null) return;

            // This is the zero-based first index, e.g. page 3 of 7 starts at (3-1)*7 = 14.
            int start_idx = (mOrderGoodsHistoryPI.mCurPage - 1) * mOrderGoodsHistoryPI.mItemPerPage;
            // The end is exclusive and capped at the item count, e.g. 17 items on page 3 give
            // min(21, 17) = 17, so rows 15 to 17 appear.
            int end_idx = mOrderGoodsHistoryPI.mCurPage * mOrderGoodsHistoryPI.mItemPerPage >= mOrderGoodsHistoryPI.mItemCnt ? mOrderGoodsHistoryPI.mItemCnt : mOrderGoodsHistoryPI.mCurPage * mOrderGoodsHistoryPI.mItemPerPage;

            Color itemBackColor = Color.FromArgb(247, 247, 247);

            this.listViewOrderGoods.BeginUpdate();
            for (int i = start_idx; i < end_idx; i++)
            {
                OrderGood deliver = (OrderGood)(lstOrderGoods[i]);

                // Row numbers are the absolute list position plus one, so page 2 shows 8 to 14.
                // The same number fills the hidden first column and the visible second one.
                ListViewItem lvi = new ListViewItem(String.Format("{0}", i+1));
                lvi.SubItems.Add(String.Format("{0}", i + 1));
                lvi.SubItems.Add(deliver.GOODS_NAME);
                lvi.SubItems.Add(deliver.GOODS_QTY.ToString() + " 건");
                lvi.SubItems.Add(deliver.GOODS_AMOUNT.ToString("#,##0"));

                lvi.Tag = deliver;

                // The shading follows the absolute index, not the position on the page. Because
                // pages hold an odd count, the first row of page 2 (index 7) is shaded.
                if (i % 2 == 1)
                    lvi.BackColor = itemBackColor;

                this.listViewOrderGoods.Items.Add(lvi);
            }
            this.listViewOrderGoods.EndUpdate();
            this.listViewOrderGoods.Invalidate();
        }
        private void imgBtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lblSalesCount_Click(object sender, EventArgs e)
        {

        }

        private void lblSalesCache_Click(object sender, EventArgs e)
        {

        }

        private void lblSalesCard_Click(object sender, EventArgs e)
        {

        }

        private void panelScroll_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Same logic as buttonPrintSalesCloseAll_Click, but this button is hidden in both the
        /// constructor and InitUIControls.
        /// </summary>
        private void m_btnRePrintSalesClose_Click_1(object sender, EventArgs e)
        {
            if (this.mCurSalesClose == null) return;

            CSalesClosePrinterMgrV2 PrinterMgr = new CSalesClosePrinterMgrV2();
            if (this.mReportType == Report_SalesStatus.REPORT_TYPE.eDaily)
            {
                if (PrinterMgr.Create(this.mCurSalesClose.SALES_CLOSE_DATE, this.mCurSalesClose.CREATE_DATE.ToString("yyyy-MM-dd HH:mm:ss"), "") == false) return;
            }
            else if (this.mReportType == Report_SalesStatus.REPORT_TYPE.eMonthly)
            {
                if (PrinterMgr.Create("", "", this.mCurSalesClose.SALES_CLOSE_DATE) == false) return;
            }

            PrinterMgr.PrintSalesClose();
        }

        #region // --------------------- 마감 재인쇄 옵션 추가

        /// <summary>
        /// A daily report passes the close date and the creation timestamp. A monthly report passes
        /// only the close date in the third argument. If Create returns false, nothing prints. For
        /// any other report type Create is not called before printing.
        /// </summary>
        private void buttonPrintSalesCloseAll_Click(object sender, EventArgs e)
        {
            if (this.mCurSalesClose == null) return;

            CSalesClosePrinterMgrV2 PrinterMgr = new CSalesClosePrinterMgrV2();
            if (this.mReportType == Report_SalesStatus.REPORT_TYPE.eDaily)
            {
                if (PrinterMgr.Create(this.mCurSalesClose.SALES_CLOSE_DATE, this.mCurSalesClose.CREATE_DATE.ToString("yyyy-MM-dd HH:mm:ss"), "") == false) return;
            }
            else if (this.mReportType == Report_SalesStatus.REPORT_TYPE.eMonthly)
            {
                if (PrinterMgr.Create("", "", this.mCurSalesClose.SALES_CLOSE_DATE) == false) return;
            }

            PrinterMgr.PrintSalesClose();
        }

        /// <summary>
        /// Same preparation as the full printout; only the final print call differs.
        /// </summary>
        private void buttonPrintSalesCloseShop_Click(object sender, EventArgs e)
        {
            if (this.mCurSalesClose == null) return;

            CSalesClosePrinterMgrV2 PrinterMgr = new CSalesClosePrinterMgrV2();
            if (this.mReportType == Report_SalesStatus.REPORT_TYPE.eDaily)
            {
                if (PrinterMgr.Create(this.mCurSalesClose.SALES_CLOSE_DATE, this.mCurSalesClose.CREATE_DATE.ToString("yyyy-MM-dd HH:mm:ss"), "") == false) return;
            }
            else if (this.mReportType == Report_SalesStatus.REPORT_TYPE.eMonthly)
            {
                if (PrinterMgr.Create("", "", this.mCurSalesClose.SALES_CLOSE_DATE) == false) return;
            }

            PrinterMgr.PrintSalesCloseShop();
        }

        /// <summary>
        /// Same preparation as the full printout, ending in the delivery print call.
        /// </summary>
        private void buttonPrintSalesCloseDelivery_Click(object sender, EventArgs e)
        {
            if (this.mCurSalesClose == null) return;

            CSalesClosePrinterMgrV2 PrinterMgr = new CSalesClosePrinterMgrV2();
            if (this.mReportType == Report_SalesStatus.REPORT_TYPE.eDaily)
            {
                if (PrinterMgr.Create(this.mCurSalesClose.SALES_CLOSE_DATE, this.mCurSalesClose.CREATE_DATE.ToString("yyyy-MM-dd HH:mm:ss"), "") == false) return;
            }
            else if (this.mReportType == Report_SalesStatus.REPORT_TYPE.eMonthly)
            {
                if (PrinterMgr.Create("", "", this.mCurSalesClose.SALES_CLOSE_DATE) == false) return;
            }

            PrinterMgr.PrintSalesCloseDelivery();
        }

        #endregion // --------------------- 마감 재인쇄 옵션 추가

        /// <summary>
        /// Opens the prepaid detail form modally. It passes the SalesClose when present, otherwise
        /// the SalesStatus with the phone number, matching how this form was built.
        /// </summary>
        private void lblSalesPrepaid_Click(Object sender, EventArgs e)
        {
            FormSalesStatusPrepaidByDate FormSS = null;
            if (this.mCurSalesClose != null)
            {
                FormSS = new FormSalesStatusPrepaidByDate(this.mReportType, this.mCurSalesClose);
            }
            else
            {
                FormSS = new FormSalesStatusPrepaidByDate(this.mReportType, this.mCurSales, this.mPhoneNum);
            }
            

            if (FormSS != null)
            {
                FormSS.ShowDialog();
            }

        }

        private void lblSalesPrepaid_DoubleClick(object sender, EventArgs e)
        {

        }

    }
}
