/**********************************************************
' 파일명			: FormCustomer2.cs
' 기능 설명	    	: 고객정보 
**********************************************************/
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.ui;

using QUADARIO.CydeNia.App.GUIControl;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;

using SortOrder = System.Data.SqlClient.SortOrder;

namespace QUADARIO.CydeNia.App
{
	public partial class FormCustomer2 : System.Windows.Forms.Form, IMainFormChildFrm
	{
        #region Variable
        /// <summary>
        /// Panel that the main form shows or hides; it is set through SetParentPanel and passed to
        /// the main form's ShowHidePanel when this form closes.
        /// </summary>
        private System.Windows.Forms.Panel mParentPanel = null;
        /// <summary>
        /// Sort direction sent with every list query. SortColumnFromDB flips it on each header
        /// click, so the first click turns the starting Descending into Ascending.
        /// </summary>
        private SortOrder mSortorder = SortOrder.Descending;
        /// <summary>
        /// Database column name used for ORDER BY. It starts as the creation date and is replaced
        /// by the column mapped from a clicked list header.
        /// </summary>
        string mSortedColName = "CREATE_DATE";
        /// <summary>
        /// Data access object for every customer query, insert and delete. FillCustomList returns
        /// at once while this is null, and Dispose sets it to null.
        /// </summary>
        DaoBaseCRM mDao = null;
        /// <summary>
        /// Example hints shown in labelDesc, indexed by cmbSearchType.SelectedIndex, so the seven
        /// entries must stay in the same order as that combo's seven items.
        /// </summary>
        string[] aDesc = new string[] { "검색의 예 => 01012345678", "검색의 예 => 10", "검색의 예 => 10000", "검색의 예 => 짜장면", "검색의 예 => 수", "검색의 예 => 행복빌딩2호", "검색의 예 => 홍길동" };

        /// <summary>
        /// Rows of the current page only, as returned by the last query; ShowCustomerItemPerPage
        /// builds the list view from it.
        /// </summary>
        IList<CustomerInfo> mCustomerInfo = null;
        /// <summary>
        /// Paging state: current page and total item count. It is created on the first
        /// FillCustomList call, so handlers that read mCurPage without a null check need a load to
        /// have run first.
        /// </summary>
        PageInfo mCustomerPI = null;
        /// <summary>
        /// Page size passed to the query and used in row numbering; the designer label for it says
        /// 100 per page.
        /// </summary>
        int PAGE_PER_CNT = 100;
        #endregion

        /// <summary>
        /// Creates the controls first, then the DAO that every later query uses.
        /// </summary>
        public FormCustomer2()
		{
			InitializeComponent();
            listViewCustomer.FullRowSelect = true;
            mDao = new DaoBaseCRM();
        }

        /// <summary>
        /// The finalizer calls the private parameterless Dispose below, which drops the cached
        /// references.
        /// </summary>
        ~FormCustomer2() { Dispose(); }

        /// <summary>
        /// 폼 닫을 때 객체 해제
        /// </summary>
        private void Dispose()
        {
            // Drops the DAO, which stops any later FillCustomList call from querying. The cached
            // list is emptied before its reference is released.
            mDao = null;
            mCustomerPI = null;

            if (mCustomerInfo != null)
                mCustomerInfo.Clear();
            mCustomerInfo = null;
        }

        /// <summary>
        /// parent usercontrol 설정 : 홈버튼 눌렀을 때 숨기기 용
        /// </summary>
        /// <param name="P"></param>
        public void SetParentPanel(System.Windows.Forms.Panel P)
        {
            this.mParentPanel = P;
        }

        /// <summary>
        /// Styles the header, builds the columns and the button column, then loads the first page
        /// with default arguments: no filter, no search text, newest created first.
        /// </summary>
        private void FormCustomer2_Load(object sender, EventArgs e)
        {
            InitUIControl();
            InitCustom();

            // The list view columns exist at this point, because InitCustom has already rebuilt
            // them.
            FillCustomList();
            tbPage.Text = "1";

        }

