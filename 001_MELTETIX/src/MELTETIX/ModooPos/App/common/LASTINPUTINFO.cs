namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 마지막 입력 시간 정보
    /// </summary>
    internal struct LASTINPUTINFO
    {
        /// <summary>
        /// Must be set to the struct size, 8 bytes, before it is passed to GetLastInputInfo.
        /// </summary>
        public uint cbSize;
        /// <summary>
        /// Tick count of the last input; it wraps around after about 49.7 days.
        /// </summary>
        public uint dwTime;
    }
}
