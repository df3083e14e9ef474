/*
 * Shows one day's sales: a strip of count and amount labels for the day's totals, and a paged list
 * of that day's orders that can be narrowed by order state. The selected date drives everything.
 * RemakingOrderList loads the day's rows into m_arrvOrder, and UpdateOrderShopData filters them by
 * m_eOrderState into listViewOrder. UpdateOrderShopColumnWidth and UpdateOrderShopScroll then lay
 * out a 13-row page starting at m_nShopOrderScrollStartPos. UpdateOrderStatisticsData fills the
 * totals from one summary record and then rebuilds the day's Excel file, which decides whether the
 * export button is enabled. Most handlers reset the scroll start to 0 before rebuilding, so those
 * refreshes open on the first page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using MELTETIX.LanroVia.App.service.Common;
using MELTETIX.LanroVia.App.service.Log;
using MELTETIX.LanroVia.App.service.Production;
using MELTETIX.LanroVia.App.service.PrintManage;
using MELTETIX.LanroVia.App.service.Sales;
using MELTETIX.LanroVia.App.service.Sales.SearchDayAll;

using MELTETIX.LanroVia.App;
using MELTETIX.LanroVia.App.db;
using MELTETIX.LanroVia.App.Logic.ktnet.model;
using MELTETIX.Library.UIControls.control;
using NProcessClosing;
using ClosingProcess;
using IBatisNet.DataMapper;
using System.Collections.Concurrent;
using System.Drawing.Imaging;
using Ionic.Zip;
using Newtonsoft.Json;

namespace MELTETIX.LanroVia.App.ui.sales.detail
{
    public partial class FormSalesDetailDayAll : Form, IMainFormChildFrm
    {
        #region << ENUM >>

        /// <summary>
        /// State filter applied row by row in UpdateOrderShopData; 전체 matches none of its branches,
        /// so every loaded row is listed.
        /// </summary>
        private enum ORDER_STATE_FILTER
        {
            전체,
            진행중,
            완료,
            취소,
        }

        #endregion

        #region << CONST >>

        #endregion

        #region << PUBLIC FIELDS >>

        #endregion

        #region << FIELDS >>

        /// <summary>
        /// The day's rows as loaded by RemakingOrderList; UpdateOrderShopData reloads it on each
        /// rebuild before filtering.
        /// </summary>
        List<V_SALES_DAY_ALL> m_arrvOrder = new List<V_SALES_DAY_ALL>();
        List<V_ORDER_GOODS_DETAIL> m_arrvOrderData = new List<V_ORDER_GOODS_DETAIL>();
        /// <summary>
        /// The ten delivery-man buttons, in the order Initialize adds them; index n here is
        /// buttonDeliveryMan(n+1).
        /// </summary>
        List<ColorButtonImage> arListDeliveryManButton = new List<ColorButtonImage>();

        /// <summary>
        /// Upper bound of the loop in UpdateDeliveryMan; it must not exceed the ten buttons held in
        /// arListDeliveryManButton.
        /// </summary>
        int m_nDeliveryManCount = 0;

        /// <summary>
        /// Index of the list row meant to appear at the top of the 13-row page;
        /// UpdateOrderShopScroll puts it back to 0 when it falls outside the item range.
        /// </summary>
        int m_nShopOrderScrollStartPos = 0;

        int m_nStartNo = 0;
        int m_nTotalVisitCount = 0;

        /// <summary>
        /// Starts at 전체 to match Initialize, which checks the "all" status button.
        /// </summary>
        ORDER_STATE_FILTER m_eOrderState = ORDER_STATE_FILTER.전체;

        #endregion

        #region << 구성자 >>

        public FormSalesDetailDayAll()
        {
            InitializeComponent();
        }

        #endregion

        #region << PUBLIC PROPERTIES >>

        #endregion

        #region << PUBLIC METHODS >>

        /// <summary>
        /// Always allows the move, whatever button is passed.
        /// </summary>
        public bool CanMove(Button p_button)
        {
            return true;
        }

        #endregion

        #region << PRIVATE METHODS >>

        /// <summary>
        /// 화면 초기화
        /// </summary>
        private void Initialize()
        {
            // Only sets the date; Load fills neither the list nor the totals, so both stay empty
            // until a filter click or a date chosen from the picker's drop-down.
            dateTimePickerOrderDate.Value = CommonFunction.GetNowDateTime();

            // Fixed size given to every delivery-man button, overriding the designer's 100 x 35.
            Int32 nWidth = 84;
            Int32 nHeight = 56;

            // 배달원 버튼 
            arListDeliveryManButton.Add(buttonDeliveryMan1);
            arListDeliveryManButton.Add(buttonDeliveryMan2);
            arListDeliveryManButton.Add(buttonDeliveryMan3);
            arListDeliveryManButton.Add(buttonDeliveryMan4);
            arListDeliveryManButton.Add(buttonDeliveryMan5);
            arListDeliveryManButton.Add(buttonDeliveryMan6);
            arListDeliveryManButton.Add(buttonDeliveryMan7);
            arListDeliveryManButton.Add(buttonDeliveryMan8);
            arListDeliveryManButton.Add(buttonDeliveryMan9);
            arListDeliveryManButton.Add(buttonDeliveryMan10);

            // The bound of 10 matches the ten buttons added above; adding or removing a button
            // means changing both. Each starts blank and disabled.
            for (int nIndex = 0; nIndex < 10; nIndex++)
            {
                arListDeliveryManButton[nIndex].Text = null;
                arListDeliveryManButton[nIndex].Tag = "";
                arListDeliveryManButton[nIndex].Width = nWidth;
                arListDeliveryManButton[nIndex].Height = nHeight;
                arListDeliveryManButton[nIndex].Enabled = false;
            }

            listViewOrder.Items.Clear();

            buttonFilterOrderStatusAll.Checked = true;
        }

        /// <summary>
        /// 설정값 로딩
        /// </summary>
        private void LoadConfigValue()
        {
        }

        /// <summary>
        /// 통계 데이터 변경
        /// </summary>
        private void UpdateOrderStatisticsData()
        {
           
            // Builds the key of the day's summary record: PosNo, a dash, Token, a dash, the date
            // as yyyyMMdd padded to 8 characters, then the number 1 (N0 gives "1"). For example,
            // PosNo "01" and Token "A" give "01-A-yyyyMMdd1".
            string histno = string.Format("{0}-{1}-{2}{3:N0}", DbInfo.BaseInfo.PosNo, DbInfo.BaseInfo.Token, GMethod.PadLeft(this.dateTimePickerOrderDate.Value.ToString("yyyyMMdd"), "0", 8), 1);
            V_SALES_DAY_ALL p_V_SALES_DAY_ALL = SearchDayAllFacade.GetInstance().GetVSalesDayAll(histno);
            // With no summary record for that key, every title shows 0 cases and every amount
            // "0원", so the previous date's figures never remain on screen.
            if (p_V_SALES_DAY_ALL == null)
            {
                this.labelSalesTotalTitle.Text = String.Format("총주문({0}건)", "0");
                this.labelSalesTotalAmount.Text = String.Format("{0:N0}원", 0);

                this.labelSalesInPorcessingTitle.Text = String.Format("진행중({0}건)", "0");
                this.labelSalesInPorcessingAmount.Text = String.Format("{0:N0}원", 0);

                this.labelSalesCancelTitle.Text = String.Format("취소({0}건)", "0");
                this.labelSalesCancelAmount.Text = String.Format("{0:N0}원", 0);

                this.labelSalesTitle.Text = String.Format("매출({0}건)", "0");
                this.labelSalesAmount.Text = String.Format("{0:N0}원", 0);

                this.labelSalesDiscountTitle.Text = String.Format("할인({0}건)", "0");
                this.labelSalesDiscountAmount.Text = String.Format("{0:N0}원", 0);

                this.labelSalesUnpaidTitle.Text = String.Format("미수금({0}건)", "0");
                this.labelSalesUnpaidAmount.Text = String.Format("{0:N0}원", 0);

                this.labelPaymentCashTitle.Text = String.Format("현금({0}건)", "0");
                this.labelPaymentCashAmount.Text = String.Format("{0:N0}원", 0);

                this.labelPaymentCardTitle.Text = String.Format("카드({0}건)", "0");
                this.labelPaymentCardAmount.Text = String.Format("{0:N0}원", 0);

                this.labelPaymentPrepaidTitle.Text = String.Format("선결제({0}건)", "0");
                this.labelPaymentPrepaidAmount.Text = String.Format("{0:N0}원", 0);

                this.labelPaymentFintechTitle.Text = String.Format("쿠폰결제({0}건)", "0");
                this.labelPaymentFintechAmount.Text = String.Format("{0:N0}원", 0);

                this.labelPaymentSimpleTitle.Text = String.Format("간편결제({0}건)", "0");
                this.labelPaymentSimpleAmount.Text = String.Format("{0:N0}원", 0);

                this.labelVaultCashTitle.Text = String.Format("시재금({0}건)", "0");
                this.labelVaultCashAmount.Text = String.Format("{0:N0}원", 0);
            }
            else
            {
                // Titles show the raw count; amounts use N0, so a value of 1234567 shows as
                // "1,234,567원".
                this.labelSalesTotalTitle.Text = String.Format("총주문({0}건)", p_V_SALES_DAY_ALL.TOTAL_ORDER_CNT);
                this.labelSalesTotalAmount.Text = String.Format("{0:N0}원", p_V_SALES_DAY_ALL.TOTAL_ORDER_AMT);

                this.labelSalesInPorcessingTitle.Text = String.Format("진행중({0}건)", p_V_SALES_DAY_ALL.IN_PROC_CNT);
                this.labelSalesInPorcessingAmount.Text = String.Format("{0:N0}원", p_V_SALES_DAY_ALL.IN_PROC_AMT);

                this.labelSalesCancelTitle.Text = String.Format("취소({0}건)", p_V_SALES_DAY_ALL.CANCEL_CNT);
                this.labelSalesCancelAmount.Text = String.Format("{0:N0}원", p_V_SALES_DAY_ALL.CANCEL_AMT);

                this.labelSalesTitle.Text = String.Format("매출({0}건)", p_V_SALES_DAY_ALL.SALES_CNT);
                this.labelSalesAmount.Text = String.Format("{0:N0}원", p_V_SALES_DAY_ALL.SALES_AMT);

                this.labelSalesDiscountTitle.Text = String.Format("할인({0}건)", p_V_SALES_DAY_ALL.DISCOUNT_CNT);
                this.labelSalesDiscountAmount.Text = String.Format("{0:N0}원", p_V_SALES_DAY_ALL.DISCOUNT_AMT);

                this.labelSalesUnpaidTitle.Text = String.Format("미수금({0}건)", p_V_SALES_DAY_ALL.RECEIVABLE_CNT);
                this.labelSalesUnpaidAmount.Text = String.Format("{0:N0}원", p_V_SALES_DAY_ALL.RECEIVABLE_AMT);

                this.labelPaymentCashTitle.Text = String.Format("현금({0}건)", p_V_SALES_DAY_ALL.PAY_CASH_CNT);
                this.labelPaymentCashAmount.Text = String.Format("{0:N0}원", p_V_SALES_DAY_ALL.PAY_CASH_AMT);

                this.labelPaymentCardTitle.Text = String.Format("카드({0}건)", p_V_SALES_DAY_ALL.PAY_CARD_CNT);
                this.labelPaymentCardAmount.Text = String.Format("{0:N0}원", p_V_SALES_DAY_ALL.PAY_CARD_AMT);

                this.labelPaymentPrepaidTitle.Text = String.Format("선결제({0}건)", p_V_SALES_DAY_ALL.PAY_PREPAID_CNT);
                this.labelPaymentPrepaidAmount.Text = String.Format("{0:N0}원", p_V_SALES_DAY_ALL.PAY_PREPAID_AMT);

                this.labelPaymentFintechTitle.Text = String.Format("쿠폰결제({0}건)", p_V_SALES_DAY_ALL.PAY_COUPON_CNT);
                this.labelPaymentFintechAmount.Text = String.Format("{0:N0}원", p_V_SALES_DAY_ALL.PAY_COUPON_AMT);

                this.labelPaymentSimpleTitle.Text = String.Format("간편결제({0}건)", p_V_SALES_DAY_ALL.PAY_SIMPLE_CNT);
                this.labelPaymentSimpleAmount.Text = String.Format("{0:N0}원", p_V_SALES_DAY_ALL.PAY_SIMPLE_AMT);

                this.labelVaultCashTitle.Text = String.Format("시재금({0}건)", p_V_SALES_DAY_ALL.VAULT_CASH_CNT);
                this.labelVaultCashAmount.Text = String.Format("{0:N0}원", p_V_SALES_DAY_ALL.VAULT_CASH_AMT);
            }


            // Runs on every statistics refresh, including each list click, so the Excel file for
            // the date is rebuilt and the export button's state follows whether it now exists.
            this.ExportListToExcel();
        }

        /// <summary>
        /// 매장 주문 데이터 갱신
        /// </summary>
        private void UpdateOrderShopData()
        {
            // BeginUpdate/EndUpdate bracket the clear and refill so the list repaints once, not
            // once per added row.
            listViewOrder.BeginUpdate();

            listViewOrder.Items.Clear();

            ListViewItem item;
            
            // Reloads the day's rows from the data layer each time, so even a filter change
            // queries again instead of reusing m_arrvOrder.
            RemakingOrderList();

            string p_strDate = dateTimePickerOrderDate.Value.ToString("yyyyMMdd");
            foreach (V_SALES_DAY_ALL obj in m_arrvOrder)
            {
                // 진행중 drops rows whose state is DELI_READY, DELI_DELIVERING, COMPLETE or SELL;
                // every other state string is kept.
                if (m_eOrderState == ORDER_STATE_FILTER.진행중)
                {
                    if (
                        obj.STATE == OrderState.DELI_READY.ToString()
                        || obj.STATE == OrderState.DELI_DELIVERING.ToString()
                        || obj.STATE == OrderState.COMPLETE.ToString()
                        || obj.STATE == OrderState.SELL.ToString()
                        )
                    {
                        continue;
                    }
                }
                else if (m_eOrderState == ORDER_STATE_FILTER.완료)
                {
                    // "Completed" keeps only rows in the sold state.
                    if (obj.STATE != OrderState.SELL.ToString())
                    {
                        continue;
                    }
                }
                else if (m_eOrderState == ORDER_STATE_FILTER.취소)
                {
                    // 취소 keeps only CANCEL rows.
                    if (obj.STATE != OrderState.CANCEL.ToString())
                    {
                        continue;
                    }
                }

                // The row number comes from the record's RNO, not from its position after
                // filtering, so filtered lists show gaps in numbering.
                int nIndex = obj.RNO;

                // 행 설정
                item = new ListViewItem();
                // Column 0 holds the date and has width 0 in the designer, so it takes up no space
                // on screen.
                item.Text = p_strDate;  // dummy 컬럼

                // 주문번호
                item.SubItems.Add(nIndex.ToString());

                // 상세내용
                item.SubItems.Add(obj.HISTNO.ToString());
                item.SubItems.Add(string.Format("전체 {0} 상품 주문특이사항 없음", obj.ORDER_QTY));
                item.SubItems.Add(obj.COM_NM);
                item.SubItems.Add("전체");
                item.SubItems.Add("인쇄");
                item.SubItems.Add(obj.DETAIL);

                // Image 0 is the default; SELL rows get image 4 and CANCEL rows image 5 from the
                // list's small image list.
                item.ImageIndex = 0;
                if (obj.STATE == OrderState.SELL.ToString())     // 매출확정
                    item.ImageIndex = 4;
                else if (obj.STATE == OrderState.CANCEL.ToString())     // 취소
                    item.ImageIndex = 5;
                

                // 배경색 설정
                item.BackColor = GColors.Row_Even_BackColor;

                // The record is kept on the row so a click can read it back in UpdateOrderData.
                item.Tag = obj;

                // 추가
                listViewOrder.Items.Add(item);

            }

            listViewOrder.EndUpdate();
        }

        
        /// <summary>
        /// 리사이즈 시 그리드 너비조절
        /// </summary>
        private void UpdateOrderShopColumnWidth()
        {
            // 13 rows fit on one page. Below that, column 5 is shown at 30 px and the paging panel
            // is hidden. At 13 or more, column 5 is hidden to make room and the paging panel is
            // shown. Columns 6 and 7 stay hidden either way.
            if (listViewOrder.Items.Count < 13)
            {
                listViewOrder.Columns[5].Width = 30;
                listViewOrder.Columns[6].Width = 0;
                listViewOrder.Columns[7].Width = 0;

                panelShopOrderDataScroll.Visible = false;
                panelShopOrderDataHeader.Width = 695;
            }
            else
            {
                listViewOrder.Columns[5].Width = 0;
                listViewOrder.Columns[6].Width = 0;
                listViewOrder.Columns[7].Width = 0;

                panelShopOrderDataScroll.Visible = true;
                panelShopOrderDataHeader.Width = 695;
            }
        }

        /// <summary>
        /// 매장 주문 스크롤 갱신
        /// </summary>
        /// <param name="p_bMoveToHome"></param>
        /// <param name="p_bMoveToNext"></param>
        private void UpdateOrderShopScroll(Boolean p_bMoveToHome, Boolean p_bMoveToNext)
        {
            // Index of the last row on a page that starts at the scroll start. For example, start
            // 27 gives 39.
            int nMaxScrollPos = (m_nShopOrderScrollStartPos + 13) - 1;

            // The list has Scrollable = false, so it is positioned by EnsureVisible calls. It goes
            // to the last row, then the first, and selects row 0. It then brings the start row
            // into view, or the last row when the start is at or past the end. Finally it makes
            // the page's last row visible, so the view ends up with the start row near the top.
            if (listViewOrder.Items.Count > 0)
            {
                // 숨김
                listViewOrder.EnsureVisible(listViewOrder.Items.Count - 1);
                listViewOrder.EnsureVisible(0);
                listViewOrder.Items[0].Selected = true;

                if (m_nShopOrderScrollStartPos < listViewOrder.Items.Count - 1)
                    listViewOrder.EnsureVisible(m_nShopOrderScrollStartPos); // 보여줘
                else
                    listViewOrder.EnsureVisible(listViewOrder.Items.Count - 1); // 보여줘

                if (nMaxScrollPos < listViewOrder.Items.Count - 1)
                    listViewOrder.EnsureVisible(nMaxScrollPos); //보여줘
            }

            // All four paging buttons start disabled and are turned back on only when the list
            // overflows one page.
            buttonOrderPageEnd.Enabled = false;
            buttonOrderPageHome.Enabled = false;
            buttonOrderPageUp.Enabled = false;
            buttonOrderPageDown.Enabled = false;

            // Rows shown on this page: the rows left after the start, capped at 13. For example,
            // 20 items from start 0 gives 13. A start outside 0..count-1 is reset to 0.
            int nMaxRows = 13;
            if (m_nShopOrderScrollStartPos > -1
                        && m_nShopOrderScrollStartPos < listViewOrder.Items.Count)
            {
                nMaxRows = listViewOrder.Items.Count - m_nShopOrderScrollStartPos;
                if (nMaxRows > 13)
                    nMaxRows = 13;
            }
            else
            {
                m_nShopOrderScrollStartPos = 0;
            }
            if (listViewOrder.Items.Count > 13)
            {
                // With more than 13 rows, Home/Up need a start above 0 and End/Down need a start
                // below count-13. For example, with 40 rows and start 0, only End and Down are
                // enabled.
                if (m_nShopOrderScrollStartPos > 0)
                {
                    buttonOrderPageHome.Enabled = true;
                    buttonOrderPageUp.Enabled = true;
                }
                if (m_nShopOrderScrollStartPos < listViewOrder.Items.Count - 13)
                {
                    buttonOrderPageEnd.Enabled = true;
                    buttonOrderPageDown.Enabled = true;
                }

                // 데이터는 넘치는데
                if ((listViewOrder.Items.Count - 13) == m_nShopOrderScrollStartPos)
                {
                    // 첫번재 행이 완전히 보여지는 상태이고
                    if (listViewOrder.Items[m_nShopOrderScrollStartPos].Bounds.Top == 0)
                    {
                        m_nShopOrderScrollStartPos--;
                    }
                }

                // 데이터 넘침
                labelPage.Text = String.Format("{0}/{1}"
                    , nMaxRows + m_nShopOrderScrollStartPos, listViewOrder.Items.Count);

            }
            else
            {
                // 데이터 안넘침
                labelPage.Text = String.Format("{0}/{1}"
                    , listViewOrder.Items.Count, listViewOrder.Items.Count);
            }


        }

        /// <summary>
        /// 배달원 리스트 갱신
        /// </summary>
        private void UpdateDeliveryMan()
        {
            // Fills labels only up to m_nDeliveryManCount. Indexes 7 and above fall to default,
            // which blanks the text and tag.
            for (int nIndex = 0; nIndex < m_nDeliveryManCount; nIndex++)
            {
                ColorButtonImage button = arListDeliveryManButton[nIndex];

                switch (nIndex)
                {
                    case 0: button.Text = "배달원1\r\n(0001)";
                        break;
                    case 1: button.Text = "배달원2\r\n(0002)";
                        break;
                    case 2: button.Text = "배달원3\r\n(0003)";
                        break;
                    case 3: button.Text = "배달원4\r\n(0004)";
                        break;
                    case 4: button.Text = "배달원5\r\n(0005)";
                        break;
                    case 5: button.Text = "배달원6\r\n(0006)";
                        break;
                    case 6: button.Text = "배달원7\r\n(0007)";
                        break;
                    default: button.Text = null;
                        button.Tag = "";
                        break;
                }
            }
        }

        /// <summary>
        /// 주문 상세 데이터 갱신
        /// </summary>
        /// <param name="p_ListViewItem"></param>
        private void UpdateOrderData(ListViewItem p_ListViewItem)
        {
            // A row opens a dialog only when its Tag holds an order goods detail. The order list's
            // rows hold their day-summary record, so for them no dialog opens.
            V_ORDER_GOODS_DETAIL p_V_ORDER_GOODS_DETAIL = p_ListViewItem.Tag as V_ORDER_GOODS_DETAIL;
            if (p_V_ORDER_GOODS_DETAIL != null)
            {
                FormDayAllDetail p_FormDayAllDetail = new FormDayAllDetail(p_V_ORDER_GOODS_DETAIL);
                p_FormDayAllDetail.ShowDialog(this);
                return;
            }
        }

        /// <summary>
        ///  엑셀 데이터 최신화
        /// </summary>
        private void ExportListToExcel()
        {
            try
            {
                // The file name is SALES_, the store code and the yyyyMMdd date, plus an _EV
                // suffix when the store's EV_FLAG is "1". buttonExportToExcel_Click builds the
                // same name.
                string strExcelFileName = "";
                if (EnvironmentInfo.StoreInfo.EV_FLAG == "1")
                {
                    strExcelFileName = string.Format("SALES_{0}_{1}_EV.xlsx", DbInfo.BaseInfo.StoreCode, this.dateTimePickerOrderDate.Value.ToString("yyyyMMdd"));
                }
                else
                {
                    strExcelFileName = string.Format("SALES_{0}_{1}.xlsx", DbInfo.BaseInfo.StoreCode, this.dateTimePickerOrderDate.Value.ToString("yyyyMMdd"));
                }

                
                string strPath = ExcelFacade.GetInstance().CreateExcel(strExcelFileName, this.dateTimePickerOrderDate.Value.ToString("yyyyMMdd"));

                // The button is enabled only when the path returned by CreateExcel exists on disk,
                // so a date with no sales leaves it disabled.
                if (File.Exists(strPath))
                {
                    this.buttonExportToExcel.Enabled = true;
                }
                else
                {
                    this.buttonExportToExcel.Enabled = false;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 주문 리스트 재구성
        /// </summary>
        private void RemakingOrderList()
        {
            string p_strDate = dateTimePickerOrderDate.Value.ToString("yyyyMMdd");
            // 검색 기간
            int nFromDate = DbInfo.GetDayInt(p_strDate + "000");
            int nToDate = DbInfo.GetDayInt(p_strDate + "999");

            m_nStartNo = 1;
            m_nTotalVisitCount = SearchDayAllFacade.GetInstance().GetVSaleDayAllCount(nFromDate, nToDate);
            m_arrvOrder = SearchDayAllFacade.GetInstance().GetVSaleDayAllList(nFromDate, nToDate);
        }

        #endregion

        #region <<  EVENT - WINDOW CONTROL >>

        private void FormOrderDeliveryStatus_Load(object sender, EventArgs e)
        {
            // Initialize must run before anything touches arListDeliveryManButton, since it fills
            // that list.
            Initialize();
            LoadConfigValue();
        }

        #endregion

        #region << CONTROL EVENT >>
        private void buttonMonthPrevious_Click(object sender, EventArgs e)
        {
            // Only changes the picker's value. Setting Value in code does not raise CloseUp, so
            // the list and totals are not reloaded here.
            this.dateTimePickerOrderDate.Value = this.dateTimePickerOrderDate.Value.AddMonths(-1);
        }

        private void buttonMonthNext_Click(object sender, EventArgs e)
        {
            this.dateTimePickerOrderDate.Value = this.dateTimePickerOrderDate.Value.AddMonths(1);
        }

        private void buttonToday_Click(object sender, EventArgs e)
        {
            this.dateTimePickerOrderDate.Value = CommonFunction.GetNowDateTime();
        }

        private void buttonDayNext_Click(object sender, EventArgs e)
        {
            this.dateTimePickerOrderDate.Value = this.dateTimePickerOrderDate.Value.AddDays(1);
        }

        private void buttonDayPrevious_Click(object sender, EventArgs e)
        {
            this.dateTimePickerOrderDate.Value = this.dateTimePickerOrderDate.Value.AddDays(-1);
        }

        /// <summary>
        /// 매장 전체 주문
        /// </summary>
        private void buttonFilterOrderAll_Click(object sender, EventArgs e)
        {
            // 중복 클릭 방지
            buttonFilterOrderAll.Enabled = false;

            m_nShopOrderScrollStartPos = 0;

            UpdateOrderShopData();

            UpdateOrderShopColumnWidth();

            // Order matters: the rows must exist before column widths are chosen from the count,
            // and widths must be set before the scroll positions rows.
            UpdateOrderShopScroll(true, false);

            // 중복 클릭 방지
            buttonFilterOrderAll.Enabled = true;
        }

        /// <summary>
        /// 매장 배달 주문
        /// </summary>
        private void buttonFilterOrderDelivery_Click(object sender, EventArgs e)
        {
            // 중복 클릭 방지
            buttonFilterOrderDelivery.Enabled = false;

            m_nShopOrderScrollStartPos = 0;

            UpdateOrderShopData();

            UpdateOrderShopColumnWidth();

            UpdateOrderShopScroll(true, false);

            // 중복 클릭 방지
            buttonFilterOrderDelivery.Enabled = true;
        }

        /// <summary>
        /// 매장 포장 주문
        /// </summary>
        private void buttonFilterOrderTogo_Click(object sender, EventArgs e)
        {
            // 중복 클릭 방지
            buttonFilterOrderTogo.Enabled = false;

            m_nShopOrderScrollStartPos = 0;

            UpdateOrderShopData();

            UpdateOrderShopColumnWidth();

            UpdateOrderShopScroll(true, false);

            // 중복 클릭 방지
            buttonFilterOrderTogo.Enabled = true;
        }

        /// <summary>
        /// 매장 매장 주문
        /// </summary>
        private void buttonFilterOrderShop_Click(object sender, EventArgs e)
        {
            // 중복 클릭 방지
            buttonFilterOrderShop.Enabled = false;

            m_nShopOrderScrollStartPos = 0;

            UpdateOrderShopData();

            UpdateOrderShopColumnWidth();

            UpdateOrderShopScroll(true, false);

            // 중복 클릭 방지
            buttonFilterOrderShop.Enabled = true;
        }

        /// <summary>
        /// 매장 키오스크 주문
        /// </summary>
        private void buttonFilterOrderKiosk_Click(object sender, EventArgs e)
        {
            // 중복 클릭 방지
            buttonFilterOrderKiosk.Enabled = false;

            m_nShopOrderScrollStartPos = 0;

            UpdateOrderShopData();

            UpdateOrderShopColumnWidth();

            UpdateOrderShopScroll(true, false);

            // 중복 클릭 방지
            buttonFilterOrderKiosk.Enabled = true;
        }

        /// <summary>
        /// 상태 필터 전체
        /// </summary>
        private void buttonFilterOrderStatusAll_Click(object sender, EventArgs e)
        {
            // 중복 클릭 방지
            buttonFilterOrderStatusAll.Enabled = false;

            m_nShopOrderScrollStartPos = 0;
            // Clearing here comes before the filter change; UpdateOrderShopData clears again
            // inside BeginUpdate.
            listViewOrder.Items.Clear(); //2018-10-31 통계 인식률 저하 문제로 강제 클리어

            // The filter is stored before the rebuild because UpdateOrderShopData reads
            // m_eOrderState while adding rows.
            m_eOrderState = ORDER_STATE_FILTER.전체;

            UpdateOrderShopData();

            UpdateOrderShopColumnWidth();

            UpdateOrderShopScroll(true, false);

            // 중복 클릭 방지
            buttonFilterOrderStatusAll.Enabled = true;
        }

        /// <summary>
        /// 상태 필터 접수완료
        /// </summary>
        private void buttonFilterOrderStatusCompleted_Click(object sender, EventArgs e)
        {
            // 중복 클릭 방지
            buttonFilterOrderStatusCompleted.Enabled = false;

            m_nShopOrderScrollStartPos = 0;
            listViewOrder.Items.Clear(); //2018-10-31 통계 인식률 저하 문제로 강제 클리어

            m_eOrderState = ORDER_STATE_FILTER.완료;

            UpdateOrderShopData();

            UpdateOrderShopColumnWidth();

            UpdateOrderShopScroll(true, false);

            // 중복 클릭 방지
            buttonFilterOrderStatusCompleted.Enabled = true;
        }

        /// <summary>
        /// 상태 필터 진행 중(접수완료포함)
        /// </summary>
        private void buttonFilterOrderStatusInProcessing_Click(object sender, EventArgs e)
        {
            // 중복 클릭 방지
            buttonFilterOrderStatusInProcessing.Enabled = false;

            m_nShopOrderScrollStartPos = 0;
            listViewOrder.Items.Clear(); //2018-10-31 통계 인식률 저하 문제로 강제 클리어

            m_eOrderState = ORDER_STATE_FILTER.진행중;

            UpdateOrderShopData();

            UpdateOrderShopColumnWidth();

            UpdateOrderShopScroll(true, false);

            // 중복 클릭 방지
            buttonFilterOrderStatusInProcessing.Enabled = true;
        }

        /// <summary>
        /// 상태 필터 주문취소
        /// </summary>
        private void buttonFilterOrderStatusCanceled_Click(object sender, EventArgs e)
        {
            // 중복 클릭 방지
            buttonFilterOrderStatusCanceled.Enabled = false;

            m_nShopOrderScrollStartPos = 0;
            listViewOrder.Items.Clear(); //2018-10-31 통계 인식률 저하 문제로 강제 클리어

            m_eOrderState = ORDER_STATE_FILTER.취소;

            UpdateOrderShopData();

            UpdateOrderShopColumnWidth();

            UpdateOrderShopScroll(true, false);

            // 중복 클릭 방지
            buttonFilterOrderStatusCanceled.Enabled = true;
        }
        /// <summary>
        /// 주문 스크롤 처음으로
        /// </summary>
        private void buttonOrderPageHome_Click(object sender, EventArgs e)
        {
            m_nShopOrderScrollStartPos = 0;

            UpdateOrderShopScroll(true, false);
        }

        /// <summary>
        /// 주문 스크롤 이전페이지
        /// </summary>
        private void imageButtonOrderShopPagegUp_Click(object sender, EventArgs e)
        {
            // Page up moves the start back by 32 rows and clamps at 0. For example, start 27
            // becomes -5 and then 0.
            if (m_nShopOrderScrollStartPos > 0)
            {
                m_nShopOrderScrollStartPos -= 32;
                if (m_nShopOrderScrollStartPos < 0)
                    m_nShopOrderScrollStartPos = 0;
            }

            UpdateOrderShopScroll(false, true);
        }

        /// <summary>
        /// 주문 스크롤 다음페이지
        /// </summary>
        private void imageButtonOrderShopPagegDown_Click(object sender, EventArgs e)
        {
            // Page down moves the start forward by 32 rows, capped at count-13 so the last page
            // stays full. For example, 40 rows from start 0 gives 32, which is capped to 27. With
            // 13 rows or fewer the start is left alone.
            if (m_nShopOrderScrollStartPos < listViewOrder.Items.Count - 13)
            {
                m_nShopOrderScrollStartPos += 32;
                if (m_nShopOrderScrollStartPos > listViewOrder.Items.Count - 13)
                    m_nShopOrderScrollStartPos = listViewOrder.Items.Count - 13;
            }

            UpdateOrderShopScroll(false, true);
        }

        /// <summary>
        /// 주문 스크롤 마지막으로
        /// </summary>
        private void buttonOrderPageEnd_Click(object sender, EventArgs e)
        {
            // End puts the start at count-13, the first row of the last full page. With 13 or
            // fewer rows the start is kept.
            if (listViewOrder.Items.Count > 13)
            {
                m_nShopOrderScrollStartPos = (listViewOrder.Items.Count - 13);
            }

            UpdateOrderShopScroll(false, false);
        }

        private void buttonDeliveryMan_Click(object sender, EventArgs e)
        {
            // Rebuilds without resetting the scroll start; UpdateOrderShopScroll resets it to 0
            // only if it now lies outside the new row count.
            UpdateOrderShopData();
            UpdateOrderShopScroll(true, false);
        }

        private void buttonDeliveryManPageUp_Click(object sender, EventArgs e)
        {
        }
        private void buttonDeliveryManPageDown_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 리스트뷰 클릭
        /// </summary>
        private void listViewOrder_Click(object sender, EventArgs e)
        {
            // 데이터가 없으면
            if (listViewOrder.Items.Count == 0)
            {
                return;
            }

            // 선택된 아이템 수
            int nCount = listViewOrder.SelectedItems.Count;

            // 선택된 아이템이 없으면
            if (nCount == 0)
            {
                return;
            }

            // 첫번째
            ListViewItem item = listViewOrder.SelectedItems[0];

            // When called off the UI thread, the detail step is marshalled to the list's thread;
            // on the UI thread it runs directly.
            if(listViewOrder.InvokeRequired)
            {
                listViewOrder.Invoke(new Action(delegate ()
                {
                    // 주문 데이터 갱신
                    UpdateOrderData(item);
                }));
            }
            else
            {
                // 주문 데이터 갱신
                UpdateOrderData(item);
            }

            // Every click with a selection also refreshes the day totals, which in turn rebuilds
            // the Excel file.
            UpdateOrderStatisticsData();
        }

        private void listViewOrder_DoubleClick(object sender, EventArgs e)
        {

        }

        private void listViewOrder_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void dateTimePickerOrderDate_CloseUp(object sender, EventArgs e)
        {
            // Closing the drop-down is the one handler here that reloads both the list and the
            // totals for the new date. The scroll start is reset so the new day opens on its first
            // page.
            m_nShopOrderScrollStartPos = 0;
            listViewOrder.Items.Clear(); //2018-10-31 통계 인식률 저하 문제로 강제 클리어
            UpdateOrderShopData();
            UpdateOrderShopColumnWidth();
            UpdateOrderShopScroll(true, false);


            UpdateOrderStatisticsData();
        }

        private void m_ctrlCancelPaymentOnAnotherDevice_Click(object sender, EventArgs e)
        {
        }

        private void buttonApprovalNoReset_Click(object sender, EventArgs e)
        {
            // Rebuilds the rows only: the scroll start, column widths, paging buttons and totals
            // keep their previous state.
            listViewOrder.Items.Clear(); //2018-10-31 통계 인식률 저하 문제로 강제 클리어
            UpdateOrderShopData();
        }

        /// <summary>
        /// 승인번호 주문정보 조회
        /// </summary>
        private void buttonSearchApprovalNum_Click(object sender, EventArgs e)
        {
        }

        private void buttonExportToExcel_Click(object sender, EventArgs e)
        {
            try
            {
                string strExcelFileName = "";
                string strDate = this.dateTimePickerOrderDate.Value.ToString("yyyyMMdd");
                // The file is created again on each click, not reused from ExportListToExcel.
                // Process.Start opens it through the shell with whatever program is registered for
                // .xlsx.
                if (EnvironmentInfo.StoreInfo.EV_FLAG == "1")
                {
                    strExcelFileName = string.Format("SALES_{0}_{1}_EV.xlsx", DbInfo.BaseInfo.StoreCode, strDate);
                }
                else
                {
                    strExcelFileName = string.Format("SALES_{0}_{1}.xlsx", DbInfo.BaseInfo.StoreCode, strDate);
                }

                string strPath = ExcelFacade.GetInstance().CreateExcel(strExcelFileName, strDate);

                if (File.Exists(strPath))
                {
                    System.Diagnostics.Process.Start(strPath);
                }
                else
                {
                    // Shown when CreateExcel returns a path with no file, which the message treats
                    // as the date having no sales data.
                    MessageUtil.ShowError("해당 날짜에 대한 매출 데이터가 없어\r\n파일이 생성되지 않았습니다.");
                }


            }
            catch
            {
            }
        }

        #endregion

        #region << INTERFACE METHODS >>

        /// <summary>
        /// Required by IMainFormChildFrm; this screen does nothing on a payment refresh.
        /// </summary>
        public void RefreshPaymentInfo()
        {
            
        }

        #endregion
    }
}
