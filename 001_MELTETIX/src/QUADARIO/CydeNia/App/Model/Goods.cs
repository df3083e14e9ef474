/*
 * Plain data record for a product, with an integer GOODS_AMOUNT, a GOODS_DISCOUNT flag, an
 * ORDER_IDX and a RELATION_CODE; it has no behaviour and no validation.
 */
namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    /// 상품 (V1). GOODS_GUBUN_CODE_L/M/S 는 대/중/소 분류 코드이다.
    /// </summary>
    public class Goods
    {
        public string GOODS_CODE { get; set; }
        public string GOODS_NAME { get; set; }
        public int GOODS_AMOUNT { get; set; }
        public bool GOODS_DISCOUNT { get; set; }
        public int ORDER_IDX { get; set; }
        public string GOODS_GUBUN_CODE_L { get; set; }
        public string GOODS_GUBUN_CODE_M { get; set; }
        public string GOODS_GUBUN_CODE_S { get; set; }
        public string RELATION_CODE { get; set; }
    }
}
