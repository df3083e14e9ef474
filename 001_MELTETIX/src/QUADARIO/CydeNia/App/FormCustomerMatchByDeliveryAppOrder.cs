/*
 * Shows one delivery-app order and lets the user search stored customers page by page, then copy
 * the order's two addresses onto a chosen customer. The constructor adds a button column to the
 * list, and Load runs InitControl, which fills the order labels and sets the default filter and
 * search type. The search button or Enter calls doSearch, which records the filter, search type
 * and text, then asks searchCustomer for page 1. searchCustomer queries the rows and the count,
 * creates or updates mPageInfo, and hands both to fillCustomer. The page buttons replay the
 * recorded search, and a matching click or double-click on a row leads to doMatchAddress, which
 * asks for confirmation, saves and closes the form.
 */
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SortOrder = System.Data.SqlClient.SortOrder;
using QUADARIO.CydeNia.App.GUIControl;
using QUADARIO.CydeNia.App.Utils;

namespace QUADARIO.CydeNia.App
{
    public partial class FormCustomerMatchByDeliveryAppOrder : Form
    {
        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION to this window makes Windows treat the press as
        /// a press on a title bar, so the borderless form can be dragged; panelTitleBack_MouseMove
        /// uses both.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// ReleaseCapture gives up the mouse capture the panel took when the button went down, so
        /// the caption message sent next starts a normal window drag.
        /// </summary>
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Rows per page; it is passed to SelectCustomerList and to the PageInfo constructor, so
        /// the query and the page counter use the same size.
        /// </summary>
        private int PAGE_PER_CNT = 10; // 회원 정보 검색 리스트 페이지 당 건수(기본 10건)
        /// <summary>
        /// Used only for display in labelMybellOrderNumber; the save in doMatchAddress does not use
        /// it.
        /// </summary>
        private string mMybellOrderNumber = null;
        /// <summary>
        /// May be null; InitControl then blanks every order label and doMatchAddress refuses to
        /// match.
        /// </summary>
        private DeliveryAppOrderPaper mDeliveryAppOrder = null; //배달주문 데이터
        private DaoBaseCRM mDao = null;
        /// <summary>
        /// Stays null until the first search, so fillCustomer and both page buttons do nothing
        /// before a search has run.
        /// </summary>
        private PageInfo mPageInfo = null;

        /// <summary>
        /// doSearch records the filter, type and text together, and the page buttons reuse them, so
        /// paging continues the last executed search even if the combos or text box have changed
        /// since.
        /// </summary>
        private int mLastSearchFilter = 0;  // 마지막 검색시의 필터
        private int mLastSearchType = 0;    // 마지막 검색시의 검색 항목
        /// <summary>
        /// Nothing in this form changes the sort, so every query sorts by CREATE_DATE descending.
        /// </summary>
        private SortOrder mSortorder = SortOrder.Descending;
        private string mSortedColName = "CREATE_DATE";

        /// <summary>
        /// Indexed by cmbSearchType.SelectedIndex, one entry per combo item in the same order; a
        /// new search type needs an entry here too.
        /// </summary>
        private readonly string[] arraySearchDescription = { "검색의 예 => 01012345678", "검색의 예 => 10", "검색의 예 => 10000", "검색의 예 => 짜장면", "검색의 예 => 수", "검색의 예 => 테라빌딩2호", "검색의 예 => 홍길동" };

        private string mLastSearchText = string.Empty;

