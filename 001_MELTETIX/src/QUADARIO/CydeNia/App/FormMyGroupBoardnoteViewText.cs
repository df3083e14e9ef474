/*
 * Shows a title and a body text read-only in a borderless window that can be dragged by its title
 * panel. The constructor copies the arguments into the properties and the text boxes, the paint
 * handler draws a frame, the mouse handler hands dragging to Windows, and the back-color handler
 * keeps both boxes white.
 */
using MELTETIX.ModooPos.App.common;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;



namespace QUADARIO.CydeNia.App
{
    public partial class FormMyGroupBoardnoteViewText : Form
    {
        private string mTitle = string.Empty;

        #region SendMessage
        /// <summary>
        /// 지정된 창(들)에 Windows 메시지를 전달
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="Msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        #endregion

        #region ReleaseCapture
        /// <summary>
        /// 마우스 캡처를 해제하고 캡처 창을 Null 창에 설정 한다.
        /// </summary>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        #endregion

        /// <summary>
        /// 표제
        /// </summary>
        public string Title { get; private set; }
        /// <summary>
        /// 내용물
        /// </summary>
        public string Contents { get; set; }

        public bool ShowTitle { get; set; }

        public const int WM_NCLBUTTONDOWN = 0xA1;  // Title 바 영역에 대한 마우스 좌클릭 Message
        public const int HT_CAPTION = 0x2;  // Title 바 영역

        /// <summary>
        /// When showTitle is false, both the title label and the title box are hidden, but the
        /// contents box keeps its position below them.
        /// </summary>
        public FormMyGroupBoardnoteViewText(string title, string contents, bool showTitle = true)
        {
            InitializeComponent();
            Title = title;
            Contents = contents;
            ShowTitle = showTitle;

            textboxTitle.Text = Title;
            textboxTitle.Visible = ShowTitle;
            labelTitle.Visible = ShowTitle;
            textBoxContents.Text = Contents;
        }


        private void FormMyGroupBoardnoteViewText_Load(object sender, EventArgs e)
        {

        }
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormMyGroupBoardnoteViewText_Paint(object sender, PaintEventArgs e)
        {
            // The 6-pixel frame is drawn inside the client area, which matches the title panel
            // starting at (6,6) and being 772 wide in a 784-wide client: 784 minus 2 times 6.
            int lineWidth = 6;
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.FromArgb(200, 215, 220), lineWidth, ButtonBorderStyle.Solid,
                                                                      Color.FromArgb(200, 215, 220), lineWidth, ButtonBorderStyle.Solid,
                                                                      Color.FromArgb(200, 215, 220), lineWidth, ButtonBorderStyle.Solid,
                                                                      Color.FromArgb(200, 215, 220), lineWidth, ButtonBorderStyle.Solid);
        }

        private void panelTitleBack_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Capture is released first, then a left-button-down on the caption is sent, so
                // Windows runs its own window move as if a title bar were being dragged.
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void textBox_BackColorChanged(object sender, EventArgs e)
        {
            // Read-only text boxes otherwise take the system gray. Assigning White when the color
            // is already White does not raise the event again, so the handler does not loop.
            textboxTitle.BackColor = Color.White;
            textBoxContents.BackColor = Color.White;
        }
    }
}
