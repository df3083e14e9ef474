/*
 * Holds per-corner radii in pixels for TRColorButton, which TRControlUtils.createRoundPath clamps
 * to half the shorter side.
 */
namespace System.Windows.Forms
{
    /// <summary>
    /// TRColorButton의 모서리별 둥글기(픽셀).
    /// </summary>
    public struct RoundConer
    {
        public RoundConer(int radius)
        {
            TopLeft = TopRight = BottomRight = BottomLeft = radius;
        }

        public int TopLeft { get; set; }
        public int TopRight { get; set; }
        public int BottomRight { get; set; }
        public int BottomLeft { get; set; }
    }
}
