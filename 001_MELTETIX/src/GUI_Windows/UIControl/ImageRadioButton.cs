using System.Drawing;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.GUIControl;

namespace GUI_Windows.UIControl
{
    /// <summary>
    /// 상태별 이미지로 그리는 라디오 버튼. mChecked이면 CheckedImage를, 아니면 이미지 버튼처럼 눌림/마우스 올림/보통 이미지를 보여준다.
    /// 여러 버튼 중 하나만 선택되도록 하는 것은 버튼을 쓰는 폼이 mChecked를 바꿔서 한다.
    /// </summary>
    public class ImageRadioButton : ImageButton
    {
        private Image _checkedImage;
        private bool _checked;

        public Image CheckedImage { get => _checkedImage; set { _checkedImage = value; updateImage(); } }

        public bool mChecked
        {
            get => _checked;
            set { _checked = value; updateImage(); }
        }

        protected override void updateImage()
        {
            if (_checked && _checkedImage != null) Image = _checkedImage;
            else base.updateImage();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (Image == null)
            {
                // 이미지가 없으면 선택 여부를 알 수 있게 테두리를 그린다.
                ControlPaint.DrawBorder(pe.Graphics, ClientRectangle, _checked ? SystemColors.Highlight : SystemColors.ControlDark, ButtonBorderStyle.Solid);
            }
        }
    }
}
