namespace MELTETIX.ModooPos.App.model.db
{
    /// <summary>
    /// Option with its category: the category columns come from a join, GoodsOptionCategory is set by DaoBaseCRM.selectGoodsOptionCategoryExtend.
    /// </summary>
    public class TGoodsOptionExtend : TGoodsOption
    {
        public string goods_set_id { get; set; }
        public string goods_option_category_name { get; set; }
        public string goods_option_category_required { get; set; }
        public int goods_option_category_max_choice { get; set; }
        public TGoodsOptionCategoryExtend GoodsOptionCategory { get; set; }
    }
}
