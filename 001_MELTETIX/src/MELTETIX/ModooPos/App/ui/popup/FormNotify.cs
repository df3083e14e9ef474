/*
 * Shows a borderless topmost title and message that close at a deadline fixed at construction:
 * showTime milliseconds, or 3000 when showTime is 0 or less. onShown starts a 500 ms timer that
 * checks the deadline on each tick and, when blink is set, toggles the title colour. A click on
 * the title or the message closes the form at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;

namespace MELTETIX.ModooPos.App.ui.popup
{
    /// <summary>
    /// 제목과 내용을 잠시 보여주고 스스로 닫히는 알림 창. 클릭하면 바로 닫힌다.
    /// </summary>
    public partial class FormNotify : FormBase
    {
        private readonly bool _blink;
        private bool _blinkOn;
        private DateTime _closeTime;

        public FormNotify(string title, string message, int showTime, bool blink)
        {
            InitializeComponent();

            _blink = blink;
            labelTitle.Text = title;
            labelMessage.Text = message;
            // The deadline counts from construction, not from display, so any delay before Show
            // uses up display time.
            _closeTime = DateTime.Now.AddMilliseconds(showTime > 0 ? showTime : 3000);
        }

        public override void onShown(object sender, EventArgs e)
        {
            timerClose.Start();
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            // The check runs every 500 ms, so the close can come up to half a second after the
            // deadline.
            if (DateTime.Now >= _closeTime)
            {
                timerClose.Stop();
                close(DialogResult.OK);
                return;
            }

            if (_blink)
            {
                _blinkOn = !_blinkOn;
                // The second colour equals the designer's panelTitle colour, so blinking
                // alternates between red and the normal title colour.
                panelTitle.BackColor = _blinkOn ? Color.FromArgb(220, 80, 60) : Color.FromArgb(54, 75, 106);
            }
        }

        private void notify_Click(object sender, EventArgs e)
        {
            timerClose.Stop();
            close(DialogResult.OK);
        }
    }
}
