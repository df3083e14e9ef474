namespace MELTETIX.ModooPos.App.model.db
{
    /// <summary>
    /// 판매 가능 여부 확인 결과. runFlag 'R' 이면 지금 판매 가능, 'S' 이면 판매 중지(품절, 판매 시간/요일 아님).
    /// </summary>
    public class TProductinfo
    {
        public string goods_id { get; set; }
        public char runFlag { get; set; }
    }
}
