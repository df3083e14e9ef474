/*
 * Shows pending popup notices one at a time in a single non-modal window kept in the static
 * _instance. showPopupNotice filters GlobalValue.PopupNotices, then either creates the window or
 * refills the open one. Each notice's checkbox state is held in _dontShowAgain while paging. The
 * read records are written only when the list is replaced or the close button is pressed.
 * keepCheck must run before _index changes so the checkbox state is stored against the notice
 * currently on screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.openapi.acct.data;

namespace MELTETIX.ModooPos.App.ui.popup
{
    /// <summary>
    /// 서버의 팝업 공지(GlobalValue.PopupNotices) 중 아직 "다시 보지 않기"를 하지 않은 공지를 한 창에서 차례로 보여 준다.
    /// "다시 보지 않기"는 t_popup_board_read 에 기록한다.
    /// </summary>
    public partial class PopupNoticeManager : MELTETIX.Library.UIControls.form.FormBase
    {
        /// <summary>
        /// This is reset to null by the close button. The IsDisposed check covers a window closed
        /// any other way.
        /// </summary>
        private static PopupNoticeManager _instance;

        private readonly DaoBaseCRM _dao;
        private List<PopupItemData> _notices;
        /// <summary>
        /// Notices checked while paging. saveDontShowAgain writes them out and then empties the
        /// set.
        /// </summary>
        private readonly HashSet<PopupItemData> _dontShowAgain = new HashSet<PopupItemData>();
        private int _index;

        /// <summary>
        /// 보여줄 공지가 있으면 공지 창을 연다. 이미 열려 있으면 새 목록으로 다시 채운다.
        /// </summary>
        public static void showPopupNotice(DaoBaseCRM dao)
        {
            try
            {
                // Keeps notices whose use_flag and popup_flag are not "N", compared
                // case-insensitively; a null flag counts as not "N". With a null dao the read
                // check is skipped and every flagged notice is shown.
                List<PopupItemData> notices = GlobalValue.PopupNotices?
                    .Where(o => string.Compare(o.use_flag, "N", true) != 0 && string.Compare(o.popup_flag, "N", true) != 0)
                    .Where(o => dao == null || !dao.hasTPopuBoardRead(o.board_post_id, o.board_id))
                    .ToList();
                // If PopupNotices is null or everything is filtered out, this returns without
                // touching an already open window, which keeps its old list.
                if ((notices?.Count ?? 0) < 1)
                {
                    return;
                }

                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new PopupNoticeManager(dao, notices);
                    _instance.Show(GlobalValue.FormMain);
                }
                else
                {
                    // setNotices first saves the checks made on the old list, then shows the new
                    // list from its first notice.
                    _instance.setNotices(notices);
                    _instance.Activate();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private PopupNoticeManager(DaoBaseCRM dao, List<PopupItemData> notices)
        {
            InitializeComponent();

            _dao = dao;
            // Here _notices is still null, so keepCheck returns early and the empty set writes
            // nothing.
            setNotices(notices);
        }

        private void setNotices(List<PopupItemData> notices)
        {
            saveDontShowAgain();
            _notices = notices;
            _index = 0;
            updateNotice();
        }

        private void updateNotice()
        {
            // Requires a non-empty _notices and an in-range _index; showPopupNotice only gets here
            // with at least one notice.
            PopupItemData notice = _notices[_index];
            labelNoticeTitle.Text = notice.title;
            labelNoticeDate.Text = string.Format("{0}  {1}", notice.create_date, notice.writer);
            // "\r\n" is first collapsed to "\n" so that every line break becomes exactly one
            // Environment.NewLine. For example, "a\r\nb\nc" gets two NewLines and no doubled "\r".
            textBoxContent.Text = (notice.content ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            // When returning to a notice, its earlier choice is restored from the set.
            checkBoxDontShowAgain.Checked = _dontShowAgain.Contains(notice);
            labelPage.Text = string.Format("{0} / {1}", _index + 1, _notices.Count);
            buttonPrev.Enabled = _index > 0;
            buttonNext.Enabled = _index < _notices.Count - 1;
        }

        /// <summary>
        /// 현재 공지의 "다시 보지 않기" 선택을 기억한다.
        /// </summary>
        private void keepCheck()
        {
            if (_notices == null || _index >= _notices.Count)
                return;
            if (checkBoxDontShowAgain.Checked)
                _dontShowAgain.Add(_notices[_index]);
            else
                _dontShowAgain.Remove(_notices[_index]);
        }

        private void saveDontShowAgain()
        {
            keepCheck();
            foreach (PopupItemData notice in _dontShowAgain)
            {
                // With a null dao nothing is recorded, but the set is still cleared, so those
                // checks are dropped.
                _dao?.inserTPopuBoardRead(notice.board_post_id, notice.board_id);
            }
            _dontShowAgain.Clear();
        }

        private void buttonPrev_Click(object sender, EventArgs e)
        {
            // The check is stored before _index moves; otherwise it would be lost when
            // updateNotice reloads the checkbox.
            keepCheck();
            if (_index > 0)
            {
                _index--;
                updateNotice();
            }
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            keepCheck();
            if (_index < _notices.Count - 1)
            {
                _index++;
                updateNotice();
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            saveDontShowAgain();
            // Clearing the instance before closing makes the next showPopupNotice create a fresh
            // window.
            _instance = null;
            close(DialogResult.OK);
        }
    }
}
