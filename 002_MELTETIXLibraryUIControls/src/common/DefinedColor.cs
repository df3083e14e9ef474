using System.Drawing;

namespace MELTETIX.Library.UIControls.common
{
    /// <summary>
    /// 컨트롤들이 함께 쓰는 회색 계열 색
    /// </summary>
    public static class DefinedColor
    {
        public static readonly Color gray200 = Color.FromArgb(217, 219, 227);
        public static readonly Color gray300 = Color.FromArgb(175, 179, 191);
        public static readonly Color gray400 = Color.FromArgb(107, 117, 142);
        public static readonly Color gray700 = Color.FromArgb(69, 73, 96);

        /// <summary>
        /// 사용 불가 글자 색
        /// </summary>
        public static readonly Color text04 = Color.FromArgb(175, 179, 191);
    }
}
