using System;
using System.Drawing;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.ui.main
{
    /// <summary>
    /// 배달 전용 모드에서 메인 화면을 최소화하면 떠 있는 작은 창. 끌어서 옮길 수 있고,
    /// 누르면 메인 화면(Owner)을 원래 크기로 되돌린다. 위치 저장과 닫기는 메인 화면이 한다.
    /// </summary>
    public partial class FormMini : MELTETIX.Library.UIControls.form.FormBase
    {
        private Point _mouseDownPoint;
        private bool _moved;

        public FormMini()
        {
            InitializeComponent();

            // 저장된 위치가 없으면 화면 오른쪽 아래에 둔다.
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width - 20, area.Bottom - Height - 20);
        }

        private void labelRestore_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _mouseDownPoint = e.Location;
                _moved = false;
            }
        }

        private void labelRestore_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int dx = e.X - _mouseDownPoint.X;
                int dy = e.Y - _mouseDownPoint.Y;
                if (_moved || Math.Abs(dx) > 3 || Math.Abs(dy) > 3)
                {
                    _moved = true;
                    Location = new Point(Location.X + dx, Location.Y + dy);
                }
            }
        }

        private void labelRestore_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && !_moved && Owner != null)
            {
                Owner.WindowState = FormWindowState.Normal;
            }
        }
    }
}
