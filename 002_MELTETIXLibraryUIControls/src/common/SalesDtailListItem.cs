namespace MELTETIX.Library.UIControls.common
{
    /// <summary>
    /// SalesDtailList 한 줄: 구분, 건수, 금액. depth가 0보다 크면 하위 항목으로 들여 쓰고,
    /// seperate이면 건수와 금액 없이 구분 제목만 보인다. tag는 호출한 쪽이 붙이는 원본 데이터.
    /// </summary>
    public class SalesDtailListItem
    {
        public string title { get; set; }

        public int count { get; set; }

        public int amount { get; set; }

        public int depth { get; set; }

        public bool seperate { get; set; }

        public object tag { get; set; }
    }
}
