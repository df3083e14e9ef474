/*
 * Draws a Windows Forms button with two text lines stacked vertically over a filled background
 * that can have rounded corners and a border. The mouse, focus and enable overrides set the
 * private hover and down flags. updateColor turns those flags, together with Enabled and Selected,
 * into the four current colors that OnPaint reads. Colors come either from the individual color
 * properties, which accept changes only while ColorTheme is None, or from a preset applied through
 * updateThemeColor and updateColor(ButtonColor), which write the backing fields directly.
 * TextHeightRatio splits the height between the first line (Text) and the second (Text2).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using MELTETIX.Library.UIControls.common;

namespace MELTETIX.Library.UIControls.control
{
	public class ColorButton2Line : Button
	{
		#region [Enum] - ButtonColorThemeMode
		/// <summary>
		/// Presets for ColorTheme. The second group are aliases: Custom equals None, and
		/// NormalColor, GoodColor and BadColor share values with the three Setting members, so a
		/// comparison or cast cannot tell an alias from its target.
		/// </summary>
		public enum ButtonColorThemeMode
		{
			None = 0x00,	// default

			SettingDefault = 0x1001,
			SettingPopup1 = 0x1002,
			SettingPopup2 = 0x1003,

			Custom = None,
			NormalColor = SettingDefault,
			GoodColor = SettingPopup1,
			BadColor = SettingPopup2,
		}
		#endregion


		#region [members]
		/// <summary>
		/// With None, or its alias Custom, the color setters store values. With any other value,
		/// every color, text color and border color setter returns without storing.
		/// </summary>
		private	ButtonColorThemeMode _buttonColorThemeMode = ButtonColorThemeMode.None;

		/// <summary>
		/// TextFormatFlags cached from AligmentText1, so OnPaint does not convert the alignment on
		/// every paint.
		/// </summary>
		private System.Windows.Forms.TextFormatFlags _drawAligmentText1;
		/// <summary>
		/// When null, OnPaint falls back to the control's Font for the first line.
		/// </summary>
		private Font _fontText1 = null;
		/// <summary>
		/// Second-line text, drawn by OnPaint in the area below the first line.
		/// </summary>
		private string _text2 = null;
		private System.Windows.Forms.TextFormatFlags _drawAligmentText2;
		private Font _fontText2 = null;

		/// <summary>
		/// When the button is neither pressed nor hovered, this flag makes updateColor pick the
		/// focus colors instead of the normal ones.
		/// </summary>
		private bool _selected = false;

		private IContainer components;
		#endregion

		#region [propeties]
		#region [properties] - ColorTheme
		[Category("ColorsButtonTheme")]
		[Description("button color theme")]
		[DefaultValue(ButtonColorThemeMode.None)]
		[Browsable(true)]
		public virtual ButtonColorThemeMode ColorTheme
		{
			get { return _buttonColorThemeMode; }
			set
			{
				// The preset is applied at once. None and Custom only reopen the color setters and
				// leave the current colors as they were, because updateThemeColor ignores those
				// values.
				_buttonColorThemeMode = value;
				updateThemeColor(_buttonColorThemeMode);
			}
		}
		#endregion

		#region [properties] - colors
		/// <summary>
		/// Backing field for NormalColor. updateColor(ButtonColor) writes this and the other color
		/// fields directly, bypassing the theme check in the setters.
		/// </summary>
		private Color _normalColor = Color.FromArgb(-10912009);
		[Category("ColorsButton")]
		[Description("button normal color")]
		[DefaultValue(-10912009)]
		[Browsable(true)]
		public virtual Color NormalColor
		{
			get
			{
				return _normalColor;
			}

			set
			{
				// While a theme is active the assignment is dropped without notice, so ColorTheme
				// must be None before individual colors can be changed.
				if (_buttonColorThemeMode != ButtonColorThemeMode.None)
					return;

				_normalColor = value;
				// Recomputes the current colors, so a change to the color now in use is repainted
				// right away.
				updateColor();
			}
		}

		private Color _hoverColor = Color.FromArgb(-15854273);
		[Category("ColorsButton")]
		[Description("button _hover color")]
		[DefaultValue(-15854273)]
		[Browsable(true)]
		public virtual Color HoverColor
		{
			get
			{
				return _hoverColor;
			}

			set
			{
				if (_buttonColorThemeMode != ButtonColorThemeMode.None)
					return;

				_hoverColor = value;
				updateColor();
			}
		}

		private Color _focusColor = Color.FromArgb(-10912009);
		[Category("ColorsButton")]
		[Description("button focus color")]
		[DefaultValue(-10912009)]
		[Browsable(true)]
		public virtual Color FocusColor
		{
			get
			{
				return _focusColor;
			}

			set
			{
				if (_buttonColorThemeMode != ButtonColorThemeMode.None)
					return;

				_focusColor = value;
				updateColor();
			}
		}

		private Color _disableColor = Color.FromArgb(-2499613);
		[Category("ColorsButton")]
		[Description("button disable color")]
		[DefaultValue(-2499613)]
		[Browsable(true)]
		public virtual Color DisableColor
		{
			get
			{
				return _disableColor;
			}

			set
			{
				if (_buttonColorThemeMode != ButtonColorThemeMode.None)
					return;

				_disableColor = value;
				updateColor();
			}
		}
		#endregion

		#region [properties] - textHeightRatio
		/// <summary>
		/// Percentage of Height given to the first text line; the rest goes to Text2. Values from 0
		/// to 100 keep both text rectangles inside the control. The setter does not invalidate, so
		/// a new value shows on the next repaint.
		/// </summary>
		private int _textHeightRatio = 70;
		[Category("AppearanceText1")]
		[Description("button text height ratio")]
		[DefaultValue(70)]
		[Browsable(true)]
		public virtual int TextHeightRatio
		{
			get
			{
				return _textHeightRatio;
			}

			set
			{
				_textHeightRatio = value;
			}
		}
		#endregion


		#region [properties] - text1 color
		private Color _normalText1Color = Color.FromArgb(-1);
		[Category("AppearanceText1")]
		[Description("button normal text color")]
		[DefaultValue(-1)]
		[Browsable(true)]
		public virtual Color NormalText1Color
		{
			get
			{
				return _normalText1Color;
			}

			set
			{
				if (_buttonColorThemeMode != ButtonColorThemeMode.None)
					return;

				_normalText1Color = value;
				updateColor();
			}
		}

		private Color _hoverText1Color = Color.FromArgb(-1);
		[Category("AppearanceText1")]
		[Description("button _hover text color")]
		[DefaultValue(-1)]
		[Browsable(true)]
		public virtual Color HoverText1Color
		{
			get
			{
				return _hoverText1Color;
			}

			set
			{
				if (_buttonColorThemeMode != ButtonColorThemeMode.None)
					return;

				_hoverText1Color = value;
				updateColor();
			}
		}

		private Color _focusText1Color = Color.FromArgb(-1);
		[Category("AppearanceText1")]
		[Description("button focus text color")]
		[DefaultValue(-1)]
		[Browsable(true)]
		public virtual Color FocusText1Color
		{
			get
			{
				return _focusText1Color;
			}

			set
			{
				if (_buttonColorThemeMode != ButtonColorThemeMode.None)
					return;

				_focusText1Color = value;
				updateColor();
			}
		}

		private Color _disableText1Color = Color.FromArgb(-1);
		[Category("AppearanceText1")]
		[Description("button disable text color")]
		[DefaultValue(-1)]
		[Browsable(true)]
		public virtual Color DisableText1Color
		{
			get
			{
				return _disableText1Color;
			}

			set
			{
				if (_buttonColorThemeMode != ButtonColorThemeMode.None)
					return;

				_disableText1Color = value;
				updateColor();
			}
		}

		private ContentAlignment _aligmentText1 = ContentAlignment.MiddleCenter;
		[Category("AppearanceText1")]
		[Description("button text alignment")]
		[DefaultValue(ContentAlignment.MiddleCenter)]
		[Browsable(true)]
		public ContentAlignment AligmentText1
		{
			get { return _aligmentText1; }
			set
			{
				_aligmentText1 = value;
				// WordBreak is added here so the first line wraps inside its rectangle. The Text2
				// alignment setter adds no such flag. Neither alignment setter invalidates.
				_drawAligmentText1 = MELTETIX.Library.UIControls.common.TextUtils.convertToTextFormatFlags(_aligmentText1) | TextFormatFlags.WordBreak;
			}
		}

		[Category("AppearanceText1")]
		[Description("button text font")]
		[Browsable(true)]
		public virtual Font FontText1
		{
			get
			{
				return _fontText1;
			}

			set
			{
				_fontText1 = value;
				// Invalidate(true) also repaints any child controls.
				Invalidate(true);
			}
		}
		#endregion


		#region [properties] - text2 color
		[Category("AppearanceText2")]
		[Description("button 2line text")]
		[DefaultValue("")]
		[Browsable(true)]
		public virtual string Text2
		{
			get
			{
				return _text2;
			}

			set
			{
				_text2 = value;
				// Repaints at once, so the new second line shows immediately.
				Invalidate();
			}
		}

		private Color _normalText2Color = Color.FromArgb(-1);
		[Category("AppearanceText2")]
		[Description("button normal text color")]
		[DefaultValue(-1)]
		[Browsable(true)]
		public virtual Color NormalText2Color
		{
			get
			{
				return _normalText2Color;
			}

			set
			{
				if (_buttonColorThemeMode != ButtonColorThemeMode.None)
					return;

				_normalText2Color = value;
				updateColor();
			}
		}

		private Color _hoverText2Color = Color.FromArgb(-1);
		[Category("AppearanceText2")]
		[Description("button _hover text color")]
		[DefaultValue(-1)]
		[Browsable(true)]
		public virtual Color HoverText2Color
		{
			get
			{
				return _hoverText2Color;
			}

			set
			{
				if (_buttonColorThemeMode != ButtonColorThemeMode.None)
					return;

				_hoverText2Color = value;
				updateColor();
			}
		}

		private Color _focusText2Color = Color.FromArgb(-1);
		[Category("AppearanceText2")]
		[Description("button focus text color")]
		[DefaultValue(-1)]
		[Browsable(true)]
		public virtual Color FocusText2Color
		{
			get
			{
				return _focusText2Color;
			}

			set
			{
				if (_buttonColorThemeMode != ButtonColorThemeMode.None)
					return;

				_focusText2Color = value;
				updateColor();
			}
		}

		private Color _disableText2Color = Color.FromArgb(-1);
		[Category("AppearanceText2")]
		[Description("button disable text color")]
		[DefaultValue(-1)]
		[Browsable(true)]
		public virtual Color DisableText2Color
		{
			get
			{
				return _disableText2Color;
			}

			set
			{
				if (_buttonColorThemeMode != ButtonColorThemeMode.None)
					return;

				_disableText2Color = value;
				updateColor();
			}
		}

		private ContentAlignment _aligmentText2 = ContentAlignment.MiddleCenter;
		[Category("AppearanceText2")]
		[Description("button text alignment")]
		[DefaultValue(ContentAlignment.MiddleCenter)]
		[Browsable(true)]
		public ContentAlignment AligmentText2
		{
			get { return _aligmentText2; }
			set
			{
				_aligmentText2 = value;
				// Unlike the first line, no WordBreak is added, so the second line's text does not
				// wrap.
				_drawAligmentText2 = MELTETIX.Library.UIControls.common.TextUtils.convertToTextFormatFlags(_aligmentText2);
			}
		}

		[Category("AppearanceText2")]
		[Description("button text font")]
		[DefaultValue(null)]
		[Browsable(true)]
		public virtual Font FontText2
		{
			get
			{
				return _fontText2;
			}

			set
			{
				_fontText2 = value;
				Invalidate(true);
			}
		}
		#endregion


		#region [properties] - border color

		/// <summary>
		/// Border colors default to Transparent, so the outline is stroked but not visible until a
		/// color is set.
		/// </summary>
		private Color _normalBorderColor = Color.Transparent;
		[Category("ColorsBorder")]
		[Description("button normal text color")]
		[Browsable(true)]
		public virtual Color NormalBorderColor
		{
			get
			{
				return _normalBorderColor;
			}

			set
			{
				if (_buttonColorThemeMode != ButtonColorThemeMode.None)
					return;

				_normalBorderColor = value;
				updateColor();
			}
		}

		private Color _hoverBorderColor = Color.Transparent;
		[Category("ColorsBorder")]
		[Description("button _hover text color")]
		[Browsable(true)]
		public virtual Color HoverBorderColor
		{
			get
			{
				return _hoverBorderColor;
			}

			set
			{
				if (_buttonColorThemeMode != ButtonColorThemeMode.None)
					return;

				_hoverBorderColor = value;
				updateColor();
			}
		}

		private Color _focusBorderColor = Color.Transparent;
		[Category("ColorsBorder")]
		[Description("button focus text color")]
		[Browsable(true)]
		public virtual Color FocusBorderColor
		{
			get
			{
				return _focusBorderColor;
			}

			set
			{
				if (_buttonColorThemeMode != ButtonColorThemeMode.None)
					return;

				_focusBorderColor = value;
				updateColor();
			}
		}

		private Color _disableBorderColor = Color.Transparent;
		[Category("ColorsBorder")]
		[Description("button disable text color")]
		[Browsable(true)]
		public virtual Color DisableBorderColor
		{
			get
			{
				return _disableBorderColor;
			}

			set
			{
				if (_buttonColorThemeMode != ButtonColorThemeMode.None)
					return;

				_disableBorderColor = value;
				updateColor();
			}
		}

		/// <summary>
		/// Pen width of the outline; 0 skips the outline. OnPaint insets the shape by half of this
		/// value.
		/// </summary>
		private int _borderWidth = 1;
		[Category("ColorsBorder")]
		[Description("button border width")]
		[Browsable(true)]
		public virtual int BorderWidth
		{
			get
			{
				return _borderWidth;
			}

			set
			{
				_borderWidth = value;
				Invalidate();
			}
		}
		#endregion


		#region [properties] - use round
		/// <summary>
		/// The round settings are auto-properties that do not invalidate, so changes appear on the
		/// next repaint. OnPaint clamps each radius to the control height.
		/// </summary>
		[Category("Round")]
		[Description("Round radius")]
		[Browsable(true)]
		public virtual bool UseRound { get; set; } = false;

		[Category("Round")]
		[Description("Round radius")]
		[Browsable(true)]
		public virtual int RoundTopLeft { get; set; }

		[Category("Round")]
		[Description("Round radius")]
		[Browsable(true)]
		public virtual int RoundTopRight { get; set; }

		[Category("Round")]
		[Description("Round radius")]
		[Browsable(true)]
		public virtual int RoundBottomLeft { get; set; }

		[Category("Round")]
		[Description("Round radius")]
		[Browsable(true)]
		public virtual int RoundBottomRight { get; set; }
		#endregion

		[Category("Appearance")]
		[Description("selected status")]
		[DefaultValue(null)]
		[Browsable(true)]
		public virtual bool Selected
		{
			get
			{
				return _selected;
			}

			set
			{
				// Selected counts in updateColor only when the button is neither pressed nor
				// hovered.
				_selected = value;
				updateColor();
			}
		}
		#endregion

		#region [internal varible]
		/// <summary>
		/// Current colors chosen by updateColor and read by OnPaint. The public color properties
		/// never set these directly.
		/// </summary>
		private Color _color = new Color();
		private Color _text1Color = new Color();
		private Color _text2Color = new Color();
		private Color _borderColor = new Color();
		/// <summary>
		/// Set by the mouse overrides; they decide which state updateColor picks.
		/// </summary>
		private bool _hover = false;
		private bool _down = false;
		#endregion


		#region [method] - constructor
		/// <summary>
		/// 생성자
		/// </summary>
		public ColorButton2Line()
		{
			// InitializeComponent runs first, so components exists before anything else.
			InitializeComponent();

			AutoSize = false;
			DoubleBuffered = true;
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			// With the field default None this branch is skipped, unless a derived class overrides
			// ColorTheme.
			if (ColorTheme != ButtonColorThemeMode.None)
				updateThemeColor(ColorTheme);

			// Seeds the current colors with the normal state, so the first paint has values before
			// any updateColor call.
			_color = NormalColor;
			_text1Color = NormalText1Color;
			_text2Color = NormalText2Color;
			_borderColor = NormalBorderColor;

			// No WordBreak is added here, unlike in the AligmentText1 setter, so the first line
			// wraps only after AligmentText1 has been assigned.
			_drawAligmentText1 = MELTETIX.Library.UIControls.common.TextUtils.convertToTextFormatFlags(_aligmentText1);
			_drawAligmentText2 = MELTETIX.Library.UIControls.common.TextUtils.convertToTextFormatFlags(_aligmentText2);
		}
		#endregion

		#region [method] - OnMouseMove
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// Every mouse move sets hover and calls updateColor, which invalidates each time
			// outside design mode.
			_hover = true;
			updateColor();
		}
		#endregion

		#region [method] - OnMouseLeave
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			_hover = false;
			updateColor();
		}
		#endregion

		#region [method] - OnMouseDown
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Focus is taken first. OnMouseUp(null) then clears _down and recomputes colors
			// without raising MouseUp, because its null check skips the base call.
			Focus();
			OnMouseUp(null);
			base.OnMouseDown(e);
			_down = true;
			updateColor();
		}
		#endregion

		#region [method] - OnMouseUp
		protected override void OnMouseUp(MouseEventArgs e)
		{
			// A null argument comes only from OnMouseDown; only real events reach base.OnMouseUp.
			if (e != null) base.OnMouseUp(e);
			_down = false;
			updateColor();
		}
		#endregion

		#region [method] - OnPaint
		protected override void OnPaint(PaintEventArgs pevent)
		{
			// Clears the whole client area with BackColor first, so that color shows outside the
			// rounded corners.
			using (SolidBrush brush = new SolidBrush(BackColor))
			{
				pevent.Graphics.FillRectangle(brush, ClientRectangle);
			}

			// First-line height is a rounded percentage of Height: Height 45 with ratio 70 gives
			// 31.5 + 0.5, so 32.
			int heightForText1 = (int)((Height * (TextHeightRatio / 100f)) + 0.5f);
			// Both vertical paddings are subtracted from each rectangle. Example: Height 50, ratio
			// 70, padding 5 gives heightForText1 35. Text1 is then at y 5 with height 25, and
			// text2 at y 35 with height 5.
			RectangleF rectForText1 = new RectangleF(Padding.Left, Padding.Top,
				Width - Padding.Left - Padding.Right, heightForText1 - Padding.Top - Padding.Bottom);
			RectangleF rectForText2 = new RectangleF(Padding.Left, heightForText1,
				Width - Padding.Left - Padding.Right, Height - heightForText1 - Padding.Top - Padding.Bottom);

			pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			pevent.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;

			using (SolidBrush brush = new SolidBrush(_color))
			{
				// Integer half of the pen width, used to inset the shape; BorderWidth 3 gives 1.
				int halfOfBorder = BorderWidth / 2;
				if (UseRound)
				{
					// A radius whose diameter plus border reaches Height is cut to (Height -
					// BorderWidth - 1) / 2. Example: Height 40, BorderWidth 2 and RoundTopLeft 20
					// give 42 >= 40, so the radius becomes 37 / 2 = 18. Only Height is checked,
					// not Width.
					int radius1 = RoundTopLeft * 2 + BorderWidth >= Height ? (Height - BorderWidth - 1) / 2 : RoundTopLeft;
					int radius2 = RoundTopRight * 2 + BorderWidth >= Height ? (Height - BorderWidth - 1) / 2 : RoundTopRight;
					int radius3 = RoundBottomLeft * 2 + BorderWidth >= Height ? (Height - BorderWidth - 1) / 2 : RoundBottomLeft;
					int radius4 = RoundBottomRight * 2 + BorderWidth >= Height ? (Height - BorderWidth - 1) / 2 : RoundBottomRight;
					// Radii are passed as top-left, top-right, bottom-right, bottom-left, that is
					// radius1, radius2, radius4, radius3.
					using (GraphicsPath path = common.GraphicUtils.getRoundedRectangle(new Rectangle(
						halfOfBorder, halfOfBorder, Width - BorderWidth - halfOfBorder, Height - BorderWidth - halfOfBorder),
						radius1, radius2, radius4, radius3))
					{
						pevent.Graphics.FillPath(brush, path);
						if (BorderWidth > 0)
							pevent.Graphics.DrawPath(new Pen(_borderColor, BorderWidth), path);
					}
				}
				else
				{
					// Square mode fills the full client area and draws the outline with a pen
					// halfOfBorder wide.
					pevent.Graphics.FillRectangle(brush, 0, 0, Width, Height);
					if (BorderWidth > 0)
						pevent.Graphics.DrawRectangle(new Pen(_borderColor, halfOfBorder),
							halfOfBorder, halfOfBorder, Width - BorderWidth - halfOfBorder, Height - BorderWidth - halfOfBorder);
				}
			}
			// Text supplies the first line, using Font when FontText1 is null. Both lines are
			// drawn after the fill so they sit on top of it.
			TextRenderer.DrawText(pevent.Graphics, Text, FontText1 != null ? FontText1 : Font,
				Rectangle.Round(rectForText1), _text1Color, _drawAligmentText1);

			TextRenderer.DrawText(pevent.Graphics, _text2, FontText2 != null ? FontText2 : Font,
				Rectangle.Round(rectForText2), _text2Color, _drawAligmentText2);
		}
		#endregion

		#region [method] - OnEnabledChanged
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			// Switches between the disabled colors and the state colors whenever Enabled changes.
			updateColor();
		}
		#endregion

		#region [updateColor]
		#region [methode] - updateColor
		public virtual void updateColor()
		{
			// Priority is pressed, then hovered, then Selected, then normal; pressed and Selected
			// both use the focus colors. When Enabled is false, the disabled colors replace all
			// four.
			if (Enabled)
			{
				_color = _down ? FocusColor : _hover ? HoverColor : Selected ? FocusColor : NormalColor;
				_text1Color = _down ? FocusText1Color : _hover ? HoverText1Color : Selected ? FocusText1Color : NormalText1Color;
				_text2Color = _down ? FocusText2Color : _hover ? HoverText2Color : Selected ? FocusText2Color : NormalText2Color;
				_borderColor = _down ? FocusBorderColor : _hover ? HoverBorderColor : Selected ? FocusBorderColor : NormalBorderColor;
			}
			else
			{
				_color = DisableColor;
				_text1Color = DisableText1Color;
				_text2Color = DisableText2Color;
				_borderColor = DisableBorderColor;
			}
			// Outside design mode the button repaints with the new colors; in design mode no
			// invalidation is made here.
			if (!DesignMode)
				Invalidate();
		}
		#endregion

		#region [methode] - updateColor
		public virtual void updateColor(ButtonColor buttonColor)
		{
			// A null preset changes nothing.
			if (buttonColor == null)
				return;

			_normalColor = buttonColor.NormalColor;
			_hoverColor = buttonColor.HoverColor;
			_focusColor = buttonColor.FocusColor;
			_disableColor = buttonColor.DisableColor;

			// Both text lines receive the same text colors from the preset.
			_normalText1Color = _normalText2Color = buttonColor.NormalTextColor;
			_hoverText1Color = _hoverText2Color = buttonColor.HoverTextColor;
			_focusText1Color = _focusText2Color = buttonColor.FocusTextColor;
			_disableText1Color = _disableText2Color = buttonColor.DisableTextColor;

			_normalBorderColor = buttonColor.NormalBorderColor;
			_hoverBorderColor = buttonColor.HoverBorderColor;
			_focusBorderColor = buttonColor.FocusBorderColor;
			_disableBorderColor = buttonColor.DisableBorderColor;

			// Refreshes the current colors so the preset shows at once in the present state.
			updateColor();
		}
		#endregion

		#region [methode] - updateThemeColor
		/// <summary>
		/// Maps the three Setting modes to their presets from ButtonColorTheme. Any other mode,
		/// including None and Custom, returns without changing colors.
		/// </summary>
		public virtual void updateThemeColor(ButtonColorThemeMode buttonColorTheme)
		{
			// 설정 화면용
			if (buttonColorTheme == ButtonColorThemeMode.SettingDefault)
			{
				updateColor(ButtonColorTheme.SettingDefault);
				return;
			}
			if (buttonColorTheme == ButtonColorThemeMode.SettingPopup1)
			{
				updateColor(ButtonColorTheme.SettingPopup1);
				return;
			}
			if (buttonColorTheme == ButtonColorThemeMode.SettingPopup2)
			{
				updateColor(ButtonColorTheme.SettingPopup2);
				return;
			}
		}
		#endregion
		#endregion

		#region [method]
		protected override void Dispose(bool disposing)
		{
			// Disposes the container created in InitializeComponent before the base control is
			// torn down.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
