namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 상품(V2) 테이블 기본값
    /// </summary>
    public static class EngineConfig
    {
        // 이 매장 상품의 SHOP_ID (V2_Goods/V2_Goods_Category 의 다른 조회와 같이 빈 값)
        public const string SHOP_ID = "";
    }
}
