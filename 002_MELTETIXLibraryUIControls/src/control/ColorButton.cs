/*
 * Draws a Windows Forms button with its own fill, border, optional per-corner rounding and text,
 * and picks those colors from the mouse, focus, selection and enabled state. Mouse and enable
 * events set the _hover and _down flags and call updateColor. updateColor turns the flags plus
 * Selected and Enabled into the three effective colors (_color, _textColor, _borderColor) and
 * invalidates. OnPaint reads only those three fields. A theme mode, or a ButtonColor passed to
 * updateColor, overwrites all twelve per-state colors at once. While a theme mode other than None
 * is set, the individual color setters ignore new values.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using MELTETIX.Library.UIControls.common;

namespace MELTETIX.Library.UIControls.control
{
    /// <summary>
    /// define button color theme mode.default is none.
    /// if you select some mode and then can't change each color after you select mode
    /// more mode you can define MELTETIX.Library.UIControls.common.ButtonColorTheme.
    /// </summary>
    public class ColorButton : Button
    {
        /// <summary>
        /// Acts as a lock: while this is anything but None, each of the twelve color setters
        /// returns without storing its value, so the theme's colors stay in place.
        /// </summary>
        private ButtonColorThemeMode _buttonColorThemeMode = ButtonColorThemeMode.None;
        /// <summary>
        /// Backing field for Selected; when the button is not pressed or hovered, a true value
        /// makes updateColor use the Focus colors.
        /// </summary>
        private bool _selected;
        


        /// <summary>
        /// for selected status (mouse is up)
        /// </summary>
        protected Color _color;
        /// <summary>
        /// _color, _textColor and this field hold the colors in effect right now; updateColor
        /// recomputes them and OnPaint draws with them, never with the per-state properties
        /// directly.
        /// </summary>
        protected Color _textColor;
        protected Color _borderColor;

        /// <summary>
        /// mouse hover status
        /// </summary>
        protected bool _hover;


        /// <summary>
        /// True between OnMouseDown and the next OnMouseUp; in updateColor it outranks hover and
        /// selection.
        /// </summary>
        protected bool _down;

        [Category("ColorsButtonTheme")]
        [Description("button color theme")]
        [DefaultValue(ButtonColorThemeMode.None)]
        [Browsable(true)]
        public virtual ButtonColorThemeMode ColorTheme
        {
            get
            {
                return this._buttonColorThemeMode;
            }
            set
            {
                // The mode is stored first and the theme applied afterwards. Setting None matches
                // no branch in updateThemeColor, so the current colors stay as they are, but the
                // color setters accept values again.
                this._buttonColorThemeMode = value;
                this.updateThemeColor(this._buttonColorThemeMode);
            }
        }

        [Category("ColorsButton")]
        [Description("button normal color")]
        [DefaultValue(-1)]
        [Browsable(true)]
        public virtual Color NormalColor
        {
            get { return _normalColor; }
            set 
            {
                // if colorTheme is define,  cann't change normalcolor
                if (this._buttonColorThemeMode != ButtonColorThemeMode.None)
                    return;    
                // updateColor then recomputes the effective colors, so the new value shows at once
                // only if the button is enabled and not pressed, hovered or selected.
                _normalColor = value; 
                updateColor();
            }
        }

        [Category("ColorsButton")]
        [Description("button _hover color")]
        [DefaultValue(-2499613)]
        [Browsable(true)]
        public virtual Color HoverColor
        {
            get { return _hoverColor; }
            set
            {
                // if colorTheme is define,  cann't change normalcolor
                if (this._buttonColorThemeMode != ButtonColorThemeMode.None)
                    return;
                _hoverColor = value; 
                updateColor();
            }
        }

        [Category("ColorsButton")]
        [Description("button focus color")]
        [DefaultValue(-2499613)]
        [Browsable(true)]
        public virtual Color FocusColor
        {
            get { return _focusColor; }
            set
            {
                // if colorTheme is define,  cann't change normalcolor
                if (this._buttonColorThemeMode != ButtonColorThemeMode.None)
                    return;
                _focusColor = value; 
                // Focus colors are used both while the mouse is down and while Selected is true,
                // so this one value covers both states.
                updateColor();
            }
        }

        [Category("ColorsButton")]
        [Description("button disable color")]
        [DefaultValue(-2499613)]
        [Browsable(true)]
        public virtual Color DisableColor
        {
            get { return _disableColor; }
            set 
            {
                // if colorTheme is define,  cann't change normalcolor
                if (this._buttonColorThemeMode != ButtonColorThemeMode.None)
                    return;
                _disableColor = value; 
                // Shown only while Enabled is false; OnEnabledChanged calls updateColor, so
                // switching Enabled brings it in or out.
                updateColor();
            }
        }

        // if setting up them color mode will be using ButtonColorTheme class
        [Category("ColorsText")]
        [Description("button normal text color")]
        [DefaultValue(-15854273)]
        [Browsable(true)]
        public virtual Color NormalTextColor
        {
            get { return _normalTextColor; }
            set 
            {
                // if colorTheme is define,  cann't change normalcolor
                if (this._buttonColorThemeMode != ButtonColorThemeMode.None)
                    return;
                _normalTextColor = value; 
                updateColor();
            }
        }

        [Category("ColorsText")]
        [Description("button _hover text color")]
        [DefaultValue(-15854273)]
        [Browsable(true)]
        public virtual Color HoverTextColor
        {
            get { return _hoverTextColor; }
            set 
            {
                // if colorTheme is define,  cann't change normalcolor
                if (this._buttonColorThemeMode != ButtonColorThemeMode.None)
                    return;
                _hoverTextColor = value; 
                updateColor();
            }
        }

        [Category("ColorsText")]
        [Description("button focus text color")]
        [DefaultValue(-15854273)]
        [Browsable(true)]
        public virtual Color FocusTextColor
        {
            get { return _focusTextColor; }
            set 
            {
                // if colorTheme is define,  cann't change normalcolor
                if (this._buttonColorThemeMode != ButtonColorThemeMode.None)
                    return;
                _focusTextColor = value ;
                updateColor();
            }
        }

        [Category("ColorsText")]
        [Description("button disable text color")]
        [DefaultValue(-1)]
        [Browsable(true)]
        public virtual Color DisableTextColor
        {
            get { return _disableTextColor; }
            set 
            {
                // if colorTheme is define,  cann't change normalcolor
                if (this._buttonColorThemeMode != ButtonColorThemeMode.None)
                    return;
                _disableTextColor = value; 
                updateColor();
            }
        }

        [Category("ColorsBorder")]
        [Description("button normal text color")]
        [Browsable(true)]
        public virtual Color NormalBorderColor
        {
            get { return _normalBorderColor; }
            set
            {
                // if colorTheme is define,  cann't change normalcolor
                if (this._buttonColorThemeMode != ButtonColorThemeMode.None)
                    return;
                _normalBorderColor = value;
                updateColor();
            }
        }

        [Category("ColorsBorder")]
        [Description("button _hover text color")]
        [Browsable(true)]
        public virtual Color HoverBorderColor
        {
            get { return _hoverBorderColor; }
            set 
            {
                // if colorTheme is define,  cann't change normalcolor
                if (this._buttonColorThemeMode != ButtonColorThemeMode.None)
                    return;
                _hoverBorderColor = value; 
                updateColor();
            }
        }

        [Category("ColorsBorder")]
        [Description("button focus text color")]
        [Browsable(true)]
        public virtual Color FocusBorderColor
        {
            get { return _focusBorderColor; }
            set 
            {
                // if colorTheme is define,  cann't change normalcolor
                if (this._buttonColorThemeMode != ButtonColorThemeMode.None)
                    return;
                _focusBorderColor = value; 
                updateColor();
            }
        }

        [Category("ColorsBorder")]
        [Description("button disable text color")]
        [Browsable(true)]
        public virtual Color DisableBorderColor
        {
            get { return _disableBorderColor; }
            set 
            {
                // if colorTheme is define,  cann't change normalcolor
                if (this._buttonColorThemeMode != ButtonColorThemeMode.None)
                    return;
                _disableBorderColor = value;
                updateColor();
            }
        }

        [Category("ColorsBorder")]
        [Description("button border width")]
        [Browsable(true)]
        public virtual int BorderWidth
        {
            get { return _borderWidth; }
            set 
            {
                // BorderWidth is not blocked by the theme lock and does not change state colors,
                // so only a repaint is needed; OnPaint uses it for the inset of the shape and for
                // clamping corner radii.
                _borderWidth = value;
                this.Invalidate();
            }
        }

        [Category("Round")]
        [Description("Round radius")]
        [Browsable(true)]
        public virtual bool UseRound
        {
            // Plain auto-property with no repaint; a change appears on the next paint, for example
            // after the next hover or a manual Invalidate.
            get;
            set;
        }

        [Category("Round")]
        [Description("Round radius")]
        [Browsable(true)]
        public virtual int RoundTopLeft
        {
            // Radius in pixels for one corner; OnPaint reads it only when UseRound is true and may
            // shrink it to fit the height.
            get;
            set;
        }

        [Category("Round")]
        [Description("Round radius")]
        [Browsable(true)]
        public virtual int RoundTopRight
        {
            get;
            set;
        }

        [Category("Round")]
        [Description("Round radius")]
        [Browsable(true)]
        public virtual int RoundBottomLeft
        {
            get;
            set;
        }

        [Category("Round")]
        [Description("Round radius")]
        [Browsable(true)]
        public virtual int RoundBottomRight
        {
            get;
            set;
        }
        /// <summary>
        /// seleted status.
        /// </summary>
        [Category("Appearance")]
        [Description("selected status")]
        [DefaultValue(null)]
        [Browsable(true)]
        public virtual bool Selected
        {
            get { return _selected; }
            set
            {
                // updateColor is called so a selected button that is not pressed or hovered shows
                // the Focus colors straight away.
                _selected = value;
                this.updateColor();
            }
        }


        /// <summary>
        /// for unselected 
        /// </summary>
        private Color _normalColor = Color.White;
        /// <summary>
        /// Starting per-state colors, in effect until a setter, a theme or updateColor(ButtonColor)
        /// replaces them.
        /// </summary>
        private Color _hoverColor = Color.FromArgb(-2499613);
        private Color _focusColor = Color.FromArgb(-2499613);
        private Color _disableColor = Color.FromArgb(-2499613);

        /// <summary>
        /// text color for unselected, _hover, focus
        /// </summary>
        private Color _normalTextColor = Color.FromArgb(-15854273);
        private Color _hoverTextColor = Color.FromArgb(-15854273);
        private Color _focusTextColor = Color.FromArgb(-15854273);
        private Color _disableTextColor = Color.White; // White

        /// <summary>
        /// border color for unselected, _hover, focus, Disable,
        /// _hover text color for unselected, _hover, focus
        /// </summary>
        private Color _normalBorderColor = Color.FromArgb(-9734770);
        private Color _hoverBorderColor = Color.FromArgb(-9734770);
        private Color _focusBorderColor = Color.FromArgb(-9734770);
        private Color _disableBorderColor = Color.Transparent;

        /// <summary>
        /// border with size
        /// </summary>
        protected int _borderWidth = 1;

        /// <summary>
        /// define ColorButton
        /// </summary>
        public ColorButton()
        {
            // Creates the components container that Dispose releases.
            InitializeComponent();

            this.AutoSize = false;
            // Double buffering matters because every mouse move calls updateColor, which
            // invalidates and repaints.
            this.DoubleBuffered = true;
            
            // Lets BackColor be transparent; OnPaint first fills the whole client area with
            // BackColor, which is what shows outside rounded corners.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // you have already choice theme color option
            if (ColorTheme != ButtonColorThemeMode.None)
            {
                updateThemeColor(ColorTheme);
            }

            // Seeds the effective colors from the normal ones so the first paint is correct before
            // any event has called updateColor.
            _color = NormalColor;
            _textColor = NormalTextColor;
            _borderColor = NormalBorderColor;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Set on every move, not only on enter, so each move inside the button recomputes
            // colors and repaints.
            _hover = true;
            updateColor();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Clearing hover here returns the button to the Selected or Normal colors, unless the
            // mouse is still down.
            _hover = false;
            updateColor();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Taking focus on press gives the button keyboard focus before any MouseDown handler
            // runs.
            this.Focus();

            // up current item's mouse up
            this.OnMouseUp(null);

            // The OnMouseUp(null) call just above clears _down without raising a MouseUp event,
            // because OnMouseUp skips the base call on null. Then the base raises MouseDown and
            // _down is set for the pressed look.
            base.OnMouseDown(e);
            _down = true;
            updateColor();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // A null argument comes only from OnMouseDown; it resets the pressed state without
            // raising a MouseUp event to subscribers.
            if (e != null)
            {
                base.OnMouseUp(e);
            }
            _down = false;
            updateColor();
           
        }

        // override this events will be run 'Draw'
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // 1. the size of the rectangle and a border around so that draw a rounded rectangle
            using (SolidBrush brush = new SolidBrush(this.BackColor))
            {
                // Painting the whole client rectangle in BackColor first covers the corners that
                // the rounded path leaves unfilled.
                pevent.Graphics.FillRectangle(brush, this.ClientRectangle);
            }

            // Antialiasing smooths the curved edges of the rounded path and its border.
            pevent.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            pevent.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;


            // 2. fill drawing
            using (SolidBrush brush = new SolidBrush(_color))
            {

                // _hoverBorderColor 두께에 따른 Padding값 설정이다.
                // Halvsize를 통해 사각형의 올바른 Draw를 맞전한다.
                int halvSize = _borderWidth / 2;

                // Each corner radius is clamped so that two radii plus the border fit in the
                // height. Example: Height 30, _borderWidth 1, RoundTopLeft 20 gives 20*2+1=41,
                // which is at least 30, so the radius becomes (30-1-1)/2=14.
                if (UseRound)
                {
                    // round 
                    int nTopLeft = RoundTopLeft * 2 + _borderWidth >= this.Height ? (this.Height - _borderWidth - 1) / 2 : RoundTopLeft;
                    int nTopRight = RoundTopRight * 2 + _borderWidth >= this.Height ? (this.Height - _borderWidth - 1) / 2 : RoundTopRight;
                    int nBottomLeft =  RoundBottomLeft * 2 + _borderWidth >= this.Height ? (this.Height - _borderWidth - 1) / 2 : RoundBottomLeft;
                    int nBottomRight =   RoundBottomRight * 2 + _borderWidth >= this.Height ? (this.Height - _borderWidth - 1) / 2 : RoundBottomRight;

                    // draw round rectangle
                    using (GraphicsPath path
                        = common.GraphicUtils.getRoundedRectangle(new Rectangle(halvSize, halvSize, this.Width - _borderWidth - halvSize, this.Height - _borderWidth - halvSize),
                        nTopLeft, nTopRight, nBottomRight, nBottomLeft))
                    {
                        // The fill comes first and the border stroke follows on the same path, so
                        // the stroke, centered on the path edge, covers the edge of the fill.
                        pevent.Graphics.FillPath(brush, path);
                        // A width of 0 or less skips the border, so only the fill is drawn.
                        if (_borderWidth > 0)
                        {
                            pevent.Graphics.DrawPath(new System.Drawing.Pen(_borderColor, _borderWidth), path);
                        }
                    }
                }
                else
                {
                    // Without rounding, the state color fills the full control bounds, edge to
                    // edge.
                    pevent.Graphics.FillRectangle(brush, 0, 0, this.Width, this.Height);

                    if (_borderWidth > 0)
                    {
                        // _hoverBorderColor을 정확히 그리기 위해 사각형 Draw에 조금 수정을 했다.
                        // 기존 gdi를 이용한 사각형의 Depth 생성코드
                        // -_borderWidth를 통해 FillRectangle로 Draw된 사각형의 +측 Depth를 줄인다.
                        // -_halvSize를 통해 DrawRectangle로 draw된 사각형의 +측 Depth를 줄인다.
                        pevent.Graphics.DrawRectangle(new System.Drawing.Pen(_borderColor, halvSize),
                            halvSize, halvSize,
                            this.Width - _borderWidth - halvSize,
                            this.Height - _borderWidth - halvSize);
                    }
                }
            }
            // 3. draw text
            RectangleF rtContain = new RectangleF(
                this.Padding.Left,
                this.Padding.Top,
                this.Width - this.Padding.Left - this.Padding.Right,
                this.Height - this.Padding.Top - this.Padding.Bottom);

            // MiddleLeft and MiddleRight get explicit flags; the text is placed inside the client
            // area minus Padding.
            if (this.TextAlign == ContentAlignment.MiddleLeft)
            {
                TextRenderer.DrawText(pevent.Graphics, Text, this.Font, Rectangle.Round(rtContain),
                    _textColor, TextFormatFlags.VerticalCenter);
            }
            else if (this.TextAlign == ContentAlignment.MiddleRight)
            {
                TextRenderer.DrawText(pevent.Graphics, Text, this.Font, Rectangle.Round(rtContain),
                    _textColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            }
            else
            {
                // Every other TextAlign value uses TextRenderer's default flags, which put the
                // text at the top left of the padded area.
                TextRenderer.DrawText(pevent.Graphics, Text, this.Font, Rectangle.Round(rtContain),
                    _textColor);
            }
            
        }


        /// <summary>
        /// when enable is edited
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // Recomputes colors so the Disable colors show at once when the button is disabled,
            // and the state colors return when it is enabled again.
            base.OnEnabledChanged(e);
            updateColor();
        }


        #region *Public

        /// <summary>
        ///  when use change color, use this fuction
        /// </summary>
        public virtual void updateColor()
        {
            // Priority while enabled is pressed, then hover, then Selected, then normal; pressed
            // and Selected both use the Focus colors. Example: hovering over a selected button
            // gives the Hover colors, and pressing it gives the Focus colors.
            if (Enabled)
            {
                _color = _down ? FocusColor : _hover ? HoverColor : Selected ? FocusColor : NormalColor;
                _textColor = _down?FocusTextColor : _hover ? HoverTextColor : Selected ? FocusTextColor : NormalTextColor;
                _borderColor = _down?FocusBorderColor : _hover ? HoverBorderColor : Selected ? FocusBorderColor : NormalBorderColor;
            }
            else
            {
                // Disabled overrides every other flag, so _down and _hover have no visible effect
                // until the button is enabled again.
                _color = DisableColor;
                _textColor = DisableTextColor;
                _borderColor = DisableBorderColor;
            }

            //draw
            if (!DesignMode)
            {
                // In design mode no invalidate is issued here; the new colors appear on the next
                // paint the designer triggers.
                Invalidate();
            }
        }

        /// <summary>
        /// Writes all twelve color fields directly, so it works even while the theme lock blocks
        /// the property setters. A null argument leaves everything unchanged.
        /// </summary>
        public virtual void updateColor(ButtonColor buttonColor)
        {
            if (buttonColor == null)
                return;
            
            // set color
            _normalColor     = buttonColor.NormalColor;
            _hoverColor      = buttonColor.HoverColor;
            _focusColor      = buttonColor.FocusColor;
            _disableColor    = buttonColor.DisableColor;

            _normalTextColor = buttonColor.NormalTextColor;
            _hoverTextColor  = buttonColor.HoverTextColor;
            _focusTextColor  = buttonColor.FocusTextColor;
            _disableTextColor= buttonColor.DisableTextColor;

            _normalBorderColor = buttonColor.NormalBorderColor;
            _hoverBorderColor  = buttonColor.HoverBorderColor;
            _focusBorderColor  = buttonColor.FocusBorderColor;
            _disableBorderColor= buttonColor.DisableBorderColor;

            // Recomputes the effective colors from the new set and repaints.
            updateColor();
        }

        /// <summary>
        /// if use theme colo mode, you can choice ButtonColorTheme
        /// </summary>
        /// <param name="buttonColorTheme"></param>
        public virtual void updateThemeColor(ButtonColorThemeMode buttonColorTheme)
        {
            // Maps each mode to a predefined ButtonColor from ButtonColorTheme; None or any
            // unlisted value changes nothing.
            if (buttonColorTheme == ButtonColorThemeMode.SettingDefault)
            {
                updateColor(ButtonColorTheme.SettingDefault);
            }
            else if (buttonColorTheme == ButtonColorThemeMode.SettingPopup1)
            {
                updateColor(ButtonColorTheme.SettingPopup1);
            }
            else if (buttonColorTheme == ButtonColorThemeMode.SettingPopup2)
            {
                updateColor(ButtonColorTheme.SettingPopup2);
            }
        }
        #endregion

        public enum ButtonColorThemeMode
        {
            /// <summary>
            /// The three themed values are consecutive (4097 to 4099), and None is 0, the default
            /// checked by every setter.
            /// </summary>
            None = 0,
            SettingDefault = 4097,
            SettingPopup1 = 4098,
            SettingPopup2 = 4099,

            /// <summary>
            /// These aliases share the values above, so NONE equals None and each underscored name
            /// equals its counterpart; updateThemeColor treats them the same.
            /// </summary>
            NONE = None,
            Setting_Default = SettingDefault,
            Setting_Popup1 = SettingPopup1,
            Setting_Popup2 = SettingPopup2
        }



        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the container created in InitializeComponent; the base then disposes the
            // control itself.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
