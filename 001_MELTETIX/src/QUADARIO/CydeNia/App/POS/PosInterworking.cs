namespace QUADARIO.CydeNia.App.POS
{
    /// <summary>
    /// POS 연동 설정 (연동 파일의 pos / shop / setting 항목)
    /// </summary>
    public class PosInterworking
    {
        public class Pos
        {
            /// <summary>
            /// 연동 인증 토큰
            /// </summary>
            public string token { get; set; }
        }

        public class Shop
        {
            /// <summary>
            /// POS 의 매장 ID
            /// </summary>
            public string id { get; set; }
        }

        public class Setting
        {
            public bool isStartMinimize { get; set; }
            public bool isStartUpdateShopInfo { get; set; }
            public bool isStartUpdateGoods { get; set; }
            /// <summary>
            /// 매장 주문 사용 (false 이면 배달 주문 화면만 쓴다)
            /// </summary>
            public bool isUseShopOrder { get; set; }
        }

        public Pos pos { get; set; }
        public Shop shop { get; set; }
        public Setting setting { get; set; }
    }
}