        /// <summary>
        /// 뱉튼 이미지 설정
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="sImagNormal"></param>
        /// <param name="sImagPress"></param>
        /// <param name="sImagHover"></param>
        private void SetImageButton(ref ImageButton btn, string sImagNormal, string sImagPress = "", string sImagHover = "")
        {
            // Image paths are relative to Program.mAppPath. The press and hover images are loaded
            // only when their path is not empty; otherwise the button keeps its existing images
            // for those states.
            btn.NormalImage = Image.FromFile(Program.mAppPath + sImagNormal);
            if (!string.IsNullOrEmpty(sImagPress))
                btn.DownImage = Image.FromFile(Program.mAppPath + sImagPress);
            if (!string.IsNullOrEmpty(sImagHover))
                btn.HoverImage = Image.FromFile(Program.mAppPath + sImagHover);
        }

        /// <summary>
        /// UI 컨트로 초기화
        /// </summary>
        private void InitUIControl()
        {
            panelHeaderbar.BackColor = Color.FromArgb(236, 179, 27);
        }

        #region EVENT Handler
        /// <summary>
        /// Hides the parent panel through the main form's delegate before closing, so the main
        /// screen is visible again when this form goes away.
        /// </summary>
        private void imgBtnHome_Click(object sender, EventArgs e)
        {
            ShowHidePanel showhide = new ShowHidePanel(GlobalValue.FormMain.ShowHidePanel);
            showhide(mParentPanel, false);
            Close();
        }
        #endregion

        /// <summary>
        /// 커스텀 컨트롤 초기화
        /// </summary>
        private void InitCustom()
        {
            panelHeaderbar.BackColor = Color.FromArgb(236, 179, 27);

            // Setting this index raises SelectedIndexChanged, which runs DoSearch and queries once
            // before the columns below are rebuilt.
            cmbFilter.SelectedIndex = 0;
            // Index 5 is the address search. The change handler shows the text box and the
            // matching example in labelDesc.
            cmbSearchType.SelectedIndex = 5;
            tbSearch.Text = "";

            // An empty small image list with a 28-pixel height is used only to make each row at
            // least that tall in Details view.
            ImageList il = new ImageList();
            il.ImageSize = new Size(1, 28);
            listViewCustomer.SmallImageList = il;

            listViewCustomer.CheckBoxes = true;
            // Clear removes the columns as well as the items, so the column set below is the only
            // one the view has. Columns 1 to 9 must keep this order for the sort mapping in
            // listViewCustomer_ColumnClick.
            listViewCustomer.Clear();
            // Column 0 holds the running row number and the check box. Clicking its header toggles
            // all check marks instead of sorting.
            listViewCustomer.Columns.Add("V", 60, HorizontalAlignment.Center);  // 순번, 목록번호
            listViewCustomer.Columns.Add("전화번호", 110, HorizontalAlignment.Center);
            listViewCustomer.Columns.Add("이름", 50, HorizontalAlignment.Center);
            listViewCustomer.Columns.Add("주소", 140, HorizontalAlignment.Left);
            listViewCustomer.Columns.Add("상세주소", 180, HorizontalAlignment.Left);
            listViewCustomer.Columns.Add("최종주문일", 78, HorizontalAlignment.Center);
            listViewCustomer.Columns.Add("총금액", 70, HorizontalAlignment.Right);
            listViewCustomer.Columns.Add("총횟수", 50, HorizontalAlignment.Right);
            listViewCustomer.Columns.Add("포인트", 70, HorizontalAlignment.Right);
            listViewCustomer.Columns.Add("미수금", 70, HorizontalAlignment.Right);
            listViewCustomer.Columns.Add("가족", 35, HorizontalAlignment.Center);
            listViewCustomer.Columns.Add("주문", 50, HorizontalAlignment.Center);

            ListViewExtender extender = new ListViewExtender(listViewCustomer, true);
            // Index 11 is the last column added above, and each row fills it with the "주문" text in
            // ShowCustomerItemPerPage.
            ListViewButtonColumn buttonAction = new ListViewButtonColumn(11);
            buttonAction.Click += OnlistViewCustimerOrderClick;
            buttonAction.FixedWidth = true;
            buttonAction.SetImageButton("./images/pro.png/button_order.png", "./images/pro.png/button_order.png", "./images/pro.png/button_order.png");
            extender.AddColumn(buttonAction);
        }

