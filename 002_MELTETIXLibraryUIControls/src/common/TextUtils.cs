/*
 * Turns a ContentAlignment into the TextFormatFlags used when drawing text, by testing the nine
 * alignment values one by one and joining a horizontal flag with a vertical one.
 */
using System.Windows.Forms;
using System.Drawing;
namespace MELTETIX.Library.UIControls.common
{
    public class TextUtils
    {
        /// <summary>アラインメントをTextAlignに変換</summary>
        /// <param name="alignment"></param>
        /// <returns></returns>
        public static TextFormatFlags convertToTextFormatFlags(ContentAlignment alignment)
        {
            // Default is zero, which already means top and left, so TopLeft and any value that
            // matches none of the nine branches both return it.
            TextFormatFlags _tf = TextFormatFlags.Default;

            // Each branch pairs a vertical flag (none for top, VerticalCenter, Bottom) with a
            // horizontal flag (none for left, HorizontalCenter, Right); for example, MiddleRight
            // gives Right | VerticalCenter.
            if (alignment == ContentAlignment.TopLeft)
                _tf = TextFormatFlags.Default;
            else if (alignment == ContentAlignment.TopCenter)
                _tf = TextFormatFlags.HorizontalCenter;
            else if (alignment == ContentAlignment.TopRight)
                _tf = TextFormatFlags.Right;
            else if (alignment == ContentAlignment.MiddleLeft)
                _tf = TextFormatFlags.VerticalCenter;
            else if (alignment == ContentAlignment.MiddleCenter)
                _tf = TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
            else if (alignment == ContentAlignment.MiddleRight)
                _tf = TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
            else if (alignment == ContentAlignment.BottomLeft)
                _tf = TextFormatFlags.Bottom;
            else if (alignment == ContentAlignment.BottomCenter)
                _tf = TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
            else if (alignment == ContentAlignment.BottomRight)
                _tf = TextFormatFlags.Bottom | TextFormatFlags.Right;

            return _tf;
        }

    }

}
