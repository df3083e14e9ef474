using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.control;

namespace MELTETIX.ModooPos.App.ui.control
{
    using common = MELTETIX.Library.UIControls.common;

    public class ColorButtonGroup : UserControl
    {
        protected List<ColorButton2Line> _colorButton2Lines;

        protected int _totalPages;

        protected int _currentPage;

        protected int _pagePerItem;

        [Category("ColorsButtonTheme")]
        [Description("button color theme")]
        [DefaultValue(ColorButton2Line.ButtonColorThemeMode.Custom)]
        [Browsable(true)]
        public virtual ColorButton2Line.ButtonColorThemeMode ColorTheme
        {
            get => _buttonColorThemeMode;
            set
            {
                _buttonColorThemeMode = value;
                updateThemeColor();
            }
        }

        [Category("ColorsButton")]
        [Description("button normal color")]
        [DefaultValue(-45745)]
        [Browsable(true)]
        public virtual Color NormalColor
        {
            get => _normalColor;
            set
            {
                if (_buttonColorThemeMode != ColorButton2Line.ButtonColorThemeMode.Custom) return;
                _normalColor = value;
                updateNormalColor();
            }
        }

        [Category("ColorsButton")]
        [Description("button _hover color")]
        [DefaultValue(-12938352)]
        [Browsable(true)]
        public virtual Color HoverColor
        {
            get => _hoverColor;
            set
            {
                if (_buttonColorThemeMode != ColorButton2Line.ButtonColorThemeMode.Custom) return;
                _hoverColor = value;
                updateHoverColor();
            }
        }

        [Category("ColorsButton")]
        [Description("button focus color")]
        [DefaultValue(-4308156)]
        [Browsable(true)]
        public virtual Color FocusColor
        {
            get => _focusColor;
            set
            {
                if (_buttonColorThemeMode != ColorButton2Line.ButtonColorThemeMode.Custom) return;
                _focusColor = value;
                updateFocusColor();
            }
        }

        [Category("ColorsButton")]
        [Description("button disable color")]
        [DefaultValue(-2499613)]
        [Browsable(true)]
        public virtual Color DisableColor
        {
            get => _disableColor;
            set
            {
                if (_buttonColorThemeMode != ColorButton2Line.ButtonColorThemeMode.Custom) return;
                _disableColor = value;
                updateDisableColor();
            }
        }

        [Category("AppearanceText1")]
        [Description("button text height ratio")]
        [DefaultValue(70)]
        [Browsable(true)]
        public virtual int TextHeightRatio
        {
            get => _textHeightRatio;
            set
            {
                _textHeightRatio = value;
                updateTextHeightRatio();
            }
        }

        [Category("AppearanceText1")]
        [Description("button normal text color")]
        [DefaultValue(-1)]
        [Browsable(true)]
        public virtual Color NormalText1Color
        {
            get => _normalText1Color;
            set
            {
                if (_buttonColorThemeMode != ColorButton2Line.ButtonColorThemeMode.Custom) return;
                _normalText1Color = value;
                updateNormalText1Color();
            }
        }

        [Category("AppearanceText1")]
        [Description("button _hover text color")]
        [DefaultValue(-1)]
        [Browsable(true)]
        public virtual Color HoverText1Color
        {
            get => _hoverText1Color;
            set
            {
                if (_buttonColorThemeMode != ColorButton2Line.ButtonColorThemeMode.Custom) return;
                _hoverText1Color = value;
                updateHoverText1Color();
            }
        }

        [Category("AppearanceText1")]
        [Description("button focus text color")]
        [DefaultValue(-1)]
        [Browsable(true)]
        public virtual Color FocusText1Color
        {
            get => _focusText1Color;
            set
            {
                if (_buttonColorThemeMode != ColorButton2Line.ButtonColorThemeMode.Custom) return;
                _focusText1Color = value;
                updateFocusText1Color();
            }
        }

        [Category("AppearanceText1")]
        [Description("button disable text color")]
        [DefaultValue(-1)]
        [Browsable(true)]
        public virtual Color DisableText1Color
        {
            get => _disableText1Color;
            set
            {
                if (_buttonColorThemeMode != ColorButton2Line.ButtonColorThemeMode.Custom) return;
                _disableText1Color = value;
                updateDisableText1Color();
            }
        }

