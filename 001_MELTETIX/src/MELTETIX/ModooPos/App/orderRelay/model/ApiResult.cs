using Newtonsoft.Json;

namespace MELTETIX.ModooPos.App.orderRelay.model
{
    /// <summary>
    /// 주문 연동 서버 호출 결과 (result : 0 이상 성공, 음수 실패)
    /// </summary>
    public class ApiResult
    {
        [JsonProperty("result")]
        public int result { get; set; }

        [JsonProperty("message")]
        public string message { get; set; }
    }
}
