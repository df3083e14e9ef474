using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui
{
    /// <summary>
    /// 주문 중계 서버(NOR) 주문 접수 일시중지
    /// </summary>
    public partial class FormDashboard : FormMainSubBase
    {
        /// <summary>
        /// 대시보드는 열 때마다 새로 만들어지므로 일시중지 상태는 프로그램 실행 동안 유지합니다.
        /// </summary>
        private static bool s_norPaused = false;

        /// <summary>
        /// 배달 전용 모드: 로그인 후 처음 대시보드를 열 때 주문 중계 서버에 영업 시작을 알림
        /// </summary>
        public void force_open_shop()
        {
            // 아직 연결 전이면 연결될 때 FormMain 이 영업 시작을 알림
            s_norPaused = false;
            if (GlobalValue.UseNorServer && Program.g_NorMgr != null && changeNorStoreStatus(true) < 0)
            {
                ToastsManager.toastsWarning("주문 중계 서버에 영업 시작을 알릴 수 없습니다.", 10000);
            }
            setNorPauseBtnText();
        }

        private void setNorPauseBtnText()
        {
            if (m_NorPauseBtn == null)
            {
                return;
            }
            m_NorPauseBtn.Text = s_norPaused ? "주문 재개" : "일시 중지";
        }

        private void timerNor_Tick(object sender, EventArgs e)
        {
            // 숨겨진 동안에는 갱신하지 않음
            if (Visible == false)
            {
                return;
            }
            m_NorPauseBtn.Enabled = GlobalValue.IsSalesOpened;
            setNorPauseBtnText();
        }

        private void m_NorPauseBtn_Click(object sender, EventArgs e)
        {
            string question = s_norPaused ? "주문 중계 서버의 주문 접수를 다시 시작 하시겠습니까?" : "주문 중계 서버의 주문 접수를 일시 중지 하시겠습니까?";
            if (DialogResult.Yes != MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, question))
            {
                return;
            }
            if (changeNorStoreStatus(s_norPaused) < 0)
            {
                ToastsManager.toastsError("주문 중계 서버에 영업 상태를 알릴 수 없습니다.", 10000);
            }
        }

        /// <returns>0 : 성공, 음수 : 실패</returns>
        private int changeNorStoreStatus(bool open)
        {
            if (Program.g_NorMgr == null)
            {
                return -1;
            }

            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            int result = open ? Program.g_NorMgr.OpenStore(now) : Program.g_NorMgr.CloseStore(now);
            if (result >= 0)
            {
                s_norPaused = !open;
            }
            setNorPauseBtnText();
            return result;
        }
    }
}