        public FormCustomerMatchByDeliveryAppOrder(string mybellOrderNumber,DeliveryAppOrderPaper deliveryAppOrder)
        {
            InitializeComponent();

            // The extender draws the list and hosts the button column at subitem index 4, the
            // Matching column; fillCustomer adds a placeholder subitem there for each row.
            ListViewExtenderWithIcon mListViewOptionItem_ext = new QUADARIO.CydeNia.App.GUIControl.ListViewExtenderWithIcon(listViewCustomer, false, null, StringFormatFlags.NoWrap);
            ListViewButtonColumn mListViewOptionItemDetailButton = new QUADARIO.CydeNia.App.GUIControl.ListViewButtonColumn(4);
            mListViewOptionItemDetailButton.Click += this.listViewButtonColumnCustomerMatching_Click;
            mListViewOptionItemDetailButton.FixedWidth = true;
            // These paths are passed as given, while SetImageButton prefixes the application path.
            mListViewOptionItemDetailButton.SetImageButton(@"./images/matching_n.png", @"./images/matching_n.png", @"./images/matching_f.png");
            mListViewOptionItem_ext.AddColumn(mListViewOptionItemDetailButton);

            this.mMybellOrderNumber = mybellOrderNumber;
            mDeliveryAppOrder = deliveryAppOrder;
            // searchCustomer returns without querying if this DAO is null.
            this.mDao = new DaoBaseCRM();
        }


