/*
 * A category button grid that keeps the chosen TOrderDisplayCategory, highlights it by reference,
 * and raises OnGoodsCategoryClick on a click or when selectCategory is asked to.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model.db;

namespace MELTETIX.ModooPos.App.ui.control
{
    /// <summary>
    /// 주문 화면의 상품 분류 버튼 패널.
    /// </summary>
    public class GoodsCategoryPanel : MenuButtonPanel
    {
        public delegate void GoodsCategoryClickHandler(object sender, GoodsCategoryClickArgs e);

        public event GoodsCategoryClickHandler OnGoodsCategoryClick;

        private TOrderDisplayCategory _selectedCategory;

        public GoodsCategoryPanel()
        {
            IsSelected = o => o == _selectedCategory;
        }

        public TOrderDisplayCategory SelectedCategory => _selectedCategory;

        public void setCategories(IEnumerable<TOrderDisplayCategory> categories)
        {
            // Clearing first means no button in the new list is highlighted, and setItems goes
            // back to the first page.
            _selectedCategory = null;
            setItems(categories);
        }

        protected override string getItemText(object item)
        {
            return ((TOrderDisplayCategory)item).Name;
        }

        public void selectCategory(TOrderDisplayCategory category, bool fireEvent)
        {
            _selectedCategory = category;
            showItem(category);
            // With fireEvent false or a null category only the highlight and the page change, so a
            // caller can show a category without starting any reloads.
            if (fireEvent && category != null)
            {
                OnGoodsCategoryClick?.Invoke(this, new GoodsCategoryClickArgs { category = category, sender = this });
            }
        }

        protected override void onItemClick(object item, Control button)
        {
            selectCategory((TOrderDisplayCategory)item, true);
        }
    }
}
