namespace MELTETIX.Library.UIControls
{
    /// <summary>
    /// Windows API 상수
    /// </summary>
    public static class Win32
    {
        public static class NativeMethods
        {
            /// <summary>
            /// 아래 창이 다 그려진 뒤에 그려지는 투명 창 (CreateParams.ExStyle)
            /// </summary>
            public const long WS_EX_TRANSPARENT = 0x00000020L;
        }
    }
}
