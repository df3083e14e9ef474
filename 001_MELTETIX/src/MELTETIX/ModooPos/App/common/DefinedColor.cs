/*
 * Fixed set of System.Drawing colours used by the screens, for general text, backgrounds, and the
 * text and background of order-list rows in each order state. All of them are static readonly
 * values, so every form shares the same Color values. A colour changes everywhere it is used by
 * editing its field here.
 */
using System.Drawing;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 화면에서 쓰는 정해진 색
    /// </summary>
    public static class DefinedColor
    {
        // 글자
        public static readonly Color TextColorDefault00 = Color.FromArgb(69, 73, 96);
        public static readonly Color TextColorRed00 = Color.FromArgb(226, 61, 61);

        // 배경 (00 : 기본, 01 : 선택, 04 : 빈 칸, 05 : 주문포스 상단)
        public static readonly Color BackgroundColor00 = Color.White;
        public static readonly Color BackgroundColor01 = Color.FromArgb(82, 102, 153);
        public static readonly Color BackgroundColor04 = Color.FromArgb(236, 238, 243);
        public static readonly Color BackgroundColor05 = Color.FromArgb(30, 48, 110);

        // 주문 목록 (Default : 접수, Payment : 결제 완료, OrderCompleted : 주문 완료)
        public static readonly Color OrderListTextDefault1 = Color.FromArgb(69, 73, 96);
        public static readonly Color OrderListBackgroundDefault1 = Color.White;
        /// <summary>
        /// Holds the same RGB as BackgroundColor05, just as OrderListTextDefault1 matches
        /// TextColorDefault00. They are separate fields, so changing one leaves the other as it is.
        /// </summary>
        public static readonly Color OrderListTextPayment1 = Color.FromArgb(30, 48, 110);
        public static readonly Color OrderListBackgroundPayment1 = Color.FromArgb(226, 234, 250);
        public static readonly Color OrderListTextOrderCompleted1 = Color.FromArgb(150, 153, 166);
        public static readonly Color OrderListBackgroundOrderCompleted1 = Color.FromArgb(243, 244, 247);
        // 선택된 줄
        public static readonly Color OrderListBackgroundColor03 = Color.FromArgb(200, 214, 240);
    }
}