        [Category("AppearanceText1")]
        [Description("button text alignment")]
        [DefaultValue(ContentAlignment.MiddleCenter)]
        [Browsable(true)]
        public ContentAlignment AligmentText1
        {
            get => _aligmentText1;
            set
            {
                _aligmentText1 = value;
                invalidateAligmentText1();
            }
        }

        [Category("AppearanceText1")]
        [Description("button text font")]
        [Browsable(true)]
        public virtual Font FontText1
        {
            get => _fontText1;
            set
            {
                _fontText1 = value;
                invalidateFontText1();
            }
        }

        [Category("AppearanceText2")]
        [Description("button normal text color")]
        [DefaultValue(-1)]
        [Browsable(true)]
        public virtual Color NormalText2Color
        {
            get => _normalText2Color;
            set
            {
                if (_buttonColorThemeMode != ColorButton2Line.ButtonColorThemeMode.Custom) return;
                _normalText2Color = value;
                updateNormalText2Color();
            }
        }

        [Category("AppearanceText2")]
        [Description("button _hover text color")]
        [DefaultValue(-1)]
        [Browsable(true)]
        public virtual Color HoverText2Color
        {
            get => _hoverText2Color;
            set
            {
                if (_buttonColorThemeMode != ColorButton2Line.ButtonColorThemeMode.Custom) return;
                _hoverText2Color = value;
                updateHoverText2Color();
            }
        }

        [Category("AppearanceText2")]
        [Description("button focus text color")]
        [DefaultValue(-1)]
        [Browsable(true)]
        public virtual Color FocusText2Color
        {
            get => _focusText2Color;
            set
            {
                if (_buttonColorThemeMode != ColorButton2Line.ButtonColorThemeMode.Custom) return;
                _focusText2Color = value;
                updateFocusText2Color();
            }
        }

        [Category("AppearanceText2")]
        [Description("button disable text color")]
        [DefaultValue(-1)]
        [Browsable(true)]
        public virtual Color DisableText2Color
        {
            get => _disableText2Color;
            set
            {
                if (_buttonColorThemeMode != ColorButton2Line.ButtonColorThemeMode.Custom) return;
                _disableText2Color = value;
                updateDisableText2Color();
            }
        }

        [Category("AppearanceText2")]
        [Description("button text alignment")]
        [DefaultValue(ContentAlignment.MiddleRight)]
        [Browsable(true)]
        public ContentAlignment AligmentText2
        {
            get => _aligmentText2;
            set
            {
                _aligmentText2 = value;
                invalidateAligmentText2();
            }
        }

        [Category("AppearanceText2")]
        [Description("button text font")]
        [Browsable(true)]
        public virtual Font FontText2
        {
            get => _fontText2;
            set
            {
                _fontText2 = value;
                invalidateFontText2();
            }
        }

        [Category("ColorsBorder")]
        [Description("button normal text color")]
        [Browsable(true)]
        public virtual Color NormalBorderColor
        {
            get => _normalBorderColor;
            set
            {
                if (_buttonColorThemeMode != ColorButton2Line.ButtonColorThemeMode.Custom) return;
                _normalBorderColor = value;
                updateNormalBorderColor();
            }
        }

        [Category("ColorsBorder")]
        [Description("button _hover text color")]
        [Browsable(true)]
        public virtual Color HoverBorderColor
        {
            get => _hoverBorderColor;
            set
            {
                if (_buttonColorThemeMode != ColorButton2Line.ButtonColorThemeMode.Custom) return;
                _hoverBorderColor = value;
                updateHoverBorderColor();
            }
        }

        [Category("ColorsBorder")]
        [Description("button focus text color")]
        [Browsable(true)]
        public virtual Color FocusBorderColor
        {
            get => _focusBorderColor;
            set
            {
                if (_buttonColorThemeMode != ColorButton2Line.ButtonColorThemeMode.Custom) return;
                _focusBorderColor = value;
                updateFocusBorderColor();
            }
        }

        [Category("ColorsBorder")]
        [Description("button disable text color")]
        [Browsable(true)]
        public virtual Color DisableBorderColor
        {
            get => _disableBorderColor;
            set
            {
                if (_buttonColorThemeMode != ColorButton2Line.ButtonColorThemeMode.Custom) return;
                _disableBorderColor = value;
                updateDisableBorderColor();
            }
        }

        [Category("ButtonRound")]
        [Description("button round")]
        [Browsable(true)]
        public virtual int ButtonRound
        {
            get => _buttonRound;
            set
            {
                _buttonRound = value;
                Invalidate();
            }
        }

