namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    /// 주문 상품 이력의 변경 차수(MODIFY_NO). 처음 주문한 상품은 1 이다.
    /// </summary>
    public enum OrderGoodsStatusType
    {
        CREATE = 1,
    }
}
