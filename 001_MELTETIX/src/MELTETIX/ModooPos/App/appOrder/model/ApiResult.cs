namespace MELTETIX.ModooPos.App.appOrder.model
{
    /// <summary>
    /// 주문앱 서버 호출 결과 (result : 0 이상 성공, 음수 실패)
    /// </summary>
    public class ApiResult
    {
        public int result { get; set; }
        public string message { get; set; }
    }
}
