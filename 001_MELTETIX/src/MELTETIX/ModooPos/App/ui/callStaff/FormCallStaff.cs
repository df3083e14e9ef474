/*
 * Shows one staff-call alert. The constructor fills the labels from the call record, then prints
 * it and starts the call sound (once or looping) when the flags ask for it. Confirm marks the call
 * as read in the database if it has an id, then closes the form. Closing stops the sound only when
 * this form started it, so a looping sound ends with the window. The table label uses the name
 * stored on the call, or else a lookup in the global floor and table lists.
 */
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.sound;

namespace MELTETIX.ModooPos.App.ui.callStaff
{
    /// <summary>
    /// 테이블에서 온 직원 호출 알림. 설정에 따라 호출 내용을 인쇄하고 알림음을 울린다.
    /// 확인을 누르면 호출을 읽음 처리하고 닫는다.
    /// </summary>
    public partial class FormCallStaff : MELTETIX.Library.UIControls.form.FormBase
    {
        private readonly TStaffCall _staffCall;
        /// <summary>
        /// Kept so that FormClosed stops the sound only when this form started it.
        /// </summary>
        private readonly bool _soundOnCall;

        public FormCallStaff(TStaffCall staffCall, bool printOnCall, bool soundOnCall, bool soundOnCallLoop)
        {
            InitializeComponent();

            _staffCall = staffCall;
            _soundOnCall = soundOnCall;

            labelTable.Text = getTableName(staffCall);
            labelMessage.Text = staffCall?.message;
            // If the call or its time is missing, the label shows the current time instead.
            labelDateTime.Text = (staffCall?.callstaff_datetime ?? DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss");

            if (printOnCall)
            {
                StaffCallUtils.print(staffCall, true);
            }
            if (soundOnCall)
            {
                if (soundOnCallLoop)
                    SoundManager.playSoundLooping(SoundManager.SoundType.CallStaff);
                else
                    SoundManager.playSound(SoundManager.SoundType.CallStaff);
            }
        }

        /// <summary>
        /// 호출에 기록된 층/테이블 이름, 없으면 현재 테이블 정보에서 찾은 이름
        /// </summary>
        private static string getTableName(TStaffCall staffCall)
        {
            if (staffCall == null)
                return string.Empty;
            if (!string.IsNullOrEmpty(staffCall.floor_table_name))
                return staffCall.floor_table_name;

            // A missing list or an unmatched id gives null, and string.Join writes null as empty.
            // Trim then removes the stray space, so a call with only a table found shows "T3", not
            // " T3".
            string floorName = GlobalValue.Floors?.Find(o => string.Compare(o.floor_id, staffCall.floor_id) == 0)?.floor_name;
            string tableName = GlobalValue.Tables?.Find(o => string.Compare(o.table_id, staffCall.table_id) == 0)?.table_name;
            return string.Join(" ", new string[] { floorName, tableName }).Trim();
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            StaffCallUtils.print(_staffCall, true);
        }

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            // A call with no id closes without any database update.
            if (!string.IsNullOrEmpty(_staffCall?.staff_call_id))
            {
                new DaoBaseCRM().updateTStaffCall(_staffCall.staff_call_id, read_flag: true);
            }
            close(DialogResult.OK);
        }

        private void FormCallStaff_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_soundOnCall)
            {
                SoundManager.stopSound();
            }
        }
    }
}
