namespace QUADARIO.CydeNia.App.V2.Model
{
    /// <summary>
    /// 상품 옵션 카테고리. 주문 상품 옵션을 카테고리 표시 순서로 정렬할 때 쓴다.
    /// </summary>
    public class V2GoodsOptionCategory
    {
        public int GOODS_OPTION_CATEGORY_ID { get; set; }
        public int DISPLAY_ORDER { get; set; }
    }
}
