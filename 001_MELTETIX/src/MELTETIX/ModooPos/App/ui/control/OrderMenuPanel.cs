/*
 * Stacks four button panels from top to bottom (categories, goods, option categories and options)
 * and wires them so a choice in one reloads the next. Each inner event is raised again from this
 * control. For goods and option categories the outer handler runs first and can fill orderGoods in
 * the args. That order item, kept in _orderGoods, decides which option buttons are highlighted
 * from then on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model.db;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.ui.control
{
    /// <summary>
    /// 주문 화면의 메뉴 패널. 위에서부터 상품 분류, 상품, (UseOption이면) 옵션 분류와 옵션 버튼을 보여준다.
    /// 상품을 누르면 OnGoodsClick으로 주문에 담게 하고, 담긴 주문 상품의 옵션을 옵션 버튼에 선택 표시한다.
    /// </summary>
    public class OrderMenuPanel : UserControl
    {
        private const int CategoryRows = 2;
        private const int OptionRows = 2;
        /// <summary>
        /// Every panel row is 52 pixels high; the category and option panels have fixed row counts,
        /// and the goods panel takes the remaining height.
        /// </summary>
        private const int RowHeight = 52;

        private readonly GoodsCategoryPanel _categoryPanel = new GoodsCategoryPanel();
        private readonly GoodsPanel _goodsPanel = new GoodsPanel();
        private readonly GoodsOptionCategoryPanel _optionCategoryPanel = new GoodsOptionCategoryPanel();
        private readonly GoodsOptionPanel _optionPanel = new GoodsOptionPanel();
        private IList<TOrderDisplayCategory> _orderDisplayCategories;
        private bool _useOption;
        private int _optionCategoryLines = 1;
        private V2OrderGoods _orderGoods;

        public event GoodsCategoryPanel.GoodsCategoryClickHandler OnGoodsCategoryClick;
        public event GoodsPanel.GoodsClickHandler OnGoodsClick;
        public event GoodsOptionCategoryPanel.GoodsOptionCategoryClickHandler OnGoodsOptionCategoryClick;
        public event GoodsOptionPanel.GoodsOptionClickHandler OnGoodsOptionClick;

        public OrderMenuPanel()
        {
            _categoryPanel.Rows = CategoryRows;
            _optionPanel.Rows = OptionRows;
            Controls.AddRange(new Control[] { _categoryPanel, _goodsPanel, _optionCategoryPanel, _optionPanel });

            _categoryPanel.OnGoodsCategoryClick += (s, e) =>
            {
                showGoods(e.category);
                OnGoodsCategoryClick?.Invoke(this, e);
            };
            _goodsPanel.OnGoodsClick += (s, e) =>
            {
                // Raised before the options are shown, so the outer handler can add the goods to
                // the order and leave the new order item in e.orderGoods.
                OnGoodsClick?.Invoke(this, e);
                showOptionCategories(e.goods, e.orderGoods);
            };
            _optionCategoryPanel.OnGoodsOptionCategoryClick += (s, e) =>
            {
                OnGoodsOptionCategoryClick?.Invoke(this, e);
                // Whatever the outer handler left in e.orderGoods, null included, becomes the
                // order item used to highlight the option buttons.
                _orderGoods = e.orderGoods;
                _optionPanel.setOptions(e.goodsOptionCategory, _orderGoods);
            };
            _optionPanel.OnGoodsOptionClick += (s, e) => OnGoodsOptionClick?.Invoke(this, e);

            arrangePanels();
        }

        /// <summary>
        /// Hidden from the designer's property grid and from serialization, since the data is set
        /// at run time.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList<TOrderDisplayCategory> OrderDisplayCategories
        {
            get => _orderDisplayCategories;
            set
            {
                _orderDisplayCategories = value;
                _categoryPanel.setCategories(value);
                // A new category list leaves no category selected and empties the goods and option
                // panels until something is chosen.
                showGoods(null);
            }
        }

        public bool UseOption
        {
            get => _useOption;
            set
            {
                _useOption = value;
                arrangePanels();
            }
        }

        /// <summary>
        /// 옵션 버튼 사용 여부와 옵션 분류 줄 수를 정한다. refresh이면 현재 상품의 옵션을 다시 보여준다.
        /// </summary>
        public void setMenuDisplayLayout(bool useOption, int optionCategoryLines, bool refresh)
        {
            // The field is set directly instead of through UseOption, so the layout is arranged
            // only once.
            _useOption = useOption;
            _optionCategoryLines = Math.Max(1, optionCategoryLines);
            _optionCategoryPanel.Rows = _optionCategoryLines;
            arrangePanels();
            if (refresh)
            {
                // Refreshing raises OnGoodsOptionCategoryClick again for the first option category
                // of the selected goods.
                showOptionCategories(_goodsPanel.SelectedGoods, _orderGoods);
            }
        }

        public void selectFirstGoodsCategory()
        {
            TOrderDisplayCategory first = _orderDisplayCategories?.FirstOrDefault();
            if (first != null)
            {
                // Fires the category event, so the goods panel loads and outside listeners are
                // told; an empty or null list does nothing.
                _categoryPanel.selectCategory(first, true);
            }
        }

        /// <summary>
        /// 주문 목록에서 고른 상품을 메뉴에서 선택 표시한다(주문에 담지 않는다). null이면 상품 선택을 푼다.
        /// </summary>
        public void selectGoods(TGoods goods)
        {
            TOrderDisplayCategory category = null;
            TOrderDisplayGoods displayGoods = null;
            if (goods != null && _orderDisplayCategories != null)
            {
                // A linear search: if the same goods_id is in several categories, the first
                // category in list order wins.
                foreach (TOrderDisplayCategory c in _orderDisplayCategories.Where(c => c?.GoodsList != null))
                {
                    displayGoods = c.GoodsList.FirstOrDefault(g => g?.Goods != null && g.Goods.goods_id == goods.goods_id);
                    if (displayGoods != null)
                    {
                        category = c;
                        break;
                    }
                }
            }

            if (category != null && category != _categoryPanel.SelectedCategory)
            {
                // Selecting without the event means showGoods does not run, so the goods list is
                // loaded directly on the next line.
                _categoryPanel.selectCategory(category, false);
                _goodsPanel.setGoods(category.GoodsList);
            }
            // If the goods are not found, displayGoods stays null, which clears the goods
            // highlight and empties both option panels.
            _goodsPanel.selectGoods(displayGoods, false);
            showOptionCategories(displayGoods, _orderGoods);
        }

        /// <summary>
        /// 주문 상품에 담긴 옵션을 옵션 버튼에 선택 표시한다.
        /// </summary>
        public void invalidateSelectedGoodsOptionButtons(V2OrderGoods orderGoods)
        {
            _orderGoods = orderGoods;
            // Only the highlight is redone; the option category and the page stay as they are.
            _optionPanel.setOrderGoods(orderGoods);
        }

        private void showGoods(TOrderDisplayCategory category)
        {
            _goodsPanel.setGoods(category?.GoodsList);
            showOptionCategories(null, _orderGoods);
        }

        private void showOptionCategories(TOrderDisplayGoods goods, V2OrderGoods orderGoods)
        {
            _orderGoods = orderGoods;
            // With options off, null categories empty both option panels whatever the goods have.
            List<TGoodsOptionCategoryExtend> categories = _useOption ? goods?.GoodsOptionCategories : null;
            _optionCategoryPanel.setCategories(categories);
            TGoodsOptionCategoryExtend first = categories?.FirstOrDefault();
            // The first category's options are shown before its event is raised, then shown again
            // with the order item the event's handler returns.
            _optionPanel.setOptions(first, _orderGoods);
            if (first != null)
            {
                GoodsOptionCategoryClickArgs args = _optionCategoryPanel.selectCategory(first);
                _orderGoods = args.orderGoods ?? _orderGoods;
                _optionPanel.setOptions(first, _orderGoods);
            }
        }

        private void arrangePanels()
        {
            int width = ClientSize.Width;
            int categoryHeight = RowHeight * CategoryRows;
            int optionCategoryHeight = _useOption ? RowHeight * _optionCategoryLines : 0;
            int optionHeight = _useOption ? RowHeight * OptionRows : 0;
            // A height of 500 with options on and one option category line leaves 500 - 104 - 52 -
            // 104 = 240 for goods, and 396 with options off. Goods never get less than 52 pixels,
            // even when the other panels do not fit.
            int goodsHeight = Math.Max(RowHeight, ClientSize.Height - categoryHeight - optionCategoryHeight - optionHeight);

            _categoryPanel.SetBounds(0, 0, width, categoryHeight);
            _goodsPanel.SetBounds(0, categoryHeight, width, goodsHeight);
            _optionCategoryPanel.SetBounds(0, categoryHeight + goodsHeight, width, optionCategoryHeight);
            _optionPanel.SetBounds(0, categoryHeight + goodsHeight + optionCategoryHeight, width, optionHeight);
            _optionCategoryPanel.Visible = _optionPanel.Visible = _useOption;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            arrangePanels();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // Each child panel passes the font on to its buttons in its own OnFontChanged.
            foreach (Control control in Controls) control.Font = Font;
        }
    }
}
