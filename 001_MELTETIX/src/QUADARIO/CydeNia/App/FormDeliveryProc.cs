/*
 * Runs the delivery screen for one delivery person. It shows two lists, each paged five rows at a
 * time and each with its own detail panel: orders waiting to go out, and that person's orders for
 * today waiting to be settled. Load calls InitControls to skin the controls and then InitDelivery,
 * which refills both lists from the database through mDao. Every action that changes an order
 * (start, finish, cancel) writes through mDao and then calls InitDelivery again, so both lists are
 * reread. The detail panels and the action handlers read values back out of fixed ListView
 * sub-item positions, including zero-width hidden columns, so the column order built in
 * FillOrderList and FillDeliveryEndList must match the indexes the handlers use.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.pos;
using MELTETIX.ModooPos.App.ui.popup;
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App;
using System.Net.NetworkInformation;
using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.V2.Model;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;
using MELTETIX.ModooPos.App.order;

namespace QUADARIO.CydeNia.App
{
    /// <summary>
    /// Child form hosted inside a panel of FormMain. It is created with the delivery person's id
    /// and name: the id scopes the settlement query and the delivery-start update, and the name
    /// fills the settlement name column and label.
    /// </summary>
    public class FormDeliveryProc : Form, IMainFormChildFrm
    {
        /// <summary>
        /// Host panel supplied through SetParentPanel; both home paths hide it through FormMain's
        /// ShowHidePanel delegate before closing this form.
        /// </summary>
        Panel mParentPanel;
        FormMain mMainFrm = null;
        /// <summary>
        /// Data access object behind every query and every status update made on this screen.
        /// </summary>
        MELTETIX.ModooPos.App.db.DaoBaseCRM mDao;
        /// <summary>
        /// Sent as DELIVERY_MAN both to the settlement list query and to the delivery-start update,
        /// so each list and each update is tied to this one person.
        /// </summary>
        private string sDeliveryManID = string.Empty;
        private string sDeliveryManName = string.Empty;
        
        
        /// <summary>
        /// Holds the whole waiting list from the last refresh, not only the visible page; the map
        /// button walks it by index up to nDelWaitPage, so the two must stay in step.
        /// </summary>
        IList<Order> lDelWaitData;
        
        /// <summary>
        /// These hold total row counts, not page numbers; each one becomes the PageInfo item count
        /// for its list, and nDelWaitPage also sizes the map arrays.
        /// </summary>
        int nDelWaitPage = 0,           // 배달대기 전체 건수
            nSalesClosePage = 0;     // 정산대기 전체 건수
        /// <summary>
        /// Page state lives across refreshes, so reloading after an action keeps the user on the
        /// same page; Load resets both to null, which starts each list on page 1.
        /// </summary>
        PageInfo mDelWaitPI = null;
        PageInfo mSalesClosePI = null;
        /// <summary>
        /// Filled by the map button as parallel arrays: index i of aAddr and index i of aNo
        /// describe the same waiting order.
        /// </summary>
        public string[] aAddr = {};
        public string[] aNo = {};

        /// <summary>
        /// Full order number of the selected waiting row, copied from hidden column 8 by the
        /// selection handler.
        /// </summary>
        string sOrderNo = string.Empty;



        public FormDeliveryProc(string sDMid, string sDMnm)
        {
            InitializeComponent();
            this.mDao = new MELTETIX.ModooPos.App.db.DaoBaseCRM();
            this.sDeliveryManID = sDMid;
            this.sDeliveryManName = sDMnm;

            // Double buffering paints the form off-screen in one pass, which keeps repeated list
            // refills from flickering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            
        }

        private void FormDeliveryProc_Load(object sender, EventArgs e)
        {
            mDelWaitPI = null;
            mSalesClosePI = null;
            // InitControls clears the detail labels, so it has to run before InitDelivery; in the
            // other order the first-row selection would fill the details and InitControls would
            // then blank them.
            InitControls();
            InitDelivery();
            
        }
        public void SetParentPanel(Panel P)
        {
            mParentPanel = P;
        }
        internal void SetMainFrame(FormMain frmMain)
        {
            mMainFrm = frmMain;
        }
        private void imgBtnHome_Click(object sender, EventArgs e)
        {
            GoHome();
        }
        public void GoHome()
        {
            // GoHome hides the host panel, then disposes and closes this form; btnHome_Click does
            // the same steps without the explicit Dispose call.
            ShowHidePanel mSHPanel = new ShowHidePanel(GlobalValue.FormMain.ShowHidePanel);
            mSHPanel(mParentPanel, false);
            base.Dispose();
            this.Close();
        }
        // 홈버튼 클릭시
        private void btnHome_Click(object sender, EventArgs e)
        {
            ShowHidePanel mSHPanel = new ShowHidePanel(GlobalValue.FormMain.ShowHidePanel);
            mSHPanel(mParentPanel, false);
            this.Close();
        }

        /// <summary>
        /// 컨트롤들 초기화
        /// </summary>
        private void InitControls()
        {
            // These colours are set at run time and override the ones assigned in
            // InitializeComponent.
            this.BackColor = Color.FromArgb(42, 62, 87);
            pnlDelWaitDetail.BackColor = Color.FromArgb(250,250,250);
            pnlSalesCloseDetail.BackColor = Color.FromArgb(250, 250, 250);
            this.panelHeaderbar.BackColor = this.panelHeaderbar2.BackColor = Color.FromArgb(236, 179, 27);
            this.panel2.BackColor = Color.FromArgb(164, 174, 183);
            
            
            this.lblWaitTitle.ForeColor = Color.FromArgb(255,255,255);
            this.lblDelSalesClose.ForeColor = Color.FromArgb(255, 255, 255);
            lbt1.ForeColor = Color.FromArgb(184, 108, 20);
            lbt2.ForeColor = Color.FromArgb(184, 108, 20);
            lbt3.ForeColor = Color.FromArgb(184, 108, 20);
            lbt4.ForeColor = Color.FromArgb(184, 108, 20);
            lbt5.ForeColor = Color.FromArgb(184, 108, 20);
            lbt6.ForeColor = Color.FromArgb(184, 108, 20);
            lbt7.ForeColor = Color.FromArgb(184, 108, 20);
            lbt8.ForeColor = Color.FromArgb(184, 108, 20);
            lbt9.ForeColor = Color.FromArgb(184, 108, 20);

            lbPaid.ForeColor = Color.FromArgb(184, 108, 20);

            //배달지도보기버튼
            SetImageButton(ref btnViewMap, "./images/bu_map_n.png", "./images/bu_map_s.png", "./images/bu_map_f.png");
            //주문내역
            SetImageButton(ref btnOrderlist, "./images/bu_ordergoodslist_n.png", "./images/bu_ordergoodslist_s.png", "./images/bu_ordergoodslist_f.png");
            //배달출발
            SetImageButton(ref btnStart, "./images/bu_start_n.png", "./images/bu_start_s.png", "./images/bu_start_f.png");
            //배달 미완료 버튼
            SetImageButton(ref btnDeliveryCancel, "./images/delivery_cancel_n.png", "./images/delivery_cancel_s.png", "./images/delivery_cancel_f.png");
            //배달 완료 버튼
            SetImageButton(ref btnDeliveryEnd, "./images/delivery_end_n.png", "./images/delivery_end_s.png", "./images/delivery_end_f.png");

            // 라인높이 설정
            ImageList il = new ImageList();
            // A ListView in Details view takes its row height from its SmallImageList image size,
            // so this 1-by-53 image makes every row 53 pixels tall while taking almost no width.
            il.ImageSize = new Size(1, 53);

            listViewDelWait.SmallImageList = il;
            listViewDelSalesClose.SmallImageList = il;

            //상세사항 패널
            pnlDelWait.BackColor = Color.FromArgb(241, 245, 246);
            pnlSalesClose.BackColor = Color.FromArgb(241, 245, 246);
            //목록 스크롤버튼 이미지
            SetImageButton(ref imgBtnDelWaitPgUp, "./images/list_up_n.png", "./images/list_up_s.png", "./images/list_up_f.png");
            SetImageButton(ref imgBtnDelWaitPgDn, "./images/list_down_n.png", "./images/list_down_s.png", "./images/list_down_f.png");

            SetImageButton(ref imgBtnSalesClosePgUp, "./images/list_up_n.png", "./images/list_up_s.png", "./images/list_up_f.png");
            SetImageButton(ref imgBtnSalesClosePgDn, "./images/list_down_n.png", "./images/list_down_s.png", "./images/list_down_f.png");


            //기본정보 초기화
            lblWaitOrderNo.Text = string.Empty;
            lblWaitOrder.Text = string.Empty;
            lblWaitAddr1.Text = string.Empty;
            lblWaitAddr2.Text = string.Empty;
            lblWaitPay.Text = string.Empty;
            lblDelName.Text = string.Empty;
            lblDelOrderNo.Text = string.Empty;
            lblDelAddr.Text = string.Empty;
            lblDelAmount.Text = string.Empty;
            // The paid-amount box starts at "0"; it stays hidden until the unpaid option is
            // chosen.
            tbPaid.Text = "0";
            //결제
            imgradioBtnCard.mChecked = true;
            // Card starts checked, which matches the state UpdatePaidGUI(0) produces, so btnDelFin
            // has a payment option even before any row or radio has been touched.
            SetImageRadioButton(ref imgradioBtnCard, "./images/payin_card_n.png", "./images/payin_card_s.png", "./images/payin_card_f.png", "./images/payin_card_c.png");
            SetImageRadioButton(ref imgradioBtnCash, "./images/payin_cash_n.png", "./images/payin_cash_s.png", "./images/payin_cash_f.png", "./images/payin_cash_c.png");
            SetImageRadioButton(ref imgradioBtnPrepaid, "./images/payin_prepaid_n.png", "./images/payin_prepaid_s.png", "./images/payin_prepaid_f.png", "./images/payin_prepaid_c.png");
            SetImageRadioButton(ref imgradioBtnUnpaid, "./images/payin_nopay_n.png", "./images/payin_nopay_s.png", "./images/payin_nopay_f.png", "./images/payin_nopay_c.png");



        }
        /// <summary>
        /// 컨트롤들에 배경 이미지설정
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="sImagNormal"></param>
        /// <param name="sImagPress"></param>
        /// <param name="sImagHover"></param>
        /// <param name="sImagChecked"></param>
        private void SetImageRadioButton(ref GUI_Windows.UIControl.ImageRadioButton btn, string sImagNormal, string sImagPress = "", string sImagHover = "", string sImagChecked = "")
        {
            // Paths are appended to Program.mAppPath. The normal image is always loaded; the
            // pressed, hover and checked images are skipped when their argument is null or empty.
            // Image.FromFile throws when a file is missing, which stops InitControls at that
            // point.
            btn.NormalImage = Image.FromFile(Program.mAppPath + sImagNormal);
            if (!string.IsNullOrEmpty(sImagPress))
            {
                btn.DownImage = Image.FromFile(Program.mAppPath + sImagPress);
            }
            if (!string.IsNullOrEmpty(sImagHover))
            {
                btn.HoverImage = Image.FromFile(Program.mAppPath + sImagHover);
            }
            if (!string.IsNullOrEmpty(sImagChecked))
            {
                btn.CheckedImage = Image.FromFile(Program.mAppPath + sImagChecked);
            }
        }
        /// <summary>
        /// Same loading rule as SetImageRadioButton, for plain image buttons that have no checked
        /// image.
        /// </summary>
        private void SetImageButton(ref GUIControl.ImageButton btn, string sImagNormal, string sImagPress = "", string sImagHover = "")
        {
            btn.NormalImage = Image.FromFile(Program.mAppPath + sImagNormal);
            if (!string.IsNullOrEmpty(sImagPress))
            {
                btn.DownImage = Image.FromFile(Program.mAppPath + sImagPress);
            }
            if (!string.IsNullOrEmpty(sImagHover))
            {
                btn.HoverImage = Image.FromFile(Program.mAppPath + sImagHover);
            }
        }

        /// <summary>
        /// 배달업무
        /// </summary>
        private void InitDelivery()
        {
            // The waiting list is refilled first and the settlement list second; every handler
            // that changes an order relies on this call to reread both.
            FillOrderList();
            FillDeliveryEndList();
        }

        #region 배달대기
        /// <summary>
        /// 배달대기 채우기
        /// </summary>
        private void FillOrderList()
        {
            // The list is cleared before refilling so no row from the previous page or earlier
            // data is left behind.
            listViewDelWait.Items.Clear();
            listViewDelWait.FullRowSelect = true;

            // Empties the previous list object; lDelWaitData is replaced below only when the new
            // query returns rows, so after an empty result it stays empty and nDelWaitPage is 0.
            if(lDelWaitData != null)
            {
                lDelWaitData.Clear();
            }

            // The card icon is cleared here; the selection handler sets it again only for card
            // orders.
            pbCard.Image = null;
            Image imgPayCard = Image.FromFile(Program.mAppPath + "./images/tiimg01.png");
            pbDelWait.Image = imgPayCard;

            List<Order> tmpList = null;
            // 배달 대기건 조회
            tmpList = GetDeliveryOrderList();
            // 전체 건수를 구한다.

            nDelWaitPage = tmpList == null ? 0 : tmpList.Count;
            // The label shows the total number of waiting orders, not the number on the current
            // page.
            lblWaitCnt.Text = "(" + nDelWaitPage.ToString() + "건)";
            // 배달대기 페이지컨트롤 settings.
            if (mDelWaitPI == null)
            {
                // Five rows per page; this only happens on the first fill after Load.
                mDelWaitPI = new PageInfo(nDelWaitPage, 5);
            }
            else
            {
                // The item count is refreshed on every fill because rows come and go between
                // refreshes.
                mDelWaitPI.mItemCnt = nDelWaitPage;

                // Moves back when the current page now starts past the end. Example: 10 items at
                // page 3 gives (3-1)*5 = 10 >= 10, so the page becomes 10/5 = 2. With zero items
                // the page is left for the check below.
                if ((mDelWaitPI.mCurPage - 1) * mDelWaitPI.mItemPerPage >= mDelWaitPI.mItemCnt
                    && mDelWaitPI.mItemCnt > 0)
                {
                    mDelWaitPI.mCurPage = mDelWaitPI.mItemCnt / mDelWaitPI.mItemPerPage;
                }
            }
            // Keeps the page at least 1, which covers an empty list and a page clamp that came out
            // as 0.
            if (mDelWaitPI.mCurPage < 1)
            {
                mDelWaitPI.mCurPage = 1;
            }
            if (tmpList != null && tmpList.Count > 0)
            {
                lDelWaitData = tmpList;
                Color alternatecolor = Color.FromArgb(247, 247, 247);

                // 페이지내 시작번호: (페이지번호 - 1) x 페이지당 항목수
                int nStartPos = (mDelWaitPI.mCurPage - 1) * mDelWaitPI.mItemPerPage;
                // 페이지내 끝번호
                int nEndPos = mDelWaitPI.mCurPage * mDelWaitPI.mItemPerPage >= mDelWaitPI.mItemCnt ? mDelWaitPI.mItemCnt : (mDelWaitPI.mCurPage) * mDelWaitPI.mItemPerPage;

                
               
                // 페이지에 보여줄 데이터를 가져온다.
                // 페이지에 보여줄 데이터 건수가 0보다 적은 경우 0으로 롤백 시킨다.
                if (nStartPos < 0)
                    nStartPos = 0;

                // Numbering continues across pages, so page 2 starts at 6 rather than 1.
                int nSeq = nStartPos + 1;

                for (int i = nStartPos; i < nEndPos; i++)
                {
                    Order ord = tmpList[i];


                    ListViewItem item = new ListViewItem(nSeq.ToString());

                    if (ord.ORDER_NO != null)
                    {
                        // The visible order number drops the first four characters; the full
                        // number is kept in column 8 for lookups and updates.
                        item.SubItems.Add(ord.ORDER_NO.Substring(4));
                    }
                    else
                    {
                        item.SubItems.Add(string.Empty);
                    }
                    if (ord.CUSTOMER_NAME != null)
                    {
                        // Shows "name: phone" when a name exists and only the formatted phone
                        // number otherwise.
                        item.SubItems.Add(ord.CUSTOMER_NAME + ": " + StringUtil.toPhoneNumFormat(ord.CUSTOMER_TEL_NUM.TrimEnd()));
                    }
                    else
                    {
                        item.SubItems.Add(StringUtil.toPhoneNumFormat(ord.CUSTOMER_TEL_NUM.TrimEnd()));
                    }

                    string sTime = string.Empty;
                    if (!string.IsNullOrEmpty(ord.SORDER_DATE))
                    {
                        // The order time arrives as a string; it is parsed into ORDER_DATE on the
                        // Order itself and shown as hours and minutes.
                        ord.ORDER_DATE = DateTime.Parse(ord.SORDER_DATE);
                        sTime = ord.ORDER_DATE.ToString("HH:mm");
                    }
                    
                    item.SubItems.Add(sTime);
                    // Column 4 holds the type "D" address text and column 5 the type "R" text; the
                    // selection handler and the settlement list read these same positions.
                    item.SubItems.Add(ord.GetAddressTextByType("D", false));
                    item.SubItems.Add(ord.GetAddressTextByType("R", false));
                    // Column 6 is the amount with thousands separators, column 7 the payment
                    // method code and column 8 the full order number; all three are hidden columns
                    // read back by index.
                    item.SubItems.Add(ord.PAYMENT.ToString("#,##0"));                    
                    item.SubItems.Add(ord.PAYMENT_METHOD.TrimEnd());
                    item.SubItems.Add(ord.ORDER_NO.ToString());



                    // The Order object travels with the row, so btnDelStart can update it in
                    // memory without a new query.
                    item.Tag = ord;


                    // Shading follows the absolute index i, so on any page rows 0, 2, 4 of the
                    // whole list are grey.
                    if (i % 2 == 0)
                        item.BackColor = alternatecolor;

                    listViewDelWait.Items.Add(item);

                    nSeq++;

                }
                // 첫번째 항목을 선택상태로 만들어준다.
                if (listViewDelWait.Items.Count > 0)
                {
                    // Selecting the first row raises SelectedIndexChanged, which fills the detail
                    // panel.
                    listViewDelWait.Items[0].Selected = true;
                }
            }
            else
            {
                // With no waiting orders the detail panel is blanked instead of keeping the last
                // order's values.
                lblWaitOrderNo.Text = string.Empty;
                lblWaitOrder.Text = string.Empty;
                lblWaitAddr1.Text = string.Empty;
                lblWaitAddr2.Text = string.Empty;
                lblWaitPay.Text = string.Empty;
            }




        }


        /// <summary>
        /// 배송대기 건 가져오기
        /// </summary>
        /// <returns></returns>
        private List<Order> GetDeliveryOrderList()
        {
            // Builds the query parameters: a start date from FormMain.GetStartDate formatted as
            // "yyyy-MM-dd HH:mm:ss", and three status keys.
            IList<Order> tmpData = null;
            Hashtable ht = new Hashtable();
            DateTime dtBegin = FormMain.GetStartDate();

            ht.Add("ORDER_DATE1", dtBegin.ToString("yyyy-MM-dd HH:mm:ss"));
            // All three status keys carry "S", the same status that btnDeliveryCancel writes back
            // when a delivery is undone.
            ht.Add("STATUS1", "S");
            ht.Add("STATUS2", "S");
            ht.Add("STATUS3", "S");

            tmpData = mDao.getOrderList(ht);

            // A null result from the DAO is passed on as null; FillOrderList counts that as zero
            // rows.
            if (tmpData != null)
                return tmpData.ToList();

            return null;
        }

        private void listViewDelWait_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when a selection is removed and nothing is selected; returning
            // keeps the previous details on screen.
            if (listViewDelWait.SelectedItems.Count < 1)
                return;

            int nIndex = listViewDelWait.SelectedItems[0].Index;

            lblWaitOrderNo.Text = listViewDelWait.Items[nIndex].SubItems[1].Text;
            lblWaitOrder.Text = listViewDelWait.Items[nIndex].SubItems[2].Text;


            // When column 4 is empty the column 5 address goes on the first line alone; otherwise
            // column 4 goes on the first line and column 5 on the second.
            if (string.IsNullOrEmpty(listViewDelWait.Items[nIndex].SubItems[4].Text))
            {
                lblWaitAddr1.Text = listViewDelWait.Items[nIndex].SubItems[5].Text;
                lblWaitAddr2.Text = string.Empty;
            }
            else
            {
                lblWaitAddr1.Text = listViewDelWait.Items[nIndex].SubItems[4].Text;
                lblWaitAddr2.Text = listViewDelWait.Items[nIndex].SubItems[5].Text;
            }

            pbCard.Image = null;

            string payMethod = string.Empty;
            // Maps the code in column 7: "C" card (also shows the card icon), "S" cash, "P"
            // prepaid; any other code leaves the method text empty.
            switch (listViewDelWait.Items[nIndex].SubItems[7].Text)
            {
                case "C":
                    payMethod = "카드 결제";
                    Image imgPayCard = Image.FromFile(Program.mAppPath + "./images/cardimg.png");
                    pbCard.Image = imgPayCard;
                    break;
                case "S":
                    payMethod = "현금 결제";
                    break;
                case "P":
                    payMethod = "선 결제";
                    break;
            }
            // Example: amount "15,000" with code "C" gives "15,000 원 | 카드 결제".
            lblWaitPay.Text = listViewDelWait.Items[nIndex].SubItems[6].Text.Trim() + " 원 | " + payMethod;

            sOrderNo = listViewDelWait.Items[nIndex].SubItems[8].Text;
        }

        private void btnViewMap_Click(object sender, EventArgs e)
        {
            // With no waiting orders there is nothing to plot, and the arrays below would be
            // empty.
            if (nDelWaitPage < 1)
            {
                MsgBox.Error("표시할 배달지가 없습니다.", false);
                return;
            }
            // The map needs a network connection, so the dialog is not opened without one.
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                MsgBox.Error("인터넷 연결 상태를 확인 해주세요.", false);
                return;
            }

            // The arrays cover every waiting order on every page, not only the rows currently
            // shown.
            aNo = new string[nDelWaitPage];
            aAddr = new string[nDelWaitPage];
            for (int i = 0; i < nDelWaitPage; i++)
            {
                Order ord = lDelWaitData[i];
                // An order without an order number leaves both of its array entries null.
                if (ord.ORDER_NO != null)
                {
                    aNo[i] = ord.ORDER_NO.Substring(4);

                    // Address type "D" uses the lot-style address unless NEW_ZIPCODE is filled, in
                    // which case it uses the road-name address; type "R" always uses the road-name
                    // address; any other type leaves the address entry null.
                    switch(lDelWaitData[i].ADDRESS_GUBUN)
                    {
                        case "D":
                            if(string.IsNullOrEmpty(lDelWaitData[i].NEW_ZIPCODE))
                            {
                                aAddr[i] = JusoApi.getSearchText(lDelWaitData[i].CUSTOMER_ADDRESS_1, lDelWaitData[i].CUSTOMER_ADDRESS_2, "D");
                            }
                            else
                            {
                                aAddr[i] = JusoApi.getSearchText(lDelWaitData[i].ROAD_NAME_ADDRESS_1, lDelWaitData[i].ROAD_NAME_ADDRESS_2, "R");

                            }
                            break;
                        case "R":

                            aAddr[i] = JusoApi.getSearchText(lDelWaitData[i].ROAD_NAME_ADDRESS_1, lDelWaitData[i].ROAD_NAME_ADDRESS_2, "R");

                            break;
                    }                    
                }
            }
            FormMap frmMap = new FormMap(aNo, aAddr);
            // Modal, so this screen waits until the map is closed.
            frmMap.ShowDialog(this);
        }
        #endregion

        #region 정산대기(배달완료)
        /// <summary>
        /// 정산대기 채우기
        /// </summary>
        private void FillDeliveryEndList()
        {
            // The settlement list is cleared and rebuilt on every refresh, the same way as the
            // waiting list.
            listViewDelSalesClose.Items.Clear();
            listViewDelSalesClose.FullRowSelect = true;

            Image imgPayCard = Image.FromFile(Program.mAppPath + "./images/tiimg02.png");
            pbSalesClose.Image = imgPayCard;

            // 배달 완료건 조회
            IList<Order> tmpDataList = null;
            Hashtable ht = new Hashtable();
            // Settlement covers today from local midnight, while the waiting list uses
            // FormMain.GetStartDate.
            DateTime dtBegin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);

            ht.Add("ORDER_DATE1", dtBegin.ToString("yyyy-MM-dd HH:mm:ss"));            
            // Only this delivery person's orders are returned.
            ht.Add("DELIVERY_MAN", sDeliveryManID);

            tmpDataList = mDao.getOrderSalesCloseList(ht);

            // 전체 건수
            nSalesClosePage = tmpDataList == null ? 0 : tmpDataList.Count;

            var iComCnt = 0;
            var iDelForCnt = 0;
            // Page state is also rebuilt when the current page is 0, not only on the first fill.
            if (mSalesClosePI == null || mSalesClosePI.mCurPage == 0)
            {
                mSalesClosePI = new PageInfo(nSalesClosePage, 5);
            }
            else
            {
                mSalesClosePI.mItemCnt = nSalesClosePage;

                // Same past-the-end clamp as the waiting list; for example, 5 items at page 2
                // gives 5 >= 5, so the page becomes 1.
                if ((mSalesClosePI.mCurPage - 1) * mSalesClosePI.mItemPerPage >= mSalesClosePI.mItemCnt
                    && mSalesClosePI.mItemCnt > 0)
                {
                    mSalesClosePI.mCurPage = mSalesClosePI.mItemCnt / mSalesClosePI.mItemPerPage;
                }
            }
            if (mSalesClosePI.mCurPage < 1)
            {
                mSalesClosePI.mCurPage = 1;
            }
            if (tmpDataList != null && tmpDataList.Count > 0)
            {
                Color alternatecolor = Color.FromArgb(247, 247, 247);

                // 페이지내 시작번호: (페이지번호 - 1) x 페이지당 항목수
                int nStartPos = (mSalesClosePI.mCurPage - 1) * mSalesClosePI.mItemPerPage;
                // 페이지내 끝번호
                int nEndPos = mSalesClosePI.mCurPage * mSalesClosePI.mItemPerPage >= mSalesClosePI.mItemCnt ? mSalesClosePI.mItemCnt : (mSalesClosePI.mCurPage) * mSalesClosePI.mItemPerPage;
                int iSeq = 1;
                for (int i = nStartPos; i < nEndPos; i++)
                {
                    
                    Order ord = tmpDataList[i];
                    // The first column is the shortened order number; this list has no
                    // running-number column, so every sub-item index below is one lower than in
                    // the waiting list.
                    ListViewItem item = new ListViewItem(ord.ORDER_NO.Substring(4));
                    string sStart = string.Empty;
                    string sEnd = string.Empty;
                    if (!string.IsNullOrEmpty(ord.SDELIVERY_START))
                    {
                        // Start and end times are parsed from their string fields into the Order;
                        // either one stays empty when its string is missing.
                        ord.DELIVERY_START = DateTime.Parse(ord.SDELIVERY_START);
                        sStart = ord.DELIVERY_START.ToString("HH:mm");
                    }
                    if (!string.IsNullOrEmpty(ord.SDELIVERY_END))
                    {
                        ord.DELIVERY_END = DateTime.Parse(ord.SDELIVERY_END);
                        sEnd = ord.DELIVERY_END.ToString("HH:mm");
                    }
                    string sStatus = string.Empty;
                    // The time column depends on status: "D" shows the start time, "F" and "N"
                    // show the end time, and any other status shows the start time with an empty
                    // status text.
                    switch (ord.ORDER_STATUS)
                    {
                        case "D": // 배달중
                            item.SubItems.Add(sStart);
                            sStatus = "배달중";
                            break;
                        case "F": // 배달완료
                            item.SubItems.Add(sEnd);
                            sStatus = "배달완료";
                            break;
                        case "N": // 미수
                            item.SubItems.Add(sEnd);
                            sStatus = "미수";
                            break;
                        default:
                            item.SubItems.Add(sStart);
                            break;
                    }
                    // Columns from here on: 2 name, 3 status text, 4 and 5 addresses, 6 amount, 7
                    // full order number, 8 payment code, 9 paid amount. Handlers compare column 3
                    // against "배달완료", so that text is what blocks further changes.
                    item.SubItems.Add(sDeliveryManName);
                    if (!string.IsNullOrEmpty(sStatus))
                    {
                        item.SubItems.Add(sStatus);
                    } else
                    {
                        item.SubItems.Add("");
                    }
                    item.SubItems.Add(ord.GetAddressTextByType("D", false));
                    item.SubItems.Add(ord.GetAddressTextByType("R", false));                    
                    item.SubItems.Add(ord.PAYMENT.ToString("#,##0"));
                    item.SubItems.Add(ord.ORDER_NO.ToString());
                    item.SubItems.Add(ord.PAYMENT_METHOD.ToString());
                    item.SubItems.Add(ord.PAID.ToString("#,##0"));

                    // The Order stays reachable through Tag even after the list below is cleared.
                    item.Tag = ord;


                    // Shading uses the absolute index i, the same as the waiting list.
                    if (i % 2 == 0)
                        item.BackColor = alternatecolor;

                    listViewDelSalesClose.Items.Add(item);

                    iSeq++;
                }

                // Forces a repaint after the rows are rebuilt.
                listViewDelSalesClose.Invalidate();

                List<Order> result = tmpDataList as List<Order>;
                // The completed and in-delivery counts cover the whole list, not just the visible
                // page.
                iComCnt = result.Count(T => T.ORDER_STATUS.Equals("F"));
                iDelForCnt = result.Count(T => T.ORDER_STATUS.Equals("D"));

                // The query result is emptied once counted; the rows keep their own Order through
                // Tag.
                tmpDataList.Clear();

                // 첫번째 항목을 선택상태로 만들어준다.
                if (listViewDelSalesClose.Items.Count > 0)
                {
                    listViewDelSalesClose.Items[0].Selected = true;
                }
            }
            else
            {
                lblDelName.Text = string.Empty;
                lblDelOrderNo.Text = string.Empty;
                lblDelAddr.Text = string.Empty;
                lblDelAmount.Text = string.Empty;
            }
            // Example: 3 completed and 2 in delivery gives "배달완료 : 3 건\t배달중 :  2건".
            this.lblDelSalesClose.Text = "배달완료 : " + iComCnt.ToString() + " 건" + "\t" + "배달중 :  " + iDelForCnt.ToString() + "건";
            this.lblDelSalesClose.ForeColor = Color.FromArgb(74, 108, 142);
        }
        private void listViewDelSalesClose_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same guard as the waiting list: a change that leaves nothing selected does not touch
            // the panel.
            if (listViewDelSalesClose.SelectedItems.Count < 1)
                return;

            int nIndex = listViewDelSalesClose.SelectedItems[0].Index > 0 ? listViewDelSalesClose.SelectedItems[0].Index : 0;

            lblDelName.Text = sDeliveryManName;
            lblDelOrderNo.Text = listViewDelSalesClose.Items[nIndex].SubItems[0].Text;

            // Shows the column 4 address, falling back to column 5 when column 4 is empty.
            lblDelAddr.Text = listViewDelSalesClose.Items[nIndex].SubItems[4].Text;
            if (string.IsNullOrEmpty(listViewDelSalesClose.Items[nIndex].SubItems[4].Text))
            {
                lblDelAddr.Text = listViewDelSalesClose.Items[nIndex].SubItems[5].Text;
            }
            else
            {
                lblDelAddr.Text = listViewDelSalesClose.Items[nIndex].SubItems[4].Text;
            }
            lblDelAmount.Text = listViewDelSalesClose.Items[nIndex].SubItems[6].Text + "원";

            // Syncs the payment radios with the row's stored code; "N" also puts the stored paid
            // amount from column 9 in the box. Any other code leaves the radios as they were.
            switch (listViewDelSalesClose.Items[nIndex].SubItems[8].Text)
            {
                case "C":
                    imgradioBtnCardOn();
                    break;
                case "S":
                    imgradioBtnCashOn();
                    break;
                case "P":
                    imgradioBtnPrepaidOn();
                    break;
                case "N":
                    imgradioBtnUnpaidOn();
                    tbPaid.Text = listViewDelSalesClose.Items[nIndex].SubItems[9].Text;
                    break;


            }

        }
        #endregion

        private void btnDelStart_Click(object sender, EventArgs e)
        {
            // Needs at least one waiting row and a selected one before any update is sent.
            if (listViewDelWait.Items.Count < 1)
            {
                MsgBox.Error("처리할 주문이 없습니다!", false);
                return;
            }

            if (listViewDelWait.SelectedItems.Count < 1)
            {
                MsgBox.Error("배달 처리를 위한 주문을 선택해 주세요.", false);
                return;
            }

            bool bRes = false;
            int nIndex = listViewDelWait.SelectedItems[0].Index;
            Hashtable ht = new Hashtable();
            

            
            // The full order number comes from hidden column 8; trailing spaces are trimmed before
            // it is sent.
            ht.Add("ORDER_NO", listViewDelWait.Items[nIndex].SubItems[8].Text.TrimEnd());
            ht.Add("DELIVERY_MAN", sDeliveryManID);
            ht.Add("ORDER_STATUS", "D");

            // Writes status "D" and this delivery person for the order.
            bRes = mDao.DeliveryStart(ht);
            
            if(bRes)
            {
                // On success the in-memory Order from Tag is marked "D", and its goods list is
                // loaded only if it has not been loaded before.
                Order order = (Order)(listViewDelWait.SelectedItems[0].Tag);
                order.ORDER_STATUS = "D";
                order.OrderGoodsList = order.OrderGoodsList == null ? mDao.V2SelectOrderGoods(order).ToList() : order.OrderGoodsList;
            }

            // Both lists are reread whether or not the update succeeded.
            this.InitDelivery();
        }

        private void btnOrderDetail_Click(object sender, EventArgs e)
        {
            if (listViewDelWait.Items.Count < 1)
            {
                MsgBox.Error("주문 내역이 없습니다!", false);
                return;
            }

            if (listViewDelWait.SelectedItems.Count < 1)
            {
                MsgBox.Error("주문내역을 조회할 주문을 선택해 주세요.", false);
                return;
            }

            
            int nIndex = listViewDelWait.SelectedItems[0].Index;
            // The detail form gets a new Order carrying only the full order number from column 8.
            Order order = new Order();
            order.ORDER_NO = listViewDelWait.Items[nIndex].SubItems[8].Text.TrimEnd();

            FormDeliveryDetail frm = new FormDeliveryDetail(order);
            frm.ShowDialog(this);
        }


        private void btnDelFin_Click(object sender, EventArgs e)
        {
            if (listViewDelSalesClose.Items.Count < 1)
            {
                MsgBox.Error("배달 완료 처리할 주문이 없습니다!", false);
                return;
            }

            if (listViewDelSalesClose.SelectedItems.Count < 1)
            {
                MsgBox.Error("선택하신 항목이 없습니다.", false);
                return;
            }

            // nIndex and nIndex2 hold the same selected index; both are used below.
            int nIndex = listViewDelSalesClose.SelectedItems[0].Index;
            Order order = (Order)listViewDelSalesClose.SelectedItems[0].Tag;

            string sErr = "처리에 실패했습니다.";
            int nIndex2 = listViewDelSalesClose.SelectedItems[0].Index;


            // A row whose status text reads as completed cannot be finished a second time.
            if (listViewDelSalesClose.Items[nIndex].SubItems[3].Text == "배달완료")
            {
                MsgBox.Error("이미 배달완료된 주문입니다!", false);
                return;
            }

            Hashtable ht = new Hashtable();
            // Full order number from hidden column 7 of the settlement list.
            ht.Add("ORDER_NO", listViewDelSalesClose.Items[nIndex2].SubItems[7].Text);

            // Starts from the row's stored code; it is kept only if none of the four radios is
            // checked.
            string payMethod = listViewDelSalesClose.Items[nIndex2].SubItems[8].Text;
            // Commas are removed so the amount can be parsed, for example "15,000" becomes
            // "15000".
            string paid = listViewDelSalesClose.Items[nIndex2].SubItems[6].Text.Replace(",", string.Empty);
            // Card, cash and prepaid each record the full amount as paid and 0 as unpaid.
            if (imgradioBtnCard.mChecked)
            {
                payMethod = "C";
                ht.Add("PAID", paid); // 결제액
                ht.Add("UNPAID", 0); // 미결제

            }
            else if (imgradioBtnCash.mChecked)
            {
                payMethod = "S";
                ht.Add("PAID", paid); // 결제액
                ht.Add("UNPAID", 0); // 미결제
            }
            else if (imgradioBtnPrepaid.mChecked)
            {
                payMethod = "P";
                ht.Add("PAID", paid); // 결제액
                ht.Add("UNPAID", 0); // 미결제
            }
            else if (imgradioBtnUnpaid.mChecked)
            {
                // 미수결제 처리 로직
                string tbPaidstr = tbPaid.Text.Replace(",", string.Empty).Trim();
                int paidInt = 0;
                // A paid amount that is not an integer stops the save and puts focus on the box.
                if (!int.TryParse(tbPaidstr, out paidInt))
                {
                    MsgBox.Inform("실제 결제한 금액을 입력해주세요!", false);
                    tbPaid.Focus();
                    return;
                }

                // Example: amount 15000 and paid 10000 give unpaid 5000.
                int unpaid = int.Parse(paid) - int.Parse(tbPaidstr);

                // Some amount is still owed (or exactly 0), so the method is "N". Example: 15000 -
                // 10000 = 5000, saved as PAID 10000 and UNPAID 5000.
                if (unpaid >= 0)
                {
                    payMethod = "N";
                    ht.Add("PAID", tbPaidstr);
                    ht.Add("UNPAID", unpaid);
                }
                else
                {
                    // Paid more than the amount, for example 20000 against 15000, giving unpaid
                    // -5000; the method becomes "S" and the negative value is saved as given.
                    payMethod = "S";
                    ht.Add("PAID", tbPaidstr);
                    ht.Add("UNPAID", unpaid);
                }
            }
            ht.Add("PAYMENT_METHOD", payMethod);
            // The order is always saved with status "F", whichever payment path was taken.
            ht.Add("ORDER_STATUS", "F");

            int res = 0;
            // OrderManager runs before the database update; a negative result ends the handler
            // without saving anything or refreshing the lists.
            res = OrderManager.complateOrderAppOrder(order, this);
            if(res < 0)
            {
                return;
            }

            bool bRes = mDao.DeliveryFinished(ht);
            // When the database update succeeded, the order takes the saved payment method and
            // status, and then its sales data goes to the POS manager when one exists.
            if (bRes)
            {
                order.PAYMENT_METHOD = payMethod;
                order.ORDER_STATUS = "F";
            }
            if(bRes && Program.gPosManager != null)
            {
                Program.gPosManager.sendSalesInformation(order, POS_SALES_TYPE.DELIVERY_RESERVED);
            }


            // The point check runs only when the database update succeeded.
            if (bRes)
            {
                // Points are rechecked against the final payment method that was just stored on
                // the order.
                MypointMgr mMypointMgr = new MypointMgr(mDao);
                mMypointMgr.RecheckPointPayMethod(order);
            }


            // Both lists are reread after every save attempt that got past OrderManager.
            InitDelivery();
        }

        #region 다음, 이전 버튼 Event
        private void imgBtnDelWaitPgUp_Click(object sender, EventArgs e)
        {
            // The page moves first and the list is then rebuilt; FillOrderList pulls a page that
            // ran past the end back into range.
            mDelWaitPI.PagePrev();
            FillOrderList();
        }

        private void imgBtnDelWaitPgDn_Click(object sender, EventArgs e)
        {
            mDelWaitPI.PageNext();
            FillOrderList();
        }

        private void imgBtnSalesClosePgUp_Click(object sender, EventArgs e)
        {
            // Only the settlement list is rebuilt when it is paged; the waiting list is left as it
            // is.
            mSalesClosePI.PagePrev();
            FillDeliveryEndList();
        }

        private void imgBtnSalesClosePgDn_Click(object sender, EventArgs e)
        {
            mSalesClosePI.PageNext();
            FillDeliveryEndList();
        }
        #endregion

        #region imgradio control on property
        private void imgradioBtnCardOn()
        {
            // Indexes used by UpdatePaidGUI: 0 card, 1 cash, 2 prepaid, 3 unpaid.
            UpdatePaidGUI(0);
        }

        private void imgradioBtnCashOn()
        {
            UpdatePaidGUI(1);
        }

        private void imgradioBtnPrepaidOn()
        {
            UpdatePaidGUI(2);
        }

        private void imgradioBtnUnpaidOn()
        {
            UpdatePaidGUI(3);
        }
        private void UpdatePaidGUI(int nIdx)
        {
            // All four are cleared first so exactly one option ends up checked for indexes 0 to 3.
            this.imgradioBtnCard.mChecked = false;
            this.imgradioBtnCash.mChecked = false;
            this.imgradioBtnPrepaid.mChecked = false;
            this.imgradioBtnUnpaid.mChecked = false;

            switch (nIdx)
            {
                case 0:
                    this.imgradioBtnCard.mChecked = true;
                    break;
                case 1:
                    this.imgradioBtnCash.mChecked = true;
                    break;
                case 2:
                    this.imgradioBtnPrepaid.mChecked = true;
                    break;
                case 3:
                    this.imgradioBtnUnpaid.mChecked = true;
                    break;
            }

            // The custom radio buttons are repainted so their checked images follow the new state.
            this.imgradioBtnCard.Invalidate();
            this.imgradioBtnCash.Invalidate();
            this.imgradioBtnPrepaid.Invalidate();
            this.imgradioBtnUnpaid.Invalidate();

            // Only the unpaid option shows the paid-amount box; every other option hides it and
            // resets it to "0".
            if (nIdx == 3)
            {                
                lbPaid.Visible = true;
                lbPaidWon.Visible = true;
                tbPaid.Visible = true;
            }
            else
            {
                lbPaid.Visible = false;
                lbPaidWon.Visible = false;
                tbPaid.Visible = false;
                tbPaid.Text = "0";
            }
        }
        private void imgradioBtnCard_Click(object sender, EventArgs e)
        {
            // A radio click does nothing without a selected settlement row.
            if (this.listViewDelSalesClose.Items.Count < 1)
                return;

            if (this.listViewDelSalesClose.SelectedItems.Count < 1)
                return;

            var iIdx = listViewDelSalesClose.SelectedItems[0].Index > 0 ? listViewDelSalesClose.SelectedItems[0].Index : 0;

            // Payment cannot be changed on a row whose status text reads as completed.
            if (this.listViewDelSalesClose.Items[iIdx].SubItems[3].Text == "배달완료")
                return;

            imgradioBtnCardOn();
        }

        private void imgradioBtnCash_Click(object sender, EventArgs e)
        {
            if (this.listViewDelSalesClose.Items.Count < 1)
                return;

            if (this.listViewDelSalesClose.SelectedItems.Count < 1)
                return;

            var iIdx = listViewDelSalesClose.SelectedItems[0].Index > 0 ? listViewDelSalesClose.SelectedItems[0].Index : 0;

            if (this.listViewDelSalesClose.Items[iIdx].SubItems[3].Text == "배달완료")
                return;

            imgradioBtnCashOn();

        }

        private void imgradioBtnPrepaid_Click(object sender, EventArgs e)
        {
            if (this.listViewDelSalesClose.Items.Count < 1)
                return;

            if (this.listViewDelSalesClose.SelectedItems.Count < 1)
                return;

            var iIdx = listViewDelSalesClose.SelectedItems[0].Index > 0 ? listViewDelSalesClose.SelectedItems[0].Index : 0;

            if (this.listViewDelSalesClose.Items[iIdx].SubItems[3].Text == "배달완료")
                return;

            imgradioBtnPrepaidOn();
        }

        private void imgradioBtnUnpaid_Click(object sender, EventArgs e)
        {
            if (this.listViewDelSalesClose.Items.Count < 1)
                return;

            if (this.listViewDelSalesClose.SelectedItems.Count < 1)
                return;

            var iIdx = listViewDelSalesClose.SelectedItems[0].Index > 0 ? listViewDelSalesClose.SelectedItems[0].Index : 0;

            if (this.listViewDelSalesClose.Items[iIdx].SubItems[3].Text == "배달완료")
                return;

            imgradioBtnUnpaidOn();

            // The box is reset to "0" before the input dialog opens.
            tbPaid.Text = "0";           

            // The dialog is shown the order total with the currency suffix, for example "15,000원".
            string totalPrice = listViewDelSalesClose.Items[iIdx].SubItems[6].Text + "원";
            FormInputPhoneNum ctrl = new FormInputPhoneNum(totalPrice, false);
            ctrl.ShowDialog(this);
            // A non-empty mPhoneNum from the dialog is taken as the paid amount.
            if (!string.IsNullOrEmpty(ctrl.mPhoneNum))
            {
                tbPaid.Text = ctrl.mPhoneNum;
            }
            else
            {
                // When nothing was entered, the radios go back to the row's stored payment code,
                // and "N" also restores the stored paid amount.
                string olPayMethod = listViewDelSalesClose.Items[iIdx].SubItems[8].Text;

                switch (olPayMethod)
                {
                    case "C":
                        imgradioBtnCardOn();
                        break;
                    case "S":
                        imgradioBtnCashOn();
                        break;
                    case "P":
                        imgradioBtnPrepaidOn();
                        break;
                    case "N":
                        imgradioBtnUnpaidOn();
                        tbPaid.Text = listViewDelSalesClose.Items[iIdx].SubItems[9].Text;
                        break;


                }

              
            }

        }

        #endregion
        /// <summary>
        /// 배달 미완료로 돌리기
        /// </summary>
        private void btnDeliveryCancel_Click(object sender, EventArgs e)
        {
            // Same guards as btnDelFin: rows must exist, one must be selected, and it must not
            // already be completed.
            if (listViewDelSalesClose.Items.Count < 1)
            {
                MsgBox.Error("배달 완료 처리할 주문이 없습니다!", false);
                return;
            }

            if (listViewDelSalesClose.SelectedItems.Count < 1)
            {
                MsgBox.Error("선택하신 항목이 없습니다.", false);
                return;
            }

            int nIndex = listViewDelSalesClose.SelectedItems[0].Index;
            
            if (listViewDelSalesClose.Items[nIndex].SubItems[3].Text == "배달완료")
            {
                MsgBox.Error("이미 배달완료된 주문입니다!", false);
                return;
            }

            Order order = (Order)listViewDelSalesClose.Items[nIndex].Tag;

            // Nothing changes unless the user answers Yes.
            DialogResult res = MsgBox.AskYesNo("배달을 취소하시겠습니까?", false);

            if (res == DialogResult.Yes)
            {
                Hashtable ht = new Hashtable();
                ht.Add("ORDER_NO", listViewDelSalesClose.Items[nIndex].SubItems[7].Text);
                // The order is set back to status "S", the status the waiting-list query asks for.
                ht.Add("ORDER_STATUS", "S");

                bool bRes = mDao.DeliveryStartCancel(ht);

                // Both lists are reread whatever DeliveryStartCancel returned.
                InitDelivery();
            }
        }

        public void onClickHome()
        {

            try
            {
                // When called from another thread the call is marshalled onto the UI thread,
                // because controls may only be touched there.
                if (this.InvokeRequired)
                {
                    this.Invoke(new onClickHomeDelegate(onClickHome));
                    return;
                }
                // Exceptions from hiding the panel or closing the form are caught here and not
                // reported.
                btnHome_Click(null, null);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Delegate matching onClickHome so that Invoke can call it again on the UI thread.
        /// </summary>
        private delegate void onClickHomeDelegate();

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base Form disposes its
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// Designer layout. The image buttons btnStart, btnOrderlist, btnViewMap, btnDeliveryEnd
        /// and btnDeliveryCancel carry the click handlers; the plain btnDelStart has no handler and
        /// btnOrderDetail is hidden. Zero-width columns hold the data that the handlers read by
        /// index.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewDelWait = new System.Windows.Forms.ListView();
            this.chNo = new System.Windows.Forms.ColumnHeader();
            this.chOrderNo = new System.Windows.Forms.ColumnHeader();
            this.chOrderPerson = new System.Windows.Forms.ColumnHeader();
            this.chOrderTime = new System.Windows.Forms.ColumnHeader();
            this.chAddr = new System.Windows.Forms.ColumnHeader();
            this.chRoadAddr = new System.Windows.Forms.ColumnHeader();
            this.chDeliveryDate = new System.Windows.Forms.ColumnHeader();
            this.chAmount = new System.Windows.Forms.ColumnHeader();
            this.chPaymentMethod = new System.Windows.Forms.ColumnHeader();
            this.chOrgOrderNo = new System.Windows.Forms.ColumnHeader();
            this.btnDelFin = new System.Windows.Forms.Button();
            this.listViewDelSalesClose = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.rdbPayCard = new System.Windows.Forms.RadioButton();
            this.rdbPayCash = new System.Windows.Forms.RadioButton();
            this.rdbUnpaid = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.pbDelWait = new System.Windows.Forms.PictureBox();
            this.pbSalesClose = new System.Windows.Forms.PictureBox();
            this.pnlDelWait = new System.Windows.Forms.Panel();
            this.imgBtnDelWaitPgUp = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnDelWaitPgDn = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.pnlSalesClose = new System.Windows.Forms.Panel();
            this.imgBtnSalesClosePgUp = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.imgBtnSalesClosePgDn = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.pnlDelWaitDetail = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pbCard = new System.Windows.Forms.PictureBox();
            this.btnStart = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.btnOrderlist = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.btnViewMap = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.lblWaitAddr2 = new System.Windows.Forms.Label();
            this.lblWaitOrder = new System.Windows.Forms.Label();
            this.lblWaitPay = new System.Windows.Forms.Label();
            this.lblWaitAddr1 = new System.Windows.Forms.Label();
            this.lbt1 = new System.Windows.Forms.Label();
            this.lblWaitOrderNo = new System.Windows.Forms.Label();
            this.lbt2 = new System.Windows.Forms.Label();
            this.btnDelStart = new System.Windows.Forms.Button();
            this.lbt3 = new System.Windows.Forms.Label();
            this.btnOrderDetail = new System.Windows.Forms.Button();
            this.lbt4 = new System.Windows.Forms.Label();
            this.pnlSalesCloseDetail = new System.Windows.Forms.Panel();
            this.btnDeliveryCancel = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDelSalesClose = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.imgradioBtnPrepaid = new GUI_Windows.UIControl.ImageRadioButton();
            this.imgradioBtnUnpaid = new GUI_Windows.UIControl.ImageRadioButton();
            this.imgradioBtnCash = new GUI_Windows.UIControl.ImageRadioButton();
            this.imgradioBtnCard = new GUI_Windows.UIControl.ImageRadioButton();
            this.btnDeliveryEnd = new QUADARIO.CydeNia.App.GUIControl.ImageButton();
            this.lbPaidWon = new System.Windows.Forms.Label();
            this.tbPaid = new System.Windows.Forms.TextBox();
            this.lbPaid = new System.Windows.Forms.Label();
            this.lblDelName = new System.Windows.Forms.Label();
            this.lblDelAmount = new System.Windows.Forms.Label();
            this.lblDelOrderNo = new System.Windows.Forms.Label();
            this.lblDelAddr = new System.Windows.Forms.Label();
            this.lbt9 = new System.Windows.Forms.Label();
            this.lbt5 = new System.Windows.Forms.Label();
            this.lbt8 = new System.Windows.Forms.Label();
            this.lbt6 = new System.Windows.Forms.Label();
            this.lbt7 = new System.Windows.Forms.Label();
            this.lblWaitTitle = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelHeaderbar = new System.Windows.Forms.Panel();
            this.panelHeaderbar2 = new System.Windows.Forms.Panel();
            this.lblWaitCnt = new System.Windows.Forms.Label();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDelWait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSalesClose)).BeginInit();
            this.pnlDelWait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelWaitPgUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelWaitPgDn)).BeginInit();
            this.pnlSalesClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnSalesClosePgUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnSalesClosePgDn)).BeginInit();
            this.pnlDelWaitDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOrderlist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnViewMap)).BeginInit();
            this.pnlSalesCloseDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeliveryCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgradioBtnPrepaid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgradioBtnUnpaid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgradioBtnCash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgradioBtnCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeliveryEnd)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewDelWait
            // 
            this.listViewDelWait.BackColor = System.Drawing.Color.White;
            this.listViewDelWait.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewDelWait.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNo,
            this.chOrderNo,
            this.chOrderPerson,
            this.chOrderTime,
            this.chAddr,
            this.chRoadAddr,
            this.chDeliveryDate,
            this.chAmount,
            this.chPaymentMethod,
            this.chOrgOrderNo});
            this.listViewDelWait.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.listViewDelWait.FullRowSelect = true;
            this.listViewDelWait.GridLines = true;
            this.listViewDelWait.HideSelection = false;
            this.listViewDelWait.Location = new System.Drawing.Point(75, 38);
            this.listViewDelWait.MultiSelect = false;
            this.listViewDelWait.Name = "listViewDelWait";
            this.listViewDelWait.Scrollable = false;
            this.listViewDelWait.Size = new System.Drawing.Size(423, 299);
            this.listViewDelWait.TabIndex = 21;
            this.listViewDelWait.UseCompatibleStateImageBehavior = false;
            this.listViewDelWait.View = System.Windows.Forms.View.Details;
            this.listViewDelWait.SelectedIndexChanged += new System.EventHandler(this.listViewDelWait_SelectedIndexChanged);
            // 
            // chNo
            // 
            this.chNo.Text = "No.";
            this.chNo.Width = 40;
            // 
            // chOrderNo
            // 
            this.chOrderNo.Text = "주문번호";
            this.chOrderNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chOrderNo.Width = 110;
            // 
            // chOrderPerson
            // 
            this.chOrderPerson.Text = "주문자";
            this.chOrderPerson.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chOrderPerson.Width = 150;
            // 
            // chOrderTime
            // 
            this.chOrderTime.DisplayIndex = 4;
            this.chOrderTime.Text = "주문시간";
            this.chOrderTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chOrderTime.Width = 110;
            // 
            // chAddr
            // 
            this.chAddr.DisplayIndex = 3;
            this.chAddr.Text = "배달지";
            this.chAddr.Width = 0;
            // 
            // chRoadAddr
            // 
            this.chRoadAddr.DisplayIndex = 9;
            this.chRoadAddr.Text = "주소(도로명)";
            this.chRoadAddr.Width = 0;
            // 
            // chDeliveryDate
            // 
            this.chDeliveryDate.DisplayIndex = 5;
            this.chDeliveryDate.Text = "출발일시";
            this.chDeliveryDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chDeliveryDate.Width = 0;
            // 
            // chAmount
            // 
            this.chAmount.DisplayIndex = 6;
            this.chAmount.Text = "가격";
            this.chAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chAmount.Width = 0;
            // 
            // chPaymentMethod
            // 
            this.chPaymentMethod.DisplayIndex = 7;
            this.chPaymentMethod.Text = "결제수단";
            this.chPaymentMethod.Width = 0;
            // 
            // chOrgOrderNo
            // 
            this.chOrgOrderNo.DisplayIndex = 8;
            this.chOrgOrderNo.Width = 0;
            // 
            // btnDelFin
            // 
            this.btnDelFin.Location = new System.Drawing.Point(582, 600);
            this.btnDelFin.Name = "btnDelFin";
            this.btnDelFin.Size = new System.Drawing.Size(73, 48);
            this.btnDelFin.TabIndex = 43;
            this.btnDelFin.Text = "배달완료";
            this.btnDelFin.UseVisualStyleBackColor = true;
            this.btnDelFin.Click += new System.EventHandler(this.btnDelFin_Click);
            // 
            // listViewDelSalesClose
            // 
            this.listViewDelSalesClose.BackColor = System.Drawing.Color.White;
            this.listViewDelSalesClose.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewDelSalesClose.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.listViewDelSalesClose.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.listViewDelSalesClose.FullRowSelect = true;
            this.listViewDelSalesClose.GridLines = true;
            this.listViewDelSalesClose.HideSelection = false;
            this.listViewDelSalesClose.Location = new System.Drawing.Point(74, 370);
            this.listViewDelSalesClose.MultiSelect = false;
            this.listViewDelSalesClose.Name = "listViewDelSalesClose";
            this.listViewDelSalesClose.Scrollable = false;
            this.listViewDelSalesClose.Size = new System.Drawing.Size(427, 299);
            this.listViewDelSalesClose.TabIndex = 34;
            this.listViewDelSalesClose.UseCompatibleStateImageBehavior = false;
            this.listViewDelSalesClose.View = System.Windows.Forms.View.Details;
            this.listViewDelSalesClose.SelectedIndexChanged += new System.EventHandler(this.listViewDelSalesClose_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "주문번호";
            this.columnHeader1.Width = 112;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "배달시간";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 90;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "배달원";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 123;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "상태";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 85;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "주소";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 0;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "금액";
            this.columnHeader6.Width = 0;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "주문번호";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader7.Width = 0;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "결제수단";
            this.columnHeader8.Width = 0;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "결제액";
            this.columnHeader9.Width = 0;
            // 
            // rdbPayCard
            // 
            this.rdbPayCard.AutoSize = true;
            this.rdbPayCard.Checked = true;
            this.rdbPayCard.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.rdbPayCard.Location = new System.Drawing.Point(7, -22);
            this.rdbPayCard.Name = "rdbPayCard";
            this.rdbPayCard.Size = new System.Drawing.Size(55, 23);
            this.rdbPayCard.TabIndex = 0;
            this.rdbPayCard.TabStop = true;
            this.rdbPayCard.Text = "카드";
            this.rdbPayCard.UseVisualStyleBackColor = true;
            // 
            // rdbPayCash
            // 
            this.rdbPayCash.AutoSize = true;
            this.rdbPayCash.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.rdbPayCash.Location = new System.Drawing.Point(71, -22);
            this.rdbPayCash.Name = "rdbPayCash";
            this.rdbPayCash.Size = new System.Drawing.Size(55, 23);
            this.rdbPayCash.TabIndex = 1;
            this.rdbPayCash.Text = "현금";
            this.rdbPayCash.UseVisualStyleBackColor = true;
            // 
            // rdbUnpaid
            // 
            this.rdbUnpaid.AutoSize = true;
            this.rdbUnpaid.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.rdbUnpaid.Location = new System.Drawing.Point(135, -22);
            this.rdbUnpaid.Name = "rdbUnpaid";
            this.rdbUnpaid.Size = new System.Drawing.Size(55, 23);
            this.rdbUnpaid.TabIndex = 2;
            this.rdbUnpaid.Text = "미수";
            this.rdbUnpaid.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.rdbPayCard);
            this.groupBox6.Controls.Add(this.rdbPayCash);
            this.groupBox6.Controls.Add(this.rdbUnpaid);
            this.groupBox6.Location = new System.Drawing.Point(727, 646);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(205, 40);
            this.groupBox6.TabIndex = 78;
            this.groupBox6.TabStop = false;
            this.groupBox6.Visible = false;
            // 
            // pbDelWait
            // 
            this.pbDelWait.Location = new System.Drawing.Point(75, 11);
            this.pbDelWait.Name = "pbDelWait";
            this.pbDelWait.Size = new System.Drawing.Size(488, 50);
            this.pbDelWait.TabIndex = 86;
            this.pbDelWait.TabStop = false;
            // 
            // pbSalesClose
            // 
            this.pbSalesClose.Location = new System.Drawing.Point(74, 343);
            this.pbSalesClose.Name = "pbSalesClose";
            this.pbSalesClose.Size = new System.Drawing.Size(488, 50);
            this.pbSalesClose.TabIndex = 87;
            this.pbSalesClose.TabStop = false;
            // 
            // pnlDelWait
            // 
            this.pnlDelWait.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.pnlDelWait.Controls.Add(this.imgBtnDelWaitPgUp);
            this.pnlDelWait.Controls.Add(this.imgBtnDelWaitPgDn);
            this.pnlDelWait.Location = new System.Drawing.Point(487, 61);
            this.pnlDelWait.Name = "pnlDelWait";
            this.pnlDelWait.Size = new System.Drawing.Size(76, 276);
            this.pnlDelWait.TabIndex = 92;
            // 
            // imgBtnDelWaitPgUp
            // 
            this.imgBtnDelWaitPgUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelWaitPgUp.DownImage = null;
            this.imgBtnDelWaitPgUp.HoverImage = null;
            this.imgBtnDelWaitPgUp.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelWaitPgUp.Location = new System.Drawing.Point(3, 34);
            this.imgBtnDelWaitPgUp.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelWaitPgUp.Name = "imgBtnDelWaitPgUp";
            this.imgBtnDelWaitPgUp.NormalImage = null;
            this.imgBtnDelWaitPgUp.Size = new System.Drawing.Size(69, 81);
            this.imgBtnDelWaitPgUp.TabIndex = 89;
            this.imgBtnDelWaitPgUp.TabStop = false;
            this.imgBtnDelWaitPgUp.Click += new System.EventHandler(this.imgBtnDelWaitPgUp_Click);
            // 
            // imgBtnDelWaitPgDn
            // 
            this.imgBtnDelWaitPgDn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelWaitPgDn.DownImage = null;
            this.imgBtnDelWaitPgDn.HoverImage = null;
            this.imgBtnDelWaitPgDn.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelWaitPgDn.Location = new System.Drawing.Point(3, 132);
            this.imgBtnDelWaitPgDn.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelWaitPgDn.Name = "imgBtnDelWaitPgDn";
            this.imgBtnDelWaitPgDn.NormalImage = null;
            this.imgBtnDelWaitPgDn.Size = new System.Drawing.Size(69, 81);
            this.imgBtnDelWaitPgDn.TabIndex = 88;
            this.imgBtnDelWaitPgDn.TabStop = false;
            this.imgBtnDelWaitPgDn.Click += new System.EventHandler(this.imgBtnDelWaitPgDn_Click);
            // 
            // pnlSalesClose
            // 
            this.pnlSalesClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.pnlSalesClose.Controls.Add(this.imgBtnSalesClosePgUp);
            this.pnlSalesClose.Controls.Add(this.imgBtnSalesClosePgDn);
            this.pnlSalesClose.Location = new System.Drawing.Point(486, 393);
            this.pnlSalesClose.Name = "pnlSalesClose";
            this.pnlSalesClose.Size = new System.Drawing.Size(76, 276);
            this.pnlSalesClose.TabIndex = 93;
            // 
            // imgBtnSalesClosePgUp
            // 
            this.imgBtnSalesClosePgUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnSalesClosePgUp.DownImage = null;
            this.imgBtnSalesClosePgUp.HoverImage = null;
            this.imgBtnSalesClosePgUp.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnSalesClosePgUp.Location = new System.Drawing.Point(3, 48);
            this.imgBtnSalesClosePgUp.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnSalesClosePgUp.Name = "imgBtnSalesClosePgUp";
            this.imgBtnSalesClosePgUp.NormalImage = null;
            this.imgBtnSalesClosePgUp.Size = new System.Drawing.Size(69, 81);
            this.imgBtnSalesClosePgUp.TabIndex = 89;
            this.imgBtnSalesClosePgUp.TabStop = false;
            this.imgBtnSalesClosePgUp.Click += new System.EventHandler(this.imgBtnSalesClosePgUp_Click);
            // 
            // imgBtnSalesClosePgDn
            // 
            this.imgBtnSalesClosePgDn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnSalesClosePgDn.DownImage = null;
            this.imgBtnSalesClosePgDn.HoverImage = null;
            this.imgBtnSalesClosePgDn.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnSalesClosePgDn.Location = new System.Drawing.Point(3, 146);
            this.imgBtnSalesClosePgDn.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnSalesClosePgDn.Name = "imgBtnSalesClosePgDn";
            this.imgBtnSalesClosePgDn.NormalImage = null;
            this.imgBtnSalesClosePgDn.Size = new System.Drawing.Size(69, 81);
            this.imgBtnSalesClosePgDn.TabIndex = 88;
            this.imgBtnSalesClosePgDn.TabStop = false;
            this.imgBtnSalesClosePgDn.Click += new System.EventHandler(this.imgBtnSalesClosePgDn_Click);
            // 
            // pnlDelWaitDetail
            // 
            this.pnlDelWaitDetail.Controls.Add(this.panel4);
            this.pnlDelWaitDetail.Controls.Add(this.panel3);
            this.pnlDelWaitDetail.Controls.Add(this.pbCard);
            this.pnlDelWaitDetail.Controls.Add(this.btnStart);
            this.pnlDelWaitDetail.Controls.Add(this.btnOrderlist);
            this.pnlDelWaitDetail.Controls.Add(this.btnViewMap);
            this.pnlDelWaitDetail.Controls.Add(this.lblWaitAddr2);
            this.pnlDelWaitDetail.Controls.Add(this.lblWaitOrder);
            this.pnlDelWaitDetail.Controls.Add(this.lblWaitPay);
            this.pnlDelWaitDetail.Controls.Add(this.lblWaitAddr1);
            this.pnlDelWaitDetail.Controls.Add(this.lbt1);
            this.pnlDelWaitDetail.Controls.Add(this.lblWaitOrderNo);
            this.pnlDelWaitDetail.Controls.Add(this.lbt2);
            this.pnlDelWaitDetail.Controls.Add(this.btnDelStart);
            this.pnlDelWaitDetail.Controls.Add(this.lbt3);
            this.pnlDelWaitDetail.Controls.Add(this.btnOrderDetail);
            this.pnlDelWaitDetail.Controls.Add(this.lbt4);
            this.pnlDelWaitDetail.Location = new System.Drawing.Point(564, 11);
            this.pnlDelWaitDetail.Name = "pnlDelWaitDetail";
            this.pnlDelWaitDetail.Size = new System.Drawing.Size(443, 326);
            this.pnlDelWaitDetail.TabIndex = 99;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(195)))), ((int)(((byte)(196)))));
            this.panel4.Location = new System.Drawing.Point(0, 49);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(462, 1);
            this.panel4.TabIndex = 104;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(195)))), ((int)(((byte)(196)))));
            this.panel3.Location = new System.Drawing.Point(0, 220);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(462, 1);
            this.panel3.TabIndex = 103;
            // 
            // pbCard
            // 
            this.pbCard.Location = new System.Drawing.Point(228, 135);
            this.pbCard.Name = "pbCard";
            this.pbCard.Size = new System.Drawing.Size(37, 25);
            this.pbCard.TabIndex = 99;
            this.pbCard.TabStop = false;
            // 
            // btnStart
            // 
            this.btnStart.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStart.DownImage = null;
            this.btnStart.HoverImage = null;
            this.btnStart.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnStart.Location = new System.Drawing.Point(316, 243);
            this.btnStart.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnStart.Name = "btnStart";
            this.btnStart.NormalImage = null;
            this.btnStart.Size = new System.Drawing.Size(101, 60);
            this.btnStart.TabIndex = 98;
            this.btnStart.TabStop = false;
            this.btnStart.Click += new System.EventHandler(this.btnDelStart_Click);
            // 
            // btnOrderlist
            // 
            this.btnOrderlist.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOrderlist.DownImage = null;
            this.btnOrderlist.HoverImage = null;
            this.btnOrderlist.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOrderlist.Location = new System.Drawing.Point(156, 246);
            this.btnOrderlist.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOrderlist.Name = "btnOrderlist";
            this.btnOrderlist.NormalImage = null;
            this.btnOrderlist.Size = new System.Drawing.Size(91, 55);
            this.btnOrderlist.TabIndex = 97;
            this.btnOrderlist.TabStop = false;
            this.btnOrderlist.Click += new System.EventHandler(this.btnOrderDetail_Click);
            // 
            // btnViewMap
            // 
            this.btnViewMap.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnViewMap.DownImage = null;
            this.btnViewMap.HoverImage = null;
            this.btnViewMap.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnViewMap.Location = new System.Drawing.Point(61, 246);
            this.btnViewMap.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnViewMap.Name = "btnViewMap";
            this.btnViewMap.NormalImage = null;
            this.btnViewMap.Size = new System.Drawing.Size(91, 55);
            this.btnViewMap.TabIndex = 96;
            this.btnViewMap.TabStop = false;
            this.btnViewMap.Click += new System.EventHandler(this.btnViewMap_Click);
            // 
            // lblWaitAddr2
            // 
            this.lblWaitAddr2.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblWaitAddr2.Location = new System.Drawing.Point(85, 110);
            this.lblWaitAddr2.Name = "lblWaitAddr2";
            this.lblWaitAddr2.Size = new System.Drawing.Size(353, 22);
            this.lblWaitAddr2.TabIndex = 95;
            this.lblWaitAddr2.Text = ".";
            // 
            // lblWaitOrder
            // 
            this.lblWaitOrder.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblWaitOrder.Location = new System.Drawing.Point(85, 174);
            this.lblWaitOrder.Name = "lblWaitOrder";
            this.lblWaitOrder.Size = new System.Drawing.Size(321, 22);
            this.lblWaitOrder.TabIndex = 94;
            this.lblWaitOrder.Text = ".";
            // 
            // lblWaitPay
            // 
            this.lblWaitPay.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblWaitPay.Location = new System.Drawing.Point(85, 139);
            this.lblWaitPay.Name = "lblWaitPay";
            this.lblWaitPay.Size = new System.Drawing.Size(321, 22);
            this.lblWaitPay.TabIndex = 93;
            this.lblWaitPay.Text = ".";
            // 
            // lblWaitAddr1
            // 
            this.lblWaitAddr1.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblWaitAddr1.Location = new System.Drawing.Point(84, 81);
            this.lblWaitAddr1.Name = "lblWaitAddr1";
            this.lblWaitAddr1.Size = new System.Drawing.Size(354, 22);
            this.lblWaitAddr1.TabIndex = 92;
            this.lblWaitAddr1.Text = ".";
            // 
            // lbt1
            // 
            this.lbt1.AutoSize = true;
            this.lbt1.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbt1.Location = new System.Drawing.Point(24, 19);
            this.lbt1.Name = "lbt1";
            this.lbt1.Size = new System.Drawing.Size(58, 15);
            this.lbt1.TabIndex = 85;
            this.lbt1.Text = "주문번호 ";
            // 
            // lblWaitOrderNo
            // 
            this.lblWaitOrderNo.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblWaitOrderNo.Location = new System.Drawing.Point(100, 17);
            this.lblWaitOrderNo.Name = "lblWaitOrderNo";
            this.lblWaitOrderNo.Size = new System.Drawing.Size(321, 22);
            this.lblWaitOrderNo.TabIndex = 91;
            this.lblWaitOrderNo.Text = ".";
            // 
            // lbt2
            // 
            this.lbt2.AutoSize = true;
            this.lbt2.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbt2.Location = new System.Drawing.Point(15, 81);
            this.lbt2.Name = "lbt2";
            this.lbt2.Size = new System.Drawing.Size(31, 15);
            this.lbt2.TabIndex = 86;
            this.lbt2.Text = "주소";
            // 
            // btnDelStart
            // 
            this.btnDelStart.Location = new System.Drawing.Point(354, 247);
            this.btnDelStart.Name = "btnDelStart";
            this.btnDelStart.Size = new System.Drawing.Size(49, 48);
            this.btnDelStart.TabIndex = 90;
            this.btnDelStart.Text = "선택";
            this.btnDelStart.UseVisualStyleBackColor = true;
            // 
            // lbt3
            // 
            this.lbt3.AutoSize = true;
            this.lbt3.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbt3.Location = new System.Drawing.Point(15, 139);
            this.lbt3.Name = "lbt3";
            this.lbt3.Size = new System.Drawing.Size(67, 15);
            this.lbt3.TabIndex = 87;
            this.lbt3.Text = "금액 / 결제";
            // 
            // btnOrderDetail
            // 
            this.btnOrderDetail.Location = new System.Drawing.Point(164, 253);
            this.btnOrderDetail.Name = "btnOrderDetail";
            this.btnOrderDetail.Size = new System.Drawing.Size(58, 48);
            this.btnOrderDetail.TabIndex = 89;
            this.btnOrderDetail.Text = "주문내역";
            this.btnOrderDetail.UseVisualStyleBackColor = true;
            this.btnOrderDetail.Visible = false;
            // 
            // lbt4
            // 
            this.lbt4.AutoSize = true;
            this.lbt4.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbt4.Location = new System.Drawing.Point(15, 174);
            this.lbt4.Name = "lbt4";
            this.lbt4.Size = new System.Drawing.Size(46, 15);
            this.lbt4.TabIndex = 88;
            this.lbt4.Text = "주문자 ";
            // 
            // pnlSalesCloseDetail
            // 
            this.pnlSalesCloseDetail.Controls.Add(this.btnDeliveryCancel);
            this.pnlSalesCloseDetail.Controls.Add(this.panel1);
            this.pnlSalesCloseDetail.Controls.Add(this.lblDelSalesClose);
            this.pnlSalesCloseDetail.Controls.Add(this.panel2);
            this.pnlSalesCloseDetail.Controls.Add(this.imgradioBtnPrepaid);
            this.pnlSalesCloseDetail.Controls.Add(this.imgradioBtnUnpaid);
            this.pnlSalesCloseDetail.Controls.Add(this.imgradioBtnCash);
            this.pnlSalesCloseDetail.Controls.Add(this.imgradioBtnCard);
            this.pnlSalesCloseDetail.Controls.Add(this.btnDeliveryEnd);
            this.pnlSalesCloseDetail.Controls.Add(this.lbPaidWon);
            this.pnlSalesCloseDetail.Controls.Add(this.tbPaid);
            this.pnlSalesCloseDetail.Controls.Add(this.lbPaid);
            this.pnlSalesCloseDetail.Controls.Add(this.lblDelName);
            this.pnlSalesCloseDetail.Controls.Add(this.lblDelAmount);
            this.pnlSalesCloseDetail.Controls.Add(this.lblDelOrderNo);
            this.pnlSalesCloseDetail.Controls.Add(this.lblDelAddr);
            this.pnlSalesCloseDetail.Controls.Add(this.lbt9);
            this.pnlSalesCloseDetail.Controls.Add(this.lbt5);
            this.pnlSalesCloseDetail.Controls.Add(this.lbt8);
            this.pnlSalesCloseDetail.Controls.Add(this.lbt6);
            this.pnlSalesCloseDetail.Controls.Add(this.lbt7);
            this.pnlSalesCloseDetail.Location = new System.Drawing.Point(563, 344);
            this.pnlSalesCloseDetail.Name = "pnlSalesCloseDetail";
            this.pnlSalesCloseDetail.Size = new System.Drawing.Size(444, 325);
            this.pnlSalesCloseDetail.TabIndex = 100;
            // 
            // btnDeliveryCancel
            // 
            this.btnDeliveryCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDeliveryCancel.DownImage = null;
            this.btnDeliveryCancel.HoverImage = null;
            this.btnDeliveryCancel.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeliveryCancel.Location = new System.Drawing.Point(100, 256);
            this.btnDeliveryCancel.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeliveryCancel.Name = "btnDeliveryCancel";
            this.btnDeliveryCancel.NormalImage = null;
            this.btnDeliveryCancel.Size = new System.Drawing.Size(151, 60);
            this.btnDeliveryCancel.TabIndex = 115;
            this.btnDeliveryCancel.TabStop = false;
            this.btnDeliveryCancel.Click += new System.EventHandler(this.btnDeliveryCancel_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(195)))), ((int)(((byte)(196)))));
            this.panel1.Location = new System.Drawing.Point(0, 248);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(462, 1);
            this.panel1.TabIndex = 102;
            // 
            // lblDelSalesClose
            // 
            this.lblDelSalesClose.AutoSize = true;
            this.lblDelSalesClose.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblDelSalesClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(108)))), ((int)(((byte)(142)))));
            this.lblDelSalesClose.Location = new System.Drawing.Point(201, 16);
            this.lblDelSalesClose.Name = "lblDelSalesClose";
            this.lblDelSalesClose.Size = new System.Drawing.Size(235, 22);
            this.lblDelSalesClose.TabIndex = 114;
            this.lblDelSalesClose.Text = "배달완료(xx건), 배달중(x건)";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(174)))), ((int)(((byte)(183)))));
            this.panel2.Location = new System.Drawing.Point(1, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(462, 1);
            this.panel2.TabIndex = 101;
            // 
            // imgradioBtnPrepaid
            // 
            this.imgradioBtnPrepaid.CheckedImage = null;
            this.imgradioBtnPrepaid.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgradioBtnPrepaid.DownImage = null;
            this.imgradioBtnPrepaid.HoverImage = null;
            this.imgradioBtnPrepaid.Location = new System.Drawing.Point(223, 183);
            this.imgradioBtnPrepaid.Name = "imgradioBtnPrepaid";
            this.imgradioBtnPrepaid.NormalImage = null;
            this.imgradioBtnPrepaid.Size = new System.Drawing.Size(104, 59);
            this.imgradioBtnPrepaid.TabIndex = 113;
            this.imgradioBtnPrepaid.TabStop = false;
            this.imgradioBtnPrepaid.Click += new System.EventHandler(this.imgradioBtnPrepaid_Click);
            // 
            // imgradioBtnUnpaid
            // 
            this.imgradioBtnUnpaid.CheckedImage = null;
            this.imgradioBtnUnpaid.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgradioBtnUnpaid.DownImage = null;
            this.imgradioBtnUnpaid.HoverImage = null;
            this.imgradioBtnUnpaid.Location = new System.Drawing.Point(328, 183);
            this.imgradioBtnUnpaid.Name = "imgradioBtnUnpaid";
            this.imgradioBtnUnpaid.NormalImage = null;
            this.imgradioBtnUnpaid.Size = new System.Drawing.Size(104, 59);
            this.imgradioBtnUnpaid.TabIndex = 113;
            this.imgradioBtnUnpaid.TabStop = false;
            this.imgradioBtnUnpaid.Click += new System.EventHandler(this.imgradioBtnUnpaid_Click);
            // 
            // imgradioBtnCash
            // 
            this.imgradioBtnCash.CheckedImage = null;
            this.imgradioBtnCash.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgradioBtnCash.DownImage = null;
            this.imgradioBtnCash.HoverImage = null;
            this.imgradioBtnCash.Location = new System.Drawing.Point(118, 183);
            this.imgradioBtnCash.Name = "imgradioBtnCash";
            this.imgradioBtnCash.NormalImage = null;
            this.imgradioBtnCash.Size = new System.Drawing.Size(104, 59);
            this.imgradioBtnCash.TabIndex = 111;
            this.imgradioBtnCash.TabStop = false;
            this.imgradioBtnCash.Click += new System.EventHandler(this.imgradioBtnCash_Click);
            // 
            // imgradioBtnCard
            // 
            this.imgradioBtnCard.CheckedImage = null;
            this.imgradioBtnCard.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgradioBtnCard.DownImage = null;
            this.imgradioBtnCard.HoverImage = null;
            this.imgradioBtnCard.Location = new System.Drawing.Point(13, 183);
            this.imgradioBtnCard.Name = "imgradioBtnCard";
            this.imgradioBtnCard.NormalImage = null;
            this.imgradioBtnCard.Size = new System.Drawing.Size(104, 59);
            this.imgradioBtnCard.TabIndex = 112;
            this.imgradioBtnCard.TabStop = false;
            this.imgradioBtnCard.Click += new System.EventHandler(this.imgradioBtnCard_Click);
            // 
            // btnDeliveryEnd
            // 
            this.btnDeliveryEnd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDeliveryEnd.DownImage = null;
            this.btnDeliveryEnd.HoverImage = null;
            this.btnDeliveryEnd.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeliveryEnd.Location = new System.Drawing.Point(260, 256);
            this.btnDeliveryEnd.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeliveryEnd.Name = "btnDeliveryEnd";
            this.btnDeliveryEnd.NormalImage = null;
            this.btnDeliveryEnd.Size = new System.Drawing.Size(151, 60);
            this.btnDeliveryEnd.TabIndex = 110;
            this.btnDeliveryEnd.TabStop = false;
            this.btnDeliveryEnd.Click += new System.EventHandler(this.btnDelFin_Click);
            // 
            // lbPaidWon
            // 
            this.lbPaidWon.AutoSize = true;
            this.lbPaidWon.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPaidWon.Location = new System.Drawing.Point(406, 156);
            this.lbPaidWon.Name = "lbPaidWon";
            this.lbPaidWon.Size = new System.Drawing.Size(19, 15);
            this.lbPaidWon.TabIndex = 109;
            this.lbPaidWon.Text = "원";
            this.lbPaidWon.Visible = false;
            // 
            // tbPaid
            // 
            this.tbPaid.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tbPaid.Location = new System.Drawing.Point(300, 153);
            this.tbPaid.Name = "tbPaid";
            this.tbPaid.ReadOnly = true;
            this.tbPaid.Size = new System.Drawing.Size(104, 22);
            this.tbPaid.TabIndex = 107;
            this.tbPaid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPaid.Visible = false;
            // 
            // lbPaid
            // 
            this.lbPaid.AutoSize = true;
            this.lbPaid.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPaid.Location = new System.Drawing.Point(256, 156);
            this.lbPaid.Name = "lbPaid";
            this.lbPaid.Size = new System.Drawing.Size(43, 15);
            this.lbPaid.TabIndex = 108;
            this.lbPaid.Text = "결제액";
            this.lbPaid.Visible = false;
            // 
            // lblDelName
            // 
            this.lblDelName.AutoSize = true;
            this.lblDelName.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblDelName.Location = new System.Drawing.Point(90, 60);
            this.lblDelName.Name = "lblDelName";
            this.lblDelName.Size = new System.Drawing.Size(11, 15);
            this.lblDelName.TabIndex = 106;
            this.lblDelName.Text = ".";
            // 
            // lblDelAmount
            // 
            this.lblDelAmount.AutoSize = true;
            this.lblDelAmount.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblDelAmount.Location = new System.Drawing.Point(90, 156);
            this.lblDelAmount.Name = "lblDelAmount";
            this.lblDelAmount.Size = new System.Drawing.Size(11, 15);
            this.lblDelAmount.TabIndex = 105;
            this.lblDelAmount.Text = ".";
            // 
            // lblDelOrderNo
            // 
            this.lblDelOrderNo.AutoSize = true;
            this.lblDelOrderNo.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblDelOrderNo.Location = new System.Drawing.Point(90, 87);
            this.lblDelOrderNo.Name = "lblDelOrderNo";
            this.lblDelOrderNo.Size = new System.Drawing.Size(11, 15);
            this.lblDelOrderNo.TabIndex = 103;
            this.lblDelOrderNo.Text = ".";
            // 
            // lblDelAddr
            // 
            this.lblDelAddr.AutoSize = true;
            this.lblDelAddr.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblDelAddr.Location = new System.Drawing.Point(90, 116);
            this.lblDelAddr.Name = "lblDelAddr";
            this.lblDelAddr.Size = new System.Drawing.Size(11, 15);
            this.lblDelAddr.TabIndex = 104;
            this.lblDelAddr.Text = ".";
            // 
            // lbt9
            // 
            this.lbt9.AutoSize = true;
            this.lbt9.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbt9.Location = new System.Drawing.Point(14, 256);
            this.lbt9.Name = "lbt9";
            this.lbt9.Size = new System.Drawing.Size(31, 15);
            this.lbt9.TabIndex = 102;
            this.lbt9.Text = "결제";
            this.lbt9.Visible = false;
            // 
            // lbt5
            // 
            this.lbt5.AutoSize = true;
            this.lbt5.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbt5.Location = new System.Drawing.Point(14, 60);
            this.lbt5.Name = "lbt5";
            this.lbt5.Size = new System.Drawing.Size(31, 15);
            this.lbt5.TabIndex = 101;
            this.lbt5.Text = "성명";
            // 
            // lbt8
            // 
            this.lbt8.AutoSize = true;
            this.lbt8.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbt8.Location = new System.Drawing.Point(14, 156);
            this.lbt8.Name = "lbt8";
            this.lbt8.Size = new System.Drawing.Size(31, 15);
            this.lbt8.TabIndex = 100;
            this.lbt8.Text = "금액";
            // 
            // lbt6
            // 
            this.lbt6.AutoSize = true;
            this.lbt6.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbt6.Location = new System.Drawing.Point(14, 87);
            this.lbt6.Name = "lbt6";
            this.lbt6.Size = new System.Drawing.Size(58, 15);
            this.lbt6.TabIndex = 98;
            this.lbt6.Text = "주문번호 ";
            // 
            // lbt7
            // 
            this.lbt7.AutoSize = true;
            this.lbt7.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbt7.Location = new System.Drawing.Point(14, 116);
            this.lbt7.Name = "lbt7";
            this.lbt7.Size = new System.Drawing.Size(31, 15);
            this.lbt7.TabIndex = 99;
            this.lbt7.Text = "주소";
            // 
            // lblWaitTitle
            // 
            this.lblWaitTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(122)))), ((int)(((byte)(150)))));
            this.lblWaitTitle.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblWaitTitle.ForeColor = System.Drawing.Color.White;
            this.lblWaitTitle.Location = new System.Drawing.Point(1, 11);
            this.lblWaitTitle.Name = "lblWaitTitle";
            this.lblWaitTitle.Size = new System.Drawing.Size(73, 326);
            this.lblWaitTitle.TabIndex = 85;
            this.lblWaitTitle.Text = "\r\n대기\r\n";
            this.lblWaitTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(141)))), ((int)(((byte)(40)))));
            this.label2.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 343);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 326);
            this.label2.TabIndex = 85;
            this.label2.Text = "정산";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelHeaderbar
            // 
            this.panelHeaderbar.Location = new System.Drawing.Point(1, 6);
            this.panelHeaderbar.Name = "panelHeaderbar";
            this.panelHeaderbar.Size = new System.Drawing.Size(1024, 5);
            this.panelHeaderbar.TabIndex = 114;
            // 
            // panelHeaderbar2
            // 
            this.panelHeaderbar2.Location = new System.Drawing.Point(0, 341);
            this.panelHeaderbar2.Name = "panelHeaderbar2";
            this.panelHeaderbar2.Size = new System.Drawing.Size(1024, 5);
            this.panelHeaderbar2.TabIndex = 116;
            // 
            // lblWaitCnt
            // 
            this.lblWaitCnt.AutoSize = true;
            this.lblWaitCnt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(122)))), ((int)(((byte)(150)))));
            this.lblWaitCnt.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblWaitCnt.ForeColor = System.Drawing.Color.White;
            this.lblWaitCnt.Location = new System.Drawing.Point(11, 232);
            this.lblWaitCnt.Name = "lblWaitCnt";
            this.lblWaitCnt.Size = new System.Drawing.Size(55, 19);
            this.lblWaitCnt.TabIndex = 117;
            this.lblWaitCnt.Text = "(99건)";
            this.lblWaitCnt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormDeliveryProc
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1008, 673);
            this.Controls.Add(this.lblWaitCnt);
            this.Controls.Add(this.panelHeaderbar2);
            this.Controls.Add(this.panelHeaderbar);
            this.Controls.Add(this.pnlSalesCloseDetail);
            this.Controls.Add(this.pnlSalesClose);
            this.Controls.Add(this.pnlDelWait);
            this.Controls.Add(this.pbSalesClose);
            this.Controls.Add(this.pbDelWait);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblWaitTitle);
            this.Controls.Add(this.btnDelFin);
            this.Controls.Add(this.listViewDelSalesClose);
            this.Controls.Add(this.listViewDelWait);
            this.Controls.Add(this.pnlDelWaitDetail);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDeliveryProc";
            this.Text = "p";
            this.Load += new System.EventHandler(this.FormDeliveryProc_Load);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDelWait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSalesClose)).EndInit();
            this.pnlDelWait.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelWaitPgUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelWaitPgDn)).EndInit();
            this.pnlSalesClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnSalesClosePgUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnSalesClosePgDn)).EndInit();
            this.pnlDelWaitDetail.ResumeLayout(false);
            this.pnlDelWaitDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOrderlist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnViewMap)).EndInit();
            this.pnlSalesCloseDetail.ResumeLayout(false);
            this.pnlSalesCloseDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeliveryCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgradioBtnPrepaid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgradioBtnUnpaid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgradioBtnCash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgradioBtnCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeliveryEnd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Container disposed in Dispose; nothing is added to it in the shown code.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Waiting list; its SubItems indexes follow the Columns order, not each column's
        /// DisplayIndex.
        /// </summary>
        private System.Windows.Forms.ListView listViewDelWait;
        private System.Windows.Forms.ColumnHeader chOrderNo;
        private System.Windows.Forms.ColumnHeader chOrderPerson;
        private System.Windows.Forms.ColumnHeader chOrderTime;
        private System.Windows.Forms.ColumnHeader chAddr;
        private System.Windows.Forms.ColumnHeader chDeliveryDate;
        private System.Windows.Forms.ColumnHeader chAmount;
        private System.Windows.Forms.ColumnHeader chPaymentMethod;
        private System.Windows.Forms.Button btnDelFin;
        /// <summary>
        /// Settlement list; column 3 holds the status text that blocks changes to completed orders.
        /// </summary>
        private System.Windows.Forms.ListView listViewDelSalesClose;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader chOrgOrderNo;
        private System.Windows.Forms.ColumnHeader chRoadAddr;
        private System.Windows.Forms.ColumnHeader chNo;
        /// <summary>
        /// These standard radio buttons sit in groupBox6, which is hidden; payment choice goes
        /// through the imgradio buttons instead.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbPayCard;
        private System.Windows.Forms.RadioButton rdbPayCash;
        private System.Windows.Forms.RadioButton rdbUnpaid;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.PictureBox pbDelWait;
        private System.Windows.Forms.PictureBox pbSalesClose;
        private GUIControl.ImageButton imgBtnDelWaitPgDn;
        private GUIControl.ImageButton imgBtnDelWaitPgUp;
        private System.Windows.Forms.Panel pnlDelWait;
        private System.Windows.Forms.Panel pnlSalesClose;
        private GUIControl.ImageButton imgBtnSalesClosePgUp;
        private GUIControl.ImageButton imgBtnSalesClosePgDn;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.Panel pnlDelWaitDetail;
        private GUIControl.ImageButton btnStart;
        private GUIControl.ImageButton btnOrderlist;
        private GUIControl.ImageButton btnViewMap;
        private System.Windows.Forms.Label lblWaitAddr2;
        private System.Windows.Forms.Label lblWaitOrder;
        private System.Windows.Forms.Label lblWaitPay;
        private System.Windows.Forms.Label lblWaitAddr1;
        private System.Windows.Forms.Label lbt1;
        private System.Windows.Forms.Label lblWaitOrderNo;
        private System.Windows.Forms.Label lbt2;
        private System.Windows.Forms.Button btnDelStart;
        private System.Windows.Forms.Label lbt3;
        private System.Windows.Forms.Button btnOrderDetail;
        private System.Windows.Forms.Label lbt4;
        private System.Windows.Forms.Panel pnlSalesCloseDetail;
        private GUI_Windows.UIControl.ImageRadioButton imgradioBtnUnpaid;
        private GUI_Windows.UIControl.ImageRadioButton imgradioBtnCash;
        private GUI_Windows.UIControl.ImageRadioButton imgradioBtnCard;
        private GUIControl.ImageButton btnDeliveryEnd;
        private System.Windows.Forms.Label lbPaidWon;
        /// <summary>
        /// Read-only, so the paid amount reaches it only through the input dialog or the row's
        /// stored value.
        /// </summary>
        private System.Windows.Forms.TextBox tbPaid;
        private System.Windows.Forms.Label lbPaid;
        private System.Windows.Forms.Label lblDelName;
        private System.Windows.Forms.Label lblDelAmount;
        private System.Windows.Forms.Label lblDelOrderNo;
        private System.Windows.Forms.Label lblDelAddr;
        private System.Windows.Forms.Label lbt9;
        private System.Windows.Forms.Label lbt5;
        private System.Windows.Forms.Label lbt8;
        private System.Windows.Forms.Label lbt6;
        private System.Windows.Forms.Label lbt7;
        private System.Windows.Forms.PictureBox pbCard;
        private System.Windows.Forms.Label lblWaitTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelHeaderbar;
        /// <summary>
        /// Shows the completed and in-delivery totals built at the end of FillDeliveryEndList.
        /// </summary>
        private System.Windows.Forms.Label lblDelSalesClose;
        private System.Windows.Forms.Panel panelHeaderbar2;
        /// <summary>
        /// Shows the total waiting count set by FillOrderList.
        /// </summary>
        private System.Windows.Forms.Label lblWaitCnt;
        private System.Windows.Forms.Panel panel1;
        private GUIControl.ImageButton btnDeliveryCancel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private GUI_Windows.UIControl.ImageRadioButton imgradioBtnPrepaid;
    }
}
