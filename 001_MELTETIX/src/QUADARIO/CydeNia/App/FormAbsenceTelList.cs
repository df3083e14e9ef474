/*
 * Shows the missed-call list held in GlobalValue.FormMain.m_sAbsenceTelInfo in a borderless
 * dialog, six rows per page with the last list entry first. Create must run before the form loads,
 * because Load and UpdateTelListView do nothing until m_bCreate is set. Paging buttons move
 * m_iCurPageIndex and redraw the list. Delete buttons change the shared list through the main form
 * and then recompute the page count. When Create gets a FormInputPhoneNum, the dialog sits at an
 * offset from it, hides its close button, and passes a clicked row's number to it.
 */
namespace QUADARIO.CydeNia.App
{
    using MELTETIX.ModooPos.App.common;
    using MELTETIX.ModooPos.App.ui;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using QUADARIO.CydeNia.App.Utils;

    public class FormAbsenceTelList : Form
    {
        /// <summary>
        /// Set only by Create; guards UpdateTelListView so the list is never filled before the form
        /// is set up.
        /// </summary>
        private bool m_bCreate;
        private Button m_btnCancel;
        private Button m_btnDelete;
        private Button m_btnDeleteAll;
        private Button m_btnNext;
        private Button m_btnPrev;
        private IContainer components;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        /// <summary>
        /// Null unless Create received a parent; the list click handler does nothing while it is
        /// null.
        /// </summary>
        private FormInputPhoneNum m_Parent;
        /// <summary>
        /// Zero-based page index, shown one-based in m_lblPage.
        /// </summary>
        private int m_iCurPageIndex;
        private int m_iTotalPageCount;
        private ImageList imageList1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label m_lblPage;
        private Label m_lblTotalCount;
        private ListView m_lviewTelList;

        public FormAbsenceTelList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Ceiling division by the page size: 13 entries give 13 / 6 = 2 with remainder 1, so 3
        /// pages; 12 give 2; 0 give 0.
        /// </summary>
        public void CalcTotalPage()
        {
            this.m_iTotalPageCount = GlobalValue.FormMain.m_sAbsenceTelInfo.Count / 6;
            if ((GlobalValue.FormMain.m_sAbsenceTelInfo.Count % 6) > 0)
            {
                this.m_iTotalPageCount++;
            }
        }

        /// <summary>
        /// Offsets are added to the parent's screen location. The method always returns true.
        /// </summary>
        public bool Create(int iXOffset = 0, int iYOffset = 0, FormInputPhoneNum ctrlParent = null)
        {
            if (ctrlParent != null)
            {
                this.m_Parent = ctrlParent;
            }
            this.BackColor = Color.FromArgb(0x47, 0x58, 0x72);
            if (ctrlParent != null)
            {
                this.m_btnCancel.Visible = false;
                // Matching the parent's height lets the dialog line up beside it.
                this.Height = ctrlParent.Height;
            }
            this.InitControl();
            if (ctrlParent != null)
            {
                base.StartPosition = FormStartPosition.Manual;
                base.Location = new Point(ctrlParent.Location.X + iXOffset, ctrlParent.Location.Y + iYOffset);
            }
            this.m_bCreate = true;
            return true;
        }

        /// <summary>
        /// A form shown without Create stays empty.
        /// </summary>
        private void FormAbsenceTelList_Load(object sender, EventArgs e)
        {
            if (this.m_bCreate)
            {
                this.UpdateTelListView();
            }
        }

