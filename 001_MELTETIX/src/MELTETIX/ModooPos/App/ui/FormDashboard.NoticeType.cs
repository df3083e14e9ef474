namespace MELTETIX.ModooPos.App.ui {
    /// <summary>
    /// 메인 대시보드 : FormDashboard
    /// </summary>
    public partial class FormDashboard : FormMainSubBase {
        /// <summary>
        /// Distinguishes the two boards, notices and notifications, which are shown separately.
        /// </summary>
        private enum NoticeType {
            Notice,
            Notification
        }
    }
}
