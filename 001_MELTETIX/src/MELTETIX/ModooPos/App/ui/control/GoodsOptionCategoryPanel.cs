/*
 * An option category button grid, one row by default. A selection is raised through
 * OnGoodsOptionCategoryClick with an argument object that handlers fill and that selectCategory
 * hands back. Required categories get "* " in front of their name.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model.db;

namespace MELTETIX.ModooPos.App.ui.control
{
    /// <summary>
    /// 선택한 상품의 옵션 분류 버튼 패널. 필수 분류는 이름 앞에 "*"를 붙인다.
    /// </summary>
    public class GoodsOptionCategoryPanel : MenuButtonPanel
    {
        public delegate void GoodsOptionCategoryClickHandler(object sender, GoodsOptionCategoryClickArgs e);

        public event GoodsOptionCategoryClickHandler OnGoodsOptionCategoryClick;

        private TGoodsOptionCategoryExtend _selectedCategory;

        public GoodsOptionCategoryPanel()
        {
            // ItemColor is set before Rows because the Rows setter runs updateButtons, and each
            // button takes the colour that is current when it is created.
            ItemColor = Color.FromArgb(79, 100, 131);
            IsSelected = o => o == _selectedCategory;
            Rows = 1;
        }

        public TGoodsOptionCategoryExtend SelectedCategory => _selectedCategory;

        public void setCategories(IEnumerable<TGoodsOptionCategoryExtend> categories)
        {
            _selectedCategory = null;
            setItems(categories);
        }

        protected override string getItemText(object item)
        {
            TGoodsOptionCategoryExtend category = (TGoodsOptionCategoryExtend)item;
            // When StringUtils.isUse accepts the required flag, a category named Size shows as "*
            // Size".
            return (StringUtils.isUse(category.goods_option_category_required) ? "* " : string.Empty) + category.goods_option_category_name;
        }

        /// <summary>
        /// 옵션 분류를 선택 표시하고 OnGoodsOptionCategoryClick을 올린다. 처리기가 채운 주문 상품을 담은 인자를 돌려준다.
        /// </summary>
        public GoodsOptionCategoryClickArgs selectCategory(TGoodsOptionCategoryExtend category)
        {
            _selectedCategory = category;
            showItem(category);
            GoodsOptionCategoryClickArgs args = new GoodsOptionCategoryClickArgs { goodsOptionCategory = category, sender = this };
            // A null category clears the highlight but raises nothing, so the returned args carry
            // no result from a handler.
            if (category != null)
            {
                OnGoodsOptionCategoryClick?.Invoke(this, args);
            }
            return args;
        }

        protected override void onItemClick(object item, Control button)
        {
            selectCategory((TGoodsOptionCategoryExtend)item);
        }
    }
}
