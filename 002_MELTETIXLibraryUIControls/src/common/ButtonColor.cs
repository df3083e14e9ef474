/*
 * Holds one button style as twelve independent colors: background, text and border for each of the
 * normal, hover, focus and disabled states. The ButtonColorTheme presets set every one of them.
 */
using System.Drawing;

namespace MELTETIX.Library.UIControls.common
{
    /// <summary>
    /// 버튼 상태별(기본, 마우스 오버, 눌림, 사용 불가) 배경/글자/테두리 색 한 벌
    /// </summary>
    public class ButtonColor
    {
        public Color NormalColor { get; set; }
        public Color HoverColor { get; set; }
        public Color FocusColor { get; set; }
        public Color DisableColor { get; set; }

        public Color NormalTextColor { get; set; }
        public Color HoverTextColor { get; set; }
        public Color FocusTextColor { get; set; }
        public Color DisableTextColor { get; set; }

        public Color NormalBorderColor { get; set; }
        public Color HoverBorderColor { get; set; }
        public Color FocusBorderColor { get; set; }
        public Color DisableBorderColor { get; set; }
    }
}