        /// <summary>
        /// Each path is appended to Program.mAppPath; the pressed and hover images are optional and
        /// are skipped when their argument is empty. Image.FromFile throws if a file is missing,
        /// and Load does not catch it.
        /// </summary>
        private void SetImageButton(ref ImageButton btn, string sImagNormal, string sImagPress = "", string sImagHover = "")
        {
            btn.NormalImage = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + sImagNormal);
            if (!string.IsNullOrEmpty(sImagPress))
            {
                btn.DownImage = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + sImagPress);
            }
            if (!string.IsNullOrEmpty(sImagHover))
            {
                btn.HoverImage = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + sImagHover);
            }
        }

        private void InitControl()
        {
            // A ListView row is as tall as its small images, so this 1×30 list makes rows 30
            // pixels high.
            ImageList imgEmpty = new ImageList();
            imgEmpty.ImageSize = new System.Drawing.Size(1, 30);
            listViewCustomer.SmallImageList = imgEmpty;
            //한행높이 조정

            panelScroll.BackColor = Color.FromArgb(250, 250, 250);

            SetImageButton(ref this.imgBtnDAPgUp, @"./images/list_up_n.png", @"./images/list_up_s.png", @"./images/list_up_f.png");
            SetImageButton(ref this.imgBtnDAPgDn, @"./images/list_down_n.png", @"./images/list_down_s.png", @"./images/list_down_f.png");

            cmbFilter.SelectedIndex = 0;         // 필터(All Default)
            // Setting index 5 raises cmbSearchType_SelectedIndexChanged, which shows the text box
            // and sets labelDesc to the address example.
            cmbSearchType.SelectedIndex = 5;    // 검색 항목(주소 Default)

            listViewCustomer.Items.Clear();
            ImageList imgEmptyItem = new ImageList();
            imgEmptyItem.ImageSize = new Size(1, 30);
            listViewCustomer.SmallImageList = imgEmptyItem;

            labelCount.Text = string.Empty;
            labelPage.Text = string.Empty;

            // Without an order, the designer's sample texts are replaced by blanks.
            if(mDeliveryAppOrder == null)
            {
                labelMybellOrderNumber.Text = string.Empty;
                labelDeliveryAppOrderPhone.Text = string.Empty;
                labelDeliveryAppName.Text = string.Empty;
                labelDeliveryAppOrderDateTime.Text = string.Empty;
                labelDeliveryAppOrderLandLotBasedAddress.Text = string.Empty;
                labelDeliveryAppOrderroadNameAddress.Text = string.Empty;

            }
            else
            {
                labelMybellOrderNumber.Text = this.mMybellOrderNumber;
                labelDeliveryAppOrderPhone.Text = StringUtil.toPhoneNumFormat(mDeliveryAppOrder.phone);
                labelDeliveryAppName.Text = mDeliveryAppOrder.deliveryApp;
                labelDeliveryAppOrderDateTime.Text = mDeliveryAppOrder.orderDateTime;
                labelDeliveryAppOrderLandLotBasedAddress.Text = mDeliveryAppOrder.landLotBasedAddress;
                labelDeliveryAppOrderroadNameAddress.Text = mDeliveryAppOrder.roadNameAddress;
            }

            // Focus starts in the search box, so the user can type and press Enter at once.
            this.ActiveControl = this.tbSearch;
        }

        //	고객 정보 검색 리스트 채우기
        private void fillCustomer(IList<QUADARIO.CydeNia.App.Model.CustomerInfo> listCustomerInfo, int totalCount)
        {
            try
            {
                // The labels are cleared first, so they stay empty if mPageInfo is missing or an
                // exception occurs.
                labelCount.Text = string.Empty;
                labelPage.Text = string.Empty;

                if (mPageInfo == null)
                    return;

                listViewCustomer.Items.Clear();

                // BeginUpdate suspends redrawing while rows are added; EndUpdate comes after the
                // labels are set.
                listViewCustomer.BeginUpdate();
                foreach (QUADARIO.CydeNia.App.Model.CustomerInfo ci in listCustomerInfo)
                {
                    // Subitems are added in header order: phone, name, land-lot address, road-name
                    // address, matching.
                    ListViewItem lvi = new ListViewItem(QUADARIO.CydeNia.App.Utils.StringUtil.toPhoneNumFormat(ci.CUSTOMER_TEL_NUM));
                    lvi.Checked = false;
                    lvi.SubItems.Add(ci.CUSTOMER_NAME);
                    // A null part counts as empty; for example "A " and null give "A" + " " + "" =
                    // "A ".
                    lvi.SubItems.Add((ci.CUSTOMER_ADDRESS_1 ?? string.Empty).Trim() + " " + (ci.CUSTOMER_ADDRESS_2 ?? string.Empty).Trim());
                    lvi.SubItems.Add((ci.ROAD_NAME_ADDRESS_1 ?? string.Empty).Trim() + " " + (ci.ROAD_NAME_ADDRESS_2 ?? string.Empty).Trim());
                    // Placeholder for the button column drawn by the extender at index 4.
                    lvi.SubItems.Add(" ");
                    // Both matching handlers read the customer back from Tag.
                    lvi.Tag = ci;

                    foreach (ListViewItem.ListViewSubItem subitem in lvi.SubItems)
                    {
                        subitem.Font = new Font("NanumBarunGothic", (float)8);
                        subitem.ForeColor = Color.Black;
                    }

                    this.listViewCustomer.Items.Add(lvi);
                }

                // A total of 1234 shows as "총 1,234명".
                labelCount.Text = "총 " + totalCount.ToString("#,##0") + "명";
                // Current page 2 of 5 shows as "2/5 페이지".
                labelPage.Text = mPageInfo.mCurPage.ToString("#,##0") + @"/" + mPageInfo.GetTotalPages().ToString("#,##0") + " 페이지";
                listViewCustomer.EndUpdate();
            }
            catch (Exception)
            {
            }
        }

        //	고객 정보 검색 리스트 채우기
        private void searchCustomer(int nCurPage = 1, int nFilterKey = 0, int nSearchKey = 0, string SearchText = "", string sSortColumnName = "CREATE_DATE", SortOrder sort_order = SortOrder.Descending)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (mDao == null)
                    return;

                listViewCustomer.Items.Clear();
                // Empty search text forces the search key to 0 for both the list and count
                // queries.
                if (string.IsNullOrEmpty(SearchText))
                {
                    nSearchKey = 0;
                }
                IList<QUADARIO.CydeNia.App.Model.CustomerInfo> listCustomerInfo = mDao.SelectCustomerList(nCurPage, nFilterKey, nSearchKey, SearchText, sSortColumnName, sort_order, PAGE_PER_CNT,false);
                // The count uses the same filter, key and text as the page query, so the total and
                // page count describe the same result set.
                int totalCount = mDao.SelectCustomerListCnt(nFilterKey, nSearchKey, SearchText,false);

                // The first search creates PageInfo; later searches only refresh its item count
                // and leave the current page to the caller.
                if (mPageInfo == null)
                {
                    mPageInfo = new PageInfo(totalCount, PAGE_PER_CNT);
                }
                else
                {
                    mPageInfo.mItemCnt = totalCount;
                }

                fillCustomer(listCustomerInfo, totalCount);
            }
            catch (Exception)
            {
            }
            Cursor.Current = Cursors.Default;
        }

        private void doSearch(string sSortColumnName = "CREATE_DATE", SortOrder sort_order = SortOrder.Descending)
        {
            try
            {
                // Every new search starts at page 1; on the first search PageInfo is null and
                // searchCustomer creates it with page information for the new total.
                if (mPageInfo != null)
                    mPageInfo.mCurPage = 1;

                mLastSearchText = this.tbSearch.Text;
                mLastSearchFilter = this.cmbFilter.SelectedIndex;
                mLastSearchType = this.cmbSearchType.SelectedIndex;

                // An empty search runs without checking that a search type is selected.
                if (string.IsNullOrEmpty(mLastSearchText))
                {
                    searchCustomer(1, (int)mLastSearchFilter, (int)mLastSearchType, mLastSearchText, mSortedColName, mSortorder);
                }
                else
                {
                    // SelectedIndex is -1 only when no item is selected.
                    if (mLastSearchType < 0)
                    {
                        QUADARIO.CydeNia.App.MsgBox.Inform("검색할 항목을 먼저 선택하세요.");
                        return;
                    }
                    searchCustomer(1, (int)mLastSearchFilter, (int)mLastSearchType, mLastSearchText, mSortedColName, mSortorder);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns -1 when the order or customer is missing, 1 when the user declines, 0 after
        /// saving and closing, -10 when the save returns a negative code, and -99 on an exception;
        /// both callers ignore the value.
        /// </summary>
        private int doMatchAddress(Model.CustomerInfo customerInfo, DeliveryAppOrderPaper deliveryAppOrder)
        {
            try
            {
                if(mDeliveryAppOrder == null || customerInfo == null)
                {
                    MsgBox.Error("묶을 정보가 없습니다.");
                    return -1;
                }

                // The prompt shows the customer's formatted phone with the order's app name and
                // both addresses.
                string strAddress = "\"" + StringUtil.toPhoneNumFormat(customerInfo.CUSTOMER_TEL_NUM) +"\"님의 \"" + deliveryAppOrder.deliveryApp + "\"의 주소를\r\n";
                strAddress += "지번 주소 : " + deliveryAppOrder.landLotBasedAddress + "\r\n";
                strAddress += "도로명 주소 : " + deliveryAppOrder.roadNameAddress + "\r\n";
                string strResult = strAddress + "으로 설정 하시겠습니까?";

                if (QUADARIO.CydeNia.App.MsgBox.AskYesNo(strResult) == System.Windows.Forms.DialogResult.Yes)
                {
                    BaeminOrderManager baeminOrderManager = new BaeminOrderManager();
                    // Dashes are removed from the phone before saving; for example "010-1234-5678"
                    // becomes "01012345678".
                    int nResult = baeminOrderManager.saveMybellCustomerAddress(customerInfo.CUSTOMER_TEL_NUM.Replace("-", "").Trim(), mDeliveryAppOrder.landLotBasedAddress, mDeliveryAppOrder.roadNameAddress);
                    // The negative code from the save is shown in brackets in the error message.
                    if (nResult < 0)
                    {
                        strResult = strAddress + "고객 묶기를 할 수 없습니다.(" + nResult.ToString() + ")";
                        MsgBox.Error(strResult);
                        return -10;
                    }

                    strResult = strAddress + "으로 고객을 묶었습니다.";
                    MsgBox.Inform(strResult);
                    // The form closes only after a successful save; declining leaves it open for
                    // another choice.
                    Close();
                    return 0;
                }

                return 1;
            }
            catch (Exception)
            {
                return -99;
            }
        }

        //폼 내 테투리
        private void FormCustomerMatchByDeliveryAppOrder_Paint(object sender, PaintEventArgs e)
        {
            // A 6-pixel solid border is drawn inside the client rectangle on every paint, standing
            // in for the frame the form does not have.
            int WindowsBorderWidth = 6;
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                      Color.FromArgb(200, 215, 220), WindowsBorderWidth, ButtonBorderStyle.Solid, //left
                      Color.FromArgb(200, 215, 220), WindowsBorderWidth, ButtonBorderStyle.Solid, //top
                      Color.FromArgb(200, 215, 220), WindowsBorderWidth, ButtonBorderStyle.Solid, //right
                      Color.FromArgb(200, 215, 220), WindowsBorderWidth, ButtonBorderStyle.Solid);//bottom
        }

        private void panelTitleBack_MouseMove(object sender, MouseEventArgs e)
        {
            //폼을 누른채로 이동
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, FormCustomerMatchByDeliveryAppOrder.WM_NCLBUTTONDOWN,
                    FormCustomerMatchByDeliveryAppOrder.HT_CAPTION, 0);
            }
        }

        private void FormCustomerMatchByDeliveryAppOrder_Load(object sender, EventArgs e)
        {
            InitControl();
        }

        private void listViewButtonColumnCustomerMatching_Click(Object sender, ListViewColumnMouseEventArgs e)
        {
            try
            {
                // The clicked row's Tag holds the CustomerInfo set by fillCustomer; anything else
                // ends the handler.
                QUADARIO.CydeNia.App.Model.CustomerInfo customerInfo = (e.Item.Tag as QUADARIO.CydeNia.App.Model.CustomerInfo);
                if (customerInfo == null)
                    return;
                doMatchAddress(customerInfo,mDeliveryAppOrder);
            }
            catch (Exception)
            {
            }
        }

        private void listViewCustomer_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (listViewCustomer.SelectedItems.Count < 1)
                    return;
                // MultiSelect is false, so the first selected item is the only one.
                int index = listViewCustomer.SelectedItems[0].Index;
                QUADARIO.CydeNia.App.Model.CustomerInfo customerInfo = (listViewCustomer.Items[index].Tag as QUADARIO.CydeNia.App.Model.CustomerInfo);
                if (customerInfo == null)
                    return;
                doMatchAddress(customerInfo, mDeliveryAppOrder);
            }
            catch (Exception)
            {
            }
        }

        private void tbSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives as '\r', so it runs the same search as the button.
            if (e.KeyChar == '\r')
            {
                doSearch("CREATE_DATE", SortOrder.Descending);
            }
        }

        private void cmbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmbSearchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.tbSearch.Text = "";

                // For order day, cmbDays, which sits at the same position, replaces the text box;
                // selecting a day writes its index into tbSearch, which doSearch then reads.
                if (cmbSearchType.SelectedIndex == 4)  //주문 요일 일때 =>콤보 박스, 그렇지 않다면은 =>검색창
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

                // The guard skips the description update when nothing is selected.
                if (cmbSearchType.SelectedIndex >= 0)
                {
                    labelDesc.Text = arraySearchDescription[cmbSearchType.SelectedIndex];
                }
            }
            catch (Exception)
            {
            }
        }

        private void cmbDays_SelectedIndexChanged(object sender, EventArgs e)  //콤보박스에 변화가 있을 때 tbSearch에 콤보박스 요일 출력
        {
            // The day's index, 0 for the first item through 6 for the last in the listed order,
            // becomes the search text.
            this.tbSearch.Text = this.cmbDays.SelectedIndex.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        // 이전 페이지 목록
        private void imgBtnDAPgUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (mPageInfo == null)
                    return;
                // There is no page before 1.
                if (mPageInfo.mCurPage < 2)
                    return;

                mPageInfo.PagePrev();
                searchCustomer(mPageInfo.mCurPage, mLastSearchFilter, mLastSearchType, mLastSearchText, mSortedColName, mSortorder);
            }
            catch (Exception)
            {
            }
        }

        // 다음 페이지 목록
        private void imgBtnDAPgDn_Click(object sender, EventArgs e)
        {
            try
            {
                if (mPageInfo == null)
                    return;
                // The last page is the highest that PageInfo reports, so the next page is refused
                // there.
                if (mPageInfo.mCurPage + 1 > mPageInfo.GetTotalPages())
                    return;

                mPageInfo.PageNext();
                searchCustomer(mPageInfo.mCurPage, mLastSearchFilter, mLastSearchType, mLastSearchText, mSortedColName, mSortorder);
            }
            catch (Exception)
            {
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Same search as pressing Enter in tbSearch.
            doSearch("CREATE_DATE", SortOrder.Descending);
        }
    }
}
