using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GUI_Windows.UIControl
{
    /// <summary>
    /// 상태별 이미지로 그리는 라디오 버튼. mChecked이면 CheckedImage를, 아니면 눌림/마우스 올림/보통 이미지를 보여준다.
    /// 여러 버튼 중 하나만 선택되도록 하는 것은 버튼을 쓰는 폼이 mChecked를 바꿔서 한다.
    /// </summary>
    [DesignerCategory("Code")]
    public class ImageRadioButton : PictureBox, IButtonControl
    {
        private Image _normalImage;
        private Image _downImage;
        private Image _hoverImage;
        private Image _checkedImage;
        private bool _checked;
        private bool _hover;
        private bool _down;
        private bool _isDefault;

        public DialogResult DialogResult { get; set; } = DialogResult.None;

        public Image NormalImage { get => _normalImage; set { _normalImage = value; updateImage(); } }
        public Image DownImage { get => _downImage; set { _downImage = value; updateImage(); } }
        public Image HoverImage { get => _hoverImage; set { _hoverImage = value; updateImage(); } }
        public Image CheckedImage { get => _checkedImage; set { _checkedImage = value; updateImage(); } }

        public bool mChecked
        {
            get => _checked;
            set { _checked = value; updateImage(); }
        }

        private void updateImage()
        {
            if (_checked && _checkedImage != null) Image = _checkedImage;
            else if (_down && _downImage != null) Image = _downImage;
            else if (_hover && _hoverImage != null) Image = _hoverImage;
            else Image = _normalImage;
        }

        public void NotifyDefault(bool value)
        {
            _isDefault = value;
        }

        public void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            if (form != null && DialogResult != DialogResult.None)
            {
                form.DialogResult = DialogResult;
            }
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hover = true;
            updateImage();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            _down = false;
            updateImage();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _down = true;
            updateImage();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _down = false;
            updateImage();
            base.OnMouseUp(e);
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
