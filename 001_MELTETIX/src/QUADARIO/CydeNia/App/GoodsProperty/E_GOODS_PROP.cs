/*
 * Goods property indices; MAX_COUNT is 3, the count of properties before it.
 */
namespace QUADARIO.CydeNia.App.GoodsProperty
{
    public enum E_GOODS_PROP
    {
        TAX = 0,                 // 과세여부
        PRICE_QUOTATION = 1,     // 단가방식
        PRINT_ORDER_PAPER = 2,   // 작업보고서 출력

        MAX_COUNT,
    }
}