        private void FormAbsenceTelList_Paint(object sender, PaintEventArgs e)
        {
            int width = 6;
            // Draws a 6-pixel white frame on all four sides, since the form has no border of its
            // own.
            ControlPaint.DrawBorder(e.Graphics, base.ClientRectangle, Color.White, width, ButtonBorderStyle.Solid, Color.White, width, ButtonBorderStyle.Solid, Color.White, width, ButtonBorderStyle.Solid, Color.White, width, ButtonBorderStyle.Solid);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitControl()
        {
            this.m_lviewTelList.Items.Clear();
            this.m_lblTotalCount.Text = "";
            this.m_lblPage.Text = "0 / 0";
        }

        /// <summary>
        /// Columns are added as columnHeader4, 1, 2, 3, so column 0 is the zero-width columnHeader4
        /// holding each item's empty main text. The 1x40 image list sets the row height.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.label1 = new Label();
            this.m_lviewTelList = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.imageList1 = new ImageList(this.components);
            this.m_btnDelete = new Button();
            this.m_btnDeleteAll = new Button();
            this.m_btnCancel = new Button();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.m_lblTotalCount = new Label();
            this.m_btnPrev = new Button();
            this.m_btnNext = new Button();
            this.m_lblPage = new Label();
            this.columnHeader4 = new ColumnHeader();
            base.SuspendLayout();
            this.label1.Font = new Font("NanumBarunGothic", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x81);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(8, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x151, 0x16);
            this.label1.TabIndex = 0;
            this.label1.Text = "부재중 전화 리스트";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.m_lviewTelList.BackColor = Color.FromArgb(0x58, 0x71, 0x90);
            this.m_lviewTelList.BorderStyle = BorderStyle.FixedSingle;
            this.m_lviewTelList.Columns.AddRange(new ColumnHeader[] { this.columnHeader4, this.columnHeader1, this.columnHeader2, this.columnHeader3 });
            this.m_lviewTelList.Font = new Font("NanumBarunGothic", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0x81);
            this.m_lviewTelList.ForeColor = Color.White;
            this.m_lviewTelList.FullRowSelect = true;
            this.m_lviewTelList.GridLines = true;
            this.m_lviewTelList.Location = new Point(12, 80);
            this.m_lviewTelList.MultiSelect = false;
            this.m_lviewTelList.Name = "m_lviewTelList";
            this.m_lviewTelList.Scrollable = false;
            this.m_lviewTelList.Size = new Size(0x14d, 0x111);
            this.m_lviewTelList.SmallImageList = this.imageList1;
            this.m_lviewTelList.TabIndex = 1;
            this.m_lviewTelList.UseCompatibleStateImageBehavior = false;
            this.m_lviewTelList.View = View.Details;
            this.m_lviewTelList.Click += new EventHandler(this.m_lviewTelList_Click);
            this.columnHeader1.DisplayIndex = 0;
            this.columnHeader1.Text = "순서";
            this.columnHeader1.TextAlign = HorizontalAlignment.Center;
            this.columnHeader1.Width = 0x2e;
            this.columnHeader2.DisplayIndex = 1;
            this.columnHeader2.Text = "전화번호";
            this.columnHeader2.TextAlign = HorizontalAlignment.Center;
            this.columnHeader2.Width = 0x8a;
            this.columnHeader3.DisplayIndex = 2;
            this.columnHeader3.Text = "시간";
            this.columnHeader3.TextAlign = HorizontalAlignment.Center;
            this.columnHeader3.Width = 0x92;
            this.imageList1.ColorDepth = ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new Size(1, 40);
            this.imageList1.TransparentColor = Color.Transparent;
            this.m_btnDelete.BackColor = Color.FromArgb(0x45, 0x6d, 0x8d);
            this.m_btnDelete.FlatStyle = FlatStyle.Flat;
            this.m_btnDelete.Font = new Font("NanumBarunGothic", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0x81);
            this.m_btnDelete.ForeColor = Color.White;
            this.m_btnDelete.Location = new Point(13, 0x1a7);
            this.m_btnDelete.Name = "m_btnDelete";
            this.m_btnDelete.Size = new Size(0x61, 0x2d);
            this.m_btnDelete.TabIndex = 2;
            this.m_btnDelete.Text = "선택 삭제";
            this.m_btnDelete.UseVisualStyleBackColor = false;
            this.m_btnDelete.Click += new EventHandler(this.m_btnDelete_Click);
            this.m_btnDeleteAll.BackColor = Color.FromArgb(0x45, 0x6d, 0x8d);
            this.m_btnDeleteAll.FlatStyle = FlatStyle.Flat;
            this.m_btnDeleteAll.Font = new Font("NanumBarunGothic", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0x81);
            this.m_btnDeleteAll.ForeColor = Color.White;
            this.m_btnDeleteAll.Location = new Point(0xf6, 0x1a7);
            this.m_btnDeleteAll.Name = "m_btnDeleteAll";
            this.m_btnDeleteAll.Size = new Size(0x61, 0x2d);
            this.m_btnDeleteAll.TabIndex = 3;
            this.m_btnDeleteAll.Text = "전체 삭제";
            this.m_btnDeleteAll.UseVisualStyleBackColor = false;
            this.m_btnDeleteAll.Click += new EventHandler(this.m_btnDeleteAll_Click);
            this.m_btnCancel.BackColor = Color.FromArgb(0x45, 0x6d, 0x8d);
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_btnCancel.FlatStyle = FlatStyle.Flat;
            this.m_btnCancel.Font = new Font("NanumBarunGothic", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0x81);
            this.m_btnCancel.ForeColor = Color.White;
            this.m_btnCancel.Location = new Point(0x83, 0x1a7);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new Size(0x61, 0x2d);
            this.m_btnCancel.TabIndex = 5;
            this.m_btnCancel.Text = "닫기";
            this.m_btnCancel.UseVisualStyleBackColor = false;
            this.label2.BackColor = Color.FromArgb(0x81, 0x97, 0xb1);
            this.label2.BorderStyle = BorderStyle.FixedSingle;
            this.label2.Font = new Font("NanumBarunGothic", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x81);
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(12, 0x45);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x31, 0x24);
            this.label2.TabIndex = 6;
            this.label2.Text = "번호";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.label3.BackColor = Color.FromArgb(0x81, 0x97, 0xb1);
            this.label3.BorderStyle = BorderStyle.FixedSingle;
            this.label3.Font = new Font("NanumBarunGothic", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x81);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(60, 0x45);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x8b, 0x24);
            this.label3.TabIndex = 7;
            this.label3.Text = "전화 번호";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            this.label4.BackColor = Color.FromArgb(0x81, 0x97, 0xb1);
            this.label4.BorderStyle = BorderStyle.FixedSingle;
            this.label4.Font = new Font("NanumBarunGothic", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x81);
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(0xc5, 0x45);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x95, 0x24);
            this.label4.TabIndex = 8;
            this.label4.Text = "전화 온 시간";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            this.m_lblTotalCount.ForeColor = Color.White;
            this.m_lblTotalCount.Location = new Point(0xf5, 0x2e);
            this.m_lblTotalCount.Name = "m_lblTotalCount";
            this.m_lblTotalCount.Size = new Size(0x62, 0x17);
            this.m_lblTotalCount.TabIndex = 9;
            this.m_lblTotalCount.Text = "총갯수";
            this.m_lblTotalCount.TextAlign = ContentAlignment.MiddleRight;
            this.m_btnPrev.BackColor = Color.FromArgb(0x45, 0x6d, 0x8d);
            this.m_btnPrev.FlatStyle = FlatStyle.Flat;
            this.m_btnPrev.Font = new Font("NanumBarunGothic", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0x81);
            this.m_btnPrev.ForeColor = Color.White;
            this.m_btnPrev.Location = new Point(12, 0x167);
            this.m_btnPrev.Name = "m_btnPrev";
            this.m_btnPrev.Size = new Size(0x61, 0x2d);
            this.m_btnPrev.TabIndex = 10;
            this.m_btnPrev.Text = "이전";
            this.m_btnPrev.UseVisualStyleBackColor = false;
            this.m_btnPrev.Click += new EventHandler(this.m_btnPrev_Click);
            this.m_btnNext.BackColor = Color.FromArgb(0x45, 0x6d, 0x8d);
            this.m_btnNext.FlatStyle = FlatStyle.Flat;
            this.m_btnNext.Font = new Font("NanumBarunGothic", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0x81);
            this.m_btnNext.ForeColor = Color.White;
            this.m_btnNext.Location = new Point(0xf8, 0x167);
            this.m_btnNext.Name = "m_btnNext";
            this.m_btnNext.Size = new Size(0x61, 0x2d);
            this.m_btnNext.TabIndex = 11;
            this.m_btnNext.Text = "다음";
            this.m_btnNext.UseVisualStyleBackColor = false;
            this.m_btnNext.Click += new EventHandler(this.m_btnNext_Click);
            this.m_lblPage.ForeColor = Color.White;
            this.m_lblPage.Location = new Point(130, 0x173);
            this.m_lblPage.Name = "m_lblPage";
            this.m_lblPage.Size = new Size(0x62, 0x17);
            this.m_lblPage.TabIndex = 12;
            this.m_lblPage.Text = "페이지";
            this.m_lblPage.TextAlign = ContentAlignment.MiddleCenter;
            this.columnHeader4.DisplayIndex = 3;
            this.columnHeader4.Width = 0;
            base.AutoScaleDimensions = new SizeF(8f, 15f);
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(0x47, 0x58, 0x72);
            base.CancelButton = this.m_btnCancel;
            base.ClientSize = new Size(0x163, 480);
            base.Controls.Add(this.m_lblPage);
            base.Controls.Add(this.m_btnNext);
            base.Controls.Add(this.m_btnPrev);
            base.Controls.Add(this.m_lblTotalCount);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.m_btnCancel);
            base.Controls.Add(this.m_btnDeleteAll);
            base.Controls.Add(this.m_btnDelete);
            base.Controls.Add(this.m_lviewTelList);
            base.Controls.Add(this.label1);
            this.Font = new Font("NanumBarunGothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0x81);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "FormAbsenceTelList";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FormAbsenceTelList";
            base.Load += new EventHandler(this.FormAbsenceTelList_Load);
            base.Paint += new PaintEventHandler(this.FormAbsenceTelList_Paint);
            base.ResumeLayout(false);
        }

        private void m_btnDelete_Click(object sender, EventArgs e)
        {
            if (GlobalValue.FormMain.m_sAbsenceTelInfo.Count > 0)
            {
                if (this.m_lviewTelList.SelectedItems.Count > 0)
                {
                    // Removes the entry by the phone number kept in the row's Tag, not by its list
                    // position.
                    GlobalValue.FormMain.RemoveAbsenceTelInfo(((S_ABSENCE_TEL_INFO)this.m_lviewTelList.SelectedItems[0].Tag).strTelNo);
                    this.CalcTotalPage();
                    // Steps back a page when deleting empties the last one. For example, 7 entries
                    // viewed on page index 1 become 6 entries, which is 1 page, so the index goes
                    // from 1 to 0.
                    if (this.m_iCurPageIndex >= this.m_iTotalPageCount)
                    {
                        this.m_iCurPageIndex--;
                    }
                    // With the list now empty the page count is 0, so the step above leaves -1;
                    // this clamps it back to 0.
                    if (this.m_iCurPageIndex < 0)
                    {
                        this.m_iCurPageIndex = 0;
                    }
                    this.UpdateTelListView();
                }
                else
                {
                    MsgBox.Inform("삭제 할 전화번호를 선택 해 주세요.", false);
                }
            }
        }

        private void m_btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (GlobalValue.FormMain.m_sAbsenceTelInfo.Count > 0)
            {
                // Any answer other than No is taken as a confirmation.
                if (MsgBox.AskYesNo("전체 전화 번호를 삭제 하겠습니까?", false, false) != DialogResult.No)
                {
                    GlobalValue.FormMain.m_sAbsenceTelInfo.Clear();
                    // The list is cleared directly here, so the main form's phone icon must be
                    // refreshed by hand.
                    GlobalValue.FormMain.UpdateVisiblePhoneIcon();
                    this.m_iCurPageIndex = 0;
                    this.UpdateTelListView();
                }
            }
        }

        private void m_btnNext_Click(object sender, EventArgs e)
        {
            // Stops at the last page. The list is redrawn even when the index does not move.
            if (this.m_iCurPageIndex < (this.m_iTotalPageCount - 1))
            {
                this.m_iCurPageIndex++;
            }
            this.UpdateTelListView();
        }

        private void m_btnPrev_Click(object sender, EventArgs e)
        {
            if (this.m_iCurPageIndex > 0)
            {
                this.m_iCurPageIndex--;
            }
            this.UpdateTelListView();
        }

        private void m_lviewTelList_Click(object sender, EventArgs e)
        {
            // Only acts when the dialog was created with a parent input form.
            if ((this.m_lviewTelList.SelectedItems.Count > 0) && (this.m_Parent != null))
            {
                S_ABSENCE_TEL_INFO tag = (S_ABSENCE_TEL_INFO)this.m_lviewTelList.SelectedItems[0].Tag;
                this.m_Parent.SetPhoneNum(tag.strTelNo);
            }
        }

        private void UpdateTelListView()
        {
            if (this.m_bCreate)
            {
                this.InitControl();
                this.CalcTotalPage();
                for (int i = 0; i < 6; i++)
                {
                    // Counts back from the end of the list. With 13 entries, page 0 gives indices
                    // 12 down to 7, and page 2 gives index 0 for i = 0, then negatives that are
                    // skipped, so page 2 shows one row.
                    int num2 = ((GlobalValue.FormMain.m_sAbsenceTelInfo.Count - (this.m_iCurPageIndex * 6)) - i) - 1;
                    if ((num2 < GlobalValue.FormMain.m_sAbsenceTelInfo.Count) && (num2 >= 0))
                    {
                        ListViewItem item;
                        S_ABSENCE_TEL_INFO data = GlobalValue.FormMain.m_sAbsenceTelInfo[num2];
                        item = new ListViewItem();
                        // The item's own text stays empty for the hidden zero-width first column,
                        // so these sub-items fill the order, number and time columns.
                        ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem {
                            Text = data.iOrderNo.ToString()
                        };
                        item.SubItems.Add(subItem);
                        subItem = new ListViewItem.ListViewSubItem {
                            Text = StringUtil.toPhoneNumFormat(data.strTelNo)
                        };
                        item.SubItems.Add(subItem);
                        subItem = new ListViewItem.ListViewSubItem {
                            Text = data.sCallTime.ToString("MM-dd  HH:mm")
                        };
                        item.SubItems.Add(subItem);
                        // The struct is kept on the row so the delete and click handlers can read
                        // strTelNo back.
                        item.Tag = data;
                        this.m_lviewTelList.Items.Add(item);
                    }
                }
                this.m_lblTotalCount.Text = string.Format("총 {0}개", GlobalValue.FormMain.m_sAbsenceTelInfo.Count);
                // With no entries, the page label shows 0 / 0 instead of 1 / 0.
                if (GlobalValue.FormMain.m_sAbsenceTelInfo.Count > 0)
                {
                    this.m_lblPage.Text = string.Format("{0} / {1}", this.m_iCurPageIndex + 1, this.m_iTotalPageCount);
                }
                else
                {
                    this.m_lblPage.Text = string.Format("{0} / {1}", 0, 0);
                }
            }
        }

        /// <summary>
        /// Holds the page size of six that the paging code writes as the literal 6.
        /// </summary>
        private enum E_ABSENCE_TEL_LIST
        {
            LIST_VIEW_COUNT = 6
        }
    }
}
