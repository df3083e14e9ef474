/*
 * Plain property bag for one diagnose report with no logic of its own, so every value comes from
 * whoever fills it.
 */
namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Model
{
    /// <summary>
    /// 진단(오류) 보고 요청 본문. RequestDiagnoseAPI 가 JSON 으로 보낸다.
    /// </summary>
    public class RequestDiagnose
    {
        public string CATEGORY { get; set; }
        public string CATEGORY_SUB { get; set; }
        public string USER_ID { get; set; }
        public byte[] DATA { get; set; }
        public string VERSION_APP { get; set; }
        public string VERSION_MODULE { get; set; }
        public string MAC_ADDR { get; set; }
        public string NOTICE_SET { get; set; }
        /// <summary>
        /// Fits text such as the email out value of SpecialDeliveryParser.parser: unread fields or
        /// an exception text.
        /// </summary>
        public string DESCRIPTION { get; set; }
    }
}
