/*
 * Draws a drop-down-list combo box itself. OnPaint renders a rounded or square box, the selected
 * item's text and a ▼ arrow, while OnDrawItem paints each row of the open list. The colors, border
 * width and corner radius are fixed private values. When the control is disabled, gray values from
 * DefinedColor replace the fill and text colors. Setting Icon only repaints and hides the arrow;
 * the painting code here does not draw the image.
 */
using System;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using MELTETIX.Library.UIControls.common;

namespace MELTETIX.Library.UIControls.control
{
	public class ExtendComboBox : ComboBox
	{
		#region [members]
		private Image _icon = null;
		#endregion

		#region [properties]
		[Category("Appearance")]
		[Description("icon image")]
		[Browsable(false)]
		public virtual Image Icon
		{
			get { return _icon; }
			set
			{
				_icon = value;
				Invalidate();
			}
		}
		#endregion

		#region [internal-variables]
		/// <summary>
		/// Fixed styling values; no property exposes them, so they change only in code.
		/// </summary>
		private Color _color = Color.White;
		private Color _colorFocus = DefinedColor.gray400;
		private Color _borderColor = DefinedColor.gray400;
		private Color _textColor = DefinedColor.gray700;
		private int _borderWidth = 1;
		/// <summary>
		/// A radius of 0 selects the square drawing branch in OnPaint.
		/// </summary>
		private int _roundRadious = 10;
		#endregion


		#region [method] - constructor
		/// <summary>
		/// 생성자
		/// </summary>
		public ExtendComboBox()
		{
			DoubleBuffered = true;
			// UserPaint makes the control call OnPaint for the closed box. DropDownList leaves no
			// edit text to draw, and OwnerDrawVariable sends the list rows to OnDrawItem.
			SetStyle(ControlStyles.UserPaint, true);
			DropDownStyle = ComboBoxStyle.DropDownList;
			DrawMode = DrawMode.OwnerDrawVariable;
		}
		#endregion

		#region [method] - OnPaint
		protected override void OnPaint(PaintEventArgs pevent)
		{
			using (SolidBrush brush = new SolidBrush(BackColor))
			{
				pevent.Graphics.FillRectangle(brush, ClientRectangle);
			}

			RectangleF rectForText = new RectangleF(Padding.Left, Padding.Top, 
				Width - Padding.Left - Padding.Right, Height - Padding.Top - Padding.Bottom);
			pevent.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			using (SolidBrush brush = new SolidBrush(Enabled ? _color : DefinedColor.gray200))
			{
				int halfOfBorder = _borderWidth / 2;

				if (_roundRadious == 0)
				{
					pevent.Graphics.FillRectangle(brush, 0, 0, Width, Height);
					if (_borderWidth > 0)
						pevent.Graphics.DrawRectangle(new Pen(_borderColor, halfOfBorder),
							halfOfBorder, halfOfBorder, Width - _borderWidth - halfOfBorder, Height - _borderWidth - halfOfBorder);
				}
				else
				{
					// Same clamp as the radius formula elsewhere: Height 30, border 1 and radius
					// 10 give 21 < 30, so 10 is kept. Radius 15 gives 31 >= 30, so the radius
					// becomes (30 - 1 - 1) / 2 = 14.
					int realRoundRadious = (_roundRadious * 2 + _borderWidth) >= Height ? (Height - _borderWidth - 1) / 2 : _roundRadious;
					using (var path = common.GraphicUtils.getRoundedRectangle(new Rectangle(
						halfOfBorder, halfOfBorder, Width - _borderWidth - halfOfBorder, Height - _borderWidth - halfOfBorder),
						realRoundRadious, realRoundRadious, realRoundRadious, realRoundRadious))
					{
						pevent.Graphics.FillPath(brush, path);
						if (_borderWidth > 0)
							pevent.Graphics.DrawPath(new Pen(_borderColor, _borderWidth), path);
					}
				}

				Color textColor = Enabled ? _textColor : DefinedColor.text04;

				// Insets the text 10 pixels on each side. The arrow is drawn right-aligned in the
				// same rectangle, so it also sits 10 pixels from the right edge.
				rectForText.Inflate(-10, 0f);

				// No selection (index -1) draws empty text; a null item yields null through the ?.
				// operator.
				string selectedText = SelectedIndex < 0 ? string.Empty : Items[SelectedIndex]?.ToString();
				TextRenderer.DrawText(pevent.Graphics, selectedText, Font,
					Rectangle.Round(rectForText), textColor, TextFormatFlags.VerticalCenter);

				if (Icon == null)
				{
					TextRenderer.DrawText(pevent.Graphics, "▼", Font,
						Rectangle.Round(rectForText), textColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
				}
			}
		}
		#endregion

		#region [method] - OnDrawItem
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// Index -1 and the edit-area draw are skipped, because OnPaint paints the closed box.
			if (e.Index < 0 || (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
				return;

			Graphics g = e.Graphics;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;

			// The focused row is filled with _colorFocus and every other row with _color; all rows
			// use the same text color.
			using (SolidBrush brush = new SolidBrush((e.State & DrawItemState.Focus) == DrawItemState.Focus ? _colorFocus : _color))
			{
				Rectangle rectForText = Rectangle.Inflate(e.Bounds, -10, 0);

				g.FillRectangle(brush, e.Bounds);
				TextRenderer.DrawText(g, Items[e.Index].ToString(), Font,
					Rectangle.Round(rectForText), _textColor, TextFormatFlags.VerticalCenter);
			}
		}
		#endregion
	}
}
