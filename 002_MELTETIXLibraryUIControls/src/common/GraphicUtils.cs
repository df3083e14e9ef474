/*
 * Builds a closed GraphicsPath for a rectangle with its own radius at each corner, walking the
 * corners clockwise from the top left.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MELTETIX.Library.UIControls.common
{
    public static class GraphicUtils
    {
        /// <summary>
        /// 모서리마다 반지름이 다른 둥근 사각형 경로. 반지름이 0 이하인 모서리는 직각이다.
        /// </summary>
        public static GraphicsPath getRoundedRectangle(Rectangle bounds, int topLeft, int topRight, int bottomRight, int bottomLeft)
        {
            GraphicsPath path = new GraphicsPath();

            if (topLeft > 0)
                path.AddArc(bounds.Left, bounds.Top, topLeft * 2, topLeft * 2, 180, 90);
            else
                path.AddLine(bounds.Left, bounds.Top, bounds.Left, bounds.Top);

            if (topRight > 0)
                path.AddArc(bounds.Right - topRight * 2, bounds.Top, topRight * 2, topRight * 2, 270, 90);
            else
                path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Top);

            if (bottomRight > 0)
                path.AddArc(bounds.Right - bottomRight * 2, bounds.Bottom - bottomRight * 2, bottomRight * 2, bottomRight * 2, 0, 90);
            else
                path.AddLine(bounds.Right, bounds.Bottom, bounds.Right, bounds.Bottom);

            if (bottomLeft > 0)
                path.AddArc(bounds.Left, bounds.Bottom - bottomLeft * 2, bottomLeft * 2, bottomLeft * 2, 90, 90);
            else
                path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Bottom);

            // CloseFigure adds the left edge from the last corner back to the first.
            path.CloseFigure();
            return path;
        }
    }
}
