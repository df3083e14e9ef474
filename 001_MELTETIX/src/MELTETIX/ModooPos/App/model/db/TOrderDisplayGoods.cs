/*
 * Wraps one goods item for the order menu with its display position and option categories. It
 * exposes name, price and market-price flag, with fallback values when no goods is set. Assigning
 * the option categories also rebuilds the cached list of required ones, so the two lists stay in
 * step.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MELTETIX.ModooPos.App.model.db
{
    public class TOrderDisplayGoods
    {
        public int DisplayOrder { get; private set; }
        public TGoods Goods { get; set; }

        private List<TGoodsOptionCategoryExtend> _goodsOptionCategories;
        public List<TGoodsOptionCategoryExtend> GoodsOptionCategories { 
            get
            {
                return this._goodsOptionCategories;
            }

            set
            {
                this._goodsOptionCategories = value;
                // Keeps only the categories whose required flag StringUtils.isUse accepts, sorted
                // by display_order; a null input leaves the required list null. For example,
                // orders 3, 1 and 2 where 3 and 1 are required give [1, 3].
                this._requiredGoodsOptionCategories = this._goodsOptionCategories?.Where(o => common.StringUtils.isUse(o.goods_option_category_required)).ToList()?.OrderBy(i => i.display_order).ToList(); ;
            } 
        }

        // 필수 옵션카테고리 목록
        private List<TGoodsOptionCategoryExtend> _requiredGoodsOptionCategories;
        public List<TGoodsOptionCategoryExtend> RequiredGoodsOptionCategories
        {
            get
            {
                return this._requiredGoodsOptionCategories;
            }
        }
        
        public string Name
        {
            get
            {
                if(this.Goods != null)
                {
                    return this.Goods.goods_name;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 상품 가격
        /// </summary>
        public int Price
        {
            get
            {
                if (this.Goods != null)
                {
                    return this.Goods.goods_price;
                }
                return 0;
            }
        }

        /// <summary>
        /// 상품 시세표시여부
        /// </summary>
        public string MarketPrice
        {
            get
            {
                if (this.Goods != null)
                {
                    return this.Goods.goods_market_price_flag;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 상품 시세표시여부
        /// </summary>
        public Boolean IsMarketPrice
        {
            get
            {
                // True only for an exact upper-case "Y"; with no goods, MarketPrice is empty and
                // this is false.
                return "Y".Equals(this.MarketPrice);
            }
        }

        public TOrderDisplayGoods(int displayOrder, TGoods goods = null, List<TGoodsOptionCategoryExtend> optionsList = null)
        {
            this.DisplayOrder = displayOrder;
            this.Goods = goods;
            // Goes through the property setter rather than the field, so the required list is also
            // built at construction.
            this.GoodsOptionCategories = optionsList;
        }

    }
}