        /// <summary>
        /// Reads the row's CustomerInfo from the Tag that ShowCustomerItemPerPage set.
        /// </summary>
        private void OnlistViewCustimerOrderClick(object sender, ListViewColumnMouseEventArgs e)
        {
            CustomerInfo ci = e.Item.Tag as CustomerInfo;

            // This form is hidden and closed before the order form is opened. An order form opens
            // only when the customer has a phone number of at least one character.
            ShowHidePanel showhide = new ShowHidePanel(GlobalValue.FormMain.ShowHidePanel);
            showhide(mParentPanel, false);
            Close();

            if (ci.CUSTOMER_TEL_NUM.Length >= 1)
                GlobalValue.FormMain.Goto_OrderForm(ci.CUSTOMER_TEL_NUM);
        }

        /// <summary>
        /// Any change of search type clears the previous search text, because a value typed for one
        /// type has no meaning for another.
        /// </summary>
        private void cmbSearchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbSearch.Text = "";

            // For the order day search the text box is swapped for the day combo. Selecting its
            // first day at once writes "0" into tbSearch through cmbDays_SelectedIndexChanged.
            if (cmbSearchType.SelectedIndex == 4)   // 주문요일
            {
                cmbDays.Visible = true;
                tbSearch.Visible = false;
                cmbDays.SelectedIndex = 0;
            }
            else
            {
                cmbDays.Visible = false;
                tbSearch.Visible = true;
            }

            // The guard skips an index of -1, which would fall outside aDesc.
            if(cmbSearchType.SelectedIndex >= 0)
                this.labelDesc.Text = aDesc[cmbSearchType.SelectedIndex];
        }

