using System.Drawing;

namespace MELTETIX.Library.UIControls.common
{
    /// <summary>
    /// 설정 화면용 버튼 색 테마
    /// </summary>
    public static class ButtonColorTheme
    {
        /// <summary>
        /// 설정 화면 기본: 파란 배경, 흰 글자
        /// </summary>
        public static readonly ButtonColor SettingDefault = new ButtonColor
        {
            NormalColor = Color.FromArgb(41, 67, 154),
            HoverColor = Color.FromArgb(14, 21, 63),
            FocusColor = Color.FromArgb(14, 21, 63),
            DisableColor = DefinedColor.gray300,
            NormalTextColor = Color.White,
            HoverTextColor = Color.White,
            FocusTextColor = Color.White,
            DisableTextColor = Color.White,
            NormalBorderColor = Color.Transparent,
            HoverBorderColor = Color.Transparent,
            FocusBorderColor = Color.Transparent,
            DisableBorderColor = Color.Transparent,
        };

        /// <summary>
        /// 팝업 1: 흰 배경, 짙은 남색 글자, 회색 테두리
        /// </summary>
        public static readonly ButtonColor SettingPopup1 = new ButtonColor
        {
            NormalColor = Color.White,
            HoverColor = DefinedColor.gray200,
            FocusColor = DefinedColor.gray200,
            DisableColor = DefinedColor.gray200,
            NormalTextColor = Color.FromArgb(14, 21, 63),
            HoverTextColor = Color.FromArgb(14, 21, 63),
            FocusTextColor = Color.FromArgb(14, 21, 63),
            DisableTextColor = Color.White,
            NormalBorderColor = DefinedColor.gray400,
            HoverBorderColor = DefinedColor.gray400,
            FocusBorderColor = DefinedColor.gray400,
            DisableBorderColor = Color.Transparent,
        };

        /// <summary>
        /// 팝업 2: 회색 배경, 흰 글자
        /// </summary>
        public static readonly ButtonColor SettingPopup2 = new ButtonColor
        {
            NormalColor = DefinedColor.gray400,
            HoverColor = DefinedColor.gray700,
            FocusColor = DefinedColor.gray700,
            DisableColor = DefinedColor.gray200,
            NormalTextColor = Color.White,
            HoverTextColor = Color.White,
            FocusTextColor = Color.White,
            DisableTextColor = Color.White,
            NormalBorderColor = Color.Transparent,
            HoverBorderColor = Color.Transparent,
            FocusBorderColor = Color.Transparent,
            DisableBorderColor = Color.Transparent,
        };
    }
}
