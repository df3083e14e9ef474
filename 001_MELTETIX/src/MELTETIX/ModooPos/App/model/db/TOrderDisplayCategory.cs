/*
 * Builds the menu shown for ordering. Each TOrderDisplayCategory pairs a position with a goods
 * category, its display goods and an optional structure string. TOrderDisplayMenus keeps these in
 * a list in the order add is called. Callers read them back by index through get, which returns
 * null instead of throwing when out of range. clear and add change the list in place and swallow
 * any error.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MELTETIX.ModooPos.App.model.db
{
    public class TOrderDisplayCategory
    {
        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        public int Order { get; private set; }
        public TGoodsCategory Category { get; set; }
        public List<TOrderDisplayGoods> GoodsList { get; set; }

        // 확장 : 배민 상품형식 JSON 데이터 보관
        public string goods_set_struct { get; set; }

        public string Name
        {
            get
            {
                if(this.Category != null)
                {
                    return this.Category.goods_category_name;
                }
                return null;
            }
        }

        public TOrderDisplayCategory(int Order, TGoodsCategory Category = null, List<TOrderDisplayGoods> GoodsList = null, string goods_set_struct = null)
        {
            this.Order = Order;
            this.Category = Category;
            this.GoodsList = GoodsList;
            this.goods_set_struct = goods_set_struct;
        }
    }

    public class TOrderDisplayMenus
    {
        /// <summary>
        /// Starts as an empty list; no code in this class assigns a new one, so add, clear and get
        /// all work on this same instance.
        /// </summary>
        private List<TOrderDisplayCategory> _tOrderDisplayCategories = new List<TOrderDisplayCategory>();

        public List<TOrderDisplayCategory> OrderDisplayCategoryList
        {
            get
            {
                return this._tOrderDisplayCategories;
            }
            private set
            {
                this._tOrderDisplayCategories = value;
            }
        }

        public int Count
        {
            get
            {
                if(this.OrderDisplayCategoryList != null)
                {
                    return this.OrderDisplayCategoryList.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Returns null for a negative index, an index past the end, or an empty list. For example,
        /// with 3 categories get(3) and get(-1) give null, and get(2) gives the last one.
        /// </summary>
        public TOrderDisplayCategory get(int index)
        {
            try
            {
                if (index < 0 || this.Count < 1 || index >= this.Count)
                {
                    return null;
                }
                return this.OrderDisplayCategoryList.ElementAt(index);
            }
            catch(Exception ex)
            {
            }
            return null;
        }


        public void clear()
        {
            try
            {
                this._tOrderDisplayCategories.Clear();
            }
            catch (Exception ex)
            {
            }
        }

        public void add(TOrderDisplayCategory tOrderDisplayCategory)
        {
            try
            {
                this._tOrderDisplayCategories.Add(tOrderDisplayCategory);
            }
            catch (Exception ex)
            {
            }
        }
    }
}
