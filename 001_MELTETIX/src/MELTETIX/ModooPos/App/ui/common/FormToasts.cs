/*
 * A borderless, topmost notice window that never takes focus, titled and coloured by its
 * ToastsType. A positive autoClose starts a timer with that many milliseconds; otherwise the
 * window stays until it is clicked. However it closes, FormClosed stops the timer and hands the
 * form to ToastsManager.OnClosedToasts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.common
{
    /// <summary>
    /// 메인 화면 오른쪽 위에 쌓이는 알림 창. 정해진 시간이 지나거나 누르면 닫힌다.
    /// </summary>
    public partial class FormToasts : Form
    {
        public enum ToastsType
        {
            Notice,
            Information,
            Warning,
            Error,
        }

        public ToastsType Type { get; private set; }

        public FormToasts(ToastsType toastsType, string message, int autoClose)
        {
            InitializeComponent();

            Type = toastsType;
            labelMessage.Text = message;
            labelTitle.Text = getTitle(toastsType);
            BackColor = getBackColor(toastsType);

            // With zero or a negative autoClose the timer stays off, so only a click on the form
            // or on either label closes it.
            if (autoClose > 0)
            {
                timerAutoClose.Interval = autoClose;
                timerAutoClose.Start();
            }
        }

        // 알림 창이 포커스를 빼앗지 않도록 한다.
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Notice, and any value not listed, falls to the default title, and getBackColor uses the
        /// same default for its dark colour.
        /// </summary>
        private static string getTitle(ToastsType toastsType)
        {
            switch (toastsType)
            {
                case ToastsType.Information: return "안내";
                case ToastsType.Warning: return "주의";
                case ToastsType.Error: return "오류";
                default: return "알림";
            }
        }

        private static Color getBackColor(ToastsType toastsType)
        {
            switch (toastsType)
            {
                case ToastsType.Information: return Color.FromArgb(52, 120, 198);
                case ToastsType.Warning: return Color.FromArgb(230, 145, 30);
                case ToastsType.Error: return Color.FromArgb(210, 60, 60);
                default: return Color.FromArgb(69, 73, 96);
            }
        }

        private void timerAutoClose_Tick(object sender, EventArgs e)
        {
            // 모달 창이 떠 있는 동안에는 이 창이 비활성이라 (Mono) 닫기가 무시되므로, 모달 창이 닫힌 뒤에 닫는다.
            if (!Enabled)
            {
                // The timer keeps running, so the close is tried again every interval until the
                // form is enabled.
                return;
            }
            timerAutoClose.Stop();
            Close();
        }

        private void FormToasts_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormToasts_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping here also covers a close by click, so no Tick arrives after the form is
            // gone.
            timerAutoClose.Stop();
            ToastsManager.OnClosedToasts(this);
        }
    }
}
