/*
 * Shows the dish-recovery screen. The left panel picks a search mode (date, delivery area or
 * courier) and a recovery-state tab, and the right list shows matching orders ten per page with
 * check boxes. Every search writes into the one shared SearchedOption in mSearchOpn, sets
 * mRecoveryPlatePI to null and calls FillRecoveryPlateList. That method gets its rows from
 * LoadRecoveryPlateData, which turns mSearchOpn into a Hashtable of query keys for DaoBaseCRM.
 * Checked orders are kept in m_chkListRecoveryPlate across page changes and reloads, and the
 * start, finish, not-recovered and print buttons act on that list. The three status buttons then
 * clear it and reload the list. The Load handler sets images and layout first, then fills the area
 * and courier buttons, and loads the order list last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Drawing.Imaging;

using QUADARIO.CydeNia.App.V2.Model;
using QUADARIO.CydeNia.App.GUIControl;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.ui;
using QUADARIO.CydeNia.App.Model;
using GUI_Windows;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.Printer;

namespace QUADARIO.CydeNia.App
{
    public partial class FormRecoveryPlate : System.Windows.Forms.Form, MELTETIX.ModooPos.App.ui.IMainFormChildFrm
    {
        /// <summary>
        /// Rows per list page. It is both the PageInfo page size and the LIMITCNT sent with the
        /// page query, so the page math and the fetched row count agree.
        /// </summary>
        private const int PAGE_PER_CNT = 10;

        /// <summary>
        /// Host panel for this form. imgBtnHome_Click passes it to the main form's ShowHidePanel to
        /// hide it.
        /// </summary>
        private Panel mParentPanel;
        private FormMain mMainFrm;
        /// <summary>
        /// Data access object used for every count, list, lookup and status update on this screen.
        /// </summary>
        private DaoBaseCRM mDao;
        /// <summary>
        /// Search and sort state shared by all search paths. LoadRecoveryPlateData reads only this
        /// object when it builds the query keys.
        /// </summary>
        SearchedOption mSearchOpn;
        /// <summary>
        /// Orders on the current list page. It is replaced on every FillRecoveryPlateList call and
        /// stays null if the DAO returns null.
        /// </summary>
        private List<Order> m_listRecoveryPlate;
        /// <summary>
        /// Orders the user has checked on any page; null means none are checked. The ItemChecked
        /// handler creates it, and InitCheckedLstRecoveryPlate sets it back to null.
        /// </summary>
        private List<Order> m_chkListRecoveryPlate;

        /// <summary>
        /// Courier buttons per page. It matches the designer's imgBtnDelMan1 to imgBtnDelMan8 and
        /// is the upper bound of ClearDeliveryManBtnText.
        /// </summary>
        private int m_nDeliveryManPagePerCount = 8;
        /// <summary>
        /// Active couriers loaded at form load. The buttons show slices of it, and
        /// imgBtnDelMan_Click looks the clicked name up in it.
        /// </summary>
        private List<DeliveryMan> mLstDeliveryMan;

        /// <summary>
        /// Selects which address fields of a DeliveryArea are copied into the search boxes and
        /// which area list is loaded. setAddressType stores only "D" or "R".
        /// </summary>
        private string mAddressType = "D"; // D:지번 주소 , R:도로명 주소
        /// <summary>
        /// Delivery areas for the current mAddressType. It is reloaded whenever the address type
        /// changes.
        /// </summary>
        private List<DeliveryArea> mLstDeliveryPlace;
        /// <summary>
        /// Area buttons per page, matching imgBtnDelArea1 to imgBtnDelArea6 in the designer.
        /// </summary>
        private int m_nDeliveryPlacePagePerCount = 6;

        //Page
        private PageInfo mRecoveryPlatePI = null;
        /// <summary>
        /// Paging state of the courier buttons. It is created once and only has its count updated
        /// on later reloads.
        /// </summary>
        private PageInfo mDeliveryManPI = null;
        /// <summary>
        /// Paging state of the area buttons. InitDeliveryPlaceButtons recreates it on every call,
        /// so it does not carry the page of the previous address type.
        /// </summary>
        private PageInfo mDeliveryPlacePI = null;

        /// <summary>
        /// Courier last chosen from the buttons. It survives a change of search type, so choosing
        /// the courier type again reruns that courier's search. Null makes that search just empty
        /// the list.
        /// </summary>
        private DeliveryMan mSelectedDM;

        /// <summary>
        /// Lets onClickHome re-invoke itself on the UI thread through Control.Invoke.
        /// </summary>
        private delegate void onClickHomeDelegate();

        /// <summary>
        /// Sets the starting search state. mClean true makes LoadRecoveryPlateData skip the
        /// courier, address and date keys. Filter index 1 is the one the not-started tab uses. The
        /// sort is ADDRESS ascending, which matches the "주소 ▲" header text set in InitUIControls.
        /// </summary>
        public FormRecoveryPlate()
        {
            InitializeComponent();

            mDao = new DaoBaseCRM();
            mSearchOpn = new SearchedOption();
            mSearchOpn.mClean = true;
            mSearchOpn.mFilterIdx = 1;
            mSearchOpn.mOrder_Col = "ADDRESS";
            mSearchOpn.mOrder_Way = 0;

            // Double-buffered user painting cuts flicker when the many image controls redraw.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Stores the panel that hosts this form; the home action hides it.
        /// </summary>
        public void SetParentPanel(Panel P)
        {
            this.mParentPanel = P;
        }

        public void SetMainFrame(FormMain frmMain)
        {
            this.mMainFrm = frmMain;
        }

        /// <summary>
        /// The order matters. Controls get their images and layout first, then any checked orders
        /// are dropped, then the left-panel buttons are filled, and last the order list loads and
        /// writes labelPage.
        /// </summary>
        private void FormRecoveryPlate_Load(object sender, EventArgs e)
        {
            InitUIControls();

            InitCheckedLstRecoveryPlate();

            InitSearchFilterData();

            InitRecoveryData();
        }

        /// <summary>
        /// Fills both left-panel button grids from the database. Each grid keeps its own list and
        /// PageInfo.
        /// </summary>
        private void InitSearchFilterData()
        {
            //배달구역버튼 초기화
            InitDeliveryPlaceButtons();
            //배달인 버튼 초기화
            InitDeliveryManButtons();
        }

        /// <summary>
        /// Drops the checked orders by setting the list to null; the next checked row creates a new
        /// list. It does not touch the row check boxes or labelChecked, so callers reload the list
        /// afterwards.
        /// </summary>
        private void InitCheckedLstRecoveryPlate()
        {
            if (m_chkListRecoveryPlate != null)
            {
                m_chkListRecoveryPlate.Clear();
                m_chkListRecoveryPlate = null;
            }
        }

        /// <summary>
        /// First query: not-started orders for one business day with no courier or address filter.
        /// The cut-off is noon. At 09:30 on the 15th, mdtSearch is the 14th; at 13:00 on the 15th
        /// it is the 15th. This is the same rule the "당일" day button uses.
        /// </summary>
        private void InitRecoveryData()
        {
            // Shows the print button and hides not-recovered, the layout of the not-started tab.
            SetShowTogglePrintNotStart(true);

            mSearchOpn.mClean = false;
            mSearchOpn.mFilterIdx = 1;

            // The chained assignment empties all three text filters so only the date limits the
            // first query.
            mSearchOpn.mDManID = mSearchOpn.mAddress1 = mSearchOpn.mAddress2 = string.Empty;
            if (DateTime.Now.Hour < 12)
                mSearchOpn.mdtSearch = DateTime.Now.AddDays(-1).Date;
            else
                mSearchOpn.mdtSearch = DateTime.Now.Date;

            // Dropping the page info makes LoadRecoveryPlateData build a new one from the new
            // count instead of keeping an old page number.
            mRecoveryPlatePI = null;
            // The wait cursor covers the synchronous count and page queries. The same pattern
            // wraps every FillRecoveryPlateList call in this form.
            Cursor.Current = Cursors.WaitCursor;
            FillRecoveryPlateList();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sets colours, button images and starting visibility. Every image path is joined to
        /// Program.mAppPath and loaded with Image.FromFile, which throws when a file is missing, so
        /// one missing image ends the form load there.
        /// </summary>
        private void InitUIControls()
        {
            this.BackColor = Color.FromArgb(74, 108, 142);
            panelHeaderbar.BackColor = Color.FromArgb(236, 179, 27);
            panelListHeader.BackColor = panelListFooter.BackColor = Color.FromArgb(146, 154, 157);
            panelSearcher.BackColor = Color.FromArgb(74, 108, 142);
            panelSearchType.BackColor = Color.FromArgb(91, 155, 213);

            // The three search panels are stacked at one spot, and UpdateSearchTypePannel makes
            // only the one for the checked search type visible.
            panelSearchArea.Location = panelSearchDelivMan.Location = panelSearchDay.Location;

            // Left panel controls
            imageRadioBtnNotstarted.mChecked = true;
            // The argument order is normal, pressed, hover, checked. Here pressed and hover share
            // the "_f" image and the checked look uses "_s".
            SetImageRadioButton(ref imageRadioBtnNotstarted, "./images/rbtn_retrieve_bowl_n.png", "./images/rbtn_retrieve_bowl_f.png", "./images/rbtn_retrieve_bowl_f.png", "./images/rbtn_retrieve_bowl_s.png");
            SetImageRadioButton(ref imageRadioBtnStarted, "./images/rbtn_retrieve_bowl_in_progress_n.png", "./images/rbtn_retrieve_bowl_in_progress_f.png", "./images/rbtn_retrieve_bowl_in_progress_f.png", "./images/rbtn_retrieve_bowl_in_progress_s.png");
            SetImageRadioButton(ref imageRadioBtnFinished, "./images/rbtn_retrieve_bowl_completed_n.png", "./images/rbtn_retrieve_bowl_completed_f.png", "./images/rbtn_retrieve_bowl_completed_f.png", "./images/rbtn_retrieve_bowl_completed_s.png");

            // The two divider panels get the same yellow as the header bar.
            panel_line1.BackColor = panel_line2.BackColor = Color.FromArgb(236, 179, 27);

            imgBtnStart.Text = "출발";
            imgBtnFinish.Text = "완료";
            imgBtnPrint.Text = "인쇄";
            imgBtnNotRecovered.Text = "미회수";

            // A transparent background with white text lets the nine-patch images show behind the
            // caption.
            imgBtnStart.BackColor = imgBtnFinish.BackColor = imgBtnPrint.BackColor = imgBtnNotRecovered.BackColor = Color.Transparent;
            imgBtnStart.ForeColor = imgBtnFinish.ForeColor = imgBtnPrint.ForeColor = imgBtnNotRecovered.ForeColor = Color.FromArgb(255, 255, 255);

            imgBtnStart.setImage(CommonResources.nine_button_lb_n, CommonResources.nine_button_lb_n, CommonResources.nine_button_lb_f);
            imgBtnFinish.setImage(CommonResources.nine_button_lb_n, CommonResources.nine_button_lb_n, CommonResources.nine_button_lb_f);
            imgBtnPrint.setImage(CommonResources.nine_button_lb_n, CommonResources.nine_button_lb_n, CommonResources.nine_button_lb_f);
            imgBtnNotRecovered.setImage(CommonResources.nine_button_lb_n, CommonResources.nine_button_lb_n, CommonResources.nine_button_lb_f);

            SetImageButton(ref imgBtnAddressBunji, "./images/bu_ad02_n.png", "./images/bu_ad02_s.png", "./images/bu_ad02_f.png");
            SetImageButton(ref imgBtnAddressRoad, "./images/bu_ad01_n.png", "./images/bu_ad01_s.png", "./images/bu_ad01_f.png");
            SetImageButton(ref imgBtnSearchByAddr, "./images/bu_recoveryplate_search_n.png", "./images/bu_recoveryplate_search_s.png", "./images/bu_recoveryplate_search_f.png");
            // The line image behind the area button grid; it sits last in the panel's control
            // order.
            System.Drawing.Image image = Image.FromFile(Program.mAppPath + @"./images/bgimgline215_3.png");
            pictureBoxBgSearchArea.Image = image;
            SetImageButton(ref imgBtnDelArea1, "./images/selectbar104_n.png", "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelArea2, "./images/selectbar104_n.png", "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelArea3, "./images/selectbar104_n.png", "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelArea4, "./images/selectbar104_n.png", "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelArea5, "./images/selectbar104_n.png", "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelArea6, "./images/selectbar104_n.png", "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDeliveryAreaPgUp, "./images/list02_up_f.png", "./images/list02_up_n.png", "./images/list02_up_s.png");
            SetImageButton(ref imgBtnDeliveryAreaPgDn, "./images/list02_down_f.png", "./images/list02_down_n.png", "./images/list02_down_s.png");

            // The taller line image behind the eight-button courier grid.
            Image image1 = Image.FromFile(Program.mAppPath + @"./images/bgimgline215_4.png");
            pictureBoxBgSearchDMan.Image = image1;

            // Uses the shared helper so the unselected courier look is set in one place.
            InitimgBtnDeliveryMan();
            SetImageButton(ref imgBtnDeliveryManPgUp, "./images/list02_up_f.png", "./images/list02_up_n.png", "./images/list02_up_s.png");
            SetImageButton(ref imgBtnDeliveryManPgDn, "./images/list02_down_f.png", "./images/list02_down_n.png", "./images/list02_down_s.png");


            // A 1×47 image list as SmallImageList makes each Details-view row 47 pixels tall
            // without showing a visible icon.
            ImageList imgList = new ImageList();
            imgList.ImageSize = new Size(1, 47);
            listViewRecoveryPlate.SmallImageList = imgList;

            SetImageButton(ref imgBtnListPgUp, "./images/list_up_n.png", "./images/list_up_s.png", "./images/list_up_f.png");
            SetImageButton(ref imgBtnListPgDn, "./images/list_down_n.png", "./images/list_down_s.png", "./images/list_down_f.png");

            // Matches the default sort from the constructor, ADDRESS ascending.
            labelAddress.Text = "주소 ▲";

            // At load the designer has the date type checked, so only the day panel is shown.
            UpdateSearchTypePannel();
        }

        /// <summary>
        /// Puts all eight courier buttons back to the unselected images. imgBtnDelMan_Click calls
        /// it before it highlights the clicked button, so at most one button looks selected.
        /// </summary>
        private void InitimgBtnDeliveryMan()
        {
            SetImageButton(ref imgBtnDelMan1, "./images/selectbar104_n.png", "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelMan2, "./images/selectbar104_n.png", "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelMan3, "./images/selectbar104_n.png", "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelMan4, "./images/selectbar104_n.png", "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelMan5, "./images/selectbar104_n.png", "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelMan6, "./images/selectbar104_n.png", "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelMan7, "./images/selectbar104_n.png", "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelMan8, "./images/selectbar104_n.png", "./images/selectbar104_s.png", "./images/selectbar104_f.png");
        }

        /// <summary>
        /// The normal image is always loaded. The pressed, hover and checked images are loaded only
        /// when a non-empty path is given.
        /// </summary>
        private void SetImageRadioButton(ref GUI_Windows.UIControl.ImageRadioButton btn, string sImagNormal, string sImagPress = "", string sImagHover = "", string sImagChecked = "")
        {
            btn.NormalImage = System.Drawing.Image.FromFile(Program.mAppPath + sImagNormal);
            if (!string.IsNullOrEmpty(sImagPress)) btn.DownImage = System.Drawing.Image.FromFile(Program.mAppPath + sImagPress);
            if (!string.IsNullOrEmpty(sImagHover)) btn.HoverImage = System.Drawing.Image.FromFile(Program.mAppPath + sImagHover);
            if (!string.IsNullOrEmpty(sImagChecked)) btn.CheckedImage = System.Drawing.Image.FromFile(Program.mAppPath + sImagChecked);
        }

        /// <summary>
        /// Same rule as SetImageRadioButton for plain image buttons, without a checked image.
        /// </summary>
        private void SetImageButton(ref ImageButton btn, string sImagNormal, string sImagPress = "", string sImagHover = "")
        {

            btn.NormalImage = System.Drawing.Image.FromFile(Program.mAppPath + sImagNormal);
            if (!string.IsNullOrEmpty(sImagPress)) btn.DownImage = System.Drawing.Image.FromFile(Program.mAppPath + sImagPress);
            if (!string.IsNullOrEmpty(sImagHover)) btn.HoverImage = System.Drawing.Image.FromFile(Program.mAppPath + sImagHover);
        }

        /// <summary>
        /// Asks the main form to hide the host panel, then disposes and closes this form. In the
        /// shown code it is reached through onClickHome, which passes null sender and args; neither
        /// is read.
        /// </summary>
        private void imgBtnHome_Click(object sender, EventArgs e)
        {
            ShowHidePanel showHidePanel = new ShowHidePanel(GlobalValue.FormMain.ShowHidePanel);
            showHidePanel(this.mParentPanel, false);
            base.Dispose();
            this.Close();
        }

        /// <summary>
        /// 이전에 검색조건으로 입력했던 값을 초기화 한다.
        /// </summary>
        private void ClearSearchVar()
        {
            // Uses SearchedOption.clear, which resets the filters but keeps the sort column and
            // direction.
            mSearchOpn.clear();
        }

        /// <summary>
        /// Reloads one page. A negative nStartIdx lets LoadRecoveryPlateData derive the offset from
        /// the current page. Rows are cleared before the query, so a null result leaves an empty
        /// list while labelPage already shows the new count.
        /// </summary>
        private void FillRecoveryPlateList(int nStartIdx = -1)
        {
            listViewRecoveryPlate.Items.Clear();
            m_listRecoveryPlate = LoadRecoveryPlateData(nStartIdx);
            if (m_listRecoveryPlate == null) return;

            // BeginUpdate and EndUpdate stop the ListView from redrawing after each added row.
            listViewRecoveryPlate.BeginUpdate();
            foreach (Order oItem in m_listRecoveryPlate)
            {
                // The item's own text stays empty because the first column holds only the check
                // box. The sub items fill the next five columns in designer order: date, order
                // number, address, recovery man, status.
                ListViewItem lstItem = new ListViewItem();
                // For example, an order placed at 14:05 on 3 March shows as "03.03 14:05".
                lstItem.SubItems.Add(oItem.ORDER_DATE.ToString(@"MM.dd HH:mm"));
                // Skips the first four characters of ORDER_NO: "A1B2345" shows "2345". A value
                // shorter than four characters makes Substring throw.
                lstItem.SubItems.Add(oItem.ORDER_NO.Substring(4));
                lstItem.SubItems.Add(oItem.ADDRESS);
                lstItem.SubItems.Add(oItem.RECOVERY_MAN_NAME);
                lstItem.SubItems.Add(GetRecoveryStatusStr(oItem));
                // The Order itself rides on the row, so ItemChecked and the status actions work on
                // data fields rather than on cell text.
                lstItem.Tag = oItem;

                // Restores the check marks of orders checked earlier, also on other pages, when
                // their rows come back.
                if (m_chkListRecoveryPlate != null)
                {
                    var lExist = m_chkListRecoveryPlate.Find((T) => T.ORDER_NO == oItem.ORDER_NO);
                    // Setting Checked here fires ItemChecked, which skips orders already in the
                    // checked list.
                    if (lExist != null) lstItem.Checked = true;
                }
                listViewRecoveryPlate.Items.Add(lstItem);
            }

            // EndUpdate must pair with BeginUpdate above or the list stays frozen.
            listViewRecoveryPlate.EndUpdate();
        }

        /// <summary>
        /// Maps the RECOVERY_STATUS code to the status cell text. Null or empty comes back
        /// unchanged, and so does any code not listed. "N" gives "(배송전)" when ORDER_STATUS is "S"
        /// and an empty cell otherwise. "R" gives "미회수", plus "(배송전)" when ORDER_STATUS is "S". "P"
        /// gives "회수중" and "D" gives "완료".
        /// </summary>
        public string GetRecoveryStatusStr(Order oItem)
        {
            string sStatus = oItem.RECOVERY_STATUS;
            if (string.IsNullOrEmpty(sStatus)) return sStatus;

            switch (sStatus)
            {
                case "N":
                    if (oItem.ORDER_STATUS == "S")
                        sStatus = "(배송전)" + "";
                    else
                        sStatus = "";
                    break;
                case "R":
                    sStatus = "미회수" + ((oItem.ORDER_STATUS == "S") ? "(배송전)" : "") + "";
                    break;
                case "P":
                    sStatus = "회수중";
                    break;
                case "D":
                    sStatus = "완료";
                    break;
            }
            return sStatus;
        }

        /// <summary>
        /// 그릇 회수 주문서 데이터 가져옴
        /// </summary>
        /// <returns></returns>
        private List<Order> LoadRecoveryPlateData(int nStartIdx = -1)
        {
            // Builds one Hashtable for both the count query and the page query, so both use the
            // same filters. The paging keys are added only after the count, so the count covers
            // every matching row.
            IList<Order> lstOrderPlate = null;

            Hashtable hash = new Hashtable();

            //최우선 정렬(Filter)
            string orderFilter = "FILTER" + mSearchOpn.mFilterIdx;
            // The state filter is sent as a key named after the index, with the same string as its
            // value. For example, mFilterIdx 2 adds "FILTER2" = "FILTER2".
            hash.Add(orderFilter, orderFilter);

            //정렬
            hash.Add("ORDERCOLUMN", string.IsNullOrEmpty(mSearchOpn.mOrder_Col) ? "ADDRESS" : mSearchOpn.mOrder_Col);
            // mOrder_Way 0 sends "ASC" and any other value sends "DESC". An empty sort column
            // falls back to ADDRESS.
            hash.Add("SORTMETHOD", (mSearchOpn.mOrder_Way == 0 ? "ASC" : "DESC"));

            // With mClean true, as on the started and finished tabs, only the filter and sort keys
            // are sent. The courier, address and date values stay in mSearchOpn but are ignored.
            if (!mSearchOpn.mClean)
            {
                if (!string.IsNullOrEmpty(mSearchOpn.mDManID))//배달원
                    hash.Add("DELIVERY_MAN", mSearchOpn.mDManID);
                // Address parts are trimmed and wrapped in % on both sides, so "Main St " becomes
                // "%Main St%". An empty part adds no key at all.
                if (!string.IsNullOrEmpty(mSearchOpn.mAddress1))
                    hash.Add("ADDRESS_1", "%" + mSearchOpn.mAddress1.Trim() + "%");
                if (!string.IsNullOrEmpty(mSearchOpn.mAddress2))
                    hash.Add("ADDRESS_2", "%" + mSearchOpn.mAddress2.Trim() + "%");

                // Dates in the year 2000 or earlier send no date key. The "전체" button and the
                // courier and address searches rely on this with 1900-01-01, and clear()'s default
                // DateTime of year 1 falls out the same way.
                if (mSearchOpn.mdtSearch.Year > 2000)
                {
                    // Builds midnight of the chosen day, so any time part in mdtSearch is dropped
                    // before it reaches the query.
                    hash.Add("ORDER_DATE", new DateTime(mSearchOpn.mdtSearch.Year, mSearchOpn.mdtSearch.Month, mSearchOpn.mdtSearch.Day, 0, 0, 0));
                }
            }
            // Total count for the current filters. It drives the page count and the total shown in
            // labelPage.
            int nItemCnt = mDao.SelectRecoveryPlateListCnt(hash);

            // A null page info, as after a new search or sort, is rebuilt from the count.
            // Otherwise only the count is refreshed and the current page is kept.
            if (mRecoveryPlatePI == null)
            {
                mRecoveryPlatePI = new PageInfo(nItemCnt, PAGE_PER_CNT);
            }
            else
            {
                mRecoveryPlatePI.mItemCnt = nItemCnt;
            }

            // With 10 items per page and current page 3, the offset is (3 - 1) * 10 = 20. The page
            // buttons pass the same value explicitly.
            if (nStartIdx < 0) nStartIdx = (mRecoveryPlatePI.mCurPage - 1) * mRecoveryPlatePI.mItemPerPage;
            hash.Add("STARTIDX", nStartIdx);
            // Same constant as the PageInfo page size, so one page never holds more rows than the
            // page math expects.
            hash.Add("LIMITCNT", PAGE_PER_CNT);

            // Written before the page query, so the label updates even when that query returns
            // null. Current page 2, 5 pages and 43 rows give "2 / 5   (총 43건)".
            labelPage.Text = string.Format("{0} / {1}   (총 {2}건)", mRecoveryPlatePI.mCurPage, mRecoveryPlatePI.GetTotalPages(), mRecoveryPlatePI.mItemCnt);

            lstOrderPlate = mDao.SelectRecoveryPlateList(hash);

            // A null list from the DAO becomes null here, which FillRecoveryPlateList treats as
            // nothing to show.
            if (lstOrderPlate == null) return null;

            // ToList copies the DAO result into a List<Order>, whatever IList type the DAO
            // returns.
            return lstOrderPlate.ToList();
        }

        /// <summary>
        /// Keeps m_chkListRecoveryPlate in step with the row check boxes, matching orders by
        /// ORDER_NO. It also runs when code sets Checked, as in FillRecoveryPlateList and
        /// labelCheckAll_Click, so those paths update the list too.
        /// </summary>
        private void listViewRecoveryPlate_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            ListViewItem lstItem = e.Item;
            if (lstItem != null)
            {
                // Rows without an Order in Tag are ignored and do not change the count label.
                Order orderItem = (Order)lstItem.Tag;
                if (orderItem == null) return;

                if (lstItem.Checked)
                {
                    if (m_chkListRecoveryPlate == null) m_chkListRecoveryPlate = new List<Order>();
                    // The order is added only if no entry with the same ORDER_NO is in the list.
                    // Unchecking removes one entry found by ORDER_NO.
                    if (!m_chkListRecoveryPlate.Exists((T) => T.ORDER_NO == orderItem.ORDER_NO))
                        m_chkListRecoveryPlate.Add(orderItem);
                }
                else
                {
                    if (m_chkListRecoveryPlate != null)
                    {
                        var lExist = m_chkListRecoveryPlate.Find((T) => T.ORDER_NO == orderItem.ORDER_NO);
                        if (lExist != null)
                            m_chkListRecoveryPlate.Remove(lExist);
                    }
                }

                // The count covers the whole checked list, including orders checked on other
                // pages. For example, 3 checked on page 1 plus 2 on page 2 shows "선택 : 5".
                labelChecked.Text = string.Format("선택 : {0}", m_chkListRecoveryPlate == null ? 0 : m_chkListRecoveryPlate.Count);
            }
        }
        /// <summary>
        /// 수거 요청 내용을 출력하기 위한 정보를 가져온다.
        /// </summary>
        /// <param name="OrderItem"></param>
        public void FillOrderDetail(ref Order OrderItem)
        {
            // Loads the order's goods into OrderGoodsList for printing. A null or empty result
            // leaves the existing list as it was, and a null order is skipped.
            if (OrderItem == null) return;

            var lstGoods = mDao.V2SelectOrderGoods(OrderItem);
            if (lstGoods != null && lstGoods.Count > 0)
            {
                OrderItem.OrderGoodsList = lstGoods;
            }
        }

        /// <summary>
        /// 맨처음 줄일때 자동으로 개행이 추가 되는 현상 막기 위해 쓰임
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="sText"></param>
        private void AddNewLineTextBox(TextBox tb, string sText)
        {
            // Prepends a newline to the text, so "abc" is stored as Environment.NewLine followed
            // by "abc".
            tb.Text = System.Environment.NewLine + sText;
        }

        /// <summary>
        /// Moves PageInfo back one page and computes the offset the same way LoadRecoveryPlateData
        /// would. The first-page limit is left to PagePrev. mRecoveryPlatePI is set by the
        /// load-time query before this button can be used.
        /// </summary>
        private void imgBtnListPgUp_Click(object sender, EventArgs e)
        {
            mRecoveryPlatePI.PagePrev();

            int startIdx = (mRecoveryPlatePI.mCurPage - 1) * mRecoveryPlatePI.mItemPerPage;
            Cursor.Current = Cursors.WaitCursor;
            FillRecoveryPlateList(startIdx);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Forward counterpart of the previous-page button. The last-page limit is left to
        /// PageNext.
        /// </summary>
        private void imgBtnListPgDn_Click(object sender, EventArgs e)
        {
            mRecoveryPlatePI.PageNext();

            int startIdx = (mRecoveryPlatePI.mCurPage - 1) * mRecoveryPlatePI.mItemPerPage;
            Cursor.Current = Cursors.WaitCursor;
            FillRecoveryPlateList(startIdx);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Applies one status to every checked order, in list order. Each order is updated on its
        /// own, so a refused or failed order does not stop the rest. With nothing checked it only
        /// shows a message.
        /// </summary>
        private void SetRecoveryStatus(string sStatus, string sRecovManID = "")
        {
            if (m_chkListRecoveryPlate == null || m_chkListRecoveryPlate.Count < 1)
            {
                QUADARIO.CydeNia.App.MsgBox.Inform("적어도 하나 이상은 체크하셔야 사용 가능합니다.");
                return;
            }
            else
            {
                for (int idx = 0; idx < m_chkListRecoveryPlate.Count; idx++)
                {
                    Order oItem = m_chkListRecoveryPlate[idx];
                    SetRecoveryStatus(oItem, sStatus, sRecovManID);
                }
            }
        }

        /// <summary>
        /// Writes one order's status and courier through the "RecoveryPlate.UpdateRecoveryStatus"
        /// statement and returns the DAO result. Finishing ("D") is refused with a message unless
        /// the order as loaded is in "P" and has a RECOVERY_MAN. Every other status also writes
        /// RECOVERY_MAN, so "R" with the default argument stores an empty courier.
        /// </summary>
        private bool SetRecoveryStatus(Order oItem, string sStatus, string sRecovManID = "")
        {
            bool bRet = false;
            if (oItem != null)
            {
                Hashtable hash = new Hashtable();
                hash.Add("ORDER_NO", oItem.ORDER_NO);
                hash.Add("RECOVERY_STATUS", sStatus);
                // ToUpper lets "d" count as finishing too.
                if (sStatus.ToUpper() == "D")
                {
                    if (oItem.RECOVERY_STATUS != "P" || string.IsNullOrEmpty(oItem.RECOVERY_MAN))
                    {
                        QUADARIO.CydeNia.App.MsgBox.Inform(oItem.ORDER_NO + "는 그릇회수가 시작되지 않아 완료시킬 수 없습니다.\n그릇 회수 시작 먼저 해 주세요");
                        return bRet;
                    }
                }
                else
                {
                    hash.Add("RECOVERY_MAN", sRecovManID);
                }

                bRet = mDao.UpdateData("RecoveryPlate.UpdateRecoveryStatus", hash);
            }
            return bRet;
        }

        /// <summary>
        /// Only allowed on the not-started tab (filter 1). It first asks whether to print: Cancel
        /// stops, No goes on without printing. Next a courier is picked in FormRecoveryPlateMan,
        /// the checked orders are set to "P" with that courier's ID, the sheet is printed if
        /// chosen, and the list is reloaded. Leaving the courier dialog without OK changes nothing.
        /// </summary>
        private void btnStartRecovery_Click(object sender, EventArgs e)
        {
            //출발은 회수시작 버튼만 있어서 현상태는 미회수 상태에서만 가능하다.
            if (mSearchOpn.mFilterIdx != 1)
            {
                MsgBox.Inform("출발은 미회수 상태에서만 가능합니다.");
                return;
            }

            // Checked here too, so the print question and courier dialog never open with an empty
            // selection.
            if (m_chkListRecoveryPlate == null || m_chkListRecoveryPlate.Count < 1)
            {
                QUADARIO.CydeNia.App.MsgBox.Inform("적어도 하나 이상은 체크하셔야 사용 가능합니다.");
                return;
            }

            bool bPrint = false;
            DialogResult dr = MsgBox.AskYesNoCancel("선택한 그릇 회수 주소를 인쇄할까요?");
            if (dr == DialogResult.Yes)
            {
                bPrint = true;
            }
            else if (dr == DialogResult.Cancel)
            {
                return;
            }

            FormRecoveryPlateMan fPlateMan = new FormRecoveryPlateMan();
            if (fPlateMan.ShowDialog(this) == DialogResult.OK)
            {
                // The checked list still holds the orders as they were loaded. The printed courier
                // name therefore comes from the dialog argument, not from those objects.
                SetRecoveryStatus("P", fPlateMan.sDeliveryManID);
                if (bPrint)
                {
                    PrintRecovrySheet(fPlateMan.sDeliveryManName);
                }
                // Checks are cleared only after printing, because PrintRecovrySheet reads the
                // checked list.
                InitCheckedLstRecoveryPlate();

                Cursor.Current = Cursors.WaitCursor;
                FillRecoveryPlateList();
                Cursor.Current = Cursors.Default;
            }
            else
            {
                MsgBox.Inform("수거 사원을 지정하지 않으면 회수 시작을 할 수 없습니다.");
            }
        }

        /// <summary>
        /// Refused on the finished tab (filter 3). On the other tabs each checked order still goes
        /// through the "P"-with-courier test in SetRecoveryStatus, so orders that have not started
        /// get one message each. The checks are then cleared and the list reloaded even when every
        /// order was refused.
        /// </summary>
        private void btnFinishRecovery_Click(object sender, EventArgs e)
        {
            if (mSearchOpn.mFilterIdx == 3)
            {
                MsgBox.Inform("이미 완료된 상태입니다.");
                return;
            }

            SetRecoveryStatus("D");
            InitCheckedLstRecoveryPlate();

            Cursor.Current = Cursors.WaitCursor;
            FillRecoveryPlateList();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// After confirmation, sets "R" with an empty courier on every checked order, whatever its
        /// state. SetShowTogglePrintNotStart(false) shows this button on the started and finished
        /// tabs.
        /// </summary>
        private void btnNotRecovered_Click(object sender, EventArgs e)
        {
            if (QUADARIO.CydeNia.App.MsgBox.AskYesNo("그릇 회수 상태를 미회수로 돌려 놓을까요?" +
                "\n" + "현재 상태와 상관없이 진행됩니다.") != DialogResult.Yes)
            {
                return;
            }

            SetRecoveryStatus("R");
            InitCheckedLstRecoveryPlate();

            Cursor.Current = Cursors.WaitCursor;
            FillRecoveryPlateList();
            Cursor.Current = Cursors.Default;
        }

        private void btnSelectWorker_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Prints the checked orders without changing their status. The courier name falls back to
        /// the first checked order.
        /// </summary>
        private void btnPrintRecovrySheet_Click(object sender, EventArgs e)
        {
            PrintRecovrySheet();
        }

        /// <summary>
        /// 그릇 회수 주문서 출력
        /// </summary>
        /// <param name="sRECOVERY_MAN_NAME"></param>
        private void PrintRecovrySheet(string sRECOVERY_MAN_NAME = "")
        {
            // Loads goods for each checked order, then tries printer indexes 0 to 9 in order,
            // skipping those set to PRINTER_NONE. The first one that connects prints the sheet and
            // the method returns. Each one that fails to connect shows an error with its 1-based
            // number, so index 2 shows "[3]번".
            List<Order> lstPrintList = new List<Order>();
            if (m_chkListRecoveryPlate == null || m_chkListRecoveryPlate.Count < 1)
            {
                QUADARIO.CydeNia.App.MsgBox.Inform("그릇을 수거할 주문을 선택하세요.");
                return;
            }
            else
            {
                for (int idx = 0; idx < m_chkListRecoveryPlate.Count; idx++)
                {
                    Order oItem = m_chkListRecoveryPlate[idx];
                    // FillOrderDetail changes the same Order objects held in
                    // m_chkListRecoveryPlate, so their goods lists stay attached afterwards.
                    FillOrderDetail(ref oItem);
                    lstPrintList.Add(oItem);
                }
            }

            if (lstPrintList != null && lstPrintList.Count > 0)
            {
                // An empty name, as from the print button, falls back to the first order's
                // RECOVERY_MAN_NAME.
                if (string.IsNullOrEmpty(sRECOVERY_MAN_NAME)) sRECOVERY_MAN_NAME = lstPrintList[0].RECOVERY_MAN_NAME;
                bool bConnnected = false;
                for (int nPrinterIdx = 0; nPrinterIdx < 10; nPrinterIdx++)
                {
                    if (Settings.getPrinterDataByIndex((EPRINTER_INDEX)nPrinterIdx).PRINTER_SELECT_NAME == CPrinterStatic.PRINTER_NONE) continue;

                    if (Program.gPrintMgrList[nPrinterIdx] != null)
                    {
                        // The manager slot for this index is shut down and dropped before a new
                        // one is made, so each print opens a new connection.
                        Program.gPrintMgrList[nPrinterIdx].DeInitPrinter();
                        Program.gPrintMgrList[nPrinterIdx] = null;
                    }
                    Program.gPrintMgrList[nPrinterIdx] = new PrinterMgr((EPRINTER_INDEX)nPrinterIdx);
                    bool bRet = Program.gPrintMgrList[nPrinterIdx].ConnectPrinter(Settings.getPrinterDataByIndex((EPRINTER_INDEX)nPrinterIdx).PRINTER_SELECT_NAME);
                    if (bRet)
                    {
                        Program.gPrintMgrList[nPrinterIdx].PrintRecoveryPlate(sRECOVERY_MAN_NAME, lstPrintList);
                        // The printer is released right after printing and its slot set to null,
                        // so no connection stays open between prints.
                        Program.gPrintMgrList[nPrinterIdx].DeInitPrinter();
                        Program.gPrintMgrList[nPrinterIdx] = null;
                        return;
                    }
                    else
                    {
                        MELTETIX.ModooPos.App.common.MessageBox.Error(string.Format("[{0}]번 프린터 연결 에러 : 프린터 연결 및 설정을 확인 해 주세요.", nPrinterIdx + 1));
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the current page. If no row is checked it checks every row; if any row is
        /// checked it unchecks every row. For example, 10 rows with 1 checked: one click clears
        /// that row and the next checks all 10. Each change goes through ItemChecked, so orders
        /// checked on other pages stay in the list.
        /// </summary>
        private void labelCheckAll_Click(object sender, EventArgs e)
        {
            if (listViewRecoveryPlate.Items == null || listViewRecoveryPlate.Items.Count < 1) return;
            if (listViewRecoveryPlate.CheckedItems != null && listViewRecoveryPlate.CheckedItems.Count < 1)
            {
                for (int idx = 0; idx < listViewRecoveryPlate.Items.Count; idx++)
                {
                    listViewRecoveryPlate.Items[idx].Checked = true;
                }
            }
            else
            {
                for (int idx = 0; idx < listViewRecoveryPlate.Items.Count; idx++)
                {
                    listViewRecoveryPlate.Items[idx].Checked = false;
                }
            }
        }

        /// <summary>
        /// Removes the sort arrows from all four sortable headers so only the clicked one shows an
        /// arrow.
        /// </summary>
        private void ColLabelReset()
        {
            labelAddress.Text = "주소";
            labelOrderDate.Text = "주문날짜";
            labelRecovMan.Text = "수거사원";
            labelRecvStat.Text = "상태";
        }

        /// <summary>
        /// Sorts by ORDER_DATE and flips the direction. The direction is shared by all columns, so
        /// the first click on a new column gives the opposite of the last sort: after address
        /// ascending, the first date click sorts descending.
        /// </summary>
        private void labelOrderDate_Click(object sender, EventArgs e)
        {
            ColLabelReset();
            mSearchOpn.mOrder_Col = "ORDER_DATE";
            if (mSearchOpn.mOrder_Way == 0)
            {
                mSearchOpn.mOrder_Way = 1;
                labelOrderDate.Text = "주문날짜▼";
            }
            else
            {
                mSearchOpn.mOrder_Way = 0;
                labelOrderDate.Text = "주문날짜▲";
            }

            // A new sort starts paging over, so the page number does not carry over to a
            // differently ordered list.
            mRecoveryPlatePI = null;
            Cursor.Current = Cursors.WaitCursor;
            FillRecoveryPlateList();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sorts by ADDRESS and flips the direction. At load mOrder_Way is 0, so the first click
        /// shows "주소 ▼".
        /// </summary>
        private void labelAddress_Click(object sender, EventArgs e)
        {
            ColLabelReset();
            mSearchOpn.mOrder_Col = "ADDRESS";
            if (mSearchOpn.mOrder_Way == 0)
            {
                mSearchOpn.mOrder_Way = 1;
                labelAddress.Text = "주소 ▼";
            }
            else
            {
                mSearchOpn.mOrder_Way = 0;
                labelAddress.Text = "주소 ▲";
            }

            mRecoveryPlatePI = null;
            Cursor.Current = Cursors.WaitCursor;
            FillRecoveryPlateList();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sorts by RECOVERY_MAN_NAME and flips the direction. This header gets no arrow;
        /// ColLabelReset only clears the others.
        /// </summary>
        private void labelRecovMan_Click(object sender, EventArgs e)
        {
            ColLabelReset();
            mSearchOpn.mOrder_Col = "RECOVERY_MAN_NAME";
            if (mSearchOpn.mOrder_Way == 0)
            {
                mSearchOpn.mOrder_Way = 1;
            }
            else
            {
                mSearchOpn.mOrder_Way = 0;
            }

            mRecoveryPlatePI = null;
            Cursor.Current = Cursors.WaitCursor;
            FillRecoveryPlateList();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sorts by the stored RECOVERY_STATUS code, so rows follow the code order rather than the
        /// displayed status text.
        /// </summary>
        private void labelRecvStat_Click(object sender, EventArgs e)
        {
            ColLabelReset();
            mSearchOpn.mOrder_Col = "RECOVERY_STATUS";
            if (mSearchOpn.mOrder_Way == 0)
            {

                mSearchOpn.mOrder_Way = 1;
                labelRecvStat.Text = "상태 ▼";
            }
            else
            {
                mSearchOpn.mOrder_Way = 0;
                labelRecvStat.Text = "상태 ▲";
            }

            mRecoveryPlatePI = null;
            Cursor.Current = Cursors.WaitCursor;
            FillRecoveryPlateList();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The print and not-recovered buttons take turns being shown: true shows print, false
        /// shows not-recovered.
        /// </summary>
        private void SetShowTogglePrintNotStart(bool bPrint = true)
        {
            this.imgBtnPrint.Visible = bPrint;
            this.imgBtnNotRecovered.Visible = !bPrint;
        }

        /// <summary>
        /// Returns to the not-started tab and reruns the query with filter 1, using the courier,
        /// address and date values already in mSearchOpn.
        /// </summary>
        private void imageRadioBtnNotstarted_Click(object sender, EventArgs e)
        {
            //Set 'Not started' defalut
            ShowNotStarted();

            //기본 조회
            ShowSearchedRecoveryPlateList();
        }

        /// <summary>
        /// mClean false brings back the left-panel filters from the last search, which the started
        /// and finished tabs ignored.
        /// </summary>
        private void ShowSearchedRecoveryPlateList()
        {
            mSearchOpn.mClean = false;
            mSearchOpn.mFilterIdx = 1;

            mRecoveryPlatePI = null;
            Cursor.Current = Cursors.WaitCursor;
            FillRecoveryPlateList();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Marks only the not-started tab, shows print and drops the checked orders, without
        /// querying. Every left-panel search calls it first, so a search always lands on the
        /// not-started tab.
        /// </summary>
        private void ShowNotStarted()
        {
            imageRadioBtnNotstarted.mChecked = true;
            imageRadioBtnStarted.mChecked = false;
            imageRadioBtnFinished.mChecked = false;
            InvalidateImageRdoBtns();

            SetShowTogglePrintNotStart(true);

            //다른상태에서 미처리로 돌아 올때 체크 했던 항목 초기화
            InitCheckedLstRecoveryPlate();
        }

        /// <summary>
        /// Started tab: mClean true sends only "FILTER2" and the sort, so the left-panel filters do
        /// not apply. They stay in mSearchOpn for when the not-started tab is chosen again.
        /// </summary>
        private void imageRadioBtnStarted_Click(object sender, EventArgs e)
        {
            imageRadioBtnNotstarted.mChecked = false;
            imageRadioBtnStarted.mChecked = true;
            imageRadioBtnFinished.mChecked = false;
            InvalidateImageRdoBtns();

            SetShowTogglePrintNotStart(false);

            //다른상태에서 미처리로 돌아 올때 체크 했던 항목 초기화
            InitCheckedLstRecoveryPlate();

            mSearchOpn.mClean = true;
            mSearchOpn.mFilterIdx = 2;

            mRecoveryPlatePI = null;
            Cursor.Current = Cursors.WaitCursor;
            FillRecoveryPlateList();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Finished tab: same as the started tab but with "FILTER3". The finish button refuses to
        /// act while this filter is set.
        /// </summary>
        private void imageRadioBtnFinished_Click(object sender, EventArgs e)
        {
            imageRadioBtnNotstarted.mChecked = false;
            imageRadioBtnStarted.mChecked = false;
            imageRadioBtnFinished.mChecked = true;
            InvalidateImageRdoBtns();

            SetShowTogglePrintNotStart(false);

            //다른상태에서 미처리로 돌아 올때 체크 했던 항목 초기화
            InitCheckedLstRecoveryPlate();

            mSearchOpn.mClean = true;
            mSearchOpn.mFilterIdx = 3;

            mRecoveryPlatePI = null;
            Cursor.Current = Cursors.WaitCursor;
            FillRecoveryPlateList();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Setting mChecked does not repaint the buttons here, so all three are invalidated to
        /// redraw their checked images.
        /// </summary>
        private void InvalidateImageRdoBtns()
        {
            imageRadioBtnFinished.Invalidate();
            imageRadioBtnStarted.Invalidate();
            imageRadioBtnNotstarted.Invalidate();
        }

        /// <summary>
        /// CheckedChanged fires both for the radio losing the check and for the one gaining it.
        /// Each call reads the current Checked states rather than the sender, so both calls rerun
        /// the search for the newly chosen type.
        /// </summary>
        private void RecoverySearchType_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSearchTypePannel();
            ShowNotStarted();

            if (colouredRadioDay.Checked)
            {
                // For the date type, the day button that is already checked is reused, so
                // switching back restores the earlier day range.
                foreach (Control controlDay in panelSearchDay.Controls)
                {
                    ColouredRadioButton rdoDay = controlDay as ColouredRadioButton;
                    if (rdoDay != null)
                    {
                        if (rdoDay.Checked)
                        {
                            SearchingByDays(rdoDay.Name);
                            return;
                        }
                    }
                }
            }
            else if (colouredRadioAddress.Checked)
            {
                // Address search from the type switch uses only the hidden address-1 box; the
                // typed detail text is dropped.
                SearchingByAddress(false);
                return;
            }
            else if (colouredRadioDelivMan.Checked)
            {
                // Reruns the last chosen courier. With none chosen the list is just cleared.
                SearchRecoveryPlateByDM(mSelectedDM);
                return;
            }
        }

        /// <summary>
        /// Only one search panel is visible at a time, because the three type radios in
        /// panelSearchType are exclusive.
        /// </summary>
        private void UpdateSearchTypePannel()
        {
            panelSearchDay.Visible = colouredRadioDay.Checked;
            panelSearchArea.Visible = colouredRadioAddress.Checked;
            panelSearchDelivMan.Visible = colouredRadioDelivMan.Checked;

            panelSearchDay.Invalidate();
            panelSearchArea.Invalidate();
            panelSearchDelivMan.Invalidate();
        }

        /// <summary>
        /// Only the newly checked day button searches; the one being unchecked also raises the
        /// event and is ignored.
        /// </summary>
        private void rdoDay_CheckedChanged(object sender, EventArgs e)
        {
            ColouredRadioButton rdoDay = (ColouredRadioButton)sender;
            if (rdoDay.Checked == true)
            {
                //다른상태에서 미처리로 돌아 올때 체크 했던 항목 초기화
                ShowNotStarted();
                SearchingByDays(rdoDay.Name);
                return;
            }
        }

        /// <summary>
        /// Sets the start date from the button name and clears the other filters. Before noon,
        /// buttons 0 to 2 move one day earlier: at 10:00 on the 20th they give the 19th, 18th and
        /// 17th, and at 15:00 the 20th, 19th and 18th. Button 5 uses 1900-01-01, which sends no
        /// date key. An unknown name keeps the previous date.
        /// </summary>
        private void SearchingByDays(string sBtnName)
        {
            mSearchOpn.mClean = false;
            mSearchOpn.mFilterIdx = 1;
            mSearchOpn.mDManID = mSearchOpn.mAddress1 = mSearchOpn.mAddress2 = string.Empty;
            switch (sBtnName)
            {
                case "colouredRadioDay0":
                    if (DateTime.Now.Hour < 12)
                        mSearchOpn.mdtSearch = DateTime.Now.AddDays(-1).Date;
                    else
                        mSearchOpn.mdtSearch = DateTime.Now.Date;
                    break;
                case "colouredRadioDay1":
                    if (DateTime.Now.Hour < 12)
                        mSearchOpn.mdtSearch = DateTime.Now.AddDays(-2).Date;
                    else
                        mSearchOpn.mdtSearch = DateTime.Now.AddDays(-1).Date;
                    break;
                case "colouredRadioDay2":
                    if (DateTime.Now.Hour < 12)
                        mSearchOpn.mdtSearch = DateTime.Now.AddDays(-3).Date;
                    else
                        mSearchOpn.mdtSearch = DateTime.Now.AddDays(-2).Date;
                    break;
                case "colouredRadioDay3":
                    // Seven days back from today, with no noon rule.
                    mSearchOpn.mdtSearch = DateTime.Now.AddDays(-7).Date;
                    break;
                case "colouredRadioDay4":
                    // AddMonths clamps to the month's last day, so on 31 March this gives the last
                    // day of February.
                    mSearchOpn.mdtSearch = DateTime.Now.AddMonths(-1).Date;
                    break;
                case "colouredRadioDay5":
                    mSearchOpn.mdtSearch = new DateTime(1900, 1, 1);
                    break;
            }

            mRecoveryPlatePI = null;
            Cursor.Current = Cursors.WaitCursor;
            FillRecoveryPlateList();
            Cursor.Current = Cursors.Default;
        }

        #region Search by Delivery Man
        #region Init & Show DM
        /// <summary>
        /// Loads couriers with STATUS "Y". If none come back, the old list is already cleared,
        /// mDeliveryManPI keeps its old count, and the buttons keep their old text.
        /// </summary>
        private void InitDeliveryManButtons()
        {
            if (mLstDeliveryMan != null) mLstDeliveryMan.Clear();

            Hashtable content = new Hashtable();
            content.Add("STATUS", "Y"); //사용여부
            IList<DeliveryMan> lstDeliveryman = mDao.getDeliveryManList(content);
            if (lstDeliveryman != null && lstDeliveryman.Count > 0)
            {
                mLstDeliveryMan = lstDeliveryman as List<DeliveryMan>;

                if (mDeliveryManPI == null)
                {
                    // Created only once, so later reloads update the count and keep the current
                    // page.
                    mDeliveryManPI = new PageInfo(mLstDeliveryMan.Count, m_nDeliveryManPagePerCount);
                }
                else
                {
                    mDeliveryManPI.mItemCnt = mLstDeliveryMan.Count;
                }
                ShowDeliveryManPerPage(mLstDeliveryMan);
            }
        }

        /// <summary>
        /// Shows one page of couriers on the fixed buttons. With 8 per page, page 2 and 11
        /// couriers, startIdx is 8 and endIdx is min(16, 11) = 11, so buttons 1 to 3 get names and
        /// 4 to 8 stay blank.
        /// </summary>
        private void ShowDeliveryManPerPage(List<DeliveryMan> lstDeliveryMan)
        {
            if (mDeliveryManPI == null) return;

            int startIdx = (mDeliveryManPI.mCurPage - 1) * mDeliveryManPI.mItemPerPage;
            int endIdx = (mDeliveryManPI.mCurPage * mDeliveryManPI.mItemPerPage) >= mDeliveryManPI.mItemCnt ? mDeliveryManPI.mItemCnt : (mDeliveryManPI.mCurPage * mDeliveryManPI.mItemPerPage);

            labelDeliM.Text = string.Format("{0} / {1}", mDeliveryManPI.mCurPage, mDeliveryManPI.GetTotalPages());

            ClearDeliveryManBtnText();
            int nBtnCnt = 0;
            for (int i = startIdx; i < endIdx; i++)
            {
                DeliveryMan DM = lstDeliveryMan[i];
                nBtnCnt++;
                string f = string.Format("imgBtnDelMan{0}", nBtnCnt);
                // Controls[string] finds a child by Name and returns null when none matches, so a
                // missing or renamed button is skipped.
                if (panelSearchDelivMan.Controls[f] != null)
                {
                    panelSearchDelivMan.Controls[f].ForeColor = Color.White;
                    // Trailing spaces are trimmed, and imgBtnDelMan_Click compares against this
                    // trimmed text.
                    panelSearchDelivMan.Controls[f].Text = DM.EMPLOYEE_NAME.TrimEnd();
                }
            }
        }

        /// <summary>
        /// Blanks the text of courier buttons 1 to m_nDeliveryManPagePerCount, so buttons past the
        /// last courier on a short page show nothing.
        /// </summary>
        private void ClearDeliveryManBtnText()
        {
            for (int z = 1; z <= m_nDeliveryManPagePerCount; z++)
            {
                string f = string.Format("imgBtnDelMan{0}", z);
                if (panelSearchDelivMan.Controls[f] != null)
                {
                    panelSearchDelivMan.Controls[f].Text = string.Empty;
                }
            }

        }

        #region Page up/down
        private void imgBtnDeliveryManPgUp_Click(object sender, EventArgs e)
        {
            // Does nothing before couriers have been loaded or while the page info reports page 0.
            if (mDeliveryManPI == null || mDeliveryManPI.mCurPage == 0) return;

            mDeliveryManPI.PagePrev();
            ShowDeliveryManPerPage(mLstDeliveryMan);
        }

        private void imgBtnDeliveryManPgDn_Click(object sender, EventArgs e)
        {
            // Same guard as the previous-page button; limits past the last page are left to
            // PageNext.
            if (mDeliveryManPI == null || mDeliveryManPI.mCurPage == 0) return;

            mDeliveryManPI.PageNext();
            ShowDeliveryManPerPage(mLstDeliveryMan);
        }
        #endregion
        #endregion

        #region Search when DM Clicked
        /// <summary>
        /// Clears the old selection and resets every button's look before matching the clicked
        /// text. A blank button matches only a courier whose trimmed name is empty. Otherwise
        /// mSelectedDM stays null and the list is not reloaded.
        /// </summary>
        private void imgBtnDelMan_Click(object sender, EventArgs e)
        {
            mSelectedDM = null;
            InitimgBtnDeliveryMan();
            ImageButton imgBtnDM = sender as ImageButton;
            if (imgBtnDM == null || string.IsNullOrEmpty(imgBtnDM.Name)) return;
            if (mLstDeliveryMan == null || mLstDeliveryMan.Count < 1) return;
            // The courier is matched by the button's text, but buttons show names with trailing
            // spaces trimmed, so stored names are trimmed the same way before comparing. When two
            // couriers share a name, the first one is taken.
            var X = mLstDeliveryMan.Find((T) => T.EMPLOYEE_NAME != null && T.EMPLOYEE_NAME.TrimEnd() == imgBtnDM.Text);
            if (X == null) return;

            mSelectedDM = X;
            // The chosen button is highlighted by giving it the "_s" image for all three states;
            // InitimgBtnDeliveryMan above reset the others.
            SetImageButton(ref imgBtnDM, "./images/selectbar104_s.png", "./images/selectbar104_s.png", "./images/selectbar104_s.png");
            
            //다른상태에서 미처리로 돌아 올때 체크 했던 항목 초기화
            ShowNotStarted();
            SearchRecoveryPlateByDM(mSelectedDM);
        }

        /// <summary>
        /// A null courier empties the list without a query and leaves labelPage unchanged.
        /// Otherwise it searches that courier's not-started orders over all dates (1900-01-01) with
        /// no address filter.
        /// </summary>
        private void SearchRecoveryPlateByDM(DeliveryMan DM)
        {

            if (DM == null)
            {
                listViewRecoveryPlate.Items.Clear();
                return;
            }

            mSearchOpn.mClean = false;
            mSearchOpn.mFilterIdx = 1;
            mSearchOpn.mDManID = DM.EMPLOYEE_NO;

            mSearchOpn.mdtSearch = new DateTime(1900, 1, 1);
            mSearchOpn.mAddress1 = mSearchOpn.mAddress2 = string.Empty;
            mRecoveryPlatePI = null;
            Cursor.Current = Cursors.WaitCursor;
            FillRecoveryPlateList();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Wired to both address-type buttons, which sit at the same spot with only one visible, so
        /// either click flips the type.
        /// </summary>
        private void imgBtnAddressBunji_Click(object sender, EventArgs e)
        {
            toggleAddressType();
        }

        /// <summary>
        /// Flips between "D" and "R". Any other stored value is left as it is.
        /// </summary>
        private void toggleAddressType()
        {
            switch (mAddressType)
            {
                case "D":
                    setAddressType("R");
                    break;
                case "R":
                    setAddressType("D");
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Trims and upper-cases the input, and any value other than "D" or "R" becomes "D". Only
        /// an actual change swaps the button and reloads the area list, so " r " while the type is
        /// already "R" does nothing.
        /// </summary>
        private void setAddressType(string inType)
        {
            string type = inType.Trim().ToUpper();
            if (type != "D" && type != "R")
            {
                type = "D";
            }

            if (type != mAddressType)
            {
                if (type == "D" || type == "R")
                {
                    mAddressType = type;
                    setAddressBoxGUI(type);
                    InitDeliveryPlaceButtons();
                }
            }
        }

        /// <summary>
        /// The lot-number button is shown for "D" and the road-name button for "R". Other values
        /// leave both unchanged.
        /// </summary>
        private void setAddressBoxGUI(string addressType)
        {
            switch (addressType)
            {
                case "D":
                    imgBtnAddressBunji.Visible = true;
                    imgBtnAddressRoad.Visible = false;
                    break;
                case "R":
                    imgBtnAddressBunji.Visible = false;
                    imgBtnAddressRoad.Visible = true;
                    break;
                default:
                    break;
            }
        }
        #endregion
        #endregion

        #region SearchByDelivPlace
        #region Init and Show
        /// <summary>
        /// 조회 폼 오른쪽 배달구역 버튼 초기화 부분
        /// </summary>
        private void InitDeliveryPlaceButtons()
        {
            //이전 값 초기화
            if (mLstDeliveryPlace != null) mLstDeliveryPlace.Clear();
            // Drops the old paging and blanks the buttons and page label before loading, so an
            // empty result leaves no stale areas from the other address type.
            mDeliveryPlacePI = null;
            ClearDeliveryBtnText();
            labelDeliPage.Text = string.Empty;

            // Loads areas only for the current mAddressType.
            IList<DeliveryArea> lstDeliveryplace = mDao.SelectDeliveryPlace(mAddressType);
            if (lstDeliveryplace != null && lstDeliveryplace.Count > 0)
            {
                mLstDeliveryPlace = lstDeliveryplace as List<DeliveryArea>;

                // Always null here because it was reset above, so each load gets a new PageInfo.
                if (mDeliveryPlacePI == null)
                {
                    mDeliveryPlacePI = new PageInfo(mLstDeliveryPlace.Count, m_nDeliveryPlacePagePerCount);
                }
                else
                {
                    mDeliveryPlacePI.mItemCnt = mLstDeliveryPlace.Count;
                }
                ShowDeliveryPlacePerPage(mLstDeliveryPlace);
            }
        }

        /// <summary>
        /// Same slicing as the courier grid with 6 per page. For 14 areas on page 3, startIdx is 12
        /// and endIdx is min(18, 14) = 14, so buttons 1 and 2 are filled.
        /// </summary>
        private void ShowDeliveryPlacePerPage(List<DeliveryArea> lstDeliveryPlace)
        {
            if (mDeliveryPlacePI == null) return;

            int startIdx = (mDeliveryPlacePI.mCurPage - 1) * mDeliveryPlacePI.mItemPerPage;
            int endIdx = (mDeliveryPlacePI.mCurPage * mDeliveryPlacePI.mItemPerPage) >= mDeliveryPlacePI.mItemCnt ? mDeliveryPlacePI.mItemCnt : (mDeliveryPlacePI.mCurPage * mDeliveryPlacePI.mItemPerPage);

            labelDeliPage.Text = string.Format("{0} / {1}", mDeliveryPlacePI.mCurPage, mDeliveryPlacePI.GetTotalPages());

            ClearDeliveryBtnText();
            int nBtnCnt = 0;
            for (int i = startIdx; i < endIdx; i++)
            {
                DeliveryArea DP = lstDeliveryPlace[i];
                nBtnCnt++;
                string f = string.Format("imgBtnDelArea{0}", nBtnCnt);
                if (panelSearchArea.Controls[f] != null)
                {
                    // The trimmed title is the text imgBtnDelArea_Click matches on.
                    panelSearchArea.Controls[f].Text = DP.DELIVERY_AREA_TITLE.TrimEnd();
                    panelSearchArea.Controls[f].ForeColor = Color.White;
                }
            }
        }

        private void ClearDeliveryBtnText()
        {
            for (int z = 1; z <= m_nDeliveryPlacePagePerCount; z++)
            {
                string f = string.Format("imgBtnDelArea{0}", z);
                if (panelSearchArea.Controls[f] != null)
                {
                    panelSearchArea.Controls[f].Text = "";
                }
            }
        }
        #endregion
        #region Search recovery plate when btn clicked
        /// <summary>
        /// Finds the area by button text, fills the address boxes and searches by address part 1
        /// only, then focuses tbAddress2 so the user can add detail and press search. If the text
        /// matches no area, the boxes stay as they were and the search reruns with the current
        /// tbAddress1.
        /// </summary>
        private void imgBtnDelArea_Click(object sender, EventArgs e)
        {
            ImageButton imgBtnDeliveryArea = sender as ImageButton;
            if (imgBtnDeliveryArea == null || string.IsNullOrEmpty(imgBtnDeliveryArea.Name) || mLstDeliveryPlace == null || mLstDeliveryPlace.Count < 1) return;

            DeliveryArea selectedDA = mLstDeliveryPlace.Find((T) => T.DELIVERY_AREA_TITLE != null && T.DELIVERY_AREA_TITLE.TrimEnd() == imgBtnDeliveryArea.Text);
            SetDeliveryAddress(selectedDA);
            SearchingByAddress(false);
            tbAddress2.Focus();
        }

        /// <summary>
        /// Applies an area only when its DELIVERY_AREA_GUBUN equals mAddressType. The hidden
        /// tbAddress1 gets the query text and tbDispAddress1 the display text. Part 2 is appended
        /// to tbAddress2 with a trailing space rather than replacing it, so picking areas with
        /// parts "A" and then "B" leaves "A B ".
        /// </summary>
        private void SetDeliveryAddress(DeliveryArea DA)
        {
            if (DA != null)
            {
                if (mAddressType == DA.DELIVERY_AREA_GUBUN)
                {
                    if ("D" == mAddressType)
                    {
                        tbAddress1.Text = string.IsNullOrEmpty(DA.DELIVERY_AREA_ADDRESS_1) ? "" : DA.DELIVERY_AREA_ADDRESS_1.TrimEnd();
                        tbDispAddress1.Text = string.IsNullOrEmpty(DA.DISPLAY_ADDR) ? "" : DA.DISPLAY_ADDR.TrimEnd();
                        if (!string.IsNullOrEmpty(DA.DELIVERY_AREA_ADDRESS_2)) tbAddress2.Text += DA.DELIVERY_AREA_ADDRESS_2.TrimEnd() + " ";
                    }
                    else if ("R" == mAddressType)
                    {
                        tbAddress1.Text = string.IsNullOrEmpty(DA.ROAD_NAME_ADDRESS_1) ? "" : DA.ROAD_NAME_ADDRESS_1.TrimEnd();
                        tbDispAddress1.Text = string.IsNullOrEmpty(DA.DISPLAY_ADDR) ? "" : DA.DISPLAY_ADDR.TrimEnd();
                        if (!string.IsNullOrEmpty(DA.ROAD_NAME_ADDRESS_2)) tbAddress2.Text += DA.ROAD_NAME_ADDRESS_2.TrimEnd() + " ";
                    }
                }
            }
        }
        #endregion
        #region Page up/down
        /// <summary>
        /// Works only once areas have been loaded; limits at the first page are left to PagePrev.
        /// </summary>
        private void imgBtnDeliveryAreaPgUp_Click(object sender, EventArgs e)
        {
            if (mDeliveryPlacePI == null || mLstDeliveryPlace == null) return;

            mDeliveryPlacePI.PagePrev();
            ShowDeliveryPlacePerPage(mLstDeliveryPlace);
        }

        /// <summary>
        /// Forward counterpart; limits at the last page are left to PageNext.
        /// </summary>
        private void imgBtnDeliveryAreaPgDn_Click(object sender, EventArgs e)
        {
            if (mDeliveryPlacePI == null || mLstDeliveryPlace == null) return;

            mDeliveryPlacePI.PageNext();
            ShowDeliveryPlacePerPage(mLstDeliveryPlace);
        }
        #endregion
        #region Perform Search
        /// <summary>
        /// The search button also sends the detail text in tbAddress2.
        /// </summary>
        private void imgBtnSearchByAddr_Click(object sender, EventArgs e)
        {
            SearchingByAddress();
        }

        /// <summary>
        /// Moves to the not-started tab and drops the courier and date filters. It then searches by
        /// the hidden tbAddress1 and, when asked, tbAddress2. tbAddress1 "Main" and tbAddress2 "12
        /// " send "%Main%" and "%12%". An empty tbAddress1 sends no address key and lists every
        /// not-started order.
        /// </summary>
        private void SearchingByAddress(bool bIncAddress2 = true)
        {
            //다른상태에서 미처리로 돌아 올때 체크 했던 항목 초기화
            ShowNotStarted();

            mSearchOpn.mClean = false;
            mSearchOpn.mFilterIdx = 1;
            mSearchOpn.mDManID = string.Empty;
            mSearchOpn.mdtSearch = new DateTime(1900, 1, 1);
            mSearchOpn.mAddress1 = tbAddress1.Text;
            if (bIncAddress2)
            {
                mSearchOpn.mAddress2 = tbAddress2.Text;
            }
            else
            {
                mSearchOpn.mAddress2 = "";
            }
            mRecoveryPlatePI = null;
            Cursor.Current = Cursors.WaitCursor;
            FillRecoveryPlateList();
            Cursor.Current = Cursors.Default;
        }
        #endregion
        #endregion

        /// <summary>
        /// Can be called from another thread: Invoke re-enters it on the UI thread and the worker
        /// call returns. Any exception while hiding or closing is swallowed, so a failure leaves
        /// the form as it was without a message.
        /// </summary>
        public void onClickHome()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new onClickHomeDelegate(onClickHome));
                    return;
                }

                imgBtnHome_Click(null, null);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Holds the search state. mClean decides whether the courier, address and date values are
        /// sent at all, and mFilterIdx picks the recovery-state filter key.
        /// </summary>
        public class SearchedOption
        {
            public bool mClean { get; set; }

            //오른쪽 버튼 조건
            public int mFilterIdx { get; set; }

            //조회조건
            public string mDManID { get; set; }
            /// <summary>
            /// Raw text; trimming and % wrapping are done in LoadRecoveryPlateData.
            /// </summary>
            public string mAddress1 { get; set; }
            public string mAddress2 { get; set; }
            /// <summary>
            /// Only years after 2000 turn into a date key, and the time part is dropped.
            /// </summary>
            public DateTime mdtSearch { get; set; }

            //LIST정렬조건
            //주소
            //배달사원
            public string mOrder_Col { get; set; }
            /// <summary>
            /// The header click handlers switch it between 0 and 1; LoadRecoveryPlateData reads any
            /// nonzero value as descending.
            /// </summary>
            public int mOrder_Way { get; set; } //0: ASC, 1: DESC

            /// <summary>
            /// Resets to no filters. mFilterIdx 0 sends "FILTER0", and new DateTime() is year 1, so
            /// no date key is sent. The sort fields are kept.
            /// </summary>
            public void clear()
            {
                mClean = true;
                mFilterIdx = 0;
                mDManID = mAddress1 = mAddress2 = string.Empty;
                mdtSearch = new DateTime();
            }
        }
    }
}
