using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace QUADARIO.CydeNia.App.GUIControl
{
    /// <summary>
    /// 열의 칸마다 버튼을 그린다. 이미지가 있으면 상태(보통, 눌림, 마우스 올림)별 이미지를,
    /// 없으면 칸 글자를 쓴 보통 버튼을 그린다. FixedWidth이면 이미지를 원래 크기로 칸 가운데에, 아니면 칸에 맞게 늘려 그린다.
    /// </summary>
    public class ListViewButtonColumn : ListViewColumn
    {
        protected Image m_NormalImage;
        protected Image m_DownImage;
        protected Image m_HoverImage;

        public ListViewButtonColumn(int columnIndex)
            : base(columnIndex)
        {
        }

        public bool FixedWidth { get; set; }

        /// <summary>
        /// 상대 경로는 프로그램 폴더 기준으로 읽는다. 읽지 못한 이미지는 null로 두고 보통 버튼으로 그린다.
        /// </summary>
        public void SetImageButton(string normalImage, string downImage, string hoverImage)
        {
            m_NormalImage = loadImage(normalImage);
            m_DownImage = loadImage(downImage);
            m_HoverImage = loadImage(hoverImage);
        }

        private static Image loadImage(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            if (!Path.IsPathRooted(path))
            {
                path = Path.Combine(Application.StartupPath, path);
            }
            return TRControls.TRControlUtils.loadImage(path);
        }

        public override void Draw(DrawListViewSubItemEventArgs e)
        {
            bool selected = e.Item.Selected && Extender != null;
            using (SolidBrush back = new SolidBrush(selected ? Extender.SelectedBackColor : e.SubItem.BackColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }

            bool hot = Extender != null && e.Bounds.Contains(Extender.MouseLocation);
            bool pressed = hot && Extender.MousePressed;
            Image image = (pressed ? m_DownImage : hot ? m_HoverImage : null) ?? m_NormalImage;

            if (image != null)
            {
                Rectangle target = e.Bounds;
                if (FixedWidth)
                {
                    target = new Rectangle(e.Bounds.X + (e.Bounds.Width - image.Width) / 2, e.Bounds.Y + (e.Bounds.Height - image.Height) / 2, image.Width, image.Height);
                }
                e.Graphics.DrawImage(image, target);
                return;
            }

            Rectangle bounds = Rectangle.Inflate(e.Bounds, -2, -2);
            ButtonRenderer.DrawButton(e.Graphics, bounds, e.SubItem.Text, Font ?? e.SubItem.Font, false,
                pressed ? System.Windows.Forms.VisualStyles.PushButtonState.Pressed : hot ? System.Windows.Forms.VisualStyles.PushButtonState.Hot : System.Windows.Forms.VisualStyles.PushButtonState.Normal);
        }
    }
}
