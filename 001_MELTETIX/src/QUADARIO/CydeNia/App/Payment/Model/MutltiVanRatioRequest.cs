namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// 다중 VAN 비율 설정 요청
    /// </summary>
    public class MutltiVanRatioRequest
    {
        /// <summary>
        /// 우선 설정 사용유무
        /// </summary>
        public bool use { get; set; }

        /// <summary>
        /// 기본값 기준 다중 VAN 비율
        /// </summary>
        public MultiVanRatioData defaultValue { get; set; }

        /// <summary>
        /// 설정값 기준 다중 VAN 비율
        /// </summary>
        public MultiVanRatioData newValue { get; set; }
    }

    /// <summary>
    /// 주/보조 VAN 비율
    /// </summary>
    public class MultiVanRatioData
    {
        public int main { get; set; }
        public int sub { get; set; }
    }
}
