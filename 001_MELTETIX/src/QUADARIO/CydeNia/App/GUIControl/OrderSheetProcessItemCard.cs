/*
 * Shows one OrderSheetProcessItem as a clickable row with an optional icon on the left, the name,
 * and a right-aligned use state that includes "PortIn / PortOut" when the item is in use, above a
 * bottom separator line. Setting Item or calling invalidateData reloads the icon from disk and
 * schedules a repaint; OnPaint reads only _item and _icon. The card owns _icon and disposes it on
 * reload and on Dispose. A click anywhere on the control raises OnItemClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.OrderSheetProcess.Model;

namespace QUADARIO.CydeNia.App.GUIControl
{
    /// <summary>
    /// 주문서 처리 목록의 업체 한 줄.
    /// 업체 아이콘, 업체명, 사용 여부와 연결된 포트를 보여주며, 어디를 눌러도 OnItemClick이 발생한다.
    /// </summary>
    public class OrderSheetProcessItemCard : UserControl
    {
        /// <summary>
        /// May be null. Painting then shows an empty name and the not-in-use text, and isMatchName
        /// returns false.
        /// </summary>
        private OrderSheetProcessItem _item;
        private Image _icon;
        private static readonly Color _lineColor = Color.FromArgb(217, 219, 227);
        private static readonly Color _useColor = Color.FromArgb(82, 102, 153);
        private static readonly Color _notUseColor = Color.FromArgb(175, 179, 191);

        /// <summary>
        /// 항목이 클릭되었을경우 발생하는 이벤트.
        /// </summary>
        [Category("Action"), Description("Item click"), DefaultValue(null), Browsable(true)]
        public event EventHandler OnItemClick;

        public OrderSheetProcessItemCard()
        {
            // UserPaint with double buffering means OnPaint draws the whole row without flicker.
            // ResizeRedraw repaints on every resize, which is needed because both text rectangles
            // are placed from Width and Height.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Cursor = Cursors.Hand;
        }

        /// <summary>
        /// At the default height of 48 the icon is drawn 32 px square (48 - 16).
        /// </summary>
        protected override Size DefaultSize => new Size(460, 48);

        public OrderSheetProcessItem Item
        {
            get => _item;
            set
            {
                _item = value;
                invalidateData();
            }
        }

        /// <summary>
        /// Uses an ordinal, case-sensitive comparison. It is false whenever no item is set, even
        /// when name is null.
        /// </summary>
        public bool isMatchName(string name)
        {
            return _item != null && string.Equals(_item.Name, name);
        }

        /// <summary>
        /// 항목의 현재 값으로 다시 그린다. 아이콘 파일은 다시 읽는다.
        /// </summary>
        public void invalidateData()
        {
            // The previous image is released before the reload, so replacing Item never leaks it.
            // If the path is empty or the file is missing, _icon stays null and the name starts at
            // x = 10.
            _icon?.Dispose();
            _icon = null;
            string iconPath = _item?.OrderIconFilePathName;
            if (!string.IsNullOrEmpty(iconPath) && File.Exists(iconPath))
            {
                _icon = TRControls.TRControlUtils.loadImage(iconPath);
            }
            Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Raised after base.OnClick, so ordinary Click handlers run first. The sender is the
            // card itself.
            OnItemClick?.Invoke(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int x = 10;
            if (_icon != null)
            {
                // The icon is a square with an 8 px margin above and below. At height 48 it is 32
                // px, and the name then starts at 10 + 32 + 10 = 52.
                int size = Height - 16;
                g.DrawImage(_icon, new Rectangle(x, 8, size, size));
                x += size + 10;
            }

            bool use = _item?.IsUse ?? false;
            // _item.PortIn and _item.PortOut are only read when use is true. That can only happen
            // when _item is non-null, because a null item makes use false.
            string ports = use ? string.Format("{0} / {1}", _item.PortIn, _item.PortOut) : string.Empty;
            // The state text takes the rightmost 150 px and ends 10 px from the edge. At width 460
            // it spans x 300 to 450.
            Rectangle stateRect = new Rectangle(Width - 160, 0, 150, Height);
            // The name fills the space left of the state area. Math.Max keeps the width from going
            // negative on narrow cards: for example, at width 200 the left edge is 40 while x is
            // 52, so the width becomes 0.
            Rectangle nameRect = new Rectangle(x, 0, Math.Max(0, stateRect.Left - x), Height);

            TextRenderer.DrawText(g, _item?.Name ?? string.Empty, Font, nameRect, ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(g, use ? "사용 " + ports : "사용 안 함", Font, stateRect, use ? _useColor : _notUseColor,
                TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);

            using (Pen pen = new Pen(_lineColor))
            {
                // The separator is drawn on the last pixel row, across the full width.
                g.DrawLine(pen, 0, Height - 1, Width, Height - 1);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the icon is released here, and only when disposing is true. When called
                // from a finalizer, the managed image is left alone.
                _icon?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
