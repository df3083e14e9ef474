/*
 * Shows one board's notes in pages of ten. SetBBS must be called first: it stores the board, shows
 * its name and description, builds PageInfo from the server's note count, and loads the current
 * page. FillBoardNoteList redraws from mPageInfo.mCurPage, and the previous and next buttons move
 * that page before redrawing. Opening a note raises its read count on the server and updates the
 * row in place, then shows the text in a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App
{
    /// <summary>
    /// 마이그룹 게시판 한 개의 글 목록. FormMyGroup 의 탭 안에 넣어 쓰며, SetBBS 로 게시판을 정한다.
    /// 글을 두 번 누르거나 보기 버튼으로 내용을 보고(조회수 증가), 이전 / 다음으로 페이지를 넘긴다.
    /// </summary>
    public partial class FormMyGroupBBS : Form
    {
        /// <summary>
        /// Used both for PageInfo and for the server offset in FillBoardNoteList, so the page math
        /// depends on the two staying equal.
        /// </summary>
        private const int ITEMS_PER_PAGE = 10;

        private BBS mBBS;
        private PageInfo mPageInfo;

        public FormMyGroupBBS()
        {
            InitializeComponent();
        }

        public void SetBBS(BBS bbs)
        {
            mBBS = bbs;
            labelBoardName.Text = bbs?.NAME;
            labelBoardDesc.Text = bbs?.DESCRIPTION;

            // A null board gets a zero-count PageInfo, and FillBoardNoteList then stops at its
            // null check with an empty list.
            mPageInfo = new PageInfo(bbs == null ? 0 : OpenAPIBridge.GetBoardNoteListCnt(bbs.BBS_ID), ITEMS_PER_PAGE);
            FillBoardNoteList();
        }

        private void FillBoardNoteList()
        {
            // Clearing first means every early return below leaves an empty list rather than rows
            // from the previous page.
            listViewNote.Items.Clear();
            if (mBBS == null || mPageInfo == null)
            {
                return;
            }

            // The page is clamped to at least 1; page 3 requests notes starting at offset (3 - 1)
            // × 10 = 20.
            int nPage = Math.Max(1, mPageInfo.mCurPage);
            labelPage.Text = string.Format("{0} / {1}", nPage, mPageInfo.GetTotalPages());
            // With no notes, only the page label is set and no list request is made.
            if (mPageInfo.mItemCnt < 1)
            {
                return;
            }

            List<BoardNote> lstNote = OpenAPIBridge.GetBoardNoteList(mBBS.BBS_ID, "", (nPage - 1) * ITEMS_PER_PAGE, ITEMS_PER_PAGE);
            if (lstNote == null)
            {
                return;
            }

            listViewNote.BeginUpdate();
            foreach (BoardNote note in lstNote)
            {
                // The number column shows ROWNUM when it is positive, otherwise the note's SEQ.
                ListViewItem item = new ListViewItem(note.ROWNUM > 0 ? note.ROWNUM.ToString() : note.SEQ.ToString());
                item.SubItems.Add(note.TITLE);
                item.SubItems.Add(string.IsNullOrEmpty(note.WRITERNAME) ? note.WRITER : note.WRITERNAME);
                item.SubItems.Add(note.CREATE_DT.ToString("yyyy-MM-dd"));
                item.SubItems.Add(note.READ_CNT.ToString());
                // The note is kept in Tag so that ShowSelectedNote can read it back from the
                // selected row.
                item.Tag = note;
                listViewNote.Items.Add(item);
            }
            listViewNote.EndUpdate();
        }

        private void ShowSelectedNote()
        {
            if (listViewNote.SelectedItems.Count < 1)
            {
                return;
            }
            ListViewItem item = listViewNote.SelectedItems[0];
            BoardNote note = item.Tag as BoardNote;
            if (note == null)
            {
                return;
            }

            // 조회수 증가에 실패하면 알리기만 하고 글은 보여 준다.
            string sResult = OpenAPIBridge.IncreaseReadCount(note.SEQ);
            // An empty result means success; the count is raised locally and sub-item 4 (the
            // read-count column) is updated without reloading the page.
            if (string.IsNullOrEmpty(sResult))
            {
                note.READ_CNT++;
                item.SubItems[4].Text = note.READ_CNT.ToString();
            }
            else
            {
                ToastsManager.toastsWarning(sResult, 5000);
            }

            // The using block disposes the dialog once its modal ShowDialog returns.
            using (FormMyGroupBoardnoteViewText frm = new FormMyGroupBoardnoteViewText(note.TITLE, note.NOTE))
            {
                frm.ShowDialog(this);
            }
        }

        private void listViewNote_DoubleClick(object sender, EventArgs e)
        {
            ShowSelectedNote();
        }

        private void buttonView_Click(object sender, EventArgs e)
        {
            ShowSelectedNote();
        }

        private void buttonPrev_Click(object sender, EventArgs e)
        {
            if (mPageInfo == null)
            {
                return;
            }
            mPageInfo.PagePrev();
            FillBoardNoteList();
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            // Next does nothing once mCurPage has reached the total page count, which keeps the
            // offset inside the note list.
            if (mPageInfo == null || mPageInfo.mCurPage >= mPageInfo.GetTotalPages())
            {
                return;
            }
            mPageInfo.PageNext();
            FillBoardNoteList();
        }
    }
}