        private Color _normalColor = Color.FromArgb(-45745);
        private Color _hoverColor = Color.FromArgb(-12938352);
        private Color _focusColor = Color.FromArgb(-4308156);
        private Color _disableColor = Color.FromArgb(-2499613);
        private int _textHeightRatio = 70;
        private Color _normalText1Color = Color.FromArgb(-1);
        private Color _hoverText1Color = Color.FromArgb(-1);
        private Color _focusText1Color = Color.FromArgb(-1);
        private Color _disableText1Color = Color.FromArgb(-1);
        private ContentAlignment _aligmentText1 = ContentAlignment.MiddleCenter;
        private Color _normalText2Color = Color.FromArgb(-1);
        private Color _hoverText2Color = Color.FromArgb(-1);
        private Color _focusText2Color = Color.FromArgb(-1);
        private Color _disableText2Color = Color.FromArgb(-1);
        private ContentAlignment _aligmentText2 = ContentAlignment.MiddleRight;
        private Color _normalBorderColor = Color.Transparent;
        private Color _hoverBorderColor = Color.Transparent;
        private Color _focusBorderColor = Color.Transparent;
        private Color _disableBorderColor = Color.Transparent;
        private Font _fontText1;
        private Font _fontText2;
        private int _buttonRound = 5;
        private ColorButton2Line.ButtonColorThemeMode _buttonColorThemeMode;

        public virtual void updateThemeColor(common.ButtonColor buttonColor)
        {
            _colorButton2Lines?.ForEach(button => { button?.updateColor(buttonColor); });
        }

        public virtual void updateThemeColor()
        {
            if (ColorButton2Line.ButtonColorThemeMode.NormalColor == _buttonColorThemeMode) updateThemeColor(common.ButtonColorTheme.SettingDefault);
            else if (ColorButton2Line.ButtonColorThemeMode.GoodColor == _buttonColorThemeMode) updateThemeColor(common.ButtonColorTheme.SettingPopup1);
            else if (ColorButton2Line.ButtonColorThemeMode.BadColor == _buttonColorThemeMode) updateThemeColor(common.ButtonColorTheme.SettingPopup2);
        }

        public virtual void updateNormalColor()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.NormalColor = _normalColor));
        }

        public virtual void updateHoverColor()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.HoverColor = _hoverColor));
        }

        public virtual void updateFocusColor()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.FocusColor = _focusColor));
        }

        public virtual void updateDisableColor()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.DisableColor = _disableColor));
        }

        public virtual void updateTextHeightRatio()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.TextHeightRatio = _textHeightRatio));
            rearrange();
        }

        public virtual void updateNormalText1Color()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.NormalText1Color = _normalText1Color));
        }

        public virtual void updateHoverText1Color()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.HoverText1Color = _hoverText1Color));
        }

        public virtual void updateFocusText1Color()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.FocusText1Color = _focusText1Color));
        }

        public virtual void updateDisableText1Color()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.DisableText1Color = _disableText1Color));
        }

        public virtual void updateNormalText2Color()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.NormalText2Color = _normalText2Color));
        }

        public virtual void updateHoverText2Color()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.HoverText2Color = _hoverText2Color));
        }

        public virtual void updateFocusText2Color()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.FocusText2Color = _focusText2Color));
        }

        public virtual void updateDisableText2Color()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.DisableText2Color = _disableText2Color));
        }

        public virtual void updateNormalBorderColor()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.NormalBorderColor = _normalBorderColor));
        }

        public virtual void updateHoverBorderColor()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.HoverBorderColor = _hoverBorderColor));
        }

        public virtual void updateFocusBorderColor()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.FocusBorderColor = _focusBorderColor));
        }

        public virtual void updateDisableBorderColor()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.DisableBorderColor = _disableBorderColor));
        }

        public virtual void invalidateAligmentText1()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.AligmentText1 = _aligmentText1));
        }

        public virtual void invalidateFontText1()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.FontText1 = _fontText1));
        }

        public virtual void invalidateAligmentText2()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.AligmentText2 = _aligmentText2));
        }

        public virtual void invalidateFontText2()
        {
            _colorButton2Lines?.ForEach((Action<ColorButton2Line>)(button => button.FontText2 = _fontText2));
        }

        public virtual void rearrange()
        {
            
        }

        public virtual void onResize()
        {

        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            onResize();
        }
    }
}
