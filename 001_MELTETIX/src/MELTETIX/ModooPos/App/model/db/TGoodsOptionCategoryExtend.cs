using System.Collections.Generic;

namespace MELTETIX.ModooPos.App.model.db
{
    /// <summary>
    /// Option category with its options, filled by DaoBaseCRM.selectGoodsOptionCategoryExtend.
    /// </summary>
    public class TGoodsOptionCategoryExtend : TGoodsOptionCategory
    {
        public List<TGoodsOptionExtend> GoodsOptions { get; set; }
    }
}
