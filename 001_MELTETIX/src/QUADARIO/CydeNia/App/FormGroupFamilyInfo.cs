/*
 * Shows a borderless dialog that lists the customers sharing a family group and lets the user
 * check or uncheck them to bind or unbind. The constructor chosen sets the mode. One constructor
 * takes a refer ID and lists that family with every row checked. The other takes a Customer: with
 * no REFERID it searches customers at the same address and offers to bind them, and with a REFERID
 * it lists that family for editing. Load builds the columns and fills the list from DaoBaseCRM.
 * Apply sends the checked or unchecked records to GroupToFamily and closes with DialogResult.OK on
 * success.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using QUADARIO.CydeNia.App.Model;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Payment;
using QUADARIO.CydeNia.App.Utils;

namespace QUADARIO.CydeNia.App
{
    public class FormGroupFamilyInfo : System.Windows.Forms.Form
    {
        /// <summary>
        /// These two imports let the title panel drag a window that has no system caption.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat a left press as a press on
        /// the caption, so it starts its own window move.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        
        /// <summary>
        /// Stays null in refer-ID mode, which is how LoadFamliy tells the two constructors apart.
        /// </summary>
        Customer mCustomer = null;
        DaoBaseCRM mDao;
        /// <summary>
        /// Set by the string constructor, or copied from mCustomer.REFERID in LoadFamliy.
        /// </summary>
        string mReferID = "";
        /// <summary>
        /// True only when a Customer without a REFERID was passed; it selects AddBind over EditBind
        /// and lowers the shown count by one.
        /// </summary>
        bool mForAddBind = false;
        /// <summary>
        /// True only from the string constructor; it pre-checks every row and turns off skipping
        /// the customer's own row.
        /// </summary>
        bool mCallFromCustomerInfo = true;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panelTitleBack;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label labelGuide1;
        private System.Windows.Forms.Label labelGuide2;
        private System.Windows.Forms.ListView listViewCustomer;
        private System.Windows.Forms.Label labelCnt;

        //제품에서 사용
        public FormGroupFamilyInfo(string sRefID)
        {
            InitializeComponent();
            mDao = new DaoBaseCRM();
            mReferID = sRefID;
            mCustomer = null;

            mForAddBind = false;
            mCallFromCustomerInfo = true;
        }

        //고객정보에서 가족묶기로 진입 - 기존 가족 조회,기존 가족 변경
        //customer.referid에 가족번호가 있는 상태
        //고객정보에서 가족묶기 신규로 진입 - 신규 가족 추가
        //customer.referid에 가족번호가 없는 상태
        public FormGroupFamilyInfo(Customer pCustomer)
        {
            InitializeComponent();
            mDao = new DaoBaseCRM();
            mReferID = "";
            mCustomer = pCustomer;
            // An empty REFERID means the customer has no family yet, so the form looks for address
            // matches to bind instead of editing a group.
            if (string.IsNullOrEmpty(mCustomer.REFERID))
            {
                mForAddBind = true;
            }
            else
            {
                mForAddBind = false;
            }
            mCallFromCustomerInfo = false;
        }

        private void panelTitleBack_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //윈도우 타이틀 빈영역 가져가도 이동
            if (e.Button == MouseButtons.Left)
            {
                // Mouse capture is released first so the faked caption press reaches the window
                // rather than staying with the panel.
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void FormGroupFamilyInfo_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            //테두리 설정(태두리 없는폼으로 만들었기때문에 .. )
            int width = 6;
            // The form has FormBorderStyle None, so each Paint draws its own 6-pixel frame in one
            // colour on all four sides.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.FromArgb(200, 215, 220), width, ButtonBorderStyle.Solid,
                                    Color.FromArgb(200, 215, 220), width, ButtonBorderStyle.Solid,
                                    Color.FromArgb(200, 215, 220), width, ButtonBorderStyle.Solid,
                                    Color.FromArgb(200, 215, 220), width, ButtonBorderStyle.Solid);
        }

        private void FormGroupFamilyInfo_Load(object sender, EventArgs e)
        {
            // Columns must exist before LoadFamliy adds rows with two subitems.
            Initcontrols();
            LoadFamliy();
        }

        private void Initcontrols()
        {
            // An image list 1 pixel wide and 28 high sets each details row to 28 pixels tall
            // without showing a visible image.
            ImageList listViewPayHistSmallImageLst = new ImageList();
            listViewPayHistSmallImageLst.ImageSize = new System.Drawing.Size(1, 28);
            listViewCustomer.SmallImageList = listViewPayHistSmallImageLst;
            listViewCustomer.CheckBoxes = true;
            // Clear drops designer columns and items, so the three columns are rebuilt here.
            listViewCustomer.Clear();
            listViewCustomer.Columns.Add("No", 40, HorizontalAlignment.Center);
            listViewCustomer.Columns.Add("전화번호", 180, HorizontalAlignment.Center);
            listViewCustomer.Columns.Add("구매회수", 110, HorizontalAlignment.Right);

            // The title and button text change only in add-bind mode.
            if (!mCallFromCustomerInfo && mForAddBind)
            {
                lblTitle.Text = "가족으로 묶기";
                btnApply.Text = "묶기";
            }
        }

        private void LoadFamliy()
        {
            listViewCustomer.Items.Clear();

            // Early returns leave the list empty and labelCnt at its designer text.
            if (mDao == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(mReferID) && mCustomer == null)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            System.Collections.Generic.IList<QUADARIO.CydeNia.App.Model.CustomerFamily> list = null;


            //pCustomer.referid에 가족번호가 있으면 가족조회, 없으면 주소찾기
            if (mCustomer == null)
            {
                //고객정보에서 가족조회로 진입
                list = mDao.SelectFamilyCustomerList(mReferID);
            }
            else
            {
                if (string.IsNullOrEmpty(mCustomer.REFERID))
                {
                    //고객관리에서 신규로 가족묶기 -> 같은 주소로 가족조회후에 신규 묶기로
                    string sTargetAddress = mCustomer.CUSTOMER_ADDRESS_1 + mCustomer.CUSTOMER_ADDRESS_2;
                    string sTargetAddress2 = mCustomer.ROAD_NAME_ADDRESS_1 + mCustomer.ROAD_NAME_ADDRESS_2;

                    Hashtable hashAddressParam = new Hashtable();
                    sTargetAddress = sTargetAddress.Replace(" ", "");
                    sTargetAddress2 = sTargetAddress2.Replace(" ", "");
                    if (!string.IsNullOrEmpty(sTargetAddress))
                    { hashAddressParam.Add("SEARCHTEXT1", "%" + sTargetAddress + "%"); }

                    if (!string.IsNullOrEmpty(sTargetAddress2))
                    { hashAddressParam.Add("SEARCHTEXT2", "%" + sTargetAddress2 + "%"); }

                    // With both addresses empty there is nothing to search on, so no query runs.
                    if (hashAddressParam.Count < 1)
                    {
                        return;
                    }

                    //지번주소, 도로명주소 검색

                    list = mDao.SelectFamilyCustomerListByAddress(hashAddressParam);

                    labelGuide2.Text = mCustomer.CUSTOMER_TEL_NUM + "를 아래 고객들과 가족으로 묶으시려면 '묶기'를 눌러주세요.";
                }
                else
                {
                    //고객정보에서 가족묶기 -> 등록된 고객의 가족번호로 가족조회
                    mReferID = mCustomer.REFERID;
                    list = mDao.SelectFamilyCustomerList(mReferID);
                }
            }

            if (list == null)
            {
                return;
            }

            if (list.Count < 1)
            {
                return;
            }


            listViewCustomer.BeginUpdate();
            int i = 0;
            foreach (QUADARIO.CydeNia.App.Model.CustomerFamily oFamily in list)
            {
                // In add-bind mode the customer's own row, matched by phone number, is skipped
                // because AddBind appends that customer separately. In every other mode, all rows
                // are shown.
                if (mCallFromCustomerInfo || !mForAddBind || !(oFamily.CUSTOMER_TEL_NUM == mCustomer.CUSTOMER_TEL_NUM))
                {
                    // Numbering counts only the rows shown, so it stays 1, 2, 3 even when the own
                    // row is skipped.
                    i++;

                    //가족구성원 목록
                    ListViewItem oItem = new ListViewItem(i.ToString());
                    // In refer-ID mode every row starts checked. Otherwise only rows that already
                    // carry a REFERID start checked, so address matches with no family start
                    // unchecked.
                    oItem.Checked = mCallFromCustomerInfo || !string.IsNullOrEmpty(oFamily.REFERID);
                    oItem.SubItems.Add(StringUtil.toPhoneNumFormat(oFamily.CUSTOMER_TEL_NUM));
                    oItem.SubItems.Add(oFamily.ORDER_CNT.ToString("#,##0"));
                    // The record is kept in Tag so that AddBind and EditBind can read it back from
                    // the checked items.
                    oItem.Tag = oFamily;

                    listViewCustomer.Items.Add(oItem);
                }
            }
            listViewCustomer.EndUpdate();
            if (mForAddBind)
            {
                // One is subtracted for the skipped own row, e.g. 4 address matches including the
                // customer give "총 3명".
                labelCnt.Text = string.Format("총 {0}명", (list.Count - 1).ToString("#,##0"));
            }
            else
            {
                labelCnt.Text = string.Format("총 {0}명", list.Count.ToString("#,##0"));
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Clicking the "No" header toggles every checkbox.
        /// </summary>
        private void listViewCustomer_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            //전체선택
            if (e.Column == 0)
            {
                CheckAll();
                return;
            }
        }

        private void CheckAll()
        {
            // If every row is already checked, all are unchecked; otherwise all are checked. An
            // empty list counts as all checked, and nothing changes.
            bool checkAll = IsCheckedAll();

            foreach (ListViewItem item in listViewCustomer.Items)
            {
                item.Checked = !checkAll;
            }
        }

        private bool IsCheckedAll()
        {
            //전체선택체크를 위해 자신의 체크상태를 리턴
            foreach (ListViewItem item in listViewCustomer.Items)
            {
                if (!item.Checked)
                {
                    return false;
                }
            }
            // With no items, this also returns true.
            return true;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            //checkbox하나라도 체크해제하면 가족구성원목록에서 제거되고, 
            //해제된 전화번호에 대해 refer(가족번호)를 전화번호로 변경하고 나머지 고객은 체크된 전화번호로 referid(가족번호)로 변경한다.

            bool bResult = false;

            if (mForAddBind)
            {
                bResult = AddBind();
            }
            else
            {
                bResult = EditBind();
            }

            if (bResult)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Needs at least one checked row and a Yes answer. It then joins the checked records plus
        /// a new record for mCustomer.
        /// </summary>
        private bool AddBind()
        {
            if (listViewCustomer.CheckedItems.Count < 1)
            {
                MsgBox.Inform("가족으로 묶을 대상을 하나 이상 선택해 주세요.", false);
                return false;
            }

            if (MsgBox.AskYesNo("선택한 고객을 같은 가족으로 묶을까요?\n같은 주소의 다른 전화를 가족으로 묶으면 구매이력이 합산되어 표시됩니다.", false, false) == DialogResult.No)
            {
                return false;
            }

            List<CustomerFamily> pList = new List<CustomerFamily>();

            for (int i = 0; i < listViewCustomer.CheckedItems.Count; i++)
            {
                QUADARIO.CydeNia.App.Model.CustomerFamily oFamily = (QUADARIO.CydeNia.App.Model.CustomerFamily)listViewCustomer.CheckedItems[i].Tag;
                pList.Add(oFamily);
            }

            // The current customer was left out of the rows, so it is rebuilt from mCustomer's
            // name and phone with the current time.
            QUADARIO.CydeNia.App.Model.CustomerFamily oCustomer = new QUADARIO.CydeNia.App.Model.CustomerFamily();
            oCustomer.CUSTOMER_NAME = mCustomer.CUSTOMER_NAME;
            oCustomer.CUSTOMER_TEL_NUM = mCustomer.CUSTOMER_TEL_NUM;
            oCustomer.CREATE_DATE = System.DateTime.Now;

            pList.Add(oCustomer);

            GroupToFamily v_GroupToFamily = new GroupToFamily();
            // Only a result of -100 is treated as a refusal; any other value goes on to Join.
            if (v_GroupToFamily.CheckJoin(pList) == -100)
            {
                MsgBox.Inform("가족으로 묶을 대상이 이미 다른 가족으로 묶여 있어 합칠 수가 없습니다.", false);                
                return false;
            }
            else
            {
                if (v_GroupToFamily.Join(pList))
                {
                    return true;
                }
                else
                {
                    MsgBox.Inform("가족으로 묶는 도중 실패 하였습니다.\n다시 시도해 주시기 바랍니다.", false);
                    return false;
                }
            }
        }

        private bool EditBind()
        {
            // If nothing was unchecked, there is nothing to remove, and the dialog closes as OK.
            if (this.listViewCustomer.Items.Count == this.listViewCustomer.CheckedItems.Count)
            {
                return true;
            }

            if (MsgBox.AskYesNo("선택하지 않은 고객을 가족묶음에서 해제할까요?", false, false) == DialogResult.No)
            {
                return false;
            }

            bool bCheckNotDefaultFamily = false;
            List<CustomerFamily> pList = new List<CustomerFamily>();

            // If at most one member stays checked, the group cannot remain, so every row goes to
            // Remove, e.g. 3 members with 1 checked pass all 3.
            if (this.listViewCustomer.CheckedItems.Count <= 1)
            {
                //혼자 남으니까 가족해체
                foreach (ListViewItem item in this.listViewCustomer.Items)
                {
                    QUADARIO.CydeNia.App.Model.CustomerFamily oFamily = (QUADARIO.CydeNia.App.Model.CustomerFamily)item.Tag;
                    pList.Add(oFamily);
                }
            }
            else
            {
                //나머지가 둘 이상이니까 수정
                foreach (ListViewItem item in this.listViewCustomer.Items)
                {
                    //체크해제된것
                    if (!item.Checked)
                    {
                        QUADARIO.CydeNia.App.Model.CustomerFamily oFamily = (QUADARIO.CydeNia.App.Model.CustomerFamily)item.Tag;
                        pList.Add(oFamily);

                        //가족번호를 전화번호로 만들었던 고객이 있으면 체크해제 비움
                        if (oFamily.REFERID == oFamily.CUSTOMER_TEL_NUM)
                        {
                            bCheckNotDefaultFamily = true;
                        }
                    }
                }
            }

            GroupToFamily v_GroupToFamily = new GroupToFamily();
            v_GroupToFamily.Remove(pList);

            //혼자 떨어져나온고객이 가족번호를 전화번호로 만들어서 가족이 되었다면, 나머지 고객도 체크되어있는 고객들을 가지고 다시 가족으로 만듦
            if (bCheckNotDefaultFamily)
            {
                pList.Clear();
                foreach (ListViewItem item in this.listViewCustomer.Items)
                {
                    if (item.Checked)
                    {
                        QUADARIO.CydeNia.App.Model.CustomerFamily oFamily = (QUADARIO.CydeNia.App.Model.CustomerFamily)item.Tag;
                        pList.Add(oFamily);
                    }
                }
                v_GroupToFamily.Join(pList);
            }

            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing with Cancel tells the caller that nothing was changed.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires Load, Paint, the title panel's MouseMove, both button
        /// Clicks and the list's ColumnClick. FormBorderStyle None is why Paint draws a frame and
        /// the panel handles dragging.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.panelTitleBack = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.labelGuide1 = new System.Windows.Forms.Label();
            this.labelGuide2 = new System.Windows.Forms.Label();
            this.listViewCustomer = new System.Windows.Forms.ListView();
            this.labelCnt = new System.Windows.Forms.Label();
            this.panelTitleBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(178, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(136, 21);
            this.lblTitle.TabIndex = 23;
            this.lblTitle.Text = "가족 묶기 정보";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelTitleBack
            // 
            this.panelTitleBack.BackColor = System.Drawing.Color.FromArgb(91, 129, 148);
            this.panelTitleBack.Controls.Add(this.lblTitle);
            this.panelTitleBack.Location = new System.Drawing.Point(6, 6);
            this.panelTitleBack.Name = "panelTitleBack";
            this.panelTitleBack.Size = new System.Drawing.Size(507, 39);
            this.panelTitleBack.TabIndex = 169;
            this.panelTitleBack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelTitleBack_MouseMove);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCancel.Location = new System.Drawing.Point(394, 320);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 43);
            this.btnCancel.TabIndex = 170;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnApply.Location = new System.Drawing.Point(394, 269);
            this.btnApply.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(83, 43);
            this.btnApply.TabIndex = 171;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // labelGuide1
            // 
            this.labelGuide1.AutoSize = true;
            this.labelGuide1.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelGuide1.Location = new System.Drawing.Point(12, 55);
            this.labelGuide1.Name = "labelGuide1";
            this.labelGuide1.Size = new System.Drawing.Size(324, 38);
            this.labelGuide1.TabIndex = 172;
            this.labelGuide1.Text = "가족으로 묶은 고객 목록을 표시합니다.\r\n가족으로 묶으면 매출정보가 합산되어 표시됩니다.";
            // 
            // labelGuide2
            // 
            this.labelGuide2.AutoSize = true;
            this.labelGuide2.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelGuide2.Location = new System.Drawing.Point(12, 101);
            this.labelGuide2.Name = "labelGuide2";
            this.labelGuide2.Size = new System.Drawing.Size(396, 19);
            this.labelGuide2.TabIndex = 172;
            this.labelGuide2.Text = "체크를 풀고 적용을 누르면 풀린 고객은 가족에서 제외됩니다. ";
            // 
            // listViewCustomer
            // 
            this.listViewCustomer.CheckBoxes = true;
            this.listViewCustomer.FullRowSelect = true;
            this.listViewCustomer.GridLines = true;
            this.listViewCustomer.HideSelection = false;
            this.listViewCustomer.Location = new System.Drawing.Point(16, 134);
            this.listViewCustomer.MultiSelect = false;
            this.listViewCustomer.Name = "listViewCustomer";
            this.listViewCustomer.Size = new System.Drawing.Size(351, 229);
            this.listViewCustomer.TabIndex = 173;
            this.listViewCustomer.UseCompatibleStateImageBehavior = false;
            this.listViewCustomer.View = System.Windows.Forms.View.Details;
            this.listViewCustomer.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewCustomer_ColumnClick);
            // 
            // labelCnt
            // 
            this.labelCnt.AutoSize = true;
            this.labelCnt.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelCnt.Location = new System.Drawing.Point(390, 134);
            this.labelCnt.Name = "labelCnt";
            this.labelCnt.Size = new System.Drawing.Size(50, 19);
            this.labelCnt.TabIndex = 172;
            this.labelCnt.Text = "총 0명";
            // 
            // FormGroupFamilyInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(517, 380);
            this.Controls.Add(this.listViewCustomer);
            this.Controls.Add(this.labelCnt);
            this.Controls.Add(this.labelGuide2);
            this.Controls.Add(this.labelGuide1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.panelTitleBack);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FormGroupFamilyInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormGroupFamilyInfo";
            this.Load += new System.EventHandler(this.FormGroupFamilyInfo_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormGroupFamilyInfo_Paint);
            this.panelTitleBack.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