        private void cmbDays_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The search text for an order day is the day's position in the combo, not its name.
            // For example, the third item gives "2".
            tbSearch.Text = cmbDays.SelectedIndex.ToString();
        }

        /// <summary>
        /// A filter change re-runs the search and so returns to page 1.
        /// </summary>
        private void cmbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoSearch();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            DoSearch();
        }

        private void btnResetSearch_Click(object sender, EventArgs e)
        {
            // Setting cmbSearchType to 0 may raise its change handler, which clears the text again
            // and swaps the day combo back to the text box.
            tbSearch.Text = "";
            cmbFilter.SelectedIndex = 0;
            cmbSearchType.SelectedIndex = 0;

            if (mCustomerPI != null)
                mCustomerPI.mCurPage = 1;
            tbPage.Text = "1";
            // Reloads with the default arguments, so the sort returns to creation date, newest
            // first, for this query. The mSortedColName and mSortorder fields are left as they
            // were.
            FillCustomList();
        }

        private void tbSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Enter key starts a search; other keys are typed normally.
            if (e.KeyChar == '\r')
            {
                DoSearch();
            }
        }

        /// <summary>
        /// 고객 검색
        /// </summary>
        /// <param name="sSortColumnName"></param>
        /// <param name="sort_order"></param>
        private void DoSearch(string sSortColumnName = "CREATE_DATE", SortOrder sort_order = SortOrder.Descending)
        {
            // Each new search starts from page 1 and resets the page box to match.
            if (mCustomerPI != null)
                mCustomerPI.mCurPage = 1;

            tbPage.Text = "1";

            // With no search text, only the filter applies. FillCustomList then forces the search
            // key to 0 as well.
            if (string.IsNullOrEmpty(tbSearch.Text))
            {
                // 검색어가 없으니 조건으로만 검색
                FillCustomList(1, cmbFilter.SelectedIndex, cmbSearchType.SelectedIndex, "", mSortedColName, mSortorder);
                return;
            }

            // With text present, a search type must be chosen.
            if (cmbSearchType.SelectedIndex < 0)
            {
                MsgBox.Inform("검색할 항목을 먼저 선택하세요.", false);
                return;
            }

            // The sort comes from the fields set by header clicks, not from this method's own
            // parameters.
            FillCustomList(1, cmbFilter.SelectedIndex, cmbSearchType.SelectedIndex, tbSearch.Text, mSortedColName, mSortorder);
        }

        /// <summary>
        /// 고객 리스트를 채운다
        /// </summary>
        /// <param name="nCurPage"></param>
        /// <param name="nFilterKey"></param>
        /// <param name="nSearchKey"></param>
        /// <param name="SearchText"></param>
        /// <param name="sSortColumnName"></param>
        /// <param name="sort_order"></param>
        private void FillCustomList(int nCurPage = 1, int nFilterKey = 0, int nSearchKey = 0, string SearchText = "", string sSortColumnName = "CREATE_DATE", SortOrder sort_order = SortOrder.Descending)
        {
            // The result count and the page rows come from two separate DAO calls that use the
            // same filter, search key and text.
            if (mDao == null)
                return;

            // The view is emptied before the query, so a query that returns no rows leaves the
            // list blank.
            listViewCustomer.Items.Clear();

            Cursor.Current = Cursors.WaitCursor;
            int nTotalCnt = 0;

            // Empty text always means "no search condition", whatever type is selected. This is
            // why the order day search depends on cmbDays writing a digit into tbSearch.
            if (string.IsNullOrEmpty(SearchText))
                nSearchKey = 0;

            IList<CustomerInfo> listCI = null;
            listCI = mDao.SelectCustomerList(nCurPage, nFilterKey, nSearchKey, SearchText, sSortColumnName, sort_order, this.PAGE_PER_CNT, false);


            // The result is copied into a new list. A null result is stored as null, which is
            // treated later like an empty page.
            if (listCI != null)
                mCustomerInfo = listCI.ToList();
            else
                mCustomerInfo = null;

            // The total ignores paging. For example, 12345 matches are shown as "총 12,345명".
            nTotalCnt = mDao.SelectCustomerListCnt(nFilterKey, nSearchKey, SearchText, false);
            labelCnt.Text = string.Format("총 {0}명", nTotalCnt.ToString("#,##0"));

            // The first call creates the paging state; later calls only update the item count and
            // keep the current page.
            if (mCustomerPI == null)
                mCustomerPI = new PageInfo(nTotalCnt, PAGE_PER_CNT);
            else
                mCustomerPI.mItemCnt = nTotalCnt;

            // When there are no rows, the paging buttons and page box are not updated, so they
            // keep their state from the previous page.
            if (mCustomerInfo == null || mCustomerInfo.Count < 1)
            {
                Cursor.Current = Cursors.Default;
                return;
            }


            ShowCustomerItemPerPage();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 페이지 버튼 활성화/비활성
        /// </summary>
        private void ShowCustomerItemPerPage()
        {
            // The paging controls are enabled only when there is more than one page, so with a
            // single page the user cannot move or type a page number.
            if (mCustomerPI == null)
                return;

            bool bPageBtnOnOff = false;
            if (mCustomerPI.GetTotalPages() > 1)
                bPageBtnOnOff = true;
            else
                bPageBtnOnOff = false;

            btnPg1st.Enabled = btnPgPrv.Enabled = tbPage.Enabled = btnPgNxt.Enabled = btnPgLast.Enabled = bPageBtnOnOff;

            // BeginUpdate and EndUpdate wrap the loop, so the view redraws once after all rows are
            // added rather than once per row.
            listViewCustomer.Items.Clear();
            listViewCustomer.BeginUpdate();
            int i = 0;
            foreach (var item in mCustomerInfo)
            {
                // The row number continues across pages: (page - 1) × 100 + i. For example, the
                // third row on page 3 is numbered 203.
                ++i;

                // 고객 리스트를 채운다
                ListViewItem lvi = new ListViewItem(( ((mCustomerPI.mCurPage - 1) * PAGE_PER_CNT) + i ).ToString());
                lvi.Checked = false;
                lvi.SubItems.Add(StringUtil.toPhoneNumFormat(item.CUSTOMER_TEL_NUM));
                lvi.SubItems.Add(item.CUSTOMER_NAME);
                lvi.SubItems.Add(item.DISP_ADDRESS1);
                lvi.SubItems.Add(item.DISP_ADDRESS2);
                // Dates with a year before 2000 are shown blank, which covers customers who have
                // no usable last order date.
                lvi.SubItems.Add(item.LAST_ORDER_DATE.Year < 2000 ? "" : item.LAST_ORDER_DATE.ToString("yyyy.MM.dd"));
                lvi.SubItems.Add(item.TOTAL_AMOUNT.ToString("#,##0"));
                lvi.SubItems.Add(item.TOTAL_ORDER_COUNT.ToString("#,##0"));
                lvi.SubItems.Add(item.CURRPOINT.ToString("#,##0"));
                lvi.SubItems.Add(item.UNPAID.ToString("#,##0"));
                // A circle marks a customer with a non-empty REFERID, shown under the 가족 column.
                lvi.SubItems.Add(string.IsNullOrEmpty(item.REFERID) ? "" : "○");
                // Text for column 11, the column that InitCustom registered as the order button
                // column.
                var lvic = lvi.SubItems.Add("주문");
                lvic.Font = new Font("NanumBarunGothic", 10F);
                lvic.ForeColor = Color.White;
                // The Tag links each row to its CustomerInfo. Order, edit, delete and family
                // grouping all read customers back from it.
                lvi.Tag = item;
                listViewCustomer.Items.Add(lvi);
            }

            // Keeps the page box in step with the page that was actually loaded.
            tbPage.Text = mCustomerPI.mCurPage.ToString();

            listViewCustomer.EndUpdate();
        }

        /// <summary>
        /// 리스트 뷰의 체크를 모두 체크하거나 모두 해제함
        /// </summary>
        private void CheckAll()
        {
            // If every row is already checked, all rows are unchecked; otherwise all are checked.
            // An empty view counts as all checked.
            bool bCheckedAll = IsCheckedAll();

            foreach (ListViewItem lvi in listViewCustomer.Items)
                lvi.Checked = !bCheckedAll;
        }

        /// <summary>
        /// 리스트뷰에 있는 아이템 전체가 체크 되었는가??
        /// </summary>
        /// <returns></returns>
        private bool IsCheckedAll()
        {
            // Returns false at the first unchecked row found.
            foreach (ListViewItem lvi in listViewCustomer.Items)
                if (lvi.Checked == false)
                    return false;

            return true;
        }

        /// <summary>
        /// 리스트뷰의 칼럼 헤드 클릭하면 정렬 기능
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewCustomer_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Column 0 toggles the check marks and never changes the sort.
            if (e.Column == 0)  // 리스트의 첫 번째 칼럼을 클릭하면 전체 체크
            {
                CheckAll();
                return;
            }

            // Header positions 1 to 9 map in order onto these database column names. For example,
            // column 6 maps to aClmName[5], "TOTAL_AMOUNT". Columns 10 and 11 are ignored.
            int[] columnKeys = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
            string[] aClmName = new string[] { "CUSTOMER_TEL_NUM", "CUSTOMER_NAME", "DISP_ADDRESS1", "DISP_ADDRESS2", "LAST_ORDER_DATE", "TOTAL_AMOUNT", "TOTAL_ORDER_COUNT", "CURRPOINT", "UNPAID" };

            if (columnKeys.Contains(e.Column))
            {
                // 정렬 문자열 없애기
                for (int i = 0; i < columnKeys.Length; ++i)
                {
                    // Both arrow markers are removed from every sortable header, so only the newly
                    // clicked header will carry one.
                    listViewCustomer.Columns[columnKeys[i]].Text
                        = listViewCustomer.Columns[columnKeys[i]].Text.Replace(" ▼", "");
                    listViewCustomer.Columns[columnKeys[i]].Text
                        = listViewCustomer.Columns[columnKeys[i]].Text.Replace(" ▲", "");
                }

                SortColumnFromDB(e.Column, aClmName[e.Column - 1]);
            }
        }

        /// <summary>
        /// 고객 리스트 데이터베이스에서 정렬해서 가져오기
        /// </summary>
        /// <param name="nColumnIdx"></param>
        /// <param name="sClmName"></param>
        private void SortColumnFromDB(int nColumnIdx, string sClmName)
        {
            // There is one shared direction, not one per column, so switching to a different
            // column also flips the order.
            if (mSortorder == SortOrder.Descending)
            {
                mSortorder = SortOrder.Ascending;
                listViewCustomer.Columns[nColumnIdx].Text += " ▲";
            }
            else
            {
                mSortorder = SortOrder.Descending;
                listViewCustomer.Columns[nColumnIdx].Text += " ▼";
            }

            mSortedColName = sClmName;

            // The new sort is applied to the current page with the current filter and search,
            // rather than going back to page 1.
            FillCustomList(this.mCustomerPI.mCurPage, this.cmbFilter.SelectedIndex, this.cmbSearchType.SelectedIndex, tbSearch.Text, mSortedColName, mSortorder);
        }

        /// <summary>
        /// 처음으로 페이지 이동
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPg1st_Click(object sender, EventArgs e)
        {
            // Moves to page 1 and reloads the list with the current filter, search and sort.
            mCustomerPI.mCurPage = 1;
            FillCustomList(this.mCustomerPI.mCurPage, this.cmbFilter.SelectedIndex, this.cmbSearchType.SelectedIndex, tbSearch.Text, mSortedColName, mSortorder);
        }

        /// <summary>
        /// 이전페이지로 넘어감
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPgPrv_Click(object sender, EventArgs e)
        {
            if (mCustomerPI == null)
                return;

            // The guard stops page 1 from going back further, so PagePrev is called only when an
            // earlier page exists.
            if (mCustomerPI.mCurPage < 2)
                return;

            this.mCustomerPI.PagePrev();
            FillCustomList(this.mCustomerPI.mCurPage, this.cmbFilter.SelectedIndex, this.cmbSearchType.SelectedIndex, tbSearch.Text, mSortedColName, mSortorder);
        }

        /// <summary>
        /// 다음페이지로 넘김
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPgNxt_Click(object sender, EventArgs e)
        {
            if (mCustomerPI == null)
                return;

            // The guard stops PageNext past the last page. For example, on page 4 of 4 nothing
            // happens.
            if (mCustomerPI.mCurPage + 1 > mCustomerPI.GetTotalPages())
                return;

            this.mCustomerPI.PageNext();
            FillCustomList(this.mCustomerPI.mCurPage, this.cmbFilter.SelectedIndex, this.cmbSearchType.SelectedIndex, tbSearch.Text, mSortedColName, mSortorder);
        }

        /// <summary>
        /// 마지막페이지로 넘김
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPgLast_Click(object sender, EventArgs e)
        {
            // Jumps to the last page as counted by PageInfo from the latest total.
            mCustomerPI.mCurPage = mCustomerPI.GetTotalPages();
            FillCustomList(this.mCustomerPI.mCurPage, this.cmbFilter.SelectedIndex, this.cmbSearchType.SelectedIndex, tbSearch.Text, mSortedColName, mSortorder);
        }

        /// <summary>
        /// 텍스트 박스에 숫자입력후 엔터를 치면 해당 페이지로 이동
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Runs only on Enter. An empty or whitespace-only entry is ignored without a
                // message.
                String strPage = tbPage.Text.Trim();
                if (mCustomerPI == null)
                    return;
                if (strPage.Length < 1)
                    return;

                int nPage = mCustomerPI.mCurPage;
                // Non-numeric input shows a message and restores the current page number in the
                // box.
                if (!int.TryParse(strPage, out nPage))
                {
                    MsgBox.Inform("숫자만 입력해주세요!", false);
                    tbPage.Text = mCustomerPI.mCurPage.ToString();
                    tbPage.Focus();
                    return;
                }

                // Page numbers outside 1 to the total page count are rejected silently, and the
                // current page is restored. For example, 0 or 9 with 8 pages.
                if (nPage < 1 || mCustomerPI.GetTotalPages() < nPage)
                {
                    tbPage.Text = mCustomerPI.mCurPage.ToString();
                    tbPage.Focus();
                    return;
                }

                // The page is stored before the reload, so FillCustomList and
                // ShowCustomerItemPerPage number the rows for the new page.
                mCustomerPI.mCurPage = nPage;
                FillCustomList(this.mCustomerPI.mCurPage, this.cmbFilter.SelectedIndex, this.cmbSearchType.SelectedIndex, tbSearch.Text, mSortedColName, mSortorder);
            }
        }

        /// <summary>
        /// 고객 추가 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddUser_Click(object sender, EventArgs e)
        {
            AddNewCustomer();

            // Refreshes whether or not a customer was added. After a successful insert,
            // AddNewCustomer has already refreshed once.
            FillCustomList(this.mCustomerPI.mCurPage, this.cmbFilter.SelectedIndex, this.cmbSearchType.SelectedIndex, tbSearch.Text, mSortedColName, mSortorder);
        }

        /// <summary>
        /// 고객 수정 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModifyUser_Click(object sender, EventArgs e)
        {
            // Editing uses the selected row, not the checked rows.
            EditSelectedItem();
        }

        /// <summary>
        /// 고객 더블클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewCustomer_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            EditSelectedItem();
        }

        /// <summary>
        /// 고객 삭제 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteUser_Click(object sender, EventArgs e)
        {
            // Deletion works on checked rows only, not on the selection.
            if (listViewCustomer.CheckedItems.Count < 1)
            {
                MsgBox.Inform("삭제할 고객이 없습니다.\n체크된 고객을 삭제합니다.", false);
                return;
            }

            string sMsg = string.Format("체크한 {0}명의 고객을 삭제하려고 합니다.\n삭제하시겠습니까?", listViewCustomer.CheckedItems.Count);
            if (MsgBox.AskYesNo(sMsg, false, false) != DialogResult.Yes)
                return;

            Cursor.Current = Cursors.WaitCursor;
            // Customers are deleted one at a time by phone number through the
            // "Customer.DeleteCustomer" statement. Rows whose Tag is null are skipped.
            for (int i = 0; i < listViewCustomer.CheckedItems.Count; ++i)
            {
                CustomerInfo ci = (CustomerInfo)listViewCustomer.CheckedItems[i].Tag;
                if (ci != null)
                {
                    Hashtable parameters = new Hashtable();
                    parameters.Add("CUSTOMER_TEL_NUM", ci.CUSTOMER_TEL_NUM);
                    mDao.DeleteData("Customer.DeleteCustomer", parameters);
                }
            }
            Cursor.Current = Cursors.Default;

            MsgBox.Inform("고객정보를 삭제하였습니다.", false);

            // After deleting, the list reloads at page 1 with default arguments, so the current
            // filter, search text and sort fields are not used for this reload.
            if (mCustomerPI != null)
                mCustomerPI.mCurPage = 1;
            tbPage.Text = "1";
            FillCustomList();
        }

        /// <summary>
        /// 고객 수정
        /// </summary>
        private void EditSelectedItem()
        {
            // Requires exactly one selected row. The view does not allow multiple selection, so in
            // practice this means a row must be selected.
            if (listViewCustomer.SelectedItems.Count != 1)
            {
                MsgBox.Inform("1명의 수정할 고객을 체크 하시고 수정 버튼을 눌러 주세요.", false);
                return;
            }
            int nSelectedIndex = listViewCustomer.SelectedItems[0].Index;
            CustomerInfo ci = (CustomerInfo)listViewCustomer.SelectedItems[0].Tag;

            FormCustomerInfo newFrm = new FormCustomerInfo(ci);
            // The edit dialog is modal. The list reloads only after it closes, so any changes are
            // shown on the same page.
            newFrm.ShowDialog(this);

            FillCustomList(this.mCustomerPI.mCurPage, this.cmbFilter.SelectedIndex, this.cmbSearchType.SelectedIndex, tbSearch.Text, mSortedColName, mSortorder);

            newFrm = null;
        }

        /// <summary>
        /// 신규 고객 추가
        /// </summary>
        private void AddNewCustomer()
        {
            // The insert happens only when the dialog returns OK and provides a customer.
            FormCustomerAdd newFrm = new FormCustomerAdd();
            if(newFrm.ShowDialog() == DialogResult.OK)
            {
                CustomerInfo ci = newFrm.mCustomerInfo;
                if (ci != null)
                {
                    Hashtable parameters = new Hashtable();

                    parameters.Add("CUSTOMER_NAME", ci.CUSTOMER_NAME);
                    parameters.Add("CUSTOMER_TEL_NUM", ci.CUSTOMER_TEL_NUM);
                    parameters.Add("ZIPCODE", ci.ZIPCODE);
                    parameters.Add("CUSTOMER_ADDRESS_1", ci.CUSTOMER_ADDRESS_1);
                    parameters.Add("CUSTOMER_ADDRESS_2", ci.CUSTOMER_ADDRESS_2);

                    // Only the name, phone number, zip code and the two address lines are sent.
                    // The list refreshes only when the insert reports success.
                    if (mDao.InsertData("Customer.InsertCustomer", parameters) == true)
                        FillCustomList(this.mCustomerPI.mCurPage, this.cmbFilter.SelectedIndex, this.cmbSearchType.SelectedIndex, tbSearch.Text, mSortedColName, mSortorder);
                }
            }
        }

        /// <summary>
        /// 그룹 가족으로 묶기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGroupFamily_Click(object sender, EventArgs e)
        {
            // Grouping needs between 2 and 100 checked customers; counts outside that range stop
            // with a message.
            if(listViewCustomer.CheckedItems.Count <= 1)
            {
                MsgBox.Inform("가족으로 묶을 대상이 없습니다.\n2명 이상의 체크된 고객을 가족으로 묶습니다.", false);
                return;
            }

            if (listViewCustomer.CheckedItems.Count > 100)
            {
                MsgBox.Inform("가족으로 묶을 수 있는 최대 수는 100개 까지 입니다.", false);
                return;
            }

            // Any answer other than No goes on to the join step.
            if(MsgBox.AskYesNo("선택한 고객을 같은 가족으로 묶을까요?\n같은 주소의 다른 전화를 가족으로 묶으면 구매이력이 합산되어 표시됩니다.", false, false) == DialogResult.No)
                return;

            // Collects the checked rows in view order from their Tags.
            List<CustomerInfo> listCI = new List<CustomerInfo>();
            for (int i = 0; i < listViewCustomer.CheckedItems.Count; ++i)
            {
                CustomerInfo ci = (CustomerInfo)listViewCustomer.CheckedItems[i].Tag;
                listCI.Add(ci);
            }

            GroupToFamily CtoF = new GroupToFamily();

            // A result of -100 is treated as "already grouped into another family", and the join
            // is not attempted.
            if (CtoF.CheckJoin(listCI) == -100)
            {
                MsgBox.Inform("가족으로 묶을 대상이 이미 다른 가족으로 묶여 있어 합칠 수가 없습니다.", false);
                return;
            }

            // The list is refreshed only after a successful join, so the family markers are
            // updated.
            if(CtoF.Join(listCI))
            {
                MsgBox.Inform("가족으로 묶었습니다.\n묶임 여부는 고객 상세 정보에서 확인하실 수 있습니다.", false);
                FillCustomList(this.mCustomerPI.mCurPage, this.cmbFilter.SelectedIndex, this.cmbSearchType.SelectedIndex, tbSearch.Text, mSortedColName, mSortorder);
            }
        }

        #region MainForm에서 BackKey 이벤트 핸들러용
        /// <summary>
        /// Delegate used to re-enter onClickHome on the UI thread.
        /// </summary>
        private delegate void onClickHomeDelegate();

        public void onClickHome()
        {
            try
            {
                // When called from another thread, the call is marshalled to the form's thread
                // with Invoke before any control is touched.
                if (this.InvokeRequired)
                {
                    Invoke(new onClickHomeDelegate(onClickHome));
                    return;
                }
                // Any exception from hiding the panel or closing the form is caught and ignored,
                // so the caller never sees it.
                imgBtnHome_Click(null, null);
            }
            catch (Exception)
            {

            }
        }
        #endregion
    }
}
