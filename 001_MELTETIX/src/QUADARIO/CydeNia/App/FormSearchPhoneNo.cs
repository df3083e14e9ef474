/*
 * A borderless dialog where the user types or taps a phone number, finds the customers whose
 * number contains it, pages through the matches and hands one back to the caller. Search stores
 * the full result in m_CustomerList and resets m_PageInfo, which UpdateCustomerListView and the
 * up/down buttons then use to draw one page at a time. The OK path puts a clone of the chosen
 * record in m_SelectedInfo, and the new-customer path fills m_strNewCustomerPhoneNo along with a
 * new record marked IS_NEW; both then close the form. The caller reads these public fields, or
 * IsNewCustomer, after the dialog ends. A left-button drag on the form, title panel or title label
 * moves the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.GUIControl;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;
using System.Linq;


namespace QUADARIO.CydeNia.App
{
    public partial class FormSearchPhoneNo : Form
    {
        /// <summary>
        /// Lookup object used both by the search and by the new-customer duplicate check.
        /// </summary>
        DaoBaseCRM m_Dao = null;
        /// <summary>
        /// Full result of the last search. It is null until a search returns rows, and each page is
        /// a slice of it.
        /// </summary>
        List<CCustomerSimpleInfo> m_CustomerList = null;
        /// <summary>
        /// Paging state shared by search, redraw and the page buttons; each search resets mItemCnt
        /// and mCurPage.
        /// </summary>
        PageInfo m_PageInfo = null;

        /// <summary>
        /// Output for the caller: a clone of the chosen customer, or a new record with IS_NEW set.
        /// It is null after Cancel or when nothing was chosen.
        /// </summary>
        public CCustomerSimpleInfo m_SelectedInfo = null;

        /// <summary>
        /// Set only once the new-customer button passes every check. Cancel clears it back to
        /// empty.
        /// </summary>
        public string m_strNewCustomerPhoneNo = "";
        public bool IsNewCustomer()
        {
            if(m_strNewCustomerPhoneNo != "")
            {
                return true;
            }
            else
            {
                return false;
            }
            
        }

        /// <summary>
        /// Used with ReleaseCapture to drag the borderless window: after the mouse capture is
        /// released, a non-client left-button-down on HT_CAPTION makes Windows start a move as
        /// though the title bar had been grabbed.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// The three texts are applied after InitializeComponent so they replace the designer
        /// defaults. The new-customer button stays hidden unless the caller asks for it.
        /// </summary>
        public FormSearchPhoneNo(string strTitle, string strCancelBtnText, string strOkBtnText, bool bVisibleNewCustomerBtn = false)
        {
            InitializeComponent();

            m_lblTitle.Text = strTitle;
            m_BtnCancel.Text = strCancelBtnText;
            m_btnOk.Text = strOkBtnText;

            m_btnApplyNewCustomer.Visible = bVisibleNewCustomerBtn;

            m_Dao = new DaoBaseCRM();

            m_PageInfo = new PageInfo(1, 5);
        }

        private void FormSearchPhoneNo_Load(object sender, EventArgs e)
        {
            InitUIControls();
        }

        /// <summary>
        /// Runs on Load. Every image is read from Program.mAppPath with Image.FromFile, which
        /// throws if a file is missing, so the dialog depends on those files being present.
        /// </summary>
        private void InitUIControls()
        {
            m_listViewCustomer.Items.Clear();

            // An empty 1x50 small-image list makes each details-view row 50 pixels tall. Five rows
            // come to 250 pixels, which fits with the header in the 291-pixel list.
            ImageList imgList = new ImageList();
            imgList.ImageSize = new Size(1, 50);
            m_listViewCustomer.SmallImageList = imgList;

            this.BackColor = Color.FromArgb(79, 100, 131);

            //숫자
            picBtnNum1.Image = Image.FromFile(Program.mAppPath + "./images/number_01_n.png");
            picBtnNum2.Image = Image.FromFile(Program.mAppPath + "./images/number_02_n.png");
            picBtnNum3.Image = Image.FromFile(Program.mAppPath + "./images/number_03_n.png");
            picBtnNum4.Image = Image.FromFile(Program.mAppPath + "./images/number_04_n.png");
            picBtnNum5.Image = Image.FromFile(Program.mAppPath + "./images/number_05_n.png");
            picBtnNum6.Image = Image.FromFile(Program.mAppPath + "./images/number_06_n.png");
            picBtnNum7.Image = Image.FromFile(Program.mAppPath + "./images/number_07_n.png");
            picBtnNum8.Image = Image.FromFile(Program.mAppPath + "./images/number_08_n.png");
            picBtnNum9.Image = Image.FromFile(Program.mAppPath + "./images/number_09_n.png");
            picBtnNum0.Image = Image.FromFile(Program.mAppPath + "./images/number_00_n.png");
          
           
            picBtnB.Image = Image.FromFile(Program.mAppPath + "./images/number_delete_n.png");
            // The 010 key uses a blank image with its label drawn as text on top, while the other
            // keys carry the digit in their image.
            picBtnNum010.Image = Image.FromFile(Program.mAppPath + "./images/number_none_n.png");
            picBtnNum010.Text = "010";
            picBtnNum010.FlatAppearance.BorderSize = 0;

            picBtnNum1.FlatAppearance.BorderSize = 0;
            picBtnNum2.FlatAppearance.BorderSize = 0;
            picBtnNum3.FlatAppearance.BorderSize = 0;
            picBtnNum4.FlatAppearance.BorderSize = 0;
            picBtnNum5.FlatAppearance.BorderSize = 0;
            picBtnNum6.FlatAppearance.BorderSize = 0;
            picBtnNum7.FlatAppearance.BorderSize = 0;
            picBtnNum8.FlatAppearance.BorderSize = 0;
            picBtnNum9.FlatAppearance.BorderSize = 0;
            picBtnNum0.FlatAppearance.BorderSize = 0;
            picBtnB.FlatAppearance.BorderSize = 0;
            picBtnNum010.FlatAppearance.BorderSize = 0;
        

            panelScroll.BackColor = Color.FromArgb(250, 250, 250);

            // Page buttons get normal, pressed and hover images.
            SetImageButton(ref imgBtnDAPgUp, "./images/list_up_n.png", "./images/list_up_s.png", "./images/list_up_f.png");
            SetImageButton(ref imgBtnDAPgDn, "./images/list_down_n.png", "./images/list_down_s.png", "./images/list_down_f.png");


            m_imtbPhoneNo.ForeColor = Color.White;
            m_imtbPhoneNo.BackColor = Color.FromArgb(88, 113, 144);
            m_picPhoneNoBack.Image = Image.FromFile(Program.mAppPath + "./images/bgimg_input222.png");


            // Focus goes to the text box so that keyboard typing and Enter reach it straight away.
            m_imtbPhoneNo.Focus();
        }

        private void FormSearchPhoneNo_Paint(object sender, PaintEventArgs e)
        {
            // The same 6-pixel colour is drawn on all four edges of the client area, which serves
            // as the frame of the borderless form.
            int borderwidth = 6;

            ControlPaint.DrawBorder(e.Graphics,
                              this.ClientRectangle,
                              Color.FromArgb(200, 215, 220),
                              borderwidth,
                              ButtonBorderStyle.Solid,
                              Color.FromArgb(200, 215, 220),
                              borderwidth,
                              ButtonBorderStyle.Solid,
                              Color.FromArgb(200, 215, 220),
                              borderwidth,
                              ButtonBorderStyle.Solid,
                              Color.FromArgb(200, 215, 220),
                              borderwidth,
                              ButtonBorderStyle.Solid);
        }

        private void FormSearchPhoneNo_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void m_lblTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void panelTitleBack_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// The pressed and hover images are optional; an empty path leaves that image as it was.
        /// </summary>
        private void SetImageButton(ref ImageButton btn, string sImagNormal, string sImagPress = "", string sImagHover = "")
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
        /// Inserts the key's digits at the caret. With text "1234", the caret at 2 and the 5 key
        /// pressed: left "12" plus "5" gives "125", right is "34", the text becomes "12534" and the
        /// caret moves to 3. The 010 key moves the caret by three.
        /// </summary>
        private void OnBtnNumberClick(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            // Digits are chosen by control name, so renaming a key button in the designer silently
            // stops it from typing.
            if (btn == null || string.IsNullOrEmpty(btn.Name))
            {
                return;
            }

            int nCaretPos = m_imtbPhoneNo.SelectionStart;
            string strOld = m_imtbPhoneNo.Text;
            string strNew = "";
            string strRightText = "";

            // With empty text the whole old text, which is empty, becomes the left part, so the
            // digit simply starts the number.
            if (string.IsNullOrEmpty(strOld) || nCaretPos < 0)
            {
                nCaretPos = 0;
                strNew = strOld;
            }
            else
            {
                strNew = strOld.Substring(0, nCaretPos);
                strRightText = strOld.Substring(nCaretPos);
            }
            switch (btn.Name)
            {
                case "picBtnNum1":
                    strNew += "1";
                    break;
                case "picBtnNum2":
                    strNew += "2";
                    break;
                case "picBtnNum3":
                    strNew += "3";
                    break;
                case "picBtnNum4":
                    strNew += "4";
                    break;
                case "picBtnNum5":
                    strNew += "5";
                    break;
                case "picBtnNum6":
                    strNew += "6";
                    break;
                case "picBtnNum7":
                    strNew += "7";
                    break;
                case "picBtnNum8":
                    strNew += "8";
                    break;
                case "picBtnNum9":
                    strNew += "9";
                    break;
                case "picBtnNum0":
                    strNew += "0";
                    break;
                case "picBtnNum010":
                    strNew += "010";
                    break;
            }

            m_imtbPhoneNo.Text = (strNew + strRightText);
            // Putting the caret right after the inserted digits lets repeated taps continue in
            // order.
            m_imtbPhoneNo.SelectionStart = strNew.Length;

            // Clicking a key button takes focus from the text box, so it is given back.
            m_imtbPhoneNo.Focus();
        }

        /// <summary>
        /// Backspace key: removes the character to the left of the caret. For "12534" with the
        /// caret at 3, "12" plus "34" gives "1234" and the caret moves to 2.
        /// </summary>
        private void picBtnB_Click(object sender, EventArgs e)
        {
            // Focus is set before SelectionStart is read.
            m_imtbPhoneNo.Focus();
            int nCaretPos = m_imtbPhoneNo.SelectionStart;
            string strOld = m_imtbPhoneNo.Text;

            // With the caret at 0 or empty text there is nothing to delete.
            if (string.IsNullOrEmpty(strOld) || nCaretPos < 1)
            {
                return;
            }

            strOld = (strOld.Substring(0, (nCaretPos - 1)) + strOld.Substring(nCaretPos));
            m_imtbPhoneNo.Text = strOld;
            m_imtbPhoneNo.SelectionStart = (nCaretPos - 1);
            m_imtbPhoneNo.Focus();
        }

        /// <summary>
        /// All results and labels are cleared first, so an empty box or a search with no rows
        /// leaves an empty list showing 0 / 0.
        /// </summary>
        private void m_btnSearch_Click(object sender, EventArgs e)
        {
            m_listViewCustomer.Items.Clear();
            m_lblTotalCnt.Text = "총 0개";
            m_lblPage.Text = "0 / 0";
            m_CustomerList = null;
            m_PageInfo.mItemCnt = 0;
            m_PageInfo.mCurPage = 1;

            if (m_imtbPhoneNo.Text == "" )
            {
                return;
            }

            // The typed text is passed with % on both sides.
            IList<CCustomerSimpleInfo> lstCustomerResults = m_Dao.SelectCustomerByPhoneNo("%" + m_imtbPhoneNo.Text + "%");
            if (lstCustomerResults == null || lstCustomerResults.Count == 0)
            {
                return;
            }

            // The cast expects the returned IList to be a List; any other implementation would
            // throw InvalidCastException.
            m_CustomerList = (List<CCustomerSimpleInfo>)lstCustomerResults;
            m_PageInfo.mItemCnt = m_CustomerList.Count;
            m_PageInfo.mCurPage = 1;

            UpdateCustomerListView();

            m_lblTotalCnt.Text = String.Format("총 {0}개", m_CustomerList.Count);
        }

        /// <summary>
        /// Draws the current page as a slice of m_CustomerList. With 12 results, 5 per page and
        /// page 3: the start is (3-1)*5=10, the end is 15 clipped to 12, so entries 10 and 11 are
        /// shown, numbered 1 and 2.
        /// </summary>
        private void UpdateCustomerListView()
        {
            if (m_PageInfo == null)
            {
                return;
            }

            m_listViewCustomer.Items.Clear();

            int nCnt = 0;
            Color bgColor = Color.FromArgb(247, 247, 247);
            
            int nPageInfo = (m_PageInfo.mCurPage -1) * m_PageInfo.mItemPerPage ;           
            int nPageRow = m_PageInfo.mCurPage * m_PageInfo.mItemPerPage;
            // Clips the end to the item count so the last page does not read past the list. With
            // no results the count is 0 and the loop never runs.
            nPageRow = nPageRow >= m_PageInfo.mItemCnt ? m_PageInfo.mItemCnt : nPageRow;
            
            for (int i = nPageInfo ; i< nPageRow; i ++)
            {
                nCnt++;
                
                CCustomerSimpleInfo simpleInfo = m_CustomerList[i];
                // The first column holds a counter that restarts on each page; the designer gives
                // that column zero width.
                ListViewItem itemCustomer = new ListViewItem(nCnt.ToString());
                itemCustomer.SubItems.Add(StringUtil.toPhoneNumFormat(simpleInfo.CUSTOMER_TEL_NUM));

                itemCustomer.SubItems.Add((simpleInfo.CUSTOMER_NAME == null) ? "" : simpleInfo.CUSTOMER_NAME);
                itemCustomer.SubItems.Add((simpleInfo.CURRPOINT.ToString()));
                // The original record is kept in Tag so that OK can clone it.
                itemCustomer.Tag = simpleInfo;

                m_listViewCustomer.Items.Add(itemCustomer);
            }            

            m_listViewCustomer.FullRowSelect = true;

            m_lblPage.Text = String.Format("{0} / {1}", m_PageInfo.mCurPage, m_PageInfo.GetTotalPages());
        }

        private void imgBtnDAPgUp_Click(object sender, EventArgs e)
        {
            if (m_PageInfo == null)
            {
                return;
            }

            m_PageInfo.PagePrev();

            UpdateCustomerListView();
        }

        private void imgBtnDAPgDn_Click(object sender, EventArgs e)
        {
            if (m_PageInfo == null)
            {
                return;
            }

            m_PageInfo.PageNext();

            UpdateCustomerListView();
        }


        /// <summary>
        /// Requires a selected row and returns a clone, so the caller's copy does not share the
        /// record held by the list item.
        /// </summary>
        private void m_btnOk_Click(object sender, EventArgs e)
        {
            m_SelectedInfo = null;

            if( m_listViewCustomer.SelectedItems.Count < 1)
            {
                MsgBox.Inform("고객을 선택 해 주세요.", false);
                return;
            }              

            if (m_listViewCustomer.SelectedItems[0].Tag == null)
            {
                return;
            }

            m_SelectedInfo = new CCustomerSimpleInfo();
            CCustomerSimpleInfo fromObject =(CCustomerSimpleInfo) m_listViewCustomer.SelectedItems[0].Tag;
           
            m_SelectedInfo = (CCustomerSimpleInfo)fromObject.Clone();

            Close();
        }

        /// <summary>
        /// Checks in order: the box is not empty, the text parses as a UInt32 (so no hyphens,
        /// letters or values above 4294967295), it has at least 9 characters, and no stored
        /// customer has exactly this number. The first failed check shows a message and leaves the
        /// form open.
        /// </summary>
        private void m_btnApplyNewCustomer_Click(object sender, EventArgs e)
        {
            m_SelectedInfo = null;

            if (m_imtbPhoneNo.Text == "")
            {
                MsgBox.Inform("신규 고객 전화번호를 입력 해 주세요.", false);
                return;
            }
            try
            {
                UInt32 nNumer =  UInt32.Parse(m_imtbPhoneNo.Text) ;

             }
            catch
            {
                MsgBox.Inform("신규 고객 전화번호는 숫자만 입력 해 주세요.", false);
                return;
            }

            if (m_imtbPhoneNo.Text.Length < 9)
            {
                MsgBox.Inform("신규 고객 전화번호의 자릿수가 모자랍니다.", false);
                return;
            }

            // The same containment lookup as search is reused, but only an exact string match on
            // CUSTOMER_TEL_NUM blocks the new customer.
            IList<CCustomerSimpleInfo> lstCustomerResults = m_Dao.SelectCustomerByPhoneNo("%" + m_imtbPhoneNo.Text + "%");
            if (lstCustomerResults != null && lstCustomerResults.Count > 0)
            {
                foreach (CCustomerSimpleInfo item in lstCustomerResults)
                {
                    if(item.CUSTOMER_TEL_NUM == m_imtbPhoneNo.Text)
                    {
                        MsgBox.Inform("이미 가입 되어 있는 고객 입니다.", false);
                        return;
                    }
                }                 
            }                        

            // Filling both fields makes IsNewCustomer return true for the caller.
            m_strNewCustomerPhoneNo = m_imtbPhoneNo.Text;
            m_SelectedInfo = new CCustomerSimpleInfo() { CUSTOMER_TEL_NUM = m_imtbPhoneNo.Text, IS_NEW = true };
            Close();
        }

        /// <summary>
        /// Only clears the outputs. The designer sets this button's DialogResult to Cancel, which
        /// closes the form when it is shown with ShowDialog.
        /// </summary>
        private void m_BtnCancel_Click(object sender, EventArgs e)
        {
            m_strNewCustomerPhoneNo = string.Empty;
            m_SelectedInfo = null;
        }

        private void m_imtbPhoneNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same search as the button; passing null is fine because the handler
            // never reads its arguments.
            if (e.KeyCode == Keys.Return)
            {
                m_btnSearch_Click(null, null);
            }
        }

      
    }
}
