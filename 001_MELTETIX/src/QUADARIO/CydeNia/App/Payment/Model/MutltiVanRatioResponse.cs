namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// 다중 VAN 비율 설정 응답. result 가 0 이상이면 성공, 음수면 오류.
    /// </summary>
    public class MutltiVanRatioResponse
    {
        /// <summary>
        /// 다중 VAN 비율 설정을 지원하지 않는 결제기의 응답
        /// </summary>
        public static MutltiVanRatioResponse Unsupported
        {
            get
            {
                return new MutltiVanRatioResponse() { result = -1, message = "다중 VAN 비율 설정을 지원하지 않는 결제기입니다." };
            }
        }

        public int result { get; set; }
        public string message { get; set; }

        /// <summary>
        /// 설정 전 우선 설정 사용유무
        /// </summary>
        public bool beforeUse { get; set; }
        public int beforeMain { get; set; }
        public int beforeIndex { get; set; }
        public int beforeRatio { get; set; }
    }
}
