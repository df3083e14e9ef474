/*
 * Display-menu goods row widened with values from the goods record: name, two sequence numbers, an
 * optional price, and status, out-of-stock and hide markers.
 */
namespace MELTETIX.ModooPos.App.model.db
{
    public class TDisplayMenuGoodsExtend : TDisplayMenuGoods
    {
        // 확장데이터
        public string goods_name { get; set; }
        public int display_category_seq { get; set; }
        public int goods_seq { get; set; }

        public int? goods_price { get; set; }

        public string goods_status { get; set; }

        public string goods_out_of_stock { get; set; }

        public string goods_hide { get; set; }
    }
}
