/*
 * A modal dialog for picking one active delivery person. On Load it styles the form, loads button
 * images, queries the people whose STATUS is "Y" through mDao, and writes their names onto a grid
 * of 18 image buttons that pages up and down through mLstDeliveryMan with mDeliveryManPI. Clicking
 * a named button finds that person again in the list, stores the ID and name in the public fields,
 * and closes with DialogResult.OK. The hidden list view handlers fill the same fields from its
 * columns, and the cancel buttons close with DialogResult.Cancel. Callers read sDeliveryManID and
 * sDeliveryManName once the dialog has closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.GUIControl;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;
using MELTETIX.ModooPos.App.common;

namespace QUADARIO.CydeNia.App
{
    public partial class FormRecoveryPlateMan : Form
    {
        /// <summary>
        /// Results read by the caller. The cancel handlers reset only sDeliveryManName, so
        /// sDeliveryManID keeps whatever a selection handler last wrote.
        /// </summary>
        public string sDeliveryManID = string.Empty;
        public string sDeliveryManName = string.Empty;
        private DaoBaseCRM mDao;
        /// <summary>
        /// The full result list that every page is sliced from. The name-button click handler also
        /// searches it.
        /// </summary>
        private List<DeliveryMan> mLstDeliveryMan;
        /// <summary>
        /// Paging state, created on the first load with 18 items per page, which matches the 18
        /// name buttons.
        /// </summary>
        private PageInfo mDeliveryManPI;

        public FormRecoveryPlateMan()
        {
            InitializeComponent();
            // Created here, before Load runs, because InitDeliveryManButtons queries through it
            // during Load.
            mDao = new DaoBaseCRM();
        }

        private void FormPickDeliveryMan_Load(object sender, EventArgs e)
        {
            // The images are set first and the names second. ShowDeliveryManPerPage writes only
            // Text and ForeColor, so the button images stay as set here.
            InitUIControls();
            InitDeliveryManButtons();
        }

        /// <summary>
        /// 배달원정보
        /// </summary>
        void FillDeliveryMan()
        {
            // ListView.Clear removes the columns as well as the items, which is why all four
            // columns are added again below.
            listViewDeliveryMan.Clear();

            listViewDeliveryMan.Columns.Add("No", 40, HorizontalAlignment.Center);
            listViewDeliveryMan.Columns.Add("배달원", 80, HorizontalAlignment.Center);
            listViewDeliveryMan.Columns.Add("연락처", 120, HorizontalAlignment.Center);
            // A zero-width column keeps the ID out of sight. The list handlers still read it as
            // SubItems[3], while the name is SubItems[1].
            listViewDeliveryMan.Columns.Add("배달원ID", 0, HorizontalAlignment.Center);

            IList<DeliveryMan> answerList = null;
            System.Collections.Hashtable conditions = new System.Collections.Hashtable();
            // Only rows with STATUS "Y" are requested.
            conditions.Add("STATUS", "Y");
            answerList = mDao.getDeliveryManList(conditions);

            if (answerList != null && answerList.Count > 0)
            {
                // The row number shown in the first column starts at 1, not 0.
                int i = 1;

                foreach (DeliveryMan vo in answerList)
                {
                    ListViewItem li = new ListViewItem(i.ToString());
                    li.SubItems.Add(vo.EMPLOYEE_NAME.TrimEnd());
                    li.SubItems.Add(StringUtil.toPhoneNumFormat(vo.EMPLOYEE_PHONE_NO.TrimEnd()));
                    li.SubItems.Add(vo.EMPLOYEE_NO.ToString());
                    listViewDeliveryMan.Items.Add(li);
                    i++;
                }//foreach

                answerList.Clear();

                // Preselects the first row, so a confirm without a click picks the first person.
                listViewDeliveryMan.Items[0].Selected = true; // 첫번째 row 선택
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            sDeliveryManName = string.Empty;
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Confirms the list view selection. The ID comes from column 3 and the name from column 1,
        /// and the dialog closes with OK.
        /// </summary>
        private void btnSel_Click(object sender, EventArgs e)
        {
            // With nothing selected the index is -1, so the check below shows the message.
            int selIndex = listViewDeliveryMan.SelectedItems.Count > 0 ? listViewDeliveryMan.SelectedItems[0].Index : -1;
            // With nothing selected, the dialog shows an error and stays open with the fields
            // unchanged.
            if (selIndex < 0)
            {
                MsgBox.Error("배달원을 지정해주세요!", false);
                return;
            }

            sDeliveryManID = listViewDeliveryMan.Items[selIndex].SubItems[3].Text;
            sDeliveryManName = listViewDeliveryMan.Items[selIndex].SubItems[1].Text;

            this.DialogResult = DialogResult.OK;
            Close();
        }
        private void listViewDeliveryMan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared, so it returns early when no item
            // is selected.
            if (listViewDeliveryMan.SelectedItems.Count < 1)
                return;

            // Keeps the public fields in step with the highlighted row without closing the dialog.
            int selIndex = listViewDeliveryMan.SelectedItems[0].Index;
            sDeliveryManID = listViewDeliveryMan.Items[selIndex].SubItems[3].Text;
            sDeliveryManName = listViewDeliveryMan.Items[selIndex].SubItems[1].Text;
        }

        /// <summary>
        /// A double-click both selects and confirms, like btnSel_Click but without the error
        /// message.
        /// </summary>
        private void listViewDeliveryMan_DoubleClick(object sender, EventArgs e)
        {
            if (listViewDeliveryMan.SelectedItems.Count < 1)
                return;

            int selIndex = listViewDeliveryMan.SelectedItems[0].Index;
            sDeliveryManID = listViewDeliveryMan.Items[selIndex].SubItems[3].Text;
            sDeliveryManName = listViewDeliveryMan.Items[selIndex].SubItems[1].Text;

            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void InitUIControls()
        {
            // The title label gets the same background as the form so it blends in.
            this.BackColor = Color.FromArgb(74, 106, 142);
            this.labelTitle.BackColor = Color.FromArgb(74, 106, 142);
            
            //배달원리스트
            Image imgBgTable = Image.FromFile(Program.mAppPath + "./images/bgimgline.png");
            // Image.FromFile throws if the file is missing, which would stop the rest of the Load
            // setup.
            pictureBoxBgTable.Image = imgBgTable;

            // Each of the 18 name buttons uses the same normal, pressed and hover images.
            SetImageButton(ref imgBtnDelMan1, 
                "./images/selectbar104_n.png",
                "./images/selectbar104_s.png",
                "./images/selectbar104_f.png");

            SetImageButton(ref imgBtnDelMan2,
                "./images/selectbar104_n.png",
                "./images/selectbar104_s.png",
                "./images/selectbar104_f.png");

            SetImageButton(ref imgBtnDelMan3,
                "./images/selectbar104_n.png",
                "./images/selectbar104_s.png",
                "./images/selectbar104_f.png");

            SetImageButton(ref imgBtnDelMan4,
                "./images/selectbar104_n.png",
                "./images/selectbar104_s.png",
                "./images/selectbar104_f.png");

            SetImageButton(ref imgBtnDelMan5,
                "./images/selectbar104_n.png",
                "./images/selectbar104_s.png", 
                "./images/selectbar104_f.png");

            SetImageButton(ref imgBtnDelMan6, 
                "./images/selectbar104_n.png", 
                "./images/selectbar104_s.png", 
                "./images/selectbar104_f.png");

            SetImageButton(ref imgBtnDelMan7, 
                "./images/selectbar104_n.png", 
                "./images/selectbar104_s.png", 
                "./images/selectbar104_f.png");

            SetImageButton(ref imgBtnDelMan8, 
                "./images/selectbar104_n.png", 
                "./images/selectbar104_s.png", 
                "./images/selectbar104_f.png");

            SetImageButton(ref imgBtnDelMan9, 
                "./images/selectbar104_n.png", 
                "./images/selectbar104_s.png", 
                "./images/selectbar104_f.png");

            SetImageButton(ref imgBtnDelMan10,
                "./images/selectbar104_n.png",
                "./images/selectbar104_s.png",
                "./images/selectbar104_f.png");

            SetImageButton(ref imgBtnDelMan11,
                "./images/selectbar104_n.png", 
                "./images/selectbar104_s.png", 
                "./images/selectbar104_f.png");

            SetImageButton(ref imgBtnDelMan12,
                "./images/selectbar104_n.png", 
                "./images/selectbar104_s.png", 
                "./images/selectbar104_f.png");

            SetImageButton(ref imgBtnDelMan13,
                "./images/selectbar104_n.png", 
                "./images/selectbar104_s.png", 
                "./images/selectbar104_f.png");

            SetImageButton(ref imgBtnDelMan14, 
                "./images/selectbar104_n.png", 
                "./images/selectbar104_s.png", 
                "./images/selectbar104_f.png");

            SetImageButton(ref imgBtnDelMan15, 
                "./images/selectbar104_n.png", 
                "./images/selectbar104_s.png", 
                "./images/selectbar104_f.png");

            SetImageButton(ref imgBtnDelMan16, 
                "./images/selectbar104_n.png", 
                "./images/selectbar104_s.png", 
                "./images/selectbar104_f.png");

            SetImageButton(ref imgBtnDelMan17, 
                "./images/selectbar104_n.png", 
                "./images/selectbar104_s.png", 
                "./images/selectbar104_f.png");

            SetImageButton(ref imgBtnDelMan18, 
                "./images/selectbar104_n.png", 
                "./images/selectbar104_s.png", 
                "./images/selectbar104_f.png");

            SetImageButton(ref imgBtnDeliveryManPgUp,
                "./images/list02_up_n.png", 
                "./images/list02_up_s.png", 
                "./images/list02_up_f.png");

            SetImageButton(ref imgBtnDeliveryManPgDn,
                "./images/list02_down_n.png", 
                "./images/list02_down_s.png", 
                "./images/list02_down_f.png");

            SetImageButton(ref imgBtnCancel, 
                "./images/bu_cancel104_n.png",
                "./images/bu_cancel104_s.png",
                "./images/bu_cancel104_f.png");
        }

        /// <summary>
        /// Paths are joined to Program.mAppPath. The normal image is always loaded, and an empty
        /// pressed or hover path leaves that image untouched.
        /// </summary>
        private void SetImageButton(ref ImageButton btn, string sImagNormal, string sImagPress = "", string sImagHover = "")
        {
            btn.NormalImage = Image.FromFile(Program.mAppPath + sImagNormal);

            if (!string.IsNullOrEmpty(sImagPress))
            {
                btn.DownImage = System.Drawing.Image.FromFile(Program.mAppPath + sImagPress);
            }

            if (!string.IsNullOrEmpty(sImagHover))
            {
                btn.HoverImage = System.Drawing.Image.FromFile(Program.mAppPath + sImagHover);
            }
        }

        private void FormPickDeliveryMan_Paint(object sender, PaintEventArgs e)
        {
            int width = 6;
            // The form has no border style, so the paint handler draws a 6-pixel white frame
            // around the client area.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                        Color.White, width, ButtonBorderStyle.Solid,
                        Color.White, width, ButtonBorderStyle.Solid,
                        Color.White, width, ButtonBorderStyle.Solid,
                        Color.White, width, ButtonBorderStyle.Solid);
        }

        private void imgBtnCancel_Click(object sender, EventArgs e)
        {
            sDeliveryManName = string.Empty;
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 배달원정보
        /// </summary>
        void InitDeliveryManButtons()
        {
            // Empties any earlier list before the query runs again.
            if (mLstDeliveryMan != null)
                mLstDeliveryMan.Clear();

            System.Collections.Hashtable conditions = new System.Collections.Hashtable();
            conditions.Add("STATUS", "Y");

            IList<DeliveryMan> answerList = mDao.getDeliveryManList(conditions);

            if (answerList != null && answerList.Count > 0)
            {
                // The "as" cast yields null if the DAO returns an IList that is not a
                // List<DeliveryMan>.
                mLstDeliveryMan = answerList as List<DeliveryMan>;

                // On a reload the existing PageInfo is kept and only its item count changes, so
                // the current page stays as it was.
                if (mDeliveryManPI == null)
                    mDeliveryManPI = new PageInfo(mLstDeliveryMan.Count, 18);
                else
                    mDeliveryManPI.mItemCnt = mLstDeliveryMan.Count;

                ShowDeliveryManPerPage(mLstDeliveryMan);
            }
        }

        /// <summary>
        /// 페이지당 배달원정보 보여줌
        /// </summary>
        void ShowDeliveryManPerPage(List<DeliveryMan> lstDeliveryMan)
        {
            if (mDeliveryManPI == null) 
                return;

            // For example, page 2 with 18 per page and 25 items gives startIndex 18 and endIndex
            // min(36, 25) = 25. Seven people then fill imgBtnDelMan1 to imgBtnDelMan7.
            int startIndex = (mDeliveryManPI.mCurPage - 1) * mDeliveryManPI.mItemPerPage;
            int endIndex = mDeliveryManPI.mCurPage * mDeliveryManPI.mItemPerPage >= mDeliveryManPI.mItemCnt ? mDeliveryManPI.mItemCnt : mDeliveryManPI.mCurPage * mDeliveryManPI.mItemPerPage;

            // Clearing first stops names from a fuller earlier page staying on buttons this page
            // does not reach.
            ClearDeliveryManBtnText();

            int idx = 0;
            for (int i = startIndex; i < endIndex; ++i)
            {
                DeliveryMan deMan = lstDeliveryMan[i];

                // idx counts from 1 on every page, so the first person of any page lands on
                // imgBtnDelMan1.
                idx++;
                string sCtlName = string.Format("imgBtnDelMan{0}", idx);

                // Controls[name] searches only the form's direct children, and that is where the
                // designer adds these buttons.
                if (this.Controls[sCtlName] != null)
                {
                    // An empty EX_DELIVERY_MAN_ID shows the name in white, and any other value
                    // shows it in yellow.
                    if (string.IsNullOrEmpty(deMan.EX_DELIVERY_MAN_ID))
                    {//비행원
                        this.Controls[sCtlName].ForeColor = Color.White;
                    }
                    else
                    {//제휴배달원
                        this.Controls[sCtlName].ForeColor = Color.Yellow;
                    }
                    // The trimmed name is the only data the button keeps. imgBtnDelMan_Click uses
                    // it to find the person again.
                    this.Controls[sCtlName].Text = deMan.EMPLOYEE_NAME.TrimEnd();
                }
            }
        }


        void ClearDeliveryManBtnText()
        {
            // The loop runs 1 to 18 to match the buttons imgBtnDelMan1 to imgBtnDelMan18.
            for (int i = 1; i <= 18; ++i)
            {
                string sCtlName = string.Format("imgBtnDelMan{0}", i);

                if (this.Controls[sCtlName] != null)
                {
                    this.Controls[sCtlName].Text = string.Empty;
                }
            }
        }

        private void imgBtnDeliveryManPgUp_Click(object sender, EventArgs e)
        {
            // Paging does nothing before the first successful load, or while the current page is
            // 0.
            if (mDeliveryManPI == null || mDeliveryManPI.mCurPage == 0)
                return;

            mDeliveryManPI.PagePrev();
            ShowDeliveryManPerPage(mLstDeliveryMan);
        }

        private void imgBtnDeliveryManPgDn_Click(object sender, EventArgs e)
        {
            if (mDeliveryManPI == null || mDeliveryManPI.mCurPage == 0)
                return;

            mDeliveryManPI.PageNext();
            ShowDeliveryManPerPage(mLstDeliveryMan);
        }

        /// <summary>
        /// All 18 name buttons share this handler.
        /// </summary>
        private void imgBtnDelMan_Click(object sender, EventArgs e)
        {
            ImageButton curVanBtn = sender as ImageButton;
            // A button with empty text is an unused slot on the current page, so clicking it does
            // nothing.
            if (curVanBtn == null || string.IsNullOrEmpty(curVanBtn.Text))
                return;

            // The pressed button carries only a trimmed name, so the rider is found again by name
            // in the full list. EMPLOYEE_NAME is trimmed before comparing, and
            // with duplicate names the first in the list wins.
            DeliveryMan query = mLstDeliveryMan.Find(T => T.EMPLOYEE_NAME.TrimEnd() == curVanBtn.Text);
            if (query == null)
                return;

            // The untrimmed EMPLOYEE_NAME is stored here, while the list view path stores the
            // trimmed text from its column.
            sDeliveryManID = query.EMPLOYEE_NO;
            sDeliveryManName = query.EMPLOYEE_NAME;

            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
