/*
 * Offers shared helpers for the TRControls buttons. It loads images without keeping the file open,
 * wraps them as TRNinePatchImage, and builds rounded-rectangle paths for TRColorButton. Failures
 * while loading are written to the console and returned as null rather than thrown.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace TRControls
{
    public static class TRControlUtils
    {
        /// <summary>
        /// 파일을 잠그지 않도록 메모리로 읽어 이미지를 만든다. 파일이 없거나 읽지 못하면 null.
        /// </summary>
        public static Image loadImage(string filePathName)
        {
            try
            {
                if (!File.Exists(filePathName))
                {
                    Console.WriteLine("[TRControlUtils] 이미지 파일이 없습니다: " + filePathName);
                    return null;
                }
                // The bytes are read fully and copied into a new Bitmap, so both the stream and
                // the temporary image can be disposed. The returned image depends on neither the
                // file nor the stream.
                using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(filePathName)))
                using (Image image = Image.FromStream(stream))
                {
                    return new Bitmap(image);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[TRControlUtils] " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// .9.png 파일을 나인패치 이미지로 읽는다. 읽지 못하면 null.
        /// </summary>
        public static TRNinePatchImage loadNinePatchImage(string filePathName)
        {
            Image image = loadImage(filePathName);
            if (image == null) return null;
            // The loaded bitmap is disposed once the TRNinePatchImage constructor returns, so the
            // new object cannot use it afterwards.
            using (image)
            {
                return new TRNinePatchImage(image);
            }
        }
    
        /// <summary>
        /// 모서리별 반지름으로 둥근 사각형 경로를 만든다. 반지름 0인 모서리는 직각.
        /// </summary>
        internal static GraphicsPath createRoundPath(Rectangle rect, int topLeft, int topRight, int bottomRight, int bottomLeft)
        {
            GraphicsPath path = new GraphicsPath();
            // Each radius is clamped to half of the shorter side. For example, with a 100x30
            // rectangle the limit is 15, so a radius of 20 becomes 15 and opposite arcs meet
            // without overlapping.
            int limit = Math.Min(rect.Width, rect.Height) / 2;
            topLeft = Math.Min(topLeft, limit);
            topRight = Math.Min(topRight, limit);
            bottomRight = Math.Min(bottomRight, limit);
            bottomLeft = Math.Min(bottomLeft, limit);

            // Corners are added clockwise from the top-left using start angles 180, 270, 0 and 90.
            // A zero radius adds a zero-length line, so the outline still passes through the
            // square corner point.
            if (topLeft > 0) path.AddArc(rect.Left, rect.Top, topLeft * 2, topLeft * 2, 180, 90);
            else path.AddLine(rect.Left, rect.Top, rect.Left, rect.Top);
            if (topRight > 0) path.AddArc(rect.Right - topRight * 2, rect.Top, topRight * 2, topRight * 2, 270, 90);
            else path.AddLine(rect.Right, rect.Top, rect.Right, rect.Top);
            if (bottomRight > 0) path.AddArc(rect.Right - bottomRight * 2, rect.Bottom - bottomRight * 2, bottomRight * 2, bottomRight * 2, 0, 90);
            else path.AddLine(rect.Right, rect.Bottom, rect.Right, rect.Bottom);
            if (bottomLeft > 0) path.AddArc(rect.Left, rect.Bottom - bottomLeft * 2, bottomLeft * 2, bottomLeft * 2, 90, 90);
            else path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Bottom);
            // Joins the bottom-left corner back to the start. The caller owns the returned path
            // and must dispose it.
            path.CloseFigure();
            return path;
        }
    }
}
