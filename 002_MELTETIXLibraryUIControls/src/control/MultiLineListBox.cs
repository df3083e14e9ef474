/*
 * A ListBox whose items may span several lines. After Create is called, it measures each item as
 * the line height times its number of CRLF-separated lines and paints each item itself. Until
 * Create runs, the list draws normally and the line height is unused.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MELTETIX.Library.UIControls.control
{
    public class MultiLineListBox : ListBox
    {
        private IContainer components;
        /// <summary>
        /// Pixels per text line used by MeasureItem; 13 until Create supplies another value.
        /// </summary>
        private int m_iLineHeight = 13;

        public MultiLineListBox()
        {
            InitializeComponent();
        }

        public MultiLineListBox(IContainer container)
        {
            // Adding the control to the container lets the container dispose it along with its
            // other components.
            container.Add(this);
            InitializeComponent();
        }

        public void Create(int iLineHeight)
        {
            // OwnerDrawVariable makes the list raise MeasureItem for each item, so every entry can
            // have its own height.
            DrawMode = DrawMode.OwnerDrawVariable;
            DrawItem += new DrawItemEventHandler(this.MultiLineListBox_DrawItem);
            MeasureItem += new MeasureItemEventHandler(this.MultiLineListBox_MeasureItem);

            m_iLineHeight = iLineHeight;
        }

        /// <summary>
        /// 리스트박스 아이템 그림을 그린다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MultiLineListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index > -1)
            {
                string szText = Items[e.Index].ToString();
                // Unfocused rows get window colors and an outline in the highlight color; the
                // focused row is filled with the highlight color.
                if ((e.State & DrawItemState.Focus) == 0)
                {
                    e.Graphics.FillRectangle(new SolidBrush(SystemColors.Window), e.Bounds);
                    e.Graphics.DrawString(szText, this.Font, new SolidBrush(SystemColors.WindowText), e.Bounds);

                    e.Graphics.DrawRectangle(new Pen(SystemColors.Highlight), e.Bounds);
                }
                else
                {
                    e.Graphics.FillRectangle(new SolidBrush(SystemColors.Highlight), e.Bounds);
                    e.Graphics.DrawString(szText, this.Font, new SolidBrush(SystemColors.HighlightText), e.Bounds);
                }
            }
        }

        /// <summary>
        /// 라인 높이를 구한다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MultiLineListBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            if (e != null && e.Index >= 0)
            {
                // The cast requires string items; any other item type throws InvalidCastException
                // here. Example: "a\r\nb" with line height 13 gives 2 × 13 = 26.
                e.ItemHeight = m_iLineHeight * GetLinesNumber((string)Items[e.Index]);
            }
        }

        /// <summary>
        /// 라인 수를 구한다.
        /// </summary>
        /// <param name="szText">텍스트</param>
        /// <returns>라인 수</returns>
        private int GetLinesNumber(string szText)
        {
            // Starts at one line and adds one per CRLF pair, moving 2 characters past each match
            // so none is counted twice. A lone \n is not counted, and "x\r\n\r\ny" gives 3.
            int iNum = 1;
            int iIndex = 0;
            while ((iIndex = szText.IndexOf("\r\n", iIndex)) != -1)
            {
                ++iNum;
                iIndex += 2;
            }

            return iNum;
        }

        /// <summary>
        /// 클린 업
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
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
    }
}
