/*
 * A button column for a list view whose three state images (normal, down, hover) are rendered from
 * nine-patch sources at a set width and height. setImage and setSize each rebuild all three
 * images. Rebuilding at a positive size reads the nine-patch fields, so setImage has to run before
 * such a rebuild.
 */
using System.Windows.Forms;

using MELTETIX.Library.UIControls;
using TRControls;

namespace QUADARIO.CydeNia.App.GUIControl
{
    public class ListViewButtonColumn2 : ListViewButtonColumn
    {
        TRNinePatchImage _nineNormal;
        TRNinePatchImage _nineDown;
        TRNinePatchImage _nineHover;
        int _width;
        int _height;
        int _paddingX;
        int _paddingY;

        /// <summary>
        /// The constructor stores the size but builds no images; they stay as the base leaves them
        /// until setImage or setSize runs.
        /// </summary>
        public ListViewButtonColumn2(int columnIndex, int width, int height, int paddingX = 5, int paddingY = 5)
            : base(columnIndex)
        {
            _width = width;
            _height = height;
            _paddingX = paddingX;
            _paddingY = paddingY;
        }

        public override void Draw(DrawListViewSubItemEventArgs e)
        {
            // A null Tag marks a cell with no button, and this column then draws nothing in it.
            if (e.SubItem.Tag == null)
                // no button, so bail
                return;

            base.Draw(e);
        }

        void updateImageSize()
        {
            // A width or height below 1 clears all three images instead of rendering the
            // nine-patches at that size.
            if (_width < 1 || _height < 1)
            {
                m_NormalImage = null;
                m_DownImage = null;
                m_HoverImage = null;

                return;
            }

            m_NormalImage = _nineNormal.ImageSizeOf(_width, _height);
            m_DownImage = _nineDown.ImageSizeOf(_width, _height);
            m_HoverImage = _nineHover.ImageSizeOf(_width, _height);
        }

        public void setSize(int width, int height)
        {
            _width = width;
            _height = height;

            updateImageSize();
        }

        public void setImage(TRNinePatchImage nineNormal, TRNinePatchImage nineDown, TRNinePatchImage nineHover)
        {
            _nineNormal = nineNormal;
            _nineDown = nineDown;
            _nineHover = nineHover;

            updateImageSize();
        }

    }
}
