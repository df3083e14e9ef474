/*
 * Hosts a set of ColorButtonImage buttons and fans its appearance settings out to every one of
 * them. Each property stores its value in a field and copies it to each button in the protected
 * _buttons list. Because the list may still be null, every copy is a no-op until a derived class
 * fills it. While ColorTheme is anything other than NONE, the per-state text, fill and border
 * colour setters are ignored, and a theme preset is pushed to the buttons as a single ButtonColor
 * instead. Images are stored on the group by their properties but reach the buttons only through
 * the setImage overloads.
 */
using MELTETIX.Library.UIControls.common;
using MELTETIX.Library.UIControls.control;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.ui.control
{
    /// <summary>
    /// Keeps one shared copy of each appearance setting so buttons created later can be given the
    /// same values; the group itself draws nothing.
    /// </summary>
    public class ColorButtonImageGroup : UserControl
    {
        /// <summary>
        /// Starts as the enum's default value until ColorTheme is assigned; it gates every colour
        /// setter in the Text, Color and BorderColor regions.
        /// </summary>
        private ColorButton.ButtonColorThemeMode _buttonColorThemeMode;
        /// <summary>
        /// Returned by the Font override: 12-point regular NanumBarunGothic.
        /// </summary>
        private Font _font = new Font("NanumBarunGothic", 12, FontStyle.Regular, GraphicsUnit.Point, 129);

        #region Button

        /// <summary>
        /// Initial per-state text colours; they reach the buttons only when a setter or the
        /// matching update method copies them.
        /// </summary>
        private Color _normalTextColor = Color.White;
        private Color _hoverTextColor = Color.White;
        private Color _focusTextColor = Color.White;
        private Color _disableTextColor = Color.White;
        /// <summary>
        /// Initial fill colours for the normal, hover, focus and disabled states; hover and focus
        /// start out identical.
        /// </summary>
        private Color _normalColor = Color.FromArgb(41, 67, 154);
        private Color _hoverColor = Color.FromArgb(14, 21, 63);
        private Color _focusColor = Color.FromArgb(14, 21, 63);
        private Color _disableColor = Color.FromArgb(175, 179, 191);
        private Color _normalBorderColor = Color.FromArgb(69, 73, 96);
        private Color _hoverBorderColor = Color.FromArgb(69, 73, 96);
        private Color _focusBorderColor = Color.FromArgb(69, 73, 96);
        private Color _disableBorderColor = Color.Transparent;
        #endregion

        #region Round

        /// <summary>
        /// Rounding flag and per-corner radii; each setter in the Round region copies the new value
        /// to every button and repaints it at once.
        /// </summary>
        private bool _useRound = true;
        private int _roundTopLeft = 5;
        private int _roundTopRight = 5;
        private int _roundBottomLeft = 5;
        private int _roundBottomRight = 5;
        #endregion

        /// <summary>
        /// Initial image and text layout values, copied to the buttons by the matching setters.
        /// </summary>
        private ColorButtonImage.ImageAligmentMode _imageAligmentMode = ColorButtonImage.ImageAligmentMode.Top;
        private int _imagePadding = -16;
        public int _textPadding = 0;
        public int _textPaddingTop = -26;
        private StringAlignment _textAlignment = StringAlignment.Center;
        private ColorButtonImage.SelectDrawMode _selectDrawMode = ColorButtonImage.SelectDrawMode.GroupButton;

        /// <summary>
        /// Reads and writes only _font, so changing it updates neither base.Font nor any button.
        /// </summary>
        [Category("Appearance")]
        [Description("The font of the text in the control")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override Font Font { get => _font; set => _font = value; }

        #region Black
        /// <summary>
        /// Assigning this pushes the chosen preset to the buttons straight away. Switching back to
        /// NONE leaves the buttons with the preset's colours until each custom colour is set again.
        /// </summary>
        [Category("ColorsButtonTheme")]
        [Description("button color theme")]
        [DefaultValue(ColorButton.ButtonColorThemeMode.NONE)]
        [Browsable(true)]
        public virtual ColorButton.ButtonColorThemeMode ColorTheme { get => _buttonColorThemeMode; set { _buttonColorThemeMode = value; updateThemeColor(); } }
        #endregion

        #region Text

        /// <summary>
        /// Order matters: a value assigned while ColorTheme is not NONE is dropped without error
        /// and the field keeps its old value. Setting ColorTheme to NONE first and the colour
        /// second makes it stick. The same guard applies to every colour setter below.
        /// </summary>
        [Category("AppearanceText")]
        [Description("button normal text color")]
        [DefaultValue(-1)]
        [Browsable(true)]
        public virtual Color NormalTextColor { get => _normalTextColor; set { if (_buttonColorThemeMode != ColorButton.ButtonColorThemeMode.NONE) return; _normalTextColor = value; updateNormalTextColor(); } }

        [Category("AppearanceText")]
        [Description("button hover text color")]
        [DefaultValue(-1)]
        [Browsable(true)]
        public virtual Color HoverTextColor { get => _hoverTextColor; set { if (_buttonColorThemeMode != ColorButton.ButtonColorThemeMode.NONE) return; _hoverTextColor = value; updateHoverTextColor(); } }

        [Category("AppearanceText")]
        [Description("button focus text color")]
        [DefaultValue(-1)]
        [Browsable(true)]
        public virtual Color FocusTextColor { get => _focusTextColor; set { if (_buttonColorThemeMode != ColorButton.ButtonColorThemeMode.NONE) return; _focusTextColor = value; updateFocusTextColor(); } }

        [Category("AppearanceText")]
        [Description("button disable text color")]
        [DefaultValue(-1)]
        [Browsable(true)]
        public virtual Color DisableTextColor { get => _disableTextColor; set { if (_buttonColorThemeMode != ColorButton.ButtonColorThemeMode.NONE) return; _disableTextColor = value; updateDisableTextColor(); } }
        #endregion

        #region Color
        /// <summary>
        /// Stores the fill colour for one button state and, when the theme is NONE, copies it to
        /// every button through the matching update method.
        /// </summary>
        [Category("ColorsButton")]
        [Description("button normal color")]
        [DefaultValue(-14072934)]
        [Browsable(true)]
        public virtual Color NormalColor { get => _normalColor; set { if (_buttonColorThemeMode != ColorButton.ButtonColorThemeMode.NONE) return; _normalColor = value; updateNormalColor(); } }

        [Category("ColorsButton")]
        [Description("button hover color")]
        [DefaultValue(-15854273)]
        [Browsable(true)]
        public virtual Color HoverColor { get => _hoverColor; set { if (_buttonColorThemeMode != ColorButton.ButtonColorThemeMode.NONE) return; _hoverColor = value; updateHoverColor(); } }

        [Category("ColorsButton")]
        [Description("button focus color")]
        [DefaultValue(-15854273)]
        [Browsable(true)]
        public virtual Color FocusColor { get => _focusColor; set { if (_buttonColorThemeMode != ColorButton.ButtonColorThemeMode.NONE) return; _focusColor = value; updateFocusColor(); } }

        [Category("ColorsButton")]
        [Description("button disable color")]
        [DefaultValue(-5262401)]
        [Browsable(true)]
        public virtual Color DisableColor { get => _disableColor; set { if (_buttonColorThemeMode != ColorButton.ButtonColorThemeMode.NONE) return; _disableColor = value; updateDisableColor(); } }
        #endregion

        #region BorderColor
        /// <summary>
        /// Border colours follow the same theme guard as the fill and text colours.
        /// </summary>
        [Category("ColorsBorder")]
        [Description("button normal border color")]
        [DefaultValue(-12236394)]
        [Browsable(true)]
        public virtual Color NormalBorderColor { get => _normalBorderColor; set { if (_buttonColorThemeMode != ColorButton.ButtonColorThemeMode.NONE) return; _normalBorderColor = value; updateNormalBorderColor(); } }

        [Category("ColorsBorder")]
        [Description("button hover border color")]
        [DefaultValue(-12236394)]
        [Browsable(true)]
        public virtual Color HoverBorderColor { get => _hoverBorderColor; set { if (_buttonColorThemeMode != ColorButton.ButtonColorThemeMode.NONE) return; _hoverBorderColor = value; updateHoverBorderColor(); } }

        [Category("ColorsBorder")]
        [Description("button focus border color")]
        [DefaultValue(-12236394)]
        [Browsable(true)]
        public virtual Color FocusBorderColor { get => _focusBorderColor; set { if (_buttonColorThemeMode != ColorButton.ButtonColorThemeMode.NONE) return; _focusBorderColor = value; updateFocusBorderColor(); } }

        [Category("ColorsBorder")]
        [Description("button disable border color")]
        [DefaultValue(-12236394)]
        [Browsable(true)]
        public virtual Color DisableBorderColor { get => _disableBorderColor; set { if (_buttonColorThemeMode != ColorButton.ButtonColorThemeMode.NONE) return; _disableBorderColor = value; updateDisableBorderColor(); } }
        #endregion

        #region Round
        /// <summary>
        /// Unlike the image and text layout setters, each round setter also calls Invalidate on
        /// every button so the new shape is repainted.
        /// </summary>
        [Category("Round")]
        [Description("Round radius")]
        [Browsable(true)]
        public virtual bool UseRound { get => _useRound; set { _useRound = value; _buttons?.ForEach((button) => { button.UseRound = _useRound; button.Invalidate(); }); } }

        [Category("Round")]
        [Description("Round radius")]
        [Browsable(true)]
        public virtual int RoundTopLeft { get => _roundTopLeft; set { _roundTopLeft = value; _buttons?.ForEach((button) => { button.RoundTopLeft = _roundTopLeft; button.Invalidate(); }); } }

        [Category("Round")]
        [Description("Round radius")]
        [Browsable(true)]
        public virtual int RoundTopRight { get => _roundTopRight; set { _roundTopRight = value; _buttons?.ForEach((button) => { button.RoundTopRight = _roundTopRight; button.Invalidate(); }); } }

        [Category("Round")]
        [Description("Round radius")]
        [Browsable(true)]
        public virtual int RoundBottomLeft { get => _roundBottomLeft; set { _roundBottomLeft = value; _buttons?.ForEach((button) => { button.RoundBottomLeft = _roundBottomLeft; button.Invalidate(); }); } }

        [Category("Round")]
        [Description("Round radius")]
        [Browsable(true)]
        public virtual int RoundBottomRight { get => _roundBottomRight; set { _roundBottomRight = value; _buttons?.ForEach((button) => { button.RoundBottomRight = _roundBottomRight; button.Invalidate(); }); } }

        #endregion

        #region ColorButtonImage
        /// <summary>
        /// Plain auto-properties: assigning one here stores the image on the group only. setImage
        /// is the path that hands images to the buttons.
        /// </summary>
        [Category("ColorButtonImage Attribute")]
        [Description("button normal image")]
        [DefaultValue(null)]
        [Browsable(true)]
        public virtual Image NormalImage { get; set; } = null;

        [Category("ColorButtonImage Attribute")]
        [Description("button hover image")]
        [DefaultValue(null)]
        [Browsable(true)]
        public virtual Image HoverImage { get; set; } = null;

        [Category("ColorButtonImage Attribute")]
        [Description("button focus image")]
        [DefaultValue(null)]
        [Browsable(true)]
        public virtual Image FocusImage { get; set; } = null;

        [Category("ColorButtonImage Attribute")]
        [Description("button disable image")]
        [DefaultValue(null)]
        [Browsable(true)]
        public virtual Image DisableImage { get; set; } = null;

        [Category("ColorButtonImage Attribute")]
        [Description("button selected image")]
        [DefaultValue(null)]
        [Browsable(true)]
        public virtual Image SelectedImage { get; set; } = null;

        /// <summary>
        /// Copies the alignment to every existing button; this setter makes no Invalidate call of
        /// its own.
        /// </summary>
        [Category("ColorButtonImage Attribute")]
        [Description("button image aligment color")]
        [DefaultValue(ColorButtonImage.ImageAligmentMode.Top)]
        [Browsable(true)]
        public virtual ColorButtonImage.ImageAligmentMode ImageAligment
        {
            get => _imageAligmentMode;
            set
            {
                _imageAligmentMode = value;
                _buttons?.ForEach(button => button.ImageAligment = _imageAligmentMode);
            }
        }

        /// <summary>
        /// Negative offsets are allowed and are the default (-16 here, -26 for TextPaddingTop); the
        /// value is copied to each button unchanged.
        /// </summary>
        [Category("ColorButtonImage Attribute")]
        [Description("button image padding")]
        [DefaultValue(-16)]
        [Browsable(true)]
        public virtual int ImagePadding
        {
            get => _imagePadding;
            set
            {
                _imagePadding = value;
                _buttons?.ForEach(button => button.ImagePadding = _imagePadding);
            }
        }

        [Category("ColorButtonImage Attribute")]
        [Description("button Text padding")]
        [DefaultValue(0)]
        [Browsable(true)]
        public virtual int TextPadding
        {
            get => _textPadding;
            set
            {
                _textPadding = value;
                _buttons?.ForEach(button => button.TextPadding = _textPadding);
            }
        }

        /// <summary>
        /// Copies the vertical text offset to every button, just as TextPadding does for its own
        /// value.
        /// </summary>
        [Category("ColorButtonImage Attribute")]
        [Description("button Text padding top")]
        [DefaultValue(-26)]
        [Browsable(true)]
        public virtual int TextPaddingTop
        {
            get => _textPaddingTop;
            set
            {
                _textPaddingTop = value;
                _buttons?.ForEach(button => button.TextPaddingTop = _textPaddingTop);
            }
        }

        [Category("ColorButtonImage Attribute")]
        [Description("button Text Aligment")]
        [DefaultValue(StringAlignment.Center)]
        [Browsable(true)]
        public virtual StringAlignment TextAlignment
        {
            get => _textAlignment;
            set
            {
                _textAlignment = value;
                _buttons?.ForEach(button => button.TextAlignment = _textAlignment);
            }
        }

        /// <summary>
        /// Copies the selection drawing mode to every button; GroupButton is the default.
        /// </summary>
        [Category("ColorButtonImage Attribute")]
        [Description("button image select fore color  mode")]
        [DefaultValue(ColorButtonImage.SelectDrawMode.GroupButton)]
        [Browsable(true)]
        public virtual ColorButtonImage.SelectDrawMode SelectMode
        {
            get => _selectDrawMode;
            set
            {
                _selectDrawMode = value;
                _buttons?.ForEach(button => button.SelectMode = _selectDrawMode);
            }
        }
        #endregion

        /// <summary>
        /// Buttons that receive every setting; it stays null until a derived class creates it, and
        /// every ?. in this class then turns pushes into no-ops.
        /// </summary>
        protected List<ColorButtonImage> _buttons;
        protected int _totalPages;
        protected int _currentPage;
        protected int _pagePerItem;

        /// <summary>
        /// Applies one ButtonColor to every button. The inner ?. also skips null entries in the
        /// list.
        /// </summary>
        public virtual void updateThemeColor(ButtonColor buttonColor)
        {
            _buttons?.ForEach(button => button?.updateColor(buttonColor));
        }

        /// <summary>
        /// Maps the current theme mode to a ButtonColorTheme preset. Only Setting_Default,
        /// Setting_Popup1 and Setting_Popup2 match; NONE or any other mode leaves the buttons as
        /// they are.
        /// </summary>
        public virtual void updateThemeColor()
        {
            if (_buttonColorThemeMode == ColorButton.ButtonColorThemeMode.Setting_Default)
            {
                updateThemeColor(ButtonColorTheme.SettingDefault);
            }
            else if (_buttonColorThemeMode == ColorButton.ButtonColorThemeMode.Setting_Popup1)
            {
                updateThemeColor(ButtonColorTheme.SettingPopup1);
            }
            else if (_buttonColorThemeMode == ColorButton.ButtonColorThemeMode.Setting_Popup2)
            {
                updateThemeColor(ButtonColorTheme.SettingPopup2);
            }
        }

        /// <summary>
        /// Each update method copies one stored field to every button. The colour setters call them
        /// only when the theme is NONE, but a direct call ignores the theme, so it can overwrite
        /// colours a preset applied.
        /// </summary>
        public virtual void updateNormalTextColor()
        {
            _buttons?.ForEach(button => button.NormalTextColor = _normalTextColor);
        }

        public virtual void updateHoverTextColor()
        {
            _buttons?.ForEach(button => button.HoverTextColor = _hoverTextColor);
        }

        public virtual void updateFocusTextColor()
        {
            _buttons?.ForEach(button => button.FocusTextColor = _focusTextColor);
        }

        public virtual void updateDisableTextColor()
        {
            _buttons?.ForEach(button => button.DisableTextColor = _disableTextColor);
        }

        public virtual void updateNormalColor()
        {
            _buttons?.ForEach(button => button.NormalColor = _normalColor);
        }

        public virtual void updateHoverColor()
        {
            _buttons?.ForEach(button => button.HoverColor = _hoverColor);
        }

        public virtual void updateFocusColor()
        {
            _buttons?.ForEach(button => button.FocusColor = _focusColor);
        }

        public virtual void updateDisableColor()
        {
            _buttons?.ForEach(button => button.DisableColor = _disableColor);
        }

        public virtual void updateNormalBorderColor()
        {
            _buttons?.ForEach(button => button.NormalBorderColor = _normalBorderColor);
        }

        public virtual void updateHoverBorderColor()
        {
            _buttons?.ForEach(button => button.HoverBorderColor = _hoverBorderColor);
        }

        public virtual void updateFocusBorderColor()
        {
            _buttons?.ForEach(button => button.FocusBorderColor = _focusBorderColor);
        }

        public virtual void updateDisableBorderColor()
        {
            _buttons?.ForEach(button => button.DisableBorderColor = _disableBorderColor);
        }

        /// <summary>
        /// Repaints every button without changing any setting, for example after a change the
        /// setters do not repaint on their own.
        /// </summary>
        public virtual void InvalidateButtons()
        {
            _buttons?.ForEach(button => button.Invalidate());
        }

        /// <summary>
        /// The two-image form also sets the group's stored focus, disabled and selected images to
        /// null, so reading them afterwards gives null. Only the normal and hover images are passed
        /// to the buttons.
        /// </summary>
        public virtual void setImage(Image normalImage, Image hoverImage)
        {
            NormalImage = normalImage;
            HoverImage = hoverImage;
            FocusImage = null;
            DisableImage = null;
            SelectedImage = null;
            _buttons?.ForEach(button => button.setImage(normalImage, hoverImage));
        }

        /// <summary>
        /// Four-image form: the group's SelectedImage is reset to null, and the four images are
        /// passed to each button's matching overload.
        /// </summary>
        public virtual void setImage(Image normalImage, Image hoverImage, Image focusImage, Image disableImage)
        {
            NormalImage = normalImage;
            HoverImage = hoverImage;
            FocusImage = focusImage;
            DisableImage = disableImage;
            SelectedImage = null;
            _buttons?.ForEach(button => button.setImage(normalImage, hoverImage, focusImage, disableImage));
        }

        /// <summary>
        /// Full form: stores all five images on the group and passes all five to each button.
        /// </summary>
        public virtual void setImage(Image normalImage, Image hoverImage, Image focusImage, Image disableImage, Image selectedImage)
        {
            NormalImage = normalImage;
            HoverImage = hoverImage;
            FocusImage = focusImage;
            DisableImage = disableImage;
            SelectedImage = selectedImage;
            _buttons?.ForEach(button => button.setImage(normalImage, hoverImage, focusImage, disableImage, selectedImage));
        }

        /// <summary>
        /// Overridable hook with an empty body here; nothing in this class calls it.
        /// </summary>
        public virtual void rearrange()
        {
        }

        /// <summary>
        /// Overridable hook that OnResize calls after each resize; it does nothing in this class.
        /// </summary>
        public virtual void onResize()
        {

        }

        /// <summary>
        /// base.OnResize runs first so the control's own resize handling, including the Resize
        /// event, is finished before onResize runs.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            onResize();
        }
    }
}
