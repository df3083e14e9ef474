using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace QUADARIO.CydeNia.App.V2.Forms
{
    /// <summary>
    /// 테두리 없는 V2 팝업의 기본 폼 : 로드 때 컨트롤과 데이터를 초기화하고, 테두리를 그리고, 캡션을 끌어 창을 옮긴다.
    /// Load / Paint 이벤트 연결은 파생 폼(디자이너 또는 생성자)이 한다.
    /// </summary>
    public class FormV2Base : Form
    {
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// 파생 폼은 배경 패널을 (4, 4) 에 두어 이 테두리 안쪽에 그린다.
        /// </summary>
        private const int BORDER_WIDTH = 4;
        private static readonly Color BORDER_COLOR = Color.FromArgb(69, 73, 96);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// 컨트롤 모양(제목, 이미지 ...)을 정한다. onLoad 에서 initializeData 보다 먼저 불린다.
        /// </summary>
        protected virtual void initializeControls()
        {
        }

        /// <summary>
        /// 데이터를 컨트롤에 채운다.
        /// </summary>
        protected virtual void initializeData()
        {
        }

        protected virtual void onLoad(object sender, EventArgs e)
        {
            initializeControls();
            initializeData();
        }

        protected virtual void onPaint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, BORDER_COLOR, BORDER_WIDTH, ButtonBorderStyle.Solid,
                                                                    BORDER_COLOR, BORDER_WIDTH, ButtonBorderStyle.Solid,
                                                                    BORDER_COLOR, BORDER_WIDTH, ButtonBorderStyle.Solid,
                                                                    BORDER_COLOR, BORDER_WIDTH, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 캡션을 왼쪽 버튼으로 끌면 창을 옮긴다.
        /// </summary>
        protected virtual void onCaptionMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        protected virtual void onClickClose(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
