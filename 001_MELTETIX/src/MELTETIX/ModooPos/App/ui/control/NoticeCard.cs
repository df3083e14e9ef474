/*
 * A custom-painted notice row showing a read mark chosen from ReadStatus and the two images given
 * to setImage, then the title, then the write date aligned right. Every property setter
 * invalidates, so any change is repainted. BoardID and PostID are only carried for callers and
 * play no part in drawing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.ui.control
{
    /// <summary>
    /// 공지사항 한 줄. 왼쪽에 읽음 표시 이미지(ReadStatus가 0보다 크면 읽음, 0이면 안 읽음, -1이면 표시 없음),
    /// 가운데 제목, 오른쪽에 작성일을 그린다.
    /// </summary>
    public class NoticeCard : Control
    {
        private string _title = string.Empty;
        private string _writeDate = string.Empty;
        private int _readStatus = -1;
        private Image _readImage;
        private Image _noneImage;

        public NoticeCard()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            // The SupportsTransparentBackColor style set above is what allows a transparent
            // BackColor here.
            BackColor = Color.Transparent;
            Cursor = Cursors.Hand;
        }

        public string Title { get => _title; set { _title = value ?? string.Empty; Invalidate(); } }

        public string WriteDate { get => _writeDate; set { _writeDate = value ?? string.Empty; Invalidate(); } }

        public int ReadStatus { get => _readStatus; set { _readStatus = value; Invalidate(); } }

        public int BoardID { get; set; }

        public int PostID { get; set; }

        public void setImage(Image readImage, Image noneImage)
        {
            _readImage = readImage;
            _noneImage = noneImage;
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Cursor = Enabled ? Cursors.Hand : Cursors.Default;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int x = 4;
            // A negative status shows no mark, a positive one shows the read image and zero shows
            // the unread image; a missing image also shows nothing.
            Image mark = _readStatus < 0 ? null : (_readStatus > 0 ? _readImage : _noneImage);
            int markSize = Math.Min(Height - 4, 24);
            if (mark != null)
            {
                g.DrawImage(mark, new Rectangle(x, (Height - markSize) / 2, markSize, markSize));
            }
            // Space for the mark is kept even when none is drawn, so titles line up. A height of
            // 30 gives a 24 pixel mark at y 3, and the title starts at x 34.
            x += markSize + 6;

            Size dateSize = TextRenderer.MeasureText(g, _writeDate, Font);
            Rectangle dateRect = new Rectangle(Width - dateSize.Width - 4, 0, dateSize.Width, Height);
            Color color = Enabled ? ForeColor : SystemColors.GrayText;
            // The title gets the width between the mark and 6 pixels before the date and is cut
            // with an ellipsis; the date is never cut.
            TextRenderer.DrawText(g, _title, Font, new Rectangle(x, 0, Math.Max(0, dateRect.Left - x - 6), Height), color,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(g, _writeDate, Font, dateRect, color, TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
